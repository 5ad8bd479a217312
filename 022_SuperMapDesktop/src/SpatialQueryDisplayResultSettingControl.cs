/*
 * Shows one check box each for table display, map highlight and scene highlight of a set of
 * spatial query results, and keeps every result's flags in step with them. Assigning
 * QueryResultInfos stores the array and calls FillControl. FillControl reads the three flags from
 * each result and sets each box to Checked or Unchecked when all results agree, or to
 * Indeterminate when they differ, using IsHasPropertyValue for the agreement test. The three
 * CheckStateChanged handlers work the other way, writing a box's state into every result in the
 * shared array, but only while that box has focus. Each step catches exceptions and sends their
 * stack trace to the application output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Controls;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 空间查询结果展示设置控件
    /// </summary>
    internal partial class SpatialQueryDisplayResultSettingControl : SuperMap.Desktop.UI.UIUserControl
    {
        #region 内部变量
    
        /// <summary>
        /// Shared by the setter, FillControl and the three handlers; the handlers change the flags
        /// on these same objects in place, so the caller sees the edits through the array it
        /// assigned.
        /// </summary>
        private SpatialQueryResultInfo[] m_queryResultInfos;

        #endregion

        #region 相关实体类属性
        /// <summary>
        /// 空间查询结果信息数组对象
        /// </summary>
        public SpatialQueryResultInfo[] QueryResultInfos
        {
            get
            {
                return m_queryResultInfos;
            }
            set
            {
                this.m_queryResultInfos = value;
                // The field is set first so that handlers fired by the state changes inside
                // FillControl already see the new array.
                FillControl(m_queryResultInfos);
            }
        }

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public SpatialQueryDisplayResultSettingControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it writes to the group box and check boxes
            // that InitializeComponent creates; the resource texts replace the designer's
            // placeholder captions.
            InitializeResources();
        }

        #endregion

        #region 控件方法
        /// <summary>
        /// 初始化控件资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.m_groupBoxDisplayResult.Text = AssistanceResources.String_DisplayResult;

                this.m_checkBoxShowResultInMap.Text = AssistanceResources.String_ShowResultInMap;
                this.m_checkBoxShowResultInScene.Text = AssistanceResources.String_ShowResultInScene;
                this.m_checkBoxShowResultInTabular.Text = AssistanceResources.String_ShowResultInTabular;
            }
            catch (Exception ex)
            {
                // A failure here leaves the designer captions in place and only logs the stack
                // trace.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 通过查询结果信息填充控件
        /// </summary>
        /// <param name="queryResultInfos"></param>
        private void FillControl(SpatialQueryResultInfo[] queryResultInfos)
        {
            try
            {
                List<object> listTabular = new List<object>();
                List<object> listMap = new List<object>();
                List<object> listScene = new List<object>();
                // A null array makes this Length access throw, which the catch below logs, leaving
                // all three boxes unchanged.
                for (int i = 0; i < queryResultInfos.Length; i++)
                {
                    listTabular.Add(queryResultInfos[i].IsShowTabular);
                    listMap.Add(queryResultInfos[i].IsMapHighLight);
                    listScene.Add(queryResultInfos[i].IsSceneHighLight);
                }

                //数据信息的设置
                if (IsHasPropertyValue(listTabular.ToArray()))
                {
                    // Reached only when every flag equals the first one, so the first flag stands
                    // for all. For example, flags true, true, true give Checked, while true,
                    // false, true go to the Indeterminate branch.
                    if ((bool)listTabular[0])
                    {
                        this.m_checkBoxShowResultInTabular.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        this.m_checkBoxShowResultInTabular.CheckState = CheckState.Unchecked;
                    }
                }
                else
                {
                    this.m_checkBoxShowResultInTabular.CheckState = CheckState.Indeterminate;
                }

                if (IsHasPropertyValue(listMap.ToArray()))
                {
                    if ((bool)listMap[0])
                    {
                        this.m_checkBoxShowResultInMap.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        this.m_checkBoxShowResultInMap.CheckState = CheckState.Unchecked;
                    }
                }
                else
                {
                    this.m_checkBoxShowResultInMap.CheckState = CheckState.Indeterminate;
                }

                if (IsHasPropertyValue(listScene.ToArray()))
                {
                    if ((bool)listScene[0])
                    {
                        this.m_checkBoxShowResultInScene.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        this.m_checkBoxShowResultInScene.CheckState = CheckState.Unchecked;
                    }
                }
                else
                {
                    this.m_checkBoxShowResultInScene.CheckState = CheckState.Indeterminate;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 判断是否有指定属性值
        /// </summary>
        /// <param name="propertyValues"></param>
        /// <returns></returns>
        private bool IsHasPropertyValue(object[] propertyValues)
        {
            // Starts true, so a single value, or any run with no mismatch, counts as agreement.
            bool isHasPropertyValue = true;
            try
            {
                // With an empty array this index throws; the catch logs it and the method still
                // returns true, and FillControl's own read of the first element then throws too,
                // so no box changes.
                object firstValue = propertyValues[0];
                for (int i = 1; i < propertyValues.Length; i++)
                {
                    object objValue = propertyValues[i];

                    // Equals on boxed booleans compares the values, so two separate true values
                    // match; the loop stops at the first mismatch.
                    if (!firstValue.Equals(objValue))
                    {
                        isHasPropertyValue = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isHasPropertyValue;
        }

        #endregion

        #region 控件事件
        /// <summary>
        /// 结果展示在属性表中设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxShowResultInTabular_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // The Focused test keeps state changes made by FillControl, while the box lacks
                // focus, from being written back into the results; only a change on the focused
                // box, typically a user click, is applied to all of them.
                if (this.m_checkBoxShowResultInTabular.Focused)
                {
                    foreach (SpatialQueryResultInfo queryResultInfo in m_queryResultInfos)
                    {
                        // Any state other than Checked, including Indeterminate, writes false to
                        // every result.
                        queryResultInfo.IsShowTabular = this.m_checkBoxShowResultInTabular.CheckState == CheckState.Checked;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 空间查询结果展示在地图窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxShowResultInMap_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxShowResultInMap.Focused)
                {
                    foreach (SpatialQueryResultInfo queryResultInfo in m_queryResultInfos)
                    {
                        // Same rule as the table box: focused changes only, and Checked becomes
                        // true while any other state becomes false for every result's map flag.
                        queryResultInfo.IsMapHighLight = this.m_checkBoxShowResultInMap.CheckState == CheckState.Checked;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 空间查询结果设置在场景窗口中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkBoxShowResultInScene_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxShowResultInScene.Focused)
                {
                    foreach (SpatialQueryResultInfo queryResultInfo in m_queryResultInfos)
                    {
                        // Same rule applied to each result's scene flag.
                        queryResultInfo.IsSceneHighLight = this.m_checkBoxShowResultInScene.CheckState == CheckState.Checked;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

    }
}
