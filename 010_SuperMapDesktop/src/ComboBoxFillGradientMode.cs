/*
 * Fills a drop-down list with every value of SuperMap.Data.FillGradientMode, each paired with a
 * localized display name, and lets callers read or set the selection as an enum value. The list is
 * built by Initialize, which runs when the control is created or when the setter finds the list
 * empty. The getter and setter both work through the same Items collection. Lookups fail quietly:
 * the getter falls back to None, and the setter clears the selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class ComboBoxFillGradientMode : SuperMap.Desktop.UI.UIComboBox
    {
        public ComboBoxFillGradientMode()
            : base()
        {

        }

        /// <summary>
        /// Items are built here rather than in the constructor, because DesignMode is only known
        /// once the control is sited, and Initialize checks it.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Initialize();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void Initialize()
        {
            try
            {
                // DropDownList keeps the user to the listed modes, since free text could not be
                // mapped back to an enum value.
                this.DropDownStyle = ComboBoxStyle.DropDownList;

                // The count guard stops a second call, from OnCreateControl or from the setter,
                // from adding the modes twice. At design time the list stays empty.
                if (!this.DesignMode && this.Items.Count <= 0)
                {
                    this.Items.Clear();
                    
                    // Every enum member becomes one ComboBoxItem that holds the value as Data and
                    // the name as its text. A member without a matching resource name gets an
                    // empty string.
                    Array arrayFillGradientModes = Enum.GetValues(typeof(SuperMap.Data.FillGradientMode));
                    List<SuperMap.Desktop.UI.ComboBoxItem> result = new List<SuperMap.Desktop.UI.ComboBoxItem>(arrayFillGradientModes.Length);
                    foreach (SuperMap.Data.FillGradientMode fillGradientMode in arrayFillGradientModes)
                    {
                        result.Add(new SuperMap.Desktop.UI.ComboBoxItem(fillGradientMode, this.GetFillGradientModeName(fillGradientMode)));
                    }
                    this.Items.AddRange(result.ToArray());

                    if (this.Items.Count > 0)
                    {
                        this.SelectedIndex = 0;
                    }
                }
            }
            catch
            {
            }

            // Sorted is turned on after the items exist, so WinForms re-sorts the existing items
            // by their text. This line runs even when filling failed or the list was already
            // built.
            this.Sorted = true;
        }

        //根据FillGradientMode获取名字
        private string GetFillGradientModeName(SuperMap.Data.FillGradientMode value)
        {
            // Any value not matched below, and any failure, yields this empty string rather than
            // an exception.
            string resultName = string.Empty;
            try
            {
                //FillGradientMode.Conical
                if (value == SuperMap.Data.FillGradientMode.Conical)
                {
                    resultName = SuperMap.Desktop.Properties.LayoutViewResources.String_FillGradientMode_Conical;
                }
                //FillGradientMode.Linear
                else if (value == SuperMap.Data.FillGradientMode.Linear)
                {
                    resultName = SuperMap.Desktop.Properties.LayoutViewResources.String_FillGradientMode_Linear;
                }
                //FillGradientMode.None
                else if (value == SuperMap.Data.FillGradientMode.None)
                {
                    resultName = SuperMap.Desktop.Properties.LayoutViewResources.String_FillGradientMode_None;
                }
                //FillGradientMode.Radial
                else if (value == SuperMap.Data.FillGradientMode.Radial)
                {
                    resultName = SuperMap.Desktop.Properties.LayoutViewResources.String_FillGradientMode_Radial;
                }
                //FillGradientMode.Square
                else if (value == SuperMap.Data.FillGradientMode.Square)
                {
                    resultName = SuperMap.Desktop.Properties.LayoutViewResources.String_FillGradientMode_Square;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return resultName;
        }

        /// <summary>
        /// 返回当前选中的渐变填充模式
        /// </summary>
        public SuperMap.Data.FillGradientMode SelectedFillGradientMode
        {
            get
            {
                // None is returned when nothing is selected: the cast on a null SelectedItem
                // throws, and the empty catch swallows the exception.
                SuperMap.Data.FillGradientMode result = SuperMap.Data.FillGradientMode.None;

                try
                {
                    result = (SuperMap.Data.FillGradientMode)(this.SelectedItem as SuperMap.Desktop.UI.ComboBoxItem).Data;
                }
                catch
                {
                }

                return result;
            }
            set
            {
                bool result = false;

                try
                {
                    // When the setter is called before the control is created, it fills the list
                    // first, so a value can be set on a fresh control.
                    if (this.Items.Count == 0)
                    {
                        this.Initialize();
                    }

                    foreach (SuperMap.Desktop.UI.ComboBoxItem item in this.Items)
                    {
                        if ((SuperMap.Data.FillGradientMode)item.Data == value)
                        {
                            result = true;
                            this.SelectedItem = item;
                            break;
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    // If no item matches, or the loop throws, result stays false and the selection
                    // is cleared, so an unmatched value does not leave the previous mode selected.
                    if (!result)
                    {
                        this.SelectedItem = null;
                    }
                }
            }
        }
    }


}
