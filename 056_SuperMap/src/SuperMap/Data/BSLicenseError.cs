/*
 * Holds the most recent BSLicense error text in a static field and forwards each new error to
 * BSLicenseErrorOccurred when a handler is attached.
 */
using System;
using System.Text;
using SuperMap.Data;
using System.Diagnostics;
using System.Runtime.Serialization.Json;
namespace SuperMap.Data
{
    public class BSLicenseError
    {
        private static string g_lastError;
        public static BSLicenseErrorOccurredEventHadler BSLicenseErrorOccurred;
        /// <summary>
        /// Returns null until an error has been set.
        /// </summary>
        public static string GetLastError()
        {
            return g_lastError;
        }

        internal static void SerLastError(string msg)
        {
            g_lastError = msg;
            OnBSLicenseErrorOccurred(msg);
        }
        /// <summary>
        /// Stores the message and stack trace on separate lines and passes that combined text to
        /// the event.
        /// </summary>
        internal static void SerLastError(Exception ex)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(ex.Message);
            builder.AppendLine(ex.StackTrace);
            g_lastError = builder.ToString();
            OnBSLicenseErrorOccurred(g_lastError);
        }
        internal static void OnBSLicenseErrorOccurred(string msg)
        {
            if (BSLicenseErrorOccurred != null)
            {
                BSLicenseErrorOccurred(msg);
            }
        }

    }
}
