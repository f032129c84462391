using System;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Implementation.License
{
	/// <summary>
	/// Checks user license
	/// </summary>
	[CLSCompliant(false)]
	public class LicenseChecher
	{
		private string m_licenseKey = null;
        private string m_userName = null;
		private bool m_licensed = false;

		public string LicenseKey
		{
			get { return m_licenseKey; }
		}

        public string UserName
        {
            get { return m_userName; }
        }


		public bool HasLicense
		{
			get { return m_licensed; }
		}

		public DateTime ExpirationDate
		{
			get { return m_expDate; }
		}


		private DateTime m_expDate = DateTime.MinValue;

		/// <summary>
		/// Create a checker
		/// </summary>
        public LicenseChecher(BigInteger publicKey, string userName, string license)
		{
            // Both inputs are stored before validation, so LicenseKey and UserName return what was
            // passed in even when HasLicense is false.
            this.m_userName = userName; 
			this.m_licenseKey = license;

			try
			{
                BigInteger bilicense = new BigInteger(license, 10);

				// check to see if the license has the integrity
				int rnlen = bilicense.IntValue(); 
				// IntValue() gives the split length rnlen; a length above the key's whole bit
				// count rejects the key before any shift.
				if(rnlen > (bilicense.getBytes().Length*8))
				{
					m_licensed = false;
					return;
				}

				// extract the ticks
				bilicense = bilicense >> 32;  
				BigInteger rn = bilicense >> rnlen; 
				// XOR with the shifted-back upper part clears those bits, leaving only the lower
				// field as the exponent.
				bilicense = bilicense ^ (rn << rnlen);

                // The result has the same layout as the input: a length field, then ticks above
                // the name bytes.
                rn = rn.modPow(bilicense, publicKey);

				rnlen = rn.IntValue();

                rn = rn >> 32;
                BigInteger ticks = rn >> rnlen;
                // Tick counts outside the DateTime range throw here and end in the catch below.
                DateTime expDate = new DateTime(ticks.LongValue()); 
				GetStringFromBites((rn ^ (ticks << rnlen)).getBytes());

                m_licensed = true;
                this.m_expDate = expDate;
			}
			catch
			{
				// Any parse, math or range failure only leaves the key unlicensed; nothing is
				// rethrown.
				m_licensed = false;
			}
		}

		/// <summary>
		/// This will convert the byte array that we recieved from the encryption process into and usable string value that represents the username
		/// </summary>
		/// <param name="buff">buffer to convet </param>
		/// <returns></returns>
		private string GetStringFromBites(byte[] buff)
		{
            return LicenseData.GetStringFromBites(buff);
		}
	}
}
