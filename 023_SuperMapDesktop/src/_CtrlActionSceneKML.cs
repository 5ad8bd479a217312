/*
 * Adds KML files chosen in a multi-select dialog as layers of the active scene. The command is
 * enabled only when the active form is a globe scene.
 */
using System;
using SuperMap.UI;
using System.Windows.Forms;
using System.IO;
using SuperMap.Realspace;
namespace SuperMap.Desktop
{
    class _CtrlActionSceneKML : CtrlAction
    {
        public _CtrlActionSceneKML(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(
                        FunctionID.nrt_ctrl_scene_kml_id);
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = Properties.RealspaceViewResources.String_SceneAddKMLFileFilter;
                openFileDialog.Title = Properties.RealspaceViewResources.String_OpenSceneKMLDialogTitle;
                openFileDialog.Multiselect = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(
                        FunctionID.nrt_ctrl_scene_kml_id);
                    IFormScene formScene = Application.ActiveForm as IFormScene;
                    // Files are added one at a time in dialog order.
                    foreach (string fileName in openFileDialog.FileNames)
                    {
                        // A free layer name is worked out from the file name without extension,
                        // against the layers present at that moment. Because each file is added
                        // before the next name is computed, two files with the same base name get
                        // different names.
                        string name = _RealspaceToolkit.GetAvailableLayer3DName(formScene.SceneControl.Scene.Layers,
                            Path.GetFileNameWithoutExtension(fileName));
                        // The layer is added with type KML, and true is passed as the third
                        // argument.
                        formScene.SceneControl.Scene.Layers.Add(fileName, Layer3DType.KML, true, name);
                    }
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(
                        FunctionID.nrt_ctrl_scene_kml_id);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.nrt_ctrl_scene_kml_id);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;
                // The result stays false for forms that are not scenes, for flat scenes, or when
                // an exception is raised.
                if (formScene != null && formScene.SceneControl.Scene.Type == SceneType.Globe)
                {
                    enable = true;
                }
            }
            catch
            {
            }
            return enable;
        }

    }
}
