/*
 * Exports the style of a selected layout element to an XML file the user picks. Enable requires
 * exactly one selected element whose _GeometryToolkit type is not GeoOther. Run seeks the first
 * selected element, passes its geometry to SaveStyleFile, and disposes it. SaveStyleFile chooses
 * the dialog filter and a default name from the geometry type, uses GetAvailableFileName to
 * suggest a name not already present, and writes either the text style XML for text geometries or
 * the GeoStyle XML for everything else.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 输出地图样式
    /// </summary>
    internal class _CtrlActionOutputStyleTemplate : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionOutputStyleTemplate()
            : base()
        {

        }

      
       /// <summary>
        /// 构造函数
       /// </summary>
        public _CtrlActionOutputStyleTemplate(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        #region 重写方法
        public override void Run()
        {
            try
            {
                FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;
                LayoutSelection selection = layoutForm.MapLayoutControl.MapLayout.Selection;

                // Only selection[0] is exported even if several elements are selected; Enable
                // limits the command to a single selection.
                if (selection != null)
                {
                    if (selection.Count > 0)
                    {
                        layoutForm.MapLayoutControl.MapLayout.Elements.SeekID(selection[0]);
                        Geometry geometry = layoutForm.MapLayoutControl.MapLayout.Elements.GetGeometry();
                        this.SaveStyleFile(geometry);
                        if (geometry != null)
                        {
                            // This action disposes the geometry it fetched once the file has been
                            // handled.
                            geometry.Dispose();
                        }
                    }

                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }


        /// <summary>
        /// 保存模板文件
        /// </summary>
        private void SaveStyleFile(Geometry geometry)
        {
            try
            {
                System.Windows.Forms.SaveFileDialog dialog = new SaveFileDialog();
                dialog.Title = CoreResources.String_SaveFileDialogTitle_OutputTemplet;
                _GeometryType gt= _GeometryToolkit.GetGeometryType(geometry);
                string templateName = _GeometryToolkit.GetSuitableSymbolStyleName(gt);
                // Only _GeometryType.GeoText gets the text style filter; every other type uses the
                // general style template filter.
                if (gt == _GeometryType.GeoText)
                {
                    dialog.Filter = LayoutViewResources.String_TextStyleFilter;
                }
                else
                {
                    dialog.Filter = CoreResources.String_FilterStyleTemplate;
                }
                // Besides returning a name, this sets the dialog's FileName, which is the default
                // shown to the user; the returned value is replaced by the user's choice on OK.
                string xmlName = GetAvailableFileName(dialog, templateName, ".xml", 0);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    xmlName = dialog.FileName;
                    // An existing file at the chosen path is deleted before a new one is created.
                    if (File.Exists(xmlName))
                    {
                        File.Delete(xmlName);
                    }
                    using (FileStream fileStream = File.Create(xmlName))
                    {
                        byte[] buffer = null;
                        // 2D and 3D text store their look in TextStyle, while all other geometries
                        // use Style, so three branches produce the XML.
                        if (geometry.Type == GeometryType.GeoText)
                        {
                            // GetBytes returns only the encoded characters, so the file holds the
                            // XML as UTF-8 without a byte-order mark even though the encoder was
                            // created with the preamble flag.
                            buffer = new UTF8Encoding(true).GetBytes((geometry as GeoText).TextStyle.ToXML());
                        }
                        else if (geometry.Type == GeometryType.GeoText3D)
                        {
                            buffer = new UTF8Encoding(true).GetBytes((geometry as GeoText3D).TextStyle.ToXML());
                        }
                        else
                        {
                            buffer = new UTF8Encoding(true).GetBytes(geometry.Style.ToXML());
                        }
                        
                        fileStream.Write(buffer, 0, buffer.Length);
                        // Close runs inside the using block, and the using then disposes the
                        // already closed stream.
                        fileStream.Close();
                    } 
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据提供的文件框获取一个可用的文件名
        /// </summary>
        /// <param name="saveDialog">文件保存对话框</param>
        /// <param name="fileName">文件名</param>
        /// <param name="postfix">文件后缀</param>
        /// <param name="index">文件名中的数字</param>
        /// <returns>可用的文件名</returns>
        private string GetAvailableFileName(System.Windows.Forms.SaveFileDialog saveDialog, string fileName, string postfix, int index)
        {
            // Returns an empty string if an exception is logged before a name is assigned.
            string saveFileName = string.Empty;
            try
            {
                if (index == 0)
                {
                    // Index 0 means the plain name, for example "Point.xml"; higher indexes append
                    // the number, giving "Point1.xml", "Point2.xml" and so on.
                    saveDialog.FileName = fileName + postfix;
                }
                else
                {
                    saveDialog.FileName = fileName + index.ToString() + postfix;
                }
                saveFileName = saveDialog.FileName;
                // The name has no directory, so File.Exists resolves it against the process's
                // current directory; each hit recurses with the index raised by one until a free
                // name is found.
                if (File.Exists(saveFileName))
                {
                    index = index + 1;
                    saveFileName = GetAvailableFileName(saveDialog, fileName, postfix, index);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
            return saveFileName;
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;
                LayoutSelection selection = layoutForm.MapLayoutControl.MapLayout.Selection;

                if (selection != null)
                {
                    if (selection.Count == 1)
                    {
                        layoutForm.MapLayoutControl.MapLayout.Elements.SeekID(selection[0]);
                        Geometry geoemtry = layoutForm.MapLayoutControl.MapLayout.Elements.GetGeometry();
                        // Geometries the toolkit classifies as GeoOther have no exportable style
                        // and keep the command disabled.
                        if (geoemtry != null && _GeometryToolkit.GetGeometryType(geoemtry) != _GeometryType.GeoOther)
                        {
                            enable = true;
                        }
                        if (geoemtry != null)
                        {
                            // The probe geometry is disposed on every call, because Enable runs
                            // often.
                            geoemtry.Dispose();
                        }
                    }

                }
            }
            catch { }
            return enable;
        }
      
        #endregion
    }
}
