/*
 * Describes a set of downloaded update files waiting to be moved into place, kept as XML in a
 * descriptor with a fixed name inside an install directory. Each entry pairs a unique temporary
 * file name with the final file name and an optional language subdirectory. AddAssembly creates
 * entries, and AddLocalizedResource builds on it. SaveToFile writes the whole set, and FromFile
 * reads it back, returning null when the descriptor is absent or unreadable.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;

namespace PublicFolderWatcher.Loader
{
    [ComVisible(false)]
    public class DownloadedFileInfo
    {
        [XmlAttribute]
        public string TargetFileName{ get; set; }

        [XmlAttribute]
        public string TempName {get;set; }

        /// <summary>
        /// Null for plain assemblies; for localized resources it holds the language plus a trailing
        /// backslash, so a path is built by plain concatenation of directory, subdirectory and file
        /// name.
        /// </summary>
        [XmlAttribute]
        public string TargetSubDir {get;set;}
    } // DownloadedFileInfo CLASS - END

    [XmlRoot("DownloadedFiles")]
    [ComVisible(false)]
    public class DownloadedFilesInfo
    {
        /// <summary>
        /// One instance is shared by SaveToFile and FromFile instead of being built on every call.
        /// </summary>
        static XmlSerializer s_serializer = new XmlSerializer( typeof( DownloadedFilesInfo ) );
        static TraceSwitch s_log = new TraceSwitch( "DOWNLOAD_FILE_INFO", "Trace errors on deserialization." );

        public const string DEF_DOWNLOADED_FILE_NAME = "downloaded_info.tmp";

        public DownloadedFilesInfo()
        {
            // Deserialization also runs this constructor, but a DownloadDate attribute in the XML
            // then overwrites this local timestamp.
            DownloadDate = DateTime.Now;
        } // Construction

        public DownloadedFilesInfo( string version )
            : this()
        {
            Version = version;
        } // Construction

        /// <summary>
        /// Get-only: on read, XmlSerializer adds items to the existing list, which is why m_files
        /// is readonly and created at declaration.
        /// </summary>
        [XmlArray("Files")]
        [XmlArrayItem( typeof( DownloadedFileInfo ), ElementName = "File" )]
        public List<DownloadedFileInfo> Files { get { return m_files; } }

        [XmlAttribute]
        public DateTime DownloadDate { get; set; }
        
        [XmlAttribute]
        public string Version { get; set; }

        readonly List<DownloadedFileInfo> m_files = new List<DownloadedFileInfo>();
        public DownloadedFileInfo AddAssembly( string targetName )
        {
            DownloadedFileInfo info = new DownloadedFileInfo();
            // A fresh GUID gives each temp file a unique name, such as downloaded_<guid>.tmp, so
            // downloads never overwrite each other or the real target.
            info.TempName = "downloaded_" + Guid.NewGuid().ToString() + ".tmp";
            info.TargetFileName = targetName;
            Files.Add( info );

            return info;
        } // AddAssembly - END

        public DownloadedFileInfo AddLocalizedResource( string targetName, string language )
        {
            DownloadedFileInfo info = AddAssembly( targetName );
            // Example: language "de" gives TargetSubDir "de\", so the file later lands in
            // <dir>de\<targetName>.
            info.TargetSubDir = language + "\\";
            return info;
        } // AddLocalizedResource - END

        public void SaveToFile( string directoryPath )
        {
            // directoryPath is concatenated, not combined, so it must end with a separator: "dir\"
            // gives dir\downloaded_info.tmp, while "dir" gives dirdownloaded_info.tmp.
            using( StreamWriter sw = new StreamWriter( directoryPath + DEF_DOWNLOADED_FILE_NAME ) )
            {
                s_serializer.Serialize( sw, this );
            } // using
        } // SaveToFile - END

        public static DownloadedFilesInfo FromFile( string directoryPath )
        {
            string filepath = directoryPath + DEF_DOWNLOADED_FILE_NAME;
            if( !File.Exists( filepath ) )
                return null;

            using( StreamReader sr = new StreamReader( filepath ) )
            {
                DownloadedFilesInfo info = null;
                try
                {
                    // Any parse failure is logged and swallowed, so callers get null both for a
                    // missing descriptor and for a corrupt one.
                    info = (DownloadedFilesInfo)s_serializer.Deserialize( sr );
                }
                catch( Exception e )
                {
                    CysaRix.MSOutlook.PublicFolderWatcher.Utils.Logger.Log( e );
                    Trace.WriteLineIf( s_log.TraceError, e.Message + Environment.NewLine + e.StackTrace );
                }

                return info;
            } // using
        } // FromFile - END
    } // DownloadedFilesInfo CLASS - END
} // Namespace PublicFolderWatcher.Loader - END
