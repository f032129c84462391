using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using CysaRix.MSOutlook.PublicFolderWatcher.Dialogs;
using CysaRix.MSOutlook.PublicFolderWatcher.Properties;
using CysaRix.MSOutlook.PublicFolderWatcher.Utils;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace CysaRix.MSOutlook.PublicFolderWatcher
{
    /// <summary>
    /// The watching engine: notices for new and changed items of the public folders, the timed
    /// scan for unread items, slow folders and the read DB.
    /// </summary>
    [CLSCompliant(false)]
    public partial class PostsWatcher
    {
        /// <summary>
        /// Reverted items counted with the read DB off before frmDetectedItems is shown.
        /// </summary>
        internal const int DEF_DETECT_THRESHOLD = 50;
        private const int DEF_AUTOCLOSE_MS = 30000;

        private readonly Connect m_connect;
        private readonly NotificationsManager m_manager;
        private readonly List<Outlook.Items> m_watchedItems = new List<Outlook.Items>();
        private readonly List<string> m_slowFolders = new List<string>();
        private System.Threading.Timer m_timerScan;
        private bool m_bDetectedAsked;

        public PostsWatcher(Connect connect, NotificationsManager manager)
        {
            m_connect = connect;
            m_manager = manager;
        }

        /// <summary>
        /// Raised on the scanning thread for each folder checked.
        /// </summary>
        public event EventHandler<PFWCheckFolderCompletedArgs> CheckFolderCompleted;

        private Config Config
        {
            get { return Connect.Config; }
        }

        private Outlook.MAPIFolder PublicFolders
        {
            get { return m_connect.Namespace.GetDefaultFolder(Outlook.OlDefaultFolders.olPublicFoldersAllPublicFolders); }
        }

        #region Start / Stop

        public void Start()
        {
            foreach (Outlook.MAPIFolder folder in GetFolders(PublicFolders.Folders))
                Watch(folder);

            int interval = Config.RescanInterval * 1000;
            m_timerScan = new System.Threading.Timer(OnScanTimer, null, interval, Timeout.Infinite);
        }

        public void Stop()
        {
            if (m_timerScan != null)
            {
                m_timerScan.Dispose();
                m_timerScan = null;
            }
            m_watchedItems.Clear();
        }

        /// <summary>
        /// Every folder below the given ones, depth first.
        /// </summary>
        private static IEnumerable<Outlook.MAPIFolder> GetFolders(Outlook.Folders folders)
        {
            foreach (Outlook.MAPIFolder folder in folders)
            {
                yield return folder;
                foreach (Outlook.MAPIFolder child in GetFolders(folder.Folders))
                    yield return child;
            }
        }

        /// <summary>
        /// Hooks the folder's item events. Whether a notice is shown is decided when the event
        /// comes, from the folder's configuration at that time.
        /// </summary>
        private void Watch(Outlook.MAPIFolder folder)
        {
            Outlook.Items items = folder.Items;
            items.ItemAdd += delegate(object item) { OnItem(folder, item, false); };
            items.ItemChange += delegate(object item) { OnItem(folder, item, true); };
            m_watchedItems.Add(items);
        }

        #endregion

        #region New and changed items

        private void OnItem(Outlook.MAPIFolder folder, object item, bool changed)
        {
            try
            {
                if (m_connect.IsShutdown || !Config.IsWatcherEnabled)
                    return;

                FolderItemConfig folderConfig = Config.GetFolderConfiguration(folder);
                NotifiableObject data = CreateObject(item, folder);
                if (data == null)
                    return;

                // An item read anywhere in Outlook is recorded in the read DB.
                if (!data.UnRead)
                {
                    data.MarkAsRead();
                    return;
                }

                if (changed ? !folderConfig.MonitorChanges : !folderConfig.MonitorNew)
                    return;

                if (Config.ReadOwnMessages && IsOwnItem(data))
                {
                    data.UnRead = false;
                    return;
                }

                m_manager.AddNotification(new ItemNotificationWrapper(data, m_connect, changed));
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
        }

        private bool IsOwnItem(NotifiableObject data)
        {
            Outlook.Recipient user = m_connect.Namespace.CurrentUser;
            return user != null && !string.IsNullOrEmpty(data.SenderName) &&
                string.Compare(user.Name, data.SenderName, StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// Null for item types that the add-in does not handle.
        /// </summary>
        private NotifiableObject CreateObject(object item, Outlook.MAPIFolder folder)
        {
            try
            {
                return new NotifiableObject(item, folder, m_connect.Namespace, Config);
            }
            catch (NotSupportedException)
            {
                return null;
            }
        }

        #endregion

        #region Unread scan

        private void OnScanTimer(object state)
        {
            try
            {
                ScanFolders();
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
            }
            finally
            {
                System.Threading.Timer timer = m_timerScan;
                if (timer != null && !m_connect.IsShutdown)
                    timer.Change(Config.RescanInterval * 1000, Timeout.Infinite);
            }
        }

        /// <summary>
        /// Counts the unread items of each folder that scans for them, and shows the folders with
        /// unread items. Runs off the UI thread; dialogs go to the UI thread.
        /// </summary>
        internal void ScanFolders()
        {
            if (!Config.IsWatcherEnabled)
                return;

            UnreadFoldersList unreadList = new UnreadFoldersList(Config, m_connect.Namespace);
            List<string> skipped = new List<string>();

            foreach (Outlook.MAPIFolder folder in GetFolders(PublicFolders.Folders))
            {
                if (m_connect.IsShutdown)
                    return;

                FolderItemConfig folderConfig = Config.GetFolderConfiguration(folder);
                if (!folderConfig.ScanForUnread)
                    continue;

                if (Config.SkipSlowFolders && m_slowFolders.Contains(folder.EntryID))
                {
                    skipped.Add(folder.Name);
                    continue;
                }

                Stopwatch watch = Stopwatch.StartNew();
                int unread = ScanFolder(folder, folderConfig);
                watch.Stop();

                if (watch.ElapsedMilliseconds > Config.SlowFolderTimeout)
                    OnSlowFolder(folder);

                if (unread > 0)
                    unreadList.AddFolder(folder.Name, unread, new Folder(folder));

                if (CheckFolderCompleted != null)
                    CheckFolderCompleted(this, new PFWCheckFolderCompletedArgs(true, unread));
            }

            GCHelper.Collect();

            if (skipped.Count > 0)
                ShowDialog(typeof(frmSlowFolders), delegate { return ShowForm(new frmSlowFolders(skipped)); });

            if (!unreadList.IsEmpty)
                m_connect.Execute(delegate { m_manager.AddNotification(unreadList); });

            CheckDetectedItems();
        }

        /// <summary>
        /// Counts the folder's unread items. With the read DB on, a folder's read items are
        /// recorded on its first scan, and an item recorded as read that is unread again is set
        /// read again. With the read DB off and DetectReadDB on, such items are counted.
        /// </summary>
        private int ScanFolder(Outlook.MAPIFolder folder, FolderItemConfig folderConfig)
        {
            Config config = Config;
            bool readDb = config.IsReadDBEnabled;
            bool detect = !readDb && config.DetectReadDB;
            bool record = readDb && !folderConfig.UnreadDBUpdated;
            int unread = 0;
            int reverted = 0;

            foreach (object item in folder.Items)
            {
                NotifiableObject data = CreateObject(item, folder);
                if (data == null)
                    continue;

                if (!data.UnRead)
                {
                    if (record)
                        data.MarkAsRead();
                    else if (detect)
                        RememberRead(data);
                    continue;
                }

                if (readDb && data.IsMarkedAsRead)
                {
                    data.UnRead = false;
                    Logger.LogIf(config.StatusRevertLogging, "Read state set back: {0}", data.Subject);
                    continue;
                }

                if (detect && (ForgetRead(data) || data.IsMarkedAsRead))
                    ++reverted;
                ++unread;
            }

            if (record)
                folderConfig.UnreadDBUpdated = true;

            if (reverted > 0)
            {
                config.ItemsChanged += reverted;
                config.ItemsChangedFolders += 1;
                if (!folderConfig.MonitorNew)
                    config.ItemsChangedFoldersInvisible += reverted;
            }
            return unread;
        }

        private void RememberRead(NotifiableObject data)
        {
            lock (Config.ChangedItemsList)
            {
                if (IndexOfChanged(data.EntryID) < 0)
                    Config.ChangedItemsList.Add(new ChangedItemInfo(data.EntryID, data.StoreID));
            }
        }

        private bool ForgetRead(NotifiableObject data)
        {
            lock (Config.ChangedItemsList)
            {
                int index = IndexOfChanged(data.EntryID);
                if (index >= 0)
                    Config.ChangedItemsList.RemoveAt(index);
                return index >= 0;
            }
        }

        private int IndexOfChanged(string id)
        {
            for (int i = 0; i < Config.ChangedItemsList.Count; ++i)
            {
                if (((ChangedItemInfo)Config.ChangedItemsList[i]).ID == id)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Past the threshold, asks once a session whether to turn the read DB on.
        /// </summary>
        private void CheckDetectedItems()
        {
            Config config = Config;
            if (m_bDetectedAsked || config.IsReadDBEnabled || !config.DetectReadDB || config.ItemsChanged < DEF_DETECT_THRESHOLD)
                return;

            m_bDetectedAsked = true;
            TimeSpan runtime = config.TotalRuntime + m_connect.SessionTime;
            double rate = config.ItemsChanged / Math.Max(runtime.TotalHours, 1.0);
            object result = ShowDialog(typeof(frmDetectedItems), delegate
            {
                return ShowForm(new frmDetectedItems(config.ItemsChanged, config.ItemsChangedFoldersInvisible, config.ItemsChangedFolders, rate));
            });

            if (result is DialogResult)
            {
                switch ((DialogResult)result)
                {
                    case DialogResult.OK:
                        config.IsReadDBEnabled = true;
                        break;
                    case DialogResult.Abort:
                        config.DetectReadDB = false;
                        break;
                }
            }
        }

        #endregion

        #region Slow folders

        private void OnSlowFolder(Outlook.MAPIFolder folder)
        {
            Config config = Config;
            if (!m_slowFolders.Contains(folder.EntryID))
                m_slowFolders.Add(folder.EntryID);
            Logger.Log("Slow folder: {0}", folder.Name);

            if (!config.AskSlowFolders || config.SlowFoldersBehaviorKnown)
                return;

            config.SlowFoldersBehaviorKnown = true;
            object result = ShowDialog(typeof(MessageBox), delegate
            {
                return MessageBox.Show(Resources.SlowAccessSimpleQuestionText, Resources.SlowAccessSimpleQuestionCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            });
            if (result is DialogResult)
                config.SkipSlowFolders = (DialogResult)result == DialogResult.Yes;
        }

        #endregion

        #region Dialogs on the UI thread

        /// <summary>
        /// Shows a dialog on the UI thread and hands its result back. With AutoClosing, a dialog
        /// still open after the timeout is closed.
        /// </summary>
        private object ShowDialog(Type formType, Func<object> show)
        {
            PFWVisibleForm2PFWEventArgs args = new PFWVisibleForm2PFWEventArgs(formType);
            bool autoClose = Config.AutoClosing;
            m_connect.Execute(delegate
            {
                System.Windows.Forms.Timer timer = null;
                if (autoClose)
                {
                    int openForms = System.Windows.Forms.Application.OpenForms.Count;
                    timer = new System.Windows.Forms.Timer();
                    timer.Interval = DEF_AUTOCLOSE_MS;
                    timer.Tick += delegate
                    {
                        timer.Enabled = false;
                        FormCollection forms = System.Windows.Forms.Application.OpenForms;
                        if (forms.Count > openForms)
                            forms[forms.Count - 1].Close();
                    };
                    timer.Enabled = true;
                }
                try
                {
                    args.FormResult = show();
                }
                finally
                {
                    if (timer != null)
                        timer.Dispose();
                }
            });
            return args.FormResult;
        }

        private static object ShowForm(Form form)
        {
            using (form)
            {
                ((Localization.ILocalizationSupport)form).Localization.IniFile = Connect.Config.UICultureName;
                return form.ShowDialog();
            }
        }

        #endregion
    }
}
