/*
 * Activates license keys and requests trial keys through a remote activation web service, tying
 * each request to a hash of the current Windows user. Both public entry points hash the user
 * identity, create the service client, apply the configured proxy when there is one, and call the
 * service. On success they store the key in Connect.Config, and a trial request also builds and
 * saves license data from the returned key. Network errors are logged and shown to the user in a
 * localized message box.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Principal;
using System.IO;
using CysaRix.Windows.Forms.Localization;
using System.Text.RegularExpressions;
using CysaRix.MSOutlook.PublicFolderWatcher.Utils;


namespace CysaRix.MSOutlook.PublicFolderWatcher
{
    public class ActivationHelper
    {
        /// <summary>
        /// Uppercase hex digits indexed by nibble value 0–15; CreateHexString looks up each
        /// half-byte here.
        /// </summary>
        private static char[] hexValues = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };

        /// <summary>
        /// Returns null for null input, otherwise two characters per byte with the high nibble
        /// first, e.g. 0x3C has high nibble 3 and low nibble 12, giving "3C"; an empty array gives
        /// an empty string.
        /// </summary>
        internal static string CreateHexString(byte[] sArray)
		{
			if (sArray == null)
			{
				return null;
			}

			char[] charArray = new char[sArray.Length * 2];
			int idx = 0;
			int writeIdx = 0;
			for (; idx < sArray.Length; ++idx)
			{
				int val = (sArray[idx] & 0xF0) >> 4;
				charArray[writeIdx++] = hexValues[val];
				val = (sArray[idx] & 0x0F);
				charArray[writeIdx++] = hexValues[val];
			}

			return new string(charArray);
		}
        private static readonly string S_SECTION = "Activator";

        /// <summary>
        /// MD5 yields 16 bytes, so the result is a 32-character uppercase hex string, and the same
        /// identity string always gives the same value.
        /// </summary>
        static string GetUserDataHash()
        {
            WindowsIdentity winId = WindowsIdentity.GetCurrent();
            string WinID;
            try
            {
                WinID = winId.User.Value;
            }
            catch (NotImplementedException)
            {
                // Mono has no SIDs; the account name identifies the user there.
                WinID = winId.Name;
            }

            byte[] winID_bytes = System.Text.Encoding.UTF8.GetBytes(WinID);
            MD5 md5 = MD5.Create();
            byte[] md5Result = md5.ComputeHash(winID_bytes);
            return ActivationHelper.CreateHexString(md5Result);
        }

        public static ActivationResult ActivateKey(string key)
        {
            try
            {
                string winIDHash = GetUserDataHash();

                PFWActivationService.Activation act = new PFWActivationService.Activation();
                // When no proxy is configured, the client keeps its default proxy setting.
                System.Net.WebProxy proxy = Connect.Config.Proxy.CreateProxy();
                if (proxy != null)
                {
                    act.Proxy = proxy;
                }

                // Removes every run of spaces, tabs and line breaks, so a key pasted as "AB
                // CD\r\nEF" is sent and stored as "ABCDEF".
                key = s_cleanup.Replace(key, "");

                int retValue = act.ActivateKey(key, winIDHash);
                // Any non-negative result counts as success; -1 means the key's activation limit
                // is reached, and any other negative value falls through to Failed at the end.
                if (retValue >= 0)
                {
                    //Successfully activated
                    Connect.Config.ActivatedKey = key;
                    return ActivationResult.Activated;
                }
                else if (retValue == -1)
                {
                    return ActivationResult.ActivationsCountExceeded;
                }
            }
            catch (System.Net.WebException ex)
            {
                Logger.Log(ex);
                ErrorMessage(ex);
                return ActivationResult.Failed;
            }
            catch (Exception)
            {
                return ActivationResult.Failed;
            }

            return ActivationResult.Failed;
        }

		/// <summary>
		/// Matches runs of whitespace; static and compiled, so one instance serves every call.
		/// </summary>
		public static readonly Regex s_cleanup = new Regex(@"[ \t\r\n]+", RegexOptions.Compiled);

        public static bool RequestTrialKey(string username, string email)
        {
            try
            {
                string winIDHash = GetUserDataHash();

                PFWActivationService.Activation act = new PFWActivationService.Activation();
                System.Net.WebProxy proxy = Connect.Config.Proxy.CreateProxy();
                if (proxy != null)
                {
                    act.Proxy = proxy;
                }

                // An empty or null result means no trial key was issued, so nothing is stored and
                // the method returns false.
                string key = act.CreateAndActivateTrialKey(username, email, Connect.Config.InstallID, winIDHash);
                if (!String.IsNullOrEmpty(key))
                {
                    //If we were able to create the trial key, than activate it now
                    Connect.Config.ActivatedKey = key;
                    Connect.Config.TrialUsed = true;

                    // The key is Base64; its decoded bytes are turned into a string and passed,
                    // with the user name and the built-in public key, to the license checker that
                    // SetLicense applies before the data is saved.
                    CysaRix.MSOutlook.PublicFolderWatcher.Implementation.License.LicenseChecher license_checher = new
                        CysaRix.MSOutlook.PublicFolderWatcher.Implementation.License.LicenseChecher(
                            Implementation.License.LicenseData.DEF_PUBLIC_KEY,
                            username,
                            Implementation.License.LicenseData.GetStringFromBites(System.Convert.FromBase64String(key)));

                    CysaRix.MSOutlook.PublicFolderWatcher.Implementation.License.LicenseData license_data = new CysaRix.MSOutlook.PublicFolderWatcher.Implementation.License.LicenseData();

                    license_data.LicensePlain = key;
                    license_data.SetLicense(license_checher);
                    license_data.SaveLicenseData();

                    return true;
                }
            }
            catch (System.Net.WebException ex)
            {
                Logger.Log(ex);
                ErrorMessage(ex);
            }
            

            // Reached when no key was issued or after a network error was reported; other
            // exceptions, such as FormatException from an invalid Base64 key, propagate to the
            // caller.
            return false;
        }

        /// <summary>
        /// Title and text come from the "Activator" section of the localization file for the
        /// configured UI culture, with the third arguments as built-in texts; the exception message
        /// is appended to the text.
        /// </summary>
        private static void ErrorMessage(Exception e)
        {
            using (LocalizationComponent lc = new LocalizationComponent())
            {
                lc.IniFile = Connect.Config.UICultureName;

                string caption = lc.GetValue(
                        S_SECTION,
                        "ErrorTitle",
                        "Public Folder Watcher Error");

                string msg = lc.GetValue(
                        S_SECTION,
                        "ErrorMessage",
                        "Error has occured while connecting to the server. Please contact support@vendor.example. Exception text: ");


                MessageBox.Show(msg + e.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



    }
}
