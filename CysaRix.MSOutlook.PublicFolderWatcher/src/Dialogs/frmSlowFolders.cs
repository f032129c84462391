/*
 * Shows a sorted list of folders handed in by the caller and places itself in the bottom-right
 * corner of the screen's working area when loaded. The list box is exposed through a property, so
 * the caller can change its contents after the form is built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;
using CysaRix.Windows.Forms.Localization;
using CysaRix.MSOutlook.PublicFolderWatcher.Localization;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
	/// <summary>
	/// Summary description for frmSlowFolders.
	/// </summary>
	public class frmSlowFolders : Form, ILocalizationSupport
	{
		private System.ComponentModel.IContainer components;
		private CysaRix.Windows.Forms.Localization.LocalizationComponent localize;
		private System.Windows.Forms.ListBox listFolders;
		private System.Windows.Forms.Label lbFoldersList;

		public frmSlowFolders(IList folders)
		{
			InitializeComponent();
			// Items are added as given; the list shows each one's ToString text and keeps them
			// sorted because Sorted is set.
			foreach (object folder in folders)
			{
				listFolders.Items.Add(folder);
			}
		}

		public ListBox ListBox
		{
			get
			{
				return listFolders;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Rectangle srec = SystemInformation.WorkingArea;
			// For example, a working area with right edge 1920 and bottom 1040 and a form 376 by
			// 299 gives a location of (1544, 741).
			this.Location = new System.Drawing.Point(srec.Right - this.Width,
				srec.Bottom - this.Height);
		}

		#region ILocalizationSupport Members

		public LocalizationComponent Localization
		{
			get { return localize; }
		}

		#endregion

		private void btnCloseButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			this.localize = new CysaRix.Windows.Forms.Localization.LocalizationComponent (this.components);
			this.lbFoldersList = new System.Windows.Forms.Label ();
			this.listFolders = new System.Windows.Forms.ListBox ();
			((System.ComponentModel.ISupportInitialize)(this.localize)).BeginInit ();
			this.SuspendLayout ();
			// 
			// localize
			// 
			this.localize.IniFile = "en-US.ini";
			// 
			// lbFoldersList
			// 
			this.lbFoldersList.Dock = System.Windows.Forms.DockStyle.Top;
			this.localize.SetLocalizationKey (this.lbFoldersList, "slowFoldersSkipped");
			this.localize.SetLocalizationSection (this.lbFoldersList, "SlowFoldersWindow");
			this.lbFoldersList.Location = new System.Drawing.Point (0, 0);
			this.lbFoldersList.Name = "lbFoldersList";
			this.lbFoldersList.Size = new System.Drawing.Size (360, 24);
			this.lbFoldersList.TabIndex = 1;
			this.lbFoldersList.Text = "label1";
			this.lbFoldersList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// listFolders
			// 
			this.listFolders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listFolders.FormattingEnabled = true;
			this.listFolders.IntegralHeight = false;
			this.localize.SetLocalizationKey (this.listFolders, "listFolders");
			this.listFolders.Location = new System.Drawing.Point (0, 24);
			this.listFolders.Name = "listFolders";
			this.listFolders.Size = new System.Drawing.Size (360, 236);
			this.listFolders.Sorted = true;
			this.listFolders.TabIndex = 0;
			// 
			// frmSlowFolders
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size (360, 260);
			this.Controls.Add (this.listFolders);
			this.Controls.Add (this.lbFoldersList);
			this.localize.SetLocalizationKey (this, "frmSlowFolders");
			this.Name = "frmSlowFolders";
			this.Text = "Public Folder Watcher";
			((System.ComponentModel.ISupportInitialize)(this.localize)).EndInit ();
			this.ResumeLayout (false);
		}
		#endregion
	}
}
