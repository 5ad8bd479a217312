/*
 * Imports, exports, pastes and searches text style templates that are stored as XML files in
 * folders, and keeps the folder tree m_treeViewTemplate, the list m_listViewTextStyles and the
 * disk in step. A tree node's Name holds a folder path and a list item's Tag holds a file or
 * folder path, so each operation reads its paths from these and copies with CopyDirectory or
 * File.Copy. Before copying, name clashes are checked against sibling node text or existing file
 * names. For exported files, ConfirmFileReplace decides whether to skip, keep both or replace,
 * through the shared flags m_bAll, m_bCancel, m_bCoexist and m_bReplace, and GetValidGroupname
 * builds a free numbered name. Other helpers fill the alignment and size lists, load a style into
 * the editing controls and draw 52 by 32 thumbnails that are appended to both image lists. Most
 * methods wrap their work in a catch that drops any exception, so a failure partway leaves the
 * earlier steps done and shows no message.
 */
namespace SuperMap.Desktop.UI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    using Janus.Windows.UI.Dock;
    using SuperMap.Data;
    using System.IO;
    using SuperMap.UI;
    using SuperMap.Mapping;
    using SuperMap.Desktop;
    using SuperMap.Desktop.UI.Properties;
    using Environment = System.Environment;

    internal partial class _FormTextStyleManager : UIForm
    {
        /// <summary>
        /// 导入文件夹
        /// </summary>
        /// <param name="strFileName">导入的文件夹名称</param>
        /// <param name="strAlias">导入文件夹的别名</param>
        private void ImportTextStyleFolderRelated(string strFileName, string strAlias)
        {
            // Any exception below, for example from the copy, is swallowed and stops the remaining
            // steps, so the tree, the list and the success message are updated only when every
            // earlier step succeeded.
            try
            {
                // The new folder's path is the selected node's folder plus the alias; for a
                // selected node named C:\T and the alias Road it is C:\T\Road, which also becomes
                // the list item's Tag.
                string strTargetPath = m_treeViewTemplate.SelectedNode.Name + "\\" + strAlias;
                // The trailing separator matters because OpenTextStyleFile takes
                // Path.GetDirectoryName of this value, so C:\T\Road\ yields C:\T\Road as the new
                // node's Name rather than the parent C:\T.
                string strNewName = strTargetPath + "\\";
                // The source folder is copied into the selected node's folder, and the node and
                // list item built next point at the alias path under it, so they rely on the
                // copied folder carrying the alias as its name.
                CopyDirectory(strFileName, m_treeViewTemplate.SelectedNode.Name);
                // OpenTextStyleFile builds a subtree for the new folder by scanning it on disk,
                // and that subtree is attached under the selected node.
                m_treeViewTemplate.SelectedNode.Nodes.Add(OpenTextStyleFile(strNewName, strAlias));
                m_treeViewTemplate.SelectedNode.Expand();
                ListViewItem item = new ListViewItem(strAlias);
                // Image index 0 is given to the folder entry, the same index that
                // OpenTextStyleFile sets on tree nodes.
                item.ImageIndex = 0;
                item.Tag = strTargetPath;
                m_listViewTextStyles.Items.Add(item);
                // The success message names the alias, which is the folder name that the tree and
                // list now show.
                string strMessage=string.Format(ControlsResources.String_Tip_FolderImportSucceed,strAlias);
                MessageBox.Show(strMessage, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 导入文件夹
        /// </summary>
        private void ImportTextStyleFolder()
        {
            try
            {
                // Without a selected node there is no target folder, so the user is asked to
                // choose one instead.
                if (m_treeViewTemplate.SelectedNode!=null)
                {
                    bool bImport = true;
                    FolderBrowserDialog fileDialog = new FolderBrowserDialog();
                    fileDialog.Description = ControlsResources.String_Tip_AppointImportableTemplate;
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string strSourceFolderName = fileDialog.SelectedPath;
                        // For a directory, GetTemplateName returns the last path segment without
                        // any extension, so the alias is normally the source folder's own name.
                        string strAlias = GetTemplateName(strSourceFolderName);
                        // The alias must not equal the Text of any child of the selected node;
                        // when there are no children the import goes ahead at once.
                        if (m_treeViewTemplate.SelectedNode.Nodes.Count>0)
                        {
                            foreach (TreeNode node in m_treeViewTemplate.SelectedNode.Nodes)
                            {
                                if (node.Text==strAlias)
                                {
                                    //IDS_ChildGroupAlreadyExist:子组“{0}”已经存在！
                                    string strInfo = string.Format(ControlsResources.String_Tip_ChildGroupAlreadyExist, strAlias);
                                    string strTitle = ControlsResources.String_Tip_ImportWrong;
                                    MessageBox.Show(strInfo, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    // One clash is enough: the flag blocks the import and the loop
                                    // stops.
                                    bImport = false;
                                    break;
                                }
                            }
                            if (bImport)
                            {
                                ImportTextStyleFolderRelated(strSourceFolderName, strAlias);
                            }
                        }
                        else
                        {
                            ImportTextStyleFolderRelated(strSourceFolderName, strAlias);
                        }
                    }
                }
                else
                {
                    //IDS_SelectImportMessage:请选择要导入的组或者文件夹的位置！
                    //IDS_ImportWrong:导入错误
                    string strInfo = ControlsResources.String_Tip_SelectImportMessage;
                    string strTitle = ControlsResources.String_Tip_ImportWrong;
                    MessageBox.Show(strInfo, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 导出文件夹
        /// </summary>
        private void ExportTextStyleFolder()
        {
            try
            {
                // The selected node supplies both the source folder (its Name) and the name to
                // check for a clash (its Text); without a node the user only gets a message.
                if (m_treeViewTemplate.SelectedNode != null)
                {
                    bool bExport = true;
                    FolderBrowserDialog fileDialog = new FolderBrowserDialog();
                    fileDialog.Description = ControlsResources.String_Tip_AppointExportableTemplate;
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string strTargetPath = fileDialog.SelectedPath;
                        string strFolderName = strTargetPath + "\\";
                        string strSourcePath = m_treeViewTemplate.SelectedNode.Name;
                        string strFolder = m_treeViewTemplate.SelectedNode.Text;
                        // Only the immediate subfolders of the chosen destination are checked.
                        // Each one is compared by its name without extension against the node's
                        // Text, so a folder called Road.v2 is compared as Road.
                        string[] childDirectorys = Directory.GetDirectories(strFolderName, "*.*", SearchOption.TopDirectoryOnly);
                        foreach (string childDirectory in childDirectorys)
                        {
                            string strExistFolder = Path.GetFileNameWithoutExtension(childDirectory);
                            if (strExistFolder==strFolder)
                            {
                                //IDS_ChildFolderAlreadyExist:文件夹“{0}”已经存在！
                                //IDS_ExportWrong:导出错误
                                string strInfo = string.Format(ControlsResources.String_Tip_ChildFolderAlreadyExist, strFolder);
                                string strTitle = ControlsResources.String_Tip_ExportWrong;
                                MessageBox.Show(strInfo, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                bExport = false;
                                break;
                            }
                        }

                        if (bExport)
                        {
                            // The source folder path and the chosen destination go to
                            // CopyDirectory, and the success message names the node's Text.
                            CopyDirectory(strSourcePath, strTargetPath);
                            //IDS_FolderExportSucceed:文件夹“{0}”导出成功！
                            string strInfo = string.Format(ControlsResources.String_Tip_FolderExportSucceed, strFolder);
                            MessageBox.Show(strInfo, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK);
                        }
                    }
                }
                else
                {
                    //IDS_ExportWrong:导出错误
                    //IDS_SelectExportFolder:请选择要导出的文件夹！
                    string strInfo = ControlsResources.String_Tip_SelectExportFolder;
                    string strTitle = ControlsResources.String_Tip_ExportWrong;
                    MessageBox.Show(strInfo, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 导出指定文本风格文件
        /// </summary>
        /// <param name="item"></param>
        /// <param name="strFolderName"></param>
        private void ExportAppointTextStyleFile(ListViewItem item, string strFolderName)
        {
            try
            {
                // m_bCancel is shared across the caller's export loop, so once a Cancel answer in
                // ConfirmFileReplace has set it, every later item is skipped.
                if (!m_bCancel)
                {
                    string strFileName = item.Text;
                    // The item's Tag holds the full path of the source XML file; the caller has
                    // already checked that this file exists.
                    string strSourcePath = item.Tag.ToString();
                    List<string> nodeTexts = new List<string>();
                    bool bExist = false;
                    // Existing files in the destination are compared by their name without
                    // extension against the item's Text, which is the template name and can differ
                    // from the source file's own name.
                    string[] childFiles = GetAllFilesByFolderName(strFolderName);
                    if (childFiles != null && childFiles.Length > 0)
                    {
                        foreach (string childFile in childFiles)
                        {
                            string strExistFile = Path.GetFileNameWithoutExtension(childFile);
                            if (strExistFile == strFileName)
                            {
                                //子文件“{0}”已经存在!
                                string Info = string.Format(ControlsResources.String_Tip_ChildFileAlreadyExist, strExistFile);
                                bExist = true;
                                // If the user ticked apply-to-all in an earlier prompt, m_bAll
                                // keeps that answer's flags and no dialog is shown for this clash.
                                if (!m_bAll)
                                {
                                    // The answer is stored in the shared flags instead of being
                                    // returned: Yes sets keep-both, Retry sets replace, No clears
                                    // both and Cancel sets m_bCancel.
                                    ConfirmFileReplace(Info);
                                }
                            }
                        }
                    }
                    // The flag is checked again because the prompt just above may have set it.
                    if (!m_bCancel)
                    {
                        if (!bExist)
                        {
                            // Without a clash the copy is named after the item's Text plus .xml,
                            // and this File.Copy does not overwrite.
                            File.Copy(strSourcePath, strFolderName + "\\" + strFileName + ".xml");
                        }
                        else if (m_bCoexist)//“共存”
                        {
                            if (childFiles != null)
                            {
                                foreach (string strFile in childFiles)
                                {
                                    string nodeText = Path.GetFileNameWithoutExtension(strFile);
                                    nodeTexts.Add(nodeText);
                                }
                            }
                            // Every existing file name is collected so that GetValidGroupname can
                            // append _1, _2 and so on until the name is free; with Road and Road_1
                            // already present, the copy becomes Road_2.xml.
                            GetValidGroupname(nodeTexts, ref strFileName, 0);
                            string strFilePath = strFolderName + "\\" + strFileName + ".xml";
                            File.Copy(strSourcePath, strFilePath);
                            // Only this renamed copy is passed to ModifyTemplateName; the plain
                            // copy and the overwritten copy are not.
                            ModifyTemplateName(strFilePath);
                        }
                        else if (m_bReplace)//“替换”
                        {
                            string strFilePath = strFolderName + "\\" + strFileName + ".xml";
                            // When a name clashes and neither replace nor keep-both is set, the file is skipped;
                            // File.Copy with overwrite is used only on an explicit replace.
                            File.Copy(strSourcePath, strFilePath, true);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 导出指定文本风格文件
        /// </summary>
        private void ExportAppointTextStyleFile()
        {
            try
            {
                // CopyFileInListView is called first and m_selectCopyItems is read afterwards. The
                // number of items then picks the path: several go into a chosen folder, one goes
                // through a save dialog, and none shows an error.
                CopyFileInListView();
                if (m_selectCopyItems != null && m_selectCopyItems.Count > 1)
                {
                    FolderBrowserDialog fileDialog = new FolderBrowserDialog();
                    fileDialog.Description = ControlsResources.String_Tip_AppointExportableTemplate;
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string strFolderName = fileDialog.SelectedPath;
                        // Each item is exported on its own, and the flags set by
                        // ConfirmFileReplace carry over from one item to the next.
                        foreach (ListViewItem item in m_selectCopyItems)
                        {
                            // Items whose Tag is not an existing file, such as folder entries, get
                            // an error message and are not exported.
                            if (File.Exists(item.Tag.ToString()))
                            {
                                ExportAppointTextStyleFile(item, strFolderName);
                            }
                            else
                            {
                                //“{0}”的文本风格文件不存在，导出失败
                                string strInfo = string.Format(ControlsResources.String_ErrorTip_ExportFolderWrong, item.Text);
                                string strTitle = ControlsResources.String_Tip_ExportWrong;
                                MessageBox.Show(strInfo, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        // No summary is shown after a cancel.
                        if (!m_bCancel)
                        {
                            //IDS_FilesExportSucceed:({0})个文本风格文件导出成功
                            if (m_bReplace || m_bCoexist)
                            {
                                string strInfo = string.Format(ControlsResources.String_Tip_FilesExportSucceed, m_selectCopyItems.Count);
                                MessageBox.Show(strInfo, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK);
                            }
                        }
                    }
                }
                else if (m_selectCopyItems != null && m_selectCopyItems.Count == 1)
                {
                    ListViewItem item = m_selectCopyItems[0];
                    string strSourcePath = item.Tag.ToString();
                    if (File.Exists(item.Tag.ToString()))
                    {
                        // A single item can be renamed on export, because the user types the
                        // target file name in this dialog.
                        SaveFileDialog saveFileDialog = new SaveFileDialog();
                        saveFileDialog.Title = ControlsResources.String_Tip_ExportTemplate;
                        saveFileDialog.FileName = item.Text;
                        saveFileDialog.Filter = string.Format("{0}(*.xml)|*.xml", ControlsResources.String_TextStyleTemplate);
                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            string strFileName = saveFileDialog.FileName;
                            string strFolderName = Path.GetDirectoryName(strFileName);
                            string strFile = Path.GetFileNameWithoutExtension(saveFileDialog.FileName);
                            // Overwrite is true here; by default SaveFileDialog asks before an
                            // existing file is chosen.
                            File.Copy(strSourcePath, strFileName, true);
                            // The exported copy goes through ModifyTemplateName, like the
                            // keep-both copies in the multi-item export.
                            ModifyTemplateName(strFileName);
                            string strInfo = string.Format(ControlsResources.String_Tip_FileExportSucceed, item.Text);
                            MessageBox.Show(strInfo, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK);
                        }
                    }
                    else
                    {
                        //“{0}”的文本风格文件不存在，导出失败
                        string strInfo = string.Format(ControlsResources.String_ErrorTip_ExportFolderWrong, item.Text);
                        string strTitle = ControlsResources.String_Tip_ExportWrong;
                        MessageBox.Show(strInfo, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    //IDS_ExportWrong:导出错误
                    //IDS_SelectExportFile:请选择要导出的文本风格文本
                    string strTitle = ControlsResources.String_Tip_ExportWrong;
                    string strInfo = ControlsResources.String_Tip_SelectExportFile;
                    MessageBox.Show(strInfo, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch
            {
            }
        }

        private void CheckButtonOKEnabled()
        {
            try
            {
                // OK stays enabled only while the font size box reports no error and the error
                // provider holds no message for the height box; both conditions must hold.
                m_buttonOk.Enabled = m_comboBoxFontSize.CurrentErrorType == ComboBoxNumeric.ErrorType.ET_NONE && string.IsNullOrEmpty(m_errorProvider.GetError(m_numericUpDownFontHeight));
            }
            catch (Exception ex)
            {
                // Unlike the other handlers here, a failure is written to the application output
                // with its stack trace.
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 查找文本风格
        /// </summary>
        private void SearchTextStyle()
        {
            try
            {
                _FormSearchTarget formSearchTarget = new _FormSearchTarget();
                if (formSearchTarget.ShowDialog() == DialogResult.OK)
                {
                    // All spaces are removed from the query, so Road Red searches for RoadRed. A
                    // query made only of spaces does nothing and leaves the list untouched.
                    string strTextStyleName = formSearchTarget.SearchTarget.Replace(" ", string.Empty);
                    if (strTextStyleName.Length > 0)
                    {
                        // The list is cleared first so that it shows only the matches, which are
                        // drawn one by one.
                        m_listViewTextStyles.Items.Clear();
                        // AllPatch selects exact whole-name matching, and otherwise any file name
                        // that contains the query matches; both comparisons are case-sensitive.
                        bool bAllPath = formSearchTarget.AllPatch;
                        // Every path in m_listTextStyleFilePath is scanned, whichever tree folder
                        // is selected.
                        for (int i = 0; i < m_listTextStyleFilePath.Count; i++)
                        {
                            string strTextStyle = Path.GetFileNameWithoutExtension(m_listTextStyleFilePath[i]);
                            TextStyle textStyle = new TextStyle();
                            if (bAllPath)
                            {
                                // The file is read and parsed only after its name matches, because
                                // && short-circuits, and files whose XML FromXML rejects are left
                                // out of the results.
                                if (strTextStyle.Equals(strTextStyleName) && textStyle.FromXML(File.ReadAllText(m_listTextStyleFilePath[i])))
                                {
                                    DrawTextStyleImage(m_listTextStyleFilePath[i], textStyle);
                                }
                            }
                            else
                            {
                                if (strTextStyle.Contains(strTextStyleName) && textStyle.FromXML(File.ReadAllText(m_listTextStyleFilePath[i])))
                                {
                                    DrawTextStyleImage(m_listTextStyleFilePath[i], textStyle);
                                }
                            }
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 针对新建或粘贴文件夹或组时一些检查项
        /// 1、相同级别的文件夹不能同名
        /// 2、不能复制在自己的子文件夹中 
        /// </summary>
        /// <param name="nodeTexts">父节点下的所有子节点</param>
        /// <param name="strNewName">若名字重复那么重新附的新的名字</param>
        /// <param name="nIndex">序号</param>
        private void GetValidGroupname(List<string> nodeTexts, ref string strNewName, int nIndex)
        {
            try
            {
                // The recursion stops as soon as the name is not in the list, so a name that was
                // free from the start comes back unchanged.
                if (nodeTexts.Contains(strNewName))
                {
                    if (nIndex > 0)
                    {
                        // On later rounds the last two characters, the _N added in the round
                        // before, are cut off before the next number is added. With Road and
                        // Road_1 taken, Road first becomes Road_1, is trimmed back to Road, and
                        // then becomes Road_2.
                        strNewName = strNewName.Remove(strNewName.Length - 2, 2);
                    }
                    nIndex++;
                    strNewName = strNewName + "_" + nIndex.ToString();
                    GetValidGroupname(nodeTexts, ref strNewName, nIndex);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 加载本地文本风格文件
        /// </summary>
        /// <param name="rootNodeName">根节点名字</param>
        /// <param name="rootNodeText">根节点文本</param>
        /// <returns></returns>
        private TreeNode OpenTextStyleFile(string rootNodeName, string rootNodeText)
        {
            // Null is returned only if the TreeNode constructor itself fails; a failure later on
            // returns the partly filled node.
            TreeNode treeNode = null;
            try
            {
                treeNode = new TreeNode();
                treeNode.ImageIndex = 0;
                treeNode.SelectedImageIndex = 0;
                // The folder named exactly StyleTemplate is shown with the localized root caption
                // instead of its folder name.
                if (rootNodeText.Equals("StyleTemplate"))
                {
                    //IDS_RootNodeName:自定义风格模板
                    string strRootNode = ControlsResources.String_RootNodeName;
                    rootNodeText = strRootNode;
                }
                treeNode.Text = rootNodeText;
                // rootNodeName is expected to end with a separator, so GetDirectoryName strips
                // only that separator; C:\T\Road\ gives C:\T\Road.
                treeNode.Name = Path.GetDirectoryName(rootNodeName);
                treeNode.ToolTipText = Path.GetDirectoryName(rootNodeName);
                // ScanTextStyleFolder is given the path with its trailing separator and fills in
                // the node's children.
                ScanTextStyleFolder(rootNodeName, treeNode);
                treeNode.Expand();
            }
            catch
            {
            }
            return treeNode;
        }

        /// <summary>
        /// 插入历史记录
        /// </summary>
        private void InsertDropDownItemsInm_toolStripSplitButtonBack0ff(TreeNode treeNode)
        {
            try
            {
                // The history entry shows the node's full tree path and keeps the node itself in
                // Tag.
                m_toolStripMenuItemhistory = new ToolStripMenuItem(treeNode.FullPath);
                m_toolStripMenuItemhistory.Name = treeNode.Name;
                m_toolStripMenuItemhistory.Tag = treeNode;
                // New entries go to the top of the drop-down.
                m_toolStripSplitButtonBack0ff.DropDownItems.Insert(0, m_toolStripMenuItemhistory);
                // Once an insert brings the count to nine, the entry at index 8 is dropped, so the
                // history holds at most eight entries, newest first.
                if (m_toolStripSplitButtonBack0ff.DropDownItems.Count >= 9)
                {
                    m_toolStripSplitButtonBack0ff.DropDownItems.RemoveAt(8);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 预览控件显示风格预览图
        /// </summary>
        private void MapControlPreView(TextStyle textStyle)
        {
            try
            {
                // The sample text AaBb is placed at the map centre, and a red 5 by 5 marker at the
                // same point shows the anchor, so the alignment setting can be seen against it.
                GeoText geoText = new GeoText();
                TextPart textPart = new TextPart("AaBb", m_mapControlPreView.Map.Center);
                geoText.AddPart(textPart);
                geoText.TextStyle = textStyle;
                GeoPoint geoPoint = new GeoPoint(m_mapControlPreView.Map.Center);
                GeoStyle geoStyle = new GeoStyle();
                geoStyle.MarkerSize = new Size2D(5, 5);
                geoStyle.MarkerSymbolID = 0;
                geoStyle.LineColor = System.Drawing.Color.Red;
                geoPoint.Style = geoStyle;
                // Clearing first keeps a single preview; otherwise each call would add another
                // sample on top.
                m_mapControlPreView.Map.TrackingLayer.Clear();
                m_mapControlPreView.Map.TrackingLayer.Add(geoText, "AaBb");
                m_mapControlPreView.Map.TrackingLayer.Add(geoPoint, "innerPoint");
                m_mapControlPreView.Map.Refresh();
                // The local geometries are disposed once they have been added and the map has been
                // refreshed.
                geoText.Dispose();
                geoPoint.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 初始化对齐方式列表
        /// </summary>
        private void FillAlignmentInitialize(ComboBox comboBox)
        {
            try
            {
                // Each entry stores a TextAlignment value as Data together with a localized
                // caption. textStyleInitialize finds the entry to select by comparing Data, so
                // these twelve values are the only alignments it can select.
                ComboBoxItem item = new ComboBoxItem(TextAlignment.TopLeft, ControlsResources.String_TextAlignment_LeftTop);
                comboBox.Items.Add(item);
                item = new ComboBoxItem(TextAlignment.TopCenter, ControlsResources.String_TextAlignment_MidTop);
                comboBox.Items.Add(item);
                item = new ComboBoxItem(TextAlignment.TopRight, ControlsResources.String_TextAlignment_RightTop);
                comboBox.Items.Add(item);
                item = new ComboBoxItem(TextAlignment.BaselineLeft, ControlsResources.String_TextAlignment_LeftBaseline);
                comboBox.Items.Add(item);
                item = new ComboBoxItem(TextAlignment.BaselineCenter, ControlsResources.String_TextAlignment_MidBaseline);
                comboBox.Items.Add(item);
                item = new ComboBoxItem(TextAlignment.BaselineRight, ControlsResources.String_TextAlignment_RightBaseline);
                comboBox.Items.Add(item);
                item = new ComboBoxItem(TextAlignment.BottomLeft, ControlsResources.String_TextAlignment_LeftBottom);
                comboBox.Items.Add(item);
                item = new ComboBoxItem(TextAlignment.BottomCenter, ControlsResources.String_TextAlignment_MidBottom);
                comboBox.Items.Add(item);
                item = new ComboBoxItem(TextAlignment.BottomRight, ControlsResources.String_TextAlignment_RightBottom);
                comboBox.Items.Add(item);
                // The middle row is added last, so the list order is top, baseline, bottom,
                // middle.
                item = new ComboBoxItem(TextAlignment.MiddleLeft, ControlsResources.String_TextAlignment_LeftMid);
                comboBox.Items.Add(item);
                item = new ComboBoxItem(TextAlignment.MiddleCenter, ControlsResources.String_TextAlignment_MidMid);
                comboBox.Items.Add(item);
                item = new ComboBoxItem(TextAlignment.MiddleRight, ControlsResources.String_TextAlignment_RightMid);
                comboBox.Items.Add(item);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 用选中的风格初始化控件
        /// </summary>
        /// <param name="textStyle"></param>
        /// <param name="mapControl"></param>
        private void textStyleInitialize(TextStyle textStyle, MapControl mapControl)
        {
            try
            {
                m_checkBoxBold.Checked = textStyle.Bold;
                m_checkBoxStrikeout.Checked = textStyle.Strikeout;
                m_checkBoxItalic.Checked = textStyle.Italic;
                m_checkBoxUnderline.Checked = textStyle.Underline;
                m_checkBoxShadow.Checked = textStyle.Shadow;
                m_checkBoxFixedSize.Checked = textStyle.IsSizeFixed;
                m_checkBoxOutline.Checked = textStyle.Outline;
                // The transparent box shows the inverse of BackOpaque.
                m_checkBoxTransparent.Checked = !textStyle.BackOpaque;
                m_colorButtonForeColor.Color = textStyle.ForeColor;
                m_colorButtonBackColor.Color = textStyle.BackColor;
                // FindString returns -1 when the font is not in the list, which clears the
                // selection.
                m_comboBoxFontName.SelectedIndex = m_comboBoxFontName.FindString(textStyle.FontName);
                // The size range follows IsSizeFixed of the field m_textStyle. A fixed size allows
                // values above 0 up to 255 times m_heightToSizeRatio; otherwise any value above 0
                // is allowed.
                if (m_textStyle.IsSizeFixed)
                {
                    m_comboBoxFontSize.NumericRangeType = ComboBoxNumeric.RangeType.LeftOpenedRightClosed;
                    m_comboBoxFontSize.MinValue = 0;
                    m_comboBoxFontSize.MaxValue = 255 * m_heightToSizeRatio;
                }
                else
                {
                    m_comboBoxFontSize.NumericRangeType = ComboBoxNumeric.RangeType.BothOpen;
                    m_comboBoxFontSize.MinValue = 0;
                    m_comboBoxFontSize.MaxValue = double.PositiveInfinity;
                }
                // The stored height is converted into a font size using the control returned by
                // GetAvaliableControl and the style's fixed-size flag.
                double doublefontSize = SuperMap.Desktop.CommonToolkit.FontWrap.MapHeightToFontSize(textStyle.FontHeight, GetAvaliableControl(), textStyle.IsSizeFixed);
                // The size is shown rounded to two decimals, so 10.456 appears as 10.46; the
                // height box below uses the unrounded value.
                m_comboBoxFontSize.Value = Math.Round(doublefontSize, 2);
               
                //对齐方式
                foreach (var item in m_comboBoxAlignment.Items)
                {
                    if ((TextAlignment)((ComboBoxItem)item).Data == textStyle.Alignment)
                    {
                        m_comboBoxAlignment.SelectedItem = item;
                        break;
                    }
                }
                // The height shown is the font size divided by m_heightToSizeRatio. A
                // NumericUpDown throws when given a value outside its range, and that ends the
                // method silently with the width and rotation not set.
                m_numericUpDownFontHeight.Value = Convert.ToDecimal(doublefontSize / m_heightToSizeRatio);
                m_numericUpDownFontWidth.Value = Convert.ToDecimal(SuperMap.Desktop.CommonToolkit.FontWrap.MapWidthToFontWidth(textStyle.FontWidth, GetAvaliableControl(), textStyle.IsSizeFixed));
                m_numericUpDownRotation.Value = Convert.ToDecimal(textStyle.Rotation);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 在本地文件夹中添加文本风格模板
        /// </summary>
        /// <param name="templatePath"></param>
        /// <param name="textStyle"></param>
        private void NewTextStyleTemplate(string templatePath, TextStyle textStyle)
        {
            try
            {
                // The style is copied so that the thumbnail settings below do not change the
                // caller's style.
                TextStyle newTextStyle = new TextStyle(textStyle);
                // Rotation 0, width 0, top-left alignment, a fixed size and a height of 6 are
                // forced so that every thumbnail is drawn the same way and differs only in font,
                // colour and effects.
                newTextStyle.Rotation = 0;
                newTextStyle.FontWidth = 0;
                newTextStyle.IsSizeFixed = true;
                newTextStyle.Alignment = TextAlignment.TopLeft;
                if (newTextStyle.FontHeight != 6)
                {
                    newTextStyle.FontHeight = 6;
                }
                // AaBb is drawn at (2, 10) into a 52 by 32 bitmap, the same layout that
                // modifyImage uses.
                Point2D point2D = new Point2D(2, 10);
                TextPart textPart = new TextPart("AaBb", point2D);
                GeoText geotext = new GeoText(textPart, newTextStyle);
                Bitmap bmp = new Bitmap(52, 32);
                Graphics g = Graphics.FromImage(bmp);
                Toolkit.Draw(geotext, new Resources(), g);
                g.Dispose();
                // The bitmap is added to both image lists so that one index is valid in the large
                // and small views; the item takes the last index of the large list.
                m_listViewLargeImageList.Images.Add(bmp);
                m_listViewSmallImageList.Images.Add(bmp);
                int nImageIndex = m_listViewLargeImageList.Images.Count - 1;
                // The caption is the template name stored in the XML, or the file name when none
                // is stored.
                string strTemplateName = GetTemplateName(templatePath);
                ListViewItem item = new ListViewItem(strTemplateName);
                item.ImageIndex = nImageIndex;
                item.Tag = templatePath;
                // The sub-item shows the selected tree node's Text, so a node must be selected;
                // otherwise the exception is swallowed and no item is added.
                item.SubItems.Add(m_treeViewTemplate.SelectedNode.Text);
                m_listViewTextStyles.Items.Add(item);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 修改风格图片
        /// </summary>
        /// <param name="textStyle"></param>
        /// <param name="item"></param>
        private void modifyImage(TextStyle textStyle, ListViewItem item)
        {
            try
            {
                // The thumbnail steps are the same as in NewTextStyleTemplate, except that
                // IsSizeFixed is kept from the style.
                TextStyle newTextStyle = new TextStyle(textStyle);
                newTextStyle.Rotation = 0;
                newTextStyle.FontWidth = 0;
                newTextStyle.Alignment = TextAlignment.TopLeft;
                if (newTextStyle.FontHeight != 6)
                {
                    newTextStyle.FontHeight = 6;
                }
                Point2D point2D = new Point2D(2, 10);
                TextPart textPart = new TextPart("AaBb", point2D);
                GeoText geotext = new GeoText(textPart, newTextStyle);
                Bitmap bmp = new Bitmap(52, 32);
                Graphics g = Graphics.FromImage(bmp);
                Toolkit.Draw(geotext, new Resources(), g);
                g.Dispose();
                // A new image is appended on every call, and the item is pointed at the new last
                // index.
                m_listViewLargeImageList.Images.Add(bmp);
                m_listViewSmallImageList.Images.Add(bmp);
                item.ImageIndex = m_listViewLargeImageList.Images.Count - 1;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 粘贴选中的树节点
        /// </summary>
        private void stickTreeNode()
        {
            // SelectedNode is used without a null check, so a node must be selected before this is
            // called.
            string strNodeName = m_treeViewTemplate.SelectedNode.Name;
            string strCopy = string.Empty;
            // The localized system template caption is mapped back to the folder name
            // SystemTemplate to build the target path; any other copied node keeps its Text as the
            // folder name.
            if (m_strSelectCopyNodeText != ControlsResources.String_SystemTemplate)
            {
                strCopy = strNodeName + "\\" + m_strSelectCopyNodeText;
            }
            else
            {
                strCopy = strNodeName + "\\SystemTemplate";
            }
            TreeNode selectedTreeNode = m_treeViewTemplate.SelectedNode;
            bool bStick = true;
            // Pasting a folder onto itself is refused in the else branch below.
            if (m_strSelectCopyNodeName != strNodeName)
            {
                int nLength = m_strSelectCopyNodeName.Length;
                // A target whose path starts with the copied folder's path is treated as lying
                // inside it, so with C:\T\A copied and C:\T\A\B selected the paste is refused.
                // This check is skipped when the copied node and the target have the same parent.
                if (strNodeName.Length > m_strSelectCopyNodeName.Length && strNodeName.Substring(0, nLength) == m_strSelectCopyNodeName && m_copyStickNode.Parent != selectedTreeNode.Parent)
                {
                    //IDS_CopyTheChildFolder:不能复制在其子文件夹
                    //IDS_PasteWrong:粘贴错误
                    string strInfo = string.Format(ControlsResources.String_ErrorTip_CopyTheChildFolder, m_strSelectCopyNodeText);
                    string strTitle = ControlsResources.String_Tip_PasteWrong;
                    MessageBox.Show(strInfo, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A child with the same Text blocks the paste; with no children NodeStickRelated
                // runs at once.
                if (selectedTreeNode.Nodes.Count > 0)
                {
                    foreach (TreeNode nodeTemp in selectedTreeNode.Nodes)
                    {
                        if (nodeTemp.Text == m_strSelectCopyNodeText)
                        {
                            //IDS_ChildGroupAlreadyExist:子组“{0}”已经存在！
                            //IDS_PasteWrong:粘贴错误
                            string strInfo = string.Format(ControlsResources.String_Tip_ChildGroupAlreadyExist, m_strSelectCopyNodeText);
                            string strTitle = ControlsResources.String_Tip_PasteWrong;
                            MessageBox.Show(strInfo, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            bStick = false;
                            break;
                        }
                    }
                    if (bStick)
                    {
                        NodeStickRelated(strCopy);
                    }
                }
                else
                {
                    NodeStickRelated(strCopy);
                }
            }
            else
            {
                //IDS_CopySameFolder:不能复制在自己本身的文件夹
                //IDS_PasteWrong:粘贴错误
                string strInfo = string.Format(ControlsResources.String_ErrorTip_CopySameFolder, m_strSelectCopyNodeText);
                string strTitle = ControlsResources.String_Tip_PasteWrong;
                MessageBox.Show(strInfo, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

         /// <summary>
        /// 黏贴选中的列表节点
        /// </summary>
        private void stickListViewItem()
        {
            if (m_selectCopyItems != null && m_selectCopyItems.Count > 0)
            {
                foreach (var item in m_selectCopyItems)
                {
                    // The Tag decides the kind of entry: an existing file is pasted as a style
                    // file, an existing directory as a folder, and a Tag that is neither is
                    // skipped.
                    if (File.Exists(item.Tag.ToString()))//xml文件
                    {
                        // Pasting into the node the items were copied from goes to the same-folder
                        // routines, and any other selected node goes to the different-folder
                        // routines.
                        if (m_copyStickNode == m_treeViewTemplate.SelectedNode)
                        {
                            StickFileInSameFolder(item);                                                      
                        }
                        else
                        {
                            StickFileInDifferentFolder(item, m_treeViewTemplate.SelectedNode.Name);
                        }
                    }
                    else if (Directory.Exists(item.Tag.ToString()))//目录
                    {
                        if (m_copyStickNode == m_treeViewTemplate.SelectedNode)
                        {
                            StickFolderInSameFolder(item);
                        }
                        else
                        {
                            StickFolderInDifferentFolder(item);
                        }
                    }
                }
            }
            else
            {
                //IDS_PasteWrong:粘贴错误
                //IDS_SelectPasteObject:请选择要粘贴的文本风格文件或文件夹!
                string strTitle = ControlsResources.String_Tip_PasteWrong;
                string strInfo = ControlsResources.String_Tip_SelectPasteObject;
                MessageBox.Show(strInfo, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 确认文件替换
        /// </summary>
        /// <param name="messageInfo"></param>
        private void ConfirmFileReplace(string messageInfo)
        {
            // The dialog's answer is turned into the shared export flags instead of being
            // returned, and ExportAppointTextStyleFile reads those flags after this call.
            _FormConfirmFileReplace formConfirmFileReplace = new _FormConfirmFileReplace();
            formConfirmFileReplace.Description = messageInfo;
            DialogResult dialogResult = formConfirmFileReplace.ShowDialog();
            switch (dialogResult)
            {
                case System.Windows.Forms.DialogResult.Yes:
                    // Yes means keep both, so the copy gets a numbered name.
                    m_bAll = formConfirmFileReplace.BAll;
                    m_bReplace = false;
                    m_bCoexist = true;
                    break;
                // No means skip: with both flags cleared, the clashing file is not copied.
                case System.Windows.Forms.DialogResult.No:
                    m_bAll = formConfirmFileReplace.BAll;
                    m_bCoexist = false;
                    m_bReplace = false;
                    break;
                // Retry is the replace answer and leads to an overwrite.
                case System.Windows.Forms.DialogResult.Retry:
                    m_bAll = formConfirmFileReplace.BAll;
                    m_bCoexist = false;
                    m_bReplace = true;
                    break;
                // Cancel sets only m_bCancel and leaves m_bAll and the other flags as they were,
                // which stops the remaining items.
                case System.Windows.Forms.DialogResult.Cancel:
                    m_bCancel = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 初始化字高列表
        /// </summary>
        private void FillFontSizeInitialize(ComboBox comboBox)
        {
            try
            {
                // Twenty-four preset sizes are added as strings in ascending order, including 5.5,
                // 6.5 and 7.5.
                string[] strFontInfos = new string[] { "1", "2", "3", "4", "5", "5.5", "6.5", "7.5", "8", "9", "10", "11", "12", "14", "16", "18", "20", "22", "24", "26", "28", "36", "48", "72" };
                foreach (string strInfo in strFontInfos)
                {
                    comboBox.Items.Add(strInfo);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取模板名称
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        private string GetTemplateName(string strPath)
        {
            XmlReader reader = null;
            // This default is returned when the path is neither an existing file nor an existing
            // directory, or when reading the file fails.
            string strTemplateName = "Untitled";

            //对于一个单线程方法，Environment.CurrentDirectory会获取到主程序的Directory，改变目录时不能忘记改回来
            string originalDirectory = Environment.CurrentDirectory;

            // The working directory is set and restored straight away, and the finally block
            // restores it once more, so callers see it unchanged.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Environment.CurrentDirectory = originalDirectory;

            try
            {
                if (File.Exists(strPath))
                {
                    XmlNode rootNode = null;
                    string fileName = Path.GetFullPath(strPath);
                    NameTable nametable = new NameTable();
                    XmlNamespaceManager ns = new XmlNamespaceManager(nametable);
                    // The sml prefix is declared in the parser context so that the name
                    // sml:TemplateName resolves even in files that use the prefix without
                    // declaring it.
                    ns.AddNamespace("sml", "http://www.supermap.com.cn/desktop");
                    XmlParserContext parserCxt = new XmlParserContext(null, ns, null, XmlSpace.None);
                    XmlReaderSettings settingsRead = new XmlReaderSettings();
                    // Fragment conformance relaxes the rule that the input must be a single
                    // well-formed document.
                    settingsRead.ConformanceLevel = ConformanceLevel.Fragment;
                    reader = XmlReader.Create(fileName, settingsRead, parserCxt);
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(reader);
                    // The first child node of the document is taken as the root, and its first
                    // child element named sml:TemplateName holds the template name.
                    rootNode = xmldoc.ChildNodes[0];
                    XmlElement templeteNameNode = (XmlElement)rootNode["sml:TemplateName"];
                    // A missing or empty element falls back to the file name without extension, so
                    // C:\T\Road.xml gives Road.
                    if (templeteNameNode != null && !string.IsNullOrEmpty(templeteNameNode.InnerText))
                    {
                        strTemplateName = templeteNameNode.InnerText;
                    }
                    else
                    {
                        strTemplateName = Path.GetFileNameWithoutExtension(strPath);
                    }
                }
                else if (Directory.Exists(strPath))
                {
                    // For a directory the last path segment is used, for example Road from
                    // C:\T\Road.
                    strTemplateName = Path.GetFileNameWithoutExtension(strPath);
                }
            }
            catch
            {
            }
            finally
            {
                Environment.CurrentDirectory = originalDirectory;

                // The reader is closed here on both success and failure.
                if (reader!=null)
                {
                    reader.Close();
                }
            }
            return strTemplateName;
        }

    }
}
