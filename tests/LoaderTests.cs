/*
 * Drives the update loader against a temporary folder that acts as the release server. Each test
 * writes a release list whose files point by file URI at two small files in that folder, parses it
 * with PFWVersionInfo, and downloads through frmDownloadNewVersion.TryDownload with every dialog
 * answered OK. The recorded download is then either inspected directly or applied by constructing
 * a Loader over the binaries folder. The constructor prepares the folder and sets DisableUpdate in
 * the config registry key; Dispose deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CysaRix.MSOutlook.PublicFolderWatcher;
using PublicFolderWatcher.Loader;
using PublicFolderWatcher.Loader.Serialization;
using Xunit;

namespace PublicFolderWatcher.Tests
{
    public class LoaderTests : IDisposable
    {
        static readonly string s_bin = Path.GetDirectoryName(typeof(Config).Assembly.Location) + Path.DirectorySeparatorChar;
        readonly string m_dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public LoaderTests()
        {
            Directory.CreateDirectory(m_dir);
            // UIContext is cleared before each test so it starts from the same state.
            frmDownloadNewVersion.UIContext = null;
            // These two files are the download sources every release in ReleaseList points to.
            File.WriteAllText(m_dir + "new.dll", "new add-in");
            File.WriteAllText(m_dir + "de.ini", "[Localization]");
            // DisableUpdate is written to the config key before any Loader is built here.
            using (Microsoft.Win32.RegistryKey key = Config.OpenConfigKey())
                key.SetValue("DisableUpdate", "True");
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// Builds one Release element per version, each with the DLL and a language-tagged INI,
        /// then parses the file back through its file URI.
        /// </summary>
        PFWVersionInfo ReleaseList(params string[] versions)
        {
            StringBuilder xml = new StringBuilder("<PFWVersionInfo><Releases>");
            foreach (string version in versions)
                xml.AppendFormat("<Release Version=\"{0}\"><Files><File File=\"update-test.dll\" URI=\"{1}\" /><File File=\"update-test.ini\" Language=\"xx\" URI=\"{2}\" /></Files>Notes of {0}</Release>",
                    version, new Uri(m_dir + "new.dll"), new Uri(m_dir + "de.ini"));
            File.WriteAllText(m_dir + "releases.xml", xml.Append("</Releases></PFWVersionInfo>").ToString());
            return PFWVersionInfo.FromURI(new Uri(m_dir + "releases.xml").ToString());
        }

        static bool Download(ReleaseInfo release, PFWVersionInfo info, string directory, List<Form> answered)
        {
            // Every dialog shown during the download is answered OK and added to the list, so
            // callers can count the prompts.
            using (TestHost.AnswerDialogs(DialogResult.OK, answered))
                return frmDownloadNewVersion.TryDownload(release, info, directory, "Missing", false);
        }

        [Fact]
        public void ReleasesAreSortedNewestFirstAndABrokenListGivesNone()
        {
            // Input order 3.0, 2.5, 3.1 must come back as 3.1, 3.0, 2.5.
            Assert.Equal(new[] { "3.1.0.0", "3.0.0.0", "2.5.0.0" }, ReleaseList("3.0.0.0", "2.5.0.0", "3.1.0.0").Releases.ConvertAll(r => r.Version).ToArray());
            // A truncated document yields null rather than a partial list.
            Assert.Null(PFWVersionInfo.FromStream(new MemoryStream(Encoding.UTF8.GetBytes("<PFWVersionInfo><Releases>"))));
        }

        [Fact]
        public void NewerReleaseIsDownloadedIntoTemporaryFiles()
        {
            PFWVersionInfo info = ReleaseList("9.0.0.0");
            List<Form> answered = new List<Form>();
            Assert.True(Download(info.Releases[0], info, m_dir, answered));

            // Exactly one dialog was answered during the download.
            Assert.Single(answered);
            DownloadedFilesInfo downloaded = DownloadedFilesInfo.FromFile(m_dir);
            Assert.Equal("9.0.0.0", downloaded.Version);
            // The downloaded bytes sit under a temporary name recorded in the download file, not
            // yet under the release's file name.
            Assert.Equal("new add-in", File.ReadAllText(m_dir + downloaded.Files[0].TempName));
            // The INI's Language "xx" becomes its target subfolder, with a trailing backslash.
            Assert.Equal("xx\\", downloaded.Files[1].TargetSubDir);
        }

        [Fact]
        public void FailedDownloadLeavesNothingBehind()
        {
            PFWVersionInfo info = ReleaseList("9.0.0.0");
            // Removing the INI source makes the second file fail after the first has been fetched.
            File.Delete(m_dir + "de.ini");
            Assert.False(Download(info.Releases[0], info, m_dir, new List<Form>()));
            // Only the two remaining source files may be left: no temporary copy of the DLL and no
            // download record.
            Assert.Equal(new[] { "new.dll", "releases.xml" }, Array.ConvertAll(Directory.GetFiles(m_dir), Path.GetFileName).OrderBy(n => n).ToArray());
        }

        [Fact]
        public void NextLoaderStartMovesTheDownloadedFilesIntoPlace()
        {
            PFWVersionInfo info = ReleaseList("9.0.0.0");
            // Downloading into the binaries folder leaves the record where the Loader constructor
            // looks for it.
            Assert.True(Download(info.Releases[0], info, s_bin, new List<Form>()));
            try
            {
                // Constructing the Loader is enough to apply the pending update.
                new global::PublicFolderWatcher.Loader.Loader();

                // The record is deleted once its files are moved into place.
                Assert.False(File.Exists(s_bin + DownloadedFilesInfo.DEF_DOWNLOADED_FILE_NAME));
                Assert.Equal("new add-in", File.ReadAllText(s_bin + "update-test.dll"));
                Assert.True(File.Exists(Path.Combine(s_bin, "xx", "update-test.ini")));
            }
            finally
            {
                File.Delete(s_bin + "update-test.dll");
                if (Directory.Exists(s_bin + "xx"))
                    Directory.Delete(s_bin + "xx", true);
            }
        }

        [Fact]
        public void WithoutTheAddInAndWithUpdatesOffConnectingDoesNotHang()
        {
            string dll = s_bin + "CysaRix.MSOutlook.PublicFolderWatcher.dll";
            // The add-in DLL is hidden only while the Loader is built and restored in finally, so
            // later tests still find it.
            File.Move(dll, dll + ".away");
            global::PublicFolderWatcher.Loader.Loader loader;
            try
            {
                loader = new global::PublicFolderWatcher.Loader.Loader();
            }
            finally
            {
                File.Move(dll + ".away", dll);
            }

            // OnConnection runs on a background thread so a hang shows up as a failed Join within
            // 10 seconds instead of blocking the test run, and the thread cannot keep the process
            // alive.
            System.Threading.Thread connect = new System.Threading.Thread(delegate ()
            {
                Array custom = new object[0];
                loader.OnConnection(null, CysaRix.MSOutlook.PublicFolderWatcher.Utils.ext_ConnectMode.ext_cm_Startup, loader, ref custom);
            });
            connect.IsBackground = true;
            connect.Start();
            Assert.True(connect.Join(10000));
        }

        [Fact]
        public void OlderOrEqualReleaseDownloadsNothing()
        {
            ReleaseList("2.0.0.0", "1.5.0.0");
            // The update URL setting is pointed at the local list and reset to empty in finally.
            global::PublicFolderWatcher.Loader.Properties.Settings.Default["AutoUpdateURL"] = new Uri(m_dir + "releases.xml").ToString();
            try
            {
                global::PublicFolderWatcher.Loader.Loader loader = new global::PublicFolderWatcher.Loader.Loader();
                // The private update check is invoked directly by reflection, so it runs
                // synchronously on the test thread.
                typeof(global::PublicFolderWatcher.Loader.Loader).GetMethod("CheckForUpdateAsyncCore", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(loader, new object[] { null });
                // No download record appears in the binaries folder, so nothing was fetched.
                Assert.False(File.Exists(s_bin + DownloadedFilesInfo.DEF_DOWNLOADED_FILE_NAME));
            }
            finally
            {
                global::PublicFolderWatcher.Loader.Properties.Settings.Default["AutoUpdateURL"] = "";
            }
        }
    }
}
