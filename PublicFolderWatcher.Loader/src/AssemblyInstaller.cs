using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace PublicFolderWatcher.Loader
{
    /// <summary>
    /// Registers the COM classes of a downloaded add-in DLL. The loader creates it in a second
    /// AppDomain, so the DLL is not kept loaded in Outlook's domain.
    /// </summary>
    [ComVisible(false)]
    public class AssemblyInstaller : MarshalByRefObject
    {
        public void RegisterAssembly( string assemblyPath )
        {
            Assembly assembly = Assembly.LoadFrom( assemblyPath );
            new RegistrationServices().RegisterAssembly( assembly, AssemblyRegistrationFlags.SetCodeBase );
        } // RegisterAssembly - END
    } // AssemblyInstaller CLASS - END
} // Namespace - END
