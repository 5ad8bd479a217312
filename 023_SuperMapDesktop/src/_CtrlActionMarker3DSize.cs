/*
 * Edits the marker size of the current 3D point style through a combo box. UpdateControl shows the
 * stored size. Run parses the typed text, applies a valid new size through the base action, and
 * then rewrites the box with the size now stored. The action is enabled only for non-theme point
 * styles that are not drawn purely from an icon file.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using SuperMap.Data;
namespace SuperMap.Desktop
{
    class _CtrlActionMarker3DSize : _CtrlActionGeoStyle3D
    {
        public _CtrlActionMarker3DSize(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        internal override void UpdateControl()
        {
            try
            {
                IComboBox comboBox = this.Caller as IComboBox;

                // Cleared first so that a null style leaves the box empty instead of showing the
                // previous value.
                comboBox.SelectedText = string.Empty;

                if (this.CurrentGeoStyle3D != null)
                {
                    comboBox.SelectedText = this.CurrentGeoStyle3D.MarkerSize.ToString();
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);

            }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.realSpace3DMarker3DSize);

                IComboBox comboBox = this.Caller as IComboBox;

                double value = this.CurrentGeoStyle3D.MarkerSize;
                // Unparsable text falls back to the current size, which the check below treats as
                // no change.
                try
                {
                    value = double.Parse(comboBox.SelectedText);
                }
                catch
                {
                    value =  this.CurrentGeoStyle3D.MarkerSize;
                }

                // Negative and unchanged values skip the apply. For example, "-2" or "abc" leave
                // MarkerSize as it is, and the box is then reset to the stored value.
                if (value >= 0 && this.CurrentGeoStyle3D.MarkerSize != value)
                {
                    this.CurrentGeoStyle3D.MarkerSize = value;

                    base.Run();
                }

                comboBox.SelectedText = this.CurrentGeoStyle3D.MarkerSize.ToString();
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error, InfoType.Exception, FunctionID.realSpace3DMarker3DSize);
            }
        }
        protected override GeoStyle3D ChangeCADGeoStyle(GeoStyle3D style, object changeData)
        {
            // Only MarkerSize is copied from changeData, so the target style's other properties
            // stay untouched.
            style.MarkerSize = ((GeoStyle3D)changeData).MarkerSize;
            return style;
        }

        public override bool Enable()
        {
            bool enable = false;

            if (!this.IsThemeLayer && this.CurrentLayerStyleType == LayerStyleType.PointStyle)
            {
                // Size is editable when no icon file is set or a symbol is still in use. A style
                // with a marker file and symbol ID 0 keeps the size disabled.
                if (string.IsNullOrEmpty(this.CurrentGeoStyle3D.MarkerFile)
                    || this.CurrentGeoStyle3D.MarkerSymbolID != 0)
                {
                    enable = true;
                }
            }
            return enable && base.Enable();
        }
    }
}
