/*
 * Shows the Outlook folder hierarchy as a checkable tree and writes each folder's check state back
 * to its FolderItemConfig. LoadFolders shows a loading placeholder, disables the tree and queues a
 * thread-pool work item. That work item walks the Outlook folders recursively into detached nodes,
 * then uses BeginInvoke so PublishFolders moves those nodes into the tree on the UI thread, sorts
 * them and re-enables the tree. Only mail, post, task and appointment folders carry a
 * FolderItemConfig in Tag, and BeforeCheck stops untagged nodes from changing once they are in the
 * tree. Check changes raise OptionChanged, and SaveSettings copies the check states into the
 * tagged configs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Office.Interop.Outlook;
using Exception = System.Exception;

using CysaRix.MSOutlook.PublicFolderWatcher.Localization;
using CysaRix.MSOutlook.PublicFolderWatcher.Utils;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
	/// <summary>
	/// Summary description for userControlOptionsFolders.
	/// </summary>
	[System.CLSCompliant(false)]
	public class userControlOptionsFolders : System.Windows.Forms.UserControl, ILocalizationSupport, CysaRix.MSOutlook.PublicFolderWatcher.IVisualPanel
	{
		/// <summary>
		/// Exposes the designer-created localize component; OnMenuOpening and LoadFolders read
		/// their strings through it.
		/// </summary>
		public CysaRix.Windows.Forms.Localization.LocalizationComponent Localization
		{
			get { return this.localize; }
		}

		/// <summary>
		/// Hands out pnlFolders, which is docked to fill the control and holds the labels, the
		/// picture and the tree.
		/// </summary>
		public Panel Panel
		{
			get
			{
				return this.pnlFolders;
			}
		}

		#region outputs
		/// <summary>
		/// Backing delegate for OptionChanged; it stays null while there are no subscribers, so
		/// every place that raises it checks for null first.
		/// </summary>
		private EventHandler _OptionChanged;

		public event EventHandler OptionChanged
		{
			add { this._OptionChanged += value; }
			remove { this._OptionChanged -= value; }
		}
		#endregion

		#region constructor/destructor
		/// <summary>
		/// The tree stays empty until LoadFolders is called.
		/// </summary>
		public userControlOptionsFolders()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The node tags are cleared only when disposing is true and the designer container exists.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing && components != null )
			{
				// Tags are cleared so the nodes drop their references to the folder
				// configurations.
				if ( this.treeFolders != null ) this.ClearNodes(this.treeFolders.Nodes);
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		//commands
		#region openings
		#region public treeFolders_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		public void treeFolders_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Raised for every check change, whether from the user or from code.
			if( this._OptionChanged != null ) this._OptionChanged(this, EventArgs.Empty);
		}
		#endregion
		#region public treeFolders_BeforeCheck(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		public void treeFolders_BeforeCheck(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// Only nodes with a FolderItemConfig in Tag can change state; gray folders and the
			// loading placeholder stay as they are, including during SetChecked.
			e.Cancel = (e.Node.Tag==null);
		}
		#endregion
		#region public treeFolders_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		public void treeFolders_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			if( e.Button == MouseButtons.Right)
			{
				// Right-click selects the node so the context menu commands act on the clicked
				// node.
				this.treeFolders.SelectedNode = e.Node;
			}
		}
		#endregion

		#region public void SetChecked(System.Windows.Forms.TreeNodeCollection nodes)
		/// <summary>
		/// The recursion still descends into an untagged node's children even when BeforeCheck
		/// cancels that node's own change, so tagged folders under a gray parent are still set.
		/// </summary>
		public void SetChecked(System.Windows.Forms.TreeNodeCollection nodes, bool checkedState)
		{
			foreach ( System.Windows.Forms.TreeNode node in nodes )
			{
				// Children are set before their parent, and every change raises AfterCheck and
				// thus OptionChanged.
				SetChecked(node.Nodes, checkedState);
				node.Checked = checkedState;
			}
		}
		#endregion

		#region private void CheckBoxSetDirty(object sender, System.EventArgs e)
		/// <summary>
		/// Forwards a generic change notification through RaiseOptionChanged.
		/// </summary>
		private void CheckBoxSetDirty(object sender, System.EventArgs e)
		{
			this.RaiseOptionChanged(EventArgs.Empty);
		}
		#endregion

		#region raise protected virtual void RaiseOptionChanged(System.EventArgs e)
		/// <summary>
		/// Raises OptionChanged event
		/// </summary>
		/// <param name="e"></param>
		protected virtual void RaiseOptionChanged(System.EventArgs e)
		{
			// AfterCheck invokes the delegate directly rather than calling this method, so an
			// override here does not see check changes.
			if( this._OptionChanged != null ) this._OptionChanged(this, e);
		}
		#endregion
		#endregion
		#region private void mnuRevertSelection_Click(object sender, System.EventArgs e)
		private void mnuRevertSelection_Click(object sender, System.EventArgs e)
		{
			// Acts on the selected node, which left and right clicks both set; when no node is
			// selected, nothing happens.
			if ( this.treeFolders.SelectedNode != null )
			{
				this.treeFolders.SelectedNode.RevertCheckedAll();
			}
		}
		#endregion
		#region private void OnMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
		private void OnMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Menu captions are refreshed on every opening; an empty lookup keeps the designer
			// text.
			string valueCheck = this.Localization.GetValue("OptionsFolders", "MenuCheck");
			string valueUncheck = this.Localization.GetValue("OptionsFolders", "MenuUncheck");
			string valueRevert = this.Localization.GetValue("OptionsFolders", "MenuRevert");

			if ( !string.IsNullOrEmpty(valueCheck) ) this.mnuCheckAll.Text = valueCheck;
			if ( !string.IsNullOrEmpty(valueUncheck) ) this.mnuUnCheckAll.Text = valueUncheck;
			if ( !string.IsNullOrEmpty(valueRevert) ) this.mnuRevertSelection.Text = valueRevert;
		}
		#endregion
		#region private void OnMenuUnCheckAll(object sender, System.EventArgs e)
		private void OnMenuUnCheckAll(object sender, System.EventArgs e)
		{
			// Passes false for uncheck; OnMenuCheckAll passes true.
			if( this.treeFolders.SelectedNode != null ) treeFolders.SelectedNode.CheckedAll(false);
		}
		#endregion
		#region private void OnMenuCheckAll(object sender, System.EventArgs e)
		private void OnMenuCheckAll(object sender, System.EventArgs e)
		{
			if( this.treeFolders.SelectedNode != null ) treeFolders.SelectedNode.CheckedAll(true);
		}
		#endregion


		//IVisualPanel
		#region public void SaveSettings(Config config)
		/// <summary>
		/// Save settings and set config
		/// </summary>
		/// <param name="config">Configuration object</param>
		public void SaveSettings(Config config)
		{
			// The config argument is not used; the values are written into the FolderItemConfig
			// objects held in the node Tags.
			this.ApplyFolderSettings(this.treeFolders.Nodes);
		}
		#endregion
		#region public void LoadSettings(Config config)
		/// <summary>
		/// Starts loading dialog settings based on config object
		/// </summary>
		/// <param name="config">Configuration object</param>
		public void LoadSettings(Config config)
		{
		}
		#endregion


		//methods
		#region private void PublishFolders(System.Windows.Forms.TreeNodeCollection nodes)
		private delegate void PublishFoldersAsync(System.Windows.Forms.TreeNodeCollection nodes);
		/// <summary>
		/// Runs on the UI thread through BeginInvoke; BeginUpdate and EndUpdate suppress repainting
		/// while the placeholder is replaced.
		/// </summary>
		private void PublishFolders(System.Windows.Forms.TreeNodeCollection nodes)
		{
			this.treeFolders.BeginUpdate();
			this.treeFolders.Nodes.Clear();
			// A TreeNode can belong to only one collection, so the nodes are copied out and the
			// source cleared before AddRange; adding them while still parented would throw.
			System.Windows.Forms.TreeNode[] newNodes = new System.Windows.Forms.TreeNode[nodes.Count];
			// j holds the count taken before nodes.Clear empties the source collection.
			int i = 0, j = nodes.Count;
			while ( i < j )
			{
				newNodes[i] = nodes[i];
				i++;
			}
			nodes.Clear();
			this.treeFolders.Nodes.AddRange(newNodes);
			// Reorders the nodes, which were added in Outlook's enumeration order.
			this.treeFolders.Sort();
			this.treeFolders.EndUpdate();
			this.treeFolders.Enabled = true;
		}
		#endregion
		#region private void ApplyFolderSettings(System.Windows.Forms.TreeNodeCollection collection)
		/// <summary>
		/// Walks the whole tree depth-first and copies each tagged node's check state into the
		/// config object it carries.
		/// </summary>
		private void ApplyFolderSettings(System.Windows.Forms.TreeNodeCollection collection)
		{
			foreach( System.Windows.Forms.TreeNode node in collection )
			{
				if ( node.Tag != null)
				{
					// For example, a config with MonitorNew false and ScanForUnread true on an
					// unchecked node is left alone, while a checked node sets all three flags to
					// true.
					FolderItemConfig folderConfig = (FolderItemConfig)node.Tag;
					if ( folderConfig.MonitorNew != node.Checked )
					{
						// The three flags are written together only when the check differs from
						// MonitorNew; a folder whose ScanForUnread or MonitorChanges already
						// differs keeps that mismatch if its check is unchanged.
						folderConfig.MonitorNew = folderConfig.ScanForUnread = folderConfig.MonitorChanges = node.Checked;
					}
				}

				// Children of untagged nodes are also visited, so tagged folders under a gray
				// parent are saved.
				this.ApplyFolderSettings(node.Nodes);
			}
		}
		#endregion
		#region private void LoadFolders_Thread(object data)
		private void LoadFolders_Thread(object data)
		{
			// Nodes are built under a detached TreeNode so the worker thread never touches the
			// control; PublishFolders moves them into the tree on the UI thread.
			System.Windows.Forms.TreeNodeCollection nodes = new System.Windows.Forms.TreeNode().Nodes;

			try
			{
				this.LoadFolders(nodes, (Microsoft.Office.Interop.Outlook.Folders)data);
				// BeginInvoke queues PublishFolders on the UI thread and returns at once; the
				// detached collection is handed over as its single argument.
				this.BeginInvoke(new PublishFoldersAsync(this.PublishFolders), new object[] {nodes} );
			}
			catch ( System.Exception ex )
			{
				// Any exception other than a per-folder COMException lands here, so nothing is
				// published and the tree stays disabled with only the loading placeholder.
				Logger.Log(ex);
			}
		}
		#endregion
		#region public void LoadFolders(Microsoft.Office.Interop.Outlook.Folders folders)
		public void LoadFolders(Microsoft.Office.Interop.Outlook.Folders folders)
		{
			this.treeFolders.BeginUpdate();
			this.treeFolders.Nodes.Clear();
			// The placeholder has no Tag, so BeforeCheck keeps it from being checked.
			this.treeFolders.Nodes.Add(this.Localization.GetValue("OptionsFolders", "lblLoading"));
			this.treeFolders.EndUpdate();
			// PublishFolders re-enables the tree once the worker thread has finished.
			this.treeFolders.Enabled = false;
			// The Outlook Folders object travels as the work item's state, and the worker thread
			// reads it.
			System.Threading.ThreadPool.QueueUserWorkItem( new WaitCallback(this.LoadFolders_Thread), folders );
		}
		#endregion
		#region private int LoadFolders(System.Windows.Forms.TreeNodeCollection parentCollection, Microsoft.Office.Interop.Outlook.Folders folders)
		/// <summary>
		/// Returns the number of tagged folders in this subtree, which the caller uses to decide
		/// whether to drop an untagged parent.
		/// </summary>
		private int LoadFolders(System.Windows.Forms.TreeNodeCollection parentCollection, Microsoft.Office.Interop.Outlook.Folders folders)
		{
			int items = 0;

			// The worker's collection is new, so this only matters if a populated collection is
			// passed.
			this.ClearNodes(parentCollection);

			// Each folder has its own try block, so a COMException skips only that folder and the
			// loop continues. A node already added before the exception stays in the collection as
			// far as it was built.
			foreach( Microsoft.Office.Interop.Outlook.MAPIFolder folder in folders )
			{
				try
				{
					string folderName = folder.Name;

					System.Windows.Forms.TreeNode node = parentCollection.Add(folderName);

					// The config is fetched for every folder, gray ones included, because
					// MonitorNew sets the check state of every node.
					FolderItemConfig folderConfig = Connect.Config.GetFolderConfiguration(folder);
					if ( (Microsoft.Office.Interop.Outlook.OlItemType.olMailItem == folder.DefaultItemType) ||
						( Microsoft.Office.Interop.Outlook.OlItemType.olPostItem == folder.DefaultItemType) ||
						( Microsoft.Office.Interop.Outlook.OlItemType.olTaskItem == folder.DefaultItemType) ||
						( Microsoft.Office.Interop.Outlook.OlItemType.olAppointmentItem == folder.DefaultItemType)
						)
					{
						++items;
						node.Tag = folderConfig;
						// Index 1 in imgPageTree marks monitorable folder types; index 0 is used
						// for the gray, untagged ones.
						node.SelectedImageIndex = node.ImageIndex = 1;
					}
					else
					{
						node.SelectedImageIndex = node.ImageIndex = 0; 
						node.ForeColor = Color.Gray;
					}

					// A mismatch is only logged; the checkbox always follows MonitorNew.
					if ( folderConfig.MonitorNew != folderConfig.ScanForUnread )
					{
						Logger.Log("Folder settings does not match: {0}", folder.Name);
					}

					if ( !folderConfig.UnreadDBUpdated && folderConfig.ScanForUnread )
					{
						Logger.Log("Folder has not been updated: {0}", folder.Name);
					}
					
					// The node is not yet in the control here, so BeforeCheck does not veto
					// checking an untagged node.
					node.Checked = folderConfig.MonitorNew;

					// Builds the children under this node before deciding whether the node itself
					// is kept.
					int subItems = LoadFolders(node.Nodes, folder.Folders);
					items += subItems;
					// items counts tagged folders in this subtree. An untagged folder with no
					// tagged descendant is dropped: a gray folder with two gray children returns 0
					// and is removed, but one with a single mail child stays as a gray parent.
					if ( subItems == 0 && node.Tag == null ) node.Remove();
				}
				catch(System.Runtime.InteropServices.COMException comEx)
				{
					Logger.Log(comEx);
				}
			}

			// Zero when folders is empty or when no folder in it, or beneath it, has a monitorable
			// type.
			return items;
		}
		#endregion
		#region private void ClearNodes(System.Windows.Forms.TreeNodeCollection collection)
		/// <summary>
		/// Depth-first: the tags below are nulled before this level's collection is cleared.
		/// </summary>
		private void ClearNodes(System.Windows.Forms.TreeNodeCollection collection)
		{
			foreach ( TreeNode node in collection)
			{
				node.Tag	=	null;
				this.ClearNodes(node.Nodes);
			}
			collection.Clear();
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Public, and returned through Panel.
		/// </summary>
		public System.Windows.Forms.Panel pnlFolders;
		private System.Windows.Forms.Label lblFolderMonitor;
		private System.Windows.Forms.Label lblSelectFolders;
		private System.Windows.Forms.PictureBox picFolders;
		/// <summary>
		/// Public tree whose AfterCheck, BeforeCheck and NodeMouseClick handlers are wired in
		/// InitializeComponent.
		/// </summary>
		public System.Windows.Forms.TreeView treeFolders;
		/// <summary>
		/// Public localization component whose IniFile is set in InitializeComponent.
		/// </summary>
		public CysaRix.Windows.Forms.Localization.LocalizationComponent localize;
		private System.Windows.Forms.ImageList imgPageTree;
		private System.Windows.Forms.ContextMenuStrip popupTree;
		private System.Windows.Forms.ToolStripMenuItem mnuRevertSelection;
		private System.Windows.Forms.ToolStripMenuItem mnuUnCheckAll;
		private System.Windows.Forms.ToolStripMenuItem mnuCheckAll;
		private System.Windows.Forms.ToolStripSeparator mnuSeparator0;
		
		/// <summary>
		/// Initializes all components
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(userControlOptionsFolders));
			this.pnlFolders = new System.Windows.Forms.Panel();
			this.lblFolderMonitor = new System.Windows.Forms.Label();
			this.lblSelectFolders = new System.Windows.Forms.Label();
			this.picFolders = new System.Windows.Forms.PictureBox();
			this.treeFolders = new System.Windows.Forms.TreeView();
			this.popupTree = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuRevertSelection = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSeparator0 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuUnCheckAll = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCheckAll = new System.Windows.Forms.ToolStripMenuItem();
			this.imgPageTree = new System.Windows.Forms.ImageList(this.components);
			this.localize = new CysaRix.Windows.Forms.Localization.LocalizationComponent(this.components);
			this.pnlFolders.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picFolders)).BeginInit();
			this.popupTree.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.localize)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlFolders
			// 
			this.pnlFolders.BackColor = System.Drawing.Color.Transparent;
			this.pnlFolders.Controls.Add(this.lblFolderMonitor);
			this.pnlFolders.Controls.Add(this.lblSelectFolders);
			this.pnlFolders.Controls.Add(this.picFolders);
			this.pnlFolders.Controls.Add(this.treeFolders);
			this.pnlFolders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.localize.SetLocalizationKey(this.pnlFolders, "");
			this.localize.SetLocalizationSection(this.pnlFolders, "OptionsFolders");
			this.pnlFolders.Location = new System.Drawing.Point(0, 0);
			this.pnlFolders.Name = "pnlFolders";
			this.pnlFolders.Size = new System.Drawing.Size(357, 340);
			this.pnlFolders.TabIndex = 0;
			// 
			// lblFolderMonitor
			// 
			this.lblFolderMonitor.AutoSize = true;
			this.lblFolderMonitor.BackColor = System.Drawing.Color.Transparent;
			this.lblFolderMonitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblFolderMonitor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.localize.SetLocalizationKey(this.lblFolderMonitor, "lblFolderMonitor");
			this.localize.SetLocalizationSection(this.lblFolderMonitor, "OptionsFolders");
			this.lblFolderMonitor.Location = new System.Drawing.Point(16, 17);
			this.lblFolderMonitor.Name = "lblFolderMonitor";
			this.lblFolderMonitor.Size = new System.Drawing.Size(99, 13);
			this.lblFolderMonitor.TabIndex = 0;
			this.lblFolderMonitor.Text = "Folders Monitoring";
			this.lblFolderMonitor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSelectFolders
			// 
			this.lblSelectFolders.AutoSize = true;
			this.lblSelectFolders.BackColor = System.Drawing.Color.Transparent;
			this.lblSelectFolders.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblSelectFolders.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.localize.SetLocalizationKey(this.lblSelectFolders, "lblSelectFolders");
			this.localize.SetLocalizationSection(this.lblSelectFolders, "OptionsFolders");
			this.lblSelectFolders.Location = new System.Drawing.Point(57, 38);
			this.lblSelectFolders.Name = "lblSelectFolders";
			this.lblSelectFolders.Size = new System.Drawing.Size(169, 13);
			this.lblSelectFolders.TabIndex = 1;
			this.lblSelectFolders.Text = "Select &folders to be monitored.";
			this.lblSelectFolders.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picFolders
			// 
			this.picFolders.BackColor = System.Drawing.Color.Transparent;
			this.picFolders.Image = ((System.Drawing.Image)(resources.GetObject("picFolders.Image")));
			this.picFolders.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.localize.SetLocalizationKey(this.picFolders, "");
			this.localize.SetLocalizationSection(this.picFolders, "OptionsFolders");
			this.picFolders.Location = new System.Drawing.Point(19, 38);
			this.picFolders.Name = "picFolders";
			this.picFolders.Size = new System.Drawing.Size(32, 32);
			this.picFolders.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFolders.TabIndex = 28;
			this.picFolders.TabStop = false;
			// 
			// treeFolders
			// 
			this.treeFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeFolders.CheckBoxes = true;
			this.treeFolders.ContextMenuStrip = this.popupTree;
			this.treeFolders.ImageIndex = 0;
			this.treeFolders.ImageList = this.imgPageTree;
			this.localize.SetLocalizationKey(this.treeFolders, "");
			this.localize.SetLocalizationSection(this.treeFolders, "OptionsFolders");
			this.treeFolders.Location = new System.Drawing.Point(72, 62);
			this.treeFolders.Name = "treeFolders";
			this.treeFolders.SelectedImageIndex = 0;
			this.treeFolders.Size = new System.Drawing.Size(266, 259);
			this.treeFolders.TabIndex = 1;
			this.treeFolders.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeFolders_AfterCheck);
			this.treeFolders.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeFolders_NodeMouseClick);
			this.treeFolders.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeFolders_BeforeCheck);
			// 
			// popupTree
			// 
			this.popupTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRevertSelection,
            this.mnuSeparator0,
            this.mnuUnCheckAll,
            this.mnuCheckAll});
			this.localize.SetLocalizationKey(this.popupTree, "popupTree");
			this.popupTree.Name = "popupTree";
			this.popupTree.Size = new System.Drawing.Size(164, 76);
			this.popupTree.Opening += new System.ComponentModel.CancelEventHandler(this.OnMenuOpening);
			// 
			// mnuRevertSelection
			// 
			this.mnuRevertSelection.Name = "mnuRevertSelection";
			this.mnuRevertSelection.Size = new System.Drawing.Size(163, 22);
			this.mnuRevertSelection.Text = "&Revert selection";
			this.mnuRevertSelection.Click += new System.EventHandler(this.mnuRevertSelection_Click);
			// 
			// mnuSeparator0
			// 
			this.mnuSeparator0.Name = "mnuSeparator0";
			this.mnuSeparator0.Size = new System.Drawing.Size(160, 6);
			// 
			// mnuUnCheckAll
			// 
			this.mnuUnCheckAll.Name = "mnuUnCheckAll";
			this.mnuUnCheckAll.Size = new System.Drawing.Size(163, 22);
			this.mnuUnCheckAll.Text = "&UnCheck all";
			this.mnuUnCheckAll.Click += new System.EventHandler(this.OnMenuUnCheckAll);
			// 
			// mnuCheckAll
			// 
			this.mnuCheckAll.Name = "mnuCheckAll";
			this.mnuCheckAll.Size = new System.Drawing.Size(163, 22);
			this.mnuCheckAll.Text = "&Check all";
			this.mnuCheckAll.Click += new System.EventHandler(this.OnMenuCheckAll);
			// 
			// imgPageTree
			// 
			this.imgPageTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgPageTree.ImageStream")));
			this.imgPageTree.TransparentColor = System.Drawing.Color.Transparent;
			this.imgPageTree.Images.SetKeyName(0, "");
			this.imgPageTree.Images.SetKeyName(1, "");
			// 
			// localize
			// 
			this.localize.IniFile = "en-US.ini";
			// 
			// userControlOptionsFolders
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlFolders);
			this.localize.SetLocalizationKey(this, "");
			this.localize.SetLocalizationSection(this, "OptionsFolders");
			this.Name = "userControlOptionsFolders";
			this.Size = new System.Drawing.Size(357, 340);
			this.pnlFolders.ResumeLayout(false);
			this.pnlFolders.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picFolders)).EndInit();
			this.popupTree.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.localize)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
