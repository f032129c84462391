using System;
using System.Windows.Forms;
using CysaRix.MSOutlook.PublicFolderWatcher;
using CysaRix.MSOutlook.PublicFolderWatcher.Utils;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace PublicFolderWatcher.Tests
{
    /// <summary>
    /// Outlook's part for the tests: the stand-in store with an explorer open, and the add-in
    /// connected as the loader connects it. Watching begins behind the licence check.
    /// </summary>
    sealed class TestHost : IDisposable
    {
        public readonly Outlook.Application Outlook = new Outlook.Application();
        public readonly Connect Connect = new Connect();
        public readonly Outlook.MAPIFolder Root;

        public TestHost()
        {
            Outlook.NameSpace ns = Outlook.GetNamespace("MAPI");
            Root = ns.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olPublicFoldersAllPublicFolders);
            Outlook.Explorers.Add(ns.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderInbox), 0);
            Array custom = new object[0];
            Connect.OnConnection(Outlook, ext_ConnectMode.ext_cm_Startup, Connect, ref custom);

            // Settings that earlier runs may have saved go back to their defaults.
            Config config = Connect.Config;
            config.IsWatcherEnabled = config.ReadOwnMessages = config.DetectReadDB = true;
            config.DisableAnimation = true;
            config.IsReadDBEnabled = config.SkipSlowFolders = config.AutoClosing = config.OpenFoldersInNewExplorer = config.IgnoreNewFolders = false;
            config.AskSlowFolders = false;
            config.SlowFolderTimeout = 250;
            config.ItemsChanged = config.ItemsChangedFolders = config.ItemsChangedFoldersInvisible = 0;
            config.UICultureName = "en-US.ini";
        }

        /// <summary>
        /// Starts watching, as the add-in does behind the licence check.
        /// </summary>
        public PostsWatcher Start()
        {
            Connect.StartWatching();
            return Connect.Watcher;
        }

        public Config Config { get { return Connect.Config; } }

        public Outlook.MAPIFolder AddFolder(string name)
        {
            return Root.Folders.Add(name, Microsoft.Office.Interop.Outlook.OlItemType.olPostItem);
        }

        public static Outlook.PostItem AddPost(Outlook.MAPIFolder folder, string sender, string subject, bool unread)
        {
            Outlook.PostItem post = (Outlook.PostItem)folder.Items.Add(Microsoft.Office.Interop.Outlook.OlItemType.olPostItem);
            post.SenderName = sender;
            post.Subject = subject;
            post.UnRead = unread;
            post.Save();
            return post;
        }

        /// <summary>
        /// Open forms of the type, as the user would see them.
        /// </summary>
        public static T[] OpenForms<T>() where T : Form
        {
            System.Collections.Generic.List<T> forms = new System.Collections.Generic.List<T>();
            foreach (Form form in Application.OpenForms)
                if (form is T && !form.IsDisposed)
                    forms.Add((T)form);
            return forms.ToArray();
        }

        /// <summary>
        /// Answers every modal dialog that opens on this thread while the returned timer runs,
        /// and lists the dialogs answered.
        /// </summary>
        public static Timer AnswerDialogs(DialogResult answer, System.Collections.Generic.List<Form> answered)
        {
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                    if (form.Modal)
                    {
                        answered.Add(form);
                        form.DialogResult = answer;
                        break;
                    }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Raises Click on a control as the user's click does.
        /// </summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }

        public void Dispose()
        {
            Array custom = new object[0];
            Connect.OnBeginShutdown(ref custom);
            Connect.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            foreach (Form form in new System.Collections.Generic.List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                form.Dispose();
        }
    }
}
