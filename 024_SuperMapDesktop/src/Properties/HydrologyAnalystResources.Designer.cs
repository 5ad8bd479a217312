namespace SuperMap.Desktop.Properties
{
    /// <summary>The plugin's strings and pictures (HydrologyAnalystResources.resx).</summary>
    internal class HydrologyAnalystResources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new System.Resources.ResourceManager("SuperMap.Desktop.Properties.HydrologyAnalystResources", typeof(HydrologyAnalystResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture { get; set; }

        internal static System.Drawing.Icon Icon_HydrologyAnalystHead => (System.Drawing.Icon)ResourceManager.GetObject("Icon_HydrologyAnalystHead", Culture);
        internal static string String_AccumulateIsNull => ResourceManager.GetString("String_AccumulateIsNull", Culture);
        internal static string String_AccumulationData => ResourceManager.GetString("String_AccumulationData", Culture);
        internal static string String_AccumulationLimit => ResourceManager.GetString("String_AccumulationLimit", Culture);
        internal static string String_AreaLimit => ResourceManager.GetString("String_AreaLimit", Culture);
        internal static string String_Basin => ResourceManager.GetString("String_Basin", Culture);
        internal static string String_CalculatorType => ResourceManager.GetString("String_CalculatorType", Culture);
        internal static string String_CreateDropGrid => ResourceManager.GetString("String_CreateDropGrid", Culture);
        internal static string String_DirectData => ResourceManager.GetString("String_DirectData", Culture);
        internal static string String_DirectGrid => ResourceManager.GetString("String_DirectGrid", Culture);
        internal static string String_DirectionIsNull => ResourceManager.GetString("String_DirectionIsNull", Culture);
        internal static string String_DropGrid => ResourceManager.GetString("String_DropGrid", Culture);
        internal static string String_ExcuteFailed => ResourceManager.GetString("String_ExcuteFailed", Culture);
        internal static string String_ExcuteSuccess => ResourceManager.GetString("String_ExcuteSuccess", Culture);
        internal static string String_Filter => ResourceManager.GetString("String_Filter", Culture);
        internal static string String_FlowAccumulation => ResourceManager.GetString("String_FlowAccumulation", Culture);
        internal static string String_FlowDirection => ResourceManager.GetString("String_FlowDirection", Culture);
        internal static string String_FlowLength => ResourceManager.GetString("String_FlowLength", Culture);
        internal static string String_ForceFlowAtEdge => ResourceManager.GetString("String_ForceFlowAtEdge", Culture);
        internal static string String_FormExpressionBuilder_Title => ResourceManager.GetString("String_FormExpressionBuilder_Title", Culture);
        internal static string String_GetStream_Failed => ResourceManager.GetString("String_GetStream_Failed", Culture);
        internal static string String_GetStream_Succeed => ResourceManager.GetString("String_GetStream_Succeed", Culture);
        internal static string String_HelpInfo_FLowDown => ResourceManager.GetString("String_HelpInfo_FLowDown", Culture);
        internal static string String_HelpInfo_FLowUp => ResourceManager.GetString("String_HelpInfo_FLowUp", Culture);
        internal static string String_HydrologAnalyst => ResourceManager.GetString("String_HydrologAnalyst", Culture);
        internal static string String_MathAnalyst_Comperssion => ResourceManager.GetString("String_MathAnalyst_Comperssion", Culture);
        internal static string String_MathAnalyst_IgnoreNodata => ResourceManager.GetString("String_MathAnalyst_IgnoreNodata", Culture);
        internal static string String_m_labelDataTypeText => ResourceManager.GetString("String_m_labelDataTypeText", Culture);
        internal static string String_PourPoints => ResourceManager.GetString("String_PourPoints", Culture);
        internal static string String_PourPointsData => ResourceManager.GetString("String_PourPointsData", Culture);
        internal static string String_PourPointsIsNull => ResourceManager.GetString("String_PourPointsIsNull", Culture);
        internal static string String_SourceDatasetIsNull => ResourceManager.GetString("String_SourceDatasetIsNull", Culture);
        internal static string String_StreamData => ResourceManager.GetString("String_StreamData", Culture);
        internal static string String_StreamIsNull => ResourceManager.GetString("String_StreamIsNull", Culture);
        internal static string String_StreamLink => ResourceManager.GetString("String_StreamLink", Culture);
        internal static string String_StreamOrder => ResourceManager.GetString("String_StreamOrder", Culture);
        internal static string String_StreamOrderType => ResourceManager.GetString("String_StreamOrderType", Culture);
        internal static string String_StreamOrderType_Strahler => ResourceManager.GetString("String_StreamOrderType_Strahler", Culture);
        internal static string String_StremOrderType_Shreve => ResourceManager.GetString("String_StremOrderType_Shreve", Culture);
        internal static string String_StreamToLine => ResourceManager.GetString("String_StreamToLine", Culture);
        internal static string String_Watershed => ResourceManager.GetString("String_Watershed", Culture);
        internal static string String_WeightData => ResourceManager.GetString("String_WeightData", Culture);
        internal static string SuperMap_Desktop_HydrologyAnalyst => ResourceManager.GetString("SuperMap_Desktop_HydrologyAnalyst", Culture);
    }
}
