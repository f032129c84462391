using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CysaRix.MSOutlook.PublicFolderWatcher.Localization;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
	/// <summary>
	/// The add-in's page in Outlook's Tools > Options: the six option pages with a list to switch
	/// between them. Any change makes the page dirty; Apply saves every page into Connect.Config.
	/// </summary>
	[ComVisible(true)]
	internal partial class OptionsPage : UserControl, Outlook.PropertyPage
	{
		private readonly Connect m_connect;
		private readonly UserControl[] m_pages;
		private bool m_bDirty;
		private bool m_bLoading;

		public OptionsPage(Connect connect)
		{
			m_connect = connect;
			InitializeComponent();

			m_pages = new UserControl[] { m_general, m_generalEx, m_folders, m_readDb, m_debug, m_about };
			foreach (UserControl page in m_pages)
			{
				page.Dock = DockStyle.Fill;
				page.Visible = false;
				((IVisualPanel)page).OptionChanged += OnOptionChanged;
				((ILocalizationSupport)page).Localization.IniFile = Connect.Config.UICultureName;
				pnlPages.Controls.Add(page);
			}
			m_general.LocalizationChanged += OnLocalizationChanged;

			LoadSettings();
			listPages.SelectedIndex = 0;
		}

		public bool Dirty
		{
			get { return m_bDirty; }
		}

		public void Apply()
		{
			Config config = Connect.Config;
			m_general.SaveSettings(config);
			m_generalEx.SaveSettings(config);
			m_folders.SaveSettings(config);
			m_readDb.SaveSettings(config);
			m_debug.SaveSettings(config);
			config.SaveToFile();
			m_bDirty = false;
		}

		public void GetPageInfo(ref string HelpFile, ref int HelpContext)
		{
		}

		private void LoadSettings()
		{
			Config config = Connect.Config;
			m_bLoading = true;
			m_general.LoadSettings(config);
			m_generalEx.LoadSettings(config);
			m_folders.LoadSettings(config);
			m_readDb.LoadSettings(config);
			m_debug.LoadSettings(config);
			m_bLoading = false;
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			Outlook.NameSpace ns = m_connect.Namespace;
			if (ns != null)
				m_folders.LoadFolders(ns.GetDefaultFolder(Outlook.OlDefaultFolders.olPublicFoldersAllPublicFolders).Folders);
		}

		private void OnOptionChanged(object sender, EventArgs e)
		{
			if (!m_bLoading)
				m_bDirty = true;
		}

		/// <summary>
		/// Every page takes the chosen language at once.
		/// </summary>
		private void OnLocalizationChanged(object sender, LocalizationEventArgs e)
		{
			foreach (UserControl page in m_pages)
				((ILocalizationSupport)page).Localization.IniFile = e.IniFilePath;
		}

		private void listPages_SelectedIndexChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < m_pages.Length; ++i)
				m_pages[i].Visible = i == listPages.SelectedIndex;
		}
	}
}
