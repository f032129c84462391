using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Implementation.License
{
    /// <summary>
    /// License data - contains the license data elements, a regular holder class for License Data
    /// </summary>
    [CLSCompliant(false)]
    public class LicenseData
    {
        /// <summary>
        /// PublicKeyBase64 is a const, so it is available here even though it is declared after
        /// this field.
        /// </summary>
        protected internal static readonly BigInteger DEF_PUBLIC_KEY = new BigInteger(Convert.FromBase64String(PublicKeyBase64));
        public const string PublicKeyBase64 = "p7xkDvLVCSsmcXigDYoMEN1ZQIO+xbpale6ROtq4uEtbwp/xCSXNIOvUvGSn+j24rCT50cWZcoDX2kJ1KbP2"
                                              + "kYk4wblR6Im2KeBR4fQJtg8+Vp3XLHm5Zta5lr5itP3xWNQ+4JIYIdl4xsj9qIZr2ipKYIJHSWdMv1zH1kKsqkc=";

        public const string DEF_LICENSE_KEY = "LicenseKey";
        public const string DEF_LICENSE_KEY_PLAIN_TEXT = "LicenseKeyPlainText";
        public const string DEF_USER_NAME_KEY = "UserName";

        private DateTime m_expirationDate = DateTime.MinValue;
        private string m_licenseKey = "";
        private string m_licensePlain = null;

        private string m_userName;  

        /// <summary>
        /// License user name - used information, mostly for processing/information purpuses
        /// </summary>
        public string UserName
        {
            get { return m_userName; }
            set { m_userName = value; }
        }

        /// <summary>
        /// License expiration date - self descriptive
        /// </summary>
        public DateTime ExpirationDate
        {
            get { return m_expirationDate; }
            set { m_expirationDate = value; }
        }

        /// <summary>
        /// The actual license key
        /// </summary>
        public string LicenseKey
        {
            get { return m_licenseKey; }
            set { m_licenseKey = value; }
        }

        public string LicensePlain
        {
            get { return m_licensePlain; }
            set { m_licensePlain = value; }
        }

        /// <summary>
        /// A handy property to manage whether connect can start processign or not
        /// </summary>
        public bool CanStartApplication
        {
            get
            {
                lock (this)
                {
                    // A null LicensePlain fails even when ActivatedKey is also null, so an
                    // activation key must have been loaded or set. Expiry is compared with local
                    // time.
                    return !string.IsNullOrEmpty(m_userName) && m_expirationDate > DateTime.Now
                           && Connect.Config.ActivatedKey == LicensePlain
                           && LicensePlain != null;
                }
            }
        }

        /// <summary>
        /// Checks whether the license has no expiration date
        /// </summary>
        public bool IsNoExpiration
        {
            // DateTime.MaxValue is the marker for a license that never expires.
            get { return ExpirationDate == DateTime.MaxValue; }
        }

        /// <summary>
        /// Applies the result of the license checker
        /// </summary>
        public void SetLicense(LicenseChecher checker)
        {
            if (checker.HasLicense)
            {
                m_expirationDate = checker.ExpirationDate;
                m_userName = checker.UserName;
                m_licenseKey = checker.LicenseKey;

                // An expiry year below 1990 marks a trial license. The |= only ever sets the flag
                // and never clears it.
                Connect.Config.TrialUsed |= m_expirationDate.Year < 1990; // started with trial? Mark trial as used
            }
            else
            {
                // A failed check wipes earlier state but leaves LicensePlain unchanged.
                m_expirationDate = DateTime.MinValue;
                m_userName = "";
                m_licenseKey = "";
            }
        }

        /// <summary>
        /// Save license data to the registry
        /// </summary>
        public void SaveLicenseData()
        {
            // When either value is missing nothing is written, so the registry keeps its previous
            // values.
            if (string.IsNullOrEmpty(UserName) || string.IsNullOrEmpty(LicenseKey)) return;

            RegistryKey rk = Config.OpenConfigKey();
            rk.SetValue(DEF_USER_NAME_KEY, UserName);
            // Only one of the two license values is kept. An empty LicensePlain stores the decimal
            // key; any other value stores the base64 text instead.
            if (LicensePlain == string.Empty)
            {
                rk.SetValue(DEF_LICENSE_KEY, LicenseKey);
                rk.DeleteValue(DEF_LICENSE_KEY_PLAIN_TEXT, false);
            }
            else
            {
                rk.DeleteValue(DEF_LICENSE_KEY, false);
                rk.SetValue(DEF_LICENSE_KEY_PLAIN_TEXT, LicensePlain);
            }
            rk.Close();
        }

        public void LoadLicenseData()
        {
            RegistryKey key = Config.OpenConfigKey();
            string userName = key.GetValue(DEF_USER_NAME_KEY) as string;
            // The empty-string defaults make absent values and empty values behave the same below.
            string license = key.GetValue(DEF_LICENSE_KEY, string.Empty) as string;
            string licensePlain = key.GetValue(DEF_LICENSE_KEY_PLAIN_TEXT, string.Empty) as string;
            if (licensePlain != string.Empty)
            {
                // The plain-text value is base64 of the key's characters and replaces LicenseKey
                // when both are present.
                license = GetStringFromBites(Convert.FromBase64String(licensePlain));
                LicensePlain = licensePlain;
            }
            key.Close();
            // Without both values no check runs and the current state stays as it was.
            if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(license))
            {
                LicenseChecher checker = new LicenseChecher(DEF_PUBLIC_KEY, userName, license);
                SetLicense(checker);
            }
        }

        public void ResetLicenseData()
        {
            RegistryKey key = Config.OpenConfigKey();
            // The user name is blanked rather than deleted. LoadLicenseData treats an empty name
            // as absent.
            key.SetValue(LicenseData.DEF_USER_NAME_KEY, "");
            key.DeleteValue(LicenseData.DEF_LICENSE_KEY, false);
            key.DeleteValue(LicenseData.DEF_LICENSE_KEY_PLAIN_TEXT, false);
            key.Close();
        }


        /// <summary>
        /// This will convert the byte array that we recieved from the encryption process into and usable string value that represents the username
        /// </summary>
        /// <param name="buff">buffer to convet</param>
        /// <returns></returns>
        public static string GetStringFromBites(byte[] buff)
        {
            char[] sout = new char[buff.Length];
            for (int i = 0, len = buff.Length; i < len; ++i)
                sout[i] = (char)(buff[i] & 0x7F);
            return new string(sout);
        }

    }
}
