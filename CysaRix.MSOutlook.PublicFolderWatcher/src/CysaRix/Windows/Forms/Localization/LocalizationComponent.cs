/*
 * Links each Control to an INI section and key, then reads captions from a localization INI file
 * and assigns them to each linked control's Text. The INI folder defaults to the assembly's
 * folder, kept as a marker and resolved on each read. The chosen file falls back to en-US.ini when
 * it does not exist, and a file is used only if its [Localization] Version entry equals
 * LocalizationVersion. ApplyLocalization runs after EndInit and after every IniFile change.
 * UpdateIni works the other way, writing the controls' current Text back into a file and stamping
 * it with the version.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;
using CysaRix.MSOutlook.PublicFolderWatcher.Utils;

namespace CysaRix.Windows.Forms.Localization
{
   /// <summary>
   /// Localization component. Capable of automatic localization of the form at runtime.
   /// </summary>
   /// <example>
   /// <code lang="C#">
   /// public partial class Form1 : Form
   /// {
   ///    public Form1()
   ///    {
   ///       this.localizationComponent = new LocalizationComponent( this.components );
   ///       InitializeComponent();
   ///       
   ///       this.localizationComponent.IniFilesFolder = @"..\..";
   ///       
   ///       this.localizationComponent.SetLocalizationKey( this.label1, "!label1" );
   ///       this.localizationComponent.SetLocalizationSection( this.label1, "Label1" );
   /// 
   ///       // checks, if there are special INI files in the folder
   ///       string[] ini_files = this.localizationComponent.GetIniFiles();
   ///       if ( ini_files.Length == 0 )
   ///       {
   ///          // create new Ini file
   ///          this.localizationComponent.UpdateIni();
   ///       }
   ///       
   ///       this.localizationComponent.ApplyLocalization();
   ///    }
   /// }
   /// </code>
   /// </example>
   [ProvideProperty("LocalizationSection", typeof(Control))]
   [ProvideProperty("LocalizationKey", typeof(Control))]
   public class LocalizationComponent : Component, IExtenderProvider, ISupportInitialize
   {
      #region Constants
      public const string DefaultSection = "General";
      /// <summary>
      /// Stored in m_sLocalizationFileLocation to mean "the assembly folder". The IniFilesFolder
      /// getter resolves it at read time, and ShouldSerializeIniFilesFolder treats it as the
      /// default.
      /// </summary>
      public const string AssemblyFolderMarker = ".\\";
      /// <summary>
      /// These three values form the stamp that ApplyLocalization, GetIniFiles, CreateEmptyIni and
      /// UpdateIni read or write: Version under [Localization] must equal "1.0".
      /// </summary>
      public const string LocalizationSection = "Localization";
      public const string LocalizationVersion = "1.0";
      public const string VersionKey = "Version";
      public const string LanguageKey = "Language";
      public const string DEF_INSTALL_PATH = "C:\\Program Files\\CysaRix\\Public Folder Watcher\\";
      #endregion

      #region Private members
      /// <summary>
      /// The component adds itself to this container, so disposing the container disposes this
      /// component too.
      /// </summary>
      private readonly IContainer m_container;
      private IContainer components;

      /// <summary>
      /// A file name relative to IniFilesFolder. While it is empty, Path.Combine yields the folder
      /// itself, which File.Exists rejects, so IniFilePath falls back to en-US.ini.
      /// </summary>
      private string m_sLocalizationFile = string.Empty;
      private string m_sLocalizationFileLocation = AssemblyFolderMarker;

      /// <summary>
      /// Both maps are keyed by control. Only controls in m_keys are ever localized, and a control
      /// with a key but no section entry uses DefaultSection "General".
      /// </summary>
      private readonly Dictionary<Control, string> m_sections = new Dictionary<Control, string>();
      private readonly Dictionary<Control, string> m_keys = new Dictionary<Control, string>();
      #endregion

      #region Constructors
      public LocalizationComponent()
      {
         InitializeComponent();
      }

      /// <summary>
      /// The this() call runs first, so the private components container exists before
      /// registration.
      /// </summary>
      public LocalizationComponent(IContainer container) : this()
      {
         m_container = container;

         m_container.Add(this);
      }
      #endregion

      #region Properties

      /// <summary>
      /// controls which are on the form and are subject of localization
      /// </summary>
      [Category("Localization")]
      public Control[] KnownControls
      {
         // Returns a fresh array of the keyed controls, so changing it does not change m_keys. The
         // setter discards its value, and ShouldSerializeKnownControls keeps the designer from
         // writing it.
         get
         {
            Control[] controls = new Control[m_keys.Count];
            m_keys.Keys.CopyTo(controls, 0);
            return controls;
         }
         set
         {
         }
      }

      /// <summary>
      /// initialization files folder. there is should be at least one Localization Ini file, having name en-US.Ini
      /// </summary>
      [Category("Localization")]
      public string IniFilesFolder
      {
         get
         {
            if (m_sLocalizationFileLocation == AssemblyFolderMarker)
            {
               return GetAssemblyFolder();
            }
            return m_sLocalizationFileLocation;
         }
         set
         {
            if (value != m_sLocalizationFileLocation)
            {
               // A path matching the assembly folder case-insensitively is stored as the marker,
               // e.g. the exact folder GetAssemblyFolder returns.
               if (string.Compare(value, GetAssemblyFolder(), true) == 0)
               {
                  value = AssemblyFolderMarker;
               }
               m_sLocalizationFileLocation = value;

               if (value != AssemblyFolderMarker)
               {
                  // Appending the separator goes back through this setter, which stores the
                  // separated path and runs the existence check itself. For example, "C:\loc" ends
                  // up stored as "C:\loc\".
                  if (m_sLocalizationFileLocation.Length > 0
                     && m_sLocalizationFileLocation[m_sLocalizationFileLocation.Length - 1] != Path.DirectorySeparatorChar)
                  {
                     IniFilesFolder += Path.DirectorySeparatorChar;
                  }

                  // The new value is already stored when this throws. An empty string skips the
                  // separator step and fails here.
                  if (!Directory.Exists(IniFilesFolder))
                  {
                     throw new ArgumentException("Wrong folder path", "IniFilesFolder");
                  }

               }

               OnIniFileLocationChanged(EventArgs.Empty);
            }
         }
      }

      /// <summary>
      /// file, which is considered to provide actual localization labels
      /// </summary>
      [Category("Localization")]
      public string IniFile
      {
         get
         {
            return m_sLocalizationFile;
         }
         set
         {
            // Assigning the same name does nothing. A new name relocalizes the form through
            // OnIniFileChanged.
            if (value != m_sLocalizationFile)
            {
               m_sLocalizationFile = value;
               OnIniFileChanged(EventArgs.Empty);
            }
         }
      }

      /// <summary>
      /// default (English) language file
      /// </summary>
      private string IniFileDefault
      {
         get
         {
            return "en-US.ini";
         }
      }

      /// <summary>
      /// currently applicable localization file
      /// </summary>
      private string IniFilePath
      {
         get
         {
            // Example: with IniFile "de-DE.ini" absent, this returns folder + "en-US.ini". The
            // fallback path is returned even if it does not exist either, so callers check
            // File.Exists.
            string sFile = Path.Combine(IniFilesFolder, IniFile);
            if (!File.Exists(sFile))
            {
               sFile = Path.Combine(IniFilesFolder, IniFileDefault);
            }
            return sFile;
         }
      }

      #endregion
      #region Events
      public event EventHandler IniFileChanged;
      #endregion

      #region Localization Properties
      [DefaultValue("")]
      [Category("Localization")]
      public string GetLocalizationKey(Control ctrl)
      {
         // Unknown controls get "", which is also the declared DefaultValue.
         if (m_keys.ContainsKey(ctrl))
         {
            return m_keys[ctrl];
         }
         return "";
      }

      [Category("Localization")]
      public void SetLocalizationKey(Control ctrl, string value)
      {
         // Replaces any earlier key. Setting "" leaves the control in m_keys and KnownControls,
         // but ApplyLocalization and UpdateIni skip it.
         if (m_keys.ContainsKey(ctrl))
         {
            m_keys.Remove(ctrl);
         }
         m_keys.Add(ctrl, value);
      }

      [DefaultValue(DefaultSection)]
      [Category("Localization")]
      public string GetLocalizationSection(Control ctrl)
      {
         if (m_sections.ContainsKey(ctrl))
         {
            return m_sections[ctrl];
         }
         return DefaultSection;
      }

      [Category("Localization")]
      public void SetLocalizationSection(Control ctrl, string value)
      {
         if (m_sections.ContainsKey(ctrl))
         {
            m_sections.Remove(ctrl);
         }
         m_sections.Add(ctrl, value);
      }
      #endregion

      #region IExtenderProvider Members

      public bool CanExtend(object extendee)
      {
         // The designer offers the two provided properties on every Control.
         return extendee is Control
            && !(extendee is LocalizationComponent);
      }
      #endregion

      #region ISupportInitialize Members
      public virtual void BeginInit()
      {
      }

      /// <summary>
      /// Runs at the end of designer-generated initialization, once all keys and sections have been
      /// set.
      /// </summary>
      public virtual void EndInit()
      {
         ApplyLocalization();
      }
      #endregion

      #region Public Methods
      /// <summary>
      /// localize or re-localize the form
      /// </summary>
      public void ApplyLocalization()
      {
         string sIniFile = IniFilePath;
         // With no readable file, or with a version stamp other than "1.0", every control keeps
         // its current Text.
         if (File.Exists(sIniFile))
         {
            if (LocaleFile.IniReadValue(LocalizationSection, VersionKey, sIniFile)
                != LocalizationVersion)
            {
               return;
            }

            foreach (Control C in m_keys.Keys)
            {
               var key = m_keys[C];
               var sSection = (m_sections.ContainsKey(C) ? m_sections[C] : DefaultSection);

               // DateTimePicker and WebBrowser controls are left alone here and in UpdateIni
               // alike.
               if (!string.IsNullOrEmpty(key) && !(C is DateTimePicker) && !(C is WebBrowser))
               {
                  C.Text = GetValue(sSection, key);
               }
            }

         }
      }

      /// <summary>
      /// returns localization files, which do exist for this application
      /// </summary>
      /// <returns></returns>
      public string[] GetIniFiles()
      {
         List<string> FileList = new List<string>();
         // Only the folder's top level is searched. Full paths are returned, and files without the
         // matching version stamp are dropped.
         string[] iniFiles = Directory.GetFiles(IniFilesFolder, "*.ini", SearchOption.TopDirectoryOnly);

         foreach (string s in iniFiles)
         {
            if (LocaleFile.IniReadValue(
                   LocalizationSection,
                   VersionKey,
                   s) == LocalizationVersion)
            {
               FileList.Add(s);
            }
         }
         return FileList.ToArray();
      }

      public void CreateEmptyIni(string fileName)
      {
         // Both null and empty names raise ArgumentNullException.
         if (string.IsNullOrEmpty(fileName) == true)
         {
            throw new ArgumentNullException("fileName");
         }

         // Any directory part is dropped, so "C:\x\fr-FR.ini" becomes IniFilesFolder +
         // "fr-FR.ini". UpdateIni relies on this when it passes a full path.
         fileName = Path.GetFileName(fileName);
         fileName = Path.Combine(IniFilesFolder, fileName);

         // Creates the file empty, or truncates an existing one, before writing the version stamp.
         File.CreateText(fileName).Close();

         LocaleFile.WritePrivateProfileString(LocalizationSection, VersionKey, LocalizationVersion, fileName);
      }

      public string GetValue(string section, string key)
      {
         string sLoadedString;
         // Reads through IniFilePath, so a missing chosen file means reading from en-US.ini.
         string sIniFile = IniFilePath;

         if (File.Exists(sIniFile))
         {
            sLoadedString = LocaleFile.IniReadValue(section, key, sIniFile);
            // Markers become control characters, so "Line1{{ENTER}}Line2" turns into two lines.
            sLoadedString = sLoadedString.Replace("{{ENTER}}", "\n");
            sLoadedString = sLoadedString.Replace("{{TAB}}", "\t");
         }
         else
         {
            sLoadedString = "";
         }
         return sLoadedString;
      }

      public string GetValue(string section, string key, string sDefValue)
      {
         var val = GetValue(section, key);
         // An empty stored value counts as missing and yields sDefValue.
         if (!string.IsNullOrEmpty(val)) return val;
         return sDefValue;
      }

      public void SetValue(string section, string key, string value)
      {
         // Unlike reads, this has no fallback to en-US.ini; it writes to whatever IniFile names.
         string sFileName = Path.Combine(IniFilesFolder, IniFile);
         LocaleFile.IniWriteValue(section, key, value, sFileName);
      }
      #endregion

      #region Protected properties and methods

      protected virtual void OnIniFileChanged(EventArgs eventArgs)
      {
         // Localization is applied before handlers run, so they see the updated captions. Handlers
         // receive EventArgs.Empty whatever argument is passed.
         ApplyLocalization();
         
         var eh = IniFileChanged;
         if (eh != null)
         {
            eh(this, EventArgs.Empty);
         }
      }

      /// <summary>
      /// Changing the folder does not relocalize the form; that happens only when ApplyLocalization
      /// is called or IniFile changes.
      /// </summary>
      protected virtual void OnIniFileLocationChanged(EventArgs eventArgs)
      {
      }

      protected internal void UpdateIni()
      {
         // Without a chosen IniFile the captions go to the default en-US.ini, the file that
         // reading falls back to.
         UpdateIni(string.IsNullOrEmpty(IniFile) ? IniFileDefault : IniFile);
      }

      /// <summary>
      /// Writes each keyed control's current Text under its section. Entries already in an existing
      /// file that no control overwrites are kept.
      /// </summary>
      protected internal void UpdateIni(string fileName)
      {
         fileName = Path.GetFileName(fileName);
         string sFileName = Path.Combine(IniFilesFolder, fileName);
         if (!File.Exists(sFileName))
         {
            CreateEmptyIni(sFileName);
         }

         foreach (Control c in m_keys.Keys)
         {
            if (c is DateTimePicker || c is WebBrowser)
            {
               continue;
            }

            var key = m_keys[c];
            var sSection = (m_sections.ContainsKey(c) ? m_sections[c] : DefaultSection);

            if (!string.IsNullOrEmpty(key))
            {
               LocaleFile.IniWriteValue(sSection, key, c.Text, sFileName);
            }
         }

         // A newly created file is stamped by CreateEmptyIni. This final write also stamps an
         // existing file that lacked the stamp, making it visible to GetIniFiles.
         LocaleFile.WritePrivateProfileString(LocalizationSection, VersionKey, LocalizationVersion, sFileName);
      }
      #endregion

      #region Private methods
      private string GetAssemblyFolder()
      {
         // IniFilesFolder compares the result of this method case-insensitively to decide whether
         // to store the marker.
         string path = this.GetType().Assembly.Location;
         // When the assembly is loaded from a path containing "GAC", the default install folder is
         // used instead. Path.GetDirectoryName drops its trailing separator: "C:\Program
         // Files\CysaRix\Public Folder Watcher\" gives "C:\Program Files\CysaRix\Public Folder
         // Watcher".
         if (path.IndexOf("GAC") >= 0)
         {
            //get default path
            path = DEF_INSTALL_PATH;
         }
         return Path.GetDirectoryName(path);
      }
      #endregion

      #region Serialization members
      protected bool ShouldSerializeKnownControls()
      {// never serialize it.
         return false;
      }

      protected bool ShouldSerializeIniFilesFolder()
      {
         // While the marker is set, the folder is left out of designer code and resolved at
         // runtime.
         return !(m_sLocalizationFileLocation == AssemblyFolderMarker);
      }
      #endregion
      

      #region Component Designer members

      protected override void Dispose(bool disposing)
      {
         // Disposes only the private container. The outer container disposes this component
         // itself.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }
      #endregion
   }
}
