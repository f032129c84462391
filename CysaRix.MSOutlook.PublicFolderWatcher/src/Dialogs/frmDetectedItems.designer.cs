using CysaRix.MSOutlook.PublicFolderWatcher.Localization;
using CysaRix.Windows.Forms.Localization;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
  public class frmDetectedItems : System.Windows.Forms.Form, ILocalizationSupport
  {
    #region class vars

    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Label lblInfo;
    private System.Windows.Forms.Label lblUnReadPosts;
    private System.Windows.Forms.GroupBox grpStatistics;
    private System.Windows.Forms.Label lblInNonVisible;
    private System.Windows.Forms.Label lblOutsideVisible;
    private System.Windows.Forms.Label lblChangesRate;
    private System.Windows.Forms.Label lblFolderWithChanges;
    private System.Windows.Forms.Label lblItemsChanged;
    private System.Windows.Forms.Button btnEnable;
    private System.Windows.Forms.Button btnIgnore;
    private System.Windows.Forms.Button btnLater;
    private System.Windows.Forms.ToolTip toolTipProvider;
    private System.Windows.Forms.Label lblRate;
    private System.Windows.Forms.Label lblFolders;
    private System.Windows.Forms.Label lblItemsCount;
    private CysaRix.Windows.Forms.Localization.LocalizationComponent localize;
    private static readonly string S_SECTION = "PostsMonitor";

    #endregion

    public LocalizationComponent Localization
    {
      get { return localize; }
    }

    #region constructor and event handlers
    
    public frmDetectedItems(int items, 
                            int itemsOutside, 
                            int folders, 
                            double rate)
    {
      InitializeComponent();
      this.TopMost = true;
      // The culture file is applied first, so the counts below are not replaced by captions.
      this.Localization.IniFile = Connect.Config.UICultureName;
      lblFolders.Text = folders.ToString();
      lblInNonVisible.Text = itemsOutside.ToString();
      lblItemsCount.Text = items.ToString();
      lblRate.Text = rate.ToString("0.0");

      LocalizationComponent loc = this.Localization;

      toolTipProvider.SetToolTip(lblOutsideVisible, loc.GetValue(S_SECTION, "tooltip1", Properties.Resources.ReadDbOutsideVisible));
      toolTipProvider.SetToolTip(lblItemsChanged, loc.GetValue(S_SECTION, "tooltip2", Properties.Resources.ReadDbItemsChanged));
      toolTipProvider.SetToolTip(btnEnable, loc.GetValue(S_SECTION, "tooltip3", Properties.Resources.ReadDbEnableButton));
      toolTipProvider.SetToolTip(btnIgnore, loc.GetValue(S_SECTION, "tooltip4", Properties.Resources.ReadDbIgnoreButton));
      toolTipProvider.SetToolTip(btnLater, loc.GetValue(S_SECTION, "tooltip5", Properties.Resources.ReadDbLaterButton));
    }

    private void OnButtonClick(object sender, EventArgs e)
    {
      this.Close();
    }
    
    #endregion

    #region IDisposable

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Windows Forms Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetectedItems));
      this.lblInfo = new System.Windows.Forms.Label();
      this.lblUnReadPosts = new System.Windows.Forms.Label();
      this.grpStatistics = new System.Windows.Forms.GroupBox();
      this.lblRate = new System.Windows.Forms.Label();
      this.lblFolders = new System.Windows.Forms.Label();
      this.lblInNonVisible = new System.Windows.Forms.Label();
      this.lblItemsCount = new System.Windows.Forms.Label();
      this.lblOutsideVisible = new System.Windows.Forms.Label();
      this.lblChangesRate = new System.Windows.Forms.Label();
      this.lblFolderWithChanges = new System.Windows.Forms.Label();
      this.lblItemsChanged = new System.Windows.Forms.Label();
      this.btnEnable = new System.Windows.Forms.Button();
      this.btnIgnore = new System.Windows.Forms.Button();
      this.btnLater = new System.Windows.Forms.Button();
      this.toolTipProvider = new System.Windows.Forms.ToolTip(this.components);
      this.localize = new CysaRix.Windows.Forms.Localization.LocalizationComponent(this.components);
      this.grpStatistics.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.localize)).BeginInit();
      this.SuspendLayout();
      // 
      // lblInfo
      // 
      resources.ApplyResources(this.lblInfo, "lblInfo");
      this.lblInfo.BackColor = System.Drawing.Color.Transparent;
      this.localize.SetLocalizationKey(this.lblInfo, "lblInfo");
      this.localize.SetLocalizationSection(this.lblInfo, "PostsMonitor");
      this.lblInfo.Name = "lblInfo";
      // 
      // lblUnReadPosts
      // 
      resources.ApplyResources(this.lblUnReadPosts, "lblUnReadPosts");
      this.lblUnReadPosts.BackColor = System.Drawing.Color.Transparent;
      this.localize.SetLocalizationKey(this.lblUnReadPosts, "lblUnReadPosts");
      this.localize.SetLocalizationSection(this.lblUnReadPosts, "PostsMonitor");
      this.lblUnReadPosts.Name = "lblUnReadPosts";
      // 
      // grpStatistics
      // 
      resources.ApplyResources(this.grpStatistics, "grpStatistics");
      this.grpStatistics.Controls.Add(this.lblRate);
      this.grpStatistics.Controls.Add(this.lblFolders);
      this.grpStatistics.Controls.Add(this.lblInNonVisible);
      this.grpStatistics.Controls.Add(this.lblItemsCount);
      this.grpStatistics.Controls.Add(this.lblOutsideVisible);
      this.grpStatistics.Controls.Add(this.lblChangesRate);
      this.grpStatistics.Controls.Add(this.lblFolderWithChanges);
      this.grpStatistics.Controls.Add(this.lblItemsChanged);
      this.localize.SetLocalizationKey(this.grpStatistics, "grpStatistics");
      this.localize.SetLocalizationSection(this.grpStatistics, "PostsMonitor");
      this.grpStatistics.Name = "grpStatistics";
      this.grpStatistics.TabStop = false;
      // 
      // lblRate
      // 
      resources.ApplyResources(this.lblRate, "lblRate");
      this.lblRate.BackColor = System.Drawing.Color.Transparent;
      this.localize.SetLocalizationKey(this.lblRate, "lblRate");
      this.localize.SetLocalizationSection(this.lblRate, "PostsMonitor");
      this.lblRate.Name = "lblRate";
      // 
      // lblFolders
      // 
      resources.ApplyResources(this.lblFolders, "lblFolders");
      this.lblFolders.BackColor = System.Drawing.Color.Transparent;
      this.localize.SetLocalizationKey(this.lblFolders, "lblFolders");
      this.localize.SetLocalizationSection(this.lblFolders, "PostsMonitor");
      this.lblFolders.Name = "lblFolders";
      // 
      // lblInNonVisible
      // 
      resources.ApplyResources(this.lblInNonVisible, "lblInNonVisible");
      this.lblInNonVisible.BackColor = System.Drawing.Color.Transparent;
      this.localize.SetLocalizationKey(this.lblInNonVisible, "lblInNonVisible");
      this.localize.SetLocalizationSection(this.lblInNonVisible, "PostsMonitor");
      this.lblInNonVisible.Name = "lblInNonVisible";
      // 
      // lblItemsCount
      // 
      resources.ApplyResources(this.lblItemsCount, "lblItemsCount");
      this.lblItemsCount.BackColor = System.Drawing.Color.Transparent;
      this.localize.SetLocalizationKey(this.lblItemsCount, "lblItemsCount");
      this.localize.SetLocalizationSection(this.lblItemsCount, "PostsMonitor");
      this.lblItemsCount.Name = "lblItemsCount";
      // 
      // lblOutsideVisible
      // 
      resources.ApplyResources(this.lblOutsideVisible, "lblOutsideVisible");
      this.lblOutsideVisible.BackColor = System.Drawing.Color.Transparent;
      this.localize.SetLocalizationKey(this.lblOutsideVisible, "lblOutsideVisible");
      this.localize.SetLocalizationSection(this.lblOutsideVisible, "PostsMonitor");
      this.lblOutsideVisible.Name = "lblOutsideVisible";
      // 
      // lblChangesRate
      // 
      resources.ApplyResources(this.lblChangesRate, "lblChangesRate");
      this.lblChangesRate.BackColor = System.Drawing.Color.Transparent;
      this.localize.SetLocalizationKey(this.lblChangesRate, "lblChangesRate");
      this.localize.SetLocalizationSection(this.lblChangesRate, "PostsMonitor");
      this.lblChangesRate.Name = "lblChangesRate";
      // 
      // lblFolderWithChanges
      // 
      resources.ApplyResources(this.lblFolderWithChanges, "lblFolderWithChanges");
      this.lblFolderWithChanges.BackColor = System.Drawing.Color.Transparent;
      this.localize.SetLocalizationKey(this.lblFolderWithChanges, "lblFolderWithChanges");
      this.localize.SetLocalizationSection(this.lblFolderWithChanges, "PostsMonitor");
      this.lblFolderWithChanges.Name = "lblFolderWithChanges";
      // 
      // lblItemsChanged
      // 
      resources.ApplyResources(this.lblItemsChanged, "lblItemsChanged");
      this.lblItemsChanged.BackColor = System.Drawing.Color.Transparent;
      this.localize.SetLocalizationKey(this.lblItemsChanged, "lblItemsChanged");
      this.localize.SetLocalizationSection(this.lblItemsChanged, "PostsMonitor");
      this.lblItemsChanged.Name = "lblItemsChanged";
      // 
      // btnEnable
      // 
      resources.ApplyResources(this.btnEnable, "btnEnable");
      this.btnEnable.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.localize.SetLocalizationKey(this.btnEnable, "btnEnable");
      this.localize.SetLocalizationSection(this.btnEnable, "PostsMonitor");
      this.btnEnable.Name = "btnEnable";
      this.btnEnable.UseVisualStyleBackColor = true;
      this.btnEnable.Click += new System.EventHandler(this.OnButtonClick);
      // 
      // btnIgnore
      // 
      resources.ApplyResources(this.btnIgnore, "btnIgnore");
      this.btnIgnore.DialogResult = System.Windows.Forms.DialogResult.Abort;
      this.localize.SetLocalizationKey(this.btnIgnore, "btnIgnore");
      this.localize.SetLocalizationSection(this.btnIgnore, "PostsMonitor");
      this.btnIgnore.Name = "btnIgnore";
      this.btnIgnore.UseVisualStyleBackColor = true;
      this.btnIgnore.Click += new System.EventHandler(this.OnButtonClick);
      // 
      // btnLater
      // 
      resources.ApplyResources(this.btnLater, "btnLater");
      this.btnLater.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.localize.SetLocalizationKey(this.btnLater, "btnLater");
      this.localize.SetLocalizationSection(this.btnLater, "PostsMonitor");
      this.btnLater.Name = "btnLater";
      this.btnLater.UseVisualStyleBackColor = true;
      this.btnLater.Click += new System.EventHandler(this.OnButtonClick);
      // 
      // localize
      // 
      this.localize.IniFile = "en-US.ini";
      // 
      // frmDetectedItems
      // 
      this.AcceptButton = this.btnEnable;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnLater;
      this.Controls.Add(this.btnLater);
      this.Controls.Add(this.btnIgnore);
      this.Controls.Add(this.btnEnable);
      this.Controls.Add(this.grpStatistics);
      this.Controls.Add(this.lblUnReadPosts);
      this.Controls.Add(this.lblInfo);
      this.DoubleBuffered = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.localize.SetLocalizationKey(this, "frmDetectedItems");
      this.localize.SetLocalizationSection(this, "PostsMonitor");
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmDetectedItems";
      this.grpStatistics.ResumeLayout(false);
      this.grpStatistics.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.localize)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
