using System;
using System.Windows.Forms;
using CysaRix.MSOutlook.PublicFolderWatcher.Utils;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
	/// <summary>
	/// Lists the folders with unread items: name, unread count and high-priority count. Opening a
	/// row opens that folder. It closes itself after UnreadItemsWindowWaitTime.
	/// </summary>
	internal partial class frmUnreadPosts : baseFormTopMost
	{
		/// <summary>
		/// One row of the list.
		/// </summary>
		internal class FolderData
		{
			public FolderData(string name, int unread, int highPriority, Folder folder)
			{
				Name = name;
				Unread = unread;
				HighPriority = highPriority;
				Folder = folder;
			}

			public string Name { get; private set; }
			public int Unread { get; private set; }
			public int HighPriority { get; private set; }
			public Folder Folder { get; private set; }
		}

		private readonly Outlook.NameSpace m_namespace;
		private readonly Config m_config;

		public frmUnreadPosts(Outlook.NameSpace nameSpace, Config config)
		{
			m_namespace = nameSpace;
			m_config = config;
			InitializeComponent();
			Load += delegate { AttachToBorder(); };
		}

		protected override int WaitTime { get { return m_config.UnreadItemsWindowWaitTime; } }

		protected override bool DisableAnimation { get { return base.DisableAnimation || m_config.DisableAnimation; } }

		public void AddFolder(FolderData data)
		{
			ListViewItem row = new ListViewItem(new string[] { data.Name, data.Unread.ToString(), data.HighPriority.ToString() });
			row.Tag = data;
			listFolders.Items.Add(row);
		}

		/// <summary>
		/// Opens the folder of the chosen row; the namespace may be gone, then nothing opens.
		/// </summary>
		private void OpenSelectedFolder(object sender, EventArgs e)
		{
			if (listFolders.SelectedItems.Count == 0 || m_namespace == null)
				return;

			FolderData data = (FolderData)listFolders.SelectedItems[0].Tag;
			try
			{
				Folder.OpenFolder(data.Folder.MAPIFolder, m_config, m_namespace);
			}
			catch (Exception ex)
			{
				Logger.Log(ex);
			}
			CloseGracefully();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			CloseGracefully();
		}
	}
}
