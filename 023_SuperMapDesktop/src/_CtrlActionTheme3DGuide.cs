using System;
using SuperMap.Data;
using LayersTreeWarp = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp;
using System.Windows.Forms;
using SuperMap.Realspace;
using SuperMap.UI;
namespace SuperMap.Desktop
{
    internal class _CtrlActionTheme3DGuide : CtrlAction
    {
        public _CtrlActionTheme3DGuide()
            : base()
        { 
        }

        /// <summary>
        /// The wizard is modal, so this call returns only after it closes.
        /// </summary>
        public override void Run()
        {
            try
            {
                _FormTheme3DGuide form = new _FormTheme3DGuide();
                form.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }        
        }

        
        public override bool Enable()
        {
            bool enable = false;

            try
            {
                Layer3DsTree layer3Ds = LayersTreeWarp.GetLayer3DsTree();
                if (layer3Ds != null)
                {
                    Layer3DsTreeNodeBase layer3DNode = layer3Ds.SelectedNode as Layer3DsTreeNodeBase;
                    if (layer3DNode != null)
                    {
                        Layer3DDataset layer3Dataset = layer3DNode.GetData() as Layer3DDataset;
                        if (layer3Dataset != null)
                        {
                            // Enabled only for point, line, region and network style datasets,
                            // plus the two raw type codes 205 and 149; other dataset types keep
                            // the wizard disabled.
                            if (layer3Dataset.Dataset.Type == DatasetType.Point || layer3Dataset.Dataset.Type == DatasetType.PointZ ||
                                layer3Dataset.Dataset.Type == DatasetType.Line || layer3Dataset.Dataset.Type == DatasetType.LineZ ||
                                layer3Dataset.Dataset.Type == DatasetType.Region || layer3Dataset.Dataset.Type == DatasetType.RegionZ ||
                                layer3Dataset.Dataset.Type == DatasetType.LineM || layer3Dataset.Dataset.Type == DatasetType.Network ||
                                (int)layer3Dataset.Dataset.Type == 205 || (int)layer3Dataset.Dataset.Type == 149)
                            {
                                enable = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any failure while reading the tree or the dataset leaves the wizard disabled.
                enable = false;
            }
            return enable;
        }

        public override CheckState Check()
        {
            // The wizard never shows as a checked toggle.
            return CheckState.Unchecked;
        }

        

    }
}
