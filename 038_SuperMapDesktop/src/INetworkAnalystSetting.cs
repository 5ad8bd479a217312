/*
 * Declares readable and writable settings for a network analysis: the network dataset, its edge
 * and node ID and name fields, an edge filter, a tolerance and rule-field options.
 */
using SuperMap.Data;


namespace SuperMap.Desktop
{
    internal interface INetworkAnalystSetting
    {
        DatasetVector NetDataset { get; set; }
        string EdgeFilter { get; set; }
        string EdgeIDField { get; set; }
        string EdgeNameField { get; set; }
        string FNodeIDField { get; set; }
        string TNodeIDField { get; set; }
        string NodeIDField { get; set; }
        string NodeNameField { get; set; }
        double Tolerance { get; set; }
        bool IsUsingRuleField { get; set; }
        string DefaultRuleField { get; set; }
        string RuleField { get; set; }
        /// <summary>
        /// The four rule-value arrays are separate properties. The interface neither stops one
        /// value from appearing in more than one array nor requires the arrays to be non-null.
        /// </summary>
        string[] FTSingleWayRuleValues { get; set; }
        string[] ProhibitedWayRuleValues { get; set; }
        string[] TFSingleWayRuleValues { get; set; }
        string[] TwoWayRuleValues { get; set; }
    }
}
