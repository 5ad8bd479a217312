/*
 * Saves the first active 3D layer of the current scene as a template file. The layer's ToXML
 * output is written as UTF-8 to a path chosen in a save dialog. Errors are logged with a realspace
 * export function ID.
 */
using System;
using System.Windows.Forms;
using SuperMap.Realspace;
using System.IO;
using System.Text;

namespace SuperMap.Desktop
{
      class _CtrlActionLayer3DManagerOutputLayer3DTemplate : CtrlAction
      {
        public _CtrlActionLayer3DManagerOutputLayer3DTemplate()
        {
               
        }

        public override void Run()
        {
                try
                {
                    // If the active form is not a FormScene, the cast gives null and nothing
                    // happens.
                    FormScene activeForm = Application.ActiveForm as FormScene;
                    if (activeForm != null)
                    {
                          if (activeForm.ActiveLayer3Ds != null && activeForm.ActiveLayer3Ds.Length > 0)
                          {
                              Layer3D layer3D = activeForm.ActiveLayer3Ds[0];
                              SaveFileDialog fileDlg = new SaveFileDialog();
                              fileDlg.Title = SuperMap.Desktop.Properties.CoreResources.String_SaveFileDialogTitle_OutputTemplet;
                              // The dialog suggests the layer's caption as the file name.
                              fileDlg.FileName = layer3D.Caption;
                              fileDlg.Filter = SuperMap.Desktop.Properties.RealspaceViewResources.String_Layer3DTemplateFileFilter;
                                if (fileDlg.ShowDialog() == DialogResult.OK)
                                {
                                   string templateFile = fileDlg.FileName;
                                   // An existing file at the chosen path is deleted before a new
                                   // one is created.
                                   if (File.Exists(templateFile))
                                   {
                                         File.Delete(templateFile);
                                    }
                                    using (FileStream stream = File.Create(templateFile))
                                    {
                                         // GetBytes returns only the encoded text; the
                                         // byte-order-mark flag given to the encoder affects
                                         // GetPreamble, not these bytes. The using block closes
                                         // the stream even if Write throws.
                                         byte[] info = new UTF8Encoding(true).GetBytes(layer3D.ToXML());
                                         stream.Write(info, 0, info.Length);
                                    }
                                 }
                         }
                     }
              }
                catch (Exception ex)
                {
                   // Any failure, including with the dialog or the file, is logged with the export
                   // function ID.
                   Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Realspace_Export_3DLayerTempate);
                }
          }
    }
}
