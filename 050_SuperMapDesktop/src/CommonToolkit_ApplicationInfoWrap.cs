using System;
using SuperMap.Data.Conversion;
using Microsoft.Win32;
using SuperMap.Layout;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal partial class CommonToolkit
    {
        internal static partial class ApplicationInfoWrap
        {
            /// <summary>
            /// Read-only properties expose this licence state; the fields are assigned elsewhere in
            /// the class.
            /// </summary>
            private static LicenseMode g_LicenseMode;
            private static DateTime g_ExpiredDate;

            private static bool m_isMainFormFirstLoad;

            internal static LicenseType DesktopType
            {
                get { return m_DesktopType; }
            }

            /// <summary>
            /// The desktop modules that a plugin's licence check reads (part 047): a bit of its own, set only when the licence grants it.
            /// </summary>
            internal static class DesktopModule
            {
                internal const LicenseType DesktopDemo = (LicenseType)(1 << 16);
            }

            internal static LicenseMode LicenseMode
            {
                get { return g_LicenseMode; }
            }

            internal static DateTime ExpiredDate
            {
                get { return g_ExpiredDate; }
            }

            internal static int LicenseTipMaxDays
            {
                get { return m_LicenseTipMaxDays; }
            }

            /// <summary>
            /// The only member here with a setter; it has no default beyond false.
            /// </summary>
            internal static bool IsMainFormFirstLoad
            {
                get { return m_isMainFormFirstLoad; }
                set { m_isMainFormFirstLoad = value; }
            }
        }
    }
}
