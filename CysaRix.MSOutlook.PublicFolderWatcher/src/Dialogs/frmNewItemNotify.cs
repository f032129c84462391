/*
 * Shows a borderless notification window for one new or changed Outlook item, with its folder
 * path, sender, subject and importance icon, and lets the user open the item, open its folder,
 * mark it read, move it to the Junk folder or dismiss it. The constructor that takes the item
 * chains to the parameterless one, which builds the controls and loads localized tooltips. The
 * Load handler then refreshes the item and fills the labels. MoveFormToY starts a timed slide to a
 * new vertical position. OnPaint draws a dark header band over a body whose colours depend on the
 * item type, and the action handlers finish by calling CloseGracefully.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

using CysaRix.MSOutlook.PublicFolderWatcher.Localization;
using CysaRix.MSOutlook.PublicFolderWatcher.Utils;
using CysaRix.Windows.Forms.Localization;
using CysaRix.MSOutlook.PublicFolderWatcher.Properties;


namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
	/// <summary>
	/// Summary description for frmNewItemNotify.
	/// </summary>
	internal partial class frmNewItemNotify : baseFormTopMost, ILocalizationSupport
	{
		/// <summary>
		/// Draws the text as a single vertically centred line, ending in an ellipsis when it
		/// doesn't fit, and with NoPrefix so an ampersand in a sender or subject is shown as
		/// written rather than as a mnemonic.
		/// </summary>
		public class TextLabel : Label
		{
			protected override void OnPaint(PaintEventArgs e)
			{
				TextRenderer.DrawText(
					e.Graphics,
					this.Text,
					this.Font,
					this.ClientRectangle,
					this.ForeColor,
					TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
			}
		}

		#region Variables

		public LocalizationComponent Localization
		{
			get { return this.localize; }
		}

		/// <summary>
		/// Section name for the tooltip lookups in the constructor; the designer uses the same
		/// section.
		/// </summary>
		private static readonly string S_SECTION = "NewItemNotify";
		private const int DEF_TIME_MOVE = 3;

		/// <summary>
		/// m_oldLocationY, m_timeMoveStart and this target are set together by MoveFormToY and read
		/// on each timerMoving_Tick.
		/// </summary>
		private int m_newLocationY;
		private int m_oldLocationY;
		private DateTime m_timeMoveStart;

		private NotifiableObject m_item;
		private Connect m_connect;
		#endregion

		#region Properties
		protected override int WaitTime { get { return Connect.Config.NotificationWindowWaitTime; } }

		/// <summary>
		/// Animation is off if either the base class or the add-in configuration turns it off.
		/// </summary>
		protected override bool DisableAnimation { get { return base.DisableAnimation || Connect.Config.DisableAnimation; } }

		#endregion

		#region .ctor
		/// <summary>
		/// Chains to the parameterless constructor so the controls exist before lblEdited is
		/// touched; justChanged shows the edited label.
		/// </summary>
		public frmNewItemNotify(NotifiableObject item, Connect connect, bool justChanged)
			: this()
		{
			m_connect = connect;
			m_item = item;
			lblEdited.Visible = justChanged;
		}

		public frmNewItemNotify()
		{
			// UserPaint with double buffering lets OnPaint draw the gradients without flicker.
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.Selectable, false);

			// The handler runs when the form is first shown, so the item passed to the other
			// constructor is set by then.
			Load += new EventHandler(frmNewItemNotify_Load);

			InitializeComponent();

			CysaRix.Windows.Forms.Localization.LocalizationComponent lc = Localization;
			// Replaces the designer's ini file with the configured culture before any tooltip text
			// is read; each lookup passes a resource string as its third argument.
			lc.IniFile = Connect.Config.UICultureName;
			tooltips.SetToolTip(lblFolder, lc.GetValue(S_SECTION, "tooltip1", Resources.NewItemFolder));
			tooltips.SetToolTip(lblFrom, lc.GetValue(S_SECTION, "tooltip2", Resources.NewItemFrom));
			tooltips.SetToolTip(lblSubject, lc.GetValue(S_SECTION, "tooltip3", Resources.NewItemSubject));
			tooltips.SetToolTip(btnCloseButton, lc.GetValue(S_SECTION, "tooltip4", Resources.NewItemCloseButton));
			tooltips.SetToolTip(btnMarkAsRead, lc.GetValue(S_SECTION, "tooltip5", Resources.NewItemMarkAsRead));
			tooltips.SetToolTip(pictMailIcon, lc.GetValue(S_SECTION, "tooltip6", Resources.NewItemMailIcon));
			tooltips.SetToolTip(btnSpamMessage, lc.GetValue(S_SECTION, "tooltip7", Resources.NewItemSpamMessage));
		}
		#endregion

		#region Overrides
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if (IsDisposed)
				return;

			// For a 300x100 client area: border is (0,0,299,99), because DrawRectangle draws one
			// pixel past its size; the header is (1,1,298,8); the body starts at y=9 with height
			// 100-9-1=90.
			Rectangle r1 = ClientRectangle;
			Rectangle border = new Rectangle(0, 0, r1.Width - 1, r1.Height - 1);
			Rectangle rectTop = new Rectangle(1, 1, r1.Width - 2, 8);
			Rectangle rectBottom = new Rectangle(1, rectTop.Bottom, rectTop.Width, r1.Height - rectTop.Bottom - 1);

			bool isPost = m_item.Type == NotifiableObjectType.Post;

			Color fillTop = isPost ? Color.FromArgb(214, 232, 252) : Color.FromArgb(252, 232, 214);
			Color fillBottom = isPost ? Color.FromArgb(168, 198, 238) : Color.FromArgb(239, 198, 169);
			Color borderColor = Color.FromArgb(55, 100, 160);

			// A one-pixel-wide brush rectangle at 90 degrees gives a vertical gradient that
			// repeats across the full width.
			using (Brush br = new LinearGradientBrush(new Rectangle(rectTop.X, rectTop.Y, 1, rectTop.Height), Color.FromArgb(89, 135, 214), Color.FromArgb(13, 65, 155), 90))
				e.Graphics.FillRectangle(br, rectTop);
			// A form 10 pixels high or less leaves a body height of zero or less, and a
			// LinearGradientBrush can't be built on an empty rectangle.
			if (rectBottom.Height > 0)
			{
				using (Brush br = new LinearGradientBrush(new Rectangle(rectBottom.X, rectBottom.Y, 1, rectBottom.Height), fillTop, fillBottom, 90))
					e.Graphics.FillRectangle(br, rectBottom);
			}

			using (Pen p = new Pen(borderColor))
				e.Graphics.DrawRectangle(p, border);
		}

		#endregion

		#region Moving
		/// <summary>
		/// Calling this again during a slide restarts it from the current position toward the new
		/// target.
		/// </summary>
		public void MoveFormToY(int y)
		{
			m_oldLocationY = this.Location.Y;
			m_timeMoveStart = DateTime.Now;

			this.m_newLocationY = y;
			timerMoving.Enabled = true;
		}

		private void frmNewItemNotify_Load(object sender, EventArgs e)
		{
			// Refreshes the item before its fields are read below.
			m_item.Update();

			Logger.Log("frmNewItemNotify_Load");

			AttachToBorder();

			lblFolder.Text = TextHelper.TrimFromEnd(m_item.GetFolder().FolderPath, 35);
			lblFrom.Text = m_item.SenderName;

			// Uses the conversation topic when the subject is empty; the tooltip holds the whole
			// text, since the label cuts it short with an ellipsis.
			string subj = string.IsNullOrEmpty(m_item.Subject) ? m_item.ConversationTopic : m_item.Subject;
			lblSubject.Text = subj;
			tooltips.SetToolTip(lblSubject, subj);
			
			Logger.Log("Setting importance window to " + m_item.Importance.ToString());
			// Any other importance value keeps the icon loaded from the designer resources.
			switch (m_item.Importance)
			{
				case Outlook.OlImportance.olImportanceLow:
					pictMailIcon.Image = ImageLoader.PostLow;
					break;
				case Outlook.OlImportance.olImportanceNormal:
					pictMailIcon.Image = ImageLoader.PostNormal;
					break;
				case Outlook.OlImportance.olImportanceHigh:
					pictMailIcon.Image = ImageLoader.PostHigh;
					break;
			}

			switch (m_item.Type)
			{
				case NotifiableObjectType.Post:
				case NotifiableObjectType.Mail:
					btnSpamMessage.Visible = true;
					break;
				default:
					btnSpamMessage.Visible = false;
					break;
			}

			Logger.Log("Notifier loaded.");
		}
		#endregion

		#region Button handlers

		private void timerMoving_Tick(object sender, EventArgs e)
		{
			Point p = Location;
			// Reaching the target stops the timer until MoveFormToY is called again.
			if (p.Y == m_newLocationY)
			{
				timerMoving.Enabled = false;
				return;
			}

			TimeSpan fromStart = DateTime.Now - m_timeMoveStart;
			double seconds = fromStart.TotalSeconds;

			int d = m_newLocationY - m_oldLocationY;
			// The factor grows from 0 to 1 over three seconds and is never above 1, so the form
			// moves step by step and lands exactly on the target. For example, moving from Y=500
			// to Y=400 gives d=-100; after 1.5 seconds diff=-50, and from 3 seconds on diff=-100,
			// so the form lands at 400. The next tick then sees p.Y equal to the target and stops
			// the timer.
			int diff = (int)(d * Math.Min(1.0, seconds / DEF_TIME_MOVE));
			Location = new Point(Location.X, m_oldLocationY + diff);
		}

		private void pictMailIcon_Click(object sender, EventArgs e)
		{
			try
			{
				// A failure to open is only logged; the form closes either way.
				m_item.Display(false);
				Logger.Log("Mail item has been opened.");
			}
			catch
			{
				Logger.Log("Failed to open mail.");
			}
			finally
			{
				CloseGracefully();
			}
		}

		private void lblFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The form closes only after OpenFolder returns without throwing.
			Folder.OpenFolder(m_item.GetFolder(), Connect.Config, m_item.NameSpace);
			this.CloseGracefully();
		}

		private void pnlCloseButton_Click(object sender, EventArgs e)
		{
			CloseGracefully();
		}

		/// <summary>
		/// Shared by the labels, icon, close button and form: a right click dismisses, and Shift
		/// with a left click marks the item read and closes.
		/// </summary>
		private void ProcessMouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				CloseGracefully();
			}
			else
				if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.Shift)
				{
					MarkAsReadAndClose();
				}
		}

		private void btnMarkAsRead_Click(object sender, EventArgs e)
		{
			MarkAsReadAndClose();
		}

		private void btnSpamMessage_Click(object sender, EventArgs e)
		{
			Outlook.MAPIFolder junk = null;
			try
			{
				// Takes the session's default Junk folder; an exception from the lookup or the
				// move still passes through the finally block below.
				junk = m_connect.Namespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderJunk);
				m_item.MoveTo(junk);
			}
			finally
			{
				// Releases the junk folder reference, whether or not the move worked (a COM object
				// in Outlook).
				if (junk != null && System.Runtime.InteropServices.Marshal.IsComObject(junk))
					System.Runtime.InteropServices.Marshal.FinalReleaseComObject(junk);
				CloseGracefully();
			}
		}

		private void MarkAsReadAndClose()
		{
			try
			{
				// A failure is logged and ignored, and the form still closes.
				m_item.UnRead = false;
			}
			catch (Exception ex)
			{
				Logger.Log(ex);
				// do not really care...
			}
			finally
			{
				CloseGracefully();
			}
		}

		#endregion
	}
}
