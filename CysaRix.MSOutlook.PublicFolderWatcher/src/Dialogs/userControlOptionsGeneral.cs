/*
 * Acts as the General page of an options dialog, with check boxes, three time selectors and a
 * language list. It copies these to and from a Config object and raises OptionChanged whenever any
 * of them changes. The Load handler fills the language list from the localization INI files and
 * records each language-to-file mapping in m_locales. LoadSettings can only pick a language after
 * that map is filled. Choosing a language also raises LocalizationChanged with that language's INI
 * file path.
 */
using System;
using System.Windows.Forms;

using System.IO;
using CysaRix.Windows.Forms.Localization;
using System.Collections.Generic;
using CysaRix.MSOutlook.PublicFolderWatcher.Localization;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
public partial class userControlOptionsGeneral: UserControl, ILocalizationSupport, IVisualPanel
{
    public userControlOptionsGeneral()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Event is raised when any of the general options has been changed.
    /// </summary>
    public event EventHandler OptionChanged;
    public event LocalizationEventHandler LocalizationChanged;

    
    /// <summary>
    /// Maps the language name read from each INI file to that file's path; only the first file for
    /// a given language is kept, later duplicates are skipped.
    /// </summary>
    private readonly Dictionary<string, string> m_locales = new Dictionary<string, string>();

    #region Events Handlers

    private void userControlOptionsGeneral_Load(object sender, EventArgs e)
    {
        comboLanguage.BeginUpdate();
        comboLanguage.Items.Clear();
        m_locales.Clear();

        string selection = string.Empty;
        string[] list = Localization.GetIniFiles();
        string currentIniFile = Path.GetFileName(Localization.IniFile);

        foreach(string ini in list)
        {
            string locale = LocaleFile.IniReadValue("Localization", "Language", ini);
            if (!m_locales.ContainsKey(locale))
            {
                comboLanguage.Items.Add(locale);
                m_locales.Add(locale, ini);

                // The file-name comparison ignores case and marks the language of the INI file now
                // in use as the one to select.
                if (string.Compare(currentIniFile, Path.GetFileName(ini), true) == 0)
                    selection = locale;
            }
        }

        comboLanguage.Text = selection;
        comboLanguage.EndUpdate();
    }

    private void btnProxy_Click(object sender, EventArgs e)
    {
        using (frmProxySettings dlg = new frmProxySettings())
        {
            ((ILocalizationSupport)dlg).Localization.IniFile = Localization.IniFile;
            dlg.ShowDialog();
        }
    }

    private void CheckBoxSetDirty(object sender, EventArgs e)
    {
        RaiseOptionChanged(EventArgs.Empty);
    }

    private void comboLanguage_SelectedIndexChanged(object sender, EventArgs e)
    {
        CheckBoxSetDirty(sender, e);
        // Every combo item was added from m_locales, so a selected item's text is always a key
        // here.
        string file = m_locales[comboLanguage.Text];
        // raise event
        if (LocalizationChanged != null)
            LocalizationChanged(this, new LocalizationEventArgs(file));
    }

    #endregion // Event Handlers
    
    public Panel Panel
    {
        get { return pnlGeneral; }
    }

    private void chkEnableScanning_CheckedChanged(object sender, EventArgs e)
    {
        CheckBoxSetDirty(sender, e);
    }

    public LocalizationComponent Localization
    {
        get { return localize; }
    }

    /// <summary>
    /// Raises the OptionChanged event.
    /// </summary>
    /// <param name="e">An EventArgs that contains the event data. </param>
    protected virtual void RaiseOptionChanged(EventArgs e)
    {
        if (OptionChanged != null)
            OptionChanged(this, e);
    }

    public void SaveSettings(Config config)
    {
        config.OpenFoldersInNewExplorer = !chkReuseExplorer.Checked;
        // Each time selector holds a duration as an offset from its MinDate, for example MinDate
        // plus 5 minutes is stored as 300 seconds; the int cast drops fractions of a second.
        config.RescanInterval = (int)(timeRescan.Value - timeRescan.MinDate).TotalSeconds;
        config.UnreadItemsWindowWaitTime = (int)(timeNotificationUnread.Value - timeNotificationUnread.MinDate).TotalSeconds;
        config.NotificationWindowWaitTime = (int)(timeNotificationNewItem.Value - timeNotificationNewItem.MinDate).TotalSeconds;
        config.DisableAnimation = chkDisableAnimation.Checked;
        config.ReadOwnMessages = chkMarkAsRead.Checked;
        config.IsDisabledInTerminal = chkDisableInTerminal.Checked;
        config.IsWatcherEnabled = chkEnableScanning.Checked;

        // Only saved when an item is selected, and the value stored is the INI file path from
        // m_locales, not the display name.
        if (comboLanguage.SelectedIndex >= 0)
            config.UICultureName = m_locales[comboLanguage.Text];
    }

    public void LoadSettings(Config config)
    {
        chkReuseExplorer.Checked = !config.OpenFoldersInNewExplorer;

        // Reverses SaveSettings by adding the stored seconds to MinDate; a negative count gives a
        // time before MinDate, so the selector keeps its current value.
        DateTime time = timeRescan.MinDate.AddSeconds(config.RescanInterval);
        if (time >= timeRescan.MinDate)
            timeRescan.Value = time;

        time = timeNotificationUnread.MinDate.AddSeconds(config.UnreadItemsWindowWaitTime);
        if (time >= timeNotificationUnread.MinDate)
            timeNotificationUnread.Value = time;

        time = timeNotificationNewItem.MinDate.AddSeconds(config.NotificationWindowWaitTime);
        if (time >= timeNotificationNewItem.MinDate)
            timeNotificationNewItem.Value = time;

        chkDisableAnimation.Checked = config.DisableAnimation;
        chkMarkAsRead.Checked = config.ReadOwnMessages;
        chkDisableInTerminal.Checked = config.IsDisabledInTerminal;
        chkEnableScanning.Checked = config.IsWatcherEnabled;

        // Finds the display name by its file path; if the lookup yields null or empty, the first
        // language in the list is selected instead.
        if (m_locales.ContainsValue(config.UICultureName))
        {
            string locale = DictionaryExtensions.FindByValue(m_locales, config.UICultureName);
            if (string.IsNullOrEmpty(locale))
            {
                comboLanguage.SelectedIndex = 0;
                return;
            }

            comboLanguage.Text = locale;
        }
    }
}
}
