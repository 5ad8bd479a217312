/*
 * Connects a range-theme property page to the shared 3D theme manager. The parameterless
 * constructor creates the page and registers it under a resource caption. ShowTheme3DPropery loads
 * a dataset layer's range theme into the page, and RefreshTheme writes pending page edits back
 * through UpdateTheme3D.
 */
using System;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _ControlTheme3DRangeManager : _ControlTheme3DManager
    {
        private _ControlTheme3DRangeProperty m_ThemeRange3DPropertyPage;

        public _ControlTheme3DRangeManager()
        {
            m_ThemeRange3DPropertyPage = new _ControlTheme3DRangeProperty();
            AddUserControl(m_ThemeRange3DPropertyPage, RealspaceViewResources.String_Theme_Property);

        }

        public _ControlTheme3DRangeManager(Layer3DDataset layer)
        {
        }

        public override void ShowTheme3DPropery(Layer3D layer3D)
        {
            try
            {
                SuperMap.Realspace.Layer3DDataset layer3dDataset = layer3D as SuperMap.Realspace.Layer3DDataset;
                Theme3DRange theme = layer3dDataset.Theme as Theme3DRange;
                m_ThemeRange3DPropertyPage.DatasetVector = layer3dDataset.Dataset as SuperMap.Data.DatasetVector;
                m_ThemeRange3DPropertyPage.FormScene = this.FormScene;
                m_ThemeRange3DPropertyPage.Layer3DDataset = layer3dDataset;

                m_ThemeRange3DPropertyPage.ThemeRange3DName = layer3D.Caption;

                // The page is handed a new Theme3DRange constructed from the layer's theme, not
                // the layer's own theme object.
                m_ThemeRange3DPropertyPage.Theme3DRange = new Theme3DRange(theme);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }



        /// <summary>
        /// 设置图层树节点各种操作事后刷新专题图
        /// </summary>
        public override void RefreshTheme()
        {
            //如果需要更新专题图
            if (m_ThemeRange3DPropertyPage.NeedUpDataTheme)
            {
                // Runs only when the page flags that the theme has pending changes.
                m_ThemeRange3DPropertyPage.UpdateTheme3D();  
            }
        }
    }
}
