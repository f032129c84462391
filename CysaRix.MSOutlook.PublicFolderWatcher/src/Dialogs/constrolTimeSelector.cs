using System;
using System.Windows.Forms;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
	/// <summary>
	/// Picks a time span as hours, minutes and seconds. Value is MinDate plus the span, so
	/// Value - MinDate gives the span back.
	/// </summary>
	public class constrolTimeSelector : UserControl
	{
		private static readonly DateTime s_minDate = new DateTime(1753, 1, 1, 0, 0, 0, 0);

		private readonly NumericUpDown m_hours = new NumericUpDown();
		private readonly NumericUpDown m_minutes = new NumericUpDown();
		private readonly NumericUpDown m_seconds = new NumericUpDown();
		private bool m_bSetting;

		public constrolTimeSelector()
		{
			m_hours.Maximum = 999;
			m_minutes.Maximum = 59;
			m_seconds.Maximum = 59;
			int x = 0;
			foreach (NumericUpDown box in new NumericUpDown[] { m_hours, m_minutes, m_seconds })
			{
				box.SetBounds(x, 0, 38, 20);
				box.ValueChanged += new EventHandler(OnPartChanged);
				Controls.Add(box);
				x += 40;
			}
		}

		public event EventHandler ValueChanged;

		/// <summary>
		/// The three boxes side by side, so an auto-sized selector shows them all.
		/// </summary>
		public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
		{
			return new System.Drawing.Size(m_seconds.Right, m_seconds.Bottom);
		}

		public DateTime MinDate
		{
			get { return s_minDate; }
		}

		public DateTime Value
		{
			get
			{
				return s_minDate.Add(new TimeSpan((int)m_hours.Value, (int)m_minutes.Value, (int)m_seconds.Value));
			}
			set
			{
				TimeSpan span = value - s_minDate;
				if (span < TimeSpan.Zero)
					return;
				m_bSetting = true;
				m_hours.Value = Math.Min(m_hours.Maximum, (int)span.TotalHours);
				m_minutes.Value = span.Minutes;
				m_seconds.Value = span.Seconds;
				m_bSetting = false;
			}
		}

		/// <summary>
		/// ValueChanged reports the user's changes, not the value set in code.
		/// </summary>
		private void OnPartChanged(object sender, EventArgs e)
		{
			if (!m_bSetting && ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}
	}
}
