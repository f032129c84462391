/*
 * Exercises the add-in's configuration, read-item database, licence checks and INI localization
 * files through their public entry points. Configuration tests write a Config, reload it with
 * Config.FromFile and compare fields. INI tests read a shipped file or write temporary files and
 * read them back with LocaleFile. The Config and licence tests open a TestHost around their work;
 * the read-database and INI tests use plain Config instances or temporary paths.
 */
using System;
using System.IO;
using System.Text;
using CysaRix.MSOutlook.PublicFolderWatcher;
using CysaRix.MSOutlook.PublicFolderWatcher.Implementation.License;
using CysaRix.Windows.Forms.Localization;
using Xunit;

namespace PublicFolderWatcher.Tests
{
    public class BuildTests
    {
        /// <summary>
        /// Folder of the assembly under test; the caption test expects en-US.ini to sit beside it.
        /// </summary>
        static readonly string s_folder = Path.GetDirectoryName(typeof(Config).Assembly.Location);

        [Fact]
        public void ConfigSavesAndLoadsFoldersProxyAndRegistrySettings()
        {
            using (TestHost host = new TestHost())
            {
                Microsoft.Office.Interop.Outlook.MAPIFolder folder = host.AddFolder("Saved");
                host.Config.GetFolderConfiguration(folder).MonitorChanges = true;
                host.Config.Proxy.Host = "proxy.local";
                host.Config.RescanInterval = 77;
                // Saving happens after every change, so the reload below sees the folder flag,
                // proxy host and rescan interval together.
                host.Config.SaveToFile();

                Config loaded = Config.FromFile();
                // Folder settings are looked up by the folder's EntryID, not by its name.
                Assert.True(loaded.m_hashFolders[folder.EntryID].MonitorChanges);
                Assert.Equal("proxy.local", loaded.Proxy.Host);
                Assert.Equal(77, loaded.RescanInterval);
            }
        }

        [Fact]
        public void ReadItemsOfTheXmlFileMoveIntoTheReadDb()
        {
            string id = Guid.NewGuid().ToString("N");
            Config config = new Config();
            config.m_hashItems[id] = new ReadItemConfig(id);
            // A fresh ReadItemConfig with the same id must compare equal, and == against null must
            // give false rather than throw.
            Assert.Equal(new ReadItemConfig(id), config.m_hashItems[id]);
            Assert.False(config.m_hashItems[id] == null);
            // The serialized Config is written straight to the file the test expects
            // Config.FromFile to read, bypassing SaveToFile, so the read item arrives the way an
            // older XML file would carry it.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Public Folder Watcher", "CysaRix.PublicFolderWatch.config");
            using (FileStream stream = new FileStream(path, FileMode.Create))
                new System.Xml.Serialization.XmlSerializer(typeof(Config)).Serialize(stream, config);

            Config loaded = Config.FromFile();
            Assert.True(loaded.CheckItem(id));
            // After loading, the id is answered by the read database while the XML-side table is
            // empty, so the item was moved, not copied.
            Assert.Empty(loaded.m_hashItems);
        }

        [Fact]
        public void ReadDbAnswersWhatWasAdded()
        {
            Config config = new Config();
            // Enabling only counts if the database is supported, so that is checked first.
            Assert.True(config.IsReadDbSupported);
            config.IsReadDBEnabled = true;
            string id = Guid.NewGuid().ToString("N");
            Assert.False(config.CheckItem(id));
            config.AddReadPost(id);
            Assert.True(config.CheckItem(id));
        }

        [Fact]
        public void ReadDbRecordsNothingWhileDisabled()
        {
            Config config = new Config();
            string id = Guid.NewGuid().ToString("N");
            config.AddReadPost(id);
            // With the read database left disabled, AddReadPost must not store the id.
            Assert.False(config.CheckItem(id));
        }

        [Fact]
        public void LicenceIsRefused()
        {
            using (new TestHost())
            {
                Assert.False(new LicenseChecher(LicenseData.DEF_PUBLIC_KEY, "User", "not a key").HasLicense);
                Assert.Equal(ActivationResult.Failed, ActivationHelper.ActivateKey("AAAA-BBBB"));
                Assert.True(string.IsNullOrEmpty(Connect.Config.ActivatedKey));
                Assert.False(ActivationHelper.RequestTrialKey("User", "user@example.org"));
            }
        }

        [Fact]
        public void CaptionIsReadFromTheIniFile()
        {
            string ini = Path.Combine(s_folder, "en-US.ini");
            Assert.Equal("Proxy:", LocaleFile.IniReadValue("ProxyForm", "lblProxy", ini));
            // Section and key lookups ignore case: the mixed-case and upper-case spellings find
            // the same value.
            Assert.Equal("Proxy:", LocaleFile.IniReadValue("proxyform", "LBLPROXY", ini));
            // A missing key reads back as an empty string, not null.
            Assert.Equal("", LocaleFile.IniReadValue("ProxyForm", "missing", ini));
        }

        [Fact]
        public void UpdateIniWithoutALanguageWritesTheEnglishFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                LocalizationComponent localization = new LocalizationComponent();
                localization.IniFilesFolder = folder;
                localization.SetLocalizationKey(new System.Windows.Forms.Label { Text = "Caption" }, "lblCaption");
                localization.UpdateIni();
                // With no language chosen, UpdateIni writes en-US.ini and puts the label's caption
                // under the General section.
                Assert.Equal("Caption", LocaleFile.IniReadValue("General", "lblCaption", Path.Combine(folder, "en-US.ini")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void IniWritesCreateAndReplaceValues()
        {
            string ini = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
            try
            {
                // Non-ASCII values check that text survives the write and read unchanged.
                LocaleFile.IniWriteValue("Sec", "Key", "Первый", ini);
                LocaleFile.IniWriteValue("Sec", "Key", "Второй", ini);
                LocaleFile.IniWriteValue("Other", "Key", "x", ini);
                Assert.Equal("Второй", LocaleFile.IniReadValue("Sec", "Key", ini));
                Assert.Equal("x", LocaleFile.IniReadValue("Other", "Key", ini));
                // The writer adds a Localization section with Version 1.0 by itself.
                Assert.Equal("1.0", LocaleFile.IniReadValue("Localization", "Version", ini));
                // Counting '[' counts section headers: Sec, Other and Localization give 3, so
                // rewriting Sec/Key replaced the value instead of adding a second Sec section.
                Assert.Equal(3, File.ReadAllText(ini, Encoding.UTF8).Split('[').Length - 1);
            }
            finally
            {
                File.Delete(ini);
            }
        }
    }
}
