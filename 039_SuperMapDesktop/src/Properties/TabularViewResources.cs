namespace SuperMap.Desktop.Properties
{
    /// <summary>
    /// Strongly typed access to the TabularViewResources resources (TabularViewResources.resx).
    /// </summary>
    internal class TabularViewResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal TabularViewResources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("SuperMap.Desktop.Properties.TabularViewResources", typeof(TabularViewResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string String_BackColor { get { return ResourceManager.GetString("String_BackColor", resourceCulture); } }
        internal static string String_BackGroupZone { get { return ResourceManager.GetString("String_BackGroupZone", resourceCulture); } }
        internal static string String_BeyondRecordCount { get { return ResourceManager.GetString("String_BeyondRecordCount", resourceCulture); } }
        internal static string String_ColumnWidth_Modify { get { return ResourceManager.GetString("String_ColumnWidth_Modify", resourceCulture); } }
        internal static string String_EditHistorySetting_checkBoxShowWarning { get { return ResourceManager.GetString("String_EditHistorySetting_checkBoxShowWarning", resourceCulture); } }
        internal static string String_EditHistorySetting_labelMaxHistoryCount { get { return ResourceManager.GetString("String_EditHistorySetting_labelMaxHistoryCount", resourceCulture); } }
        internal static string String_EditHistorySetting_labelMaxRecordCountOneTime { get { return ResourceManager.GetString("String_EditHistorySetting_labelMaxRecordCountOneTime", resourceCulture); } }
        internal static string String_EditZone { get { return ResourceManager.GetString("String_EditZone", resourceCulture); } }
        internal static string String_Excel { get { return ResourceManager.GetString("String_Excel", resourceCulture); } }
        internal static string String_ExecuRecordcount { get { return ResourceManager.GetString("String_ExecuRecordcount", resourceCulture); } }
        internal static string String_FaildMessage { get { return ResourceManager.GetString("String_FaildMessage", resourceCulture); } }
        internal static string String_FileName { get { return ResourceManager.GetString("String_FileName", resourceCulture); } }
        internal static string String_FileNameNull { get { return ResourceManager.GetString("String_FileNameNull", resourceCulture); } }
        internal static string String_FinishedExecu { get { return ResourceManager.GetString("String_FinishedExecu", resourceCulture); } }
        internal static string String_FormTabularGoTo_Title { get { return ResourceManager.GetString("String_FormTabularGoTo_Title", resourceCulture); } }
        internal static string String_FormTabularGoTo_buttonCancel { get { return ResourceManager.GetString("String_FormTabularGoTo_buttonCancel", resourceCulture); } }
        internal static string String_FormTabularGoTo_buttonYes { get { return ResourceManager.GetString("String_FormTabularGoTo_buttonYes", resourceCulture); } }
        internal static string String_FormTabularGoTo_labelCurrentRow { get { return ResourceManager.GetString("String_FormTabularGoTo_labelCurrentRow", resourceCulture); } }
        internal static string String_FormTabularGoTo_radioButtonAbsoluteRow { get { return ResourceManager.GetString("String_FormTabularGoTo_radioButtonAbsoluteRow", resourceCulture); } }
        internal static string String_FormTabularGoTo_radioButtonFilter { get { return ResourceManager.GetString("String_FormTabularGoTo_radioButtonFilter", resourceCulture); } }
        internal static string String_FormTabularGoTo_radioButtonRelativeRow { get { return ResourceManager.GetString("String_FormTabularGoTo_radioButtonRelativeRow", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Abs { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Abs", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_AddDays { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_AddDays", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_AddHours { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_AddHours", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_AddMilliseconds { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_AddMilliseconds", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_AddMinutes { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_AddMinutes", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_AddMonths { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_AddMonths", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_AddSeconds { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_AddSeconds", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_AddYears { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_AddYears", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Date { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Date", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Day { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Day", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_DayOfWeek { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_DayOfWeek", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_DayOfYear { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_DayOfYear", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_DaysInMonth { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_DaysInMonth", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_FieldInfoDesValueIsOverlong { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_FieldInfoDesValueIsOverlong", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Filter { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Filter", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Hour { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Hour", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_InputValue1SmallThanValue2 { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_InputValue1SmallThanValue2", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Int { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Int", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Lcase { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Lcase", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Left { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Left", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Ln { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Ln", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Log { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Log", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Lremove { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Lremove", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_MaxThanHistoryCount { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_MaxThanHistoryCount", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_MaxThanRecordCountOneTime { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_MaxThanRecordCountOneTime", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Mid { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Mid", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Millisecond { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Millisecond", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Minute { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Minute", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Month { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Month", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Now { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Now", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_ObjectBottom { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_ObjectBottom", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_ObjectCenterX { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_ObjectCenterX", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_ObjectCenterY { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_ObjectCenterY", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_ObjectHeight { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_ObjectHeight", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_ObjectLeft { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_ObjectLeft", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_ObjectRight { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_ObjectRight", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_ObjectTop { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_ObjectTop", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_ObjectWidth { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_ObjectWidth", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_PleaseInputInteger { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_PleaseInputInteger", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_PleaseInputNonZeroInteger { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_PleaseInputNonZeroInteger", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Replace { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Replace", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Right { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Right", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Rremove { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Rremove", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Second { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Second", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Sqrt { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Sqrt", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Title { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Title", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Trim { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Trim", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_TrimEnd { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_TrimEnd", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_TrimStart { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_TrimStart", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Ucase { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Ucase", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_UpdataModeMath { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_UpdataModeMath", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_UpdataModeOneField { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_UpdataModeOneField", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_UpdataModeSetValue { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_UpdataModeSetValue", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_UpdataModeTwoFields { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_UpdataModeTwoFields", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Warning { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Warning", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_Year { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_Year", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_buttonRedo { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_buttonRedo", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_buttonUndo { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_buttonUndo", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_checkBoxReverse { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_checkBoxReverse", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_labelExpression { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_labelExpression", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_labelField { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_labelField", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_labelFieldValue { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_labelFieldValue", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_labelFirstField { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_labelFirstField", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_labelOperatorFunction { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_labelOperatorFunction", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_labelOperatorType { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_labelOperatorType", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_labelSecondField { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_labelSecondField", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_labelSecondField1 { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_labelSecondField1", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_labelUpdataBounds { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_labelUpdataBounds", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_labelUpdataField { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_labelUpdataField", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_labelUpdataMode { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_labelUpdataMode", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_radioButtonUpdateSelectedRows { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_radioButtonUpdateSelectedRows", resourceCulture); } }
        internal static string String_FormTabularUpdataColumn_radioButtonUpdateTotalColumn { get { return ResourceManager.GetString("String_FormTabularUpdataColumn_radioButtonUpdateTotalColumn", resourceCulture); } }
        internal static string String_FormText_OutputDataset { get { return ResourceManager.GetString("String_FormText_OutputDataset", resourceCulture); } }
        internal static string String_Label_CodeType_C { get { return ResourceManager.GetString("String_Label_CodeType_C", resourceCulture); } }
        internal static string String_Label_Dataset_D { get { return ResourceManager.GetString("String_Label_Dataset_D", resourceCulture); } }
        internal static string String_Label_Datasource_S { get { return ResourceManager.GetString("String_Label_Datasource_S", resourceCulture); } }
        internal static string String_Label_ResultDatasetType_R { get { return ResourceManager.GetString("String_Label_ResultDatasetType_R", resourceCulture); } }
        internal static string String_MasksColor { get { return ResourceManager.GetString("String_MasksColor", resourceCulture); } }
        internal static string String_MasksOpacity { get { return ResourceManager.GetString("String_MasksOpacity", resourceCulture); } }
        internal static string String_MessageBoxText_Statistic { get { return ResourceManager.GetString("String_MessageBoxText_Statistic", resourceCulture); } }
        internal static string String_Method_ModifyColumnWidth { get { return ResourceManager.GetString("String_Method_ModifyColumnWidth", resourceCulture); } }
        internal static string String_Normal_ColumnWidth { get { return ResourceManager.GetString("String_Normal_ColumnWidth", resourceCulture); } }
        internal static string String_NotEditZone { get { return ResourceManager.GetString("String_NotEditZone", resourceCulture); } }
        internal static string String_OpenDatasetVectorFormTabular_Failed { get { return ResourceManager.GetString("String_OpenDatasetVectorFormTabular_Failed", resourceCulture); } }
        internal static string String_OutputDataset_Failed { get { return ResourceManager.GetString("String_OutputDataset_Failed", resourceCulture); } }
        internal static string String_OutputDataset_Success { get { return ResourceManager.GetString("String_OutputDataset_Success", resourceCulture); } }
        internal static string String_OutputImage_IsCoverExistExcel { get { return ResourceManager.GetString("String_OutputImage_IsCoverExistExcel", resourceCulture); } }
        internal static string String_Output_ColumnCountOfValue { get { return ResourceManager.GetString("String_Output_ColumnCountOfValue", resourceCulture); } }
        internal static string String_Output_ColumnNotStatistic { get { return ResourceManager.GetString("String_Output_ColumnNotStatistic", resourceCulture); } }
        internal static string String_Path { get { return ResourceManager.GetString("String_Path", resourceCulture); } }
        internal static string String_PathFalse { get { return ResourceManager.GetString("String_PathFalse", resourceCulture); } }
        internal static string String_RecordCountNull { get { return ResourceManager.GetString("String_RecordCountNull", resourceCulture); } }
        internal static string String_Reverse { get { return ResourceManager.GetString("String_Reverse", resourceCulture); } }
        internal static string String_SaveFaild { get { return ResourceManager.GetString("String_SaveFaild", resourceCulture); } }
        internal static string String_SaveSelecitonOnly { get { return ResourceManager.GetString("String_SaveSelecitonOnly", resourceCulture); } }
        internal static string String_SaveToExcel { get { return ResourceManager.GetString("String_SaveToExcel", resourceCulture); } }
        internal static string String_SelectedColumnWidthModify { get { return ResourceManager.GetString("String_SelectedColumnWidthModify", resourceCulture); } }
        internal static string String_SelectedZone { get { return ResourceManager.GetString("String_SelectedZone", resourceCulture); } }
        internal static string String_Setting_TabularColor { get { return ResourceManager.GetString("String_Setting_TabularColor", resourceCulture); } }
        internal static string String_StartExecu { get { return ResourceManager.GetString("String_StartExecu", resourceCulture); } }
        internal static string String_StatisticMode_Average { get { return ResourceManager.GetString("String_StatisticMode_Average", resourceCulture); } }
        internal static string String_StatisticMode_MaxValue { get { return ResourceManager.GetString("String_StatisticMode_MaxValue", resourceCulture); } }
        internal static string String_StatisticMode_MinValue { get { return ResourceManager.GetString("String_StatisticMode_MinValue", resourceCulture); } }
        internal static string String_StatisticMode_StdDeviatio { get { return ResourceManager.GetString("String_StatisticMode_StdDeviatio", resourceCulture); } }
        internal static string String_StatisticMode_Sum { get { return ResourceManager.GetString("String_StatisticMode_Sum", resourceCulture); } }
        internal static string String_StatisticMode_Variance { get { return ResourceManager.GetString("String_StatisticMode_Variance", resourceCulture); } }
        internal static string String_StatusBar_StatisticValue { get { return ResourceManager.GetString("String_StatusBar_StatisticValue", resourceCulture); } }
        internal static string String_SucceedMessage { get { return ResourceManager.GetString("String_SucceedMessage", resourceCulture); } }
        internal static string String_Suitable_ColumnWidth { get { return ResourceManager.GetString("String_Suitable_ColumnWidth", resourceCulture); } }
        internal static string String_TabularControl_RowsCount { get { return ResourceManager.GetString("String_TabularControl_RowsCount", resourceCulture); } }
        internal static string String_TextColor { get { return ResourceManager.GetString("String_TextColor", resourceCulture); } }
        internal static string String_Userdefined_ColumnWidth { get { return ResourceManager.GetString("String_Userdefined_ColumnWidth", resourceCulture); } }

        /// <summary>
        /// The plugin's default configuration: the text of SuperMap.Desktop.TabularView.config.
        /// </summary>
        internal static string SuperMap_Desktop_TabularView
        {
            get { return ResourceManager.GetString("SuperMap_Desktop_TabularView", resourceCulture); }
        }
    }
}
