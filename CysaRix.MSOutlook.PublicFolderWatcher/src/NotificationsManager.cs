using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CysaRix.MSOutlook.PublicFolderWatcher
{
    /// <summary>
    /// Shows queued notifications one at a time. The head of the queue is the notice on screen, and
    /// it is dequeued only when it closes or cannot be shown.
    /// </summary>
    [CLSCompliant(false)]
    public class NotificationsManager : IDisposable
    {
        public NotificationsManager(Connect parent)
        {
            if (parent == null) throw new ArgumentNullException("parent");
            m_parent = parent;
        }

        #region IDisposable Members

        public void Dispose()
        {
            if (!m_bDisposed)
            {
                m_bDisposed = true;

                lock (m_notifications)
                    m_notifications.Clear();
            }
        }

        #endregion

        #region ICollector Members

        public void AddNotification(INotification notification)
        {
            if (m_parent.IsShutdown) return;

            lock (m_notifications)
            {
                m_notifications.Enqueue(notification);
                // A count of 1 right after the enqueue means the queue was empty, so nothing is on
                // screen yet. Otherwise the new notice waits for the current one to close.
                if (m_notifications.Count == 1) //there are no current items shown.
                    ShowNotification();
            }
        }

        #endregion

        #region private routines

        private void OnNotificationClosed(object sender, EventArgs e)
        {
            // After shutdown the closed notice stays queued and nothing further is shown.
            if (m_parent.IsShutdown) return;

            lock (m_notifications)
            {
                RemoveNotification();
                ShowNotification();
            }
        }

        /// <summary>
        /// The caller must hold the lock on m_notifications. The loop discards, one after another,
        /// items that are invalid, suppressed by Outlook being hidden, a non-interactive session or
        /// the terminal setting, or that failed to execute. It stops as soon as one is shown.
        /// </summary>
        private void ShowNotification()
        {
            while (!m_parent.IsShutdown && m_notifications.Count > 0)
            {
                INotification notification = m_notifications.Peek();
                if (notification.IsValid &&
                    m_parent.IsOutlookVisible &&
                    (SystemInformation.UserInteractive || s_bMono) &&
                    (!SystemInformation.TerminalServerSession || !CysaRix.MSOutlook.PublicFolderWatcher.Connect.Config.IsDisabledInTerminal))
                {
                    // Subscribed before showing so that a close raised during Execute still
                    // advances the queue. RemoveNotification detaches it again.
                    notification.Closed += this.OnNotificationClosed;
                    if (m_parent.Execute(notification.ShowNotification))
                    {
                        return;
                    }
                }
                RemoveNotification();
            }
        }

        private void RemoveNotification()
        {
            if (m_notifications.Count > 0)
            {
                INotification notification = m_notifications.Dequeue();
                notification.Closed -= this.OnNotificationClosed;
                if (ItemRemoved != null)
                    ItemRemoved(notification, EventArgs.Empty);
            }
        }

        public event EventHandler ItemRemoved;

        #endregion

        #region private members

        /// <summary>
        /// Mono reports every session as not interactive, so there the visible Outlook window
        /// (checked with it) is what tells that a user sees the notices.
        /// </summary>
        static readonly bool s_bMono = Type.GetType("Mono.Runtime") != null;

        Connect m_parent = null;
        Queue<INotification> m_notifications = new Queue<INotification>();
        bool m_bDisposed = false;


        #endregion
    }
}
