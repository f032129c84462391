/*
 * Options page for the ReadDB settings: LoadSettings and SaveSettings copy the two checkboxes to
 * and from a Config only when it reports ReadDB support, and each checkbox change raises
 * OptionChanged. There is no loading flag, so LoadSettings itself can raise OptionChanged when it
 * changes a box.
 */
using System;
using System.Windows.Forms;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
    public partial class userControlReadDB : UserControl, Localization.ILocalizationSupport, IVisualPanel
    {
        public userControlReadDB()
        {
            InitializeComponent();
        }

        public CysaRix.Windows.Forms.Localization.LocalizationComponent Localization
        {
            get { return this.localize; }
        }

        public Panel Panel
        {
            get { return this.pnlReadDB; }
        }

        public event EventHandler OptionChanged;

        private void CheckBoxSetDirty(object sender, EventArgs e)
        {
            RaiseOptionChanged(EventArgs.Empty);
        }

        protected virtual void RaiseOptionChanged(EventArgs e)
        {
            var handler = OptionChanged;
            if (handler != null) 
                handler(this, e);
        }

        public void SaveSettings(Config config)
        {
            // When ReadDB is unsupported, the config's ReadDB values are left unchanged.
            if (config.IsReadDbSupported)
            {
                config.DetectReadDB = chkReadDBDetection.Checked;
                config.IsReadDBEnabled = chkEnableReadDB.Checked;
            }
        }

        public void LoadSettings(Config config)
        {
            if (config.IsReadDbSupported)
            {
                chkReadDBDetection.Checked = config.DetectReadDB;
                chkEnableReadDB.Checked = config.IsReadDBEnabled;
            }
            else
            {
                // Both boxes are cleared and disabled here; the supported branch sets only
                // Checked, not Enabled.
                chkReadDBDetection.Checked = false;
                chkReadDBDetection.Enabled = false;
                chkEnableReadDB.Checked = false;
                chkEnableReadDB.Enabled = false;
            }
        }
    }
}
