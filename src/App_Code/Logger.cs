/*
 * Appends timestamped error entries, with the full exception text, to a log file under App_Data.
 */
using System;
using System.IO;
using System.Web;

namespace Log
{
    public class Logger
    {
        // Appends the error to App_Data/Error.log.
        public static void WriteError(string sSource, Exception ex)
        {
            File.AppendAllText(Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data/Error.log"), DateTime.Now + " " + sSource + ": " + ex + Environment.NewLine);
        }
    }
}
