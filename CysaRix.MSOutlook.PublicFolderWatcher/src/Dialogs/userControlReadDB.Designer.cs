using System.Windows.Forms;
namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
    partial class userControlReadDB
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(userControlReadDB));
            this.pnlReadDB = new System.Windows.Forms.Panel();
            this.lblReadItems = new System.Windows.Forms.Label();
            this.imgIconRead = new System.Windows.Forms.PictureBox();
            this.chkReadDBDetection = new System.Windows.Forms.CheckBox();
            this.chkEnableReadDB = new System.Windows.Forms.CheckBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblNoteText = new System.Windows.Forms.Label();
            this.localize = new CysaRix.Windows.Forms.Localization.LocalizationComponent(this.components);
            this.pnlReadDB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgIconRead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localize)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlReadDB
            // 
            this.pnlReadDB.BackColor = System.Drawing.Color.Transparent;
            this.pnlReadDB.Controls.Add(this.lblReadItems);
            this.pnlReadDB.Controls.Add(this.imgIconRead);
            this.pnlReadDB.Controls.Add(this.chkReadDBDetection);
            this.pnlReadDB.Controls.Add(this.chkEnableReadDB);
            this.pnlReadDB.Controls.Add(this.lblNote);
            this.pnlReadDB.Controls.Add(this.lblNoteText);
            this.pnlReadDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.localize.SetLocalizationKey(this.pnlReadDB, "pnlReadDB");
            this.localize.SetLocalizationSection(this.pnlReadDB, "OptionsReadDb");
            this.pnlReadDB.Location = new System.Drawing.Point(0, 0);
            this.pnlReadDB.Name = "pnlReadDB";
            this.pnlReadDB.Size = new System.Drawing.Size(310, 362);
            this.pnlReadDB.TabIndex = 0;
            // 
            // lblReadItems
            // 
            this.lblReadItems.AutoSize = true;
            this.lblReadItems.BackColor = System.Drawing.Color.Transparent;
            this.lblReadItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReadItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblReadItems, "lblReadItems");
            this.localize.SetLocalizationSection(this.lblReadItems, "OptionsReadDb");
            this.lblReadItems.Location = new System.Drawing.Point(15, 16);
            this.lblReadItems.Name = "lblReadItems";
            this.lblReadItems.Size = new System.Drawing.Size(117, 13);
            this.lblReadItems.TabIndex = 0;
            this.lblReadItems.Text = "Read Items Monitoring";
            this.lblReadItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imgIconRead
            // 
            this.imgIconRead.BackColor = System.Drawing.Color.Transparent;
            this.imgIconRead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgIconRead.Image = ((System.Drawing.Image)(resources.GetObject("imgIconRead.Image")));
            this.imgIconRead.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.imgIconRead, "imgIconRead");
            this.localize.SetLocalizationSection(this.imgIconRead, "OptionsReadDb");
            this.imgIconRead.Location = new System.Drawing.Point(18, 41);
            this.imgIconRead.Name = "imgIconRead";
            this.imgIconRead.Size = new System.Drawing.Size(32, 32);
            this.imgIconRead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgIconRead.TabIndex = 45;
            this.imgIconRead.TabStop = false;
            // 
            // chkReadDBDetection
            // 
            this.chkReadDBDetection.AutoSize = true;
            this.chkReadDBDetection.BackColor = System.Drawing.Color.Transparent;
            this.chkReadDBDetection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.chkReadDBDetection, "chkReadDBDetection");
            this.localize.SetLocalizationSection(this.chkReadDBDetection, "OptionsReadDb");
            this.chkReadDBDetection.Location = new System.Drawing.Point(65, 41);
            this.chkReadDBDetection.Name = "chkReadDBDetection";
            this.chkReadDBDetection.Size = new System.Drawing.Size(140, 17);
            this.chkReadDBDetection.TabIndex = 1;
            this.chkReadDBDetection.Text = "&Detect need in ReadDB";
            this.chkReadDBDetection.UseVisualStyleBackColor = false;
            this.chkReadDBDetection.CheckedChanged += new System.EventHandler(this.CheckBoxSetDirty);
            // 
            // chkEnableReadDB
            // 
            this.chkEnableReadDB.AutoSize = true;
            this.chkEnableReadDB.BackColor = System.Drawing.Color.Transparent;
            this.chkEnableReadDB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.chkEnableReadDB, "chkEnableReadDB");
            this.localize.SetLocalizationSection(this.chkEnableReadDB, "OptionsReadDb");
            this.chkEnableReadDB.Location = new System.Drawing.Point(65, 64);
            this.chkEnableReadDB.Name = "chkEnableReadDB";
            this.chkEnableReadDB.Size = new System.Drawing.Size(139, 17);
            this.chkEnableReadDB.TabIndex = 2;
            this.chkEnableReadDB.Text = "&Enable ReadDB feature";
            this.chkEnableReadDB.UseVisualStyleBackColor = false;
            this.chkEnableReadDB.CheckedChanged += new System.EventHandler(this.CheckBoxSetDirty);
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.BackColor = System.Drawing.Color.Transparent;
            this.lblNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblNote, "lblNote");
            this.localize.SetLocalizationSection(this.lblNote, "OptionsReadDb");
            this.lblNote.Location = new System.Drawing.Point(20, 95);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(36, 13);
            this.lblNote.TabIndex = 0;
            this.lblNote.Text = "Note:";
            // 
            // lblNoteText
            // 
            this.lblNoteText.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lblNoteText.BackColor = System.Drawing.Color.Transparent;
            this.lblNoteText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoteText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.localize.SetLocalizationKey(this.lblNoteText, "lblNoteText");
            this.localize.SetLocalizationSection(this.lblNoteText, "OptionsReadDb");
            this.lblNoteText.Location = new System.Drawing.Point(23, 119);
            this.lblNoteText.Name = "lblNoteText";
            this.lblNoteText.Padding = new System.Windows.Forms.Padding(14, 0, 0, 8);
            this.lblNoteText.Size = new System.Drawing.Size(269, 226);
            this.lblNoteText.TabIndex = 0;
            this.lblNoteText.Text = resources.GetString("lblNoteText.Text");
            // 
            // localize
            // 
            this.localize.IniFile = "en-US.ini";
            // 
            // userControlReadDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlReadDB);
            this.localize.SetLocalizationKey(this, "userControlReadDB");
            this.localize.SetLocalizationSection(this, "OptionsReadDb");
            this.Name = "userControlReadDB";
            this.Size = new System.Drawing.Size(310, 362);
            this.pnlReadDB.ResumeLayout(false);
            this.pnlReadDB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgIconRead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localize)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlReadDB;
        private System.Windows.Forms.CheckBox chkReadDBDetection;
        private System.Windows.Forms.Label lblReadItems;
        private System.Windows.Forms.PictureBox imgIconRead;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Label lblNoteText;
        private System.Windows.Forms.CheckBox chkEnableReadDB;
        private CysaRix.Windows.Forms.Localization.LocalizationComponent localize;
    }
}
