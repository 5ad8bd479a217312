/*
 * Groups the inputs of a network analysis: a network setting, a tolerance, turn-table settings and
 * location-allocation settings.
 */
namespace SuperMap.IS.Utility
{
    using System;

    /// <summary>
    /// <para>${utilitytype_networkparams_description}</para>
    /// </summary>    
    /// <example>
    ///${utilitytype_networkparam_example}
    /// </example>
    [Serializable]
    public class NetworkParams
    {
        /// <summary>
        /// <para>${utilitytype_networkparams_public_field_networksetting_D}</para>
        /// </summary>
        public NetworkSetting NetworkSetting;
        /// <summary>
        /// <para>${utilitytype_networkparams_public_field_tolerance_D}</para>
        /// </summary>
        public double Tolerance;
        /// <summary>
        /// <para>${utilitytype_networkparams_public_field_turntablesetting_D}</para>
        /// </summary>
        public TurnTableSetting TurnTableSetting;
        /// <summary>
        /// <para>${utilitytype_networkparams_public_field_locationallocatesetting_D}</para>
        /// </summary>
        public LocationAllocateSetting LocationAllocateSetting;
        /// <summary>
        /// <para>${utilitytype_networkparams_构造函数_networkparams_D}</para>
        /// </summary>
        public NetworkParams()
        {
            // The constructor creates all three settings objects, so callers can set their members
            // without null checks. Tolerance stays 0 until it is assigned.
            this.NetworkSetting = new NetworkSetting();
            this.TurnTableSetting = new TurnTableSetting();
            this.LocationAllocateSetting = new LocationAllocateSetting();
        }
    }
}
