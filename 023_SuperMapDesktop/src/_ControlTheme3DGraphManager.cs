/*
 * Hosts a basic page and an advanced page for editing the 3D graph theme of a dataset layer.
 * ShowTheme3DPropery gives both pages the same layer, dataset, scene form and caption, plus a
 * single Theme3DGraph built from the layer's theme, so edits on either page act on one shared
 * object. RefreshTheme then asks each page whether it has pending changes and lets it push them.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _ControlTheme3DGraphManager : _ControlTheme3DManager
    {
        private _ControlTheme3DGraphProperty m_ThemeGraph3DPropertyPage;
        private _ControlTheme3DGraphAdvanceProperty m_ThemeGraph3DAdvanceProperyPage;

        public _ControlTheme3DGraphManager()
        {
            m_ThemeGraph3DPropertyPage = new _ControlTheme3DGraphProperty();
            m_ThemeGraph3DAdvanceProperyPage = new _ControlTheme3DGraphAdvanceProperty();
            AddUserControl(m_ThemeGraph3DPropertyPage, RealspaceViewResources.String_Theme_Property);
            AddUserControl(m_ThemeGraph3DAdvanceProperyPage, RealspaceViewResources.String_Advance);
        }

        /// <summary>
        /// Creates no pages and leaves both page fields null; the layer argument is not used.
        /// </summary>
        public _ControlTheme3DGraphManager(Layer3DDataset layer)
        {
                
        }

        public override void ShowTheme3DPropery(Layer3D layer3D)
        {
            try
            {
                // The layer is expected to be a dataset layer with a graph theme; any failed cast
                // surfaces as an exception that the catch logs.
                Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
                Theme3DGraph themeGraph3D = layer3DDataset.Theme as Theme3DGraph;
                m_ThemeGraph3DPropertyPage.DatasetVector = layer3DDataset.Dataset as SuperMap.Data.DatasetVector;
                m_ThemeGraph3DPropertyPage.FormScene = FormScene;
                m_ThemeGraph3DPropertyPage.Layer3DDataset = layer3DDataset;
                m_ThemeGraph3DPropertyPage.Theme3DGraphName = layer3D.Caption;
                // The pages edit a new Theme3DGraph constructed from the layer's theme rather than
                // the layer's own theme instance.
                m_ThemeGraph3DPropertyPage.Theme3DGraph = new Theme3DGraph(themeGraph3D);
                
                m_ThemeGraph3DAdvanceProperyPage.DatasetVector = layer3DDataset.Dataset as SuperMap.Data.DatasetVector;
                m_ThemeGraph3DAdvanceProperyPage.FormScene = FormScene;
                m_ThemeGraph3DAdvanceProperyPage.Layer3DDataset = layer3DDataset;
                m_ThemeGraph3DAdvanceProperyPage.Theme3DGraphName = layer3D.Caption;
                // Must follow the basic page's assignment so both pages hold the very same theme
                // object.
                m_ThemeGraph3DAdvanceProperyPage.Theme3DGraph = m_ThemeGraph3DPropertyPage.Theme3DGraph;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The basic page updates first, then the advanced page; both run when both report pending
        /// changes.
        /// </summary>
        public override void RefreshTheme()
        {
            if (m_ThemeGraph3DPropertyPage.NeedUpDataTheme)
            {
                m_ThemeGraph3DPropertyPage.UpdateTheme3D();
            }
            if (m_ThemeGraph3DAdvanceProperyPage.NeedUpDataTheme)
            {
                m_ThemeGraph3DAdvanceProperyPage.UpdateTheme3D();
            }
        }
    }
}
