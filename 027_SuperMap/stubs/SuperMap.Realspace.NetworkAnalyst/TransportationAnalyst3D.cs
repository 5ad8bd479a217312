// Stand-in for the members of SuperMap.Realspace.NetworkAnalyst.TransportationAnalyst3D that part 027 uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;
using UGC;

namespace SuperMap.Realspace.NetworkAnalyst
{
    public partial class TransportationAnalyst3D
    {
        public unsafe TransportationAnalyst3D()
        {
            // The native analysts are empty blocks: they exist, and nothing is computed in them.
            m_pNetworkAnalyst = (UGNetworkAnalyst*)UnManaged.Memory.New(1UL);
            m_pUGPathAnalyst = (UGPathAnalyst3D*)UnManaged.Memory.New(1UL);
            m_analystSetting = new TransportationAnalystSetting3D(this);
            m_license = Toolkit.VerifyLicense(Toolkit.GetRealspaceNetworkAnalystLicenses());
        }

        // The settings are checked before they would go to the native analyst.
        private void SetSettingToUGC()
        {
            CheckSetting();
            m_analystSetting.HasSetToUGC();
        }

        private unsafe void ReleaseResources()
        {
            UnManaged.Memory.Delete(m_pNetworkAnalyst);
            m_pNetworkAnalyst = null;
            UnManaged.Memory.Delete(m_pUGPathAnalyst);
            m_pUGPathAnalyst = null;
        }
        // Path finding and checking need the loaded native network: the stand-in answers no result.
        public TransportationAnalystResult3D FindPath(TransportationAnalystParameter3D parameter) { return null; }
        public TransportationAnalystCheckResult3D Check() { return null; }
    }
}
