using System;
using System.Windows.Forms;
using CysaRix.MSOutlook.PublicFolderWatcher.Implementation.License;
using CysaRix.MSOutlook.PublicFolderWatcher.Localization;
using CysaRix.MSOutlook.PublicFolderWatcher.Utils;
using CysaRix.Windows.Forms.Localization;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
	/// <summary>
	/// Asks for the user name and licence key and activates the key. Only a key that the server
	/// activates and that checks out against the public key is saved; the form then closes with OK.
	/// </summary>
	internal partial class EnterLicenseKeyForm : Form, ILocalizationSupport
	{
		private static readonly string S_SECTION = "EnterLicenseForm";

		private readonly LicenseData m_license;
		private readonly IWin32Window m_owner;

		/// <summary>
		/// The owner is the window that the form's messages belong to; null for the form itself.
		/// </summary>
		public EnterLicenseKeyForm(LicenseData licenseData, IWin32Window owner)
		{
			m_license = licenseData;
			m_owner = owner;
			InitializeComponent();
			this.Localization.IniFile = Connect.Config.UICultureName;

			txtUserName.Text = licenseData.UserName;
			btnTrial.Enabled = !Connect.Config.TrialUsed;
			UpdateActivateButton(this, EventArgs.Empty);
		}

		public LocalizationComponent Localization
		{
			get { return localize; }
		}

		private void UpdateActivateButton(object sender, EventArgs e)
		{
			btnActivate.Enabled = txtUserName.Text.Trim().Length > 0 && txtLicenseKey.Text.Trim().Length > 0;
		}

		private void btnActivate_Click(object sender, EventArgs e)
		{
			switch (ActivationHelper.ActivateKey(txtLicenseKey.Text))
			{
				case ActivationResult.Activated:
					if (SaveLicense(Connect.Config.ActivatedKey))
					{
						DialogResult = DialogResult.OK;
						Close();
						return;
					}
					ShowMessage("ActivationFailed", "The licence key could not be activated.");
					break;
				case ActivationResult.ActivationsCountExceeded:
					ShowMessage("ActivationsCountExceeded", "This licence key has been activated too many times.");
					break;
				default:
					ShowMessage("ActivationFailed", "The licence key could not be activated.");
					break;
			}
		}

		/// <summary>
		/// Checks the activated key as the trial request does and saves it when it is valid.
		/// </summary>
		private bool SaveLicense(string key)
		{
			try
			{
				LicenseChecher checker = new LicenseChecher(
					LicenseData.DEF_PUBLIC_KEY,
					txtUserName.Text.Trim(),
					LicenseData.GetStringFromBites(Convert.FromBase64String(key)));
				if (!checker.HasLicense)
					return false;

				m_license.LicensePlain = key;
				m_license.SetLicense(checker);
				m_license.SaveLicenseData();
				return m_license.CanStartApplication;
			}
			catch (FormatException ex)
			{
				Logger.Log(ex);
				return false;
			}
		}

		private void ShowMessage(string key, string defaultText)
		{
			MessageBox.Show(m_owner ?? this, Localization.GetValue(S_SECTION, key, defaultText), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void btnTrial_Click(object sender, EventArgs e)
		{
			using (frmRequestTrialKey form = new frmRequestTrialKey())
			{
				if (form.ShowDialog(this) == DialogResult.Yes)
				{
					m_license.LoadLicenseData();
					if (m_license.CanStartApplication)
					{
						DialogResult = DialogResult.OK;
						Close();
					}
				}
			}
		}

		private void btnProxy_Click(object sender, EventArgs e)
		{
			using (frmProxySettings form = new frmProxySettings())
			{
				form.ShowDialog(this);
			}
		}
	}
}
