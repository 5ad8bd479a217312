// Stand-in for the engine's SuperMap.Data.LicenseVerifyFailedEventArgs: the refusal that License.VerifyFailed reports.
using System;

namespace SuperMap.Data
{
    public class LicenseVerifyFailedEventArgs : EventArgs
    {
        public LicenseVerifyFailedEventArgs(int errorCode)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; }
    }
}
