/*
 * Drives a combo box that sets the fill gradient mode of selected region styles in a layout. The
 * constructor fills the box with one localized name for each FillGradientMode value. SetUIStyle
 * selects the name that matches CurrentStyle. Run maps the chosen name back to the enum and passes
 * it to SetEnableGeoStyle, and ChangeGeoStyle writes that value into each style it receives. Names
 * are looked up in CoreResources in both directions, so both mappings must use the same five
 * resource strings.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Layout;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 填充样式填充渐变类别
    /// 菜单按钮“填充渐变类别”
    /// </summary>
    class _CtrlActionFillGradientMode : _CtrlActionLayoutStyleBase
    {
        public _CtrlActionFillGradientMode(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                IComboBox combox = this.Caller as IComboBox;
                combox.Items.Clear();
                // Items are added in the enum's declared order. A value with no matching name gets
                // an item with empty text.
                Array gradentTypes = Enum.GetValues(typeof(FillGradientMode));
                for (int i = 0; i < gradentTypes.Length; i++)
                {
                    _ComboBoxItem item = new _ComboBoxItem();
                    item.Text = GetGradientTypeName(Convert.ToInt32(gradentTypes.GetValue(i)));
                    combox.Items.Add(item);
                }
                // Limits the action to region styles and sets the function ID that Run reports
                // when it is used.
                this.EnableType = _StyleCtrlAction.EnableType.Region;
                m_funID = FunctionID.Layout_FillGradientMode;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps an enum value to its localized name with a switch. A value outside the five cases
        /// gives an empty string, which SetUIStyle would then select.
        /// </summary>
        private string GetGradientTypeName(FillGradientMode fillGradientMode)
        {
            string strGradientTypeName = string.Empty;
            try
            {
                FillGradientMode gradientType = (FillGradientMode)fillGradientMode;
                switch (gradientType)
                {
                    case FillGradientMode.None:
                        strGradientTypeName = CoreResources.String_FillGradientMode_None;
                        break;
                    case FillGradientMode.Linear:
                        strGradientTypeName = CoreResources.String_FillGradientMode_Linear;
                        break;
                    case FillGradientMode.Radial:
                        strGradientTypeName = CoreResources.String_FillGradientMode_Radial;
                        break;
                    case FillGradientMode.Conical:
                        strGradientTypeName = CoreResources.String_FillGradientMode_Conical;
                        break;
                    case FillGradientMode.Square:
                        strGradientTypeName = CoreResources.String_FillGradientMode_Square;
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
            return strGradientTypeName;
        }

        /// <summary>
        /// Integer overload used by the constructor, because Array.GetValue returns boxed values.
        /// It compares the number with each member's integer value and returns an empty string when
        /// none match.
        /// </summary>
        private string GetGradientTypeName(int nGradientType)
        {
            string strGradientTypeName = string.Empty;
            try
            {
                if (nGradientType == Convert.ToInt32(FillGradientMode.None))
                {
                    strGradientTypeName = CoreResources.String_FillGradientMode_None;
                }
                else if (nGradientType == Convert.ToInt32(FillGradientMode.Linear))
                {
                    strGradientTypeName = CoreResources.String_FillGradientMode_Linear;
                }
                else if (nGradientType == Convert.ToInt32(FillGradientMode.Radial))
                {
                    strGradientTypeName = CoreResources.String_FillGradientMode_Radial;
                }
                else if (nGradientType == Convert.ToInt32(FillGradientMode.Conical))
                {
                    strGradientTypeName = CoreResources.String_FillGradientMode_Conical;
                }
                else if (nGradientType == Convert.ToInt32(FillGradientMode.Square))
                {
                    strGradientTypeName = CoreResources.String_FillGradientMode_Square;
                }
            }
            catch
            {
            }
            return strGradientTypeName;
        }

        /// <summary>
        /// Reverse lookup by suffix. The first resource name the text ends with wins, tested in the
        /// order None, Linear, Radial, Conical, Square. Unmatched text gives None. Null text makes
        /// EndsWith throw, and that exception is caught, so None is returned too.
        /// </summary>
        private FillGradientMode GetGradientTypeByName(string strName)
        {
            FillGradientMode gradientType = FillGradientMode.None;
            try
            {
                if (strName.EndsWith(CoreResources.String_FillGradientMode_None))
                {
                    gradientType = FillGradientMode.None;
                }
                else if (strName.EndsWith(CoreResources.String_FillGradientMode_Linear))
                {
                    gradientType = FillGradientMode.Linear;
                }
                else if (strName.EndsWith(CoreResources.String_FillGradientMode_Radial))
                {
                    gradientType = FillGradientMode.Radial;
                }
                else if (strName.EndsWith(CoreResources.String_FillGradientMode_Conical))
                {
                    gradientType = FillGradientMode.Conical;
                }
                else if (strName.EndsWith(CoreResources.String_FillGradientMode_Square))
                {
                    gradientType = FillGradientMode.Square;
                }
            }
            catch
            {
            }
            return gradientType;
        }

        protected override void SetUIStyle()
        {
            try
            {
                IComboBox combox = this.Caller as IComboBox;
                // Selecting by text works only because the item texts come from the same name
                // mapping the constructor used.
                combox.SelectedText = GetGradientTypeName(CurrentStyle.FillGradientMode);
            } 
            catch
            {
            }
        }

        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                // changeData must be a boxed FillGradientMode, as Run passes. Any other type fails
                // the cast, the error is logged, and the style is returned unchanged.
                style.FillGradientMode = (FillGradientMode)changeData;
            }
            catch(System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
            return style;
        }

        /// <summary>
        /// 运行
        /// </summary>
        public override void Run()
        {
            try
            {
                // The function's use is recorded before the change is applied.
                Application.ActiveApplication.UserInfoManage.FunctionRun(m_funID);
                IComboBox combox = this.Caller as IComboBox;
                // Reads the enum from the displayed text, not from an index, so the order of the
                // items does not matter.
                SetEnableGeoStyle(GetGradientTypeByName(combox.SelectedText));
            }
            catch(System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Error);
            }
        }
    }
}
