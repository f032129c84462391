/*
 * Tests the add-in's Tools > Options page and its licence, trial and proxy dialogs as a user would
 * drive them. OpenOptions hosts the page in a real form, and tests then set controls on its
 * sub-pages, reached through TestHost.Get by field or control name. They call Apply or click
 * buttons, then check the saved Config or the form's state. Message boxes are answered through
 * TestHost.AnswerDialogs, which also records them so tests can count prompts. WaitFor pumps the
 * message loop while a page finishes loading in the background.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CysaRix.MSOutlook.PublicFolderWatcher;
using CysaRix.MSOutlook.PublicFolderWatcher.Dialogs;
using CysaRix.MSOutlook.PublicFolderWatcher.Implementation.License;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace PublicFolderWatcher.Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// Tools > Options: the add-in's page, shown in a dialog.
        /// </summary>
        static OptionsPage OpenOptions(TestHost host, Form dialog)
        {
            // Only the first page the add-in hands back is used; its key is the page control
            // itself.
            foreach (KeyValuePair<object, string> added in host.Outlook.OpenOptions())
            {
                OptionsPage page = (OptionsPage)added.Key;
                page.Dock = DockStyle.Fill;
                dialog.Controls.Add(page);
                dialog.Show();
                return page;
            }
            // Reached only when OpenOptions returned no pages.
            throw new InvalidOperationException("The add-in added no page.");
        }

        /// <summary>
        /// Pumps Windows messages for up to 10 seconds until the condition holds, then asserts it
        /// once more so a timeout fails the test instead of passing silently.
        /// </summary>
        static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
                Application.DoEvents();
            Assert.True(condition());
        }

        [Fact]
        public void SettingsAppliedOnEachPageAreSavedAndLoadBack()
        {
            using (TestHost host = new TestHost())
            using (Form dialog = new Form())
            {
                OptionsPage page = OpenOptions(host, dialog);

                // Each setting is changed on a different sub-page so Apply is shown to collect all
                // of them.
                TestHost.Get<CheckBox>(TestHost.Get<userControlOptionsGeneral>(page, "m_general"), "chkDisableAnimation").Checked = false;
                constrolTimeSelector rescan = TestHost.Get<constrolTimeSelector>(TestHost.Get<userControlOptionsGeneral>(page, "m_general"), "timeRescan");
                // The selector's value is counted from MinDate: 90 seconds past it should save a
                // rescan interval of 90.
                rescan.Value = rescan.MinDate.AddSeconds(90);
                TestHost.Get<TrackBar>(TestHost.Get<userControlOptionsGeneralEx>(page, "m_generalEx"), "trackSlowTime").Value = 750;
                TestHost.Get<CheckBox>(TestHost.Get<userControlReadDB>(page, "m_readDb"), "chkEnableReadDB").Checked = true;
                TestHost.Get<CheckBox>(TestHost.Get<userControlDebug>(page, "m_debug"), "chkMemoryLogging").Checked = true;
                Assert.True(page.Dirty);
                // Editing the controls marks the page dirty but leaves the live Config untouched
                // until Apply.
                Assert.True(host.Config.DisableAnimation);

                page.Apply();
                Config loaded = Config.FromFile();
                Assert.False(loaded.DisableAnimation);
                Assert.Equal(90, loaded.RescanInterval);
                Assert.Equal(750, loaded.SlowFolderTimeout);
                Assert.True(loaded.IsReadDBEnabled);
                Assert.True(loaded.MemoryLogging);
                // A successful Apply clears the dirty flag.
                Assert.False(page.Dirty);
            }
        }

        [Fact]
        public void FolderTreeChecksReachTheFolderConfigs()
        {
            using (TestHost host = new TestHost())
            using (Form dialog = new Form())
            {
                Outlook.MAPIFolder parent = host.AddFolder("Parent");
                Outlook.MAPIFolder child = parent.Folders.Add("Child", Outlook.OlItemType.olPostItem);
                OptionsPage page = OpenOptions(host, dialog);
                userControlOptionsFolders folders = TestHost.Get<userControlOptionsFolders>(page, "m_folders");
                // The folder tree is filled in the background and enabled when ready, so nodes are
                // searched only after that.
                WaitFor(() => folders.treeFolders.Enabled);

                TreeNode node = null;
                foreach (TreeNode root in folders.treeFolders.Nodes)
                    if (root.Text == "Parent")
                        node = root;
                folders.treeFolders.SelectedNode = node;
                // The context-menu handler is private, so it is called by reflection with the
                // Parent node selected, as the menu would do.
                typeof(userControlOptionsFolders).GetMethod("OnMenuUnCheckAll", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(folders, new object[] { null, EventArgs.Empty });
                Assert.True(page.Dirty);
                page.Apply();

                FolderItemConfig config = host.Config.GetFolderConfiguration(child);
                // Unchecking the parent clears all three monitoring flags on its child, not only
                // on the selected node.
                Assert.False(config.MonitorNew || config.ScanForUnread || config.MonitorChanges);
                Assert.False(host.Config.GetFolderConfiguration(parent).MonitorNew);
            }
        }

        [Fact]
        public void ChoosingALanguageRelocalizesEveryPage()
        {
            string ini = Path.Combine(Path.GetDirectoryName(typeof(Config).Assembly.Location), "xx-Test.ini");
            // A throwaway locale file is written beside the assembly so the language list offers
            // "Testish" and its captions differ from the defaults.
            File.WriteAllText(ini, "[Localization]\r\nVersion=1.0\r\nLanguage=Testish\r\n[OptionsDebug]\r\nchkLogging=Protokoll an\r\n[OptionsReadDb]\r\nchkEnableReadDB=Lesedatenbank an\r\n");
            try
            {
                using (TestHost host = new TestHost())
                using (Form dialog = new Form())
                {
                    OptionsPage page = OpenOptions(host, dialog);
                    ComboBox languages = TestHost.Get<ComboBox>(TestHost.Get<userControlOptionsGeneral>(page, "m_general"), "comboLanguage");
                    WaitFor(() => languages.Items.Contains("Testish"));
                    // Choosing the language relocalizes the other pages immediately, before Apply.
                    languages.SelectedItem = "Testish";

                    Assert.Equal("Protokoll an", TestHost.Get<CheckBox>(TestHost.Get<userControlDebug>(page, "m_debug"), "chkLogging").Text);
                    Assert.Equal("Lesedatenbank an", TestHost.Get<CheckBox>(TestHost.Get<userControlReadDB>(page, "m_readDb"), "chkEnableReadDB").Text);
                    page.Apply();
                    // The saved culture name is the full path of the chosen INI file, not the
                    // language name.
                    Assert.Equal(ini, host.Config.UICultureName);
                }
            }
            finally
            {
                File.Delete(ini);
            }
        }

        [Fact]
        public void RefusedLicenceKeyKeepsTheFormOpenAndGrantsNothing()
        {
            using (TestHost host = new TestHost())
            {
                LicenseData license = new LicenseData();
                using (EnterLicenseKeyForm form = new EnterLicenseKeyForm(license, null))
                {
                    form.Show();
                    TestHost.Get<TextBox>(form, "txtUserName").Text = "Ann";
                    // A key the check refuses; clicking Activate must show exactly one message.
                    TestHost.Get<TextBox>(form, "txtLicenseKey").Text = "1234567890";
                    List<Form> answered = new List<Form>();
                    using (TestHost.AnswerDialogs(DialogResult.OK, answered))
                        TestHost.Click(TestHost.Get<Button>(form, "btnActivate"));

                    Assert.Single(answered);
                    Assert.True(form.Visible);
                    // The form stays open with no dialog result, and neither the licence object
                    // nor the Config records an activation.
                    Assert.Equal(DialogResult.None, form.DialogResult);
                    Assert.False(license.CanStartApplication);
                    Assert.True(string.IsNullOrEmpty(host.Config.ActivatedKey));
                }
            }
        }

        [Fact]
        public void TrialRequestIsRefusedAndTheFormStays()
        {
            using (TestHost host = new TestHost())
            using (frmRequestTrialKey form = new frmRequestTrialKey())
            {
                form.Show();
                Button request = TestHost.Get<Button>(form, "btnRequest");
                TestHost.Get<TextBox>(form, "txtUserName").Text = "Ann";
                // The first address, with no dot after the at sign, leaves Request disabled; the
                // second one enables it.
                TestHost.Get<TextBox>(form, "txtEmail").Text = "ann@example";
                Assert.False(request.Enabled);
                TestHost.Get<TextBox>(form, "txtEmail").Text = "ann@example.org";
                Assert.True(request.Enabled);

                List<Form> answered = new List<Form>();
                using (TestHost.AnswerDialogs(DialogResult.OK, answered))
                    TestHost.Click(request);
                Assert.Single(answered);
                Assert.True(form.Visible);
                // A refused request shows one message, keeps the form open and does not mark the
                // trial as used.
                Assert.False(host.Config.TrialUsed);
            }
        }

        [Fact]
        public void ProxySettingsAreSavedWithOkOnly()
        {
            using (TestHost host = new TestHost())
            {
                // Starting from empty proxy settings makes the Cancel check below meaningful.
                host.Config.Proxy = new ProxySettings();
                using (frmProxySettings form = new frmProxySettings())
                {
                    form.Show();
                    TestHost.Get<TextBox>(form, "txtProxy").Text = "cancelled.example";
                    TestHost.Click(TestHost.Get<Button>(form, "btnCancel"));
                }
                // Cancel discards the typed host, so it stays null.
                Assert.Null(host.Config.Proxy.Host);

                using (frmProxySettings form = new frmProxySettings())
                {
                    form.Show();
                    TestHost.Get<TextBox>(form, "txtProxy").Text = "proxy.example";
                    TestHost.Get<MaskedTextBox>(form, "txtPort").Text = "8080";
                    TestHost.Get<CheckBox>(form, "chkLogin").Checked = true;
                    TestHost.Get<TextBox>(form, "txtLogin").Text = "ann";
                    TestHost.Get<MaskedTextBox>(form, "txtPassword").Text = "secret";
                    ErrorProvider error = TestHost.Get<ErrorProvider>(form, "errorPwd");
                    // Until the retyped password matches, the error provider flags the retype box;
                    // matching clears it.
                    Assert.NotEqual("", error.GetError(TestHost.Get<MaskedTextBox>(form, "txtRePassword")));
                    TestHost.Get<MaskedTextBox>(form, "txtRePassword").Text = "secret";
                    Assert.Equal("", error.GetError(TestHost.Get<MaskedTextBox>(form, "txtRePassword")));
                    TestHost.Click(TestHost.Get<Button>(form, "btnOk"));
                }

                System.Net.WebProxy proxy = host.Config.Proxy.CreateProxy();
                // Host and port combine into an http address with a trailing slash.
                Assert.Equal(new Uri("http://proxy.example:8080/"), proxy.Address);
                Assert.Equal("ann", ((System.Net.NetworkCredential)proxy.Credentials).UserName);

                using (frmProxySettings form = new frmProxySettings())
                    Assert.Equal("", TestHost.Get<ErrorProvider>(form, "errorPwd").GetError(TestHost.Get<MaskedTextBox>(form, "txtRePassword")));
            }
        }
    }
}
