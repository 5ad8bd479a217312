// Stand-in for the engine's SuperMap.Data.License: the licence check, which here always refuses.
// No licence service stands behind it, so every connect and verify answers NoLicense and nothing is ever connected.
using System;

namespace SuperMap.Data
{
    public class License
    {
        // The code that the refusal answers with; 0 would mean the licence was granted.
        internal const int NoLicense = 1;

        private bool m_connected;

        public int Connect(ProductType productType)
        {
            m_connected = false;
            return NoLicense;
        }

        public int Connect(int productId)
        {
            m_connected = false;
            return NoLicense;
        }

        public void Disconnect()
        {
            m_connected = false;
        }

        public int Verify()
        {
            return m_connected ? 0 : Refuse();
        }

        public int VerifyLicenses(ProductType[] productTypes)
        {
            return Refuse();
        }

        public static event LicenseVerifyFailedEventHandler VerifyFailed;

        private int Refuse()
        {
            LicenseVerifyFailedEventHandler handler = VerifyFailed;
            if (handler != null)
            {
                handler(this, new LicenseVerifyFailedEventArgs(NoLicense));
            }
            return NoLicense;
        }

        // Only a connected licence has feature information.
        public LicenseFeatureInfo GetFeatureInfo()
        {
            if (!m_connected)
            {
                throw new InvalidOperationException(GetErrorMessage(NoLicense));
            }
            return new LicenseFeatureInfo();
        }

        public static string GetErrorMessage(int code)
        {
            return code == 0 ? string.Empty : "No licence is available (code " + code + ").";
        }

        // The licence file content that a caller hands over; kept, never granting anything.
        public static string SpecifyLicenseXML { get; set; }
    }
}
