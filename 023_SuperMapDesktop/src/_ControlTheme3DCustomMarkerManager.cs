/*
 * Connects a custom-marker 3D theme setting control to the property bar. The parameterless
 * constructor builds the control and registers it with the base manager under the theme property
 * label. ShowTheme3DPropery hands the control the scene form and the layer's custom theme.
 * RefreshTheme pushes edits back only when the control reports that the theme needs updating. A
 * failure while showing the theme is written to the application output as an exception stack
 * trace.
 */
using System;
using System.Windows.Forms;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _ControlTheme3DCustomMarkerManager : _ControlTheme3DManager
    {
        private _ThemeCustom3DMarkerSettingControl m_controlThemeCustom3DMarker;
        public _ControlTheme3DCustomMarkerManager()
        {
            //the construct function for switching property bar, and only for UI(do not need logic)
            this.m_controlThemeCustom3DMarker = new _ThemeCustom3DMarkerSettingControl();

            //set label text,temp solution
            base.AddUserControl(this.m_controlThemeCustom3DMarker, SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme_Property);

        }
        public _ControlTheme3DCustomMarkerManager(Layer3DDataset layer)
        {
        }
        /// <summary>
        /// 显示三维专题图属性
        /// </summary>
        /// <param name="layer3D"></param>
        public override void ShowTheme3DPropery(Layer3D layer3D)
        {
            try
            {
                // A layer that is not a Layer3DDataset makes the next line throw, and the catch
                // logs it. A theme that is not Theme3DCustom is passed on as null.
                Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
                Theme3DCustom theme = layer3DDataset.Theme as Theme3DCustom;
                this.m_controlThemeCustom3DMarker.FormScene = this.FormScene;
                this.m_controlThemeCustom3DMarker.Theme = theme;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }

        }
        /// <summary>
        /// 专题图界面中刷新三维专题图，
        /// </summary>
        public override void RefreshTheme()
        {
            //修改了专题图风格就需要刷新专题图界面
            if (this.m_controlThemeCustom3DMarker.NeedUpDateTheme == true)
            {
                this.m_controlThemeCustom3DMarker.UpdateTheme3D();
            }
        }
    }
}
