/*
 * Models the update manifest read from a file, a stream or a URL. It holds a list of releases,
 * each with a version string, a minimum loader version, a downloadable flag, free-text notes and
 * the files that make it up. FromStream deserializes the XML and sorts releases newest first
 * through ReleaseInfo.CompareTo, so callers can take the first entry as the latest. FromFile and
 * FromURI only open the source and hand it to FromStream, and SaveToFile writes the same shape
 * back out.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PublicFolderWatcher.Loader.Serialization
{
    [ComVisible(false)]
    public class SingleFileInfo
    {
        string m_type, m_filename, m_language, m_URI;
        int m_Size;

        [XmlAttribute("Type")]
        public string Type
        {
            get
            {
                return m_type;
            }

            set
            {
                this.m_type = value;
            }
        }// Type - END

        [XmlAttribute("File")]
        public string Filename
        {
            get
            {
                return m_filename;
            }

            set
            {
                this.m_filename = value;
            }
        }// Filename - END

        /// <summary>
        /// DefaultValue("") only makes XmlSerializer omit the attribute when saving an empty
        /// string; a missing attribute leaves the field null, not empty.
        /// </summary>
        [DefaultValue( "" )]
        [XmlAttribute("Language")]
        public string Language
        {
            get
            {
                return m_language;
            }

            set
            {
                this.m_language = value;
            }
        }// Language - END

        [XmlAttribute("URI")]
        public string URI
        {
            get
            {
                return m_URI;
            }

            set
            {
                this.m_URI = value;
            }
        }// URI - END

        /// <summary>
        /// Parsed as an int, so a non-numeric or oversized Size makes the whole manifest fail, and
        /// FromStream then returns null.
        /// </summary>
        [XmlAttribute("Size")]
        public int Size
        {
            get
            {
                return m_Size;
            }

            set
            {
                this.m_Size = value;
            }
        }// Size - END
    } // SingleFileInfo CLASS - END

    [ComVisible(false)]
    public class ReleaseInfo : IComparable
    {
        string m_Version, m_LoaderMinVersion, m_notes;
        /// <summary>
        /// Starts true, matching DefaultValue(true), so only releases marked false carry the
        /// attribute when saved, and a missing attribute reads as true.
        /// </summary>
        bool m_downloadable = true;
        readonly List<SingleFileInfo> m_files = new List<SingleFileInfo>();

        [XmlAttribute("Version")]
        public string Version
        {
            get
            {
                return m_Version;
            }
            
            set
            {
                m_Version = value;
            }
        }// Version - END

        [DefaultValue( true )]
        [XmlAttribute( "Downloadable" )]
        public bool Downloadable
        {
            get
            {
                return m_downloadable;
            }
            set
            {
                m_downloadable = value;
            }
        } // Downloadable - END

        [XmlAttribute("LoaderMinVersion")]
        public string LoaderMinVersion
        {
            get
            {
                return m_LoaderMinVersion;
            }

            set
            {
                m_LoaderMinVersion = value;
            }
        }// LoaderMinVersion - END

        [XmlArray("Files")]
        [XmlArrayItem(typeof(SingleFileInfo), ElementName = "File")]
        public List<SingleFileInfo> Files
        {
            get
            {
                return m_files;
            }
        }// Files - END

        /// <summary>
        /// XmlText maps the text content of the Release element, so notes sit between its tags
        /// rather than in an attribute.
        /// </summary>
        [XmlText]
        public string Notes
        {
            get
            {
                return m_notes;
            }

            set
            {
                m_notes = value;
            }
        }// Notes - END

        /// <summary>
        /// Sorts by parsed version in descending order; the cast throws for anything that is not a
        /// ReleaseInfo.
        /// </summary>
        public int CompareTo(object obj)
        {
            ReleaseInfo riCompareTo = (ReleaseInfo)obj;

            Version v1 = new Version(Version);
            Version v2 = new Version(riCompareTo.Version);

            // Example: v1 = 2.0 and v2 = 1.5 give 1, negated to -1, so 2.0 sorts before 1.5.
            return -v1.CompareTo(v2);
        } // IComparable.CompareTo - END
    }// ReleaseInfo CLASS - END

    [XmlRoot("PFWVersionInfo")]
    [ComVisible(false)]
    public class PFWVersionInfo
    {
        readonly List<ReleaseInfo> m_releases = new List<ReleaseInfo>();

        [XmlArray("Releases")]
        [XmlArrayItem(typeof(ReleaseInfo), ElementName = "Release")]
        public List<ReleaseInfo> Releases
        {
            get { return m_releases; }
        }// Releases - END

        public void SaveToFile( string filepath )
        {
            XmlSerializer serialization = new XmlSerializer( typeof( PFWVersionInfo ) );
            using( System.IO.FileStream fs = new System.IO.FileStream( filepath, System.IO.FileMode.Create ) )
            {
                serialization.Serialize( fs, this );
            } // using
        } // SaveToFile - END

        public static PFWVersionInfo FromStream( System.IO.Stream input )
        {
            // Takes ownership of the given stream and disposes it, so callers must not reuse it;
            // FromFile's own using then disposes it a second time, which streams allow.
            using( System.IO.Stream source = input )
            {
                XmlSerializer deserialization = new XmlSerializer( typeof( PFWVersionInfo ) );
                PFWVersionInfo info = null;
                try
                {
                    info = (PFWVersionInfo)deserialization.Deserialize( source );
                    // Sorting calls CompareTo on pairs of releases, so one version string that
                    // Version cannot parse discards the whole manifest through the catch.
                    info.Releases.Sort();
                }
                catch
                {
                    // A release list that can't be read or sorted counts as none.
                    info = null;
                }

                return info;
            } // using
        } // static FromStream - END

        public static PFWVersionInfo FromFile( string filename )
        {
            using( System.IO.Stream source = new System.IO.FileStream( filename, System.IO.FileMode.Open ) )
            {
                return FromStream( source );
            } // using
        } // static FromFile - END

        public static PFWVersionInfo FromURI( string URI )
        {
            // Proxy settings come from a new Config instance before the request is opened.
            CysaRix.MSOutlook.PublicFolderWatcher.Config cfg = new CysaRix.MSOutlook.PublicFolderWatcher.Config();
            System.Net.WebClient webClient = new System.Net.WebClient();

            webClient.Proxy = cfg.Proxy.CreateProxy();
            // FromStream disposes the stream from OpenRead; a network failure throws out of here
            // instead of returning null, and CheckForUpdateAsyncCore catches it.
            return FromStream( webClient.OpenRead( URI ) );
        } // static FromURI - END
    }// PFWVersionInfo CLASS - END
} // Namespace PublicFolderWatcher.Loader.Serialization - END
