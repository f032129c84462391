// Imported by frmExceptionHandling and userControlAbout; nothing of it is used.
namespace CysaRix.MSOutlook.PublicFolderWatcher.Common
{
}
