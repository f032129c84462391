using System;
using System.Windows.Forms;
using CysaRix.MSOutlook.PublicFolderWatcher.Utils;
using CysaRix.MSOutlook.PublicFolderWatcher.Implementation.License;
using CysaRix.Windows.Forms.Localization;
using CysaRix.MSOutlook.PublicFolderWatcher.Localization;
using CysaRix.MSOutlook.PublicFolderWatcher.Common;
using CysaRix.MSOutlook.PublicFolderWatcher.Properties;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs {
    public partial class userControlAbout : UserControl, ILocalizationSupport, IVisualPanel {
        #region Ctor
        public userControlAbout() {
            InitializeComponent();

            // The page refreshes its licence and version text each time the panel's visibility
            // changes, so a licence entered elsewhere shows up when the page is opened again.
            this.pnlAbout.VisibleChanged += pnlAbout_VisibleChanged;
        }

        #endregion

        #region Information
        /// <summary>
        /// Gets the information about product assembly.
        /// </summary>
        /// <returns></returns>
        private int[] GetAssemblyVersion() {
            try {
                System.Reflection.AssemblyName assemblyName = this.GetType().Assembly.GetName();
                Version version = assemblyName.Version;

                // The order is major, minor, build, revision, matching the {0}.{1} build {2}.{3}
                // placeholders in lblBuild.
                return new int[] { version.Major, version.Minor, version.Build, version.Revision };
            }
            catch( Exception ex ) {
                Logger.Log(ex);
                // On a reflection failure the error is logged and a fixed four-part version is
                // returned, so the caller still has four values to format.
                return new int[] { 2, 0, 0, 0 };
            }
        }

        /// <summary>
        /// Initializes the about information.
        /// </summary>
        private void InitializeAboutInformation() {
            LicenseData licenseData = new LicenseData();
            licenseData.LoadLicenseData();

            if (licenseData.CanStartApplication) {
                // The Enter License button stays visible unless the licence has no expiration, so
                // a time-limited licence can still be replaced.
                btnEnterLicense.Visible = (!licenseData.IsNoExpiration);
                lblLicensedTo.Visible = true;

                // The label's current text is the format template, so it must hold a {0}
                // placeholder for the user name.
                lblLicensedTo.Text = string.Format(lblLicensedTo.Text, licenseData.UserName);
            } else {
                lblLicensedTo.Visible = false;
                btnEnterLicense.Visible = true;
            }

            int[] assemblyVersion = GetAssemblyVersion();
            // Indexes 0 to 3 are read below, so at least four parts are required.
            if (null != assemblyVersion && assemblyVersion.Length > 3) {
                lblBuild.Text = string.Format(lblBuild.Text, assemblyVersion[0], assemblyVersion[1], assemblyVersion[2], assemblyVersion[3]);
                // Environment.Version is the version of the runtime running the add-in, not this
                // assembly's version.
                lblFramework.Text = string.Format(lblFramework.Text, Environment.Version.Major, Environment.Version.Minor, Environment.Version.Build, Environment.Version.Revision);
            }
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Handles the Click event of the btnResetLicense control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnResetLicense_Click(object sender, EventArgs e) {
                string message = Localization.GetValue("OptionsAbout", "ResetMessage", Resources.ResetMessage);
                // No is the default button, so pressing Enter does not reset the licence.
                if (DialogResult.Yes == MessageBox.Show(this, message, Resources.AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    LicenseData license = new LicenseData();

                    // The labels are updated from the state left after the reset, using the same
                    // rules as InitializeAboutInformation.
                    license.ResetLicenseData();
                    if (license.CanStartApplication)
                    {
                        btnEnterLicense.Visible = !license.IsNoExpiration;
                        lblLicensedTo.Visible = true;
                        lblLicensedTo.Text = String.Format(lblLicensedTo.Text, license.UserName);
                    }
                    else
                    {
                        lblLicensedTo.Visible = false;
                        btnEnterLicense.Visible = true;
                    }
                }
        }

        /// <summary>
        /// Handles the Click event of the btnEnterLicense control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void btnEnterLicense_Click(object sender, EventArgs e) {
            LicenseData licenseData = new LicenseData();
            licenseData.LoadLicenseData();

            EnterLicenseKeyForm form = new EnterLicenseKeyForm(licenseData, null);
            // Only an accepted dialog reloads the page; Cancel leaves the labels as they were.
            if (form.ShowDialog() == DialogResult.OK) {
                InitializeAboutInformation();
            }
        }

        /// <summary>
        /// Handles the VisibleChanged event of the pnlAbout control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void pnlAbout_VisibleChanged(object sender, EventArgs e) {
            // This tests the user control's own visibility, so the refresh runs only when the
            // control is shown, not when it is hidden.
            if( this.Visible ) InitializeAboutInformation();
        }

        /// <summary>
        /// Checkboxes the set dirty.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CheckBoxSetDirty(object sender, EventArgs e) {
            RaiseOptionChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Handles the Click event of the lblProductLink control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void lblProductLink_Click(object sender, EventArgs e) {
            System.Diagnostics.Process.Start("http://www.cysarix.com");
        }


        #endregion

        #region OptionsControl Members

        public event EventHandler OptionChanged;

        #endregion

        #region RaiseEvent methods

        /// <summary>
        /// Raises the <see cref="E:OptionChanged"/> event.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected virtual void RaiseOptionChanged(EventArgs e) {
            // There may be no subscribers, in which case nothing is raised.
            if (null != OptionChanged) OptionChanged(this, e);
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
            get { return this.pnlAbout; }
        }

        #endregion
    }
}
