/*
 * Options page for general settings: LoadSettings copies a Config into the checkboxes and
 * slow-access slider, SaveSettings writes them back, and user edits raise OptionChanged.
 * m_bLoading is set around InitializeComponent and LoadSettings so that CheckedChanged events
 * caused by code do not raise OptionChanged. The slider's Scroll handler refreshes the millisecond
 * label and raises the event directly.
 */
using System;
using System.Windows.Forms;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
    public partial class userControlOptionsGeneralEx : UserControl, Localization.ILocalizationSupport, IVisualPanel
    {
        /// <summary>
        /// True while controls are filled by code; OnControlValueChanged ignores changes then.
        /// </summary>
        private bool m_bLoading;
        
        public userControlOptionsGeneralEx()
        {
            m_bLoading = true;
            InitializeComponent();
            m_bLoading = false;
        }

        public CysaRix.Windows.Forms.Localization.LocalizationComponent Localization
        {
            get { return this.localize; }
        }

        public Panel Panel
        {
            get { return this.pnlGeneral; }
        }

        public event EventHandler OptionChanged;
        protected virtual void RaiseOptionChanged(EventArgs e)
        {
            var handler = OptionChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public void SaveSettings(Config config)
        {
            config.AutoClosing = chkAutoCloseDlgs.Checked;
            config.IgnoreNewFolders = chkIgnoreNewFolders.Checked;
            config.SlowFolderTimeout = trackSlowTime.Value;
            config.SkipSlowFolders = cbSkipSlowFolders.Checked;
            // The checkbox shows the inverse of DisableUpdate, so it is stored negated.
            config.DisableUpdate = !cbUpdate.Checked;
        }

        public void LoadSettings(Config config)
        {
            m_bLoading = true;
            chkAutoCloseDlgs.Checked = config.AutoClosing;
            chkIgnoreNewFolders.Checked = config.IgnoreNewFolders;
            // TrackBar throws if the stored timeout lies outside the designer range 250 to 1250.
            trackSlowTime.Value = config.SlowFolderTimeout;
            cbSkipSlowFolders.Checked = config.SkipSlowFolders;
            cbUpdate.Checked = !config.DisableUpdate;
            // Setting Value from code raises no Scroll event, so the label is updated here.
            lblSlowTime.Text = string.Format("{0} ms", trackSlowTime.Value);
            m_bLoading = false;
        }

        private void trackSlowTime_Scroll(object sender, EventArgs e)
        {
            lblSlowTime.Text = string.Format("{0} ms", trackSlowTime.Value);
            RaiseOptionChanged(EventArgs.Empty);
        }
        
        private void OnControlValueChanged(object sender, EventArgs e)
        {
            if (!m_bLoading)
                RaiseOptionChanged(EventArgs.Empty);
        }
    }
}
