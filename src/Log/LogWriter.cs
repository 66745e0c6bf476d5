/*
 * Appends one line per call to MelviRix.log, in the directory of the running process's main
 * module, through one shared instance. Each line holds the local time to the millisecond, the
 * entry type name and the message, separated by tabs.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace MelviRix.Log
{
    /// <summary>Logの種別</summary>
    public enum EventLogEntryType { Error }

    /// <summary>実行ファイルの横のtext logへ1件1行で書き出す</summary>
    public class LogWriter
    {
        private static readonly LogWriter instance = new LogWriter();
        public static LogWriter Instance
        {
            get { return instance; }
        }

        private string logFileName = "MelviRix.log";
        private readonly object lockObject = new object();

        private LogWriter()
        {
        }

        /// <summary>時刻、種別、本文を1行追記する</summary>
        /// <param name="type">種別</param>
        /// <param name="message">本文</param>
        public void WriteToLog(EventLogEntryType type, string message)
        {
            // The path is rebuilt on every call from the executable's location, so the log does
            // not depend on the working directory.
            String logFilePath = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName)
                                 + Path.DirectorySeparatorChar
                                 + logFileName;
            String line = String.Format("{0:yyyy-MM-dd HH:mm:ss.fff}\t{1}\t{2}",
                                        DateTime.Now, type, message);
            // The lock keeps concurrent callers in this process from interleaving their appends.
            lock (lockObject)
            {
                File.AppendAllText(logFilePath, line + Environment.NewLine);
            }
        }
    }
}
