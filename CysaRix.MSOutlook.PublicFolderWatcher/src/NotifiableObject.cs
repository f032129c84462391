using System;
using Outlook = Microsoft.Office.Interop.Outlook;
using CysaRix.MSOutlook.PublicFolderWatcher.Utils;
using CysaRix.MSOutlook.PublicFolderWatcher;

namespace CysaRix.MSOutlook.PublicFolderWatcher
{
    [CLSCompliant(false)]
    public class NotifiableObject : IDisposable
    {
        public NotifiableObjectType Type
        { get { return m_type; } }

        public string EntryID
        {
            get { return m_sEntryID; }
        }

        public string StoreID
        {
            get { return m_sStoreID; }
        }

        public Outlook.NameSpace NameSpace
        {
            get
            {
                if (m_namespaceMAPI == null || !m_namespaceMAPI.IsAlive)
                    return null;
                return (Outlook.NameSpace)m_namespaceMAPI.Target;
            }
        }

        /// <summary>
        /// This is the add-in's own read list in Config, kept apart from the Outlook UnRead flag.
        /// </summary>
        public bool IsMarkedAsRead
        {
            get
            {
                return m_config.CheckItem(m_sEntryID);
            }
        }

        public string SenderName
        { get { return m_sSenderName; } }

        public bool UnRead
        {
            get
            {
                return m_bUnread;
            }
            // Only post, mail and document items have their Outlook flag written; tasks and
            // appointments only change the local flag. The local flag is updated even when the
            // item cannot be loaded or the COM write throws, since the exception is only logged.
            set
            {
                if (value != this.UnRead)
                {
                    try
                    {
                        object item = GetItemFromCache();
                        if (item != null)
                        {
                            if (item is Outlook.PostItem)
                                ((Outlook.PostItem)item).UnRead = value;
                            else if (item is Outlook.MailItem)
                                ((Outlook.MailItem)item).UnRead = value;
                            else if (item is Outlook.DocumentItem)
                                ((Outlook.DocumentItem)item).UnRead = value;
                        }
                    }
                    catch (System.Exception exc)
                    {
                        CysaRix.MSOutlook.PublicFolderWatcher.Utils.Logger.Log(exc);
                    }
                    m_bUnread = value;
                }
            }
        }

        public string Subject
        { get { return m_sSubject; } }

        public string ConversationTopic
        { get { return m_sConversationTopic; } }

        public Outlook.OlImportance Importance
        { get { return m_importance; } }

        public bool IsFolderMonitored
        { get { return m_bMonitored; } }

        /// <summary>
        /// Builds a detached snapshot. m_config, m_namespaceMAPI and the store/folder IDs stay
        /// unset, so only the passed fields and the weakly held folder are usable.
        /// </summary>
        public NotifiableObject(string sender, string subject, string conversation, Outlook.OlImportance importance, bool unread, NotifiableObjectType objecttype, Outlook.MAPIFolder folder)
        {
            m_sSenderName = sender;
            m_sSubject = subject;
            m_sConversationTopic = conversation;
            m_type = objecttype;
            m_importance = importance;
            m_bUnread = unread;
            m_cacheFolder = new WeakReference(folder);
        }

        /// <summary>
        /// UpdateInternal runs before m_config and the namespace are stored. It must not depend on
        /// them, and it throws NotSupportedException for item types other than mail, post,
        /// document, task and appointment.
        /// </summary>
        public NotifiableObject(object mapiobject, Outlook.NameSpace namespacemapi, Config config)
        {
            if (namespacemapi == null) throw new ArgumentNullException("namespacemapi");
            if (config == null) throw new ArgumentNullException("config");

            // Folder monitoring state comes from the static Connect.Config, not from the config
            // passed here.
            UpdateInternal(mapiobject);
            m_config = config;
            m_namespaceMAPI = new WeakReference(namespacemapi);

        }

        /// <summary>
        /// The folder is cached only weakly. If it is collected, GetFolder reloads it through
        /// m_sFolderID taken from the item's parent.
        /// </summary>
        public NotifiableObject(object mapiobject, Outlook.MAPIFolder folder, Outlook.NameSpace namespacemapi, Config config) :
            this(mapiobject, namespacemapi, config)
        {
            if (folder == null) throw new ArgumentNullException("folder");

            m_cacheFolder = new WeakReference(folder);
        }

        public void MarkAsRead()
        {
            m_config.AddReadPost(m_sEntryID);
        }

