/*
 * Imports a style template file into the vector settings of the 3D layer selected in the active
 * scene's layer tree, then refreshes the scene, the tree node and the ribbon symbol controls that
 * show that style. Run asks for a file, reads it whole, and passes the text to the style's
 * FromXML. GetSelectedLayer3D decides which layer, if any, can take a template, and Enable uses
 * the same check, so the command is only clickable when Run has a target. Usage is reported to
 * UserInfoManage in the order FunctionRun, FunctionStart, FunctionSuccess, and results and
 * exceptions go to the application output window.
 */
using System;

using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Realspace;
using System.IO;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    ///  导入三维图层样式文件
    /// </summary>
    class _CtrlActionLayer3DManagerInputStyle3DXML : CtrlAction
    {
        public _CtrlActionLayer3DManagerInputStyle3DXML()
        {
        }

        /// <summary>
        /// 运行导入三维图层样式文件
        /// </summary>
        public override void Run()
        {
            // Declared outside the try so the reader, opened only after a file is chosen, can be
            // closed after the catch whether or not reading or applying the style throws.
            StreamReader sr = null;
            try
            {
                // FunctionRun is recorded every time the command is invoked, before the dialog
                // opens; FunctionStart is recorded only once the user confirms a file.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layer3DManagerInputStyle3DXML);
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Title = CoreResources.String_OpenFileDialogTitle_InputTemplet;
                openFileDialog.Filter = Properties.RealspaceViewResources.String_SytleFile;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Layer3DManagerInputStyle3DXML);
                    // The active form is used as a scene window, and its first selected tree node
                    // is kept so that it can be refreshed after the style changes; a failure here
                    // is reported by the catch below.
                    FormScene formsence = Application.ActiveForm as FormScene;
                    Layer3DsTreeNodeLayer3D layer3dNode = formsence.Layer3DsTree.SelectedNodes[0] as Layer3DsTreeNodeLayer3D;

                    sr = new StreamReader(openFileDialog.FileName);
                    // The whole file is read as one string; FromXML below parses it and reports as
                    // a boolean whether the style was applied.
                    string input = sr.ReadToEnd();
                    Layer3DDataset layer3dDataSet = GetSelectedLayer3D(); ;
                    // Only vector settings carry a Style that can take the template; for any other
                    // layer setting nothing is changed and no message is written.
                    if (layer3dDataSet != null && (layer3dDataSet.AdditionalSetting is Layer3DSettingVector))
                    {
                        Layer3DSettingVector setting = layer3dDataSet.AdditionalSetting as Layer3DSettingVector;
                        bool altitude = false;
                        AltitudeMode currentmode = AltitudeMode.Absolute;
                        // For datasets other than regions, the current altitude mode is saved
                        // before the import so that it can be put back if the template brings one
                        // of the two modes checked below.
                        if (layer3dDataSet.Dataset.Type != DatasetType.Region && layer3dDataSet.Dataset.Type != DatasetType.Region3D)
                        {
                            altitude = true;
                            currentmode = (layer3dDataSet.AdditionalSetting as Layer3DSettingVector).Style.AltitudeMode;
                        }
                        bool returnvalue = false;
                        returnvalue = setting.Style.FromXML(input);
                        if (returnvalue)
                        {
                            if (altitude)
                            {
                                // Example: a point layer using Absolute imports a template whose
                                // mode is ClampToObject, and the mode is set back to Absolute.
                                // Region layers skip this step and keep whatever mode the template
                                // sets.
                                if (setting.Style.AltitudeMode == AltitudeMode.ModifyTerrain || setting.Style.AltitudeMode == AltitudeMode.ClampToObject)
                                {
                                    setting.Style.AltitudeMode = currentmode;
                                }
                            }
                            // The layer data is updated, the scene redrawn and the tree node
                            // refreshed so that the display follows the new style.
                            layer3dDataSet.UpdateData();
                            formsence.SceneControl.Scene.Refresh();
                            formsence.Layer3DsTree.RefreshNode(layer3dNode);
                            Dataset dt = layer3dDataSet.Dataset;
                            // The ribbon controls that show the style are looked up by their
                            // action type and told to re-read it; a missing item or an action of
                            // another type is skipped.
                            if (dt.Type == DatasetType.Point || dt.Type == DatasetType.Point3D)
                            {
                                //更新点的控件
                                IBaseItem item = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSymbol3DMarker)];
                                if (item != null)
                                {
                                    _CtrlActionSymbol3DMarker ctrlaction = item.CtrlAction as _CtrlActionSymbol3DMarker;
                                    if (ctrlaction != null)
                                    {
                                        ctrlaction.UpdateControls();
                                    }
                                }
                            }
                            else if (dt.Type == DatasetType.Line || dt.Type == DatasetType.Line3D)
                            {
                                //更新线的控件
                                IBaseItem lineitem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSymbol3DLine)];
                                if (lineitem != null)
                                {
                                    _CtrlActionSymbol3DLine ctrlaction = lineitem.CtrlAction as _CtrlActionSymbol3DLine;
                                    if (ctrlaction != null)
                                    {
                                        ctrlaction.UpdateControls();
                                    }
                                }
                            }
                            else if (dt.Type == DatasetType.Region || dt.Type == DatasetType.Region3D)
                            {
                                //更新面的控件
                                IBaseItem regionitem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSymbol3DFill)];
                                if (regionitem != null)
                                {
                                    _CtrlActionSymbol3DFill ctrlaction = regionitem.CtrlAction as _CtrlActionSymbol3DFill;
                                    if (ctrlaction != null)
                                    {
                                        ctrlaction.UpdateControls();
                                    }
                                }
                                IBaseItem lineItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSymbol3DLine)];
                                if (lineItem != null)
                                {
                                    _CtrlActionSymbol3DLine ctrlaction = lineItem.CtrlAction as _CtrlActionSymbol3DLine;
                                    if (ctrlaction != null)
                                    {
                                        ctrlaction.UpdateControls();
                                    }
                                }
                                IBaseItem modeItem = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionFill3DMode)];
                                if (modeItem != null)
                                {
                                    _CtrlActionFill3DMode ctrlaction = modeItem.CtrlAction as _CtrlActionFill3DMode;
                                    if (ctrlaction != null)
                                    {
                                        ctrlaction.UpdateControl();
                                    }
                                }
                            }
                            Application.ActiveApplication.Output.Output(
                                string.Format(RealspaceViewResources.String_Msg_LoadLayer3DStyleTemplateSucceed, layer3dDataSet.Name));
                        }
                        else
                        {
                            Application.ActiveApplication.Output.Output(
                                string.Format(RealspaceViewResources.String_Msg_LoadLayer3DStyleTemplateFailure, layer3dDataSet.Name));
                        }
                    }
                    // Recorded whenever no exception occurred after a file was chosen, including
                    // when the layer had no vector setting or FromXML returned false.
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Layer3DManagerInputStyle3DXML);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Layer3DManagerInputStyle3DXML);
            }
            if (sr != null)
            {
                sr.Close();
            }
        }

        /// <summary>
        /// Takes the data of the first selected tree node. It returns that data only if it is a
        /// Layer3DDataset whose dataset type is one of the listed point, line, region, network and
        /// LineM types or the numeric type 205; otherwise it returns null. An exception is logged
        /// with its stack trace and also gives null.
        /// </summary>
        private Layer3DDataset GetSelectedLayer3D()
        {
            Layer3DDataset selectedLayer3D = null;
            try
            {
                FormScene formScene = Application.ActiveForm as FormScene;
                Layer3DsTreeNodeLayer3D node = formScene.Layer3DsTree.SelectedNodes[0] as Layer3DsTreeNodeLayer3D;
                selectedLayer3D = node.GetData() as Layer3DDataset;

                if (selectedLayer3D != null
                    && selectedLayer3D.Dataset.Type != DatasetType.Point && selectedLayer3D.Dataset.Type != DatasetType.Line
                    && selectedLayer3D.Dataset.Type != DatasetType.Region && selectedLayer3D.Dataset.Type != DatasetType.Network
                    && selectedLayer3D.Dataset.Type != DatasetType.LineM && selectedLayer3D.Dataset.Type != DatasetType.Point3D
                    && selectedLayer3D.Dataset.Type != DatasetType.Line3D && selectedLayer3D.Dataset.Type != DatasetType.Region3D
                    && (int)selectedLayer3D.Dataset.Type != 205)
                {
                    selectedLayer3D = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return selectedLayer3D;
        }

        /// <summary>
        /// Enabled only when GetSelectedLayer3D finds an eligible layer; any exception leaves the
        /// command disabled.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                enable = GetSelectedLayer3D() != null;
            }
            catch
            {
            }
            return enable;
        }
    }
}
