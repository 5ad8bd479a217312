/*
 * Exports the active map's XML description to a file the user chooses. Run suggests a default
 * name, which is numbered by a static counter after the first export. It deletes any existing file
 * at the chosen path, then writes Map.ToXML encoded as UTF-8. Start and success are reported to
 * UserInfoManage around the write. Enable allows the action only while the active form is an
 * IFormMap, and Check always reports Unchecked.
 */
using System;
using System.Text;
using System.Resources;
using System.IO;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionMapTemplate : CtrlAction
    {
        /// <summary>
        /// Static and shared by every instance; it counts exports that completed without an
        /// exception. After the first, the suggested name gains the count. Example: the third
        /// export suggests the template name plus "2.xml".
        /// </summary>
        private static int OUTPUTCOUNT = 0;
        public _CtrlActionMapTemplate()
        { }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MapTemplateOutput);
                IFormMap mapForm = Application.ActiveForm as IFormMap;
                SaveFileDialog sf = new SaveFileDialog();
                sf.Title = CoreResources.String_SaveFileDialogTitle_OutputTemplet;
                sf.FileName = MapViewResources.String_MapTemplate + ".xml";

                if (OUTPUTCOUNT > 0)
                {
                    sf.FileName = MapViewResources.String_MapTemplate + OUTPUTCOUNT.ToString() + ".xml";
                }

                sf.Filter = MapViewResources.String_MapTemplateFilter;
                if (sf.ShowDialog() == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.MapTemplateOutput);

                    string maptempleFilePath = sf.FileName;
                    if (File.Exists(maptempleFilePath))
                    {
                        File.Delete(maptempleFilePath);
                    }

                    using (FileStream myFile = File.Create(maptempleFilePath))
                    {
                        // GetBytes returns only the encoded text. The true argument affects
                        // GetPreamble alone, so no byte order mark is written.
                        Byte[] buffer = new System.Text.UTF8Encoding(true).GetBytes(mapForm.MapControl.Map.ToXML());
                        myFile.Write(buffer, 0, buffer.Length);
                        myFile.Close();
                    }
                    OUTPUTCOUNT += 1;
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.MapTemplateOutput);
                };
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e,InfoType.Exception,FunctionID.MapTemplateOutput);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap mapForm = Application.ActiveForm as IFormMap;
                if (mapForm != null)
                {
                    enable = true;
                }
            }
            catch
            {
            }

            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
