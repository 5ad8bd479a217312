/*
 * Loads a 3D layer template file chosen by the user and applies it to the first active layer of
 * the active scene through Layer3D.FromXML. Before loading, ReplaceXmlContent rewrites the first
 * caption and name elements of the template to carry the layer's own caption and name. For a
 * dataset layer with a vector setting whose dataset is neither a region nor a 3D region dataset,
 * the altitude mode is saved first and put back if the template set it to Absolute or
 * CancelClampToTerrain. After a successful load the layer data is updated, the scene is marked
 * modified and the layer's tree node is refreshed; success or failure is written to the output
 * window.
 */
using System;
using System.Text;
using SuperMap.Realspace;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using System.IO;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 加载模板
    /// </summary>
    internal class _CtrlActionLayer3DManagerInputLayer3DTemplate: CtrlAction
    {
        /// <summary>
        /// Tag pairs searched for in the template text; only the first element of each pair is
        /// replaced.
        /// </summary>
        static readonly string XMLTAG_Caption_Begin = "<sml:Caption>";

        static readonly string XMLTAG_Caption_End = "</sml:Caption>";

        static readonly string XMLTAG_Name_Begin = "<sml:Name>";

        static readonly string XMLTAG_Name_End = "</sml:Name>";

        /// <summary>
        /// Parameterless constructor; unlike the actions built with a caller, this one reads
        /// nothing from a control.
        /// </summary>
        public _CtrlActionLayer3DManagerInputLayer3DTemplate()
        {
        }

        public override void Run()
        {
            try
            {
                OpenFileDialog ofdPlay = new OpenFileDialog();
                ofdPlay.Title = CoreResources.String_OpenFileDialogTitle_InputTemplet;
                ofdPlay.Filter = RealspaceViewResources.String_Layer3DTemplateFileFilter;
                if (ofdPlay.ShowDialog() == DialogResult.OK)
                {
                    FormScene formScene = Application.ActiveForm as FormScene;

                    if (formScene != null && formScene.ActiveLayer3Ds != null && formScene.ActiveLayer3Ds.Length > 0)
                    {
                        Layer3D layer = formScene.ActiveLayer3Ds[0];

                        // The whole file is read into memory and the reader is closed before the
                        // text is processed.
                        StreamReader streamReader = new StreamReader(ofdPlay.FileName);
                        string xmlContent = streamReader.ReadToEnd();

                        streamReader.Close();

                        xmlContent = ReplaceXmlContent(ref xmlContent, XMLTAG_Caption_Begin, XMLTAG_Caption_End, layer.Caption);
                        xmlContent = ReplaceXmlContent(ref xmlContent, XMLTAG_Name_Begin, XMLTAG_Name_End, layer.Name);

                        // This default matters only when isSpecialAltitudeMode stays false, and in
                        // that case it is never written back.
                        AltitudeMode altitudeMode = AltitudeMode.ClampToGround;
                        
                        bool isSpecialAltitudeMode = false;
                        Layer3DSettingVector setting = layer is Layer3DDataset ? (layer as Layer3DDataset).AdditionalSetting as Layer3DSettingVector : null;

                        // Region and 3D region datasets are excluded, so they keep whatever
                        // altitude mode the template sets.
                        if (setting != null && layer is Layer3DDataset && (layer as Layer3DDataset).Dataset.Type != DatasetType.Region && (layer as Layer3DDataset).Dataset.Type != DatasetType.Region3D)
                        {
                            isSpecialAltitudeMode = true;
                            altitudeMode = setting.Style.AltitudeMode;
                        }

                        if (layer.FromXML(xmlContent))
                        {

                            if (isSpecialAltitudeMode && setting != null)
                            {
                                // The saved mode is restored only when the template switched to
                                // Absolute or CancelClampToTerrain; any other mode from the
                                // template is kept. Example: a line layer saved as ClampToGround,
                                // loaded with a template that says Absolute, ends up ClampToGround
                                // again.
                                if (setting.Style.AltitudeMode == AltitudeMode.Absolute || setting.Style.AltitudeMode == AltitudeMode.CancelClampToTerrain)
                                {
                                    setting.Style.AltitudeMode = altitudeMode;
                                }
                            }

                            // The layer data is updated and the scene flagged as modified only
                            // after a successful load, including any restored altitude mode.
                            formScene.ActiveLayer3Ds[0].UpdateData();
                            formScene.SceneControl.Scene.IsModified = true;
                            
                            // The tree node is looked up by layer and may be missing, in which
                            // case only the layer and scene are updated.
                            Layer3DsTreeNodeBase node = formScene.Layer3DsTree.FindNode(formScene.ActiveLayer3Ds[0]);
                            
                            if (node != null)
                            {
                                formScene.Layer3DsTree.RefreshNode(node);
                            }

                            Application.ActiveApplication.Output.Output(string.Format(RealspaceViewResources.String_Msg_LoadLayer3DTemplateSuccess, layer.Name));
                        }
                        else 
                        {
                            Application.ActiveApplication.Output.Output(string.Format(RealspaceViewResources.String_Msg_LoadLayer3DTemplateFailure, layer.Name));
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.Layer3DManagerLoadLayer3D);
            }
            
        }

        /// <summary>
        /// Replaces the text between the first beginTag and the first endTag in the whole text with
        /// targetContent, and returns the new string; the ref argument itself is not reassigned.
        /// Example: &lt;sml:Name&gt;Old&lt;/sml:Name&gt; with target Roads becomes
        /// &lt;sml:Name&gt;Roads&lt;/sml:Name&gt;. If the begin tag is missing, or the first end
        /// tag does not come after it, the input is returned unchanged. On an exception the input
        /// is also returned.
        /// </summary>
        private string ReplaceXmlContent(ref string xmlContent, string beginTag, string endTag, string targetContent)
        {
            string currentXmlContent = xmlContent;
            
            try
            {
                string oldCaption = string.Empty;

                int currentIndex = xmlContent.IndexOf(beginTag);

                int endIndex = -1;

                //FromXML会改变图层名称，因此先替换为当前图层的名称
                if (currentIndex >= 0)
                {
                    endIndex = xmlContent.IndexOf(endTag);

                    if (endIndex > currentIndex)
                    {
                        StringBuilder sb = new StringBuilder(xmlContent);

                        oldCaption = xmlContent.Substring(currentIndex + beginTag.Length, endIndex - currentIndex - beginTag.Length);

                        // Replace is limited to the span between the tags, so the same text
                        // elsewhere in the document is untouched. An empty element makes Replace
                        // throw on its empty old value; the catch logs this and the unchanged text
                        // is returned.
                        currentXmlContent = sb.Replace(oldCaption, targetContent, currentIndex + beginTag.Length, oldCaption.Length).ToString();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.Layer3DManagerLoadLayer3D);
            }

            return currentXmlContent;
        }
    }
}
