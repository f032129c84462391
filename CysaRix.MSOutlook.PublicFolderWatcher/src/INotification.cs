using System;

namespace CysaRix.MSOutlook.PublicFolderWatcher
{
    /// <summary>
    /// A notice that NotificationsManager shows when its turn comes.
    /// </summary>
    public interface INotification
    {
        bool IsValid { get; }
        void ShowNotification();
        event EventHandler Closed;
    }
}
