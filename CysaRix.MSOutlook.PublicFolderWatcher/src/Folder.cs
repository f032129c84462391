using System;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace CysaRix.MSOutlook.PublicFolderWatcher
{
    /// <summary>
    /// A watched folder as the unread-folders window lists it, and the way folders are opened.
    /// </summary>
    [CLSCompliant(false)]
    public class Folder
    {
        private readonly Outlook.MAPIFolder m_folder;

        public Folder(Outlook.MAPIFolder folder)
        {
            m_folder = folder;
        }

        public Outlook.MAPIFolder MAPIFolder
        {
            get { return m_folder; }
        }

        /// <summary>
        /// Counts the unread posts and mails of high importance.
        /// </summary>
        public int GetHighPriorityItemsCount()
        {
            int count = 0;
            foreach (object item in m_folder.Items)
            {
                Outlook.PostItem post = item as Outlook.PostItem;
                Outlook.MailItem mail = item as Outlook.MailItem;
                if ((post != null && post.UnRead && post.Importance == Outlook.OlImportance.olImportanceHigh) ||
                    (mail != null && mail.UnRead && mail.Importance == Outlook.OlImportance.olImportanceHigh))
                    ++count;
            }
            return count;
        }

        /// <summary>
        /// Shows the folder: in a new explorer when OpenFoldersInNewExplorer (or when none is
        /// open), else in the active explorer.
        /// </summary>
        public static void OpenFolder(Outlook.MAPIFolder folder, Config config, Outlook.NameSpace ns)
        {
            Outlook.Explorer explorer = ns.Application.ActiveExplorer();
            if (config.OpenFoldersInNewExplorer || explorer == null)
            {
                explorer = ns.Application.Explorers.Add(folder, Outlook.OlFolderDisplayMode.olFolderDisplayNormal);
                explorer.Display();
            }
            else
            {
                explorer.CurrentFolder = folder;
                explorer.Activate();
            }
        }
    }
}
