/*
 * Edits the shared proxy settings in Connect.Config.Proxy: host, port, and an optional login whose
 * password is typed twice. The constructor builds the controls, switches the localization file to
 * the configured UI culture, and then copies the stored values into the boxes. The login checkbox
 * enables or clears the credential boxes. An edit to either password box rechecks the pair and
 * shows an ErrorProvider icon while they differ. OK writes the boxes back into the same settings
 * object, and Cancel leaves it untouched.
 */
using System;
using System.Windows.Forms;
using CysaRix.MSOutlook.PublicFolderWatcher.Localization;
using CysaRix.Windows.Forms.Localization;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
	/// <summary>
	/// Summary description for frmProxySettings.
	/// </summary>
	public class frmProxySettings : Form, ILocalizationSupport
	{
		/// <summary>
		/// InitializeComponent creates errorPwd and localize with this container, so Dispose
		/// releases both through it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.CheckBox chkLogin;
		private System.Windows.Forms.TextBox txtLogin;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.Label lblLogin;
		private System.Windows.Forms.TextBox txtProxy;
		private System.Windows.Forms.Label lblProxy;
		private System.Windows.Forms.MaskedTextBox txtPassword;
		private System.Windows.Forms.GroupBox grpLogin;
		private System.Windows.Forms.MaskedTextBox txtPort;
		private LocalizationComponent localize;
		private System.Windows.Forms.MaskedTextBox txtRePassword;
		private System.Windows.Forms.Label lblReTypePwd;
		private ErrorProvider errorPwd;
		private TableLayoutPanel layoutAuth;

		/// <summary>
		/// Implements ILocalizationSupport. The constructor and the password check both reach the
		/// component through this property.
		/// </summary>
		public LocalizationComponent Localization
		{
			get { return localize; }
		}

		public frmProxySettings()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must follow InitializeComponent, which creates localize and sets the "en-US.ini"
			// default that this line replaces.
			this.Localization.IniFile = Connect.Config.UICultureName;

			// The culture is set before this call, so any mismatch text looked up while the
			// password boxes fill comes from the configured language.
			LoadSettings();
		}

		/// <summary>
		/// Both password boxes get the stored password, so they match and no mismatch icon shows.
		/// </summary>
		void LoadSettings()
		{
			ProxySettings settings = Connect.Config.Proxy;
			txtProxy.Text = settings.Host;
			txtPort.Text = settings.Port.ToString();
			txtLogin.Text = settings.LoginPlain;
			// This assignment fires txtPassword_TextChanged while txtRePassword still holds its
			// old text, so an icon can show briefly until the next line makes the pair equal.
			txtPassword.Text = settings.PasswordPlain;
			txtRePassword.Text = settings.PasswordPlain;
			chkLogin.Checked = settings.DoLogin;
		}

		/// <summary>
		/// Only OK calls this. Cancel closes without writing anything back to Connect.Config.Proxy.
		/// </summary>
		void SaveSettings()
		{
			ProxySettings settings = Connect.Config.Proxy;
			settings.Host = txtProxy.Text;
			int port;
			// The parse result is ignored, so empty or non-numeric text stores port 0 ("8080"
			// gives 8080, "" gives 0).
			int.TryParse(txtPort.Text, out port);
			settings.Port = port;
			// When login is unchecked, empty login and password are stored instead of whatever the
			// boxes last held.
			settings.LoginPlain = chkLogin.Checked ? txtLogin.Text : string.Empty;
			settings.PasswordPlain = chkLogin.Checked ? txtPassword.Text : string.Empty;
			settings.DoLogin = chkLogin.Checked;
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// btnOk's DialogResult is OK, so the form closes after this handler returns. Saving
			// happens whatever the mismatch icon shows, and only txtPassword's text is stored.
			SaveSettings();
		}

		private void chkLogin_CheckedChanged(object sender, EventArgs e)
		{
			txtLogin.Enabled = chkLogin.Checked;
			txtPassword.Enabled = chkLogin.Checked;
			txtRePassword.Enabled = chkLogin.Checked;

			// Clearing both password boxes makes them equal again. That reruns
			// txtPassword_TextChanged and removes any mismatch icon.
			if (!chkLogin.Checked)
			{
				txtLogin.Text = string.Empty;
				txtPassword.Text = string.Empty;
				txtRePassword.Text = string.Empty;
			}
		}

		/// <summary>
		/// Both password boxes use this handler, so either edit rechecks the pair. An empty error
		/// text hides the ErrorProvider icon on both boxes.
		/// </summary>
		private void txtPassword_TextChanged(object sender, EventArgs e)
		{
			bool equal = txtPassword.Text == txtRePassword.Text;
			string errtext = equal ? 
				string.Empty :
				this.Localization.GetValue("ProxyForm", "PasswordError", "Password and ReType Password must be the same");

			// The same text goes on both boxes, so the icon appears beside each or is cleared from
			// both together.
			errorPwd.SetError(txtRePassword, errtext);
			errorPwd.SetError(txtPassword, errtext);
			errorPwd.SetIconAlignment(txtRePassword, ErrorIconAlignment.MiddleLeft);
			errorPwd.SetIconAlignment(txtPassword, ErrorIconAlignment.MiddleLeft);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true. The base call runs in
			// both cases.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container ();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProxySettings));
			this.btnCancel = new System.Windows.Forms.Button ();
			this.btnOk = new System.Windows.Forms.Button ();
			this.lblInfo = new System.Windows.Forms.Label ();
			this.lblPassword = new System.Windows.Forms.Label ();
			this.chkLogin = new System.Windows.Forms.CheckBox ();
			this.txtLogin = new System.Windows.Forms.TextBox ();
			this.lblPort = new System.Windows.Forms.Label ();
			this.lblLogin = new System.Windows.Forms.Label ();
			this.txtProxy = new System.Windows.Forms.TextBox ();
			this.lblProxy = new System.Windows.Forms.Label ();
			this.txtPassword = new System.Windows.Forms.MaskedTextBox ();
			this.grpLogin = new System.Windows.Forms.GroupBox ();
			this.layoutAuth = new System.Windows.Forms.TableLayoutPanel ();
			this.txtRePassword = new System.Windows.Forms.MaskedTextBox ();
			this.lblReTypePwd = new System.Windows.Forms.Label ();
			this.txtPort = new System.Windows.Forms.MaskedTextBox ();
			this.errorPwd = new System.Windows.Forms.ErrorProvider (this.components);
			this.localize = new CysaRix.Windows.Forms.Localization.LocalizationComponent (this.components);
			this.grpLogin.SuspendLayout ();
			this.layoutAuth.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize)(this.errorPwd)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.localize)).BeginInit ();
			this.SuspendLayout ();
			// 
			// btnCancel
			// 
			resources.ApplyResources (this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.localize.SetLocalizationKey (this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			resources.ApplyResources (this.btnOk, "btnOk");
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.localize.SetLocalizationKey (this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler (this.btnOk_Click);
			// 
			// lblInfo
			// 
			resources.ApplyResources (this.lblInfo, "lblInfo");
			this.localize.SetLocalizationKey (this.lblInfo, "lblInfo");
			this.localize.SetLocalizationSection (this.lblInfo, "ProxyForm");
			this.lblInfo.Name = "lblInfo";
			// 
			// lblPassword
			// 
			resources.ApplyResources (this.lblPassword, "lblPassword");
			this.localize.SetLocalizationKey (this.lblPassword, "lblPassword");
			this.localize.SetLocalizationSection (this.lblPassword, "ProxyForm");
			this.lblPassword.Name = "lblPassword";
			// 
			// chkLogin
			// 
			resources.ApplyResources (this.chkLogin, "chkLogin");
			this.localize.SetLocalizationKey (this.chkLogin, "chkLogin");
			this.localize.SetLocalizationSection (this.chkLogin, "ProxyForm");
			this.chkLogin.Name = "chkLogin";
			this.chkLogin.UseVisualStyleBackColor = true;
			this.chkLogin.CheckedChanged += new System.EventHandler (this.chkLogin_CheckedChanged);
			// 
			// txtLogin
			// 
			resources.ApplyResources (this.txtLogin, "txtLogin");
			this.localize.SetLocalizationSection (this.txtLogin, "ProxyForm");
			this.txtLogin.Name = "txtLogin";
			// 
			// lblPort
			// 
			resources.ApplyResources (this.lblPort, "lblPort");
			this.localize.SetLocalizationKey (this.lblPort, "lblPort");
			this.localize.SetLocalizationSection (this.lblPort, "ProxyForm");
			this.lblPort.Name = "lblPort";
			// 
			// lblLogin
			// 
			resources.ApplyResources (this.lblLogin, "lblLogin");
			this.localize.SetLocalizationKey (this.lblLogin, "lblLogin");
			this.localize.SetLocalizationSection (this.lblLogin, "ProxyForm");
			this.lblLogin.Name = "lblLogin";
			// 
			// txtProxy
			// 
			resources.ApplyResources (this.txtProxy, "txtProxy");
			this.localize.SetLocalizationSection (this.txtProxy, "ProxyForm");
			this.txtProxy.Name = "txtProxy";
			// 
			// lblProxy
			// 
			resources.ApplyResources (this.lblProxy, "lblProxy");
			this.localize.SetLocalizationKey (this.lblProxy, "lblProxy");
			this.localize.SetLocalizationSection (this.lblProxy, "ProxyForm");
			this.lblProxy.Name = "lblProxy";
			// 
			// txtPassword
			// 
			this.txtPassword.Culture = new System.Globalization.CultureInfo ("");
			resources.ApplyResources (this.txtPassword, "txtPassword");
			this.localize.SetLocalizationSection (this.txtPassword, "ProxyForm");
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.UseSystemPasswordChar = true;
			this.txtPassword.TextChanged += new System.EventHandler (this.txtPassword_TextChanged);
			// 
			// grpLogin
			// 
			resources.ApplyResources (this.grpLogin, "grpLogin");
			this.grpLogin.Controls.Add (this.layoutAuth);
			this.localize.SetLocalizationSection (this.grpLogin, "ProxyForm");
			this.grpLogin.Name = "grpLogin";
			this.grpLogin.TabStop = false;
			// 
			// layoutAuth
			// 
			resources.ApplyResources (this.layoutAuth, "layoutAuth");
			this.layoutAuth.Controls.Add (this.lblLogin, 0, 0);
			this.layoutAuth.Controls.Add (this.txtRePassword, 1, 2);
			this.layoutAuth.Controls.Add (this.txtPassword, 1, 1);
			this.layoutAuth.Controls.Add (this.txtLogin, 1, 0);
			this.layoutAuth.Controls.Add (this.lblPassword, 0, 1);
			this.layoutAuth.Controls.Add (this.lblReTypePwd, 0, 2);
			this.localize.SetLocalizationKey (this.layoutAuth, "layoutAuth");
			this.layoutAuth.Name = "layoutAuth";
			// 
			// txtRePassword
			// 
			this.txtRePassword.Culture = new System.Globalization.CultureInfo ("");
			resources.ApplyResources (this.txtRePassword, "txtRePassword");
			this.localize.SetLocalizationSection (this.txtRePassword, "ProxyForm");
			this.txtRePassword.Name = "txtRePassword";
			this.txtRePassword.PasswordChar = '*';
			this.txtRePassword.UseSystemPasswordChar = true;
			this.txtRePassword.TextChanged += new System.EventHandler (this.txtPassword_TextChanged);
			// 
			// lblReTypePwd
			// 
			resources.ApplyResources (this.lblReTypePwd, "lblReTypePwd");
			this.localize.SetLocalizationKey (this.lblReTypePwd, "lblReTypePwd");
			this.localize.SetLocalizationSection (this.lblReTypePwd, "ProxyForm");
			this.lblReTypePwd.Name = "lblReTypePwd";
			// 
			// txtPort
			// 
			this.txtPort.AllowPromptAsInput = false;
			this.localize.SetLocalizationSection (this.txtPort, "ProxyForm");
			resources.ApplyResources (this.txtPort, "txtPort");
			this.txtPort.Name = "txtPort";
			// 
			// errorPwd
			// 
			this.errorPwd.ContainerControl = this;
			// 
			// localize
			// 
			this.localize.IniFile = "en-US.ini";
			// 
			// frmProxySettings
			// 
			this.AcceptButton = this.btnOk;
			resources.ApplyResources (this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add (this.lblInfo);
			this.Controls.Add (this.lblProxy);
			this.Controls.Add (this.txtProxy);
			this.Controls.Add (this.lblPort);
			this.Controls.Add (this.txtPort);
			this.Controls.Add (this.chkLogin);
			this.Controls.Add (this.grpLogin);
			this.Controls.Add (this.btnOk);
			this.Controls.Add (this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.localize.SetLocalizationKey (this, "frmProxySettings");
			this.localize.SetLocalizationSection (this, "ProxyForm");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProxySettings";
			this.grpLogin.ResumeLayout (false);
			this.grpLogin.PerformLayout ();
			this.layoutAuth.ResumeLayout (false);
			this.layoutAuth.PerformLayout ();
			((System.ComponentModel.ISupportInitialize)(this.errorPwd)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.localize)).EndInit ();
			this.ResumeLayout (false);
			this.PerformLayout ();
		}
		#endregion

	}
}
