using System;
using System.Windows.Forms;
using CysaRix.MSOutlook.PublicFolderWatcher.Localization;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs {
    /// <summary>
    /// User control for the Debug options.
    /// </summary>
    public partial class userControlDebug : UserControl, ILocalizationSupport, IVisualPanel {
        #region Ctor

        public userControlDebug() {
            InitializeComponent();
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Resolves the path.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonLogFile_Click(object sender, EventArgs e) {
            using( SaveFileDialog dlg = new SaveFileDialog() ) {
                dlg.Title = Localization.GetValue("OptionsDebug", "SaveLog", "Please specify where you want to store LOG file");
                // With AddExtension, a name typed without an extension gets ".log" appended.
                dlg.DefaultExt = "log";
                dlg.AddExtension = true;
                dlg.Filter = "*.log|*.log";
                if( !String.IsNullOrEmpty( edtLogPath.Text ) ) {
                    // The dialog opens in the folder of the current path only when a path has been
                    // entered.
                    dlg.InitialDirectory = System.IO.Path.GetDirectoryName(edtLogPath.Text);
                }

                if( dlg.ShowDialog(this) == DialogResult.OK ) {
                    edtLogPath.Text = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// Checkboxes the set dirty.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CheckBoxSetDirty(object sender, EventArgs e) {
            if( sender == chkLogging ) {
                // The sub-options and the log path are usable only while logging is on. The
                // designer starts them disabled, matching an unchecked box.
                chkMemoryLogging.Enabled = chkRevertLogging.Enabled = chkLogging.Checked;
                edtLogPath.Enabled = buttonLogFile.Enabled = chkLogging.Checked;
            }
            // Every checkbox change and every edit to the path text raises OptionChanged,
            // including each keystroke.
            RaiseOptionChanged(EventArgs.Empty);
        }



        #endregion

        #region OptionsControl Members

        /// <summary>
        /// Occurs when option changed.
        /// </summary>
        public event EventHandler OptionChanged;

        /// <summary>
        /// Stores the debug options into the configuration.
        /// </summary>
        /// <param name="config">The configuration.</param>
        public void SaveSettings(Config config) {
            // Sub-options are saved as they are, even while disabled, so they keep their values
            // when logging is turned off.
            config.Logging = chkLogging.Checked;
            config.MemoryLogging = chkMemoryLogging.Checked;
            config.StatusRevertLogging = chkRevertLogging.Checked;
            config.LogFile = edtLogPath.Text;
        }

        /// <summary>
        /// Loads the debug options from the configuration.
        /// </summary>
        /// <param name="config">The configuration.</param>
        public void LoadSettings(Config config) {
            // Assigning Checked fires CheckedChanged only when the value changes. Loading logging
            // = true enables the dependent controls and raises OptionChanged; loading false leaves
            // the designer's disabled state.
            chkLogging.Checked = config.Logging;
            chkMemoryLogging.Checked = config.MemoryLogging;
            chkRevertLogging.Checked = config.StatusRevertLogging;
            // Setting the text also raises OptionChanged through TextChanged when the value
            // differs.
            edtLogPath.Text = config.LogFile;
        }

        #endregion

        #region RaiseEvent methods

        /// <summary>
        /// Raises the <see cref="E:OptionChanged"/> event.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected virtual void RaiseOptionChanged(EventArgs e) {
            if (this.OptionChanged != null) OptionChanged(this, e);
        }
        #endregion

        #region ILocalizationSupport Members

        /// <summary>
        /// Gets the Localization settings.
        /// </summary>
        public CysaRix.Windows.Forms.Localization.LocalizationComponent Localization {
            get { return this.localize; }
        }

        #endregion

        #region IVisualPanel Members

        public Panel Panel {
            get { return this.pnlDebug; }
        }

        #endregion
    }

}
