// Stand-in for the engine's SuperMap.Data.LicenseVerifyFailedEventHandler.
using System;

namespace SuperMap.Data
{
    public delegate void LicenseVerifyFailedEventHandler(object sender, LicenseVerifyFailedEventArgs e);
}
