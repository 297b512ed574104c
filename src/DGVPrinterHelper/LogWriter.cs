using System;
using System.Text;
using System.IO;

namespace DGVPrinterHelper
{
    class LogWriter
    {
        /// <summary>
        /// Log File Name
        /// </summary>
        /// <param name="name"> Log File Name Prefix</param>
        /// <returns>Log file name.</returns>
        private static String LogFileName(String name)
        {

            // One file per local calendar day, so entries after midnight start a new file; prefix
            // "app" gives "app_" plus eight date digits and ".Log".
            return String.Format("{0}_{1:yyyyMMdd}.Log", name, DateTime.Now);

        }
        /// <summary>
        /// Write the message into log file.
        /// </summary>
        /// <param name="from">File name where this called.</param>
        /// <param name="category">LogManager.Categories</param>
        /// <param name="msg">Error message</param>
        /// <param name="path">Path where Log file will be created or appended</param>
        /// <param name="name"> Log File Name Prefix</param>
        public static void Write(string from, LogManager.Categories category, string msg, string path, string name)
        {
            StringBuilder sb = new StringBuilder();
            // The clock is read once for the date and again for the time, so an entry written at
            // midnight can pair one day's date with the next day's time.
            sb.Append(DateTime.Now.ToShortDateString());
            sb.Append("-");
            sb.Append(DateTime.Now.ToLongTimeString());
            sb.Append(", ");
            // Padding keeps the fields in columns; longer values are kept whole and push the line
            // out.
            sb.Append(category.ToString().PadRight(6, ' '));
            sb.Append(",");
            sb.Append(from.PadRight(13, ' '));
            sb.Append(",");
            sb.Append(msg);
            // Opens in append mode, creating the file if absent; the folder in path must already
            // exist.
            StreamWriter sw = new StreamWriter(path + "\\" + LogFileName(name), true);
            sw.WriteLine(sb.ToString());
            sw.Flush();
            sw.Close();

        }
    }
}
