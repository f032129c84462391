using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PublicFolderWatcher.Loader.Properties;
using PublicFolderWatcher.Loader.Serialization;

namespace PublicFolderWatcher.Loader
{
    /// <summary>
    /// Offers a newer release and downloads its files into temporary names; the loader moves them
    /// into place at the next start (downloaded_info.tmp).
    /// </summary>
    [ComVisible(false)]
    internal partial class frmDownloadNewVersion : Form
    {
        /// <summary>
        /// The context of the thread that created the loader, where the program's windows live;
        /// null when it has none. The check for updates runs on another thread, and its windows go
        /// to this one (Mono's Windows Forms can't draw from two threads at once).
        /// </summary>
        internal static SynchronizationContext UIContext;

        public frmDownloadNewVersion()
        {
            InitializeComponent();
        } // Construction - END

        /// <summary>
        /// Asks first when <paramref name="ask"/> (the add-in is installed), then downloads. True
        /// when every file arrived and downloaded_info.tmp is written.
        /// </summary>
        public static bool TryDownload( ReleaseInfo release, PFWVersionInfo info, string directory, string currentVersion, bool ask )
        {
            if( !release.Downloadable )
                return false;

            DialogResult answer = DialogResult.OK;
            if( ask )
            {
                OnUIThread( true, delegate
                {
                    using( frmDownloadNewVersion dlg = new frmDownloadNewVersion() )
                    {
                        dlg.lblCurrent.Text = string.Format( dlg.lblCurrent.Text, currentVersion );
                        dlg.lblNew.Text = string.Format( dlg.lblNew.Text, release.Version );
                        dlg.txtNotes.Text = GetNotes( info, currentVersion );
                        answer = dlg.ShowDialog();
                    } // using
                } );
            } // if

            return answer == DialogResult.OK && Download( release, directory );
        } // TryDownload - END

        /// <summary>
        /// Runs the call on the UI thread: waiting for it, or, for a message, without waiting
        /// (the UI thread may itself be waiting for the download).
        /// </summary>
        static void OnUIThread( bool wait, SendOrPostCallback call )
        {
            SynchronizationContext context = UIContext;
            if( context == null || context == SynchronizationContext.Current )
                call( null );
            else if( wait )
                context.Send( call, null );
            else
                context.Post( call, null );
        } // OnUIThread - END

        static void ShowMessage( string text, MessageBoxIcon icon )
        {
            OnUIThread( false, delegate { MessageBox.Show( text, Resources.AppName, MessageBoxButtons.OK, icon ); } );
        } // ShowMessage - END

        /// <summary>
        /// The notes of every release newer than the current version, newest first.
        /// </summary>
        static string GetNotes( PFWVersionInfo info, string currentVersion )
        {
            Version current;
            try
            {
                current = new Version( currentVersion );
            }
            catch( Exception )
            {
                current = new Version( 0, 0 );
            }

            StringBuilder notes = new StringBuilder();
            foreach( ReleaseInfo release in info.Releases )
            {
                if( new Version( release.Version ) > current )
                    notes.AppendLine( release.Version + ":" ).AppendLine( (release.Notes ?? string.Empty).Trim() ).AppendLine();
            } // foreach
            return notes.ToString();
        } // GetNotes - END

        static bool Download( ReleaseInfo release, string directory )
        {
            DownloadedFilesInfo downloaded = new DownloadedFilesInfo( release.Version );
            try
            {
                using( WebClient client = new WebClient() )
                {
                    client.Proxy = new CysaRix.MSOutlook.PublicFolderWatcher.Config().Proxy.CreateProxy();
                    foreach( SingleFileInfo file in release.Files )
                    {
                        DownloadedFileInfo target = String.IsNullOrEmpty( file.Language )
                            ? downloaded.AddAssembly( file.Filename )
                            : downloaded.AddLocalizedResource( file.Filename, file.Language );
                        client.DownloadFile( file.URI, directory + target.TempName );
                    } // foreach
                } // using

                downloaded.SaveToFile( directory );
            }
            catch( Exception e )
            {
                CysaRix.MSOutlook.PublicFolderWatcher.Utils.Logger.Log( e );
                foreach( DownloadedFileInfo target in downloaded.Files )
                {
                    if( File.Exists( directory + target.TempName ) )
                        File.Delete( directory + target.TempName );
                } // foreach

                ShowMessage( Resources.DownloadError, MessageBoxIcon.Error );
                return false;
            }

            ShowMessage( Resources.DownloadComplete, MessageBoxIcon.Information );
            return true;
        } // Download - END
    } // frmDownloadNewVersion CLASS - END
} // Namespace - END
