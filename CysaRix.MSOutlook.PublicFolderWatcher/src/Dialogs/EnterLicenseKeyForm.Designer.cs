namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
	partial class EnterLicenseKeyForm
	{
		private System.ComponentModel.IContainer components = null;
		private CysaRix.Windows.Forms.Localization.LocalizationComponent localize;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.Label lblLicenseKey;
		private System.Windows.Forms.TextBox txtLicenseKey;
		private System.Windows.Forms.Button btnActivate;
		private System.Windows.Forms.Button btnTrial;
		private System.Windows.Forms.Button btnProxy;
		private System.Windows.Forms.Button btnCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.localize = new CysaRix.Windows.Forms.Localization.LocalizationComponent(this.components);
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblUserName = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblLicenseKey = new System.Windows.Forms.Label();
			this.txtLicenseKey = new System.Windows.Forms.TextBox();
			this.btnActivate = new System.Windows.Forms.Button();
			this.btnTrial = new System.Windows.Forms.Button();
			this.btnProxy = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.localize)).BeginInit();
			this.SuspendLayout();
			// 
			// localize
			// 
			this.localize.IniFile = "en-US.ini";
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(12, 9);
			this.localize.SetLocalizationKey(this.lblInfo, "lblInfo");
			this.localize.SetLocalizationSection(this.lblInfo, "EnterLicenseForm");
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(400, 32);
			this.lblInfo.TabIndex = 0;
			this.lblInfo.Text = "Enter your user name and the licence key that you received, then press Activate.";
			// 
			// lblUserName
			// 
			this.lblUserName.Location = new System.Drawing.Point(12, 48);
			this.localize.SetLocalizationKey(this.lblUserName, "lblUserName");
			this.localize.SetLocalizationSection(this.lblUserName, "EnterLicenseForm");
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(90, 20);
			this.lblUserName.TabIndex = 1;
			this.lblUserName.Text = "&User name:";
			// 
			// txtUserName
			// 
			this.txtUserName.Location = new System.Drawing.Point(108, 45);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(304, 20);
			this.txtUserName.TabIndex = 2;
			this.txtUserName.TextChanged += new System.EventHandler(this.UpdateActivateButton);
			// 
			// lblLicenseKey
			// 
			this.lblLicenseKey.Location = new System.Drawing.Point(12, 76);
			this.localize.SetLocalizationKey(this.lblLicenseKey, "lblLicenseKey");
			this.localize.SetLocalizationSection(this.lblLicenseKey, "EnterLicenseForm");
			this.lblLicenseKey.Name = "lblLicenseKey";
			this.lblLicenseKey.Size = new System.Drawing.Size(90, 20);
			this.lblLicenseKey.TabIndex = 3;
			this.lblLicenseKey.Text = "&Licence key:";
			// 
			// txtLicenseKey
			// 
			this.txtLicenseKey.Location = new System.Drawing.Point(108, 73);
			this.txtLicenseKey.Multiline = true;
			this.txtLicenseKey.Name = "txtLicenseKey";
			this.txtLicenseKey.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtLicenseKey.Size = new System.Drawing.Size(304, 70);
			this.txtLicenseKey.TabIndex = 4;
			this.txtLicenseKey.TextChanged += new System.EventHandler(this.UpdateActivateButton);
			// 
			// btnActivate
			// 
			this.btnActivate.Location = new System.Drawing.Point(12, 154);
			this.localize.SetLocalizationKey(this.btnActivate, "btnActivate");
			this.localize.SetLocalizationSection(this.btnActivate, "EnterLicenseForm");
			this.btnActivate.Name = "btnActivate";
			this.btnActivate.Size = new System.Drawing.Size(94, 23);
			this.btnActivate.TabIndex = 5;
			this.btnActivate.Text = "&Activate";
			this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
			// 
			// btnTrial
			// 
			this.btnTrial.Location = new System.Drawing.Point(112, 154);
			this.localize.SetLocalizationKey(this.btnTrial, "btnTrial");
			this.localize.SetLocalizationSection(this.btnTrial, "EnterLicenseForm");
			this.btnTrial.Name = "btnTrial";
			this.btnTrial.Size = new System.Drawing.Size(106, 23);
			this.btnTrial.TabIndex = 6;
			this.btnTrial.Text = "Get a &trial key...";
			this.btnTrial.Click += new System.EventHandler(this.btnTrial_Click);
			// 
			// btnProxy
			// 
			this.btnProxy.Location = new System.Drawing.Point(224, 154);
			this.localize.SetLocalizationKey(this.btnProxy, "btnProxy");
			this.localize.SetLocalizationSection(this.btnProxy, "EnterLicenseForm");
			this.btnProxy.Name = "btnProxy";
			this.btnProxy.Size = new System.Drawing.Size(94, 23);
			this.btnProxy.TabIndex = 7;
			this.btnProxy.Text = "&Proxy...";
			this.btnProxy.Click += new System.EventHandler(this.btnProxy_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(324, 154);
			this.localize.SetLocalizationKey(this.btnCancel, "btnCancel");
			this.localize.SetLocalizationSection(this.btnCancel, "EnterLicenseForm");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			// 
			// EnterLicenseKeyForm
			// 
			this.AcceptButton = this.btnActivate;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(424, 189);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.lblUserName);
			this.Controls.Add(this.txtUserName);
			this.Controls.Add(this.lblLicenseKey);
			this.Controls.Add(this.txtLicenseKey);
			this.Controls.Add(this.btnActivate);
			this.Controls.Add(this.btnTrial);
			this.Controls.Add(this.btnProxy);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.localize.SetLocalizationKey(this, "EnterLicenseKeyForm");
			this.localize.SetLocalizationSection(this, "EnterLicenseForm");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EnterLicenseKeyForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Public Folder Watcher Licence";
			((System.ComponentModel.ISupportInitialize)(this.localize)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
