using System;
using System.Reflection;
using System.Runtime.InteropServices;

// Config.OpenConfigKey names the registry key HKCU\Software\<Company>\<Product> after these two.
[assembly: AssemblyTitle("CysaRix.MSOutlook.PublicFolderWatcher")]
[assembly: AssemblyCompany("CysaRix")]
[assembly: AssemblyProduct("Public Folder Watcher")]
[assembly: AssemblyCopyright("Copyright © CysaRix")]
[assembly: AssemblyVersion("2.0.0.0")]
[assembly: AssemblyFileVersion("2.0.0.0")]
// The loader compares the product version of the installed DLL with the newest release.
[assembly: AssemblyInformationalVersion("2.0.0.0")]
[assembly: CLSCompliant(true)]
[assembly: ComVisible(false)]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("PublicFolderWatcher.Tests")]
