/*
 * Event data that carries an INI file path, given to the constructor.
 */
using System;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
    public class LocalizationEventArgs : EventArgs
    {
        public string IniFilePath { get; set; }

        public LocalizationEventArgs(string iniFile)
        {
            IniFilePath = iniFile;
        }
    }
}
