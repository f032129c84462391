using System;
using System.Drawing;
using System.Windows.Forms;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
	/// <summary>
	/// Base of the notification pop-ups: a top-most window without a taskbar button that is shown
	/// without taking the focus, sits at the bottom right of the working area, fades in and out
	/// unless animation is disabled, and closes itself after WaitTime seconds.
	/// </summary>
	internal class baseFormTopMost : Form
	{
		private const double DEF_FADE_STEP = 0.1;

		private readonly Timer m_timerClose = new Timer();
		private readonly Timer m_timerFade = new Timer();
		private bool m_bFadingOut;

		public baseFormTopMost()
		{
			TopMost = true;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;

			m_timerClose.Tick += new EventHandler(OnCloseTimerTick);
			m_timerFade.Interval = 40;
			m_timerFade.Tick += new EventHandler(OnFadeTimerTick);
		}

		#region Properties
		/// <summary>
		/// Seconds the window stays before it closes itself; 0 or less keeps it open.
		/// </summary>
		protected virtual int WaitTime { get { return 0; } }

		protected virtual bool DisableAnimation { get { return false; } }

		protected override bool ShowWithoutActivation { get { return true; } }
		#endregion

		#region Public methods
		/// <summary>
		/// Places the window at the bottom right corner of the screen's working area.
		/// </summary>
		public void AttachToBorder()
		{
			Rectangle area = Screen.PrimaryScreen.WorkingArea;
			Location = new Point(area.Right - Width, area.Bottom - Height);
		}

		/// <summary>
		/// Closes the window, fading it out first when animation is on.
		/// </summary>
		public void CloseGracefully()
		{
			m_timerClose.Enabled = false;
			if (DisableAnimation || !Visible)
			{
				Close();
				return;
			}
			m_bFadingOut = true;
			m_timerFade.Enabled = true;
		}
		#endregion

		#region Overrides
		protected override void OnLoad(EventArgs e)
		{
			if (!DisableAnimation)
			{
				Opacity = 0;
				m_timerFade.Enabled = true;
			}
			base.OnLoad(e);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (WaitTime > 0)
			{
				m_timerClose.Interval = WaitTime * 1000;
				m_timerClose.Enabled = true;
			}
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			m_timerClose.Dispose();
			m_timerFade.Dispose();
			base.OnFormClosed(e);
		}
		#endregion

		#region Timers
		private void OnCloseTimerTick(object sender, EventArgs e)
		{
			CloseGracefully();
		}

		private void OnFadeTimerTick(object sender, EventArgs e)
		{
			if (m_bFadingOut)
			{
				if (Opacity <= DEF_FADE_STEP)
				{
					m_timerFade.Enabled = false;
					Close();
					return;
				}
				Opacity -= DEF_FADE_STEP;
			}
			else
			{
				Opacity = Math.Min(1.0, Opacity + DEF_FADE_STEP);
				if (Opacity >= 1.0)
					m_timerFade.Enabled = false;
			}
		}
		#endregion
	}
}
