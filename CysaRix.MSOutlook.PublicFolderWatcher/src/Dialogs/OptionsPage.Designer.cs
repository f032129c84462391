namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
	partial class OptionsPage
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListBox listPages;
		private System.Windows.Forms.Panel pnlPages;
		private userControlOptionsGeneral m_general;
		private userControlOptionsGeneralEx m_generalEx;
		private userControlOptionsFolders m_folders;
		private userControlReadDB m_readDb;
		private userControlDebug m_debug;
		private userControlAbout m_about;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.listPages = new System.Windows.Forms.ListBox();
			this.pnlPages = new System.Windows.Forms.Panel();
			this.m_general = new userControlOptionsGeneral();
			this.m_generalEx = new userControlOptionsGeneralEx();
			this.m_folders = new userControlOptionsFolders();
			this.m_readDb = new userControlReadDB();
			this.m_debug = new userControlDebug();
			this.m_about = new userControlAbout();
			this.SuspendLayout();
			// 
			// listPages
			// 
			this.listPages.Dock = System.Windows.Forms.DockStyle.Left;
			this.listPages.IntegralHeight = false;
			this.listPages.Items.AddRange(new object[] { "General", "Advanced", "Folders", "Read DB", "Debug", "About" });
			this.listPages.Name = "listPages";
			this.listPages.Size = new System.Drawing.Size(110, 420);
			this.listPages.TabIndex = 0;
			this.listPages.SelectedIndexChanged += new System.EventHandler(this.listPages_SelectedIndexChanged);
			// 
			// pnlPages
			// 
			this.pnlPages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPages.Name = "pnlPages";
			this.pnlPages.TabIndex = 1;
			// 
			// OptionsPage
			// 
			this.Controls.Add(this.pnlPages);
			this.Controls.Add(this.listPages);
			this.Name = "OptionsPage";
			this.Size = new System.Drawing.Size(560, 420);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
