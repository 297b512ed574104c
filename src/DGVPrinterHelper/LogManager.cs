// Missing part of the DGVPrinterHelper library, written from its caller (LogWriter.cs):
// the categories of a log entry.
namespace DGVPrinterHelper
{
    public class LogManager
    {
        /// <summary>
        /// Category written in a log entry's second column (padded to six characters).
        /// </summary>
        public enum Categories
        {
            Info,
            Warn,
            Error
        }
    }
}
