/*
 * Creates a new KML or KMZ file at a chosen location and adds it as a layer to the active scene
 * window. Run reports the function's run, start and success to the user-info manager around the
 * save dialog and the layer creation.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using System.IO;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    ///  新建Kml图层
    /// </summary>
    internal class _CtrlActionSceneNewKML : CtrlAction
    {


        public _CtrlActionSceneNewKML(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 新建KML
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Scene_NewKML);
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = Properties.RealspaceViewResources.String_SceneSaveKMLFileFilter;
                dlg.Title = Properties.RealspaceViewResources.String_NewSceneKMLDialogTitle;
                // Appends the KMZ filter after the KML filter, so both file types are offered in
                // one dialog.
                dlg.Filter = dlg.Filter + "|" + Properties.RealspaceViewResources.String_SceneKMZFileFilter;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Scene_NewKML);
                    // The extension comparison is exact and case-sensitive; anything other than
                    // ".kmz" gets the KML resource bytes.
                    if (Path.GetExtension(dlg.FileName) == ".kmz")
                    {
                        File.WriteAllBytes(dlg.FileName, RealspaceViewResources.KMZ);
                    }
                    else
                    {
                        File.WriteAllBytes(dlg.FileName, RealspaceViewResources.KML);
                    }
                    IFormScene scene = Application.ActiveForm as IFormScene;
                    // Picks a layer name, based on the file name, that does not clash with
                    // existing layers.
                    string strName = _RealspaceToolkit.GetAvailableLayer3DName(scene.SceneControl.Scene.Layers, Path.GetFileNameWithoutExtension(dlg.FileName));
                    // The written file is loaded as a KML layer for both extensions.
                    scene.SceneControl.Scene.Layers.Add(dlg.FileName, Layer3DType.KML, true, strName);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Scene_NewKML);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Scene_NewKML);
            }
        }
        /// <summary>
        /// 新建Kml
        /// </summary>
        public override bool Enable()
        {
            bool result = false;
            try
            {
                IFormScene scene = Application.ActiveForm as IFormScene;
                if (scene != null)
                {
                    // Enabled only in a globe scene; a non-scene form or any exception leaves it
                    // disabled.
                    if (scene.SceneControl.Scene.Type == SceneType.Globe)
                    {
                        result = true;
                    }
                }
            }
            catch
            {
            }
            return result;
        }
    }
}
