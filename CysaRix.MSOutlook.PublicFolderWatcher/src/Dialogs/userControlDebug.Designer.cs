using System;
using CysaRix.MSOutlook.PublicFolderWatcher.Localization;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs {
    partial class userControlDebug : ILocalizationSupport {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Gets the logging panel.
        /// </summary>
        /// <value>The logging panel.</value>
        public System.Windows.Forms.Panel pnlDebug;

        /// <summary>
        /// Gets the revert logging.
        /// </summary>
        /// <value>The revert logging.</value>
        public System.Windows.Forms.CheckBox chkRevertLogging;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(userControlDebug));
            this.pnlDebug = new System.Windows.Forms.Panel();
            this.buttonLogFile = new System.Windows.Forms.Button();
            this.chkRevertLogging = new System.Windows.Forms.CheckBox();
            this.edtLogPath = new System.Windows.Forms.TextBox();
            this.lblLogPath = new System.Windows.Forms.Label();
            this.chkMemoryLogging = new System.Windows.Forms.CheckBox();
            this.chkLogging = new System.Windows.Forms.CheckBox();
            this.imgLogIcon = new System.Windows.Forms.PictureBox();
            this.lblDebugInfo = new System.Windows.Forms.Label();
            this.localize = new CysaRix.Windows.Forms.Localization.LocalizationComponent(this.components);
            this.pnlDebug.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localize)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDebug
            // 
            this.pnlDebug.BackColor = System.Drawing.Color.Transparent;
            this.pnlDebug.Controls.Add(this.buttonLogFile);
            this.pnlDebug.Controls.Add(this.chkRevertLogging);
            this.pnlDebug.Controls.Add(this.edtLogPath);
            this.pnlDebug.Controls.Add(this.lblLogPath);
            this.pnlDebug.Controls.Add(this.chkMemoryLogging);
            this.pnlDebug.Controls.Add(this.chkLogging);
            this.pnlDebug.Controls.Add(this.imgLogIcon);
            this.pnlDebug.Controls.Add(this.lblDebugInfo);
            this.pnlDebug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localize.SetLocalizationSection(this.pnlDebug, "OptionsDebug");
            this.pnlDebug.Location = new System.Drawing.Point(0, 0);
            this.pnlDebug.Name = "pnlDebug";
            this.pnlDebug.Size = new System.Drawing.Size(349, 235);
            this.pnlDebug.TabIndex = 0;
            // 
            // buttonLogFile
            // 
            this.buttonLogFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLogFile.Enabled = false;
            this.buttonLogFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonLogFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.buttonLogFile, "buttonLogFile");
            this.localize.SetLocalizationSection(this.buttonLogFile, "OptionsDebug");
            this.buttonLogFile.Location = new System.Drawing.Point(307, 149);
            this.buttonLogFile.Name = "buttonLogFile";
            this.buttonLogFile.Size = new System.Drawing.Size(24, 20);
            this.buttonLogFile.TabIndex = 6;
            this.buttonLogFile.Text = "...";
            this.buttonLogFile.UseVisualStyleBackColor = true;
            this.buttonLogFile.Click += new System.EventHandler(this.buttonLogFile_Click);
            // 
            // chkRevertLogging
            // 
            this.chkRevertLogging.AutoSize = true;
            this.chkRevertLogging.BackColor = System.Drawing.Color.Transparent;
            this.chkRevertLogging.Enabled = false;
            this.chkRevertLogging.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.chkRevertLogging, "chkRevertLogging");
            this.localize.SetLocalizationSection(this.chkRevertLogging, "OptionsDebug");
            this.chkRevertLogging.Location = new System.Drawing.Point(74, 81);
            this.chkRevertLogging.Name = "chkRevertLogging";
            this.chkRevertLogging.Size = new System.Drawing.Size(233, 17);
            this.chkRevertLogging.TabIndex = 3;
            this.chkRevertLogging.Text = "Logging item states reverting (related to &ReadDB)";
            this.chkRevertLogging.UseVisualStyleBackColor = false;
            this.chkRevertLogging.CheckedChanged += new System.EventHandler(this.CheckBoxSetDirty);
            // 
            // edtLogPath
            // 
            this.edtLogPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.edtLogPath.Enabled = false;
            this.localize.SetLocalizationKey(this.edtLogPath, "edtLogPath");
            this.localize.SetLocalizationSection(this.edtLogPath, "OptionsDebug");
            this.edtLogPath.Location = new System.Drawing.Point(44, 150);
            this.edtLogPath.Name = "edtLogPath";
            this.edtLogPath.Size = new System.Drawing.Size(257, 20);
            this.edtLogPath.TabIndex = 5;
            this.edtLogPath.TextChanged += new System.EventHandler(this.CheckBoxSetDirty);
            // 
            // lblLogPath
            // 
            this.lblLogPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLogPath.AutoSize = true;
            this.lblLogPath.BackColor = System.Drawing.Color.Transparent;
            this.lblLogPath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblLogPath, "lblLogPath");
            this.localize.SetLocalizationSection(this.lblLogPath, "OptionsDebug");
            this.lblLogPath.Location = new System.Drawing.Point(41, 134);
            this.lblLogPath.Name = "lblLogPath";
            this.lblLogPath.Size = new System.Drawing.Size(68, 13);
            this.lblLogPath.TabIndex = 4;
            this.lblLogPath.Text = "Log file &path:";
            // 
            // chkMemoryLogging
            // 
            this.chkMemoryLogging.AutoSize = true;
            this.chkMemoryLogging.BackColor = System.Drawing.Color.Transparent;
            this.chkMemoryLogging.Enabled = false;
            this.chkMemoryLogging.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.chkMemoryLogging, "chkMemoryLogging");
            this.localize.SetLocalizationSection(this.chkMemoryLogging, "OptionsDebug");
            this.chkMemoryLogging.Location = new System.Drawing.Point(74, 58);
            this.chkMemoryLogging.Name = "chkMemoryLogging";
            this.chkMemoryLogging.Size = new System.Drawing.Size(164, 17);
            this.chkMemoryLogging.TabIndex = 2;
            this.chkMemoryLogging.Text = "&Memory maintenance logging";
            this.chkMemoryLogging.UseVisualStyleBackColor = false;
            this.chkMemoryLogging.CheckedChanged += new System.EventHandler(this.CheckBoxSetDirty);
            // 
            // chkLogging
            // 
            this.chkLogging.AutoSize = true;
            this.chkLogging.BackColor = System.Drawing.Color.Transparent;
            this.chkLogging.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.chkLogging, "chkLogging");
            this.localize.SetLocalizationSection(this.chkLogging, "OptionsDebug");
            this.chkLogging.Location = new System.Drawing.Point(58, 35);
            this.chkLogging.Name = "chkLogging";
            this.chkLogging.Size = new System.Drawing.Size(96, 17);
            this.chkLogging.TabIndex = 1;
            this.chkLogging.Text = "&Enable logging";
            this.chkLogging.UseVisualStyleBackColor = false;
            this.chkLogging.CheckedChanged += new System.EventHandler(this.CheckBoxSetDirty);
            // 
            // imgLogIcon
            // 
            this.imgLogIcon.BackColor = System.Drawing.Color.Transparent;
            this.imgLogIcon.Image = ((System.Drawing.Image)(resources.GetObject("imgLogIcon.Image")));
            this.imgLogIcon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationSection(this.imgLogIcon, "OptionsDebug");
            this.imgLogIcon.Location = new System.Drawing.Point(20, 35);
            this.imgLogIcon.Name = "imgLogIcon";
            this.imgLogIcon.Size = new System.Drawing.Size(32, 32);
            this.imgLogIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgLogIcon.TabIndex = 41;
            this.imgLogIcon.TabStop = false;
            // 
            // lblDebugInfo
            // 
            this.lblDebugInfo.AutoSize = true;
            this.lblDebugInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblDebugInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblDebugInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblDebugInfo, "lblDebugInfo");
            this.localize.SetLocalizationSection(this.lblDebugInfo, "OptionsDebug");
            this.lblDebugInfo.Location = new System.Drawing.Point(17, 16);
            this.lblDebugInfo.Name = "lblDebugInfo";
            this.lblDebugInfo.Size = new System.Drawing.Size(85, 13);
            this.lblDebugInfo.TabIndex = 0;
            this.lblDebugInfo.Text = "&Debug Information Logging";
            // 
            // localize
            // 
            this.localize.IniFile = "en-US.ini";
            // 
            // userControlDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlDebug);
            this.localize.SetLocalizationSection(this, "OptionsDebug");
            this.Name = "userControlDebug";
            this.Size = new System.Drawing.Size(349, 235);
            this.pnlDebug.ResumeLayout(false);
            this.pnlDebug.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localize)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonLogFile;
        /// <summary>
        /// Gets the LOG path.
        /// </summary>
        /// <value>The LOG path.</value>
        public System.Windows.Forms.TextBox edtLogPath;
        private System.Windows.Forms.Label lblLogPath;
        /// <summary>
        /// Gets the memory logging.
        /// </summary>
        /// <value>The memory logging.</value>
        public System.Windows.Forms.CheckBox chkMemoryLogging;
        /// <summary>
        /// Gets the logging.
        /// </summary>
        /// <value>The logging.</value>
        public System.Windows.Forms.CheckBox chkLogging;
        private System.Windows.Forms.PictureBox imgLogIcon;
        private System.Windows.Forms.Label lblDebugInfo;
        /// <summary>
        /// Gets the localize.
        /// </summary>
        /// <value>The localize.</value>
        public CysaRix.Windows.Forms.Localization.LocalizationComponent localize;
    }
}
