/*
 * Writes timestamped lines to the log file named in the add-in's current configuration, and only
 * while that configuration has logging on. The other overloads format text or an exception's full
 * ToString and pass it to the first one. Each call rereads the settings, so a change takes effect
 * on the next line.
 */
using System;
using System.IO;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Utils
{
    /// <summary>
    /// Appends lines to Config.LogFile while Config.Logging is on; otherwise does nothing.
    /// </summary>
    public static class Logger
    {
        public static void Log(string message)
        {
            Config config = Connect.Config;
            if (config == null || !config.Logging)
                return;

            string path = config.LogFile;
            if (string.IsNullOrEmpty(path))
                return;

            // Locking the type keeps appends from several threads apart; IO and access errors are
            // swallowed so a failed write never reaches the caller.
            try
            {
                lock (typeof(Logger))
                    File.AppendAllText(path, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}{2}", DateTime.Now, message, Environment.NewLine));
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        public static void Log(string format, params object[] args)
        {
            Log(string.Format(format, args));
        }

        public static void Log(Exception ex)
        {
            Log(ex.ToString());
        }

        public static void LogIf(bool condition, string format, params object[] args)
        {
            if (condition)
                Log(format, args);
        }
    }
}
