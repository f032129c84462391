namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
	partial class frmUnreadPosts
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.ListView listFolders;
		private System.Windows.Forms.ColumnHeader colFolder;
		private System.Windows.Forms.ColumnHeader colUnread;
		private System.Windows.Forms.ColumnHeader colHigh;
		private System.Windows.Forms.Button btnClose;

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
			this.lblTitle = new System.Windows.Forms.Label();
			this.listFolders = new System.Windows.Forms.ListView();
			this.colFolder = new System.Windows.Forms.ColumnHeader();
			this.colUnread = new System.Windows.Forms.ColumnHeader();
			this.colHigh = new System.Windows.Forms.ColumnHeader();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(8, 6);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(300, 18);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Folders with unread items:";
			// 
			// listFolders
			// 
			this.listFolders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colFolder, this.colUnread, this.colHigh });
			this.listFolders.FullRowSelect = true;
			this.listFolders.Location = new System.Drawing.Point(8, 26);
			this.listFolders.MultiSelect = false;
			this.listFolders.Name = "listFolders";
			this.listFolders.Size = new System.Drawing.Size(344, 130);
			this.listFolders.TabIndex = 1;
			this.listFolders.View = System.Windows.Forms.View.Details;
			this.listFolders.ItemActivate += new System.EventHandler(this.OpenSelectedFolder);
			// 
			// colFolder
			// 
			this.colFolder.Text = "Folder";
			this.colFolder.Width = 200;
			// 
			// colUnread
			// 
			this.colUnread.Text = "Unread";
			this.colUnread.Width = 60;
			// 
			// colHigh
			// 
			this.colHigh.Text = "High priority";
			this.colHigh.Width = 80;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(277, 162);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmUnreadPosts
			// 
			this.ClientSize = new System.Drawing.Size(360, 192);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.listFolders);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmUnreadPosts";
			this.Text = "Public Folder Watcher";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
