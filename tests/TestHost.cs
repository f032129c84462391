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
        /// Closes every modal dialog that opens on this thread while the returned timer runs.
        /// </summary>
        public static Timer AnswerDialogs(DialogResult answer)
        {
            Timer timer = new Timer();
            timer.Interval = 300;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                    if (form.Modal)
                    {
                        form.DialogResult = answer;
                        break;
                    }
            };
            timer.Start();
            return timer;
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
