using System.Collections.Generic;
using System.Windows.Forms;
using CysaRix.MSOutlook.PublicFolderWatcher;
using CysaRix.MSOutlook.PublicFolderWatcher.Dialogs;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace PublicFolderWatcher.Tests
{
    /// <summary>
    /// Adds posts to test folders and checks which pop-ups, lists and dialogs the watcher shows.
    /// </summary>
    public class WatchTests
    {
        [Fact]
        public void NewItemPopsUp()
        {
            using (TestHost host = new TestHost())
            {
                Outlook.MAPIFolder folder = host.AddFolder("News");
                host.Start();
                // The last argument is the unread flag. A new unread post pops up unmarked as
                // edited.
                TestHost.AddPost(folder, "Ann", "Launch", true);

                frmNewItemNotify form = Assert.Single(TestHost.OpenForms<frmNewItemNotify>());
                Assert.Equal("Launch", TestHost.Get<Label>(form, "lblSubject").Text);
                Assert.False(TestHost.Get<Label>(form, "lblEdited").Visible);
            }
        }

        [Fact]
        public void ChangedItemPopsUpAsEditedOnlyWhereChangesAreWatched()
        {
            using (TestHost host = new TestHost())
            {
                Outlook.MAPIFolder watched = host.AddFolder("Watched");
                Outlook.MAPIFolder other = host.AddFolder("Other");
                Outlook.PostItem post = TestHost.AddPost(watched, "Ann", "Draft", true);
                Outlook.PostItem quiet = TestHost.AddPost(other, "Ann", "Quiet", true);
                // Change monitoring is turned on only for "Watched", and before Start.
                host.Config.GetFolderConfiguration(watched).MonitorChanges = true;
                host.Start();

                // Saving a post in a folder without change monitoring must show nothing.
                quiet.Save();
                Assert.Empty(TestHost.OpenForms<frmNewItemNotify>());
                post.Save();
                frmNewItemNotify form = Assert.Single(TestHost.OpenForms<frmNewItemNotify>());
                Assert.True(TestHost.Get<Label>(form, "lblEdited").Visible);
            }
        }

        [Fact]
        public void OwnMessageIsMarkedReadAndNotShown()
        {
            using (TestHost host = new TestHost())
            {
                Outlook.MAPIFolder folder = host.AddFolder("Own");
                host.Start();
                // A post by the current user is marked read and gets no pop-up.
                Outlook.PostItem post = TestHost.AddPost(folder, host.Connect.Namespace.CurrentUser.Name, "Mine", true);

                Assert.False(post.UnRead);
                Assert.Empty(TestHost.OpenForms<frmNewItemNotify>());
            }
        }

        [Fact]
        public void NothingPopsUpFromUnwatchedFoldersOrWithTheWatcherOff()
        {
            using (TestHost host = new TestHost())
            {
                Outlook.MAPIFolder folder = host.AddFolder("Unwatched");
                // Turned off before Start, so this folder is never watched.
                host.Config.GetFolderConfiguration(folder).MonitorNew = false;
                Outlook.MAPIFolder watched = host.AddFolder("Watched");
                host.Start();
                TestHost.AddPost(folder, "Ann", "Hidden", true);
                // Switching the watcher off after Start stops pop-ups even from watched folders.
                host.Config.IsWatcherEnabled = false;
                TestHost.AddPost(watched, "Ann", "Off", true);

                Assert.Empty(TestHost.OpenForms<frmNewItemNotify>());
            }
        }

        [Fact]
        public void PopUpButtonsActOnTheItem()
        {
            using (TestHost host = new TestHost())
            {
                Outlook.MAPIFolder folder = host.AddFolder("Buttons");
                host.Start();
                Outlook.PostItem read = TestHost.AddPost(folder, "Ann", "Read me", true);
                Outlook.PostItem junk = TestHost.AddPost(folder, "Bob", "Junk", true);

                // The "Read me" pop-up is the first open form. Once its button acts, the "Junk"
                // pop-up is first.
                TestHost.Click(TestHost.Get<Control>(TestHost.OpenForms<frmNewItemNotify>()[0], "btnMarkAsRead"));
                Assert.False(read.UnRead);
                TestHost.Click(TestHost.Get<Control>(TestHost.OpenForms<frmNewItemNotify>()[0], "btnSpamMessage"));
                Assert.Same(host.Connect.Namespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderJunk), junk.Parent);
                // Each button also closes its pop-up.
                Assert.Empty(TestHost.OpenForms<frmNewItemNotify>());
            }
        }

        [Fact]
        public void FolderLinkOpensTheFolderInTheActiveOrANewExplorer()
        {
            using (TestHost host = new TestHost())
            {
                Outlook.MAPIFolder folder = host.AddFolder("Linked");
                // By default the folder opens in the active explorer, leaving one explorer.
                Folder.OpenFolder(folder, host.Config, host.Connect.Namespace);
                Assert.Same(folder, host.Outlook.ActiveExplorer().CurrentFolder);
                Assert.Equal(1, host.Outlook.Explorers.Count);

                host.Config.OpenFoldersInNewExplorer = true;
                Folder.OpenFolder(folder, host.Config, host.Connect.Namespace);
                Assert.Equal(2, host.Outlook.Explorers.Count);
            }
        }

        [Fact]
        public void UnreadScanListsTheFoldersWithUnreadItems()
        {
            using (TestHost host = new TestHost())
            {
                Outlook.MAPIFolder busy = host.AddFolder("Busy");
                Outlook.MAPIFolder done = host.AddFolder("Done");
                // "Busy" has two unread posts, one of high importance, so its row reads Busy, 2,
                // 1. "Done" has only a read post and gets no row.
                TestHost.AddPost(busy, "Ann", "One", true).Importance = Outlook.OlImportance.olImportanceHigh;
                TestHost.AddPost(busy, "Ann", "Two", true);
                TestHost.AddPost(done, "Ann", "Old", false);
                host.Start().ScanFolders();

                frmUnreadPosts form = Assert.Single(TestHost.OpenForms<frmUnreadPosts>());
                // The item collection is not generic, so the Cast extension turns it into a
                // sequence Assert.Single can take.
                ListViewItem row = Assert.Single(TestHost.Get<ListView>(form, "listFolders").Items.Cast());
                Assert.Equal(new[] { "Busy", "2", "1" }, new[] { row.SubItems[0].Text, row.SubItems[1].Text, row.SubItems[2].Text });

                row.Selected = true;
                typeof(frmUnreadPosts).GetMethod("OpenSelectedFolder", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, System.EventArgs.Empty });
                Assert.Same(busy, host.Outlook.ActiveExplorer().CurrentFolder);
            }
        }

        [Fact]
        public void SlowFolderIsAskedAboutThenSkipped()
        {
            using (TestHost host = new TestHost())
            {
                Outlook.MAPIFolder slow = host.AddFolder("Slow");
                TestHost.AddPost(slow, "Ann", "Waiting", true);
                // A timeout of -1 makes the folder count as slow.
                host.Config.SlowFolderTimeout = -1;
                host.Config.AskSlowFolders = true;
                PostsWatcher watcher = host.Start();
                List<Form> answered = new List<Form>();
                using (TestHost.AnswerDialogs(DialogResult.Yes, answered))
                {
                    watcher.ScanFolders();
                    Assert.True(host.Config.SkipSlowFolders);
                    // Closes the first list, so the final assert sees only what the second scan
                    // opened.
                    TestHost.OpenForms<frmUnreadPosts>()[0].Close();

                    watcher.ScanFolders();
                }
                // Two dialogs in all, the second a frmSlowFolders. With the only folder skipped,
                // the second scan opens no list.
                Assert.Equal(2, answered.Count);
                Assert.IsType<frmSlowFolders>(answered[1]);
                Assert.Empty(TestHost.OpenForms<frmUnreadPosts>());
            }
        }

        [Fact]
        public void ReadStateThatRevertsIsSetBackWithTheReadDb()
        {
            using (TestHost host = new TestHost())
            {
                host.Config.IsReadDBEnabled = true;
                Outlook.MAPIFolder folder = host.AddFolder("Reverted");
                Outlook.PostItem post = TestHost.AddPost(folder, "Ann", "Seen", false);
                PostsWatcher watcher = host.Start();
                // The first scan records the read state in the read database.
                watcher.ScanFolders();
                Assert.True(host.Config.GetFolderConfiguration(folder).UnreadDBUpdated);

                post.UnRead = true;
                watcher.ScanFolders();
                // With the read database, an item that turns unread again is set back to read.
                Assert.False(post.UnRead);
            }
        }

        [Fact]
        public void ReadStateThatRevertsIsCountedWithoutTheReadDb()
        {
            using (TestHost host = new TestHost())
            {
                Outlook.MAPIFolder folder = host.AddFolder("Counted");
                Outlook.PostItem post = TestHost.AddPost(folder, "Ann", "Seen", false);
                PostsWatcher watcher = host.Start();
                watcher.ScanFolders();

                post.UnRead = true;
                watcher.ScanFolders();
                // Without the read database, the item stays unread and is counted once, in one
                // folder.
                Assert.True(post.UnRead);
                Assert.Equal(1, host.Config.ItemsChanged);
                Assert.Equal(1, host.Config.ItemsChangedFolders);
            }
        }

        [Fact]
        public void ManyRevertsOfferTheReadDb()
        {
            using (TestHost host = new TestHost())
            {
                // Starting at the threshold makes a single scan offer the read database. Answering
                // OK turns it on.
                host.Config.ItemsChanged = PostsWatcher.DEF_DETECT_THRESHOLD;
                List<Form> answered = new List<Form>();
                using (TestHost.AnswerDialogs(DialogResult.OK, answered))
                    host.Start().ScanFolders();

                Assert.IsType<frmDetectedItems>(Assert.Single(answered));
                Assert.True(host.Config.IsReadDBEnabled);
            }
        }
    }

    /// <summary>
    /// Gives the non-generic list-view item collection a typed sequence.
    /// </summary>
    static class ListViewExtensions
    {
        public static IEnumerable<ListViewItem> Cast(this ListView.ListViewItemCollection items)
        {
            foreach (ListViewItem item in items)
                yield return item;
        }
    }
}
