namespace SuperMap.Desktop
{
    /// <summary>
    /// Settings of a multi-centre travelling-salesman instance: the result output and whether the total cost is the
    /// least (rather than each centre's).
    /// </summary>
    internal class FormFindMTSPSetting : FormFindTSPSetting
    {
        internal FormFindMTSPSetting(NetInstance netInstance)
            : base(netInstance)
        {
        }

        protected override bool Setting
        {
            get { return this.m_netInstance.Parameter.HasLeastTotalCost; }
            set { this.m_netInstance.Parameter.HasLeastTotalCost = value; }
        }

        protected override string SettingText
        {
            get { return SuperMap.Desktop.Properties.NetworkAnalystResources.String_HasLeastTotalCost_True; }
        }
    }
}
