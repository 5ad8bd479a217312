/*
 * Runs line-of-sight visibility analysis on whichever kind of form is active, a map or a 3D scene.
 * Run unchecks the multi-visibility and viewshed commands if they are checked, ends this command's
 * current session, creates a new VisibilityLineState for the active form kind and starts it.
 * Separate fields hold the map and scene sessions. The Map and Scene properties pick which session
 * EndVisibility, StartVisibility and Check act on. Enable requires a visible grid layer on a map
 * or a visible terrain layer in a scene.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionVisibilityLine : CtrlAction
    {
        /// <summary>
        /// Session for map forms; it is null until Run runs with a map active, and the scene field
        /// follows the same rule for scenes.
        /// </summary>
        private VisibilityLineState m_mapVisibilityState;
        private VisibilityLineState m_sceneVisibilityState;

        public _CtrlActionVisibilityLine()
        {
            m_mapVisibilityState = null;
            m_sceneVisibilityState = null;
        }

        /// <summary>
        /// 结束通视分析
        /// </summary>
        public void EndVisibility()
        {
            // If neither property holds, for example before any Run or with another form type
            // active, nothing is ended.
            if (Map)
                m_mapVisibilityState.EndVisibility();
            else if (Scene)
                m_sceneVisibilityState.EndVisibility();
        }

        #region 重载方法
        public override void Run()
        {
            try
            {
                SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.SpatialAnalysis_MultiVisibility);
                // The other visibility tools are found through the ribbon by their command type. A
                // checked button is unchecked through its own action before this analysis starts.
                IBaseItem baseItem = SuperMap.Desktop.Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionMultiVisibility)];
                IButton button = baseItem as IButton;
                _CtrlActionMultiVisibility ctrlActionSceneVisibility = baseItem.CtrlAction as _CtrlActionMultiVisibility;
                if (button.CheckState == CheckState.Checked)
                {
                    ctrlActionSceneVisibility.SetUnchecked();
                }
                IBaseItem baseItem2 = SuperMap.Desktop.Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionViewShed)];
                IButton button2 = baseItem2 as IButton;
                _CtrlActionViewShed viewshed = baseItem2.CtrlAction as _CtrlActionViewShed;
                if (button2.CheckState == CheckState.Checked)
                {
                    viewshed.SetUnchecked();
                }
                // Ends the session for the form kind active now before it is replaced; a session
                // held for the other form kind is left as it is.
                EndVisibility();
                if (Application.ActiveForm is IFormMap)
                {
                    // Only the field for the active form kind is replaced, and StartVisibility
                    // then starts that new session.
                    m_mapVisibilityState = new VisibilityLineState(ControlType.Map);
                }
                else if (Application.ActiveForm is IFormScene)
                {
                    m_sceneVisibilityState = new VisibilityLineState(ControlType.Scene);
                }
                StartVisibility();
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                if (Application.ActiveForm is IFormMap)
                {
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers((Application.ActiveForm as IFormMap).MapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        // Only grid datasets count on a map; the loop stops at the first visible
                        // one.
                        if (layer.Dataset.Type == DatasetType.Grid && layer.IsVisible)
                        {
                            result = true;
                            break;
                        }
                    }
                }
                else if (Application.ActiveForm is IFormScene)
                {
                    TerrainLayers terrainLayers = (Application.ActiveForm as IFormScene).SceneControl.Scene.TerrainLayers;
                    foreach (TerrainLayer terrainLayer in terrainLayers)
                    {
                        if (terrainLayer != null && terrainLayer.IsVisible)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Mirrors the active session's checked state on the ribbon button. With no session for the
        /// active form kind, it stays Unchecked.
        /// </summary>
        public override CheckState Check()
        {
            CheckState result = CheckState.Unchecked;
            try
            {
                if (Map)
                {
                    result = m_mapVisibilityState.Checked;
                }
                else if (Scene)
                {
                    result = m_sceneVisibilityState.Checked;
                }
            }
            catch
            {
            }
            return result;
        }
        #endregion

        private void StartVisibility()
        {
            if (Map)
                m_mapVisibilityState.StartVisibility();
            else if (Scene)
                m_sceneVisibilityState.StartVisibility();
        }

        /// <summary>
        /// Ends the scene visibility analysis through its own command when that command's button is
        /// checked.
        /// </summary>
        private void EndOrtherVisibilitys()
        {
            IBaseItem baseItem2 = SuperMap.Desktop.Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSceneVisibility)];
            IButton button2 = baseItem2 as IButton;
            _CtrlActionSceneVisibility ctrlActionSceneVisibility = baseItem2.CtrlAction as _CtrlActionSceneVisibility;
            if (button2.CheckState == CheckState.Checked)
            {
                ctrlActionSceneVisibility.EndSceneVisibility();
            }
        }

        /// <summary>
        /// True only when a map form is active and a map session exists; Scene applies the same
        /// test to scene forms.
        /// </summary>
        private bool Map
        {
            get
            {
                return Application.ActiveForm is IFormMap && m_mapVisibilityState != null;
            }
        }

        private bool Scene
        {
            get
            {
                return Application.ActiveForm is IFormScene && m_sceneVisibilityState != null;
            }
        }
    }
}
