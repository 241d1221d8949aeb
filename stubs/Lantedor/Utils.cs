// Stand-in for Lantedor.UnitCertificationTool.Utils (GUCT's common library): the members the extension wrapper calls.
using System;
using System.IO;

namespace Lantedor.UnitCertificationTool.Utils
{
    /// <summary>
    /// An event that a unit raised, as GUCT's observers receive it
    /// </summary>
    public class ExtensionEvent
    {
        public Guid EntityGuid { get; set; }
        public uint EventType { get; set; }
    }

    public static class GlobalLogger
    {
        public static readonly string LogFilePath = Path.Combine(AppContext.BaseDirectory, "GlobalLogger.log");

        private static readonly object logLock = new object();

        /// <summary>
        /// Appends the exception, with the time it was logged, to the log file
        /// </summary>
        public static void LogToFile(Exception exception)
        {
            lock (logLock)
            {
                File.AppendAllText(LogFilePath, string.Format("{0:u} {1}{2}", DateTime.Now, exception, Environment.NewLine));
            }
        }
    }
}
