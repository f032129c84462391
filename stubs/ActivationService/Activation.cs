// Stand-in for the client of the activation web service (PFWActivationService.Activation). The
// licence server can't be had here, so this stand-in always refuses: no key is activated and no
// trial key is made.
using System.Net;

namespace CysaRix.MSOutlook.PublicFolderWatcher.PFWActivationService
{
    internal class Activation
    {
        public IWebProxy Proxy { get; set; }

        /// <summary>Always answers a failure code (below -1).</summary>
        public int ActivateKey(string key, string userSidHash)
        {
            return -2;
        }

        /// <summary>Always answers no key.</summary>
        public string CreateAndActivateTrialKey(string userName, string email, string installId, string userSidHash)
        {
            return null;
        }
    }
}
