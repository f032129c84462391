/*
 * Returns the key of the first entry, in enumeration order, whose value equals the given one, or
 * null if none match.
 */
using System.Collections.Generic;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Dialogs
{
	static class DictionaryExtensions
	{
		internal static string FindByValue(Dictionary<string, string> dictionary, string value)
		{
			string key = null;
			foreach (KeyValuePair<string, string> item in dictionary)
			{
				if (item.Value == value)
				{
					key = item.Key;
					break;
				}
			}
			return key;
		}
	}
}
