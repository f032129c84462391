using CysaRix.Windows.Forms.Localization;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Localization
{
    /// <summary>
    /// A form or page whose captions come from a localization file.
    /// </summary>
    internal interface ILocalizationSupport
    {
        LocalizationComponent Localization { get; }
    }
}
