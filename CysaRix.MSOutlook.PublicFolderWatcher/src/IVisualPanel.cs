using System;
using System.Windows.Forms;

namespace CysaRix.MSOutlook.PublicFolderWatcher
{
    /// <summary>
    /// An options page: the panel that the options page hosts, and its change notice.
    /// </summary>
    internal interface IVisualPanel
    {
        Panel Panel { get; }
        event EventHandler OptionChanged;
    }
}
