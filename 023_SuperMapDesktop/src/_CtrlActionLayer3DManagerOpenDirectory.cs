/*
 * A layer-tree context action that opens the selected layer's data file in the system file
 * explorer. Enable allows it only for exactly one selected node holding a 3D layer that is not a
 * dataset layer, or a terrain layer whose data file exists. Run reads the data name from the node,
 * stops unless it names an existing file, turns it into a full path with native separators, and
 * starts the explorer process with an argument built from a resource format string.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.UI;


namespace SuperMap.Desktop
{
    internal class _CtrlActionLayer3DManagerOpenDirectory:CtrlAction
    {
        public _CtrlActionLayer3DManagerOpenDirectory()
        {
        }

        public override void Run()
        {
            try
            {
                Layer3DsTree layer3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                Layer3DsTreeNodeBase layer3DsTreeNode = layer3DsTree.SelectedNode as Layer3DsTreeNodeBase;
                // Stays empty when the node holds neither a Layer3D nor a TerrainLayer, so the
                // File.Exists check below ends the run.
                string dataName = "";
                if (layer3DsTreeNode.GetData() is Layer3D)
                {
                    Layer3D layer3D = layer3DsTreeNode.GetData() as Layer3D;
                    dataName = layer3D.DataName;
                }
                else if (layer3DsTreeNode.GetData() is TerrainLayer)
                {
                    TerrainLayer terrainLayer = layer3DsTreeNode.GetData() as TerrainLayer;
                    dataName = terrainLayer.DataName;                    
                }
                // File.Exists is false for empty names and for directories, so no process starts
                // in those cases.
                if (!File.Exists(dataName))
                {
                    return;
                }
                string fullFile = CommonToolkit.PathWrap.GetFullPathName(dataName);
                // Turns alternate separators into native ones, e.g. on Windows "D:/data/a.sct"
                // becomes "D:\data\a.sct".
                fullFile = fullFile.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);                
                string args = string.Format(RealspaceViewResources.String_exploerFormat, fullFile);
                System.Diagnostics.Process.Start(RealspaceViewResources.String_Explorer, args);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
       }

        public override bool Enable()
        {
            // Starts disabled; any exception while checking is swallowed, leaving the action
            // disabled.
            bool enbable = false;
            try
            {
                Layer3DsTree layer3DsTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                if(layer3DsTree != null && layer3DsTree.SelectedNodes.Length==1)
                {
                    Layer3DsTreeNodeBase layer3DsTreeNode = layer3DsTree.SelectedNode as Layer3DsTreeNodeBase;
                    if(layer3DsTreeNode==null)
                    {
                        enbable = false;
                    }
                    else if (layer3DsTreeNode.GetData() is Layer3D)
                    {
                        // Dataset layers are excluded; other 3D layers are enabled without
                        // checking their file, which Run checks instead.
                        if (!(layer3DsTreeNode.GetData() is Layer3DDataset))
                        {
                            enbable = true;
                        }
                    }
                    else if (layer3DsTreeNode.GetData() is TerrainLayer)
                    {
                        TerrainLayer terrainLayer = layer3DsTreeNode.GetData() as TerrainLayer;
                        if(File.Exists(terrainLayer.DataName))
                        {
                            enbable = true;
                        }
                    }
                }
            }
            catch
            {
            }
            return enbable;
        }
    }
}
