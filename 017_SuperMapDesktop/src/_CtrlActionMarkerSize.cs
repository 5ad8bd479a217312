/*
 * Binds a combo box to the marker size of point styles, using the width alone. The constructor
 * makes the box accept doubles. SetUIStyle shows MarkerSize.Width, and Run parses the typed text
 * and applies a square size through SetEnableGeoStyle. Enable refreshes the map form's current
 * style before the base check, so the base check works on up-to-date style data.
 */
using SuperMap.Data;
using System;

namespace SuperMap.Desktop
{
    internal class _CtrlActionMarkerSize : _CtrlActionChangedStyleBase
    {
        public _CtrlActionMarkerSize(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            EnableType = _StyleCtrlAction.EnableType.Point;

            // The caller must be an IComboBox; otherwise the cast yields null and this line throws
            // out of the constructor.
            IComboBox combboBox = caller as IComboBox;
            combboBox.TextType = TextType.Double;
            RefreshUI();
        }

        protected override void SetUIStyle()
        {
            try
            {
                IComboBox comboBox = this.Caller as IComboBox;
                comboBox.SelectedText = this.CurrentStyle.MarkerSize.Width.ToString();
            }
            catch
            { }
        }

        protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
        {
            try
            {
                // A changeData that is not a boxed Size2D throws; the stack trace is logged and
                // the style is returned unchanged.
                style.MarkerSize = (Size2D)changeData;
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
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.StyleMakerSize);
                IComboBox combboBox = this.Caller as IComboBox;
                // width starts at -1 as a marker for "nothing parsed"; height's initial 3 is
                // always overwritten by width below.
                double width = -1;
                double height = 3;
                try
                {
                    // Unparsable text makes the box redisplay the current style's width and leaves
                    // width at -1, so no style is changed.
                    width = Convert.ToDouble(combboBox.SelectedText);
                }
                catch
                {
                    SetUIStyle();
                }
                // The size is square: an entry of 4 gives Size2D(4, 4). Zero is applied, while the
                // -1 marker and negative entries are skipped.
                height = width;
                if (width >= 0)
                {
                    SetEnableGeoStyle(new Size2D(width, height));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.StyleMakerSize);
            }
        }

        public override bool Enable()
        {
            FormMap formMap = Application.ActiveForm as FormMap;
            // Re-reads the current style before the base enable check; disabled when the active form
            // is not a FormMap.
            if (formMap == null)
            {
                return false;
            }
            formMap.StyleCtrlAction.CheckCurrentStyle();
            return base.Enable();
        }
    }
}
