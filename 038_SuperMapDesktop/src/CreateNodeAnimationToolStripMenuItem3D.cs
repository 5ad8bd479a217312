/*
 * Exports the network path-guide animation of the active 3D network instance to a KML file chosen
 * by the user. The guide is built first if it has not been loaded yet, and the export takes its
 * features from the scene's first layer. When the instance's path guide option is off, the user
 * gets a message instead. Any exception is written as a stack trace to the application output
 * rather than shown.
 */
using System;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class CreateNodeAnimationToolStripMenuItem3D : ToolStripMenuItem3DBase
    {
        public CreateNodeAnimationToolStripMenuItem3D(_AnalystParameter3D owner)
            : base(owner, NetworkAnalystResources.String_CreateNodeAnimation)
        {
            // Tags the item with its menu type, which the shared base can use to tell the items
            // apart.
            this.m_type = ToolStripMenuItem3DType.CreateNodeAnimation;
        }

        protected override void OnClick(EventArgs e)
        {
            try
            {
                // The export only makes sense when the active instance has the path guide option
                // turned on.
                if (m_owner.ActiveNetInstance.Parameter.IsOpenpathGuide)
                {
                    // Builds the guide only when no KML is loaded yet, so repeated clicks reuse
                    // the existing guide layer.
                    if (m_owner.IsKmlLoad == false)
                    {
                        m_owner.CreatePathGuide();
                    }
                    // Takes the layer at index 0 of the network form's scene as the KML layer.
                    Layer3DKML layerKML = ((SuperMap.UI.SceneControl)(m_owner.ActiveNetInstance.NetLayer.NetForm.Form as IFormScene).SceneControl).Scene.Layers[0] as Layer3DKML;

                    //保存为kml文件
                    System.Windows.Forms.SaveFileDialog sdLayers = new System.Windows.Forms.SaveFileDialog();
                    sdLayers.Filter = NetworkAnalystResources.String_Filter_KML;
                    sdLayers.Title = NetworkAnalystResources.String_Title_SaveKML;
                    // The dialog is prefilled with the layer's caption as the default file name.
                    sdLayers.FileName = layerKML.Caption;

                    if (sdLayers.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        NetElement3D current = (SuperMap.Desktop.NetElement3D)m_owner.ActiveNetInstance.ActiveElements[0];
                        // Writes the layer's features to the chosen path; nothing is written if
                        // the dialog is cancelled.
                        layerKML.Features.ToKMLFile(sdLayers.FileName);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(NetworkAnalystResources.String_Message_SaveKML_Failed, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

    }
}
