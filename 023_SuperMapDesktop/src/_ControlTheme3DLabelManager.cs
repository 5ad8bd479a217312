/*
 * Builds and drives the property page for a 3D label theme. The parameterless constructor creates
 * one label property page and registers it with the base manager under the theme-property caption.
 * ShowTheme3DPropery loads a layer's vector dataset, the scene form, the layer and a label theme
 * into that page. RefreshTheme asks the page to apply its theme only when the page reports pending
 * changes.
 */
using System;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Desktop;
using SuperMap.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
		/// <summary>
		/// 该类主要处理专题图标签页面的各项操作
		/// </summary>				
    internal class _ControlTheme3DLabelManager : _ControlTheme3DManager
    {        
        private _ControlTheme3DLabelProperty m_ThemeLabel3DPropertyPage;

        public _ControlTheme3DLabelManager()
        {
            this.m_ThemeLabel3DPropertyPage = new _ControlTheme3DLabelProperty();
            this.AddUserControl(this.m_ThemeLabel3DPropertyPage, Properties.RealspaceViewResources.String_Theme_Property);
        }

		/// <summary>
		/// Ignores the layer argument and creates no property page, so the page field stays null
		/// for instances built this way.
		/// </summary>
		public _ControlTheme3DLabelManager(Layer3DDataset layer)
		{			
		}

        /// <summary>
        /// 显示图层的专题图属性
        /// </summary>
        /// <param name="layer3D">专题图图层</param>
        public override void ShowTheme3DPropery(Layer3D layer3D)
        {
            try
            {
                Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
                Theme3DLabel theme3DLabel = layer3DDataset.Theme as Theme3DLabel;
                this.m_ThemeLabel3DPropertyPage.DatasetVector = layer3DDataset.Dataset as DatasetVector;
                this.m_ThemeLabel3DPropertyPage.FormScene = this.FormScene;
                this.m_ThemeLabel3DPropertyPage.Layer3DDataset = layer3DDataset;   
                // The page receives a new Theme3DLabel constructed from the layer's theme, not the
                // layer's theme object itself.
                this.m_ThemeLabel3DPropertyPage.Theme3DLabel = new Theme3DLabel(theme3DLabel);
            }
            catch (Exception ex)
            {
                // A layer that is not a Layer3DDataset, or has no theme, makes the member access
                // above throw; only the stack trace is logged and the page keeps whatever it held
                // before.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

		/// <summary>
		/// 刷新图层专题图
		/// </summary>
        public override void RefreshTheme()
        {
            // NeedUpDataTheme gates the write-back, so nothing is applied when the page has no
            // pending change.
            if (this.m_ThemeLabel3DPropertyPage.NeedUpDataTheme)
            {
                this.m_ThemeLabel3DPropertyPage.UpdateTheme3D();
            }
        }
    }
}
