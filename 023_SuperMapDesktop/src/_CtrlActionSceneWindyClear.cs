/*
 * Clears the excavation regions from the active scene's global image, switches the scene control's
 * action to Null and back, and then deletes the temporary Region3D datasets. A dataset counts as
 * temporary when it carries a "SceneDigTag" field and sits in a datasource whose connection server
 * is ":memory:". Enable allows the command only while at least one excavation region exists.
 */
using System;
using System.Linq;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.UI.Controls;



namespace SuperMap.Desktop
{
    class _CtrlActionSceneWindyClear:CtrlAction
    {
        public _CtrlActionSceneWindyClear(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }
        public override void Run()
        {
            try
            {
                this.ClearMeasureWindyResult();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Fatal, FunctionID.SceneWindyClear);
            }
        }
           

        public void ClearMeasureWindyResult()
        {
            try
            {
                if ((Application.ActiveForm as IFormScene).SceneControl.Scene.GlobalImage.ExcavationRegionCount > 0)
                {
                    (Application.ActiveForm as IFormScene).SceneControl.Scene.GlobalImage.ClearExcavationRegions();
                }
                // The current action is saved, replaced with Null and then restored, so the same
                // tool stays active after the clear.
                Action3D action = (Application.ActiveForm as IFormScene).SceneControl.Action;
                (Application.ActiveForm as IFormScene).SceneControl.Action = Action3D.Null;
                (Application.ActiveForm as IFormScene).SceneControl.Action = action;

                this.ClearTempDataetVector();
            
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
 
        
        }


        public override bool Enable()
        {
            bool isEnabled = false;
            try
            {
                // If the active form is not a scene, the cast gives null, the access throws, and
                // the empty catch leaves the command disabled.
                if ((Application.ActiveForm as IFormScene).SceneControl.Scene.GlobalImage.ExcavationRegionCount > 0)
                {
                    isEnabled = true;
                }
            }
            catch
            { }
            return isEnabled;
        }




        private void ClearTempDataetVector()
        {
            try
            {
                IFormScene iFormScene = Application.ActiveForm as IFormScene;
                // 删除场景剖面符号设置添加的结果矢量
                foreach (Layer3D layer3d in iFormScene.SceneControl.Scene.Layers)
                {
                    // All four tests must hold, so ordinary Region3D layers and datasets outside
                    // the ":memory:" datasource are kept.
                    if (layer3d is Layer3DDataset
                        && (layer3d as Layer3DDataset).Dataset.Type == DatasetType.Region3D
                        && ((layer3d as Layer3DDataset).Dataset as DatasetVector).FieldInfos.Contains("SceneDigTag")
                        && (layer3d as Layer3DDataset).Dataset.Datasource.ConnectionInfo.Server.Equals(":memory:"))
                    {
                        Dataset tempDataset = (layer3d as Layer3DDataset).Dataset;
                        Datasource tempDataourece = tempDataset.Datasource;
                        // The dataset is deleted by its index in the datasource, which is looked
                        // up from its name.
                        int datasetIndex = tempDataourece.Datasets.IndexOf(tempDataset.Name);
                        tempDataourece.Datasets.Delete(datasetIndex);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Fatal);
            }
        }
    }
}
