/*
 * Drives a ribbon combo box that shows and sets the fill gradient mode of region styles. The
 * constructor fills the box with a localized name for each FillGradientMode value, sets EnableType
 * to Region, and refreshes it. SetUIStyle selects the name matching the current fill style's mode.
 * Run maps the selected text back to a mode and passes it to SetEnableGeoStyle, whose calls to
 * ChangeGeoStyle set that mode on each target style.
 */
using System;

using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;

using SuperMap.Desktop.Properties;

#region Command help

// CaseActionType:CtrlActionFillGradientMode
// Type:方法(Method),Subtype:Control,Code:CtrlActionFillGradientMode
#endregion

namespace SuperMap.Desktop
{
    /// <summary>
    /// 填充对象的填充样式
    /// </summary>
    internal class _CtrlActionFillGradientMode : _CtrlActionChangedStyleBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionFillGradientMode(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                // If Caller is not a combo box, dropDown is null. The exception is swallowed,
                // which leaves the box empty and EnableType at its default.
                IComboBox dropDown = this.Caller as IComboBox;
                dropDown.Items.Clear();

                Array allColorMode = Enum.GetValues(typeof(FillGradientMode));
                _ComboBoxItem commmonItem = null;
                // Each enum value is unboxed to int, so the int overload of GetGradientTypeName is
                // called. Items appear in ascending order of underlying value.
                foreach (int nIndex in allColorMode)
                {
                    commmonItem = new _ComboBoxItem();
                    commmonItem.Text = this.GetGradientTypeName(nIndex);
                    dropDown.Items.Add(commmonItem);
                }

                // Set before RefreshUI so CurrentStyle reads the fill style. Without it, the base
                // getter returns null and the refresh is skipped.
                this.EnableType = _StyleCtrlAction.EnableType.Region;
                this.RefreshUI();
            }
            catch
            {
            }
        }

        #region 内部方法

        /// <summary>
        /// Used by SetUIStyle; a mode outside the five listed cases yields an empty string.
        /// </summary>
        private string GetGradientTypeName(FillGradientMode fillGradientMode)
        {
            string gradientModel = string.Empty;
            try
            {
                switch (fillGradientMode)
                {
                    case FillGradientMode.NONE:
                        gradientModel = CoreResources.String_FillGradientMode_None;
                        break;
                    case FillGradientMode.LINEAR:
                        gradientModel = CoreResources.String_FillGradientMode_Linear;
                        break;
                    case FillGradientMode.RADIAL:
                        gradientModel = CoreResources.String_FillGradientMode_Radial;
                        break;
                    case FillGradientMode.CONICAL:
                        gradientModel = CoreResources.String_FillGradientMode_Conical;
                        break;
                    case FillGradientMode.SQUARE:
                        gradientModel = CoreResources.String_FillGradientMode_Square;
                        break;
                }
            }
            catch
            {
            }
            return gradientModel;
        }

        /// <summary>
        /// Same mapping as the enum overload, compared by integer value; any other number yields an
        /// empty string.
        /// </summary>
        private string GetGradientTypeName(int nGradientType)
        {
            string gradientType = string.Empty;
            try
            {
                if (nGradientType == Convert.ToInt32(FillGradientMode.NONE))
                {
                    gradientType = CoreResources.String_FillGradientMode_None;
                }
                else if (nGradientType == Convert.ToInt32(FillGradientMode.LINEAR))
                {
                    gradientType = CoreResources.String_FillGradientMode_Linear;
                }
                else if (nGradientType == Convert.ToInt32(FillGradientMode.RADIAL))
                {
                    gradientType = CoreResources.String_FillGradientMode_Radial;
                }
                else if (nGradientType == Convert.ToInt32(FillGradientMode.CONICAL))
                {
                    gradientType = CoreResources.String_FillGradientMode_Conical;
                }
                else if (nGradientType == Convert.ToInt32(FillGradientMode.SQUARE))
                {
                    gradientType = CoreResources.String_FillGradientMode_Square;
                }
            }
            catch
            {
            }
            return gradientType;
        }

        /// <summary>
        /// Reverse of the name lookup, tested by suffix in the order listed, so the first name the
        /// text ends with wins. If nothing matches, or strName is null and the exception is caught,
        /// the result is NONE.
        /// </summary>
        private FillGradientMode GetGradientTypeByName(string strName)
        {
            FillGradientMode fillGradientMode = FillGradientMode.NONE;
            try
            {
                if (strName.EndsWith(CoreResources.String_FillGradientMode_None))
                {
                    fillGradientMode = FillGradientMode.NONE;
                }
                else if (strName.EndsWith(CoreResources.String_FillGradientMode_Linear))
                {
                    fillGradientMode = FillGradientMode.LINEAR;
                }
                else if (strName.EndsWith(CoreResources.String_FillGradientMode_Radial))
                {
                    fillGradientMode = FillGradientMode.RADIAL;
                }
                else if (strName.EndsWith(CoreResources.String_FillGradientMode_Conical))
                {
                    fillGradientMode = FillGradientMode.CONICAL;
                }
                else if (strName.EndsWith(CoreResources.String_FillGradientMode_Square))
                {
                    fillGradientMode = FillGradientMode.SQUARE;
                }
            }
            catch
            {
            }
            return fillGradientMode;
        }

        #endregion

        #region 覆写基类方法

        protected override void SetUIStyle()
        {
            try
            {
                IComboBox drapDown = this.Caller as IComboBox;
                // If writing the text raises Run, SetEnableGeoStyle sees the base class flag set
                // by RefreshUI and changes nothing.
                drapDown.SelectedText = this.GetGradientTypeName(this.CurrentStyle.FillGradientMode);
            }
            catch
            {
            }
        }

        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                // changeData must be a boxed FillGradientMode; any other type throws, the
                // exception is logged, and the style is returned unchanged.
                style.FillGradientMode = (FillGradientMode)changeData;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FillGradientMode);
                IComboBox drapDown = this.Caller as IComboBox;
                // Selected text that matches no name is mapped to NONE, so NONE is what gets
                // applied.
                this.SetEnableGeoStyle(this.GetGradientTypeByName(drapDown.SelectedText));
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.FillGradientMode);
            }
        }

        #endregion
    }
}
