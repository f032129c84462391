namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
    public delegate void LocalizationEventHandler(object sender, LocalizationEventArgs e);
}
