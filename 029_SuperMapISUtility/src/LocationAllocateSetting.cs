namespace SuperMap.IS.Utility
{
    using System;


    /// <summary>
    /// <para>${utilitytype_locationallocatesetting_description}</para>
    /// </summary>    
    /// <example>
    ///   ${utilitytype_locationallocatesetting_example}
    /// </example>   
   [Serializable]
    public class LocationAllocateSetting
    {
         /// <summary>
        /// <para>${utilitytype_locationallocatesetting_public_field_centers_D}</para>
        /// </summary>
        public Center[] Centers;
         /// <summary>
        /// <para>${utilitytype_locationallocatesetting_public_field_edgedemandfield_D}</para>
        /// </summary>
        public string EdgeDemandField;
         /// <summary>
        /// <para>${utilitytype_locationallocatesetting_public_field_nodedemandfield_D}</para>
        /// </summary>
        public string NodeDemandField;
    }
}
