/*
 * Reads and writes string values in INI-style files through the Win32 private-profile functions,
 * with both read methods using the same 2048-character buffer size.
 */
using System;
using System.IO;
using System.Security;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;
using System.Text;

namespace CysaRix.Windows.Forms.Localization {
	public static class LocaleFile {
	    public const int MaxValueLength = 2048;

	    [DllImport("kernel32")]
	    public static extern  long  WritePrivateProfileString(string section, string key, string val, string filePath);

	    [DllImport("kernel32")]
	    private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

	    public static void IniWriteValue(string section, string key, string value, string fileName)  {
	      // A missing file is first seeded with a Version key under the Localization section.
	      if(!File.Exists(fileName))  {
	        WritePrivateProfileString("Localization", "Version", "1.0", fileName);
	      }
	      
	      WritePrivateProfileString(section, key, value, fileName);
	    }

	    public static string IniReadValue(string section, string key, string fileName) {
	      StringBuilder retVal = 
	        new StringBuilder(MaxValueLength);

	      // A missing key yields the empty default, and longer values are cut to fit the buffer.
	      GetPrivateProfileString(section, key, string.Empty, retVal, MaxValueLength, fileName);

	      return retVal.ToString();
	    }

	    public static bool IniKeyExists(string section, string key, string fileName) {
	      StringBuilder retVal =
	          new StringBuilder(MaxValueLength);

	      int res =
	        GetPrivateProfileString(section, key, String.Empty, retVal, MaxValueLength, fileName);

	      // The result counts the characters copied, so a key with an empty value reports false.
	      return (res > 0);
	    }
	}
}
