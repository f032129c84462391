using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CysaRix.MSOutlook.PublicFolderWatcher.Dialogs;
using CysaRix.MSOutlook.PublicFolderWatcher.Implementation.License;
using CysaRix.MSOutlook.PublicFolderWatcher.Utils;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace CysaRix.MSOutlook.PublicFolderWatcher
{
    /// <summary>
    /// The add-in itself. The loader creates it by name and hands on each call that Outlook makes.
    /// Watching starts only behind the licence check.
    /// </summary>
    [ComVisible(true)]
    [CLSCompliant(false)]
    public class Connect : IDTExtensibility2
    {
        private static Config s_config;

        private Outlook.Application m_application;
        private Outlook.NameSpace m_namespace;
        private NotificationsManager m_notifications;
        private PostsWatcher m_watcher;
        private Control m_invoker;
        private DateTime m_timeStarted;
        private volatile bool m_bShutdown;

        public Connect()
        {
        }

        #region Properties

        /// <summary>
        /// The settings, loaded in OnConnection.
        /// </summary>
        public static Config Config
        {
            get { return s_config; }
        }

        public Outlook.NameSpace Namespace
        {
            get { return m_namespace; }
        }

        internal PostsWatcher Watcher
        {
            get { return m_watcher; }
        }

        public bool IsShutdown
        {
            get { return m_bShutdown; }
        }

        /// <summary>
        /// True while an explorer is open and not minimized.
        /// </summary>
        public bool IsOutlookVisible
        {
            get
            {
                Outlook.Explorer explorer = m_application == null ? null : m_application.ActiveExplorer();
                return explorer != null && explorer.WindowState != Outlook.OlWindowState.olMinimized;
            }
        }

        /// <summary>
        /// The time this session has run since OnConnection.
        /// </summary>
        internal TimeSpan SessionTime
        {
            get { return DateTime.Now - m_timeStarted; }
        }

        #endregion

        /// <summary>
        /// Runs the call on the UI thread. False when the call failed or after shutdown.
        /// </summary>
        public bool Execute(MethodInvoker method)
        {
            if (m_bShutdown || m_invoker == null || m_invoker.IsDisposed)
                return false;

            try
            {
                if (m_invoker.InvokeRequired)
                    m_invoker.Invoke(method);
                else
                    method();
                return true;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                return false;
            }
        }

        #region IDTExtensibility2 Members

        public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            m_application = (Outlook.Application)application;
            m_namespace = m_application.GetNamespace("MAPI");
            m_timeStarted = DateTime.Now;

            s_config = Config.FromFile();

            System.Windows.Forms.Application.ThreadException += OnThreadException;

            m_invoker = new Control();
            m_invoker.CreateControl();
            m_notifications = new NotificationsManager(this);
            m_application.OptionsPagesAdd += OnOptionsPagesAdd;
        }

        public void OnDisconnection(ext_DisconnectMode removeMode, ref Array custom)
        {
            System.Windows.Forms.Application.ThreadException -= OnThreadException;
            if (m_application != null)
                m_application.OptionsPagesAdd -= OnOptionsPagesAdd;
            if (m_notifications != null)
                m_notifications.Dispose();
            if (m_invoker != null)
                m_invoker.Dispose();
        }

        public void OnAddInsUpdate(ref Array custom)
        {
        }

        /// <summary>
        /// Without a licence the user is offered the licence form; watching starts only with one.
        /// </summary>
        public void OnStartupComplete(ref Array custom)
        {
            LicenseData license = new LicenseData();
            license.LoadLicenseData();

            if (!license.CanStartApplication)
            {
                using (EnterLicenseKeyForm form = new EnterLicenseKeyForm(license, null))
                {
                    form.ShowDialog();
                }
            }

            if (license.CanStartApplication)
                StartWatching();
            else
                Logger.Log("No licence: the watcher is not started.");
        }

        public void OnBeginShutdown(ref Array custom)
        {
            m_bShutdown = true;
            if (m_watcher != null)
                m_watcher.Stop();

            if (s_config != null)
            {
                s_config.TotalRuntime += SessionTime;
                s_config.SaveToFile();
            }
        }

        #endregion

        /// <summary>
        /// Starts watching the public folders. Called only behind the licence check.
        /// </summary>
        internal void StartWatching()
        {
            m_watcher = new PostsWatcher(this, m_notifications);
            m_watcher.Start();
        }

        private void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            frmExceptionHandling.ProcessException(e.Exception);
        }

        private void OnOptionsPagesAdd(Outlook.PropertyPages pages)
        {
            pages.Add(new OptionsPage(this), string.Empty);
        }
    }
}
