/*
 * Hosts one custom 3D fill-line theme settings control under the theme-property caption and passes
 * the layer's theme to it. ShowTheme3DPropery gives the control its scene form and theme.
 * RefreshTheme then writes edits back to the layer only when the control reports NeedUpDateTheme.
 */
using System.Windows.Forms;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _ControlTheme3DCustomFillLineManager : _ControlTheme3DManager
    {
        private _ThemeCustom3DFillLineSettingControl m_controlThemeCustom3DFillLine = null;

	    public _ControlTheme3DCustomFillLineManager()
		{
		    m_controlThemeCustom3DFillLine = new _ThemeCustom3DFillLineSettingControl();
            AddUserControl(m_controlThemeCustom3DFillLine,Desktop.Properties.RealspaceViewResources.String_Theme_Property);
		}

        public _ControlTheme3DCustomFillLineManager(Layer3DDataset layer)
        {
            m_controlThemeCustom3DFillLine = new _ThemeCustom3DFillLineSettingControl();
            AddUserControl(m_controlThemeCustom3DFillLine, Desktop.Properties.RealspaceViewResources.String_Theme_Property);
        }

        public override void ShowTheme3DPropery(Realspace.Layer3D layer3D)
        {
            // Expects a Layer3DDataset. Any other layer makes layer null, and reading Theme
            // throws. A theme of a type other than Theme3DCustom reaches the control as null.
            Layer3DDataset layer = layer3D as Layer3DDataset;
            Theme3DCustom data = layer.Theme as Theme3DCustom;
            m_controlThemeCustom3DFillLine.FormScene = FormScene;
            m_controlThemeCustom3DFillLine.Theme = data;
        }

        public override void RefreshTheme()
        {
            // Without this check, every refresh would rewrite the theme even when nothing was
            // edited.
            if (m_controlThemeCustom3DFillLine.NeedUpDateTheme)
            {
                m_controlThemeCustom3DFillLine.UpdateTheme3D();
            }
        }
	}
}
