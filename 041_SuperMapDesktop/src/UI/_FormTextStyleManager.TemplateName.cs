/*
 * Adds three helpers to the text style manager form. `ModifyTemplateName` rewrites the
 * `sml:TemplateName` element of a template file so that it matches the file's own name.
 * `GetAvaliableControl` returns the map when a map control exists, and otherwise the layout. The
 * folder menu item hands the selected tree node's tooltip text to the shell to open.
 */
namespace SuperMap.Desktop.UI
{
    using System;
    using System.IO;
    using System.Xml;
    using SuperMap.Desktop;

    internal partial class _FormTextStyleManager : UIForm
    {
        private void ModifyTemplateName(string strPath)
        {
            XmlReader xmlReader = null;
            // The current directory is switched to the application base so a relative `strPath`
            // resolves against it. The `finally` block restores the old directory even on failure.
            string currentDirectory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                if (File.Exists(strPath))
                {
                    XmlNode newChild = null;
                    string fullPath = Path.GetFullPath(strPath);
                    NameTable nt = new NameTable();
                    XmlNamespaceManager nsmgr = new XmlNamespaceManager(nt);
                    // Binds the "sml" prefix in the parser context. Together with fragment
                    // conformance, this lets `sml:`-prefixed elements parse even when the file
                    // itself does not declare the prefix.
                    nsmgr.AddNamespace("sml", "http://www.supermap.example/desktop");
                    XmlParserContext context = new XmlParserContext(null, nsmgr, null, XmlSpace.None);
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.ConformanceLevel = ConformanceLevel.Fragment;
                    xmlReader = XmlReader.Create(fullPath, settings, context);
                    XmlDocument document = new XmlDocument();
                    document.Load(xmlReader);
                    if (document.ChildNodes.Count > 0)
                    {
                        // Only the first child node is searched. If that node is not the element
                        // holding `TemplateName`, for example an XML declaration, the lookup
                        // returns null and the file is left untouched.
                        newChild = document.ChildNodes[0];
                        XmlElement localName = newChild["sml:TemplateName"];
                        if ((localName != null) && !string.IsNullOrEmpty(localName.InnerText))
                        {
                            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(strPath);
                            // For example, `Road.tsl` holding `TemplateName` "Old" is rewritten to
                            // "Road". A file already holding "Road" is not written at all.
                            if (!string.Equals(localName.InnerText, fileNameWithoutExtension))
                            {
                                localName.InnerText = fileNameWithoutExtension;
                                // The reader still holds the file open, so it is closed and nulled
                                // before `Save` writes to the same path. Nulling it also keeps the
                                // `finally` block from closing it twice.
                                if (xmlReader != null)
                                {
                                    xmlReader.Close();
                                    xmlReader = null;
                                }
                                document.Save(strPath);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                Environment.CurrentDirectory = currentDirectory;
                if (xmlReader != null)
                {
                    xmlReader.Close();
                    xmlReader = null;
                }
            }
        }

        private object GetAvaliableControl()
        {
            object result = null;
            try
            {
                // The map control takes precedence. The layout is used only when no map control
                // exists, and any exception is logged to the output with its stack trace, leaving
                // the result null.
                if (this.m_mapControl != null)
                {
                    return this.m_mapControl.Map;
                }
                result = this.m_mapLayoutControl.MapLayout;
            }
            catch (Exception exception)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return result;
        }

        private void openFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_treeViewTemplate.SelectedNode != null)
                {
                    // The tooltip text is treated as a path and passed to `Process.Start`. A
                    // launch failure is ignored.
                    string toolTipText = this.m_treeViewTemplate.SelectedNode.ToolTipText;
                    try
                    {
                        System.Diagnostics.Process.Start(toolTipText);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }
    }
}
