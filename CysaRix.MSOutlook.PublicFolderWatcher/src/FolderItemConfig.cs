namespace CysaRix.MSOutlook.PublicFolderWatcher
{
    /// <summary>
    /// What the add-in does with one folder; kept in the config file under FoldersConfig.
    /// </summary>
    public class FolderItemConfig
    {
        public string FolderName { get; set; }
        public string FolderEntryID { get; set; }
        public bool UnreadDBUpdated { get; set; }
        public bool MonitorNew { get; set; }
        public bool ScanForUnread { get; set; }
        public bool MonitorChanges { get; set; }
    }
}
