using System.Configuration;

namespace PublicFolderWatcher.Loader.Properties
{
    /// <summary>
    /// The loader's settings. The address of the release list is not part of the sources: it is
    /// empty by default, which skips the update check, and the host program's .config sets it.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings s_default = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return s_default; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("")]
        public string AutoUpdateURL
        {
            get { return (string)this["AutoUpdateURL"]; }
        }
    } // Settings CLASS - END
} // Namespace - END
