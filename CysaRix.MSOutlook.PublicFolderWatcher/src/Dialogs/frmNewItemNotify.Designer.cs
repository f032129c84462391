#pragma warning disable 1591, 0108
using CysaRix.MSOutlook.PublicFolderWatcher.Utils;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
	partial class frmNewItemNotify
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.LinkLabel lblFolder;
		private TextLabel lblFrom;
		private TextLabel lblSubject;
		private System.Windows.Forms.PictureBox pictMailIcon;
		private System.Windows.Forms.Timer timerMoving;
		private controlCloseButton btnCloseButton;
		private System.Windows.Forms.Label lblEdited;
		private controlImageButton btnMarkAsRead;
		private controlImageButton btnSpamMessage;
		private CysaRix.Windows.Forms.Localization.LocalizationComponent localize;
		private System.Windows.Forms.ToolTip tooltips;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Logger.Log("Notifier disposed.");

				if (components != null)
				{
					components.Dispose();
				}
				if (this.timerMoving != null)
				{
					this.timerMoving.Dispose();
					this.timerMoving = null;
				}
				if (this.tooltips != null)
				{
					this.tooltips.Dispose();
					this.tooltips = null;
				}
				if (this.pictMailIcon != null)
				{
					this.pictMailIcon.Dispose();
					this.pictMailIcon = null;
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewItemNotify));
			this.lblFolder = new System.Windows.Forms.LinkLabel();
			this.lblFrom = new CysaRix.MSOutlook.PublicFolderWatcher.Dialogs.frmNewItemNotify.TextLabel();
			this.lblSubject = new CysaRix.MSOutlook.PublicFolderWatcher.Dialogs.frmNewItemNotify.TextLabel();
			this.timerMoving = new System.Windows.Forms.Timer(this.components);
			this.btnCloseButton = new controlCloseButton();
			this.tooltips = new System.Windows.Forms.ToolTip(this.components);
			this.btnMarkAsRead = new controlImageButton();
			this.pictMailIcon = new System.Windows.Forms.PictureBox();
			this.btnSpamMessage = new controlImageButton();
			this.lblEdited = new System.Windows.Forms.Label();
			this.localize = new CysaRix.Windows.Forms.Localization.LocalizationComponent(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pictMailIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.localize)).BeginInit();
			this.SuspendLayout();
			resources.ApplyResources(this.lblFolder, "lblFolder");
			this.lblFolder.BackColor = System.Drawing.Color.Transparent;
			this.lblFolder.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblFolder.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblFolder.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.localize.SetLocalizationKey(this.lblFolder, "");
			this.localize.SetLocalizationSection(this.lblFolder, "NewItemNotify");
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.VisitedLinkColor = System.Drawing.Color.Blue;
			this.lblFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFolder_LinkClicked);
			this.lblFolder.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ProcessMouseUp);

			resources.ApplyResources(this.lblFrom, "lblFrom");
			this.lblFrom.BackColor = System.Drawing.Color.Transparent;
			this.lblFrom.Cursor = System.Windows.Forms.Cursors.Default;
			this.localize.SetLocalizationKey(this.lblFrom, "");
			this.localize.SetLocalizationSection(this.lblFrom, "NewItemNotify");
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ProcessMouseUp);

			resources.ApplyResources(this.lblSubject, "lblSubject");
			this.lblSubject.BackColor = System.Drawing.Color.Transparent;
			this.lblSubject.Cursor = System.Windows.Forms.Cursors.Default;
			this.localize.SetLocalizationKey(this.lblSubject, "");
			this.localize.SetLocalizationSection(this.lblSubject, "NewItemNotify");
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ProcessMouseUp);

			this.timerMoving.Tick += new System.EventHandler(this.timerMoving_Tick);
			this.btnCloseButton.BackColor = System.Drawing.Color.Transparent;
			this.btnCloseButton.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.localize.SetLocalizationKey(this.btnCloseButton, "");
			this.localize.SetLocalizationSection(this.btnCloseButton, "NewItemNotify");
			resources.ApplyResources(this.btnCloseButton, "btnCloseButton");
			this.btnCloseButton.Name = "btnCloseButton";
			this.btnCloseButton.Click += new System.EventHandler(this.pnlCloseButton_Click);
			this.btnCloseButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ProcessMouseUp);

			resources.ApplyResources(this.btnMarkAsRead, "btnMarkAsRead");
			this.btnMarkAsRead.BackColor = System.Drawing.Color.Transparent;
			this.btnMarkAsRead.BorderColor = System.Drawing.Color.Gray;
			this.btnMarkAsRead.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnMarkAsRead.ForeColor = System.Drawing.Color.Moccasin;
			this.btnMarkAsRead.Image = ((System.Drawing.Image)(resources.GetObject("btnMarkAsRead.Image")));
			this.btnMarkAsRead.ImageTransperentColor = System.Drawing.Color.Transparent;
			this.localize.SetLocalizationKey(this.btnMarkAsRead, "");
			this.localize.SetLocalizationSection(this.btnMarkAsRead, "NewItemNotify");
			this.btnMarkAsRead.Name = "btnMarkAsRead";
			this.btnMarkAsRead.Click += new System.EventHandler(this.btnMarkAsRead_Click);

			this.pictMailIcon.BackColor = System.Drawing.Color.Transparent;
			this.pictMailIcon.Cursor = System.Windows.Forms.Cursors.Hand;
			this.localize.SetLocalizationKey(this.pictMailIcon, "");
			this.localize.SetLocalizationSection(this.pictMailIcon, "NewItemNotify");
			resources.ApplyResources(this.pictMailIcon, "pictMailIcon");
			this.pictMailIcon.Name = "pictMailIcon";
			this.pictMailIcon.TabStop = false;
			this.pictMailIcon.Click += new System.EventHandler(this.pictMailIcon_Click);
			this.pictMailIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ProcessMouseUp);
			resources.ApplyResources(this.btnSpamMessage, "btnSpamMessage");
			this.btnSpamMessage.BackColor = System.Drawing.Color.Transparent;
			this.btnSpamMessage.BorderColor = System.Drawing.Color.Gray;
			this.btnSpamMessage.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnSpamMessage.ForeColor = System.Drawing.Color.Moccasin;
			this.btnSpamMessage.Image = global::CysaRix.MSOutlook.PublicFolderWatcher.Properties.Resources.cleanup16;
			this.btnSpamMessage.ImageTransperentColor = System.Drawing.Color.Magenta;
			this.localize.SetLocalizationKey(this.btnSpamMessage, "");
			this.localize.SetLocalizationSection(this.btnSpamMessage, "NewItemNotify");
			this.btnSpamMessage.Name = "btnSpamMessage";
			this.btnSpamMessage.Click += new System.EventHandler(this.btnSpamMessage_Click);
			this.lblEdited.BackColor = System.Drawing.Color.Transparent;
			this.lblEdited.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.lblEdited, "lblEdited");
			this.lblEdited.ForeColor = System.Drawing.Color.Salmon;
			this.localize.SetLocalizationKey(this.lblEdited, "lblEdited");
			this.localize.SetLocalizationSection(this.lblEdited, "NewItemNotify");
			this.lblEdited.Name = "lblEdited";

			this.localize.IniFile = "en-US.ini";
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.Controls.Add(this.btnSpamMessage);
			this.Controls.Add(this.btnMarkAsRead);
			this.Controls.Add(this.btnCloseButton);
			this.Controls.Add(this.pictMailIcon);
			this.Controls.Add(this.lblSubject);
			this.Controls.Add(this.lblFrom);
			this.Controls.Add(this.lblFolder);
			this.Controls.Add(this.lblEdited);
			this.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.localize.SetLocalizationKey(this, "frmNewItemNotify");
			this.localize.SetLocalizationSection(this, "NewItemNotify");
			this.Name = "frmNewItemNotify";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ProcessMouseUp);
			((System.ComponentModel.ISupportInitialize)(this.pictMailIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.localize)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}
}

#pragma warning restore 1591, 0108
