namespace CysaRix.MSOutlook.PublicFolderWatcher.Utils
{
    internal static class TextHelper
    {
        /// <summary>
        /// Keeps the end of a long text, e.g. a folder path, and marks the cut with "...".
        /// </summary>
        public static string TrimFromEnd(string text, int maxLength)
        {
            if (text == null || text.Length <= maxLength)
                return text;
            return "..." + text.Substring(text.Length - maxLength + 3);
        }
    }
}