        /// <summary>
        /// COM failures while opening are shown to the user, while failures to load the item are
        /// only logged. In every case the object is marked unread = false afterwards.
        /// </summary>
        public void Display(bool modal)
        {
            try
            {
                object mapiObject = GetItemFromCache();
                if (mapiObject != null)
                {
                    try
                    {
                        if (mapiObject is Outlook.PostItem)
                            ((Outlook.PostItem)mapiObject).Display(modal);
                        else if (mapiObject is Outlook.MailItem)
                            ((Outlook.MailItem)mapiObject).Display(modal);
                        else if (mapiObject is Outlook.TaskItem)
                            ((Outlook.TaskItem)mapiObject).Display(modal);
                        else if (mapiObject is Outlook.AppointmentItem)
                            ((Outlook.AppointmentItem)mapiObject).Display(modal);
                        else if (mapiObject is Outlook.DocumentItem)
                        {
                            Outlook.DocumentItem doc = mapiObject as Outlook.DocumentItem;
                            // A document that is not fully downloaded cannot be shown itself, so
                            // its folder is opened instead.
                            if (doc.DownloadState == Outlook.OlDownloadState.olFullItem)
                                doc.Display(modal);
                            else
                                DisplayFolder();
                        }
                    }
                    catch (Exception exc)
                    {
                        System.Windows.Forms.MessageBox.Show(exc.Message);
                    }
                }
            }
            catch (System.Exception exc)
            {
                CysaRix.MSOutlook.PublicFolderWatcher.Utils.Logger.Log(exc);
            }
            this.UnRead = false;
        }

        private void DisplayFolder()
        {
            Outlook.MAPIFolder folder = this.GetFolder();

            if (folder != null)
            {
                Outlook.NameSpace ns = this.NameSpace;

                if (ns != null && m_config != null)
                {
                    CysaRix.MSOutlook.PublicFolderWatcher.Folder.OpenFolder(folder, m_config, ns);
                }
            }
        }

        /// <summary>
        /// Only post and mail items are moved; other types are silently left in place.
        /// </summary>
        public void MoveTo(Outlook.MAPIFolder folder)
        {
            object item = GetItemFromCache();
            if (item != null)
            {
                if (item is Outlook.PostItem)
                    ((Outlook.PostItem)item).Move(folder);
                else if (item is Outlook.MailItem)
                    ((Outlook.MailItem)item).Move(folder);
            }
        }

        #region Update

        /// <summary>
        /// Returns false when the item can no longer be loaded (deleted, moved or unreachable). In
        /// that case the cached fields keep their previous values.
        /// </summary>
        public bool Update()
        {
            bool result = false;
            try
            {
                object mapiobject = GetItemFromCache();
                if (mapiobject != null)
                {
                    UpdateInternal(mapiobject);
                    result = true;
                }
            }
            catch (System.Exception exc)
            {
                CysaRix.MSOutlook.PublicFolderWatcher.Utils.Logger.Log(exc);
            }
            return result;
        }

        private void FillFolderInfo(object folder)
        {
            if (folder == null) throw new ArgumentNullException("folder");

            Outlook.MAPIFolder parent = (Outlook.MAPIFolder)folder;
            m_sStoreID = parent.StoreID;
            m_sFolderID = parent.EntryID;

            FolderItemConfig item = Connect.Config.GetFolderConfiguration(parent);
            // Counts as monitored if either new items or changes are watched in the folder.
            m_bMonitored = item.MonitorNew || item.MonitorChanges;
        }

        #endregion

        #region Dispose impl

        /// <summary>
        /// Drops references only. No COM objects are released here, and later calls that need IDs
        /// or the namespace will find null.
        /// </summary>
        public void Dispose()
        {
            m_namespaceMAPI = null;
            m_cacheItem = null;
            m_cacheFolder = null;
            m_config = null;
            m_sEntryID = null;
            m_sStoreID = null;
            m_sFolderID = null;
        }

        #endregion

        #region GetObject impl

        /// <summary>
        /// The folder is held by a weak reference so that COM objects can be collected. When it is
        /// gone, it is reloaded from the stored folder and store IDs, and the result may be null.
        /// </summary>
        public Outlook.MAPIFolder GetFolder()
        {
            Outlook.MAPIFolder mapiFolder = null;
            if (this.m_cacheFolder == null || !this.m_cacheFolder.IsAlive)
            {
                object folder = GetItem(m_sFolderID);

                m_cacheFolder = new WeakReference(folder);
            }
            mapiFolder = this.m_cacheFolder.Target as Outlook.MAPIFolder;
            return mapiFolder;
        }

        #endregion

        #region

        public Outlook.PostItem GetPostItem()
        {
            return GetItemFromCache() as Outlook.PostItem;
        }

        public Outlook.MailItem GetMailItem()
        {
            return GetItemFromCache() as Outlook.MailItem;
        }

        public Outlook.DocumentItem GetDocumentItem()
        {
            return GetItemFromCache() as Outlook.DocumentItem;
        }

