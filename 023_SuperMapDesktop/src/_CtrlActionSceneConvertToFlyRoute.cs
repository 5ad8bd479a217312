/*
 * Examines the first 3D selection in the active scene and branches on its layer type. For iServer
 * tile layers it looks up the first selected feature and takes its geometry as a 3D line. For KML
 * layers it reads geometry from a recordset built from the selection.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
namespace SuperMap.Desktop
{
    class _CtrlActionSceneConvertToFlyRoute:CtrlAction
    {
         public  _CtrlActionSceneConvertToFlyRoute()
            : base()
        {
        }

        public override void Run()
        {
            try
            {
                FormScene formScene = Application.ActiveForm as FormScene;

                Selection3D[] selections = formScene.SceneControl.Scene.FindSelection(true); 

                // With no selection this lookup fails, and the outer catch writes the stack trace
                // to the output.
                Selection3D selection = selections[0];
                if (selection .Layer .Type == Layer3DType .ISERVERTILE  &&
                    selection.Count >= 1)
                {
                    Feature3D  feature3D = selection.Layer.Features.FindFeature(selection[0],Feature3DSearchOption.Default);
                    GeoLine3D geoLine3D =feature3D .Geometry as GeoLine3D ;
                    if(geoLine3D !=null )
                    {
                     
                    }
                }
                else if (selection.Layer.Type == Layer3DType.OBRITO_TileLayer &&                        
                    selection.Count > 0)
                {
                }
                else if (selection.Layer.Type == Layer3DType.KML   &&                        
                    selection.Count >= 1)
                {
                    Recordset rsObject = null ;
                    
                    // The finally block releases the recordset even when reading its geometry
                    // throws.
                    try
                    {
                        rsObject = selection.ToRecordset();
                        rsObject.GetGeometry() ;
                    }
                    finally
                    {
                        CommonToolkit.ReleaseRecordset(ref rsObject);
                    }
                }
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// Enabled whether or not a scene or selection exists.
        /// </summary>
        public override bool Enable()
        {
            return true;
        }
    }
}
