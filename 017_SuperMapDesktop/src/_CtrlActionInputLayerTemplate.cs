/*
 * Imports a layer template XML file onto the first active layer of the active map window. Run lets
 * the user pick a file and reads it as text. ReplaceXmlContent then overwrites the caption, name,
 * datasource alias and dataset name elements with the target layer's values, so the XML that is
 * loaded carries the layer's own identity and data binding instead of the template's. The edited
 * XML goes to Layer.FromXML. On success the map is refreshed and marked modified, and the layer's
 * tree node is refreshed. Either outcome is reported to the output window.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionInputLayerTemplate : CtrlAction
    {
        /// <summary>
        /// Tags are matched as literal text including the sml: prefix. A template with another
        /// prefix, attributes on these elements or self-closing tags is therefore passed through
        /// unchanged for that element.
        /// </summary>
        private static readonly string XMLTAG_Caption_Begin = "<sml:Caption>";
        private static readonly string XMLTAG_Caption_End = "</sml:Caption>";
        private static readonly string XMLTAG_Name_Begin = "<sml:Name>";
        private static readonly string XMLTAG_Name_End = "</sml:Name>";
        private static readonly string XMLTAG_DataSourceAlias_Begin = "<sml:DataSourceAlias>";
        private static readonly string XMLTAG_DataSourceAlias_End = "</sml:DataSourceAlias>";
        private static readonly string XMLTAG_DatasetName_Begin = "<sml:DatasetName>";
        private static readonly string XMLTAG_DatasetName_End = "</sml:DatasetName>";

        public _CtrlActionInputLayerTemplate()
        { }

        public override void Run()
        {
            try
            {
                System.Windows.Forms.OpenFileDialog fileDialogImportLayerTemplate = new OpenFileDialog();
                fileDialogImportLayerTemplate.Title = CoreResources.String_OpenFileDialogTitle_InputTemplet;
                fileDialogImportLayerTemplate.Filter = MapViewResources.String_LayerTemplateFileFilter;

                if (fileDialogImportLayerTemplate.ShowDialog() == DialogResult.OK)
                {
                    // If the active form is not a map or has no active layer, the chosen file is
                    // never read and nothing is reported.
                    FormMap mapForm = Application.ActiveForm as FormMap;
                    if (mapForm != null && mapForm.ActiveLayers != null && mapForm.ActiveLayers.Length > 0)
                    {
                        // Only the first active layer receives the template, even when several are
                        // selected.
                        Layer lyr = mapForm.ActiveLayers[0];
                        using (StreamReader streamReader = new StreamReader(fileDialogImportLayerTemplate.FileName))
                        {
                            string xmlLayer = streamReader.ReadToEnd();
                            xmlLayer = ReplaceXmlContent(ref xmlLayer, XMLTAG_Caption_Begin, XMLTAG_Caption_End, lyr.Caption);
                            xmlLayer = ReplaceXmlContent(ref xmlLayer, XMLTAG_Name_Begin, XMLTAG_Name_End, lyr.Name);
                            if (lyr is LayerChart)
                            {
                                xmlLayer = ReplaceXmlContent(ref xmlLayer, XMLTAG_DataSourceAlias_Begin, XMLTAG_DataSourceAlias_End, (lyr as LayerChart).DatasetGroup.Datasource.Alias);
                                xmlLayer = ReplaceXmlContent(ref xmlLayer, XMLTAG_DatasetName_Begin, XMLTAG_DatasetName_End, (lyr as LayerChart).DatasetGroup.Name);
                            }
                            else
                            {
                                xmlLayer = ReplaceXmlContent(ref xmlLayer, XMLTAG_DataSourceAlias_Begin, XMLTAG_DataSourceAlias_End, lyr.Dataset.Datasource.Alias);
                                xmlLayer = ReplaceXmlContent(ref xmlLayer, XMLTAG_DatasetName_Begin, XMLTAG_DatasetName_End, lyr.Dataset.Name);
                            }

                            // Only when FromXML returns true is the map refreshed and flagged as
                            // modified. Otherwise the only effect is a failure message naming the
                            // layer.
                            if (lyr.FromXML(xmlLayer))
                            {
                                mapForm.MapControl.Map.Refresh();
                                mapForm.MapControl.Map.IsModified = true;

                                SuperMap.UI.LayersTree layersTree = UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                                // The tree node is looked up by the layer object itself. If the
                                // tree has no node for it, the tree is not refreshed.
                                SuperMap.UI.LayersTreeNodeBase node = layersTree.FindNode(mapForm.ActiveLayers[0]);
                                if (node != null)
                                    layersTree.RefreshNode(node);

                                Application.ActiveApplication.Output.Output(String.Format(MapViewResources.String_Msg_LoadLayerTemplateSuccess, lyr.Name));
                            }
                            else
                            {
                                Application.ActiveApplication.Output.Output(String.Format(MapViewResources.String_Msg_LoadLayerTemplateFailure, lyr.Name));
                            }
                        }
                    }
                }
            }
            catch (System.Exception throwE)
            {
                Application.ActiveApplication.Output.Output(throwE,InfoType.Exception, FunctionID.InputLayerTemplate);
            }
        }

        /// <summary>
        /// Replaces the text between the first beginTag and the first endTag with targetContent.
        /// Example: for "&lt;sml:Name&gt;Old&lt;/sml:Name&gt;" with target "Roads", valueIndex is 0
        /// and valueEndIndex is 13. The 3 characters at index 10 ("Old") are removed and "Roads" is
        /// inserted, giving "&lt;sml:Name&gt;Roads&lt;/sml:Name&gt;".
        /// </summary>
        private string ReplaceXmlContent(ref string xmlContent, string beginTag,string endTag, string targetContent)
        {
            string returnValue=xmlContent;
            try
            {
                string oldValue = string.Empty;
                int valueIndex = xmlContent.IndexOf(beginTag);
                int valueEndIndex = -1;
                if (valueIndex >= 0)
                {
                    // The end tag is searched from the start of the string. If it is missing or
                    // comes before the begin tag, the check below fails and the input is returned
                    // as is.
                    valueEndIndex = xmlContent.IndexOf(endTag);
                    if (valueEndIndex > valueIndex)
                    {
                        StringBuilder sb = new StringBuilder(xmlContent);
                        oldValue = xmlContent.Substring(valueIndex + beginTag.Length, valueEndIndex - valueIndex - beginTag.Length);
                        returnValue = sb.Remove(valueIndex + beginTag.Length, oldValue.Length).Insert(valueIndex + beginTag.Length, targetContent).ToString();
                    }
                }
            }
            catch (System.Exception throwE)
            {
                // On any exception the unedited input is returned, so Run goes on with the other
                // replacements.
                Application.ActiveApplication.Output.Output(throwE, InfoType.Exception, FunctionID.InputLayerTemplate);
            }
            return returnValue;

        }
    }
}
