/*
 * Holds the add-in's settings, usage counters and per-folder state, and keeps them in two stores.
 * One store is an XML file in the user's application-data folder, written by XmlSerializer. The
 * other is a set of string values under a per-user registry key, one for each property marked
 * SaveToRegistry. FromFile builds the instance by deserializing the file or constructing defaults,
 * moving stored read-item ids into the optional read database, then laying registry values on top,
 * so the registry value wins for those properties. SaveToFile writes both stores under lock(this),
 * the same monitor that many property accessors and GetFolderConfiguration take. The read database
 * is an optional assembly loaded by reflection in the constructor; when it is absent, read
 * tracking does nothing.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using CysaRix.MSOutlook.PublicFolderWatcher.Utils;
using System.Threading;
using Microsoft.Win32;

namespace CysaRix.MSOutlook.PublicFolderWatcher
{
    /// <summary>
    /// Public properties are read and written by name through XmlSerializer and TypeDescriptor, so
    /// renaming one changes its XML element or registry value name, and values stored under the old
    /// name stop loading.
    /// </summary>
    public class Config
    {
        /// <summary>
        /// Shared by SaveToFile and FromFile, so the serializer for this type is built once per
        /// process.
        /// </summary>
        private static readonly XmlSerializer s_serializer = new XmlSerializer(typeof(Config));

        /// <summary>
        /// File name only; ConfigPath joins it to AppDataDir.
        /// </summary>
        private const string DEF_CONFIG_NAME = "CysaRix.PublicFolderWatch.config";

        public const string DEF_REGISTRY_SOFTWARE_KEY = "Software";
        /// <summary>
        /// GetCurrentFolder falls back to this path when the assembly runs from the GAC. The
        /// trailing backslash matters: Path.GetDirectoryName then returns this same folder without
        /// that backslash.
        /// </summary>
        public const string DEF_INSTALL_PATH = @"C:\Program Files\CysaRix\Public Folder Watcher\";

        /// <summary>
        /// XmlSerializer also calls this constructor before filling properties from the file. On
        /// every load, InitDB therefore runs, a fresh GUID is made and the culture is read, and a
        /// stored InstallID then replaces the new GUID. The two wrappers are created here because
        /// the serializer fills Folders and Items through their getters instead of setting them.
        /// </summary>
        public Config()
        {
            InitDB();

            m_installID = Guid.NewGuid().ToString();
            m_strCulture = Thread.CurrentThread.CurrentUICulture.Name;

            m_foldersWrapper = new FoldersListSerializer(this);
            m_itemsList = new ItemsListSerializer(this);
        }

        #region Public properties

        /// <summary>
        /// With DefaultValue, XmlSerializer leaves the element out when the value equals the
        /// default. On load, a missing element leaves the field as its initializer set it. The same
        /// holds for every property below that carries the attribute.
        /// </summary>
        [DefaultValue("")]
        [XmlElement()]
        public string ActivatedKey
        {
            get
            {
                return m_strActivatedKey;
            }
            set
            {
                m_strActivatedKey = value;
            }
        }

        [DefaultValue(false)]
        [XmlElement()]
        public bool TrialUsed
        {
            get
            {
                return m_bTrialUsed;
            }
            set
            {
                this.m_bTrialUsed = value;
            }
        }

        [XmlElement()]
        public string InstallID
        {
            get
            {
                return m_installID;
            }
            set
            {
                m_installID = value;
            }
        }

        [XmlElement()]
        public DateTime InstallTime
        {
            get
            {
                return m_installTime;
            }
            set
            {
                m_installTime = value;
            }
        }

        /// <summary>
        /// Get-only, so on load the serializer adds each ChangedItem element, as a ChangedItemInfo,
        /// into the existing ArrayList; the field must therefore never be null.
        /// </summary>
        [XmlArray("ChangedItemsList"), XmlArrayItem("ChangedItem", typeof(ChangedItemInfo))]
        public ArrayList ChangedItemsList
        {
            get
            {
                return this.m_listChangedItems;
            }
        }

        [DefaultValue(0)]
        [XmlElement()]
        public int ItemsChanged
        {
            get
            {
                return m_itemsChangedTotal;
            }
            set
            {
                m_itemsChangedTotal = value;
            }
        }

        [DefaultValue(0)]
        [XmlElement()]
        public int ItemsChangedFolders
        {
            get
            {
                return m_itemsChangedFolders;
            }
            set
            {
                m_itemsChangedFolders = value;
            }
        }

        [DefaultValue(0)]
        [XmlElement()]
        public int ItemsChangedFoldersInvisible
        {
            get
            {
                return m_itemsChangedFoldersInvisible;
            }
            set
            {
                m_itemsChangedFoldersInvisible = value;
            }
        }

        [XmlElement()]
        public TimeSpan TotalRuntime
        {
            get
            {
                return m_totalRunTime;
            }
            set
            {
                m_totalRunTime = value;
            }
        }

        /// <summary>
        /// Properties marked SaveToRegistry are written to the registry by SaveToFile and read back
        /// in FromFile, where a registry value replaces whatever the file gave. Locked accessors
        /// share the monitor held by SaveToFile, so a set waits while a save is running.
        /// </summary>
        [SaveToRegistry]
        [DefaultValue(true)]
        [XmlElement()]
        public bool DetectReadDB
        {
            get
            {
                lock (this)
                    return m_detectReadDB;
            }
            set
            {
                lock (this)
                    m_detectReadDB = value;
            }
        }

        [SaveToRegistry]
        [DefaultValue(SoundNotificationType.Default)]
        [XmlElement()]
        public SoundNotificationType SoundOnPost
        {
            get
            {
                return m_soundPost;
            }
            set
            {
                m_soundPost = value;
            }
        }

        [SaveToRegistry]
        [DefaultValue("")]
        [XmlElement()]
        public string SoundOnPostFile
        {
            get
            {
                return m_soundPostFile;
            }
            set
            {
                m_soundPostFile = value;
            }
        }

        [SaveToRegistry]
        [DefaultValue(SoundNotificationType.Default)]
        [XmlElement()]
        public SoundNotificationType SoundOnFolders
        {
            get
            {
                return m_soundFolders;
            }
            set
            {
                m_soundFolders = value;
            }
        }

        [SaveToRegistry]
        [DefaultValue("")]
        [XmlElement()]
        public string SoundOnListFile
        {
            get
            {
                return m_soundFoldersFile;
            }
            set
            {
                m_soundFoldersFile = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps this out of the file, and it has no SaveToRegistry mark. It therefore
        /// lives only as long as this instance and starts false.
        /// </summary>
        [XmlIgnore()]
        public bool SlowFoldersBehaviorKnown
        {
            get
            {
                return m_bSlowFoldersBehaviorKnown;
            }
            set
            {
                m_bSlowFoldersBehaviorKnown = value;
            }
        }

        [SaveToRegistry]
        [DefaultValue(true)]
        [XmlElement()]
        public bool AskSlowFolders
        {
            get
            {
                return m_bAskSlowFolders;
            }
            set
            {
                m_bAskSlowFolders = value;
            }
        }

        [XmlElement()]
        [DefaultValue(false)]
        [SaveToRegistry]
        public bool SkipSlowFolders
        {
            get
            {
                return m_skipSlowFolders;
            }
            set
            {
                m_skipSlowFolders = value;
            }
        }

        [XmlElement()]
        [DefaultValue(false)]
        [SaveToRegistry]
        public bool Logging
        {
            get
            {
                lock (this)
                    return m_bLogging;
            }
            set
            {
                lock (this)
                    m_bLogging = value;
            }
        }

        /// <summary>
        /// True only when InitDB found and constructed the read-database type. Having no setter, it
        /// is skipped by XmlSerializer.
        /// </summary>
        public bool IsReadDbSupported
        {
            get
            {
                return m_readDb != null;
            }
        }

        /// <summary>
        /// Separate from IsReadDbSupported: this flag can be true while no database loaded, and
        /// AddReadPost needs both. When this is false, FromFile also clears every folder's
        /// UnreadDBUpdated.
        /// </summary>
        [SaveToRegistry]
        [XmlElement()]
        [DefaultValue(false)]
        public bool IsReadDBEnabled
        {
            get
            {
                lock (this)
                    return m_bIsReadDBEnabled;
            }
            set
            {
                lock (this)
                    m_bIsReadDBEnabled = value;
            }
        }

        [SaveToRegistry]
        [XmlElement()]
        [DefaultValue(false)]
        public bool MemoryLogging
        {
            get
            {
                lock (this)
                    return m_bLogMemory;
            }
            set
            {
                lock (this)
                    m_bLogMemory = value;
            }
        }

        [DefaultValue(false)]
        [XmlElement()]
        [SaveToRegistry]
        public bool StatusRevertLogging
        {
            get
            {
                lock (this)
                    return m_bLogReverting;
            }
            set
            {
                lock (this)
                    m_bLogReverting = value;
            }
        }

        [XmlElement()]
        [DefaultValue("")]
        [SaveToRegistry]
        public string LogFile
        {
            get
            {
                lock (this)
                    return m_strLogPath;
            }
            set
            {
                lock (this)
                    m_strLogPath = value;
            }
        }

        [DefaultValue(false)]
        [XmlElement()]
        public bool ItemsInfoStored
        {
            get
            {
                return m_bItemsInfoStored;
            }
            set
            {
                m_bItemsInfoStored = value;
            }
        }

        [DefaultValue(true)]
        [SaveToRegistry]
        [XmlElement()]
        public bool ReadOwnMessages
        {
            get
            {
                return this.m_bReadOwnMessages;
            }
            set
            {
                this.m_bReadOwnMessages = value;
            }
        }

        [DefaultValue(false)]
        [XmlElement()]
        public bool MonitorChanges
        {
            get
            {
                return m_bMonitorChange;
            }
            set
            {
                m_bMonitorChange = value;
            }
        }

        /// <summary>
        /// Get-only, so on load the serializer adds FolderItemConfig entries to the wrapper
        /// returned here instead of replacing it.
        /// </summary>
        [XmlArray("FoldersConfig"), XmlArrayItem("Folder", typeof(FolderItemConfig))]
        public FoldersListSerializer Folders
        {
            get
            {
                lock (this)
                    return m_foldersWrapper;
            }
        }

        /// <summary>
        /// Read posts, saved as Post elements, use the same get-only pattern with the wrapper made
        /// in the constructor.
        /// </summary>
        [XmlArray("ItemsRead"), XmlArrayItem("Post", typeof(ReadItemConfig))]
        public ItemsListSerializer Items
        {
            get
            {
                lock (this)
                    return m_itemsList;
            }
        }
        FoldersListSerializer m_foldersWrapper;
        /// <summary>
        /// Internal, so other code in the assembly reaches the same instance the Items getter
        /// returns.
        /// </summary>
        internal ItemsListSerializer m_itemsList;

        //time in seconds
        [XmlElement()]
        [SaveToRegistry]
        public int RescanInterval
        {
            get
            {
                lock (this)
                    return m_iRescanInterval;
            }
            set
            {
                lock (this)
                    m_iRescanInterval = value;
            }
        }

        /// <summary>
        /// The default of 1200 seconds is 20 minutes. With no DefaultValue attribute, the element
        /// is written on every save.
        /// </summary>
        int m_iRescanInterval = 1200;


        [XmlElement()]
        [SaveToRegistry]
        public int NotificationWindowWaitTime
        {
            get
            {
                lock (this)
                    return m_iNotificationWindowWaitTime;
            }
            set
            {
                lock (this)
                    m_iNotificationWindowWaitTime = value;
            }
        }

        /// <summary>
        /// Also written on every save, since it has no DefaultValue; 1200 is the starting value
        /// until the file or registry overrides it.
        /// </summary>
        int m_iNotificationWindowWaitTime = 1200;

        //time in seconds
        [SaveToRegistry]
        [XmlElement()]
        public int UnreadItemsWindowWaitTime
        {
            get
            {
                lock (this)
                    return m_iUnreadItemsWindowWaitTime;
            }
            set
            {
                lock (this)
                    m_iUnreadItemsWindowWaitTime = value;
            }
        }

        int m_iUnreadItemsWindowWaitTime = 3600;//1 hour

        [XmlElement()]
        [SaveToRegistry]
        [DefaultValue(false)]
        public bool OpenFoldersInNewExplorer
        {
            get
            {
                lock (this)
                    return m_bOpenFoldersInNewExplorer;
            }
            set
            {
                lock (this)
                    m_bOpenFoldersInNewExplorer = value;
            }
        }

        /// <summary>
        /// Folder settings keyed by Outlook EntryID. GetFolderConfiguration adds entries under
        /// lock(this), and FromFile walks the values after loading.
        /// </summary>
        internal readonly Dictionary<string, FolderItemConfig> m_hashFolders = new Dictionary<string, FolderItemConfig>();

        /// <summary>
        /// MigrateToDb copies the keys of this dictionary into the read database and then clears
        /// it, but only when a database loaded.
        /// </summary>
        internal readonly Dictionary<string, ReadItemConfig> m_hashItems = new Dictionary<string, ReadItemConfig>();



        bool m_bOpenFoldersInNewExplorer;

        [XmlElement()]
        [SaveToRegistry]
        [DefaultValue(true)]
        public bool IsWatcherEnabled
        {
            get
            {
                lock (this)
                    return m_bWatcherEnabled;
            }
            set
            {
                lock (this)
                    m_bWatcherEnabled = value;
            }
        }

        [SaveToRegistry]
        [XmlElement()]
        [DefaultValue(false)]
        public bool IsDisabledInTerminal
        {
            get
            {
                lock (this)
                    return m_bDisableInTerminal;
            }
            set
            {
                lock (this)
                    m_bDisableInTerminal = value;
            }
        }

        [DefaultValue(false)]
        [XmlElement()]
        [SaveToRegistry]
        public bool DisableAnimation
        {
            get
            {
                return m_bDisableAnimation;
            }
            set
            {
                m_bDisableAnimation = value;
            }
        }

        /// <summary>
        /// Starts as the thread's UI culture name set in the constructor, for example en-US, and
        /// then takes the registry value if one exists.
        /// </summary>
        [SaveToRegistry]
        public string UICultureName
        {
            get
            {
                lock (this)
                    return m_strCulture;
            }
            set
            {
                lock (this)
                    m_strCulture = value;
            }
        }

        /// <summary>
        /// Stored only as a nested XML element, not in the registry; the setter swaps the whole
        /// object under the lock.
        /// </summary>
        [XmlElement()]
        public ProxySettings Proxy
        {
            get
            {
                lock (this)
                    return m_proxy;
            }
            set
            {
                lock (this)
                    m_proxy = value;
            }
        }

        [SaveToRegistry]
        [XmlElement()]
        [DefaultValue(true)]
        public bool AutoClosing
        {
            get
            {
                lock (this)
                    return m_bAutoClosing;
            }
            set
            {
                lock (this)
                    m_bAutoClosing = value;
            }
        }

        [XmlElement()]
        [SaveToRegistry]
        [DefaultValue(true)]
        public bool DisableUpdate
        {
            get
            {
                return m_bDisableUpdate;
            }
            set
            {
                m_bDisableUpdate = value;
            }
        }

        [XmlElement()]
        [DefaultValue(false)]
        [SaveToRegistry]
        public bool IgnoreNewFolders
        {
            get
            {
                lock (this)
                    return m_bIgnoreNewFolders;
            }
            set
            {
                lock (this)
                    m_bIgnoreNewFolders = value;
            }
        }

        /// <summary>
        /// Has no DefaultValue, so it is always written; 250 is the starting value.
        /// </summary>
        [XmlElement()]
        [SaveToRegistry]
        public int SlowFolderTimeout
        {
            get
            {
                lock (this)
                    return m_iSlowFolderTimeout;
            }
            set
            {
                lock (this)
                    m_iSlowFolderTimeout = value;
            }
        }

        /// <summary>
        /// Starting value used until the file or registry sets one.
        /// </summary>
        int m_iSlowFolderTimeout = 250;

        #endregion

        #region Private properties



        bool m_bReadOwnMessages = true;
        string m_strLogPath = string.Empty;

        bool m_bWatcherEnabled = true;

        bool m_bAskSlowFolders = true;

        bool m_detectReadDB = true;

        TimeSpan m_totalRunTime = TimeSpan.Zero;

        ArrayList m_listChangedItems = new ArrayList();


        string m_installID = string.Empty;
        DateTime m_installTime = DateTime.Now;

        /// <summary>
        /// Reading this property has a side effect: it creates the per-user Public Folder Watcher
        /// folder under ApplicationData when missing. Both ConfigPath and the database constructor
        /// in InitDB can then rely on it existing.
        /// </summary>
        private static string AppDataDir
        {
            get
            {
                string appDataRoot = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                string appDataPath = Path.Combine(appDataRoot, "Public Folder Watcher");
                if (!Directory.Exists(appDataPath))
                {
                    Directory.CreateDirectory(appDataPath);
                }
                return appDataPath;
            }
        }

        ProxySettings m_proxy = new ProxySettings();
        #endregion



        /// <summary>
        /// Full path of the XML file, for example &lt;ApplicationData&gt;\Public Folder
        /// Watcher\CysaRix.PublicFolderWatch.config.
        /// </summary>
        private static string ConfigPath
        {
            get
            {
                return Path.Combine(AppDataDir, DEF_CONFIG_NAME);
            }
        }

        public static string GetCurrentFolder()
        {
            string base_path = Assembly.GetExecutingAssembly().EscapedCodeBase;
            Uri file_path = new Uri(base_path);
            if (file_path.IsFile)
            {
                string dll_path = file_path.LocalPath;

                // IndexOf is case-sensitive and matches GAC anywhere in the path, including inside
                // a folder name.
                if (dll_path.IndexOf("GAC") > -1)
                    dll_path = DEF_INSTALL_PATH;

                string folder = Path.GetDirectoryName(dll_path);
                return folder + "\\";
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the cached settings for a folder, keyed by its EntryID, and creates and caches a
        /// default entry the first time a folder is seen. The lookup runs under lock(this), so two
        /// threads cannot create two entries for one folder. IgnoreNewFolders re-enters the same
        /// monitor, which Monitor allows.
        /// </summary>
        internal FolderItemConfig GetFolderConfiguration(Microsoft.Office.Interop.Outlook.MAPIFolder mapifolder)
        {
            lock (this)
            {
                string folderEntryID = mapifolder.EntryID;
                if (!m_hashFolders.ContainsKey(folderEntryID))
                {
                    // Only folders whose default item type is post, mail, task or appointment
                    // qualify; contacts, notes, journal and other types start unmonitored.
                    bool defaultItemType = mapifolder.DefaultItemType == Microsoft.Office.Interop.Outlook.OlItemType.olPostItem || mapifolder.DefaultItemType == Microsoft.Office.Interop.Outlook.OlItemType.olMailItem || mapifolder.DefaultItemType == Microsoft.Office.Interop.Outlook.OlItemType.olTaskItem || mapifolder.DefaultItemType == Microsoft.Office.Interop.Outlook.OlItemType.olAppointmentItem;
                    FolderItemConfig folder = new FolderItemConfig();
                    folder.FolderName = mapifolder.Name;
                    folder.FolderEntryID = folderEntryID;
                    folder.UnreadDBUpdated = false;
                    // Both flags get one value. For example, a mail folder with IgnoreNewFolders
                    // false starts monitored and scanned, while with IgnoreNewFolders true every
                    // new folder starts with both off.
                    folder.MonitorNew = folder.ScanForUnread = defaultItemType && !IgnoreNewFolders;
                    Logger.Log("Folder : " + folder.FolderName + " Monitored: " + folder.MonitorNew);
                    m_hashFolders[folderEntryID] = folder;
                    return folder;
                }

                return m_hashFolders[folderEntryID];
            }
        }

        static readonly TraceSwitch s_log = new TraceSwitch("CONFIG_CACHE", "Runtime configuration cache.");
        /// <summary>
        /// Writes the registry values first, then rewrites the whole XML file, all under
        /// lock(this). A registry failure is only logged and skips the remaining registry values. A
        /// file failure is logged and also shown through the exception dialog.
        /// </summary>
        public void SaveToFile()
        {
            lock (this)
            {
                using (RegistryKey key = OpenConfigKey())
                {
                    try
                    {
                        foreach (PropertyDescriptor descriptor in GetPropertiesForRegistry())
                        {
                            // Each value becomes a culture-invariant string through the property's
                            // TypeConverter, so FromFile parses it back the same way on any
                            // locale. For example, a bool becomes True and an enum becomes its
                            // member name.
                            string sValue = descriptor.Converter.ConvertToInvariantString(descriptor.GetValue(this));
                            string sName = descriptor.Name;
                            key.SetValue(sName, sValue, RegistryValueKind.String);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex);
                    }
                }

                try
                {
                    // FileMode.Create replaces any existing file and writes it from the start.
                    using (FileStream configFileStream = new FileStream(ConfigPath, FileMode.Create, FileAccess.Write))
                    {
                        s_serializer.Serialize(configFileStream, this);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(ex);
                    Dialogs.frmExceptionHandling.ProcessException(ex);
                }
            }
        }

        /// <summary>
        /// Builds a Config by deserializing the XML file if it exists. Otherwise, or after any load
        /// error, which is logged and shown in the exception dialog, it starts from a new instance.
        /// It then initializes the read database, lays registry values over the SaveToRegistry
        /// properties, reconciles folder flags and fills in a missing install id. The registry pass
        /// has to follow deserialization so that it overrides the file values.
        /// </summary>
        public static Config FromFile()
        {
            Config config = null;

            try
            {
                bool loaded = false;
                if (File.Exists(ConfigPath))
                {
                    using (FileStream configFileStream = new FileStream(ConfigPath, FileMode.Open, FileAccess.Read))
                    {
                        config = s_serializer.Deserialize(configFileStream) as Config;
                        loaded = true;
                    }
                }
                if (!loaded)
                {
                    config = new Config();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                Dialogs.frmExceptionHandling.ProcessException(ex);
                config = new Config();
            }
            // Runs before the registry pass, so read-item ids loaded from the file move into the
            // database regardless of the IsReadDBEnabled value that the registry later supplies.
            config.MigrateToDb();

            using (RegistryKey key = OpenConfigKey())
            {
                try
                {
                    string _value;
                    object val;
                    foreach (PropertyDescriptor descriptor in config.GetPropertiesForRegistry())
                    {
                        // The current value, as an invariant string, is the default passed to
                        // GetValue, so a missing registry value leaves the property as the file or
                        // initializer set it. Any exception ends the loop and is only logged; a
                        // non-string registry value failing the cast is one example. Properties
                        // after the failing one keep their file values.
                        _value = descriptor.Converter.ConvertToInvariantString(descriptor.GetValue(config));
                        string sName = descriptor.Name;
                        _value = (string)key.GetValue(sName, _value);
                        val = descriptor.Converter.ConvertFromInvariantString(_value);
                        descriptor.SetValue(config, val);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(ex);
                }
                finally
                {
                    // The using block closes the key again, which is harmless; the key is already
                    // released when the folder pass runs.
                    key.Close();
                }

                try
                {
                    // A folder keeps UnreadDBUpdated only if it still scans for unread and the
                    // read database is enabled. For example, when IsReadDBEnabled is false after
                    // the registry pass, every folder is reset.
                    foreach (FolderItemConfig c in config.m_hashFolders.Values)
                    {
                        if (!c.ScanForUnread || !config.IsReadDBEnabled)
                            c.UnreadDBUpdated = false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(ex);
                    Dialogs.frmExceptionHandling.ProcessException(ex);
                }

                // Fills the id only when it is empty, for example when the file stored an empty
                // InstallID; a missing element keeps the GUID the constructor made. InstallTime is
                // reset together with the id.
                if (config.InstallID == string.Empty)
                {
                    config.InstallID = System.Guid.NewGuid().ToString();
                    config.InstallTime = DateTime.Now;
                }
                return config;
            }
        }

        /// <summary>
        /// Records a post id as read only when tracking is enabled and a database loaded; otherwise
        /// the call does nothing. The flag is read directly, without the lock the property takes.
        /// </summary>
        public void AddReadPost(string id)
        {
            if (m_bIsReadDBEnabled && (m_readDb != null))
            {
                m_readDb.AddItem(id);
            }
        }

        /// <summary>
        /// Unlike AddReadPost, this ignores IsReadDBEnabled: with a database loaded it answers from
        /// the database even while recording is off, and without one it returns false.
        /// </summary>
        public bool CheckItem(string id)
        {
            return m_readDb != null && m_readDb.CheckItem(id);
        }

        bool m_bIsReadDBEnabled = false;

        /// <summary>
        /// Null unless InitDB loaded the optional assembly; every use in this class checks for null
        /// first.
        /// </summary>
        CysaRix.MSOutlook.PublicFolderWatcher.Utils.IReadDb m_readDb;

        bool m_bLogReverting;
        bool m_bLogMemory;
        bool m_bLogging = false;
        bool m_bItemsInfoStored = false;
        bool m_bMonitorChange = false;
        bool m_bDisableAnimation = false;
        bool m_bDisableInTerminal = false;
        bool m_skipSlowFolders;

        private string m_strCulture;
        bool m_bSlowFoldersBehaviorKnown = false;

        SoundNotificationType m_soundPost;
        SoundNotificationType m_soundFolders;
        string m_soundPostFile;
        string m_soundFoldersFile;


        int m_itemsChangedTotal;
        int m_itemsChangedFolders;
        int m_itemsChangedFoldersInvisible;

        bool m_bTrialUsed = false;
        string m_strActivatedKey;

        bool m_bIgnoreNewFolders = false;

        bool m_bAutoClosing = false;

        private bool m_bDisableUpdate = false;

        /// <summary>
        /// Opens HKCU\Software\&lt;company&gt;\&lt;product&gt;, creating each level if missing,
        /// with names taken from the assembly's AssemblyCompany and AssemblyProduct attributes.
        /// attributes[0] expects each attribute to be present. The intermediate keys are closed
        /// here, and the caller owns the returned key, which SaveToFile and FromFile dispose with
        /// using.
        /// </summary>
        public static Microsoft.Win32.RegistryKey OpenConfigKey()
        {
            Microsoft.Win32.RegistryKey rootKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(DEF_REGISTRY_SOFTWARE_KEY);
            string company = string.Empty;
            object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
            AssemblyCompanyAttribute companyAttribute;
            if (attributes != null)
            {
                companyAttribute = attributes[0] as AssemblyCompanyAttribute;
                if (companyAttribute != null)
                    company = companyAttribute.Company;
            }

            string product = string.Empty;
            attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            AssemblyProductAttribute productAttribute;
            if (attributes != null)
            {
                productAttribute = attributes[0] as AssemblyProductAttribute;
                if (productAttribute != null)
                    product = productAttribute.Product;
            }


            Microsoft.Win32.RegistryKey keyCompany = rootKey.CreateSubKey(company);
            Microsoft.Win32.RegistryKey keyProduct = keyCompany.CreateSubKey(product);
            rootKey.Close();
            keyCompany.Close();

            return keyProduct;
        }


        /// <summary>
        /// Empty marker attribute. GetPropertiesForRegistry finds it with Attributes.Contains,
        /// which matches any instance of this type because it carries no fields.
        /// </summary>
        [AttributeUsage(AttributeTargets.Property)]
        public class SaveToRegistryAttribute : XmlIgnoreAttribute
        {
        }

        /// <summary>
        /// Looks for the read-database assembly beside this assembly and creates its SqlCeReadCache
        /// type through a constructor taking one string, the app-data folder, keeping the result as
        /// IReadDb. Any failure leaves m_readDb null, and exceptions are swallowed, which turns
        /// read tracking off. Failures include a missing file, type or constructor, or an object
        /// that is not an IReadDb.
        /// </summary>
        private void InitDB()
        {
            string app_folder = Path.GetDirectoryName(GetType().Assembly.Location);
            string pathDb = Path.Combine(app_folder, "CysaRix.MSOutlook.PublicFolderWatcher.ReadDb.dll");
            try
            {
                Assembly readDbAssembly = Assembly.LoadFrom(pathDb);
                if (readDbAssembly != null)
                {
                    Type type = readDbAssembly.GetType("CysaRix.MSOutlook.PublicFolderWatcher.ReadDb.SqlCeReadCache");
                    if (type != null)
                    {

                        ConstructorInfo constructor = type.GetConstructor(new Type[] { typeof(string) });
                        if (constructor != null)
                        {
                            m_readDb = constructor.Invoke(new object[] { AppDataDir }) as CysaRix.MSOutlook.PublicFolderWatcher.Utils.IReadDb;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Called by FromFile after deserialization. It initializes the database, then passes every
        /// id held in m_hashItems to AddRange and empties the dictionary. For example, 40 stored
        /// ids go to the database in one call and the count drops to 0.
        /// </summary>
        private void MigrateToDb()
        {
            if (m_readDb != null)
            {
                m_readDb.Init();
                if (m_hashItems.Count > 0)
                {
                    m_readDb.AddRange(m_hashItems.Keys);
                    m_hashItems.Clear();
                }
            }
        }

        /// <summary>
        /// Lazily yields the descriptors of properties marked SaveToRegistry, in TypeDescriptor
        /// order; both registry loops consume it while their key is open.
        /// </summary>
        private IEnumerable<PropertyDescriptor> GetPropertiesForRegistry()
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this);

            // we're looking for any property that is also flagged with 
            // the SaveToRegistryAttribute
            SaveToRegistryAttribute attributeToFind = new SaveToRegistryAttribute();

            // Only retrieve the properties that have this attribute -
            // The Attributes.Contains method uses the Match method of the 
            // attribute to determine if the attributesToFind object is found
            foreach (PropertyDescriptor property in properties)
            {
                bool serializable = property.Attributes.Contains(attributeToFind);
                if (serializable)
                {
                    yield return property;
                }
            }
        }
    }
}
