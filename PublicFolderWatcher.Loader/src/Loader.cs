/*
 * Serves as a COM-registered add-in shim between the host and the real watcher assembly, loading
 * that assembly on first connection and forwarding each IDTExtensibility2 call to it. The
 * constructor finds the install directory and applies updates left by an earlier run. It moves the
 * temp files listed in the descriptor into place and registers the watcher in a separate
 * AppDomain. It then queues a background update check unless the registry disables it. That check
 * compares the server's newest release with the installed file version and downloads through the
 * download form. When neither the watcher DLL nor the descriptor existed at startup, CheckOrLoad
 * blocks on m_eventDownloaded until the check ends and loads the watcher only if the download
 * succeeded.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Threading;
using System.Windows.Forms;

using CysaRix.MSOutlook.PublicFolderWatcher.Utils;

namespace PublicFolderWatcher.Loader
{
    [Serializable()]
    [Guid("7BF51F28-E9EC-4b22-A4C4-AA4A4AB20BBA"), ComVisible(true)]
    [ProgId("CysaRix.MSOutlook.PublicFolderWatcher.Connect")]
    public class Loader : IDTExtensibility2
    {
        static TraceSwitch s_log = new TraceSwitch("ADDON_LOADER", "Trace Loader activity");

        const string DEF_WATCHER_DLL_NAME = "CysaRix.MSOutlook.PublicFolderWatcher.dll";
        const string DEF_INSTALL_PATH = @"C:\Program Files\CysaRix\Public Folder Watcher\";

        /// <summary>
        /// Null until CheckOrLoad loads the watcher; every forwarding method tests it, so calls
        /// before a successful load or after a failed one do nothing.
        /// </summary>
        IDTExtensibility2 m_interface;

        /// <summary>
        /// Install directory, always with a trailing backslash once the constructor finishes; most
        /// paths here are built by concatenating onto it.
        /// </summary>
        string m_strDirectory;
        string m_strNameAssembly;
        /// <summary>
        /// Set when update work ends, whether it succeeded or failed, or at once when updates are
        /// disabled. It is manual-reset, so it stays signalled for any later wait in CheckOrLoad.
        /// </summary>
        ManualResetEvent m_eventDownloaded = new ManualResetEvent(false);
        /// <summary>
        /// True when startup found neither the watcher DLL nor the download descriptor, so there is
        /// nothing to load until a download completes.
        /// </summary>
        bool m_bMustWait;
        /// <summary>
        /// Written under lock by the update thread and read under lock by CheckOrLoad.
        /// </summary>
        bool m_bDownloadSuccessfull;
        /// <summary>
        /// Once set, CheckOrLoad never tries to load again for the life of this instance.
        /// </summary>
        bool m_bCanceled;

        public Loader()
        {
            // Makes assemblies the runtime cannot find by itself get looked up in the install
            // directory through CurrentDomain_AssemblyResolve.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

            Application.EnableVisualStyles();
            Application.DoEvents();
            // Captures the constructing thread's synchronization context for the download form,
            // which CheckForUpdateAsyncCore later drives from a thread-pool thread.
            frmDownloadNewVersion.UIContext = SynchronizationContext.Current;

            m_strDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // if we're in the GAC we need to use an alternative directory.
            // the only downside is that if the user installed the PFW
            // in a subdir of the default folder, this loader will run
            // the default OR won't be able to see the update.
            if( m_strDirectory.IndexOf( "GAC" ) >= 0 )
            {
                // GetDirectoryName on a path ending in a backslash drops only that last separator,
                // leaving the install folder itself; the check below adds it back.
                m_strDirectory = Path.GetDirectoryName( DEF_INSTALL_PATH );
            } // if

            // always ends with a \ because is the directory
            if( m_strDirectory[m_strDirectory.Length-1] != '\\' )
                m_strDirectory += '\\';

            m_strNameAssembly = Path.Combine( m_strDirectory, DEF_WATCHER_DLL_NAME );

            string strTempTargetsDescriptor = Path.Combine( m_strDirectory, DownloadedFilesInfo.DEF_DOWNLOADED_FILE_NAME );

            bool bExeFound  = File.Exists( m_strNameAssembly );
            bool bTempFound = File.Exists( strTempTargetsDescriptor );

            // Example: a fresh install with no DLL and no descriptor gives true; an existing DLL,
            // or a pending descriptor whose files are moved in just below, gives false.
            m_bMustWait = (!bExeFound && !bTempFound);
            if( bTempFound )
            {
                Trace.WriteLineIf( s_log.TraceInfo, "Detected downloaded auto-update assemblies..." );
                // Runs synchronously, before the update check is queued, so the pending files are
                // moved and registered before any new download starts.
                UpdateWatcherWithDownloaded();
            } // if

            // When updates are disabled, the event is set at once so CheckOrLoad is not blocked
            // forever; with m_bMustWait true, CheckOrLoad then cancels, because
            // m_bDownloadSuccessfull stays false.
            if( !DisableUpdate )
                ThreadPool.QueueUserWorkItem( CheckForUpdateAsyncCore );
            else
                m_eventDownloaded.Set();
        } // Construction - END

        Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            int comma = args.Name.IndexOf(',');
            string name = comma >= 0 ? args.Name.Substring(0, comma) : args.Name;
            name = m_strDirectory + name + ".dll";

            if (File.Exists(name))
                return Assembly.LoadFile(name);

            return null;
        }

        bool DisableUpdate
        {
            get
            {
                // A missing key, an empty value, or a non-string value (read as null by the
                // as-cast) all count as disabled. Text other than true or false makes
                // Convert.ToBoolean throw out of the constructor.
                bool disabled = true;
                Microsoft.Win32.RegistryKey cfg = CysaRix.MSOutlook.PublicFolderWatcher.Config.OpenConfigKey();
                if( !Object.ReferenceEquals(cfg, null) )
                {
                    string value = cfg.GetValue( "DisableUpdate" ) as string;
                    if( !String.IsNullOrEmpty( value ) )
                        disabled = Convert.ToBoolean(value);
                } // if

                return disabled;
            }
        }//DisableUpdate - END

        void UpdateWatcherWithDownloaded()
        {
            try
            {
                // A null result skips the moves, but the descriptor is still deleted below, so a
                // corrupt descriptor is discarded rather than read again at every start.
                DownloadedFilesInfo downloaded = DownloadedFilesInfo.FromFile( m_strDirectory );
                if( downloaded != null )
                {
                    Trace.WriteLineIf( s_log.TraceInfo, "Processing downloaded files..." );
                    string current;
                    foreach( DownloadedFileInfo info in downloaded.Files )
                    {
                        current = m_strDirectory + info.TargetSubDir;
                        if( !Directory.Exists( m_strDirectory + info.TargetSubDir ) )
                        {
                            Trace.WriteLineIf( s_log.TraceInfo, "Creating destination directory: " + m_strDirectory + info.TargetSubDir );
                            Directory.CreateDirectory( m_strDirectory + info.TargetSubDir );
                        } // if

                        // An existing target is deleted first because File.Move throws when the
                        // destination already exists.
                        current += info.TargetFileName;
                        if( File.Exists( current ) )
                            File.Delete( current );

                        Trace.WriteLineIf( s_log.TraceInfo, "Move: '" + m_strDirectory + info.TempName + "' to '" + current + "'" );
                        // Temp files sit in the install root, not in the subdirectory; only the
                        // destination uses TargetSubDir.
                        File.Move( m_strDirectory + info.TempName, current );
                    } // foreach
                } // if

                Trace.WriteLineIf( s_log.TraceInfo, "Deleting downloads temporary dir..." );
                // Reached only if every move succeeded; if one throws, the catch skips this delete
                // and RegisterWatcher, so the descriptor is left for the next start.
                File.Delete( m_strDirectory + DownloadedFilesInfo.DEF_DOWNLOADED_FILE_NAME );

                RegisterWatcher();
            }
            catch( Exception e )
            {
                CysaRix.MSOutlook.PublicFolderWatcher.Utils.Logger.Log( e );
                Trace.WriteLineIf( s_log.TraceError, e.Message + Environment.NewLine + e.StackTrace );
            }
            finally
            {
                // Set in every case, so a thread blocked in CheckOrLoad wakes even after a
                // failure.
                m_eventDownloaded.Set();
            }
        } // UpdateWatcherWithDownloaded - END

        void CheckForUpdateAsyncCore( object state )
        {
            try
            {
                // When either permission demand fails, the check is skipped; the finally block
                // still sets the event.
                if( !CheckPermissions() )
                    return;

                string strURI = PublicFolderWatcher.Loader.Properties.Settings.Default.AutoUpdateURL;
                if( !String.IsNullOrEmpty( strURI ) )
                {
                    Serialization.PFWVersionInfo info = Serialization.PFWVersionInfo.FromURI( strURI );
                    if( !ReferenceEquals( info, null ) )
                    {
                        // FromURI's list is sorted newest first by ReleaseInfo.CompareTo, so index
                        // 0 is the highest version; an empty list throws here and ends in the
                        // catch below.
                        Serialization.ReleaseInfo riCandidate = info.Releases[0];
                        Version vCandidate = new Version( riCandidate.Version );
                        bool bUpdate = true;
                        // Passed to the download form as the current version when no installed
                        // file or no product version exists; bUpdate then stays true.
                        string strCurrent = "Missing";

                        if( File.Exists( m_strNameAssembly ) )
                        {
                            FileVersionInfo fviCurrent = FileVersionInfo.GetVersionInfo( m_strNameAssembly );
                            if( fviCurrent.ProductVersion != null )
                            {
                                Version vCurrent = new Version( fviCurrent.ProductVersion );
                                strCurrent = fviCurrent.ProductVersion;
                                bUpdate = ( vCurrent < vCandidate );
                            } // if
                        } // if

                        if( bUpdate )
                        {
                            bool result = frmDownloadNewVersion.TryDownload( riCandidate, info, m_strDirectory, strCurrent, !m_bMustWait );
                            lock( this )
                            {
                                m_bDownloadSuccessfull = result;
                            }

                            // When nothing was installed, the downloaded files are moved in and
                            // registered now, so CheckOrLoad, still blocked on the event, can load
                            // them at once; otherwise nothing is moved in this run.
                            if( m_bMustWait && result )
                                UpdateWatcherWithDownloaded();
                        } // if
                    } // if
                } // if
            }
            catch( Exception e )
            {
                CysaRix.MSOutlook.PublicFolderWatcher.Utils.Logger.Log( e );
                Trace.WriteLineIf( s_log.TraceError, e.Message + Environment.NewLine + e.StackTrace );
            }
            finally
            {
                // Also reached on each early return, including failed permissions, an empty URL
                // and a null manifest.
                m_eventDownloaded.Set();
            }
        } // CheckForUpdateAsyncCore - END

        bool CheckPermissions()
        {
            bool access = true;
            Trace.WriteLineIf( s_log.TraceInfo, "Checking user permissions..." );

            try
            {
                // These demands check the code-access permissions granted to the calling code, not
                // the file-system or registry ACLs of the user.
                FileIOPermission ioCheck = new FileIOPermission( FileIOPermissionAccess.AllAccess, m_strDirectory );
                ioCheck.Demand();
                Trace.WriteLineIf( s_log.TraceInfo, "Files access permission - PASSED!" );

                RegistryPermission rpCheck = new RegistryPermission( RegistryPermissionAccess.AllAccess, "HKCR" );
                rpCheck.Demand();
                Trace.WriteLineIf( s_log.TraceInfo, "Registry access permission - PASSED!" );
            }
            catch
            {
                // Any exception from either demand gives false; the registry demand runs only if
                // the file demand passed.
                access = false;
                Trace.WriteLineIf( s_log.TraceError, "Not enough permissions to accomplish the update." );
            } // try/catch

            Trace.WriteLineIf( s_log.TraceInfo, "Permissions check DONE." );

            return access;
        } // CheckPermissions - END

        void RegisterWatcher()
        {
            Trace.WriteLineIf( s_log.TraceInfo, "Registering PFW assembly..." );
            Trace.WriteLineIf( s_log.TraceInfo, "Creating Registration AppDomain..." );
            AppDomainSetup appDomainSetup = new AppDomainSetup();
            // ApplicationBase drops the trailing backslash, so "dir\" becomes "dir".
            appDomainSetup.ApplicationBase = m_strDirectory.Remove( m_strDirectory.Length - 1 );

            // A separate domain lets the watcher DLL be loaded for registration and then unloaded,
            // so it is not held loaded in the current domain.
            AppDomain appDomainRegister = AppDomain.CreateDomain( "Update Registration Domain", null, appDomainSetup );

            try
            {
                Trace.WriteLineIf( s_log.TraceInfo, "Installing assemblies..." );
                // CodeBase is a file URI to this loader's own assembly, which CreateInstanceFrom
                // accepts.
                string pathToInstallerAssembly = Assembly.GetExecutingAssembly().CodeBase;
                System.Runtime.Remoting.ObjectHandle oh = appDomainRegister.CreateInstanceFrom( pathToInstallerAssembly, "PublicFolderWatcher.Loader.AssemblyInstaller" );
                AssemblyInstaller assemblyInstaller = (AssemblyInstaller)oh.Unwrap();

                assemblyInstaller.RegisterAssembly( m_strNameAssembly );
            }
            finally
            {
                // Unloaded even when registration throws; the exception then reaches the catch in
                // UpdateWatcherWithDownloaded.
                AppDomain.Unload( appDomainRegister );
            } // try/finally
            Trace.WriteLineIf( s_log.TraceInfo, "Registration AppDomain unloaded." );
        } // RegisterWatcher - END

        void CheckOrLoad()
        {
            // Does work only until the watcher loads or loading is canceled; after either, every
            // call is a no-op.
            if( Object.ReferenceEquals( m_interface, null ) && !m_bCanceled )
            {
                try
                {
                    if( m_bMustWait )
                    {
                        Trace.WriteLineIf( s_log.TraceInfo, "Waiting for updates operations end..." );
                        // Blocks the host thread calling OnConnection until the update thread sets
                        // the event.
                        m_eventDownloaded.WaitOne();
                        lock( this )
                        {
                            if( !m_bDownloadSuccessfull )
                            {
                                Trace.WriteLineIf( s_log.TraceInfo, "Problem with downloads. Canceling execution." );
                                m_bCanceled = true;
                                return;
                            } // if
                        } // lock (this)

                        m_bMustWait = false;
                    } // if

                    Trace.WriteLineIf( s_log.TraceInfo, "Starting executables..." );

                    Assembly assemblyWatcher = Assembly.LoadFrom( m_strNameAssembly );
                    // The type name must match exactly; CreateInstance returns null rather than
                    // throwing when the type is not found, hence the explicit check.
                    object objInstance = assemblyWatcher.CreateInstance( "CysaRix.MSOutlook.PublicFolderWatcher.Connect" );
                    if( Object.ReferenceEquals( objInstance, null ) )
                        throw new Exception( "CreateInstance failed." );

                    Trace.WriteLineIf( s_log.TraceInfo, "Watcher instance loaded." );

                    IDTExtensibility2 host = objInstance as IDTExtensibility2;
                    if( host == null )
                        throw new Exception( "Typecast failed." );

                    Trace.WriteLineIf( s_log.TraceInfo, "Watcher IDTExtensibility2 interface found." );
                    m_interface = host;

                    Trace.WriteLineIf( s_log.TraceInfo, "Watcher IWatcherEvents interface found." );
                }
                catch( Exception e )
                {
                    CysaRix.MSOutlook.PublicFolderWatcher.Utils.Logger.Log( e );
                    // Any load failure cancels for good, so the host keeps running with every
                    // forwarding method doing nothing.
                    m_bCanceled = true;
                    m_interface = null;
                    Trace.WriteLineIf( s_log.TraceError, e.Message + Environment.NewLine + e.StackTrace );
                }
            } // if (m_interface == null) - END
        } // CheckOrLoad - END

        /// <summary>
        /// The only entry point that triggers loading; the other forwarding methods do nothing
        /// until a call here has loaded the watcher.
        /// </summary>
        public void OnConnection( object application, CysaRix.MSOutlook.PublicFolderWatcher.Utils.ext_ConnectMode connectMode, object addInInst, ref Array custom )
        {
            CheckOrLoad();

            if( !Object.ReferenceEquals( m_interface, null ) )
                m_interface.OnConnection( application, connectMode, addInInst, ref custom );
        } // OnConnection - END

        public void OnDisconnection( CysaRix.MSOutlook.PublicFolderWatcher.Utils.ext_DisconnectMode removeMode, ref Array custom )
        {
            if( !Object.ReferenceEquals( m_interface, null ) )
                m_interface.OnDisconnection( removeMode, ref custom );
        } // OnDisconnection - END

        public void OnAddInsUpdate( ref Array custom )
        {
            if( !Object.ReferenceEquals( m_interface, null ) )
                m_interface.OnAddInsUpdate( ref custom );
        } // OnAddInsUpdate - END

        public void OnStartupComplete( ref Array custom )
        {
            if( !Object.ReferenceEquals( m_interface, null ) )
                m_interface.OnStartupComplete( ref custom );
        } // OnStartupComplete - END

        public void OnBeginShutdown( ref Array custom )
        {
            if( !Object.ReferenceEquals( m_interface, null ) )
                m_interface.OnBeginShutdown( ref custom );
        } // OnBeginShutdown - END

    } // Loader CLASS - END
} // Namespace - END
