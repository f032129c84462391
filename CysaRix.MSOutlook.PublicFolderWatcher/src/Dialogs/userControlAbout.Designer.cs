using System;
using CysaRix.MSOutlook.PublicFolderWatcher.Localization;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs {
    partial class userControlAbout : ILocalizationSupport{
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(userControlAbout));
            this.pnlAbout = new System.Windows.Forms.Panel();
            this.btnResetLicense = new System.Windows.Forms.Button();
            this.btnEnterLicense = new System.Windows.Forms.Button();
            this.pictureLogo = new System.Windows.Forms.PictureBox();
            this.lblLicensedTo = new System.Windows.Forms.Label();
            this.pnlSplitter = new System.Windows.Forms.Panel();
            this.lblWarning = new System.Windows.Forms.Label();
            this.lblFramework = new System.Windows.Forms.Label();
            this.lblCopyRight = new System.Windows.Forms.Label();
            this.lblBuild = new System.Windows.Forms.Label();
            this.lblProductLink = new System.Windows.Forms.LinkLabel();
            this.localize = new CysaRix.Windows.Forms.Localization.LocalizationComponent(this.components);
            this.pnlLogo = new System.Windows.Forms.Panel();
            pnlAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localize)).BeginInit();
            pnlLogo.SuspendLayout();
            this.SuspendLayout(  );
            // 
            // pnlAbout
            // 
            this.pnlAbout.BackColor = System.Drawing.Color.Transparent;
            this.pnlAbout.Controls.Add(this.btnResetLicense);
            this.pnlAbout.Controls.Add(this.btnEnterLicense);
            this.pnlAbout.Controls.Add(this.lblLicensedTo);
            this.pnlAbout.Controls.Add(this.pnlSplitter);
            this.pnlAbout.Controls.Add(this.lblWarning);
            this.pnlAbout.Controls.Add(this.lblFramework);
            this.pnlAbout.Controls.Add(this.lblCopyRight);
            this.pnlAbout.Controls.Add(this.lblBuild);
            this.pnlAbout.Controls.Add(this.lblProductLink);
            this.pnlAbout.Controls.Add(pnlLogo);
            this.pnlAbout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localize.SetLocalizationKey(this.pnlAbout, "");
            this.localize.SetLocalizationSection(this.pnlAbout, "OptionsAbout");
            this.pnlAbout.Location = new System.Drawing.Point(0, 0);
            this.pnlAbout.Name = "pnlAbout";
            this.pnlAbout.Size = new System.Drawing.Size(410, 430);
            this.pnlAbout.TabIndex = 0;
            // 
            // btnResetLicense
            // 
            this.btnResetLicense.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnResetLicense.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.btnResetLicense, "btnResetLicense");
            this.localize.SetLocalizationSection(this.btnResetLicense, "OptionsAbout");
            this.btnResetLicense.Location = new System.Drawing.Point(233, 18);
            this.btnResetLicense.Name = "btnResetLicense";
            this.btnResetLicense.Size = new System.Drawing.Size(150, 23);
            this.btnResetLicense.TabIndex = 1;
            this.btnResetLicense.Text = "&Reset License";
            this.btnResetLicense.UseVisualStyleBackColor = true;
            this.btnResetLicense.Click += new System.EventHandler(this.btnResetLicense_Click);
            // 
            // btnEnterLicense
            // 
            this.btnEnterLicense.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnEnterLicense.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.btnEnterLicense, "btnEnterLicense");
            this.localize.SetLocalizationSection(this.btnEnterLicense, "OptionsAbout");
            this.btnEnterLicense.Location = new System.Drawing.Point(233, 115);
            this.btnEnterLicense.Name = "btnEnterLicense";
            this.btnEnterLicense.Size = new System.Drawing.Size(150, 23);
            this.btnEnterLicense.TabIndex = 2;
            this.btnEnterLicense.Text = "Enter &License...";
            this.btnEnterLicense.UseVisualStyleBackColor = true;
            this.btnEnterLicense.Click += new System.EventHandler(this.btnEnterLicense_Click);
            // 
            // pictureLogo
            // 
            this.pictureLogo.BackColor = System.Drawing.Color.White;
            this.pictureLogo.Image = global::CysaRix.MSOutlook.PublicFolderWatcher.Properties.Resources.AB_logo_200_120;
            this.pictureLogo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureLogo.InitialImage = null;
            this.localize.SetLocalizationKey(this.pictureLogo, "");
            this.localize.SetLocalizationSection(this.pictureLogo, "OptionsAbout");
            this.pictureLogo.Location = new System.Drawing.Point(2, 2);
            this.pictureLogo.Name = "pictureLogo";
            this.pictureLogo.Size = new System.Drawing.Size(200, 118);
            this.pictureLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureLogo.TabIndex = 22;
            this.pictureLogo.TabStop = false;
            // 
            // lblLicensedTo
            // 
            this.lblLicensedTo.BackColor = System.Drawing.Color.Transparent;
            this.lblLicensedTo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblLicensedTo, "lblLicensedTo");
            this.localize.SetLocalizationSection(this.lblLicensedTo, "OptionsAbout");
            this.lblLicensedTo.Location = new System.Drawing.Point(17, 156);
            this.lblLicensedTo.Name = "lblLicensedTo";
            this.lblLicensedTo.Size = new System.Drawing.Size(380, 23);
            this.lblLicensedTo.TabIndex = 3;
            this.lblLicensedTo.Text = "Licensed to: {0}";
            this.lblLicensedTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSplitter
            // 
            this.pnlSplitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.localize.SetLocalizationKey(this.pnlSplitter, "");
            this.localize.SetLocalizationSection(this.pnlSplitter, "OptionsAbout");
            this.pnlSplitter.Location = new System.Drawing.Point(20, 269);
            this.pnlSplitter.Name = "pnlSplitter";
            this.pnlSplitter.Size = new System.Drawing.Size(380, 1);
            this.pnlSplitter.TabIndex = 9;
            // 
            // lblWarning
            // 
            this.lblWarning.BackColor = System.Drawing.Color.Transparent;
            this.lblWarning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblWarning, "lblWarning");
            this.localize.SetLocalizationSection(this.lblWarning, "OptionsAbout");
            this.lblWarning.Location = new System.Drawing.Point(17, 273);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(382, 97);
            this.lblWarning.TabIndex = 10;
            this.lblWarning.Text = resources.GetString("lblWarning.Text");
            // 
            // lblFramework
            // 
            this.lblFramework.BackColor = System.Drawing.Color.Transparent;
            this.lblFramework.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblFramework, "lblFramework");
            this.localize.SetLocalizationSection(this.lblFramework, "OptionsAbout");
            this.lblFramework.Location = new System.Drawing.Point(17, 253);
            this.lblFramework.Name = "lblFramework";
            this.lblFramework.Size = new System.Drawing.Size(385, 15);
            this.lblFramework.TabIndex = 8;
            this.lblFramework.Text = ".NET Framework {0}.{1} build {2}.{3}";
            // 
            // lblCopyRight
            // 
            this.lblCopyRight.BackColor = System.Drawing.Color.Transparent;
            this.lblCopyRight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblCopyRight, "lblCopyRight");
            this.localize.SetLocalizationSection(this.lblCopyRight, "OptionsAbout");
            this.lblCopyRight.Location = new System.Drawing.Point(17, 237);
            this.lblCopyRight.Name = "lblCopyRight";
            this.lblCopyRight.Size = new System.Drawing.Size(385, 15);
            this.lblCopyRight.TabIndex = 7;
            this.lblCopyRight.Text = "Copyright (c) 2005 - 2010 CysaRix.";
            // 
            // lblBuild
            // 
            this.lblBuild.BackColor = System.Drawing.Color.Transparent;
            this.lblBuild.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblBuild, "lblBuild");
            this.localize.SetLocalizationSection(this.lblBuild, "OptionsAbout");
            this.lblBuild.Location = new System.Drawing.Point(17, 186);
            this.lblBuild.Name = "lblBuild";
            this.lblBuild.Size = new System.Drawing.Size(385, 16);
            this.lblBuild.TabIndex = 4;
            this.lblBuild.Text = "CysaRix Public Folder Watcher {0}.{1} build {2}.{3}";
            // 
            // lblProductLink
            // 
            this.lblProductLink.BackColor = System.Drawing.Color.Transparent;
            this.lblProductLink.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblProductLink, "lblProductLink");
            this.localize.SetLocalizationSection(this.lblProductLink, "OptionsAbout");
            this.lblProductLink.Location = new System.Drawing.Point(17, 221);
            this.lblProductLink.Name = "lblProductLink";
            this.lblProductLink.Size = new System.Drawing.Size(385, 15);
            this.lblProductLink.TabIndex = 6;
            this.lblProductLink.TabStop = true;
            this.lblProductLink.Text = "http://www.cysarix.com";
            this.lblProductLink.Click += new System.EventHandler(this.lblProductLink_Click);
            // 
            // localize
            // 
            this.localize.IniFile = "en-US.ini";
            // 
            // pnlLogo
            // 
            this.pnlLogo.BackColor = System.Drawing.Color.White;
            this.pnlLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLogo.Controls.Add(this.pictureLogo);
            this.localize.SetLocalizationKey(this.pnlLogo, "pnlLogo");
            this.pnlLogo.Location = new System.Drawing.Point(15, 16);
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new System.Drawing.Size(206, 124);
            this.pnlLogo.TabIndex = 23;
            // 
            // userControlAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlAbout);
            this.localize.SetLocalizationKey(this, "");
            this.localize.SetLocalizationSection(this, "OptionsAbout");
            this.Name = "userControlAbout";
            this.Size = new System.Drawing.Size(410, 430);
            pnlAbout.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localize)).EndInit();
            pnlLogo.ResumeLayout(false);
            pnlLogo.PerformLayout();
            this.ResumeLayout( false );
        }

        #endregion

        private System.Windows.Forms.Panel pnlAbout;
        private System.Windows.Forms.PictureBox pictureLogo;
        private System.Windows.Forms.Button btnEnterLicense;
        private System.Windows.Forms.Label lblLicensedTo;
        private System.Windows.Forms.Panel pnlSplitter;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Label lblFramework;
        private System.Windows.Forms.Label lblCopyRight;
        private System.Windows.Forms.Label lblBuild;
        private System.Windows.Forms.LinkLabel lblProductLink;
        private CysaRix.Windows.Forms.Localization.LocalizationComponent localize;
        private System.Windows.Forms.Button btnResetLicense;
        private System.Windows.Forms.Panel pnlLogo;
    }
}
