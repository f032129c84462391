namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
    partial class userControlOptionsGeneral
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(userControlOptionsGeneral));
            this.pnlGeneral = new System.Windows.Forms.Panel();
            this.layoutLanguage = new System.Windows.Forms.TableLayoutPanel();
            this.comboLanguage = new System.Windows.Forms.ComboBox();
            this.btnProxy = new System.Windows.Forms.Button();
            this.lblConnection = new System.Windows.Forms.Label();
            this.lblUiLanguage = new System.Windows.Forms.Label();
            this.lblDifferTimes = new System.Windows.Forms.Label();
            this.picOutlook = new System.Windows.Forms.PictureBox();
            this.lblGeneral = new System.Windows.Forms.Label();
            this.picTime = new System.Windows.Forms.PictureBox();
            this.lblChangeGeneral = new System.Windows.Forms.Label();
            this.layoutCheckBoxs = new System.Windows.Forms.TableLayoutPanel();
            this.chkReuseExplorer = new System.Windows.Forms.CheckBox();
            this.chkMarkAsRead = new System.Windows.Forms.CheckBox();
            this.chkDisableInTerminal = new System.Windows.Forms.CheckBox();
            this.chkDisableAnimation = new System.Windows.Forms.CheckBox();
            this.imgIconLocale = new System.Windows.Forms.PictureBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.chkEnableScanning = new System.Windows.Forms.CheckBox();
            this.layoutTimeouts = new System.Windows.Forms.TableLayoutPanel();
            this.lblFolderScan = new System.Windows.Forms.Label();
            this.lblNewItemNotify = new System.Windows.Forms.Label();
            this.lblUnreadItems = new System.Windows.Forms.Label();
            this.timeNotificationUnread = new CysaRix.MSOutlook.PublicFolderWatcher.Dialogs.constrolTimeSelector();
            this.timeRescan = new CysaRix.MSOutlook.PublicFolderWatcher.Dialogs.constrolTimeSelector();
            this.timeNotificationNewItem = new CysaRix.MSOutlook.PublicFolderWatcher.Dialogs.constrolTimeSelector();
            this.lblTimeSpans = new System.Windows.Forms.Label();
            this.localize = new CysaRix.Windows.Forms.Localization.LocalizationComponent(this.components);
            this.pnlGeneral.SuspendLayout();
            this.layoutLanguage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOutlook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTime)).BeginInit();
            this.layoutCheckBoxs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgIconLocale)).BeginInit();
            this.layoutTimeouts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.localize)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGeneral
            // 
            this.pnlGeneral.BackColor = System.Drawing.Color.Transparent;
            this.pnlGeneral.Controls.Add(this.layoutLanguage);
            this.pnlGeneral.Controls.Add(this.lblDifferTimes);
            this.pnlGeneral.Controls.Add(this.picOutlook);
            this.pnlGeneral.Controls.Add(this.lblGeneral);
            this.pnlGeneral.Controls.Add(this.picTime);
            this.pnlGeneral.Controls.Add(this.lblChangeGeneral);
            this.pnlGeneral.Controls.Add(this.layoutCheckBoxs);
            this.pnlGeneral.Controls.Add(this.imgIconLocale);
            this.pnlGeneral.Controls.Add(this.lblLanguage);
            this.pnlGeneral.Controls.Add(this.chkEnableScanning);
            this.pnlGeneral.Controls.Add(this.layoutTimeouts);
            this.pnlGeneral.Controls.Add(this.lblTimeSpans);
            this.localize.SetLocalizationSection(this.pnlGeneral, "OptionsGeneral");
            this.pnlGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGeneral.Location = new System.Drawing.Point(0, 0);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Size = new System.Drawing.Size(397, 378);
            this.pnlGeneral.TabIndex = 0;
            // 
            // layoutLanguage
            // 
            this.layoutLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.layoutLanguage.BackColor = System.Drawing.Color.Transparent;
            this.layoutLanguage.ColumnCount = 2;
            this.layoutLanguage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutLanguage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutLanguage.Controls.Add(this.comboLanguage, 1, 0);
            this.layoutLanguage.Controls.Add(this.btnProxy, 1, 1);
            this.layoutLanguage.Controls.Add(this.lblConnection, 0, 1);
            this.layoutLanguage.Controls.Add(this.lblUiLanguage, 0, 0);
            this.localize.SetLocalizationSection(this.layoutLanguage, "OptionsGeneral");
            this.layoutLanguage.Location = new System.Drawing.Point(61, 288);
            this.layoutLanguage.Name = "layoutLanguage";
            this.layoutLanguage.RowCount = 2;
            this.layoutLanguage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutLanguage.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutLanguage.Size = new System.Drawing.Size(319, 56);
            this.layoutLanguage.TabIndex = 70;
            // 
            // comboLanguage
            // 
            this.comboLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLanguage.FormattingEnabled = true;
            this.comboLanguage.Items.AddRange(new object[] {
            "English",
            "Русский"});
            this.localize.SetLocalizationSection(this.comboLanguage, "OptionsGeneral");
            this.comboLanguage.Location = new System.Drawing.Point(116, 3);
            this.comboLanguage.MaxDropDownItems = 4;
            this.comboLanguage.Name = "comboLanguage";
            this.comboLanguage.Size = new System.Drawing.Size(200, 21);
            this.comboLanguage.TabIndex = 9;
            this.comboLanguage.SelectedIndexChanged += new System.EventHandler(this.comboLanguage_SelectedIndexChanged);
            // 
            // btnProxy
            // 
            this.btnProxy.AutoSize = true;
            this.btnProxy.BackColor = System.Drawing.Color.Transparent;
            this.btnProxy.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnProxy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnProxy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.btnProxy, "btnProxy");
            this.localize.SetLocalizationSection(this.btnProxy, "OptionsGeneral");
            this.btnProxy.Location = new System.Drawing.Point(116, 30);
            this.btnProxy.Name = "btnProxy";
            this.btnProxy.Size = new System.Drawing.Size(97, 23);
            this.btnProxy.TabIndex = 10;
            this.btnProxy.Text = "&Proxy Settings...";
            this.btnProxy.UseVisualStyleBackColor = true;
            this.btnProxy.Click += new System.EventHandler(this.btnProxy_Click);
            // 
            // lblConnection
            // 
            this.lblConnection.AutoSize = true;
            this.lblConnection.BackColor = System.Drawing.Color.Transparent;
            this.lblConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblConnection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblConnection, "lblConnection");
            this.localize.SetLocalizationSection(this.lblConnection, "OptionsGeneral");
            this.lblConnection.Location = new System.Drawing.Point(3, 27);
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Size = new System.Drawing.Size(107, 29);
            this.lblConnection.TabIndex = 10;
            this.lblConnection.Text = "Connection:";
            this.lblConnection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUiLanguage
            // 
            this.lblUiLanguage.AutoSize = true;
            this.lblUiLanguage.BackColor = System.Drawing.Color.Transparent;
            this.lblUiLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUiLanguage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblUiLanguage, "lblUiLanguage");
            this.localize.SetLocalizationSection(this.lblUiLanguage, "OptionsGeneral");
            this.lblUiLanguage.Location = new System.Drawing.Point(3, 0);
            this.lblUiLanguage.Name = "lblUiLanguage";
            this.lblUiLanguage.Size = new System.Drawing.Size(107, 27);
            this.lblUiLanguage.TabIndex = 8;
            this.lblUiLanguage.Text = "UI &language:";
            this.lblUiLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDifferTimes
            // 
            this.lblDifferTimes.AutoSize = true;
            this.lblDifferTimes.BackColor = System.Drawing.Color.Transparent;
            this.lblDifferTimes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblDifferTimes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblDifferTimes, "lblDifferTimes");
            this.localize.SetLocalizationSection(this.lblDifferTimes, "OptionsGeneral");
            this.lblDifferTimes.Location = new System.Drawing.Point(58, 151);
            this.lblDifferTimes.Name = "lblDifferTimes";
            this.lblDifferTimes.Size = new System.Drawing.Size(243, 13);
            this.lblDifferTimes.TabIndex = 5;
            this.lblDifferTimes.Text = "Change settings related to different time spans.";
            this.lblDifferTimes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picOutlook
            // 
            this.picOutlook.BackColor = System.Drawing.Color.Transparent;
            this.picOutlook.Image = ((System.Drawing.Image)(resources.GetObject("picOutlook.Image")));
            this.picOutlook.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationSection(this.picOutlook, "OptionsGeneral");
            this.picOutlook.Location = new System.Drawing.Point(20, 36);
            this.picOutlook.Name = "picOutlook";
            this.picOutlook.Size = new System.Drawing.Size(32, 32);
            this.picOutlook.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picOutlook.TabIndex = 64;
            this.picOutlook.TabStop = false;
            // 
            // lblGeneral
            // 
            this.lblGeneral.AutoSize = true;
            this.lblGeneral.BackColor = System.Drawing.Color.Transparent;
            this.lblGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblGeneral.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblGeneral, "lblGeneral");
            this.localize.SetLocalizationSection(this.lblGeneral, "OptionsGeneral");
            this.lblGeneral.Location = new System.Drawing.Point(17, 15);
            this.lblGeneral.Name = "lblGeneral";
            this.lblGeneral.Size = new System.Drawing.Size(48, 13);
            this.lblGeneral.TabIndex = 0;
            this.lblGeneral.Text = "General Settings";
            this.lblGeneral.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picTime
            // 
            this.picTime.BackColor = System.Drawing.Color.Transparent;
            this.picTime.Image = ((System.Drawing.Image)(resources.GetObject("picTime.Image")));
            this.picTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationSection(this.picTime, "OptionsGeneral");
            this.picTime.Location = new System.Drawing.Point(20, 151);
            this.picTime.Name = "picTime";
            this.picTime.Size = new System.Drawing.Size(32, 32);
            this.picTime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picTime.TabIndex = 63;
            this.picTime.TabStop = false;
            // 
            // lblChangeGeneral
            // 
            this.lblChangeGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblChangeGeneral.AutoSize = true;
            this.lblChangeGeneral.BackColor = System.Drawing.Color.Transparent;
            this.lblChangeGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblChangeGeneral.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblChangeGeneral, "lblChangeGeneral");
            this.localize.SetLocalizationSection(this.lblChangeGeneral, "OptionsGeneral");
            this.lblChangeGeneral.Location = new System.Drawing.Point(58, 35);
            this.lblChangeGeneral.Name = "lblChangeGeneral";
            this.lblChangeGeneral.Size = new System.Drawing.Size(167, 13);
            this.lblChangeGeneral.TabIndex = 1;
            this.lblChangeGeneral.Text = "Change general add-in settings.";
            this.lblChangeGeneral.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // layoutCheckBoxs
            // 
            this.layoutCheckBoxs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.layoutCheckBoxs.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutCheckBoxs.BackColor = System.Drawing.Color.Transparent;
            this.layoutCheckBoxs.ColumnCount = 2;
            this.layoutCheckBoxs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutCheckBoxs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutCheckBoxs.Controls.Add(this.chkReuseExplorer, 0, 0);
            this.layoutCheckBoxs.Controls.Add(this.chkMarkAsRead, 1, 0);
            this.layoutCheckBoxs.Controls.Add(this.chkDisableInTerminal, 1, 1);
            this.layoutCheckBoxs.Controls.Add(this.chkDisableAnimation, 0, 1);
            this.localize.SetLocalizationSection(this.layoutCheckBoxs, "OptionsGeneral");
            this.layoutCheckBoxs.Location = new System.Drawing.Point(61, 51);
            this.layoutCheckBoxs.MinimumSize = new System.Drawing.Size(290, 50);
            this.layoutCheckBoxs.Name = "layoutCheckBoxs";
            this.layoutCheckBoxs.RowCount = 2;
            this.layoutCheckBoxs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutCheckBoxs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutCheckBoxs.Size = new System.Drawing.Size(319, 50);
            this.layoutCheckBoxs.TabIndex = 2;
            // 
            // chkReuseExplorer
            // 
            this.chkReuseExplorer.AutoSize = true;
            this.chkReuseExplorer.BackColor = System.Drawing.Color.Transparent;
            this.chkReuseExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkReuseExplorer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.chkReuseExplorer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.chkReuseExplorer, "chkReuseExplorer");
            this.localize.SetLocalizationSection(this.chkReuseExplorer, "OptionsGeneral");
            this.chkReuseExplorer.Location = new System.Drawing.Point(3, 3);
            this.chkReuseExplorer.Name = "chkReuseExplorer";
            this.chkReuseExplorer.Size = new System.Drawing.Size(153, 19);
            this.chkReuseExplorer.TabIndex = 1;
            this.chkReuseExplorer.Text = "Reuse &Active Explorer";
            this.chkReuseExplorer.UseVisualStyleBackColor = false;
            this.chkReuseExplorer.CheckedChanged += new System.EventHandler(this.CheckBoxSetDirty);
            // 
            // chkMarkAsRead
            // 
            this.chkMarkAsRead.AutoSize = true;
            this.chkMarkAsRead.BackColor = System.Drawing.Color.Transparent;
            this.chkMarkAsRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkMarkAsRead.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.chkMarkAsRead, "chkMarkAsRead");
            this.localize.SetLocalizationSection(this.chkMarkAsRead, "OptionsGeneral");
            this.chkMarkAsRead.Location = new System.Drawing.Point(162, 3);
            this.chkMarkAsRead.Name = "chkMarkAsRead";
            this.chkMarkAsRead.Size = new System.Drawing.Size(154, 19);
            this.chkMarkAsRead.TabIndex = 2;
            this.chkMarkAsRead.Text = "\"&Read\" own messages";
            this.chkMarkAsRead.UseVisualStyleBackColor = false;
            this.chkMarkAsRead.CheckedChanged += new System.EventHandler(this.CheckBoxSetDirty);
            // 
            // chkDisableInTerminal
            // 
            this.chkDisableInTerminal.AutoSize = true;
            this.chkDisableInTerminal.BackColor = System.Drawing.Color.Transparent;
            this.chkDisableInTerminal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkDisableInTerminal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.chkDisableInTerminal, "chkDisableInTerminal");
            this.localize.SetLocalizationSection(this.chkDisableInTerminal, "OptionsGeneral");
            this.chkDisableInTerminal.Location = new System.Drawing.Point(162, 28);
            this.chkDisableInTerminal.Name = "chkDisableInTerminal";
            this.chkDisableInTerminal.Size = new System.Drawing.Size(154, 19);
            this.chkDisableInTerminal.TabIndex = 4;
            this.chkDisableInTerminal.Text = "Disable in Remote Des&ktop";
            this.chkDisableInTerminal.UseVisualStyleBackColor = false;
            this.chkDisableInTerminal.CheckedChanged += new System.EventHandler(this.CheckBoxSetDirty);
            // 
            // chkDisableAnimation
            // 
            this.chkDisableAnimation.AutoSize = true;
            this.chkDisableAnimation.BackColor = System.Drawing.Color.Transparent;
            this.chkDisableAnimation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkDisableAnimation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.chkDisableAnimation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.chkDisableAnimation, "chkDisableAnimation");
            this.localize.SetLocalizationSection(this.chkDisableAnimation, "OptionsGeneral");
            this.chkDisableAnimation.Location = new System.Drawing.Point(3, 28);
            this.chkDisableAnimation.Name = "chkDisableAnimation";
            this.chkDisableAnimation.Size = new System.Drawing.Size(153, 19);
            this.chkDisableAnimation.TabIndex = 3;
            this.chkDisableAnimation.Text = "&Disable animation";
            this.chkDisableAnimation.UseVisualStyleBackColor = false;
            this.chkDisableAnimation.CheckedChanged += new System.EventHandler(this.CheckBoxSetDirty);
            // 
            // imgIconLocale
            // 
            this.imgIconLocale.BackColor = System.Drawing.Color.Transparent;
            this.imgIconLocale.Image = ((System.Drawing.Image)(resources.GetObject("imgIconLocale.Image")));
            this.imgIconLocale.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationSection(this.imgIconLocale, "OptionsGeneral");
            this.imgIconLocale.Location = new System.Drawing.Point(19, 288);
            this.imgIconLocale.Name = "imgIconLocale";
            this.imgIconLocale.Size = new System.Drawing.Size(32, 32);
            this.imgIconLocale.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgIconLocale.TabIndex = 69;
            this.imgIconLocale.TabStop = false;
            // 
            // lblLanguage
            // 
            this.lblLanguage.BackColor = System.Drawing.Color.Transparent;
            this.lblLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblLanguage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblLanguage, "lblLanguage");
            this.localize.SetLocalizationSection(this.lblLanguage, "OptionsGeneral");
            this.lblLanguage.Location = new System.Drawing.Point(18, 264);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(226, 21);
            this.lblLanguage.TabIndex = 7;
            this.lblLanguage.Text = "Language";
            this.lblLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkEnableScanning
            // 
            this.chkEnableScanning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.chkEnableScanning.BackColor = System.Drawing.Color.Transparent;
            this.chkEnableScanning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.chkEnableScanning, "chkEnableScanning");
            this.localize.SetLocalizationSection(this.chkEnableScanning, "OptionsGeneral");
            this.chkEnableScanning.Location = new System.Drawing.Point(64, 104);
            this.chkEnableScanning.Name = "chkEnableScanning";
            this.chkEnableScanning.Size = new System.Drawing.Size(313, 17);
            this.chkEnableScanning.TabIndex = 5;
            this.chkEnableScanning.Text = "Outlook Public Folder Watcher &enabled";
            this.chkEnableScanning.UseVisualStyleBackColor = false;
            this.chkEnableScanning.CheckedChanged += new System.EventHandler(this.chkEnableScanning_CheckedChanged);
            // 
            // layoutTimeouts
            // 
            this.layoutTimeouts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.layoutTimeouts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutTimeouts.BackColor = System.Drawing.Color.Transparent;
            this.layoutTimeouts.ColumnCount = 2;
            this.layoutTimeouts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutTimeouts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.layoutTimeouts.Controls.Add(this.lblFolderScan, 0, 0);
            this.layoutTimeouts.Controls.Add(this.lblNewItemNotify, 0, 1);
            this.layoutTimeouts.Controls.Add(this.lblUnreadItems, 0, 2);
            this.layoutTimeouts.Controls.Add(this.timeNotificationUnread, 1, 2);
            this.layoutTimeouts.Controls.Add(this.timeRescan, 1, 0);
            this.layoutTimeouts.Controls.Add(this.timeNotificationNewItem, 1, 1);
            this.localize.SetLocalizationSection(this.layoutTimeouts, "OptionsGeneral");
            this.layoutTimeouts.Location = new System.Drawing.Point(61, 167);
            this.layoutTimeouts.Margin = new System.Windows.Forms.Padding(0);
            this.layoutTimeouts.MinimumSize = new System.Drawing.Size(290, 92);
            this.layoutTimeouts.Name = "layoutTimeouts";
            this.layoutTimeouts.RowCount = 3;
            this.layoutTimeouts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.layoutTimeouts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.layoutTimeouts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutTimeouts.Size = new System.Drawing.Size(319, 92);
            this.layoutTimeouts.TabIndex = 6;
            // 
            // lblFolderScan
            // 
            this.lblFolderScan.AutoSize = true;
            this.lblFolderScan.BackColor = System.Drawing.Color.Transparent;
            this.lblFolderScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFolderScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblFolderScan.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblFolderScan, "lblFolderScan");
            this.localize.SetLocalizationSection(this.lblFolderScan, "OptionsGeneral");
            this.lblFolderScan.Location = new System.Drawing.Point(3, 0);
            this.lblFolderScan.Name = "lblFolderScan";
            this.lblFolderScan.Size = new System.Drawing.Size(187, 30);
            this.lblFolderScan.TabIndex = 0;
            this.lblFolderScan.Text = "Folders re&scan period:";
            this.lblFolderScan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNewItemNotify
            // 
            this.lblNewItemNotify.AutoSize = true;
            this.lblNewItemNotify.BackColor = System.Drawing.Color.Transparent;
            this.lblNewItemNotify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNewItemNotify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblNewItemNotify.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblNewItemNotify, "lblNewItemNotify");
            this.localize.SetLocalizationSection(this.lblNewItemNotify, "OptionsGeneral");
            this.lblNewItemNotify.Location = new System.Drawing.Point(3, 30);
            this.lblNewItemNotify.Name = "lblNewItemNotify";
            this.lblNewItemNotify.Size = new System.Drawing.Size(187, 30);
            this.lblNewItemNotify.TabIndex = 2;
            this.lblNewItemNotify.Text = "&New Item notification stays for:";
            this.lblNewItemNotify.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUnreadItems
            // 
            this.lblUnreadItems.AutoSize = true;
            this.lblUnreadItems.BackColor = System.Drawing.Color.Transparent;
            this.lblUnreadItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnreadItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblUnreadItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblUnreadItems, "lblUnreadItems");
            this.localize.SetLocalizationSection(this.lblUnreadItems, "OptionsGeneral");
            this.lblUnreadItems.Location = new System.Drawing.Point(3, 60);
            this.lblUnreadItems.MinimumSize = new System.Drawing.Size(179, 0);
            this.lblUnreadItems.Name = "lblUnreadItems";
            this.lblUnreadItems.Size = new System.Drawing.Size(187, 32);
            this.lblUnreadItems.TabIndex = 4;
            this.lblUnreadItems.Text = "&Unread items notification stays for:";
            this.lblUnreadItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timeNotificationUnread
            // 
            this.timeNotificationUnread.AutoSize = true;
            this.timeNotificationUnread.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.timeNotificationUnread.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.localize.SetLocalizationSection(this.timeNotificationUnread, "OptionsGeneral");
            this.timeNotificationUnread.Location = new System.Drawing.Point(193, 64);
            this.timeNotificationUnread.Margin = new System.Windows.Forms.Padding(0, 4, 0, 2);
            this.timeNotificationUnread.Name = "timeNotificationUnread";
            this.timeNotificationUnread.Size = new System.Drawing.Size(124, 21);
            this.timeNotificationUnread.TabIndex = 8;
            this.timeNotificationUnread.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.timeNotificationUnread.ValueChanged += new System.EventHandler(this.CheckBoxSetDirty);
            // 
            // timeRescan
            // 
            this.timeRescan.AutoSize = true;
            this.timeRescan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.timeRescan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.localize.SetLocalizationSection(this.timeRescan, "OptionsGeneral");
            this.timeRescan.Location = new System.Drawing.Point(193, 4);
            this.timeRescan.Margin = new System.Windows.Forms.Padding(0, 4, 0, 2);
            this.timeRescan.Name = "timeRescan";
            this.timeRescan.Size = new System.Drawing.Size(124, 21);
            this.timeRescan.TabIndex = 6;
            this.timeRescan.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.timeRescan.ValueChanged += new System.EventHandler(this.CheckBoxSetDirty);
            // 
            // timeNotificationNewItem
            // 
            this.timeNotificationNewItem.AutoSize = true;
            this.timeNotificationNewItem.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.timeNotificationNewItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.localize.SetLocalizationSection(this.timeNotificationNewItem, "OptionsGeneral");
            this.timeNotificationNewItem.Location = new System.Drawing.Point(193, 34);
            this.timeNotificationNewItem.Margin = new System.Windows.Forms.Padding(0, 4, 0, 2);
            this.timeNotificationNewItem.Name = "timeNotificationNewItem";
            this.timeNotificationNewItem.Size = new System.Drawing.Size(124, 21);
            this.timeNotificationNewItem.TabIndex = 7;
            this.timeNotificationNewItem.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.timeNotificationNewItem.ValueChanged += new System.EventHandler(this.CheckBoxSetDirty);
            // 
            // lblTimeSpans
            // 
            this.lblTimeSpans.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeSpans.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblTimeSpans.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblTimeSpans, "lblTimeSpans");
            this.localize.SetLocalizationSection(this.lblTimeSpans, "OptionsGeneral");
            this.lblTimeSpans.Location = new System.Drawing.Point(17, 127);
            this.lblTimeSpans.Name = "lblTimeSpans";
            this.lblTimeSpans.Size = new System.Drawing.Size(226, 21);
            this.lblTimeSpans.TabIndex = 4;
            this.lblTimeSpans.Text = "Time Spans";
            this.lblTimeSpans.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // localize
            // 
            this.localize.IniFile = "en-US.ini";
            // 
            // userControlOptionsGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlGeneral);
            this.localize.SetLocalizationSection(this, "OptionsGeneral");
            this.Name = "userControlOptionsGeneral";
            this.Size = new System.Drawing.Size(397, 378);
            this.Load += new System.EventHandler(this.userControlOptionsGeneral_Load);
            this.pnlGeneral.ResumeLayout(false);
            this.pnlGeneral.PerformLayout();
            this.layoutLanguage.ResumeLayout(false);
            this.layoutLanguage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOutlook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTime)).EndInit();
            this.layoutCheckBoxs.ResumeLayout(false);
            this.layoutCheckBoxs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgIconLocale)).EndInit();
            this.layoutTimeouts.ResumeLayout(false);
            this.layoutTimeouts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.localize)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlGeneral;
        private System.Windows.Forms.Button btnProxy;
        private System.Windows.Forms.Label lblDifferTimes;
        private System.Windows.Forms.PictureBox picOutlook;
        private System.Windows.Forms.Label lblGeneral;
        private System.Windows.Forms.PictureBox picTime;
        private System.Windows.Forms.Label lblChangeGeneral;
        private System.Windows.Forms.TableLayoutPanel layoutCheckBoxs;
        private System.Windows.Forms.CheckBox chkReuseExplorer;
        private System.Windows.Forms.CheckBox chkMarkAsRead;
        private System.Windows.Forms.CheckBox chkDisableAnimation;
        private System.Windows.Forms.CheckBox chkDisableInTerminal;
        private System.Windows.Forms.Label lblConnection;
        private System.Windows.Forms.Label lblUiLanguage;
        private System.Windows.Forms.ComboBox comboLanguage;
        private System.Windows.Forms.PictureBox imgIconLocale;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.CheckBox chkEnableScanning;
        private System.Windows.Forms.TableLayoutPanel layoutTimeouts;
        private System.Windows.Forms.Label lblFolderScan;
        private System.Windows.Forms.Label lblNewItemNotify;
        private System.Windows.Forms.Label lblUnreadItems;
        private constrolTimeSelector timeNotificationUnread;
        private constrolTimeSelector timeRescan;
        private constrolTimeSelector timeNotificationNewItem;
        private System.Windows.Forms.Label lblTimeSpans;
        private CysaRix.Windows.Forms.Localization.LocalizationComponent localize;
        private System.Windows.Forms.TableLayoutPanel layoutLanguage;
    }
}
