using System;
using System.Collections.Generic;
using CysaRix.MSOutlook.PublicFolderWatcher.Utils;

namespace CysaRix.MSOutlook.PublicFolderWatcher
{
    #region ItemNotificationWrapper
    [CLSCompliant(false)]
    public class ItemNotificationWrapper : INotification
    {
        public ItemNotificationWrapper(NotifiableObject data, Connect connect, bool justChanged)
        {
            m_data = data;
            m_connect = connect;
            m_justChanged = justChanged;
        }

        #region INotification Members

        /// <summary>
        /// Re-reads the item each time. A deleted item, one already read or one in a folder no
        /// longer monitored is not shown.
        /// </summary>
        public bool IsValid
        {
            get
            {
                bool result = false;

                if (m_data.Update())
                {
                    result = m_data.UnRead && m_data.IsFolderMonitored;
                }
                return result;
            }
        }

        public void ShowNotification()
        {
            try
            {
                CysaRix.MSOutlook.PublicFolderWatcher.Dialogs.frmNewItemNotify frmNotifyNewItem =
                    new CysaRix.MSOutlook.PublicFolderWatcher.Dialogs.frmNewItemNotify(
                        this.m_data, this.m_connect, this.m_justChanged);

                frmNotifyNewItem.FormClosed += this.OnFormClosed;
                frmNotifyNewItem.Show();
            }
            catch (Exception exc)
            {
                Logger.Log(exc);
            }
        }

        public event EventHandler Closed;

        #endregion

        #region private members

        /// <summary>
        /// Detaches from the form so the wrapper raises Closed once per form. The manager then
        /// moves on to the next notice.
        /// </summary>
        void OnFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (sender is System.Windows.Forms.Form)
                ((System.Windows.Forms.Form)sender).FormClosed -= this.OnFormClosed;

            if (Closed != null)
                Closed(this, EventArgs.Empty);
        }

        NotifiableObject m_data;
        bool m_justChanged;
        Connect m_connect;

        #endregion
    }
    #endregion

    [CLSCompliant(false)]
    public class UnreadFoldersList : INotification
    {
        readonly List<CysaRix.MSOutlook.PublicFolderWatcher.Dialogs.frmUnreadPosts.FolderData> m_listFolders =
            new List<CysaRix.MSOutlook.PublicFolderWatcher.Dialogs.frmUnreadPosts.FolderData>();

        WeakReference m_namespace;
        Config m_config;

        public UnreadFoldersList(Config config, Microsoft.Office.Interop.Outlook.NameSpace nameSpace)
        {
            this.m_config = config;
            this.m_namespace = new WeakReference(nameSpace);
        }

        /// <summary>
        /// The high-priority count is read from the folder at the time it is added, not when the
        /// form is shown.
        /// </summary>
        public void AddFolder(string name, int unread, Folder folder)
        {
            CysaRix.MSOutlook.PublicFolderWatcher.Dialogs.frmUnreadPosts.FolderData data =
                new CysaRix.MSOutlook.PublicFolderWatcher.Dialogs.frmUnreadPosts.FolderData(name, unread, folder.GetHighPriorityItemsCount(), folder);
            this.m_listFolders.Add(data);
        }

        public bool IsEmpty
        {
            get
            {
                return m_listFolders.Count == 0;
            }
        }
        #region INotification Members

        /// <summary>
        /// Always shown when dequeued; callers are expected to skip empty lists using IsEmpty.
        /// </summary>
        public bool IsValid
        {
            get { return true; }
        }

        public void ShowNotification()
        {
            try
            {
                // The namespace is held weakly and may already be collected, so the form can
                // receive null.
                CysaRix.MSOutlook.PublicFolderWatcher.Dialogs.frmUnreadPosts unreadForm =
                    new CysaRix.MSOutlook.PublicFolderWatcher.Dialogs.frmUnreadPosts(
                        (Microsoft.Office.Interop.Outlook.NameSpace)this.m_namespace.Target, this.m_config);

                foreach (CysaRix.MSOutlook.PublicFolderWatcher.Dialogs.frmUnreadPosts.FolderData data in this.m_listFolders)
                    unreadForm.AddFolder(data);
                unreadForm.FormClosed += this.OnFormClosed;
                unreadForm.Show();
            }
            catch (Exception exc)
            {
                Logger.Log(exc);
            }
        }

        public event EventHandler Closed;

        #endregion

        #region private members

        void OnFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (sender is System.Windows.Forms.Form)
                ((System.Windows.Forms.Form)sender).FormClosed -= this.OnFormClosed;

            if (Closed != null)
                Closed(this, EventArgs.Empty);
        }
        #endregion
    }
}
