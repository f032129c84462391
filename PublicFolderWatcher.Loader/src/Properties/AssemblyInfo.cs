using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("PublicFolderWatcher.Loader")]
[assembly: AssemblyCompany("CysaRix")]
[assembly: AssemblyProduct("Public Folder Watcher")]
[assembly: AssemblyVersion("2.0.0.0")]
[assembly: AssemblyFileVersion("2.0.0.0")]
[assembly: ComVisible(false)]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("PublicFolderWatcher.Tests")]
