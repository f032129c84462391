using System.Windows.Forms;
namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
    partial class userControlOptionsGeneralEx
    {

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(userControlOptionsGeneralEx));
            this.pnlGeneral = new System.Windows.Forms.Panel();
            this.cbSkipSlowFolders = new System.Windows.Forms.CheckBox();
            this.picFolders = new System.Windows.Forms.PictureBox();
            this.layoutCheckBoxs = new System.Windows.Forms.TableLayoutPanel();
            this.chkAutoCloseDlgs = new System.Windows.Forms.CheckBox();
            this.chkIgnoreNewFolders = new System.Windows.Forms.CheckBox();
            this.lblSlowTime = new System.Windows.Forms.Label();
            this.lblSlowAccess = new System.Windows.Forms.Label();
            this.trackSlowTime = new System.Windows.Forms.TrackBar();
            this.picOutlook = new System.Windows.Forms.PictureBox();
            this.lblDefBehavior = new System.Windows.Forms.Label();
            this.lblGeneral = new System.Windows.Forms.Label();
            this.localize = new CysaRix.Windows.Forms.Localization.LocalizationComponent(this.components);
            this.lbUpdate = new System.Windows.Forms.Label();
            this.pbUpdate = new System.Windows.Forms.PictureBox();
            this.cbUpdate = new System.Windows.Forms.CheckBox();
            this.pnlGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFolders)).BeginInit();
            this.layoutCheckBoxs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackSlowTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOutlook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUpdate)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGeneral
            // 
            this.pnlGeneral.BackColor = System.Drawing.Color.Transparent;
            this.pnlGeneral.Controls.Add(this.trackSlowTime);
            this.pnlGeneral.Controls.Add(this.cbSkipSlowFolders);
            this.pnlGeneral.Controls.Add(this.layoutCheckBoxs);
            this.pnlGeneral.Controls.Add(this.cbUpdate);
            this.pnlGeneral.Controls.Add(this.picFolders);
            this.pnlGeneral.Controls.Add(this.lblSlowTime);
            this.pnlGeneral.Controls.Add(this.lblSlowAccess);
            this.pnlGeneral.Controls.Add(this.picOutlook);
            this.pnlGeneral.Controls.Add(this.lblDefBehavior);
            this.pnlGeneral.Controls.Add(this.lblGeneral);
            this.pnlGeneral.Controls.Add(this.lbUpdate);
            this.pnlGeneral.Controls.Add(this.pbUpdate);
            this.pnlGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localize.SetLocalizationKey(this.pnlGeneral, "pnlGeneral");
            this.localize.SetLocalizationSection(this.pnlGeneral, "OptionsGeneralEx");
            this.pnlGeneral.Location = new System.Drawing.Point(0, 0);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Size = new System.Drawing.Size(397, 378);
            // 
            // cbSkipSlowFolders
            // 
            this.cbSkipSlowFolders.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.localize.SetLocalizationKey(this.cbSkipSlowFolders, "cbSkipSlowFolders");
            this.localize.SetLocalizationSection(this.cbSkipSlowFolders, "OptionsGeneralEx");
            this.cbSkipSlowFolders.Location = new System.Drawing.Point(73, 121);
            this.cbSkipSlowFolders.Name = "cbSkipSlowFolders";
            this.cbSkipSlowFolders.Size = new System.Drawing.Size(302, 25);
            this.cbSkipSlowFolders.Text = "Skip \"slow\" folders";
            this.cbSkipSlowFolders.UseVisualStyleBackColor = true;
            this.cbSkipSlowFolders.CheckedChanged += new System.EventHandler(this.OnControlValueChanged);
            // 
            // picFolders
            // 
            this.picFolders.BackColor = System.Drawing.Color.Transparent;
            this.picFolders.Image = ((System.Drawing.Image)(resources.GetObject("picFolders.Image")));
            this.picFolders.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.picFolders, "picFolders");
            this.localize.SetLocalizationSection(this.picFolders, "OptionsGeneralEx");
            this.picFolders.Location = new System.Drawing.Point(20, 35);
            this.picFolders.Name = "picFolders";
            this.picFolders.Size = new System.Drawing.Size(32, 32);
            this.picFolders.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picFolders.TabStop = false;
            // 
            // layoutCheckBoxs
            // 
            this.layoutCheckBoxs.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.layoutCheckBoxs.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutCheckBoxs.BackColor = System.Drawing.Color.Transparent;
            this.layoutCheckBoxs.ColumnCount = 1;
            this.layoutCheckBoxs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutCheckBoxs.Controls.Add(this.chkAutoCloseDlgs, 0, 0);
            this.layoutCheckBoxs.Controls.Add(this.chkIgnoreNewFolders, 0, 1);
            this.localize.SetLocalizationKey(this.layoutCheckBoxs, "layoutCheckBoxs");
            this.localize.SetLocalizationSection(this.layoutCheckBoxs, "OptionsGeneralEx");
            this.layoutCheckBoxs.Location = new System.Drawing.Point(70, 189);
            this.layoutCheckBoxs.MinimumSize = new System.Drawing.Size(290, 50);
            this.layoutCheckBoxs.Name = "layoutCheckBoxs";
            this.layoutCheckBoxs.RowCount = 2;
            this.layoutCheckBoxs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.layoutCheckBoxs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.layoutCheckBoxs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.layoutCheckBoxs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.layoutCheckBoxs.Size = new System.Drawing.Size(308, 58);
            // 
            // chkAutoCloseDlgs
            // 
            this.chkAutoCloseDlgs.AutoSize = true;
            this.chkAutoCloseDlgs.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoCloseDlgs.Dock = DockStyle.Fill;
            this.chkAutoCloseDlgs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAutoCloseDlgs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.chkAutoCloseDlgs, "chkAutoCloseDialogs");
            this.localize.SetLocalizationSection(this.chkAutoCloseDlgs, "OptionsGeneralEx");
            this.chkAutoCloseDlgs.Location = new System.Drawing.Point(3, 3);
            this.chkAutoCloseDlgs.Name = "chkAutoCloseDlgs";
            this.chkAutoCloseDlgs.Size = new System.Drawing.Size(302, 23);
            this.chkAutoCloseDlgs.Text = "Automatically close dialogs with messages on timeout";
            this.chkAutoCloseDlgs.UseVisualStyleBackColor = false;
            this.chkAutoCloseDlgs.CheckedChanged += new System.EventHandler(this.OnControlValueChanged);
            // 
            // chkIgnoreNewFolders
            // 
            this.chkIgnoreNewFolders.AutoSize = true;
            this.chkIgnoreNewFolders.BackColor = System.Drawing.Color.Transparent;
            this.chkIgnoreNewFolders.Dock = DockStyle.Fill;
            this.chkIgnoreNewFolders.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIgnoreNewFolders.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.chkIgnoreNewFolders, "chkIgnoreNewFolders");
            this.localize.SetLocalizationSection(this.chkIgnoreNewFolders, "OptionsGeneralEx");
            this.chkIgnoreNewFolders.Location = new System.Drawing.Point(3, 32);
            this.chkIgnoreNewFolders.Name = "chkIgnoreNewFolders";
            this.chkIgnoreNewFolders.Size = new System.Drawing.Size(302, 23);
            this.chkIgnoreNewFolders.Text = "&Do not monitor newly added folders";
            this.chkIgnoreNewFolders.UseVisualStyleBackColor = true;
            this.chkIgnoreNewFolders.CheckedChanged += new System.EventHandler(this.OnControlValueChanged);
            // 
            // lblSlowTime
            // 
            this.lblSlowTime.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblSlowTime.AutoSize = true;
            this.lblSlowTime.BackColor = System.Drawing.Color.Transparent;
            this.lblSlowTime.Location = new System.Drawing.Point(337, 74);
            this.lblSlowTime.Name = "lblSlowTime";
            this.lblSlowTime.Size = new System.Drawing.Size(41, 13);
            this.lblSlowTime.Text = "250 ms";
            // 
            // lblSlowAccess
            // 
            this.lblSlowAccess.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblSlowAccess.BackColor = System.Drawing.Color.Transparent;
            this.lblSlowAccess.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlowAccess.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblSlowAccess, "lblSlowAccess");
            this.localize.SetLocalizationSection(this.lblSlowAccess, "OptionsGeneralEx");
            this.lblSlowAccess.Location = new System.Drawing.Point(70, 35);
            this.lblSlowAccess.Name = "lblSlowAccess";
            this.lblSlowAccess.Size = new System.Drawing.Size(308, 32);
            this.lblSlowAccess.Text = "Define access time after which PFW will treat it as \"slow access\".";
            // 
            // trackSlowTime
            // 
            this.trackSlowTime.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.trackSlowTime.LargeChange = 50;
            this.localize.SetLocalizationKey(this.trackSlowTime, "trackSlowTime");
            this.localize.SetLocalizationSection(this.trackSlowTime, "OptionsGeneralEx");
            this.trackSlowTime.Location = new System.Drawing.Point(70, 70);
            this.trackSlowTime.Maximum = 1250;
            this.trackSlowTime.Minimum = 250;
            this.trackSlowTime.Name = "trackSlowTime";
            this.trackSlowTime.Size = new System.Drawing.Size(261, 45);
            this.trackSlowTime.SmallChange = 10;
            this.trackSlowTime.TickFrequency = 100;
            this.trackSlowTime.Value = 250;
            this.trackSlowTime.Scroll += new System.EventHandler(this.trackSlowTime_Scroll);
            // 
            // picOutlook
            // 
            this.picOutlook.BackColor = System.Drawing.Color.Transparent;
            this.picOutlook.Image = ((System.Drawing.Image)(resources.GetObject("picOutlook.Image")));
            this.picOutlook.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.picOutlook, "picOutlook");
            this.localize.SetLocalizationSection(this.picOutlook, "OptionsGeneralEx");
            this.picOutlook.Location = new System.Drawing.Point(20, 190);
            this.picOutlook.Name = "picOutlook";
            this.picOutlook.Size = new System.Drawing.Size(32, 32);
            this.picOutlook.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picOutlook.TabStop = false;
            // 
            // lblDefBehavior
            // 
            this.lblDefBehavior.AutoSize = true;
            this.lblDefBehavior.BackColor = System.Drawing.Color.Transparent;
            this.lblDefBehavior.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefBehavior.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblDefBehavior, "lblDefBehavior");
            this.localize.SetLocalizationSection(this.lblDefBehavior, "OptionsGeneralEx");
            this.lblDefBehavior.Location = new System.Drawing.Point(17, 168);
            this.lblDefBehavior.Name = "lblDefBehavior";
            this.lblDefBehavior.Size = new System.Drawing.Size(86, 13);
            this.lblDefBehavior.Text = "Default Behavior";
            this.lblDefBehavior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGeneral
            // 
            this.lblGeneral.AutoSize = true;
            this.lblGeneral.BackColor = System.Drawing.Color.Transparent;
            this.lblGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGeneral.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblGeneral, "lblGeneral");
            this.localize.SetLocalizationSection(this.lblGeneral, "OptionsGeneralEx");
            this.lblGeneral.Location = new System.Drawing.Point(17, 16);
            this.lblGeneral.Name = "lblGeneral";
            this.lblGeneral.Size = new System.Drawing.Size(85, 13);
            this.lblGeneral.Text = "General Settings";
            this.lblGeneral.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // localize
            // 
            this.localize.IniFile = "en-US.ini";
            // 
            // lbUpdate
            // 
            this.lbUpdate.AutoSize = true;
            this.lbUpdate.Location = new System.Drawing.Point(17, 281);
            this.lbUpdate.Name = "lbUpdate";
            this.lbUpdate.Size = new System.Drawing.Size(95, 13);
            this.localize.SetLocalizationKey(this.lbUpdate, "AutoUpdateLabel");
            this.localize.SetLocalizationSection(this.lbUpdate, "OptionsGeneralEx");
            this.lbUpdate.Text = "Automatic updates";
            // 
            // pbUpdate
            // 
            this.pbUpdate.Image = ((System.Drawing.Image)(resources.GetObject("pbUpdate.Image")));
            this.pbUpdate.Location = new System.Drawing.Point(20, 305);
            this.pbUpdate.Name = "pbUpdate";
            this.pbUpdate.Size = new System.Drawing.Size(32, 32);
            this.pbUpdate.TabStop = false;
            // 
            // cbUpdate
            // 
            this.cbUpdate.Location = new System.Drawing.Point(73, 305);
            this.cbUpdate.Name = "cbUpdate";
            this.cbUpdate.Size = new System.Drawing.Size(300, 25);
            this.cbUpdate.Text = "Check for updates on startup";
            this.cbUpdate.UseVisualStyleBackColor = true;
            this.cbUpdate.CheckedChanged += new System.EventHandler(this.OnControlValueChanged);
            this.localize.SetLocalizationKey(this.cbUpdate, "AutoUpdate");
            this.localize.SetLocalizationSection(this.cbUpdate, "OptionsGeneralEx");
            // 
            // userControlOptionsGeneralEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlGeneral);
            this.localize.SetLocalizationKey(this, "OptionsGeneralEx");
            this.localize.SetLocalizationSection(this, "OptionsGeneralEx");
            this.Name = "userControlOptionsGeneralEx";
            this.Size = new System.Drawing.Size(397, 378);
            this.pnlGeneral.ResumeLayout(false);
            this.pnlGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFolders)).EndInit();
            this.layoutCheckBoxs.ResumeLayout(false);
            this.layoutCheckBoxs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackSlowTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOutlook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUpdate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CysaRix.Windows.Forms.Localization.LocalizationComponent localize;
        private System.Windows.Forms.Panel pnlGeneral;
        private System.Windows.Forms.TrackBar trackSlowTime;
        private System.Windows.Forms.Label lblSlowAccess;
        private System.Windows.Forms.PictureBox picOutlook;
        private System.Windows.Forms.Label lblDefBehavior;
        private System.Windows.Forms.Label lblGeneral;
        private System.Windows.Forms.Label lblSlowTime;
        private System.Windows.Forms.TableLayoutPanel layoutCheckBoxs;
        private System.Windows.Forms.CheckBox chkAutoCloseDlgs;
        private System.Windows.Forms.CheckBox chkIgnoreNewFolders;
        private PictureBox picFolders;
        private CheckBox cbSkipSlowFolders;
        private Label lbUpdate;
        private PictureBox pbUpdate;
        private CheckBox cbUpdate;
    }
}
