/*
 * Shows a modal report of an unhandled exception and tells the caller whether the user chose
 * Ignore. ProcessException logs the error, then under a static lock builds this form, shows it and
 * disposes it. The constructor writes the whole exception chain into a read-only text box that
 * starts hidden. It then collapses the form to the message and buttons. The Details button reveals
 * that box and turns the form into a resizable window. Ignore is both the accept and the cancel
 * button, and the shutdown button starts hidden, so Enter and Esc both end the dialog with Ignore.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using CysaRix.MSOutlook.PublicFolderWatcher.Common;
using CysaRix.MSOutlook.PublicFolderWatcher.Localization;
using CysaRix.MSOutlook.PublicFolderWatcher.Utils;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
	/// <summary>
	/// Summary description for frmExceptionHandling.
	/// </summary>
	public class frmExceptionHandling : Form, ILocalizationSupport
	{
		#region constructors
		public frmExceptionHandling(string appName, Exception exception) : this()
		{
			// Runs after localization, so the bracketed name is appended to the localized title.
			this.Text =  this.Text + "[" + appName + "]";
			// The full text is filled in now even though the box stays hidden until Details is
			// clicked.
			txtException.Text = GetExceptionInfo(exception);
			// Shrinks the form to end just below the buttons, with a margin equal to the button's
			// left offset, hiding the details box. With the designer layout that is 159 + 8 = 167.
			this.ClientSize = new Size(ClientSize.Width, btnDetails.Bounds.Bottom + btnDetails.Bounds.Left);
		}
		public frmExceptionHandling()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Replaces the designer's default INI file with the configured UI culture, before the
			// caller changes Text.
			this.Localization.IniFile = Connect.Config.UICultureName;
		}
		#endregion
		
		#region dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
					components = null;
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Component Designer generated code
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExceptionHandling));
			this.lblWarningInfo = new System.Windows.Forms.Label();
			this.imgError = new System.Windows.Forms.PictureBox();
			this.lblUnhandled = new System.Windows.Forms.Label();
			this.btnIgnore = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.txtException = new System.Windows.Forms.TextBox();
			this.btnDetails = new System.Windows.Forms.Button();
			this.lblCanIgnore = new System.Windows.Forms.Label();
			this.localize = new CysaRix.Windows.Forms.Localization.LocalizationComponent(this.components);
			((System.ComponentModel.ISupportInitialize)(this.imgError)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.localize)).BeginInit();
			this.SuspendLayout();
			// 
			// lblWarningInfo
			// 
			this.lblWarningInfo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.lblWarningInfo.FlatStyle = FlatStyle.System;
			this.lblWarningInfo.ImeMode = ImeMode.NoControl;
			this.localize.SetLocalizationKey(this.lblWarningInfo, "lblWarningInfo");
			this.localize.SetLocalizationSection(this.lblWarningInfo, "ExceptionHandling");
			this.lblWarningInfo.Location = new System.Drawing.Point(48, 40);
			this.lblWarningInfo.Name = "lblWarningInfo";
			this.lblWarningInfo.Size = new Size(386, 61);
			this.lblWarningInfo.TabIndex = 6;
			this.lblWarningInfo.Text = "Warning, some unhandled exception has occurred. Restarting Outlook may resolve the problem. If the problem persists, contact your system administrator.";
			// 
			// imgError
			// 
			this.imgError.BackColor = System.Drawing.Color.Transparent;
			this.imgError.Image = ((System.Drawing.Image)(resources.GetObject("imgError.Image")));
			this.imgError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.localize.SetLocalizationKey(this.imgError, "");
			this.localize.SetLocalizationSection(this.imgError, "ExceptionHandling");
			this.imgError.Location = new System.Drawing.Point(8, 16);
			this.imgError.Name = "imgError";
			this.imgError.Size = new Size(32, 32);
			this.imgError.SizeMode = PictureBoxSizeMode.AutoSize;
			this.imgError.TabIndex = 1;
			this.imgError.TabStop = false;
			// 
			// lblUnhandled
			// 
			this.lblUnhandled.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.lblUnhandled.FlatStyle = FlatStyle.System;
			this.lblUnhandled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
			this.lblUnhandled.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.localize.SetLocalizationKey(this.lblUnhandled, "lblUnhandled");
			this.localize.SetLocalizationSection(this.lblUnhandled, "ExceptionHandling");
			this.lblUnhandled.Location = new System.Drawing.Point(48, 16);
			this.lblUnhandled.Name = "lblUnhandled";
			this.lblUnhandled.Size = new Size(386, 16);
			this.lblUnhandled.TabIndex = 5;
			this.lblUnhandled.Text = "Unhandled Application Failure";
			// 
			// btnIgnore
			// 
			this.btnIgnore.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnIgnore.DialogResult = DialogResult.Ignore;
			this.btnIgnore.FlatStyle = FlatStyle.System;
			this.btnIgnore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.localize.SetLocalizationKey(this.btnIgnore, "btnIgnore");
			this.localize.SetLocalizationSection(this.btnIgnore, "ExceptionHandling");
			this.btnIgnore.Location = new System.Drawing.Point(326, 136);
			this.btnIgnore.Name = "btnIgnore";
			this.btnIgnore.Size = new Size(116, 23);
			this.btnIgnore.TabIndex = 3;
			this.btnIgnore.Text = "&Ignore";
			// 
			// btnExit
			// 
			this.btnExit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnExit.DialogResult = DialogResult.Abort;
			this.btnExit.FlatStyle = FlatStyle.System;
			this.btnExit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.localize.SetLocalizationKey(this.btnExit, "btnExit");
			this.localize.SetLocalizationSection(this.btnExit, "ExceptionHandling");
			this.btnExit.Location = new System.Drawing.Point(204, 136);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new Size(116, 23);
			this.btnExit.TabIndex = 2;
			this.btnExit.Text = "&Shutdown Add-in";
			this.btnExit.Visible = false;
			// 
			// txtException
			// 
			this.txtException.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.localize.SetLocalizationKey(this.txtException, "");
			this.localize.SetLocalizationSection(this.txtException, "ExceptionHandling");
			this.txtException.Location = new System.Drawing.Point(8, 168);
			this.txtException.Multiline = true;
			this.txtException.Name = "txtException";
			this.txtException.ReadOnly = true;
			this.txtException.ScrollBars = ScrollBars.Both;
			this.txtException.Size = new Size(434, 96);
			this.txtException.TabIndex = 4;
			this.txtException.Visible = false;
			this.txtException.WordWrap = false;
			// 
			// btnDetails
			// 
			this.btnDetails.FlatStyle = FlatStyle.System;
			this.btnDetails.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.localize.SetLocalizationKey(this.btnDetails, "btnDetails");
			this.localize.SetLocalizationSection(this.btnDetails, "ExceptionHandling");
			this.btnDetails.Location = new System.Drawing.Point(8, 136);
			this.btnDetails.Name = "btnDetails";
			this.btnDetails.Size = new Size(116, 23);
			this.btnDetails.TabIndex = 1;
			this.btnDetails.Text = "Show &Details...";
			this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
			// 
			// lblCanIgnore
			// 
			this.lblCanIgnore.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.lblCanIgnore.FlatStyle = FlatStyle.System;
			this.lblCanIgnore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.localize.SetLocalizationKey(this.lblCanIgnore, "lblCanIgnore");
			this.localize.SetLocalizationSection(this.lblCanIgnore, "ExceptionHandling");
			this.lblCanIgnore.Location = new System.Drawing.Point(48, 101);
			this.lblCanIgnore.Name = "lblCanIgnore";
			this.lblCanIgnore.Size = new Size(368, 32);
			this.lblCanIgnore.TabIndex = 7;
			this.lblCanIgnore.Text = "You can ignore this failure, restart application or just exit application on your" +
				" choice.";
			// 
			// localize
			// 
			this.localize.IniFile = "en-US.ini";
			// 
			// frmExceptionHandling
			// 
			this.AcceptButton = this.btnIgnore;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnIgnore;
			this.ClientSize = new System.Drawing.Size(450, 272);
			this.ControlBox = false;
			this.Controls.Add(this.lblCanIgnore);
			this.Controls.Add(this.btnDetails);
			this.Controls.Add(this.txtException);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnIgnore);
			this.Controls.Add(this.lblUnhandled);
			this.Controls.Add(this.imgError);
			this.Controls.Add(this.lblWarningInfo);
			this.DoubleBuffered = true;
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.localize.SetLocalizationKey(this, "frmExceptionHandling");
			this.localize.SetLocalizationSection(this, "ExceptionHandling");
			this.MinimizeBox = false;
			this.Name = "frmExceptionHandling";
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.Text = "Application Failure";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.imgError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.localize)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		#region Private
		/// <summary>
		/// Entry point for formatting: collects the recursive overload's blocks into one string.
		/// </summary>
		private string GetExceptionInfo(Exception ex)
		{
			StringBuilder str =new StringBuilder();
			GetExceptionInfo(ex, str);
			return str.ToString();
		}
		/// <summary>
		/// Appends one block per exception, then recurses into InnerException, so the chain reads
		/// outermost first. The chain's depth bounds the recursion.
		/// </summary>
		private void GetExceptionInfo(Exception ex, StringBuilder str)
		{
			str.Append("Exception source: ");
			str.Append(ex.Source);
			str.Append("\r\n");
			str.Append("Exception type: ");
			str.Append(ex.GetType().FullName);
			str.Append("\r\n");
			str.Append("Exception message: ");
			str.Append(ex.Message);
			str.Append("\r\n\r\n");
			// No line break follows the label, so the trace's first line sits right after the
			// colon; a null trace, as on an exception that was never thrown, leaves the label
			// alone.
			str.Append("Exception stack trace:");
			str.Append(ex.StackTrace);
			str.Append("\r\n\r\n");
			if (ex.InnerException !=null)
			{
				str.Append("---------------------\r\n");
				str.Append("Inner Exception: " + "\r\n");
				GetExceptionInfo(ex.InnerException,str);
			}
		}
		#endregion
		private System.Windows.Forms.Label lblWarningInfo;
		private System.Windows.Forms.PictureBox imgError;
		private System.Windows.Forms.Label lblUnhandled;
		private System.Windows.Forms.Button btnIgnore;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnDetails;
		private System.Windows.Forms.Label lblCanIgnore;
		private System.Windows.Forms.TextBox txtException;
		private System.ComponentModel.IContainer components;
		private Windows.Forms.Localization.LocalizationComponent localize;
		/// <summary>
		/// Set only in btnDetails_Click, so it keeps its default empty size until details are
		/// shown.
		/// </summary>
		Size m_sizeMinimum;

		#region ILocalizationSupport Members

		/// <summary>
		/// Gives the parameterless constructor access to the localization component so it can
		/// choose the INI file.
		/// </summary>
		public Windows.Forms.Localization.LocalizationComponent Localization
		{
			get { return localize; }
		}

		#endregion

		#region Handlers
		private void btnDetails_Click(object sender, System.EventArgs e)
		{
			// Disabling the button keeps a second click from doubling the height again.
			btnDetails.Enabled = false;
			txtException.Visible = true;
			// The collapsed height plus 100 becomes the minimum, so the expanded window cannot be
			// dragged back to hide the details box.
			m_sizeMinimum = new Size(ClientSize.Width, ClientSize.Height + 100);
			MinimumSize = m_sizeMinimum;
			// The details box is anchored on all four sides, so the extra height goes to it and it
			// grows with the window.
			Height =Height*2;
			// The form was fixed until now; resizing is allowed only once there is a details box
			// to enlarge.
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			SizeGripStyle = SizeGripStyle.Show;
		}
		#endregion
		#region Static
		/// <summary>
		/// One static lock shared by every caller, so at most one of these dialogs is open at a
		/// time.
		/// </summary>
		static readonly object m_syncException = new object();

		/// <summary>
		/// Returns false only when the user picks Ignore. Any other result, a failure while
		/// building or showing the dialog, or a null exception returns true.
		/// </summary>
		public static bool ProcessException(Exception exception)
		{
			if (exception!=null)
			{
				Logger.Log(exception);
			}
			// Serializes callers so concurrent errors show one dialog at a time. Logging happens
			// before the lock, so every error is logged without waiting for an open dialog.
			lock(m_syncException)
			{
				if (exception != null)
				{
					try 
					{
						frmExceptionHandling exHandlingDlg = new frmExceptionHandling("Cysarix Public Folder Watcher", exception);
						// Blocks the calling thread, with the lock held, until the user closes the
						// dialog.
						DialogResult choice = exHandlingDlg.ShowDialog();
						// A dialog shown modally is not disposed when it closes.
						exHandlingDlg.Dispose();
						// Only Ignore maps to false; Abort from the hidden shutdown button, or any
						// other result, maps to true.
						switch (choice)
						{
							case DialogResult.Ignore:
								return false;
							default:
								return true;
						}
					}
					catch
					{
						return true;
					}
				}	
				// Reached only with a null exception, which shows no dialog.
				return true;
			}
		}
		#endregion
	}
}