        public Outlook.TaskItem GetTaskItem()
        {
            return GetItemFromCache() as Outlook.TaskItem;
        }

        public Outlook.AppointmentItem GetAppointmentItem()
        {
            return GetItemFromCache() as Outlook.AppointmentItem;
        }

        #endregion

        #region private members

        /// <summary>
        /// Any failure, including a dead namespace weak reference, yields null instead of an
        /// exception.
        /// </summary>
        private object GetItem(string ID)
        {
            try
            {
                return NameSpace.GetItemFromID(ID, StoreID);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The item is reloaded by EntryID and StoreID whenever the weak reference has been
        /// collected. Target is read again after the check, so a collection between the two steps
        /// can still return null, and that case is logged.
        /// </summary>
        private object GetItemFromCache()
        {
            object result;

            if (this.m_cacheItem == null || !this.m_cacheItem.IsAlive)
            {
                result = GetItem(m_sEntryID);
                m_cacheItem = new WeakReference(result);
            }
            result = this.m_cacheItem.Target;
            if (result == null)
            {
                CysaRix.MSOutlook.PublicFolderWatcher.Utils.Logger.LogIf(result == null, "Can not get item from the cache [{0}].", this.Type.ToString());
            }
            return result;
        }

        private void UpdateInternal(object mapiobject)
        {
            if (mapiobject == null) throw new ArgumentNullException("mapiobject", "Can not ");

            if (mapiobject is Outlook.MailItem)
            {
                Outlook.MailItem mail = mapiobject as Outlook.MailItem;
                m_type = NotifiableObjectType.Mail;
                m_bUnread = mail.UnRead;
                m_sEntryID = mail.EntryID;
                m_sSenderName = mail.SenderName;
                m_sSubject = mail.Subject;
                // Mail, documents, tasks and appointments have no conversation topic of their own,
                // so the subject stands in for it.
                m_sConversationTopic = mail.Subject;
                m_importance = mail.Importance;
                FillFolderInfo(mail.Parent);
            }
            else if (mapiobject is Outlook.PostItem)
            {
                Outlook.PostItem post = mapiobject as Outlook.PostItem;
                m_type = NotifiableObjectType.Post;
                m_bUnread = post.UnRead;
                m_sSubject = post.Subject;
                // For a conflict post, the EntryID, sender, topic and importance keep the values
                // from an earlier update, or stay default on the first update.
                if (!post.IsConflict)
                {
                    m_sEntryID = post.EntryID;
                    m_sSenderName = post.SenderName;
                    m_sConversationTopic = post.ConversationTopic;
                    m_importance = post.Importance;
                }

                FillFolderInfo(post.Parent);
            }
            else if (mapiobject is Outlook.DocumentItem)
            {
                Outlook.DocumentItem document = mapiobject as Outlook.DocumentItem;
                m_type = NotifiableObjectType.Document;
                m_sEntryID = document.EntryID;
                m_sSenderName = "";
                m_bUnread = document.UnRead;
                m_sSubject = document.Subject;
                m_sConversationTopic = document.Subject;
                m_importance = document.Importance;
                FillFolderInfo(document.Parent);
            }
            else if (mapiobject is Outlook.TaskItem)
            {
                Outlook.TaskItem item = mapiobject as Outlook.TaskItem;
                m_type = NotifiableObjectType.Task;
                m_sEntryID = item.EntryID;
                // Tasks and appointments have no read flag here, so they are always treated as
                // unread.
                m_sSenderName = "";
                m_bUnread = true;
                m_sSubject = item.Subject;
                m_sConversationTopic = item.Subject;
                m_importance = item.Importance;
                FillFolderInfo(item.Parent);
            }
            else if (mapiobject is Outlook.AppointmentItem)
            {
                Outlook.AppointmentItem item = mapiobject as Outlook.AppointmentItem;
                m_type = NotifiableObjectType.Appointment;
                m_sEntryID = item.EntryID;
                m_sSenderName = item.Organizer;
                m_bUnread = true;
                m_sSubject = item.Subject;
                m_sConversationTopic = item.Subject;
                m_importance = item.Importance;
                FillFolderInfo(item.Parent);
            }
            else
                throw new NotSupportedException("Sorry, but this item type is not supported.");
        }
        #endregion

        #region private fields

        private string m_sEntryID;
        private string m_sStoreID;
        private string m_sFolderID;
        private WeakReference m_namespaceMAPI;
        private NotifiableObjectType m_type;

        private WeakReference m_cacheItem;
        private WeakReference m_cacheFolder;
        private Config m_config;

        private string m_sSenderName;
        private string m_sSubject;
        private string m_sConversationTopic;
        private bool m_bUnread;
        private Outlook.OlImportance m_importance;
        private bool m_bMonitored;

        #endregion
    };
}
