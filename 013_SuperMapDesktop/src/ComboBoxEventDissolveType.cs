/*
 * A drop-down list control that offers each EventDissolveType enum value as a ComboBoxItem whose
 * Data holds the value and whose text comes from linear referencing resource strings. The items
 * are built lazily, either when the control is created or when the SelectedEventDissolveType
 * setter runs on an empty list. The getter and setter translate between the selected item and the
 * enum value. Errors while reading, selecting or building are swallowed, so callers get a fallback
 * value or an empty selection instead of an exception.
 */
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 事件分解方式类型选择框
    /// </summary>
    internal class ComboBoxEventDissolveType : UIComboBox
    {
        #region 属性
        /// <summary>
        /// 获取当前选中的EventDissolveType类型
        /// </summary>
        /// <returns>返回当前的EventDissolveType类型</returns>
        public EventDissolveType SelectedEventDissolveType
        {
            get
            {
                // Fallback when nothing usable is selected: with SelectedItem null, the cast and
                // the Data access throw, the catch swallows it, and EventConcatenate is returned.
                EventDissolveType type = EventDissolveType.EventConcatenate;
                try
                {
                    type = (EventDissolveType)((ComboBoxItem)this.SelectedItem).Data;
                }
                catch
                {
                }
                return type;
            }
            set
            {
                bool bFind = false;
                try
                {
                    if (this.Items.Count == 0)
                    {
                        // The setter may run before the control is created, when no items exist
                        // yet; building them here lets the value be matched straight away.
                        this.Initialize();
                    }

                    foreach (ComboBoxItem item in this.Items)
                    {
                        if ((EventDissolveType)item.Data == value)
                        {
                            bFind = true;
                            this.SelectedItem = item;
                            break;
                        }
                    }
                }
                catch
                {
                }
                // A value with no matching item clears the selection rather than keeping the
                // previous one.
                if (!bFind)
                {
                    this.SelectedItem = null;
                }
            }
        }

        #endregion
        #region 方法
        public ComboBoxEventDissolveType()
        {

        }

        /// <summary>
        /// 创建控件并初始化
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.Initialize();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            try
            {
                this.DropDownStyle = ComboBoxStyle.DropDownList;
                // This guard stops OnCreateControl and the setter from adding the enum values a
                // second time.
                if (this.Items.Count <= 0)
                {
                    this.Items.Clear();
                    Array values = Enum.GetValues(typeof(EventDissolveType));
                    List<ComboBoxItem> items = new List<ComboBoxItem>(values.Length);
                    foreach (EventDissolveType val in values)
                    {
                        // GetEventDissolveName returns an empty string for any value other than
                        // the two it handles, so such an item would show blank text.
                        items.Add(new ComboBoxItem(val, GetEventDissolveName(val)));
                    }
                    this.Items.AddRange(items.ToArray());
                    if (this.Items.Count > 0)
                    {
                        //默认选中第一个
                        this.SelectedIndex = 0;
                    }
                }
            }
            catch
            {
                //Do nothing
            }
            // Sorting is switched on after the list is filled, so items are shown in the combo
            // box's sorted order rather than in enum order.
            this.Sorted = true;
        }

        /// <summary>
        /// 获取事件分解方式枚举对应的描述
        /// </summary>
        /// <param name="value">事件分解方式枚举值</param>
        /// <returns>事件分解方式枚举对应的描述</returns>
        private string GetEventDissolveName(EventDissolveType value)
        {
            string name = string.Empty;
            try
            {
                if (value == EventDissolveType.EventConcatenate)
                {
                    name = LinearReferencingResources.String_EventDissolveType_EventConcatenate;//合并
                }
                else if (value == EventDissolveType.EventOverlap)
                {
                    name = LinearReferencingResources.String_EventDissolveType_EventOverlap;//分解
                }
            }
            catch (Exception ex)
            {
                // A failure is written to the application output, and the empty default name is
                // returned.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return name;
        }
        #endregion
    }
}
