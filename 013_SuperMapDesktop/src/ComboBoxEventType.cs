/*
 * Shows each EventType value as a drop-down entry with a localized display name and lets callers
 * read or set the chosen value through SelectedEventType. The list is filled by Initialize when
 * the control is created, or earlier if the setter runs on an empty list, so the setter can be
 * used before the control appears.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class ComboBoxEventType : UIComboBox
    {
        public ComboBoxEventType()
            : base()
        {
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Runs after the base creation so the list is filled once the control has a handle;
            // Initialize skips filling when items already exist, so a later call adds no
            // duplicates.
            this.Initialize();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            try
            {
                DropDownStyle = ComboBoxStyle.DropDownList;
                if (Items.Count <= 0)
                {
                    Items.Clear();
                    // One entry is built per enum value, holding the value as Data and the text
                    // from GetEventTypeName.
                    var aryType = Enum.GetValues(typeof(EventType));
                    List<ComboBoxItem> items = new List<ComboBoxItem>(aryType.Length);
                    foreach (object type in aryType)
                    {
                        items.Add(new ComboBoxItem((EventType)type, GetEventTypeName((EventType)type)));
                    }
                    Items.AddRange(items.ToArray());
                    // Selecting index 0 means a filled list never starts with no selection.
                    if (Items.Count > 0)
                    {
                        this.SelectedIndex = 0;
                    }
                }
            }
            catch
            {
            }
            // Sorted is set after the items are added, so the entries are ordered by their display
            // text.
            this.Sorted = true;
        }

        /// <summary>
        /// 得到事件类型的名称
        /// </summary>
        private string GetEventTypeName(EventType value)
        {
            // Any value other than LineEvent or PointEvent, or a failed resource lookup, yields
            // this empty name.
            string name = string.Empty;
            try
            {
                if (value == EventType.LineEvent)
                {
                    name = LinearReferencingResources.String_EventType_LineEvent;
                }
                else if (value == EventType.PointEvent)
                {
                    name = LinearReferencingResources.String_EventType_PointEvent;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Error);
            }
            return name;
        }

        /// <summary>
        /// 获取当前选择的事件类型 
        /// </summary>
        public EventType SelectedEventType
        {
            get
            {
                // LineEvent is the fallback: with no selection the cast or member access throws,
                // the catch swallows it, and this default is returned.
                EventType eventType = EventType.LineEvent;
                try
                {
                    eventType = (EventType)(this.SelectedItem as ComboBoxItem).Data;
                }
                catch
                {
                }
                return eventType;
            }
            set
            {
                bool isContains = false;
                try
                {
                    // Fills the list when the setter runs before the control has been created.
                    if (this.Items.Count == 0)
                    {
                        this.Initialize();
                    }

                    foreach (ComboBoxItem item in this.Items)
                    {
                        if ((EventType)item.Data == value)
                        {
                            isContains = true;
                            this.SelectedItem = item;
                            break;
                        }
                    }
                }
                catch
                {
                }

                // No matching entry (or an exception) clears the selection instead of leaving the
                // previous choice.
                if (!isContains)
                {
                    this.SelectedItem = null;
                }
            }
        }
    }
}
