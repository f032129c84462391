namespace PublicFolderWatcher.Loader
{
    partial class frmDownloadNewVersion
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCurrent;
        private System.Windows.Forms.Label lblNew;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Button btnCancel;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblCurrent = new System.Windows.Forms.Label();
            this.lblNew = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCurrent
            // 
            this.lblCurrent.Location = new System.Drawing.Point( 12, 9 );
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size( 360, 18 );
            this.lblCurrent.TabIndex = 0;
            this.lblCurrent.Text = "Installed version: {0}";
            // 
            // lblNew
            // 
            this.lblNew.Location = new System.Drawing.Point( 12, 29 );
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size( 360, 18 );
            this.lblNew.TabIndex = 1;
            this.lblNew.Text = "A new version is available: {0}. Download it now?";
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point( 12, 52 );
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ReadOnly = true;
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size( 360, 150 );
            this.txtNotes.TabIndex = 2;
            // 
            // btnDownload
            // 
            this.btnDownload.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDownload.Location = new System.Drawing.Point( 216, 212 );
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size( 75, 23 );
            this.btnDownload.TabIndex = 3;
            this.btnDownload.Text = "&Download";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point( 297, 212 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 75, 23 );
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Not now";
            // 
            // frmDownloadNewVersion
            // 
            this.AcceptButton = this.btnDownload;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size( 384, 247 );
            this.Controls.Add( this.lblCurrent );
            this.Controls.Add( this.lblNew );
            this.Controls.Add( this.txtNotes );
            this.Controls.Add( this.btnDownload );
            this.Controls.Add( this.btnCancel );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDownloadNewVersion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PFW Self-Update Tool";
            this.TopMost = true;
            this.ResumeLayout( false );
        }
        #endregion
    }
}
