/*
 * Lets the user request a trial key online by entering a user name and email, or sends them to the
 * product website instead, with a proxy settings dialog available before the online request. The
 * request button stays disabled until both fields are filled and the email passes a pattern check.
 * The caller reads the dialog result to learn which path was taken: Yes after a successful online
 * request, Ignore after the website button, Cancel from the cancel button. Control texts are
 * looked up by the localization component from the culture file named in the configuration.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using CysaRix.MSOutlook.PublicFolderWatcher.Utils;
using CysaRix.MSOutlook.PublicFolderWatcher.Localization;
using CysaRix.Windows.Forms.Localization;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
	/// <summary>
	/// Request to get a trial version
	/// </summary>
	public class frmRequestTrialKey : System.Windows.Forms.Form, ILocalizationSupport
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblHowToGet;
		private System.Windows.Forms.Label lblScenarioFirst;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.Label lblEMail;
		private System.Windows.Forms.Label lblScenarioSecond;
		private System.Windows.Forms.Label lblLicenseCopy;
		private System.Windows.Forms.Button btnRequest;
		private System.Windows.Forms.Button btnWeb;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnProxy;
		private LocalizationComponent localize;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

		public LocalizationComponent Localization
		{
			get { return localize; }
		}

		public frmRequestTrialKey()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must follow InitializeComponent, which sets the designer's default ini file; this
			// replaces it with the configured culture.
			this.Localization.IniFile = Connect.Config.UICultureName;
		}

		private void btnWeb_Click(object sender, System.EventArgs e)
		{
			try
			{
				Process.Start(new ProcessStartInfo("http://www.product-vendor.example/Products/PublicFolderWatcher.aspx") { UseShellExecute = true });
			}
			catch (Exception ex)
			{
				Logger.Log(ex);
				frmExceptionHandling.ProcessException(ex);
			}
			// Ignore is set even when opening the browser failed, because the exception is only
			// logged and shown, not rethrown.
			DialogResult = DialogResult.Ignore;
			Close();
		}

		private void txtUserName_TextChanged(object sender, System.EventArgs e)
		{
			btnRequest.Enabled = !string.IsNullOrEmpty(txtEmail.Text) &&
				!string.IsNullOrEmpty(txtUserName.Text) &&
				Regex.IsMatch(txtEmail.Text, ".+[@].+[.].+");
		}

		private void btnRequest_Click(object sender, System.EventArgs e)
		{
			// On failure the dialog stays open, so the user can change proxy settings and retry;
			// only success closes it with Yes.
			if (ActivationHelper.RequestTrialKey(txtUserName.Text, txtEmail.Text))
			{
				DialogResult = DialogResult.Yes;
				Close();
			}
			else
			{
				MessageBoxHelper.Show (this.Localization.GetValue ("Messages", "TrialGetProblems"), "Public Folder Watcher", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnProxy_Click(object sender, System.EventArgs e)
		{
			frmProxySettings frmProxy = new frmProxySettings();
			frmProxy.ShowDialog();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			this.lblHowToGet = new System.Windows.Forms.Label ();
			this.lblScenarioFirst = new System.Windows.Forms.Label ();
			this.lblUserName = new System.Windows.Forms.Label ();
			this.txtUserName = new System.Windows.Forms.TextBox ();
			this.txtEmail = new System.Windows.Forms.TextBox ();
			this.lblEMail = new System.Windows.Forms.Label ();
			this.lblScenarioSecond = new System.Windows.Forms.Label ();
			this.lblLicenseCopy = new System.Windows.Forms.Label ();
			this.btnRequest = new System.Windows.Forms.Button ();
			this.btnWeb = new System.Windows.Forms.Button ();
			this.btnCancel = new System.Windows.Forms.Button ();
			this.btnProxy = new System.Windows.Forms.Button ();
			this.localize = new CysaRix.Windows.Forms.Localization.LocalizationComponent (this.components);
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel ();
			((System.ComponentModel.ISupportInitialize)(this.localize)).BeginInit ();
			this.tableLayoutPanel1.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// lblHowToGet
			// 
			this.lblHowToGet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblHowToGet.AutoSize = true;
			this.lblHowToGet.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.localize.SetLocalizationKey (this.lblHowToGet, "lblHowToGet");
			this.localize.SetLocalizationSection (this.lblHowToGet, "GetTrialForm");
			this.lblHowToGet.Location = new System.Drawing.Point (12, 9);
			this.lblHowToGet.Name = "lblHowToGet";
			this.lblHowToGet.Size = new System.Drawing.Size (137, 13);
			this.lblHowToGet.TabIndex = 0;
			this.lblHowToGet.Text = "How to get trial license key.";
			// 
			// lblScenarioFirst
			// 
			this.lblScenarioFirst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblScenarioFirst.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.localize.SetLocalizationKey (this.lblScenarioFirst, "lblScenarioFirst");
			this.localize.SetLocalizationSection (this.lblScenarioFirst, "GetTrialForm");
			this.lblScenarioFirst.Location = new System.Drawing.Point (21, 40);
			this.lblScenarioFirst.Name = "lblScenarioFirst";
			this.lblScenarioFirst.Size = new System.Drawing.Size (462, 30);
			this.lblScenarioFirst.TabIndex = 1;
			this.lblScenarioFirst.Text = "1) You can request the 30-days trial key online by clicking the Request Trial Key" +
    " Online button. Just fill in the following fields and click the button:";
			// 
			// lblUserName
			// 
			this.lblUserName.AutoSize = true;
			this.lblUserName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.localize.SetLocalizationKey (this.lblUserName, "lblUserName");
			this.localize.SetLocalizationSection (this.lblUserName, "GetTrialForm");
			this.lblUserName.Location = new System.Drawing.Point (44, 79);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size (61, 13);
			this.lblUserName.TabIndex = 2;
			this.lblUserName.Text = "&User Name:";
			// 
			// txtUserName
			// 
			this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.localize.SetLocalizationKey (this.txtUserName, "txtUserName");
			this.localize.SetLocalizationSection (this.txtUserName, "GetTrialForm");
			this.txtUserName.Location = new System.Drawing.Point (60, 95);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size (381, 20);
			this.txtUserName.TabIndex = 3;
			this.txtUserName.TextChanged += new System.EventHandler (this.txtUserName_TextChanged);
			// 
			// txtEmail
			// 
			this.txtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.localize.SetLocalizationKey (this.txtEmail, "txtEmail");
			this.localize.SetLocalizationSection (this.txtEmail, "GetTrialForm");
			this.txtEmail.Location = new System.Drawing.Point (60, 134);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size (381, 20);
			this.txtEmail.TabIndex = 5;
			this.txtEmail.TextChanged += new System.EventHandler (this.txtUserName_TextChanged);
			// 
			// lblEMail
			// 
			this.lblEMail.AutoSize = true;
			this.lblEMail.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.localize.SetLocalizationKey (this.lblEMail, "lblEMail");
			this.localize.SetLocalizationSection (this.lblEMail, "GetTrialForm");
			this.lblEMail.Location = new System.Drawing.Point (44, 118);
			this.lblEMail.Name = "lblEMail";
			this.lblEMail.Size = new System.Drawing.Size (39, 13);
			this.lblEMail.TabIndex = 4;
			this.lblEMail.Text = "&Email:";
			// 
			// lblScenarioSecond
			// 
			this.lblScenarioSecond.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblScenarioSecond.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.localize.SetLocalizationKey (this.lblScenarioSecond, "lblScenarioSecond");
			this.localize.SetLocalizationSection (this.lblScenarioSecond, "GetTrialForm");
			this.lblScenarioSecond.Location = new System.Drawing.Point (21, 235);
			this.lblScenarioSecond.Name = "lblScenarioSecond";
			this.lblScenarioSecond.Size = new System.Drawing.Size (462, 32);
			this.lblScenarioSecond.TabIndex = 9;
			this.lblScenarioSecond.Text = "2) Go to the Public Folder Watcher site and request the Trial License Key." +
    " It will be sent by email.";
			// 
			// lblLicenseCopy
			// 
			this.lblLicenseCopy.AutoSize = true;
			this.lblLicenseCopy.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.localize.SetLocalizationKey (this.lblLicenseCopy, "lblLicenseCopy");
			this.localize.SetLocalizationSection (this.lblLicenseCopy, "GetTrialForm");
			this.lblLicenseCopy.Location = new System.Drawing.Point (57, 162);
			this.lblLicenseCopy.Name = "lblLicenseCopy";
			this.lblLicenseCopy.Size = new System.Drawing.Size (238, 13);
			this.lblLicenseCopy.TabIndex = 6;
			this.lblLicenseCopy.Text = "Copy of your license key will be sent to this email.";
			// 
			// btnRequest
			// 
			this.btnRequest.AutoSize = true;
			this.btnRequest.Enabled = false;
			this.btnRequest.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.localize.SetLocalizationKey (this.btnRequest, "btnRequest");
			this.localize.SetLocalizationSection (this.btnRequest, "GetTrialForm");
			this.btnRequest.Location = new System.Drawing.Point (3, 3);
			this.btnRequest.Name = "btnRequest";
			this.btnRequest.Size = new System.Drawing.Size (131, 23);
			this.btnRequest.TabIndex = 7;
			this.btnRequest.Text = "&Request Trial Key Online";
			this.btnRequest.UseVisualStyleBackColor = true;
			this.btnRequest.Click += new System.EventHandler (this.btnRequest_Click);
			// 
			// btnWeb
			// 
			this.btnWeb.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.localize.SetLocalizationKey (this.btnWeb, "btnWeb");
			this.localize.SetLocalizationSection (this.btnWeb, "GetTrialForm");
			this.btnWeb.Location = new System.Drawing.Point (66, 270);
			this.btnWeb.Name = "btnWeb";
			this.btnWeb.Size = new System.Drawing.Size (372, 23);
			this.btnWeb.TabIndex = 10;
			this.btnWeb.Text = "&Go to Public Folder Watcher website...";
			this.btnWeb.UseVisualStyleBackColor = true;
			this.btnWeb.Click += new System.EventHandler (this.btnWeb_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.localize.SetLocalizationKey (this.btnCancel, "btnCancel");
			this.btnCancel.Location = new System.Drawing.Point (346, 315);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size (92, 23);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnProxy
			// 
			this.btnProxy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnProxy.AutoSize = true;
			this.localize.SetLocalizationKey (this.btnProxy, "btnProxy");
			this.localize.SetLocalizationSection (this.btnProxy, "OptionsGeneral");
			this.btnProxy.Location = new System.Drawing.Point (287, 3);
			this.btnProxy.Name = "btnProxy";
			this.btnProxy.Size = new System.Drawing.Size (91, 23);
			this.btnProxy.TabIndex = 8;
			this.btnProxy.Text = "&Proxy Settings...";
			this.btnProxy.UseVisualStyleBackColor = true;
			this.btnProxy.Click += new System.EventHandler (this.btnProxy_Click);
			// 
			// localize
			// 
			this.localize.IniFile = "en-US.ini";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add (this.btnRequest, 0, 0);
			this.tableLayoutPanel1.Controls.Add (this.btnProxy, 1, 0);
			this.localize.SetLocalizationKey (this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Location = new System.Drawing.Point (60, 183);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add (new System.Windows.Forms.RowStyle (System.Windows.Forms.SizeType.Absolute, 29F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size (381, 29);
			this.tableLayoutPanel1.TabIndex = 12;
			// 
			// frmRequestTrialKey
			// 
			this.AcceptButton = this.btnRequest;
			this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size (495, 357);
			this.Controls.Add (this.tableLayoutPanel1);
			this.Controls.Add (this.btnCancel);
			this.Controls.Add (this.btnWeb);
			this.Controls.Add (this.lblLicenseCopy);
			this.Controls.Add (this.lblScenarioSecond);
			this.Controls.Add (this.lblEMail);
			this.Controls.Add (this.txtEmail);
			this.Controls.Add (this.txtUserName);
			this.Controls.Add (this.lblUserName);
			this.Controls.Add (this.lblScenarioFirst);
			this.Controls.Add (this.lblHowToGet);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.localize.SetLocalizationKey (this, "frmRequestTrialKey");
			this.localize.SetLocalizationSection (this, "GetTrialForm");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRequestTrialKey";
			this.Text = "Trial key";
			((System.ComponentModel.ISupportInitialize)(this.localize)).EndInit ();
			this.tableLayoutPanel1.ResumeLayout (false);
			this.tableLayoutPanel1.PerformLayout ();
			this.ResumeLayout (false);
			this.PerformLayout ();
		}
		#endregion
	}
}
