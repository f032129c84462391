using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CysaRix.MSOutlook.PublicFolderWatcher;
using CysaRix.MSOutlook.PublicFolderWatcher.Dialogs;
using CysaRix.MSOutlook.PublicFolderWatcher.Implementation.License;
using CysaRix.MSOutlook.PublicFolderWatcher.Localization;
using CysaRix.Windows.Forms.Localization;
using Xunit;

namespace PublicFolderWatcher.Tests
{
    /// <summary>
    /// Checks that every screen is captioned from en-US.ini and that the ini holds every key the
    /// screens ask for.
    /// </summary>
    public class ScreenTests
    {
        /// <summary>
        /// The ini is read from the folder of the add-in assembly.
        /// </summary>
        static readonly string s_ini = Path.Combine(Path.GetDirectoryName(typeof(Config).Assembly.Location), "en-US.ini");

        /// <summary>
        /// Every form and page of the add-in, created as the add-in creates them.
        /// </summary>
        static IEnumerable<Control> CreateScreens(TestHost host)
        {
            Microsoft.Office.Interop.Outlook.MAPIFolder folder = host.AddFolder("Screens");
            NotifiableObject item = new NotifiableObject(TestHost.AddPost(folder, "Ann", "Hello", true), folder, host.Connect.Namespace, host.Config);
            yield return new frmDetectedItems(60, 10, 3, 2.5);
            yield return new frmExceptionHandling("Public Folder Watcher", new InvalidOperationException("test"));
            yield return new frmNewItemNotify(item, host.Connect, true);
            yield return new frmProxySettings();
            yield return new frmRequestTrialKey();
            yield return new frmSlowFolders(new string[] { "Slow" });
            yield return new EnterLicenseKeyForm(new LicenseData(), null);
            yield return new userControlAbout();
            yield return new userControlDebug();
            yield return new userControlOptionsFolders();
            yield return new userControlOptionsGeneral();
            yield return new userControlOptionsGeneralEx();
            yield return new userControlReadDB();
        }

        /// <summary>
        /// Reads a private map of the localization component: "m_keys" maps a control to its ini
        /// key, "m_sections" to its section.
        /// </summary>
        static Dictionary<Control, string> Field(LocalizationComponent component, string name)
        {
            return (Dictionary<Control, string>)typeof(LocalizationComponent).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(component);
        }

        [Fact]
        public void EveryScreenOpensWithItsCaptionsFromTheIni()
        {
            using (TestHost host = new TestHost())
            {
                foreach (Control screen in CreateScreens(host))
                {
                    using (screen)
                    {
                        LocalizationComponent localization = ((ILocalizationSupport)screen).Localization;
                        localization.IniFile = s_ini;
                        Dictionary<Control, string> keys = Field(localization, "m_keys");
                        Dictionary<Control, string> sections = Field(localization, "m_sections");
                        // Forms are checked directly. User controls are checked through their
                        // visual panel, which must hold at least one control.
                        Control title = screen is Form ? screen : ((IVisualPanel)screen).Panel;
                        Assert.True(title.Controls.Count > 0, screen.Name);
                        foreach (KeyValuePair<Control, string> key in keys)
                        {
                            // Empty keys are skipped, and so are text boxes and track bars, whose
                            // Text is not a caption.
                            if (key.Value.Length == 0 || key.Key is TextBoxBase || key.Key is TrackBar)
                                continue;
                            // Controls with no section of their own read from "General".
                            string section = sections.ContainsKey(key.Key) ? sections[key.Key] : "General";
                            string value = localization.GetValue(section, key.Value);
                            // Empty ini values are skipped. In frmDetectedItems, group-box labels
                            // whose ini value is only digits and dots get the counts written over
                            // them, so they are skipped too.
                            if (value.Length > 0 && !(screen is frmDetectedItems && key.Key.Parent is GroupBox && Regex.IsMatch(value, @"^[\d.]+$")))
                                Assert.Equal(value, key.Key.Text);
                        }
                    }
                }
            }
        }

        [Fact]
        public void TheIniHoldsAKeyForEachKeyedControl()
        {
            // Keys are stored as "section/key" and compared case-insensitively.
            HashSet<string> inIni = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            string section = "";
            foreach (string line in File.ReadAllLines(s_ini))
            {
                // The section lasts until the next bracketed line. The key is the text before the
                // first '=', and lines with neither are ignored.
                if (line.StartsWith("["))
                    section = line.Trim('[', ']');
                else if (line.Contains("="))
                    inIni.Add(section + "/" + line.Substring(0, line.IndexOf('=')));
            }

            using (TestHost host = new TestHost())
            {
                foreach (Control screen in CreateScreens(host))
                {
                    using (screen)
                    {
                        LocalizationComponent localization = ((ILocalizationSupport)screen).Localization;
                        Dictionary<Control, string> sections = Field(localization, "m_sections");
                        foreach (KeyValuePair<Control, string> key in Field(localization, "m_keys"))
                        {
                            string name = (sections.ContainsKey(key.Key) ? sections[key.Key] : "General") + "/" + key.Value;
                            // An empty key needs no ini entry.
                            Assert.True(key.Value.Length == 0 || inIni.Contains(name), name);
                        }
                    }
                }
            }
        }

        [Fact]
        public void TheDetectedItemsFormShowsItsCountsAfterTheCaptions()
        {
            using (new TestHost())
            using (frmDetectedItems form = new frmDetectedItems(60, 10, 3, 2.5))
            {
                // The counts replace the captions: 60 items and a rate of 2.5.
                Assert.Equal("60", ((Label)typeof(frmDetectedItems).GetField("lblItemsCount", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text);
                Assert.Equal("2.5", ((Label)typeof(frmDetectedItems).GetField("lblRate", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text);
            }
        }

        [Fact]
        public void TimeSelectorGivesBackTheSpanItWasSet()
        {
            using (constrolTimeSelector selector = new constrolTimeSelector())
            {
                // 3725 seconds is 1 h 2 min 5 s.
                selector.Value = selector.MinDate.AddSeconds(3725);
                Assert.Equal(3725, (selector.Value - selector.MinDate).TotalSeconds);
                // A time before MinDate is refused, and the earlier span stays.
                selector.Value = selector.MinDate.AddSeconds(-5);
                Assert.Equal(3725, (selector.Value - selector.MinDate).TotalSeconds);
            }
        }
    }
}
