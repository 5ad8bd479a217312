namespace SuperMap.Data
{
    /// <summary>
    /// Keeps the latest education licence error and raises EducationLicenseErrorOccurred with it,
    /// as BSLicenseError does for its own errors.
    /// </summary>
    public class EducationLicenseError
    {
        private static string g_lastError;
        public static EducationLicenseErrorOccurredEventHadler EducationLicenseErrorOccurred;
        public static string GetLastError()
        {
            return g_lastError;
        }

        internal static void SerLastError(string msg)
        {
            g_lastError = msg;
            if (EducationLicenseErrorOccurred != null)
            {
                EducationLicenseErrorOccurred(msg);
            }
        }
    }
}
