/*
 * Edits two XML documents from CommonToolkit.MappingSpecificationWrap in one dialog. The first is
 * a nested feature dictionary shown as a checkable tree. The second is a target document whose
 * root children, one per scale level, hold Features and Labels sections. The scale, class and type
 * combo boxes select a key: GetCurrentNodeInfo loads the matching elements into the feature grid
 * and the template list, and GetFeatureByClass then builds the tree, checking IDs already in the
 * grid. Each edit rewrites the affected element from a grid, saves the document at once and calls
 * the wrapper's reload. Many handlers act only while their control has focus, so they ignore
 * events raised by code.
 */
using System;
using System.Collections.Generic;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using System.IO;
using System.Xml;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The form keeps no copy of the edited data beyond its controls. The grids and the template
    /// list are refilled from the documents whenever the scale, class, type or template changes,
    /// and every write reads the grids back. Each method catches its own exceptions and writes only
    /// the stack trace to the application output, so a failure leaves the dialog open and skips the
    /// steps after the failing one.
    /// </summary>
    public class FeatureDictionaryManager : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Path the source dictionary is saved to after a feature is added or deleted through the
        /// tree's context menu.
        /// </summary>
        string m_sourcePath = DataEditorResources.String_FeatureDictionary_SourcePath;// 数据字典
        /// <summary>
        /// Path the target document is saved to; nearly every edit in the dialog saves here
        /// immediately, not only on OK.
        /// </summary>
        string m_targetPath = DataEditorResources.String_FeatureDictionary_TargetPath;// 符号化
        /// <summary>
        /// Directory scanned by GetThemeLabelTemplateName; each file's full path becomes a template
        /// choice and is stored as the TemplatePath attribute of Label elements.
        /// </summary>
        string m_templatePathRoot = DataEditorResources.String_FeatureDictionary_TemplatePathRoot;
        /// <summary>
        /// Taken once when the form is constructed. Its document element's children are the
        /// top-level classes, and they must be in the same order as the class combo box entries,
        /// because AddFeature and the delete command index them by the combo's SelectedIndex.
        /// </summary>
        XmlDocument m_sourceDoc = CommonToolkit.MappingSpecificationWrap.FeatureDictionay;
        /// <summary>
        /// Also taken at construction; the element named root has one child per scale level, so the
        /// scale combo's zero-based Data picks the child by position.
        /// </summary>
        XmlDocument m_targetDoc = CommonToolkit.MappingSpecificationWrap.EmapDisplayStandard;
        /// <summary>
        /// Set only by a right-click on a tree node below the root; the context menu commands and
        /// GetStartGBID read it, so it stays null until the first such click.
        /// </summary>
        TreeNode m_selectedNode;

        /// <summary>
        /// Only builds the controls; data loading and most event wiring wait for the Load event.
        /// </summary>
        public FeatureDictionaryManager()
        {
            InitializeComponent();
        }

        #region 初始化及重置

        /// <summary>
        /// 资源文件界面翻译
        /// </summary>
        private void InitializeResources()
        {
            // Besides translating captions, leaves both filter boxes disabled with the default
            // text until a custom-filter check box is ticked, and builds the two context menus
            // that the designer code does not create.
            try
            {
                this.Text = DataEditorResources.String_FeatureDictionaryManager_Title;
                this.m_groupBoxParamSetting.Text = DataEditorResources.String_FeatureDictionaryManager_ParamSetting;
                this.m_labelLayersGrade.Text = DataEditorResources.String_FeatureDictionaryManager_ScaleGrade;
                this.m_labelFeatureClass.Text = DataEditorResources.String_FeatureDictionaryManager_FeatureClass;
                this.m_labelFeatureType.Text = DataEditorResources.String_FeatureDictionaryManager_FeatureType;
                this.m_labelTemplate.Text = DataEditorResources.String_FeatureDictionaryManager_ThemeLabelTemplate;
                this.m_checkBoxIsUserFilter.Text = DataEditorResources.String_FeatureDictionaryManager_UserFilter;
                this.m_buttonFilter.Text = DataEditorResources.String_FeatureDictionaryManager_SaveFilter;
                this.m_checkBoxUserLabelFilter.Text = DataEditorResources.String_FeatureDictionaryManager_UserFilter;
                this.m_buttonLabelFilter.Text = DataEditorResources.String_FeatureDictionaryManager_SaveFilter;
                this.m_groupBoxResult.Text = DataEditorResources.String_FeatureDictionaryManager_Reslult;
                this.m_columnClassID.HeaderText = DataEditorResources.String_FeatureDictionaryManager_FeatureID;
                this.m_columnName.HeaderText = DataEditorResources.String_FeatureDictionaryManager_FeatureName;
                this.m_columnDelete.HeaderText = DataEditorResources.String_FeatureDictionaryManager_Delete;
                this.m_columnFeatureID.HeaderText = DataEditorResources.String_FeatureDictionaryManager_FeatureID;
                this.m_columnFeatureName.HeaderText = DataEditorResources.String_FeatureDictionaryManager_FeatureName;
                this.m_columnDeleteLabel.HeaderText = DataEditorResources.String_FeatureDictionaryManager_Delete;
                this.m_groupBoxLabels.Text = DataEditorResources.String_FeatureDictionary_LabelFeature;
                this.m_buttonAddLabelTemplate.Text = DataEditorResources.String_FeatureDIctionary_Add;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;

                this.m_richTextBoxFilter.Enabled = false;
                this.m_buttonFilter.Enabled = false;
                this.m_richTextBoxLabelFilter.Enabled = false;
                this.m_buttonLabelFilter.Enabled = false;
                m_richTextBoxFilter.Text = "*";
                m_richTextBoxLabelFilter.Text = "*";

                

                #region 右键菜单

                // The handlers match these items by their text, and NodeMouseClick also reaches
                // them by position: item 0 adds features, item 1 deletes one.
                m_contextMenuStripFeature = new ContextMenuStrip();
                m_contextMenuStripFeature.Items.Add(DataEditorResources.String_FeatureDictionary_AddFeature);
                m_contextMenuStripFeature.Items.Add(DataEditorResources.String_FeatureDictionary_DeleteFeature);

                // Delete and rename entries for the template list;
                // m_contextMenuStripLabelTemplate_ItemClicked tells them apart by text.
                m_contextMenuStripLabelTemplate = new ContextMenuStrip();
                m_contextMenuStripLabelTemplate.Items.Add(DataEditorResources.String_FeatureDictionaryManager_Delete);
                m_contextMenuStripLabelTemplate.Items.Add(DataEditorResources.String_FeatureDictionary_Rename);
                
                #endregion
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is written, not the exception message; every catch in the
                // form logs the same way.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 初始化combobox
        /// </summary>
        private void InitializeCombobox()
        {
            try
            {
                #region 比例尺级别

                // Clearing first keeps the list at twenty entries if the method runs again.
                this.m_comboBoxScaleGrade.Items.Clear();
                for (int i = 1; i <= 20; i++)
                {
                    // Data holds the zero-based position i - 1, while Name shows the one-based
                    // level. Choosing L3 gives Data 2, which selects the third child of the target
                    // root element.
                    this.m_comboBoxScaleGrade.Items.Add(new ComboBoxItem() { Data = i - 1, Name = "L" + i.ToString() });
                }
                // Setting the index raises SelectedIndexChanged, which does nothing here because
                // the handler acts only while the combo box has focus.
                this.m_comboBoxScaleGrade.SelectedIndex = 0;

                #endregion

                #region 要素分类

                // Data holds the single-digit strings "1" to "8". GetFeatureByClass compares them
                // with the first character of each class ID, and the entry order must match the
                // order of the classes in the source dictionary.
                this.m_comboBoxFeatureClass.Items.Clear();
                this.m_comboBoxFeatureClass.Items.Add(new ComboBoxItem { Data = "1", Name = DataEditorResources.String_FeatureClass_BaseLocation });
                this.m_comboBoxFeatureClass.Items.Add(new ComboBoxItem { Data = "2", Name = DataEditorResources.String_FeatureClass_River });
                this.m_comboBoxFeatureClass.Items.Add(new ComboBoxItem { Data = "3", Name = DataEditorResources.String_FeatureClass_SettlementPlaceAndFacilities });
                this.m_comboBoxFeatureClass.Items.Add(new ComboBoxItem { Data = "4", Name = DataEditorResources.String_FeatureClass_Transportation });
                this.m_comboBoxFeatureClass.Items.Add(new ComboBoxItem { Data = "5", Name = DataEditorResources.String_FeatureClass_PipleLine });
                this.m_comboBoxFeatureClass.Items.Add(new ComboBoxItem { Data = "6", Name = DataEditorResources.String_FeatureClass_BoundaryAndPolitical });
                this.m_comboBoxFeatureClass.Items.Add(new ComboBoxItem { Data = "7", Name = DataEditorResources.String_FeatureClass_Landform });
                this.m_comboBoxFeatureClass.Items.Add(new ComboBoxItem { Data = "8", Name = DataEditorResources.String_FeatureClass_VegetationAndSoilProperty });
                this.m_comboBoxFeatureClass.SelectedIndex = 0;

                #endregion

                #region 要素类型

                this.m_comboBoxFeatureType.Items.Clear();
                // Data holds the DatasetType value itself. Its ToString text becomes the
                // GeometryType attribute, and GetCaptionByGeometryType casts it back to pick a
                // one-letter caption.
                this.m_comboBoxFeatureType.Items.Add(new ComboBoxItem { Data = DatasetType.Point, Name = SuperMap.Desktop.Properties.CoreResources.String_GeometryType_GeoPoint });
                this.m_comboBoxFeatureType.Items.Add(new ComboBoxItem { Data = DatasetType.Line, Name = SuperMap.Desktop.Properties.CoreResources.String_GeometryType_GeoLine });
                this.m_comboBoxFeatureType.Items.Add(new ComboBoxItem { Data = DatasetType.Region, Name = SuperMap.Desktop.Properties.CoreResources.String_GeometryType_GeoRegion });
                this.m_comboBoxFeatureType.SelectedIndex = 0;

                #endregion
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消其他节点的check状态
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="tag"></param>
        private void CancelCheckedNode(TreeNode parentNode, string tag)
        {
            // Searches depth first for a checked node whose Tag equals the given ID and unchecks
            // it. The break only ends the scan at the current level, so a parent call goes on to
            // its remaining children. Setting Checked here raises AfterCheck, but that handler
            // does nothing unless the tree has focus, so the caller must remove the grid row
            // itself.
            try
            {
                if (parentNode.Nodes != null && parentNode.Nodes.Count > 0)
                {
                    for (int i = 0; i < parentNode.Nodes.Count; i++)
                    {
                        // Every visited node needs a Tag; a node without one throws, the exception
                        // is logged and the search stops.
                        if (parentNode.Nodes[i].Checked && parentNode.Nodes[i].Tag.ToString().Equals(tag))
                        {
                            parentNode.Nodes[i].Checked = false;
                            break;
                        }
                        else
                        {
                            CancelCheckedNode(parentNode.Nodes[i], tag);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        #endregion

        #region 树形结构

        /// <summary>
        /// 通过类别，绑定要素至树形结构
        /// </summary>
        /// <param name="ID"></param>
        private void GetFeatureByClass(string ID)
        {
            try
            {
                // The tree is rebuilt from scratch each time, so check marks reappear only for IDs
                // that are in the feature grid, which GetCurrentNodeInfo fills beforehand.
                m_treeViewSourceData.Nodes.Clear();
                XmlNode featureClass = null;
                // Each element under CoFeatureDictionary is treated as one class with ClassID and
                // ClassName attributes.
                XmlNode root = m_sourceDoc.SelectSingleNode("CoFeatureDictionary");//根节点
                XmlNodeList childNodes = root.ChildNodes;// CoFeature
                #region 找到相对应类别的那个featureClass

                if (childNodes != null && childNodes.Count > 0)
                {
                    for (int i = 0; i < childNodes.Count; i++)
                    {
                        // Only the first character is compared, so a ClassID starting with "3"
                        // matches class "3"; the first matching element wins.
                        string index = childNodes[i].Attributes["ClassID"].Value.Substring(0, 1);
                        if (ID.Equals(index))
                        {
                            featureClass = childNodes[i];
                            break;
                        }
                    }
                }

                #endregion

                #region 填充树形目录

                if (featureClass != null)
                {
                    // The node text has the form "ClassName(ClassID)"; later handlers split it at
                    // the first "(" to recover the name.
                    TreeNode selectTreeNode = new TreeNode(featureClass.Attributes["ClassName"].Value + "(" + featureClass.Attributes["ClassID"].Value + ")");
                    // The Tag holds the ClassID string that grid rows and the Features section use
                    // as GBID.
                    selectTreeNode.Tag = featureClass.Attributes["ClassID"].Value;
                    // Pre-checks the node when its ID already appears in the feature grid.
                    // AfterCheck ignores changes while the tree is unfocused, so this does not add
                    // the row a second time.
                    if (m_dataGridViewTargetData.Rows != null && m_dataGridViewTargetData.Rows.Count > 0)
                    {
                        for (int i = 0; i < m_dataGridViewTargetData.RowCount; i++)
                        {
                            if (selectTreeNode.Tag.ToString().Equals(m_dataGridViewTargetData[m_columnClassID.Index, i].Value.ToString()))
                            {
                                selectTreeNode.Checked = true;
                                break;
                            }
                        }
                    }
                    m_treeViewSourceData.Nodes.Add(selectTreeNode);
                    // Recursion into the class element starts only when the element has children.
                    if (featureClass.ChildNodes != null && featureClass.ChildNodes.Count > 0 && featureClass.ChildNodes[0].ChildNodes != null)
                    {
                        GetNodeValue(featureClass, m_sourceDoc, selectTreeNode);
                    }
                    m_treeViewSourceData.ExpandAll();

                    #region 设置根节点显示在最顶端

                    // Scrolls the tree back to its root after ExpandAll.
                    m_treeViewSourceData.TopNode = m_treeViewSourceData.Nodes[0];
                    #endregion
                }
                #endregion

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 添加要素
        /// </summary>
        /// <param name="features"></param>
        private void AddFeature(Feature[] features)
        {
            try
            {
                if (features != null && features.Length > 0)
                {
                    int level = m_selectedNode.Level;
                    XmlElement root = m_sourceDoc.DocumentElement;
                    // The class element is taken by the combo box position, not by the ClassID
                    // match used in GetFeatureByClass, so the two agree only while both lists keep
                    // the same order.
                    int index = this.m_comboBoxFeatureClass.SelectedIndex;
                    root = root.ChildNodes[index] as XmlElement;
                    List<int> nodesIndex = new List<int>();
                    // Turns the tree node into the chain of child positions below the class
                    // element. For example, a selected node with Index 4 under a level-1 node with
                    // Index 1 gives [1, 4], so the walk goes to ChildNodes[1].ChildNodes[4]. This
                    // works because GetNodeValue adds tree nodes in the same order as the XML
                    // children.
                    GetNodeIndex(m_selectedNode, ref nodesIndex);
                    if (nodesIndex != null && nodesIndex.Count > 0)
                    {
                        for (int i = 0; i < nodesIndex.Count; i++)
                        {
                            root = root.ChildNodes[nodesIndex[i]] as XmlElement;
                        }
                    }

                    #region 添加要素
                    // Each new feature becomes a CoFeature child with its GB06ID as ClassID; the
                    // caller adds the matching tree nodes afterwards.
                    for (int i = 0; i < features.Length; i++)
                    {
                        XmlElement featureElement = m_sourceDoc.CreateElement("CoFeature");
                        featureElement.SetAttribute("ClassID", features[i].GB06ID);
                        featureElement.SetAttribute("GB92ID", features[i].GB92ID);
                        featureElement.SetAttribute("ClassName", features[i].Name);
                        root.AppendChild(featureElement);
                        // Saving and reloading happen inside the loop, so the file is written once
                        // per added feature.
                        m_sourceDoc.Save(m_sourcePath);
                        CommonToolkit.MappingSpecificationWrap.ReloadFeatureDictionay(); 
                    }
                    #endregion
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 得到节点下标
        /// </summary>
        /// <param name="currentNode"></param>
        /// <param name="nodesIndex"></param>
        private void GetNodeIndex(TreeNode currentNode, ref List<int> nodesIndex)
        {
            try
            {
                // The root tree node at level 0 stands for the class element itself and adds no
                // index, which is why callers start walking from the class element.
                if (currentNode.Level > 0)
                {
                    // Inserting at the front while climbing leaves the list in top-down order.
                    nodesIndex.Insert(0, currentNode.Index);
                    if (currentNode.Parent != null)
                    {
                        GetNodeIndex(currentNode.Parent, ref nodesIndex);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置节点值
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="sourceDoc"></param>
        /// <param name="parentTreeNode"></param>
        private void GetNodeValue(XmlNode parentNode, XmlDocument sourceDoc, TreeNode parentTreeNode)
        {
            try
            {
                // Mirrors the XML children one to one as tree nodes, so tree node indexes equal
                // XML child positions. Every child must carry ClassName and ClassID attributes. A
                // child without them throws on reading Value; the exception is logged and the rest
                // of the subtree is not built.
                XmlNodeList childNodes = parentNode.ChildNodes;
                if (childNodes != null && childNodes.Count > 0)
                {
                    for (int i = 0; i < childNodes.Count; i++)
                    {
                        TreeNode treeNode = new TreeNode(childNodes[i].Attributes["ClassName"].Value + "(" + childNodes[i].Attributes["ClassID"].Value + ")");
                        treeNode.Tag = childNodes[i].Attributes["ClassID"].Value;
                        if (m_dataGridViewTargetData.Rows != null && m_dataGridViewTargetData.Rows.Count > 0)
                        {
                            for (int j = 0; j < m_dataGridViewTargetData.RowCount; j++)
                            {
                                // The same pre-check against the feature grid as for the class
                                // node.
                                if (treeNode.Tag.ToString().Equals(m_dataGridViewTargetData[m_columnClassID.Index, j].Value.ToString()))
                                {
                                    treeNode.Checked = true;
                                    break;
                                }
                            }
                        }
                        parentTreeNode.Nodes.Add(treeNode);
                        if (childNodes[i].ChildNodes != null && childNodes[i].ChildNodes.Count > 0)
                        {
                            // Recurses for each child that has children of its own, so the tree
                            // follows the full depth of the dictionary.
                            GetNodeValue(childNodes[i], sourceDoc, treeNode);
                        }
                        // Repaints the tree after each child is added.
                        m_treeViewSourceData.Refresh();
                    }
                }
                else
                {
                    return;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }



        #endregion

        #region 保存XML

        /// <summary>
        /// 保存模型化至XML（注记模板）
        /// </summary>
        private void UpdateLabelTemplateToXML()
        {
            // Rewrites the checked label template from the label grid. A template must be checked,
            // since CheckedItems[0] throws otherwise; that exception is only logged.
            try
            {
                int scaleIndex = (int)(this.m_comboBoxScaleGrade.SelectedItem as ComboBoxItem).Data;
                string class_ = (string)(this.m_comboBoxFeatureClass.SelectedItem as ComboBoxItem).Data;
                string geoType = (this.m_comboBoxFeatureType.SelectedItem as ComboBoxItem).Data.ToString();
                string templatePath = (string)(this.m_comboBoxTemplate.SelectedItem as ComboBoxItem).Data;
                ListViewItem currentItem =this.m_listViewLabels.CheckedItems[0];
                XmlElement root = m_targetDoc.DocumentElement;
                XmlNode scaleNode = root.ChildNodes[scaleIndex];
                
                // Prefers the element stored in the item's Tag. The fallback takes the Labels
                // child at the item's list position, which matches only while the list shows every
                // Label child in document order.
                XmlElement label = (currentItem.Tag as XmlElement) ?? (scaleNode["Labels"].ChildNodes[currentItem.Index] as XmlElement);
                // RemoveAll drops all attributes and GB children, so the four attributes are set
                // again and the GB list is rebuilt from the grid. A Filter attribute on the
                // element is not kept.
                label.RemoveAll();
                label.SetAttribute("Class", class_);
                label.SetAttribute("GeometryType", geoType);
                // The element takes the template's current list text as its LabelName.
                label.SetAttribute("LabelName",currentItem.Text);
                label.SetAttribute("TemplatePath",templatePath);

                #region 修改要素属性

                // The feature grid's column indexes are used on the label grid. Both grids hold
                // the ID in column 0 and the name in column 1, so they address the same cells.
                int rowCount = m_dataGridViewLabel.RowCount;
                if (rowCount > 0)
                {
                    for (int i = 0; i < rowCount; i++)
                    {
                        string featureID = m_dataGridViewLabel[this.m_columnClassID.Index, i].Value.ToString();//ID
                        string featureName = m_dataGridViewLabel[this.m_columnName.Index, i].Value.ToString();//名称
                        XmlElement gbElement = m_targetDoc.CreateElement("GB");
                        gbElement.SetAttribute("GBID", featureID);
                        gbElement.SetAttribute("Name", featureName);
                        label.AppendChild(gbElement);
                    }
                }
                #endregion

                #region 保存

                // The document is saved once, after all GB elements are added.
                m_targetDoc.Save(m_targetPath);
                CommonToolkit.MappingSpecificationWrap.ReloadEmapDisplayStandard();

                

                #endregion
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 保存修改的注记要素到XML
        /// </summary>
        private void UpdateLabelToXML()
        {
            try
            {
                // The label name joins the scale caption and the first row's feature name, for
                // example "L2_River_注记"; with an empty grid the middle part is empty.
                string vectorLayerName = this.m_dataGridViewLabel.RowCount > 0 ? this.m_dataGridViewLabel[m_columnFeatureName.Index, 0].Value.ToString() : string.Empty;
                string name = string.Format("{0}_{1}_注记", this.m_comboBoxScaleGrade.Text, vectorLayerName);
                
                int scaleIndex = (int)(this.m_comboBoxScaleGrade.SelectedItem as ComboBoxItem).Data;
                string class_ = (string)(this.m_comboBoxFeatureClass.SelectedItem as ComboBoxItem).Data;
                string geoType = (this.m_comboBoxFeatureType.SelectedItem as ComboBoxItem).Data.ToString();
                string templatePath = (string)(this.m_comboBoxTemplate.SelectedItem as ComboBoxItem).Data;

                // The row count chooses the action: above zero, the Label element is rewritten or
                // created; at zero, the matching element is removed.
                int count = this.m_dataGridViewLabel.RowCount;

                XmlElement root = m_targetDoc.DocumentElement;
                XmlNode scaleNode = root.ChildNodes[scaleIndex];
                XmlElement labels = scaleNode["Labels"] as XmlElement;

                //定位模板节点
                bool isLocation = false;
                // Scans the Labels children in order and acts on the first match only.
                if (labels != null && labels.ChildNodes != null && labels.ChildNodes.Count > 0)
                {
                    for (int i = 0; i < labels.ChildNodes.Count; i++)
                    {
                        XmlNode currentNode = labels.ChildNodes[i];
                        // The checked template's Label element is used when there is one;
                        // otherwise the Label element is found by TemplatePath alone. Class and
                        // GeometryType are not compared here.
                        XmlNode checkedLabel = m_listViewLabels.CheckedItems.Count > 0 ? m_listViewLabels.CheckedItems[0].Tag as XmlNode : null;
                        if (checkedLabel != null ? currentNode == checkedLabel : currentNode.Attributes["TemplatePath"].Value.Equals(templatePath))
                        {
                            isLocation = true;
                            if (count > 0)
                            {
                                // Clears the element and sets its attributes, saves, then adds one
                                // GB element per grid row; the document is saved again after the
                                // branch.
                                currentNode.RemoveAll();
                                (currentNode as XmlElement).SetAttribute("Class", class_);
                                (currentNode as XmlElement).SetAttribute("GeometryType", geoType);
                                (currentNode as XmlElement).SetAttribute("LabelName", name);
                                (currentNode as XmlElement).SetAttribute("TemplatePath", templatePath);
                                m_targetDoc.Save(m_targetPath); 
                                CommonToolkit.MappingSpecificationWrap.ReloadEmapDisplayStandard();
                                #region 添加新GB内容

                                for (int j = 0; j < count; j++)
                                {
                                    string gbid = m_dataGridViewLabel[this.m_columnClassID.Index, j].Value.ToString();
                                    string gbname = m_dataGridViewLabel[this.m_columnName.Index, j].Value.ToString();
                                    XmlElement gb = m_targetDoc.CreateElement("GB");
                                    gb.SetAttribute("GBID", gbid);
                                    gb.SetAttribute("Name", gbname);
                                    // labels.ChildNodes[i] is the same element as currentNode.
                                    labels.ChildNodes[i].AppendChild(gb);
                                }

                                #endregion 
                            }
                            else
                            {
                                // An empty grid removes the whole Label element. Nothing is added
                                // afterwards, because the creation check below also needs rows.
                                labels.RemoveChild(labels.ChildNodes[i]);
                            }
                            // Saves after either branch; the break leaves later Label elements
                            // with the same template untouched.
                            m_targetDoc.Save(m_targetPath); 
                            CommonToolkit.MappingSpecificationWrap.ReloadEmapDisplayStandard();
                            break;
                        }
                    }
                }

                // When no Label element matched and rows exist, a Labels section is created first
                // if the scale level has none. A new Label with one GB per row is then appended.
                if (!isLocation && count > 0)
                {
                    if (labels == null)
                    {
                        XmlElement labelsNode = m_targetDoc.CreateElement("Labels");
                        root.ChildNodes[scaleIndex].AppendChild(labelsNode);
                        m_targetDoc.Save(m_targetPath); 
                        CommonToolkit.MappingSpecificationWrap.ReloadEmapDisplayStandard();
                        labels = labelsNode;
                    }
                    XmlElement label = m_targetDoc.CreateElement("Label");
                    label.SetAttribute("Class", class_);
                    label.SetAttribute("GeometryType", geoType);
                    label.SetAttribute("LabelName", name);
                    label.SetAttribute("TemplatePath", templatePath);
                    #region 添加要素属性
                    for (int i = 0; i < count; i++)
                    {
                        string featureID = m_dataGridViewLabel[this.m_columnClassID.Index, i].Value.ToString();//ID
                        string featureName = m_dataGridViewLabel[this.m_columnName.Index, i].Value.ToString();//名称
                        XmlElement gbElement = m_targetDoc.CreateElement("GB");
                        gbElement.SetAttribute("GBID", featureID);
                        gbElement.SetAttribute("Name", featureName);
                        label.AppendChild(gbElement);
                    }
                    #endregion
                    labels.AppendChild(label);
                    m_targetDoc.Save(m_targetPath); 
                    CommonToolkit.MappingSpecificationWrap.ReloadEmapDisplayStandard();
                }
            }

            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 保存修改的要素到XML
        /// </summary>
        private void UpdateFeatureToXML()
        {
            // Writes the feature grid into the target document as the Feature element for the
            // selected scale, class and geometry type. Depending on the grid and on existing
            // elements, it creates, rewrites or removes that element.
            try
            {
                // The Feature name joins the scale caption, the class caption and the one-letter
                // type, for example "L1_<class caption>_P" for the point type.
                string name = string.Format("{0}_{1}_{2}", this.m_comboBoxScaleGrade.Text, this.m_comboBoxFeatureClass.Text, this.GetCaptionByGeometryType((DatasetType)(this.m_comboBoxFeatureType.SelectedItem as ComboBoxItem).Data));
                int scaleIndex = (int)(this.m_comboBoxScaleGrade.SelectedItem as ComboBoxItem).Data;
                string class_ = (string)(this.m_comboBoxFeatureClass.SelectedItem as ComboBoxItem).Data;
                string geoType = (this.m_comboBoxFeatureType.SelectedItem as ComboBoxItem).Data.ToString();
                int count = this.m_dataGridViewTargetData.RowCount;

                // The document element must be named root; otherwise SelectSingleNode returns null
                // and the next line throws.
                XmlNode root = m_targetDoc.SelectSingleNode("root");
                // Null when the scale level has no Features section yet; the creation branch below
                // handles that case.
                XmlNode scaleNode = root.ChildNodes[scaleIndex]["Features"];

                //定位节点是否存在
                bool isLocation = false;
                if (scaleNode != null && scaleNode.ChildNodes != null && scaleNode.ChildNodes.Count > 0)
                {
                    for (int i = 0; i < scaleNode.ChildNodes.Count; i++)
                    {
                        // A Feature element is identified by its GeometryType and Class pair, and
                        // only the first such element is used.
                        if (scaleNode != null && scaleNode.ChildNodes[i].Attributes["GeometryType"].Value.Equals(geoType) && scaleNode.ChildNodes[i].Attributes["Class"].Value.Equals(class_))
                        {
                            isLocation = true;
                            if (count > 0)
                            {
                                // The same clear-and-rebuild pattern as for labels: the attributes
                                // are set again, the document is saved, then one GB element is
                                // added per grid row.
                                scaleNode.ChildNodes[i].RemoveAll();
                                (scaleNode.ChildNodes[i] as XmlElement).SetAttribute("Class", class_);
                                (scaleNode.ChildNodes[i] as XmlElement).SetAttribute("GeometryType", geoType);
                                (scaleNode.ChildNodes[i] as XmlElement).SetAttribute("FeatureName", name);
                                m_targetDoc.Save(m_targetPath);
                                #region 添加新GB内容

                                for (int j = 0; j < count; j++)
                                {
                                    string gbid = m_dataGridViewTargetData[this.m_columnClassID.Index, j].Value.ToString();
                                    string gbname = m_dataGridViewTargetData[this.m_columnName.Index, j].Value.ToString();
                                    XmlElement gb = m_targetDoc.CreateElement("GB");
                                    gb.SetAttribute("GBID", gbid);
                                    gb.SetAttribute("Name", gbname);
                                    scaleNode.ChildNodes[i].AppendChild(gb);
                                }

                                #endregion 
                            }
                            else if (!this.m_checkBoxIsUserFilter.Checked)
                            {
                                // An empty grid removes the whole Feature element for this class
                                // and geometry type instead of leaving an empty one, unless the
                                // custom filter is in use, whose element holds the saved filter.
                                scaleNode.RemoveChild(scaleNode.ChildNodes[i]);
                            }
                            // Saves once more after either branch, including when a filtered
                            // element was left in place.
                            m_targetDoc.Save(m_targetPath);
                            CommonToolkit.MappingSpecificationWrap.ReloadEmapDisplayStandard();
                            break;
                        }
                    }
                }

                // With no matching element and at least one row, creates the Features section if
                // it is missing and appends a new Feature with one GB per row.
                if (!isLocation && count > 0)
                {
                    if (scaleNode == null)
                    {
                        XmlElement featureNode = m_targetDoc.CreateElement("Features");
                        root.ChildNodes[scaleIndex].AppendChild(featureNode);
                        m_targetDoc.Save(m_targetPath);
                        CommonToolkit.MappingSpecificationWrap.ReloadEmapDisplayStandard();
                        scaleNode = featureNode;
                    }
                    XmlElement feature = m_targetDoc.CreateElement("Feature");
                    feature.SetAttribute("Class", class_);
                    feature.SetAttribute("GeometryType", geoType);
                    feature.SetAttribute("FeatureName", name);
                    #region 添加要素属性
                    for (int i = 0; i < count; i++)
                    {
                        string featureID = m_dataGridViewTargetData[this.m_columnClassID.Index, i].Value.ToString();//ID
                        string featureName = m_dataGridViewTargetData[this.m_columnName.Index, i].Value.ToString();//名称
                        XmlElement gbElement = m_targetDoc.CreateElement("GB");
                        gbElement.SetAttribute("GBID", featureID);
                        gbElement.SetAttribute("Name", featureName);
                        feature.AppendChild(gbElement);
                    }
                    #endregion
                    scaleNode.AppendChild(feature);
                    m_targetDoc.Save(m_targetPath);
                    CommonToolkit.MappingSpecificationWrap.ReloadEmapDisplayStandard();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region Labels附加命令

        /// <summary>
        /// 获得Labels的Themes信息
        /// </summary>
        /// <param name="parentNode"></param>
        private void GetCurrenLabelTemplateInfo(XmlNode parentNode)
        {
            // Loads the GB children of one Label element into the label grid, one row per child;
            // each child needs GBID and Name attributes.
            try
            {
                m_dataGridViewLabel.Rows.Clear();
                if (parentNode != null && parentNode.ChildNodes != null && parentNode.ChildNodes.Count > 0)
                {
                    int count = parentNode.ChildNodes.Count;
                    if (count > 0)
                    {
                        // Resets the label filter box to its default text whenever the template
                        // holds GB rows.
                        m_richTextBoxLabelFilter.Text = "*";
                        for (int i = 0; i < count; i++)
                        {
                            this.m_dataGridViewLabel.Rows.Add();
                            this.m_dataGridViewLabel[m_columnFeatureID.Index, i].Value = parentNode.ChildNodes[i].Attributes["GBID"].Value;
                            this.m_dataGridViewLabel[m_columnFeatureName.Index, i].Value = parentNode.ChildNodes[i].Attributes["Name"].Value;
                            (this.m_dataGridViewLabel[m_columnDeleteLabel.Index, i] as DataGridViewLinkCell).Value = DataEditorResources.String_FeatureDictionaryManager_Delete;
                        }
                    }
                    else if (parentNode.Attributes["Filter"] != null)
                    {
                        if (!m_checkBoxUserLabelFilter.Focused && m_checkBoxIsUserFilter.Focused)
                        {
                            this.m_checkBoxUserLabelFilter.Checked = true;
                        }
                        this.m_richTextBoxLabelFilter.Text = parentNode.Attributes["Filter"].Value;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 选中节点的操作

        /// <summary>
        /// 获取当前节点信息
        /// </summary>
        private void GetCurrentNodeInfo()
        {
            // Reloads the feature grid and the template list for the current scale, class, type
            // and template. All three views are cleared first, so rows not yet written to the
            // document are discarded. The tree is not touched here; callers follow this method
            // with GetFeatureByClass so the new grid decides the tree's check marks.
            try
            {
                this.m_dataGridViewTargetData.Rows.Clear();
                this.m_listViewLabels.Items.Clear();
                this.m_dataGridViewLabel.Rows.Clear();
                int scaleIndex = (int)(this.m_comboBoxScaleGrade.SelectedItem as ComboBoxItem).Data;
                string class_ = (string)(this.m_comboBoxFeatureClass.SelectedItem as ComboBoxItem).Data;
                string geoType = (this.m_comboBoxFeatureType.SelectedItem as ComboBoxItem).Data.ToString();
                // Needs a selected template; if the template directory yields no files, this
                // throws and the views stay cleared.
                string templatePath = (this.m_comboBoxTemplate.SelectedItem as ComboBoxItem).Data.ToString();
                int count =0;

                XmlNode root = m_targetDoc.SelectSingleNode("root");

                XmlNode scaleNode = root.ChildNodes[scaleIndex]["Features"];
                XmlNode scaleNode1 = root.ChildNodes[scaleIndex]["Labels"];

                #region 字符串过滤

                // Unchecking raises the check boxes' CheckedChanged handlers, which re-enable the
                // tree and the grids. The filter handler reloads only while it has focus, so this
                // does not recurse.
                m_checkBoxIsUserFilter.Checked = false;
                m_checkBoxUserLabelFilter.Checked = false;

                if (scaleNode != null && scaleNode.ChildNodes != null && scaleNode.ChildNodes.Count > 0)
                {
                    for (int i = 0; i < scaleNode.ChildNodes.Count; i++)
                    {
                        // The first Feature element for the class and type decides the content.
                        // Its GB children become grid rows; without them, a Filter attribute
                        // switches the dialog to filter mode.
                        if (scaleNode.ChildNodes[i].Attributes["GeometryType"].Value.Equals(geoType) && scaleNode.ChildNodes[i].Attributes["Class"].Value.Equals(class_))
                        {
                            count = scaleNode.ChildNodes[i].ChildNodes.Count;
                            if (count > 0)
                            {
                                m_richTextBoxFilter.Text = "*";
                                for (int j = 0; j < count; j++)
                                {
                                    this.m_dataGridViewTargetData.Rows.Add();
                                    this.m_dataGridViewTargetData[m_columnClassID.Index, j].Value = scaleNode.ChildNodes[i].ChildNodes[j].Attributes["GBID"].Value;
                                    this.m_dataGridViewTargetData[m_columnName.Index, j].Value = scaleNode.ChildNodes[i].ChildNodes[j].Attributes["Name"].Value;
                                    (this.m_dataGridViewTargetData[m_columnDelete.Index, j] as DataGridViewLinkCell).Value = DataEditorResources.String_FeatureDictionaryManager_Delete;
                                }
                            }
                            else if (scaleNode.ChildNodes[i].Attributes["Filter"] != null)
                            {
                                // When the user has just unticked this box, the box has focus.
                                // Leaving it unticked keeps the reload started by that click from
                                // turning filter mode back on.
                                if (!m_checkBoxIsUserFilter.Focused)
                                {
                                    this.m_checkBoxIsUserFilter.Checked = true;
                                }
                                this.m_richTextBoxFilter.Text = scaleNode.ChildNodes[i].Attributes["Filter"].Value;
                            }
                            break;
                        }
                    }
                }

                #endregion

                #region Labels

                // Lists only the Label elements whose class, type and template path all match.
                // Each list item keeps its element in Tag for later edits.
                if (scaleNode1 != null && scaleNode1.ChildNodes != null && scaleNode1.ChildNodes.Count > 0)
                {
                    // BeginUpdate and EndUpdate suppress repainting while the items are added.
                    m_listViewLabels.BeginUpdate();
                    for (int i = 0; i < scaleNode1.ChildNodes.Count; i++)
                    {
                        if (scaleNode1.ChildNodes[i].Attributes["GeometryType"].Value.Equals(geoType) && scaleNode1.ChildNodes[i].Attributes["Class"].Value.Equals(class_) && scaleNode1.ChildNodes[i].Attributes["TemplatePath"].Value.Equals(templatePath))
                        {
                            AddItemToListView(scaleNode1.ChildNodes[i].Attributes["LabelName"].Value, scaleNode1.ChildNodes[i]);
                        }
                    }
                    m_listViewLabels.EndUpdate();
                    m_listViewLabels.Refresh();
                }

                #endregion

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 通过几何对象类型，获得几何对象的简捷名称
        /// </summary>
        /// <param name="type">几何对象类型</param>
        /// <returns>几何对象的简捷名称</returns>
        private string GetCaptionByGeometryType(DatasetType type)
        {
            // Returns "P", "L" or "R" for the three types offered in the type combo box, and an
            // empty string for any other value. An empty string leaves the last part of generated
            // names empty.
            string caption = string.Empty;
            switch (type)
            {
                case DatasetType.Point:
                    caption = "P";
                    break;

                case DatasetType.Line:
                    caption = "L";
                    break;

                case DatasetType.Region:
                    caption = "R";
                    break;
            }
            return caption;
        }

        /// <summary>
        /// 获得专题标注模板
        /// </summary>
        private void GetThemeLabelTemplateName()
        {
            try
            {
                // Lists only the files directly in the directory, not those in subfolders.
                string[] fileName = Directory.GetFiles(m_templatePathRoot);
                foreach (string filePath in fileName)
                {
                    string name = Path.GetFileNameWithoutExtension(filePath);
                    // The file named LabelDictionary, whatever its extension, is left out of the
                    // choices.
                    if (!name.Equals("LabelDictionary"))
                        this.m_comboBoxTemplate.Items.Add(new ComboBoxItem { Data = filePath, Name = name });
                }
                if (m_comboBoxTemplate.Items != null && m_comboBoxTemplate.Items.Count > 0)
                {
                    // Selecting the first template raises m_comboBoxTemplate_SelectedIndexChanged.
                    // That handler is not focus-guarded, so GetCurrentNodeInfo runs here, which is
                    // why the Load handler fills the other combo boxes before calling this method.
                    m_comboBoxTemplate.SelectedIndex = 0;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 判定按钮可用性
        /// </summary>
        private void CheckButtonAddLabelEnabled()
        {
            // The add button needs a checked template; the delete button also needs label rows.
            // When called from the ItemCheck handler, CheckedItems still shows the state before
            // the change, because ListView raises ItemCheck before applying it.
            try
            {
                if (m_listViewLabels.CheckedItems == null || m_listViewLabels.CheckedItems.Count <= 0)
                {
                    m_buttonAddLabel.Enabled = false;
                    m_buttonDeleteLabel.Enabled = false;
                }
                else
                {
                    this.m_buttonAddLabel.Enabled = true;
                    if (this.m_dataGridViewLabel.RowCount > 0)
                    {
                        m_buttonDeleteLabel.Enabled = true;
                    }
                    else
                    {
                        m_buttonDeleteLabel.Enabled = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 得到自增GBID值
        /// </summary>
        /// <returns></returns>
        private string GetStartGBID()
        {
            // Suggests the next ID under the right-clicked node. If the node has children, the
            // result is one more than the last child's Tag; otherwise it is one more than the
            // node's own Tag. For example, a last child tagged "120" gives "121", and a childless
            // node tagged "300" gives "301". A Tag that is not a number leaves startIndex at 0, so
            // "0" is returned.
            int startIndex = 0;
            try
            {
                TreeNode selectNode = (TreeNode)m_selectedNode;
                if (selectNode.Nodes != null && selectNode.Nodes.Count > 0)
                {
                    startIndex = Convert.ToInt32(selectNode.Nodes[selectNode.Nodes.Count - 1].Tag as string) + 1;
                }
                else
                {
                    startIndex = Convert.ToInt32((selectNode.Tag as string)) + 1;
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return startIndex.ToString();
        }

        /// <summary>
        /// 添加Theme
        /// </summary>
        private void AddLabelTemplate()
        {
            try
            {
                // Appends a new Label element for the current class, type and template, named
                // after the scale level, for example "L4_注记".
                int scaleIndex = (int)(this.m_comboBoxScaleGrade.SelectedItem as ComboBoxItem).Data;
                string name = string.Format("{0}_注记", this.m_comboBoxScaleGrade.Text);
                string class_ = (string)(this.m_comboBoxFeatureClass.SelectedItem as ComboBoxItem).Data;
                string geoType = (this.m_comboBoxFeatureType.SelectedItem as ComboBoxItem).Data.ToString();
                string templatePath = (this.m_comboBoxTemplate.SelectedItem as ComboBoxItem).Data as string;
                XmlNode root = m_targetDoc.SelectSingleNode("root");
                XmlNode scaleNode = root.ChildNodes[scaleIndex];
                XmlNode labelsNode = scaleNode["Labels"];
                if (labelsNode != null)
                {
                    XmlElement labelNode = m_targetDoc.CreateElement("Label");
                    labelNode.SetAttribute("Class", class_);
                    labelNode.SetAttribute("GeometryType", geoType);
                    // The Filter attribute is taken from the feature filter box.
                    labelNode.SetAttribute("Filter", m_richTextBoxFilter.Text);
                    labelNode.SetAttribute("LabelName", name);
                    labelNode.SetAttribute("TemplatePath", templatePath);
                    labelsNode.AppendChild(labelNode);
                    m_targetDoc.Save(m_targetPath);
                    CommonToolkit.MappingSpecificationWrap.ReloadEmapDisplayStandard();
                    // The new list item holds the new element in Tag, so later rename and delete
                    // act on it directly.
                    AddItemToListView(name,labelNode);
                }
                else
                {
                    // With no Labels section, creates and saves one, then calls this method again.
                    // The second call finds the section, so the recursion goes only one level
                    // deep.
                    XmlElement labelsElement = m_targetDoc.CreateElement("Labels");
                    scaleNode.AppendChild(labelsElement);
                    m_targetDoc.Save(m_targetPath);
                    CommonToolkit.MappingSpecificationWrap.ReloadEmapDisplayStandard();
                    AddLabelTemplate();
                }

            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除一个标注模板节点
        /// </summary>
        /// <param name="node"></param>
        private void DeleteNodeFormXML(XmlNode node)
        {
            try
            {
                // Needs a selected item; its index is used only when the node argument is null.
                ListViewItem item =m_listViewLabels.SelectedItems[0];
                int scaleIndex = (int)(this.m_comboBoxScaleGrade.SelectedItem as ComboBoxItem).Data;

                XmlNode root = m_targetDoc.SelectSingleNode("root");
                XmlNode scaleNode = root.ChildNodes[scaleIndex];
                XmlNode themes = scaleNode["Labels"];
                // The given node, usually the item's Tag, is removed from the Labels section of
                // the current scale level.
                themes.RemoveChild(node ?? themes.ChildNodes[item.Index]);
                m_targetDoc.Save(m_targetPath);
                CommonToolkit.MappingSpecificationWrap.ReloadEmapDisplayStandard();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加一个Item
        /// </summary>
        /// <param name="text"></param>
        /// <param name="node"></param>
        private void AddItemToListView(string text,XmlNode node)
        {
            try
            {
                // The XML element stored in Tag is what rename, delete and template checking
                // operate on.
                ListViewItem item = new ListViewItem(text);
                item.Tag = node;
                m_listViewLabels.Items.Add(item);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 保存字符串属性过滤
        /// </summary>
        /// <param name="nodeType">Labels或者Features</param>
        private void AddFilterAttributes(string nodeType)
        {
            // Saves the text of the feature or label filter box as a Filter attribute, replacing
            // the ID list of the matching element.
            try
            {
                // Two names are built because Feature and Label elements use different naming, for
                // example "L1_<class>_P" for features and "L1_注记" for labels.
                string name=string.Format("{0}_{1}_{2}", this.m_comboBoxScaleGrade.Text, this.m_comboBoxFeatureClass.Text, this.GetCaptionByGeometryType((DatasetType)(this.m_comboBoxFeatureType.SelectedItem as ComboBoxItem).Data));
                string _name = string.Format("{0}_注记", this.m_comboBoxScaleGrade.Text);
                int scaleIndex = (int)(this.m_comboBoxScaleGrade.SelectedItem as ComboBoxItem).Data;
                string class_ = (string)(this.m_comboBoxFeatureClass.SelectedItem as ComboBoxItem).Data;
                string geoType = (this.m_comboBoxFeatureType.SelectedItem as ComboBoxItem).Data.ToString();
                string templatePath = (this.m_comboBoxTemplate.SelectedItem as ComboBoxItem).Data as string;
                // Selects which filter box supplies the text for a newly created element.
                string filterText = nodeType.Equals("Labels") ? m_richTextBoxLabelFilter.Text : m_richTextBoxFilter.Text;

                XmlNode root = m_targetDoc.SelectSingleNode("root");
                // nodeType must be "Features" or "Labels", the names of the section elements under
                // each scale level.
                XmlNode scaleNode = root.ChildNodes[scaleIndex][nodeType];
                bool isLocation = false;
                #region Features
                if (nodeType.Equals("Features"))
                {
                    if (scaleNode != null && scaleNode.ChildNodes != null && scaleNode.ChildNodes.Count > 0)
                    {
                        for (int i = 0; i < scaleNode.ChildNodes.Count; i++)
                        {
                            // Matches the same way as UpdateFeatureToXML, and only when the filter
                            // box is not empty.
                            if (scaleNode.ChildNodes[i].Attributes["GeometryType"].Value.Equals(geoType) && scaleNode.ChildNodes[i].Attributes["Class"].Value.Equals(class_) && !string.IsNullOrEmpty(m_richTextBoxFilter.Text))
                            {
                                isLocation = true;
                                // RemoveAll drops the GB children, so once a filter is saved the
                                // element holds no ID list; GetCurrentNodeInfo then recognises it
                                // by its Filter attribute.
                                scaleNode.ChildNodes[i].RemoveAll();
                                (scaleNode.ChildNodes[i] as XmlElement).SetAttribute("Class", class_);
                                (scaleNode.ChildNodes[i] as XmlElement).SetAttribute("GeometryType", geoType);
                                (scaleNode.ChildNodes[i] as XmlElement).SetAttribute("Filter", m_richTextBoxFilter.Text);
                                (scaleNode.ChildNodes[i] as XmlElement).SetAttribute("FeatureName", name);
                                break;
                            }
                        }
                    }
                }
                #endregion
                #region Labels
                else if (nodeType.Equals("Labels"))
                {
                    if (scaleNode != null && scaleNode.ChildNodes != null && scaleNode.ChildNodes.Count > 0)
                    {
                        for (int i = 0; i < scaleNode.ChildNodes.Count; i++)
                        {
                            // Label elements also match on TemplatePath, so each template keeps
                            // its own filter.
                            if (scaleNode.ChildNodes[i].Attributes["GeometryType"].Value.Equals(geoType) && scaleNode.ChildNodes[i].Attributes["Class"].Value.Equals(class_) && scaleNode.ChildNodes[i].Attributes["TemplatePath"].Value.Equals(templatePath) && !string.IsNullOrEmpty(m_richTextBoxLabelFilter.Text))
                            {
                                isLocation = true;
                                scaleNode.ChildNodes[i].RemoveAll();
                                (scaleNode.ChildNodes[i] as XmlElement).SetAttribute("Class", class_);
                                (scaleNode.ChildNodes[i] as XmlElement).SetAttribute("GeometryType", geoType);
                                (scaleNode.ChildNodes[i] as XmlElement).SetAttribute("Filter", m_richTextBoxLabelFilter.Text);
                                (scaleNode.ChildNodes[i] as XmlElement).SetAttribute("LabelName", _name);
                                (scaleNode.ChildNodes[i] as XmlElement).SetAttribute("TemplatePath", templatePath);
                                break;
                            }
                        }
                    }
                }
                #endregion
                // If nothing matched and there is filter text, the element is created, together
                // with its section if the scale level lacks one.
                if (!isLocation && !string.IsNullOrEmpty(filterText))
                {
                    if (scaleNode == null)
                    {
                        XmlNode currentNode = m_targetDoc.CreateElement(nodeType);
                        root.ChildNodes[scaleIndex].AppendChild(currentNode);
                        m_targetDoc.Save(m_targetPath);
                        scaleNode = currentNode;
                    }

                    // The element name is the section name without its last letter: "Features"
                    // gives "Feature" and "Labels" gives "Label".
                    XmlElement node = m_targetDoc.CreateElement(nodeType.Substring(0, nodeType.Length - 1));
                    node.SetAttribute("Class", class_);
                    node.SetAttribute("GeometryType", geoType);
                    node.SetAttribute("Filter", filterText);
                    if (nodeType.Equals("Labels"))
                    {
                        node.SetAttribute("LabelName", _name);
                        node.SetAttribute("TemplatePath", templatePath);
                    }
                    else if (nodeType.Equals("Features"))
                    {
                        node.SetAttribute("FeatureName", name);
                    }
                    scaleNode.AppendChild(node);
                    
                }
                // Saves even when no element was changed or created.
                m_targetDoc.Save(m_targetPath);
                CommonToolkit.MappingSpecificationWrap.ReloadEmapDisplayStandard();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// 窗体显示后
        /// </summary>
        private void FeatureDictionaryManager_Load(object sender, EventArgs e)
        {
            // The order matters. The combo boxes must be filled before the template list, whose
            // selection runs GetCurrentNodeInfo, and the grid must be filled before
            // GetFeatureByClass pre-checks tree nodes.
            this.InitializeResources();
            this.InitializeCombobox();
            this.GetThemeLabelTemplateName();
            this.GetCurrentNodeInfo();
            this.GetFeatureByClass((m_comboBoxFeatureClass.SelectedItem as ComboBoxItem).Data as string);
            // These handlers are attached only after the initial fill, so the check marks and rows
            // set while loading raise none of them.
            this.m_treeViewSourceData.AfterCheck += new TreeViewEventHandler(m_treeViewSourceData_AfterCheck);
            this.m_dataGridViewTargetData.CellClick += new DataGridViewCellEventHandler(m_dataGridViewTargetData_CellClick);
            this.m_dataGridViewTargetData.CellEndEdit += new DataGridViewCellEventHandler(m_dataGridViewTargetData_CellEndEdit);
            this.m_dataGridViewTargetData.SelectionChanged += new EventHandler(m_dataGridViewTargetData_SelectionChanged);
            this.m_dataGridViewLabel.CellClick += new DataGridViewCellEventHandler(m_dataGridViewLabel_CellClick);
            this.m_dataGridViewLabel.SelectionChanged += new EventHandler(m_dataGridViewLabel_SelectionChanged);

            this.m_treeViewSourceData.NodeMouseClick += new TreeNodeMouseClickEventHandler(m_treeViewSourceData_NodeMouseClick);
            this.m_listViewLabels.MouseClick += new MouseEventHandler(m_listViewLabels_MouseClick);
            this.m_listViewLabels.ItemCheck += new ItemCheckEventHandler(m_listViewLabels_ItemCheck);
            this.m_listViewLabels.AfterLabelEdit += new LabelEditEventHandler(m_listViewLabels_AfterLabelEdit);
            this.m_contextMenuStripFeature.ItemClicked += new ToolStripItemClickedEventHandler(m_contextMenuStripFeature_ItemClicked);
            this.m_contextMenuStripLabelTemplate.ItemClicked += new ToolStripItemClickedEventHandler(m_contextMenuStripLabelTemplate_ItemClicked);
            // Sets the initial state of the label add and delete buttons.
            this.CheckButtonAddLabelEnabled();
        }

        /// <summary>
        /// 编辑item文本后，更新xml
        /// </summary>
        void m_listViewLabels_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            try
            {
                // Reads the selected item, which is the one the rename command started editing.
                ListViewItem item = m_listViewLabels.SelectedItems[0];
                XmlElement label = item.Tag as XmlElement;
                // Label is null when the edit is cancelled; the element is then left as it was.
                if (e.Label != null)
                {
                    // Only LabelName changes; the element keeps its GB children and its other
                    // attributes.
                    label.SetAttribute("LabelName", e.Label);
                    m_targetDoc.Save(m_targetPath);
                    CommonToolkit.MappingSpecificationWrap.ReloadEmapDisplayStandard();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 右键后的
        /// </summary>
        void m_contextMenuStripLabelTemplate_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Items are recognised by their text, so the comparison depends on the same
                // resource strings used when the menu was built.
                if (e.ClickedItem.Text == DataEditorResources.String_FeatureDictionary_Rename)
                {
                    // Starts in-place editing; the result arrives in
                    // m_listViewLabels_AfterLabelEdit.
                    m_listViewLabels.SelectedItems[0].BeginEdit();
                }
                else if (e.ClickedItem.Text == DataEditorResources.String_FeatureDictionaryManager_Delete)
                {
                    if (MessageBox.Show(DataEditorResources.String_FeatureDictionary_IsDelateLabelTemplate, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle()) == System.Windows.Forms.DialogResult.OK)
                    {
                        // The XML element is removed and the file saved first; the list item is
                        // removed afterwards.
                        DeleteNodeFormXML(m_listViewLabels.SelectedItems[0].Tag as XmlNode);
                        m_listViewLabels.Items.Remove(m_listViewLabels.SelectedItems[0]);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Label右键触发
        /// </summary>
        void m_listViewLabels_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
               // Only the right button opens the menu, placed at the selected item's position. A
               // click with nothing selected throws on SelectedItems[0], and the exception is
               // logged.
               if(e.Button==MouseButtons.Right)
               {
                   this.m_contextMenuStripLabelTemplate.Show(m_listViewLabels, m_listViewLabels.SelectedItems[0].Position.X, m_listViewLabels.SelectedItems[0].Position.Y);
               }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 注记模板选中后，绑定dataGridview
        /// </summary>
        void m_listViewLabels_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // CurrentValue is the state before the click, so Unchecked means the item is being
                // checked. Checking one template unchecks the others and loads its GB rows into
                // the label grid.
                if (e.CurrentValue == CheckState.Unchecked)
                {
                    // Each uncheck here raises this handler again with CurrentValue Checked, which
                    // clears the label grid. The grid is filled only after this loop, so those
                    // nested clears do not wipe the new rows.
                    for (int i = 0; i < m_listViewLabels.Items.Count; i++)
                    {
                        if (i != e.Index && m_listViewLabels.Items[i].Checked)
                        {
                            m_listViewLabels.Items[i].Checked = false;
                        }
                    }
                    GetCurrenLabelTemplateInfo(m_listViewLabels.Items[e.Index].Tag as XmlNode);
                }
                else if(e.CurrentValue==CheckState.Checked)
                {
                    // Unchecking the checked template empties the label grid.
                    this.m_dataGridViewLabel.Rows.Clear();
                }
                CheckButtonAddLabelEnabled();
            }

            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 要素右键 添加要素和删除要素
        /// </summary>
        void m_contextMenuStripFeature_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Add opens GeoFeatureAdd with the suggested start ID and the node's name. It then
                // writes the returned features to the dictionary and adds matching tree nodes
                // under the selected node.
                if (e.ClickedItem.Text == DataEditorResources.String_FeatureDictionary_AddFeature)
                {
                    string startGBID = this.GetStartGBID();
                    // The name is the node text up to the first "(", so "River(120)" gives
                    // "River".
                    int i = m_selectedNode.Text.ToString().IndexOf("(");//获取‘（’的下标
                    string sourceFeatureName = m_selectedNode.Text.Substring(0, i);

                    GeoFeatureAdd geoFeatureAdd = new GeoFeatureAdd(startGBID, sourceFeatureName);
                    if (geoFeatureAdd.ShowDialog() == DialogResult.OK)
                    {
                        this.AddFeature(geoFeatureAdd.Features.ToArray());
                        if (geoFeatureAdd.Features != null && geoFeatureAdd.Features.Count > 0)
                        {
                            List<Feature> features = geoFeatureAdd.Features;
                            for (int j = 0; j < geoFeatureAdd.Features.Count; j++)
                            {
                                // New tree nodes use the same "Name(ID)" text and ID Tag as the
                                // nodes built from the XML. They are appended last, matching the
                                // CoFeature elements appended at the end of the same parent.
                                TreeNode node = new TreeNode() { Text = string.Format("{0}({1})", features[j].Name, features[j].GB06ID), Tag = features[j].GB06ID };
                                m_selectedNode.Nodes.Add(node);
                            }
                            m_treeViewSourceData.TopNode = m_treeViewSourceData.TopNode;
                            m_treeViewSourceData.Refresh();
                        }
                    }
                   
                }
                else if (e.ClickedItem.Text == DataEditorResources.String_FeatureDictionary_DeleteFeature)
                {
                    // Delete follows the same index path as AddFeature, from the class element
                    // down to the selected node's element, and removes that element from its
                    // parent.
                    XmlNode root = m_sourceDoc.DocumentElement;
                    int index = this.m_comboBoxFeatureClass.SelectedIndex;
                    root = root.ChildNodes[index];
                    List<int> nodesIndex = new List<int>();
                    GetNodeIndex(m_selectedNode, ref nodesIndex);
                    // Walks to the parent of the target, then takes the target by the last index.
                    // The menu disables delete at level 1, so the path has at least two entries.
                    for (int i = 0; i < nodesIndex.Count - 1; i++)
                    {
                        root = root.ChildNodes[nodesIndex[i]];
                    }
                    root = root.ChildNodes[nodesIndex[nodesIndex.Count - 1]];
                    root.ParentNode.RemoveChild(root);
                    // The file is saved and the tree node removed after the XML element, keeping
                    // tree indexes and XML positions in step for later path walks.
                    m_sourceDoc.Save(m_sourcePath);
                    CommonToolkit.MappingSpecificationWrap.ReloadFeatureDictionay(); 
                    m_selectedNode.Remove();
                    m_treeViewSourceData.TopNode = m_treeViewSourceData.TopNode;
                    m_treeViewSourceData.Refresh();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 右键树形结构，弹出菜单
        /// </summary>
        void m_treeViewSourceData_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The root node, which stands for the whole class, gets no menu.
                    if (e.Node.Level > 0)
                    {
                        m_selectedNode = e.Node;
                        e.Node.ContextMenuStrip = m_contextMenuStripFeature;
                        // Level-1 nodes, the direct children of the class, cannot be deleted from
                        // here.
                        if (e.Node.Level == 1)
                        {
                            m_contextMenuStripFeature.Items[1].Enabled = false;

                        }
                        else
                        {
                            m_contextMenuStripFeature.Items[1].Enabled = true;
                        }
                        // Adding is offered only when the node's numeric ID is a multiple of 10,
                        // for example 120 but not 121. A non-numeric Tag throws here, and the
                        // exception is logged.
                        if (Convert.ToInt32(e.Node.Tag.ToString()) % 10 == 0)
                        {
                            m_contextMenuStripFeature.Items[0].Enabled = true;
                        }
                        else
                        {
                            m_contextMenuStripFeature.Items[0].Enabled = false;
                        }
                        // Show is called without a position.
                        e.Node.ContextMenuStrip.Show();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 注记DataGridView被选中,灰化删除按钮
        /// </summary>
        void m_dataGridViewLabel_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Delete is allowed whenever label rows are selected.
                if (m_dataGridViewLabel.SelectedRows != null && m_dataGridViewLabel.SelectedRows.Count > 0)
                {
                    this.m_buttonDeleteLabel.Enabled = true;
                }
                else
                {
                    this.m_buttonDeleteLabel.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 要素DataGrid被选中
        /// </summary>
        void m_dataGridViewTargetData_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Moving rows to the label grid is tied to a selection in the feature grid.
                if (m_dataGridViewTargetData.SelectedRows != null && m_dataGridViewTargetData.SelectedRows.Count > 0)
                {
                    this.m_buttonAddLabel.Enabled = true;
                }
                else
                {
                    this.m_buttonAddLabel.Enabled = false;
                }
            }

            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 单击删除当前注记属性
        /// </summary>
        void m_dataGridViewLabel_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex -1 is the header row. Only clicks in the delete link column remove a
                // row; the remaining rows are then written back through UpdateLabelToXML.
                if (e.ColumnIndex == m_columnDeleteLabel.Index && e.RowIndex != -1)
                {
                    m_dataGridViewLabel.Rows.Remove(m_dataGridViewLabel.Rows[e.RowIndex]);
                    this.UpdateLabelToXML();
                }
            }

            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 退出输入后，更新数据
        /// </summary>
        void m_dataGridViewTargetData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only the name column can be edited, because the ID column is read-only. An empty
                // value blocks OK and is not written; any other value writes the whole grid back.
                if (this.m_dataGridViewTargetData[e.ColumnIndex, e.RowIndex].Value == null)
                {
                    this.m_dataGridViewTargetData[e.ColumnIndex, e.RowIndex].ErrorText = "要素名称不能为空！";
                    this.m_buttonOK.Enabled = false;
                }
                else
                {
                    this.m_dataGridViewTargetData[e.ColumnIndex, e.RowIndex].ErrorText = string.Empty;
                    this.UpdateFeatureToXML();
                    this.m_buttonOK.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 单击删除当前要素
        /// </summary>
        private void m_dataGridViewTargetData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1 && e.ColumnIndex == this.m_columnDelete.Index)
                {
                    // The ID is read before the row is removed. The matching tree node is
                    // unchecked, either the root itself or a descendant through CancelCheckedNode.
                    // The tree does not have focus here, so AfterCheck leaves the grid alone and
                    // the row is removed explicitly.
                    string id = this.m_dataGridViewTargetData[m_columnClassID.Index, e.RowIndex].Value.ToString();
                    TreeNode child = m_treeViewSourceData.Nodes[0];
                    if(child.Checked && child.Tag.ToString().Equals(id))
                    {
                        child.Checked=false;
                    }
                    else
                    {
                        this.CancelCheckedNode(child, id);
                    }
                    m_dataGridViewTargetData.Rows.Remove(m_dataGridViewTargetData.Rows[e.RowIndex]);
                    UpdateFeatureToXML();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 树形结构改变后，绑定dataGridview
        /// </summary>
        private void m_treeViewSourceData_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Only check changes made by the user count. Checks set by code while the tree is
                // filled, or by CancelCheckedNode, happen while the tree has no focus and are
                // skipped.
                if (m_treeViewSourceData.Focused)
                {
                    if (e.Node.Checked)
                    {
                        // Rows.Add returns the new row's index, which is used to fill its cells.
                        int count = m_dataGridViewTargetData.Rows.Add();
                        m_dataGridViewTargetData[m_columnClassID.Index, count].Value = e.Node.Tag as string;
                        // The name is the node text before the first "(", matching the "Name(ID)"
                        // format of the tree nodes.
                        int index = e.Node.Text.IndexOf("(");//获取‘（’的下标
                        m_dataGridViewTargetData[m_columnName.Index, count].Value = e.Node.Text.Substring(0, index);
                        (this.m_dataGridViewTargetData[m_columnDelete.Index, count] as DataGridViewLinkCell).Value = DataEditorResources.String_FeatureDictionaryManager_Delete;
                    }
                    else
                    {
                        //删除对应的行
                        string id = e.Node.Tag as string;
                        // Removes the rows whose ID equals the node's Tag.
                        for (int i = 0; i < m_dataGridViewTargetData.RowCount; i++)
                        {
                            if (m_dataGridViewTargetData[m_columnClassID.Index, i].Value.ToString().Equals(id))
                            {
                                m_dataGridViewTargetData.Rows.Remove(m_dataGridViewTargetData.Rows[i]);
                            }
                        }
                    }
                    // Every check change is written to the document at once.
                    UpdateFeatureToXML();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 帮助背景的按钮

        /// <summary>
        /// 要素分类更改
        /// </summary>
        private void m_comboBoxFeatureClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The focus test ignores the index changes made by code in InitializeCombobox. The
                // grid is reloaded before the tree so that the new grid decides the tree's check
                // marks.
                if (m_comboBoxFeatureClass.Focused)
                {
                    this.GetCurrentNodeInfo();
                    this.GetFeatureByClass((m_comboBoxFeatureClass.SelectedItem as ComboBoxItem).Data as string);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 比例尺级别
        /// </summary>
        private void m_comboBoxScaleGrade_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The same reload sequence as for the class combo box.
                if (m_comboBoxScaleGrade.Focused)
                {
                    this.GetCurrentNodeInfo();
                    this.GetFeatureByClass((m_comboBoxFeatureClass.SelectedItem as ComboBoxItem).Data as string);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 要素类型
        /// </summary>
        private void m_comboBoxFeatureType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The same reload sequence as for the class combo box.
                if (m_comboBoxFeatureType.Focused)
                {
                    this.GetCurrentNodeInfo();
                    this.GetFeatureByClass((m_comboBoxFeatureClass.SelectedItem as ComboBoxItem).Data as string);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes the feature grid one last time, then sets DialogResult to OK. Errors
                // inside UpdateFeatureToXML are caught there, so the result is set either way.
                this.UpdateFeatureToXML();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 字符串过滤选中后
        /// </summary>
        private void m_checkBoxIsUserFilter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Filter mode disables the tree, the feature grid and the label controls, and
                // enables the filter box and its save button. It also ticks the label filter box,
                // whose own handler then disables the label grid.
                if (m_checkBoxIsUserFilter.Checked)
                {
                    this.m_treeViewSourceData.Enabled = false;
                    this.m_dataGridViewTargetData.Enabled = false;
                    this.m_buttonAddLabel.Enabled = false;
                    this.m_buttonDeleteLabel.Enabled = false;
                    this.m_dataGridViewLabel.Enabled = false;
                    this.m_richTextBoxFilter.Enabled = true;
                    this.m_buttonFilter.Enabled = true;
                    this.m_checkBoxUserLabelFilter.Enabled = true;
                    this.m_checkBoxUserLabelFilter.Checked = true;
                }
                else
                {
                    // Leaving filter mode restores the tree and the grid, and unticks and disables
                    // the label filter box.
                    this.m_treeViewSourceData.Enabled = true;
                    this.m_dataGridViewTargetData.Enabled = true;
                    this.m_richTextBoxFilter.Enabled = false;
                    this.m_buttonFilter.Enabled = false;
                    this.m_checkBoxUserLabelFilter.Checked = false;
                    this.m_checkBoxUserLabelFilter.Enabled = false;
                    // Reloads only when the user unticked the box. When GetCurrentNodeInfo unticks
                    // it by code, reloading here would start that method again.
                    if(m_checkBoxIsUserFilter.Focused)
                    {
                        this.GetCurrentNodeInfo();
                        this.GetFeatureByClass((m_comboBoxFeatureClass.SelectedItem as ComboBoxItem).Data as string);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 要素级别保存过滤
        /// </summary>
        private void m_buttonFilter_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves the feature filter text for the current scale, class and type.
                this.AddFilterAttributes("Features");
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加注记
        /// </summary>
        private void m_buttonAddLabel_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies each selected feature row into the label grid unless its ID is already
                // there; isHad stays true when no existing row matched.
                if (m_dataGridViewTargetData.SelectedRows != null && m_dataGridViewTargetData.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in m_dataGridViewTargetData.SelectedRows)
                    {
                        bool isHad = true;
                        foreach (DataGridViewRow row_ in m_dataGridViewLabel.Rows)
                        {
                            if (row_.Cells[m_columnFeatureID.Index].Value.Equals(row.Cells[this.m_columnClassID.Index].Value))
                            {
                                isHad = false;
                                break;
                            }
                        }

                        if (isHad)
                        {
                            int index = m_dataGridViewLabel.Rows.Add();
                            // Cells are copied by position: 0 is the ID, 1 the name and 2 the
                            // delete link text.
                            this.m_dataGridViewLabel[m_columnFeatureID.Index, index].Value = row.Cells[0].Value;
                            this.m_dataGridViewLabel[m_columnFeatureName.Index, index].Value = row.Cells[1].Value;
                            this.m_dataGridViewLabel[m_columnDeleteLabel.Index, index].Value = row.Cells[2].Value;
                        }
                    }
                }
                // Runs even when no row was selected, so the checked template is rewritten from
                // the grid as it stands.
                this.UpdateLabelTemplateToXML();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除所选的要素
        /// </summary>
        private void m_buttonDeleteLabel_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the selected label rows and writes the rest back; when none remain,
                // UpdateLabelToXML removes the template's Label element.
                if (this.m_dataGridViewLabel.SelectedRows != null && this.m_dataGridViewLabel.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in this.m_dataGridViewLabel.SelectedRows)
                    {
                        this.m_dataGridViewLabel.Rows.Remove(row);
                    }
                    this.UpdateLabelToXML();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更改表达模板后
        /// </summary>
        private void m_comboBoxTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Not guarded by focus, so it also runs when code selects the first template
                // during loading.
                this.GetCurrentNodeInfo();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 注记级别保存过滤
        /// </summary>
        private void m_buttonLabelFilter_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves the label filter text for the current template.
                this.AddFilterAttributes("Labels");
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 注记是否自定义
        /// </summary>
        private void m_checkBoxUserLabelFilter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Label filter mode disables the label grid and its buttons, and enables the label
                // filter box and its save button. Leaving it enables them again whether or not a
                // template is checked.
                if (m_checkBoxUserLabelFilter.Checked)
                {
                    this.m_richTextBoxLabelFilter.Enabled = true;
                    this.m_buttonLabelFilter.Enabled = true;
                    this.m_buttonAddLabel.Enabled = false;
                    this.m_buttonDeleteLabel.Enabled = false;
                    this.m_dataGridViewLabel.Enabled = false;
                }
                else
                {
                    this.m_richTextBoxLabelFilter.Enabled = false;
                    this.m_buttonLabelFilter.Enabled = false;
                    this.m_buttonAddLabel.Enabled = true;
                    this.m_buttonDeleteLabel.Enabled = true;
                    this.m_dataGridViewLabel.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加标注模板
        /// </summary>
        private void m_buttonAddLabelTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds a template entry for the current selection; AddLabelTemplate also creates a
                // missing Labels section.
                this.AddLabelTemplate();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion 帮助背景的按钮

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer's components container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both grids set AllowUserToAddRows to false, so RowCount equals the number of data rows
        /// and the loops that read every row never meet an empty placeholder row. The template list
        /// has check boxes, in-place label editing and single selection, which the ItemCheck,
        /// AfterLabelEdit and context-menu handlers rely on. Cancel only sets DialogResult; edits
        /// already saved to disk stay saved.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_groupBoxParamSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxFeatureType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelFeatureType = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxFeatureClass = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelFeatureClass = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxScaleGrade = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelLayersGrade = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonFilter = new SuperMap.Desktop.UI.UIButton();
            this.m_richTextBoxFilter = new System.Windows.Forms.RichTextBox();
            this.m_checkBoxIsUserFilter = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxResult = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxLabels = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonAddLabelTemplate = new SuperMap.Desktop.UI.UIButton();
            this.m_listViewLabels = new System.Windows.Forms.ListView();
            this.m_buttonLabelFilter = new SuperMap.Desktop.UI.UIButton();
            this.m_richTextBoxLabelFilter = new System.Windows.Forms.RichTextBox();
            this.m_checkBoxUserLabelFilter = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxTemplate = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelTemplate = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonDeleteLabel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonAddLabel = new SuperMap.Desktop.UI.UIButton();
            this.m_dataGridViewLabel = new System.Windows.Forms.DataGridView();
            this.m_columnFeatureID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnFeatureName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDeleteLabel = new System.Windows.Forms.DataGridViewLinkColumn();
            this.m_dataGridViewTargetData = new System.Windows.Forms.DataGridView();
            this.m_columnClassID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDelete = new System.Windows.Forms.DataGridViewLinkColumn();
            this.m_treeViewSourceData = new System.Windows.Forms.TreeView();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxParamSetting.SuspendLayout();
            this.m_groupBoxResult.SuspendLayout();
            this.m_groupBoxLabels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewTargetData)).BeginInit();
            this.SuspendLayout();
            // 
            // m_groupBoxParamSetting
            // 
            this.m_groupBoxParamSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxParamSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxParamSetting.Controls.Add(this.m_comboBoxFeatureType);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelFeatureType);
            this.m_groupBoxParamSetting.Controls.Add(this.m_comboBoxFeatureClass);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelFeatureClass);
            this.m_groupBoxParamSetting.Controls.Add(this.m_comboBoxScaleGrade);
            this.m_groupBoxParamSetting.Controls.Add(this.m_labelLayersGrade);
            this.m_groupBoxParamSetting.Location = new System.Drawing.Point(13, 12);
            this.m_groupBoxParamSetting.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_groupBoxParamSetting.Name = "m_groupBoxParamSetting";
            this.m_groupBoxParamSetting.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_groupBoxParamSetting.Size = new System.Drawing.Size(1213, 69);
            this.m_groupBoxParamSetting.TabIndex = 0;
            this.m_groupBoxParamSetting.TabStop = false;
            this.m_groupBoxParamSetting.Text = "ParamSetting";
            // 
            // m_comboBoxFeatureType
            // 
            this.m_comboBoxFeatureType.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxFeatureType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFeatureType.FormattingEnabled = true;
            this.m_comboBoxFeatureType.Location = new System.Drawing.Point(887, 25);
            this.m_comboBoxFeatureType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_comboBoxFeatureType.Name = "m_comboBoxFeatureType";
            this.m_comboBoxFeatureType.Size = new System.Drawing.Size(171, 23);
            this.m_comboBoxFeatureType.TabIndex = 5;
            this.m_comboBoxFeatureType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFeatureType_SelectedIndexChanged);
            // 
            // m_labelFeatureType
            // 
            this.m_labelFeatureType.AutoSize = true;
            this.m_labelFeatureType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFeatureType.Location = new System.Drawing.Point(771, 28);
            this.m_labelFeatureType.Name = "m_labelFeatureType";
            this.m_labelFeatureType.Size = new System.Drawing.Size(103, 15);
            this.m_labelFeatureType.TabIndex = 4;
            this.m_labelFeatureType.Text = "FeatureType:";
            // 
            // m_comboBoxFeatureClass
            // 
            this.m_comboBoxFeatureClass.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxFeatureClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFeatureClass.FormattingEnabled = true;
            this.m_comboBoxFeatureClass.Location = new System.Drawing.Point(501, 25);
            this.m_comboBoxFeatureClass.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_comboBoxFeatureClass.Name = "m_comboBoxFeatureClass";
            this.m_comboBoxFeatureClass.Size = new System.Drawing.Size(171, 23);
            this.m_comboBoxFeatureClass.TabIndex = 3;
            this.m_comboBoxFeatureClass.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFeatureClass_SelectedIndexChanged);
            // 
            // m_labelFeatureClass
            // 
            this.m_labelFeatureClass.AutoSize = true;
            this.m_labelFeatureClass.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFeatureClass.Location = new System.Drawing.Point(385, 28);
            this.m_labelFeatureClass.Name = "m_labelFeatureClass";
            this.m_labelFeatureClass.Size = new System.Drawing.Size(111, 15);
            this.m_labelFeatureClass.TabIndex = 2;
            this.m_labelFeatureClass.Text = "FeatureClass:";
            // 
            // m_comboBoxScaleGrade
            // 
            this.m_comboBoxScaleGrade.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxScaleGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxScaleGrade.FormattingEnabled = true;
            this.m_comboBoxScaleGrade.Location = new System.Drawing.Point(128, 24);
            this.m_comboBoxScaleGrade.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_comboBoxScaleGrade.Name = "m_comboBoxScaleGrade";
            this.m_comboBoxScaleGrade.Size = new System.Drawing.Size(171, 23);
            this.m_comboBoxScaleGrade.TabIndex = 1;
            this.m_comboBoxScaleGrade.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxScaleGrade_SelectedIndexChanged);
            // 
            // m_labelLayersGrade
            // 
            this.m_labelLayersGrade.AutoSize = true;
            this.m_labelLayersGrade.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLayersGrade.Location = new System.Drawing.Point(11, 28);
            this.m_labelLayersGrade.Name = "m_labelLayersGrade";
            this.m_labelLayersGrade.Size = new System.Drawing.Size(95, 15);
            this.m_labelLayersGrade.TabIndex = 0;
            this.m_labelLayersGrade.Text = "ScaleGrade:";
            // 
            // m_buttonFilter
            // 
            this.m_buttonFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonFilter.Location = new System.Drawing.Point(659, 189);
            this.m_buttonFilter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_buttonFilter.Name = "m_buttonFilter";
            this.m_buttonFilter.Size = new System.Drawing.Size(91, 28);
            this.m_buttonFilter.TabIndex = 8;
            this.m_buttonFilter.Text = "Save";
            this.m_buttonFilter.UseVisualStyleBackColor = true;
            this.m_buttonFilter.Click += new System.EventHandler(this.m_buttonFilter_Click);
            // 
            // m_richTextBoxFilter
            // 
            this.m_richTextBoxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_richTextBoxFilter.Location = new System.Drawing.Point(335, 50);
            this.m_richTextBoxFilter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_richTextBoxFilter.Name = "m_richTextBoxFilter";
            this.m_richTextBoxFilter.Size = new System.Drawing.Size(415, 126);
            this.m_richTextBoxFilter.TabIndex = 7;
            // 
            // m_checkBoxIsUserFilter
            // 
            this.m_checkBoxIsUserFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxIsUserFilter.AutoSize = true;
            this.m_checkBoxIsUserFilter.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsUserFilter.Location = new System.Drawing.Point(335, 25);
            this.m_checkBoxIsUserFilter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_checkBoxIsUserFilter.Name = "m_checkBoxIsUserFilter";
            this.m_checkBoxIsUserFilter.Size = new System.Drawing.Size(109, 19);
            this.m_checkBoxIsUserFilter.TabIndex = 6;
            this.m_checkBoxIsUserFilter.Text = "UserFilter";
            this.m_checkBoxIsUserFilter.UseVisualStyleBackColor = true;
            this.m_checkBoxIsUserFilter.CheckedChanged += new System.EventHandler(this.m_checkBoxIsUserFilter_CheckedChanged);
            // 
            // m_groupBoxResult
            // 
            this.m_groupBoxResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxResult.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResult.Controls.Add(this.m_groupBoxLabels);
            this.m_groupBoxResult.Controls.Add(this.m_buttonLabelFilter);
            this.m_groupBoxResult.Controls.Add(this.m_richTextBoxLabelFilter);
            this.m_groupBoxResult.Controls.Add(this.m_checkBoxUserLabelFilter);
            this.m_groupBoxResult.Controls.Add(this.m_buttonFilter);
            this.m_groupBoxResult.Controls.Add(this.m_comboBoxTemplate);
            this.m_groupBoxResult.Controls.Add(this.m_richTextBoxFilter);
            this.m_groupBoxResult.Controls.Add(this.m_checkBoxIsUserFilter);
            this.m_groupBoxResult.Controls.Add(this.m_labelTemplate);
            this.m_groupBoxResult.Controls.Add(this.m_buttonDeleteLabel);
            this.m_groupBoxResult.Controls.Add(this.m_buttonAddLabel);
            this.m_groupBoxResult.Controls.Add(this.m_dataGridViewLabel);
            this.m_groupBoxResult.Controls.Add(this.m_dataGridViewTargetData);
            this.m_groupBoxResult.Controls.Add(this.m_treeViewSourceData);
            this.m_groupBoxResult.Location = new System.Drawing.Point(13, 85);
            this.m_groupBoxResult.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_groupBoxResult.Name = "m_groupBoxResult";
            this.m_groupBoxResult.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_groupBoxResult.Size = new System.Drawing.Size(1213, 595);
            this.m_groupBoxResult.TabIndex = 1;
            this.m_groupBoxResult.TabStop = false;
            this.m_groupBoxResult.Text = "Result";
            // 
            // m_groupBoxLabels
            // 
            this.m_groupBoxLabels.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxLabels.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLabels.Controls.Add(this.m_buttonAddLabelTemplate);
            this.m_groupBoxLabels.Controls.Add(this.m_listViewLabels);
            this.m_groupBoxLabels.Location = new System.Drawing.Point(795, 21);
            this.m_groupBoxLabels.Name = "m_groupBoxLabels";
            this.m_groupBoxLabels.Size = new System.Drawing.Size(411, 196);
            this.m_groupBoxLabels.TabIndex = 12;
            this.m_groupBoxLabels.TabStop = false;
            this.m_groupBoxLabels.Text = "Labels";
            // 
            // m_buttonAddLabelTemplate
            // 
            this.m_buttonAddLabelTemplate.Location = new System.Drawing.Point(315, 161);
            this.m_buttonAddLabelTemplate.Name = "m_buttonAddLabelTemplate";
            this.m_buttonAddLabelTemplate.Size = new System.Drawing.Size(90, 25);
            this.m_buttonAddLabelTemplate.TabIndex = 1;
            this.m_buttonAddLabelTemplate.Text = "Add";
            this.m_buttonAddLabelTemplate.UseVisualStyleBackColor = true;
            this.m_buttonAddLabelTemplate.Click += new System.EventHandler(this.m_buttonAddLabelTemplate_Click);
            // 
            // m_listViewLabels
            // 
            this.m_listViewLabels.CheckBoxes = true;
            this.m_listViewLabels.LabelEdit = true;
            this.m_listViewLabels.Location = new System.Drawing.Point(6, 18);
            this.m_listViewLabels.MultiSelect = false;
            this.m_listViewLabels.Name = "m_listViewLabels";
            this.m_listViewLabels.Size = new System.Drawing.Size(399, 137);
            this.m_listViewLabels.TabIndex = 0;
            this.m_listViewLabels.UseCompatibleStateImageBehavior = false;
            this.m_listViewLabels.View = System.Windows.Forms.View.List;
            // 
            // m_buttonLabelFilter
            // 
            this.m_buttonLabelFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonLabelFilter.Location = new System.Drawing.Point(1115, 302);
            this.m_buttonLabelFilter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_buttonLabelFilter.Name = "m_buttonLabelFilter";
            this.m_buttonLabelFilter.Size = new System.Drawing.Size(91, 28);
            this.m_buttonLabelFilter.TabIndex = 11;
            this.m_buttonLabelFilter.Text = "Save";
            this.m_buttonLabelFilter.UseVisualStyleBackColor = true;
            this.m_buttonLabelFilter.Click += new System.EventHandler(this.m_buttonLabelFilter_Click);
            // 
            // m_richTextBoxLabelFilter
            // 
            this.m_richTextBoxLabelFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_richTextBoxLabelFilter.Location = new System.Drawing.Point(795, 254);
            this.m_richTextBoxLabelFilter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_richTextBoxLabelFilter.Name = "m_richTextBoxLabelFilter";
            this.m_richTextBoxLabelFilter.Size = new System.Drawing.Size(411, 35);
            this.m_richTextBoxLabelFilter.TabIndex = 10;
            // 
            // m_checkBoxUserLabelFilter
            // 
            this.m_checkBoxUserLabelFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxUserLabelFilter.AutoSize = true;
            this.m_checkBoxUserLabelFilter.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxUserLabelFilter.Location = new System.Drawing.Point(795, 231);
            this.m_checkBoxUserLabelFilter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_checkBoxUserLabelFilter.Name = "m_checkBoxUserLabelFilter";
            this.m_checkBoxUserLabelFilter.Size = new System.Drawing.Size(109, 19);
            this.m_checkBoxUserLabelFilter.TabIndex = 9;
            this.m_checkBoxUserLabelFilter.Text = "UserFilter";
            this.m_checkBoxUserLabelFilter.UseVisualStyleBackColor = true;
            this.m_checkBoxUserLabelFilter.CheckedChanged += new System.EventHandler(this.m_checkBoxUserLabelFilter_CheckedChanged);
            // 
            // m_comboBoxTemplate
            // 
            this.m_comboBoxTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxTemplate.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTemplate.FormattingEnabled = true;
            this.m_comboBoxTemplate.Location = new System.Drawing.Point(941, 344);
            this.m_comboBoxTemplate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_comboBoxTemplate.Name = "m_comboBoxTemplate";
            this.m_comboBoxTemplate.Size = new System.Drawing.Size(265, 23);
            this.m_comboBoxTemplate.TabIndex = 8;
            this.m_comboBoxTemplate.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTemplate_SelectedIndexChanged);
            // 
            // m_labelTemplate
            // 
            this.m_labelTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelTemplate.AutoSize = true;
            this.m_labelTemplate.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTemplate.Location = new System.Drawing.Point(796, 352);
            this.m_labelTemplate.Name = "m_labelTemplate";
            this.m_labelTemplate.Size = new System.Drawing.Size(79, 15);
            this.m_labelTemplate.TabIndex = 7;
            this.m_labelTemplate.Text = "Template:";
            // 
            // m_buttonDeleteLabel
            // 
            this.m_buttonDeleteLabel.Location = new System.Drawing.Point(754, 507);
            this.m_buttonDeleteLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_buttonDeleteLabel.Name = "m_buttonDeleteLabel";
            this.m_buttonDeleteLabel.Size = new System.Drawing.Size(35, 30);
            this.m_buttonDeleteLabel.TabIndex = 6;
            this.m_buttonDeleteLabel.Text = "<<";
            this.m_buttonDeleteLabel.UseVisualStyleBackColor = true;
            this.m_buttonDeleteLabel.Click += new System.EventHandler(this.m_buttonDeleteLabel_Click);
            // 
            // m_buttonAddLabel
            // 
            this.m_buttonAddLabel.Location = new System.Drawing.Point(754, 426);
            this.m_buttonAddLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_buttonAddLabel.Name = "m_buttonAddLabel";
            this.m_buttonAddLabel.Size = new System.Drawing.Size(35, 30);
            this.m_buttonAddLabel.TabIndex = 5;
            this.m_buttonAddLabel.Text = ">>";
            this.m_buttonAddLabel.UseVisualStyleBackColor = true;
            this.m_buttonAddLabel.Click += new System.EventHandler(this.m_buttonAddLabel_Click);
            // 
            // m_dataGridViewLabel
            // 
            this.m_dataGridViewLabel.AllowUserToAddRows = false;
            this.m_dataGridViewLabel.AllowUserToResizeRows = false;
            this.m_dataGridViewLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewLabel.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewLabel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewLabel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnFeatureID,
            this.m_columnFeatureName,
            this.m_columnDeleteLabel});
            this.m_dataGridViewLabel.Location = new System.Drawing.Point(795, 373);
            this.m_dataGridViewLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_dataGridViewLabel.Name = "m_dataGridViewLabel";
            this.m_dataGridViewLabel.RowHeadersVisible = false;
            this.m_dataGridViewLabel.RowTemplate.Height = 27;
            this.m_dataGridViewLabel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewLabel.Size = new System.Drawing.Size(411, 214);
            this.m_dataGridViewLabel.TabIndex = 4;
            // 
            // m_columnFeatureID
            // 
            this.m_columnFeatureID.HeaderText = "FeatureID";
            this.m_columnFeatureID.Name = "m_columnFeatureID";
            // 
            // m_columnFeatureName
            // 
            this.m_columnFeatureName.HeaderText = "FeatureName";
            this.m_columnFeatureName.Name = "m_columnFeatureName";
            this.m_columnFeatureName.Width = 130;
            // 
            // m_columnDeleteLabel
            // 
            this.m_columnDeleteLabel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDeleteLabel.HeaderText = "Delete";
            this.m_columnDeleteLabel.Name = "m_columnDeleteLabel";
            // 
            // m_dataGridViewTargetData
            // 
            this.m_dataGridViewTargetData.AllowUserToAddRows = false;
            this.m_dataGridViewTargetData.AllowUserToResizeRows = false;
            this.m_dataGridViewTargetData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewTargetData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewTargetData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridViewTargetData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dataGridViewTargetData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewTargetData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnClassID,
            this.m_columnName,
            this.m_columnDelete});
            this.m_dataGridViewTargetData.Location = new System.Drawing.Point(335, 231);
            this.m_dataGridViewTargetData.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_dataGridViewTargetData.Name = "m_dataGridViewTargetData";
            this.m_dataGridViewTargetData.RowHeadersVisible = false;
            this.m_dataGridViewTargetData.RowTemplate.Height = 27;
            this.m_dataGridViewTargetData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewTargetData.Size = new System.Drawing.Size(413, 356);
            this.m_dataGridViewTargetData.TabIndex = 2;
            // 
            // m_columnClassID
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_columnClassID.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_columnClassID.HeaderText = "FeatureID";
            this.m_columnClassID.Name = "m_columnClassID";
            this.m_columnClassID.ReadOnly = true;
            // 
            // m_columnName
            // 
            this.m_columnName.HeaderText = "FeatureName";
            this.m_columnName.Name = "m_columnName";
            this.m_columnName.Width = 130;
            // 
            // m_columnDelete
            // 
            this.m_columnDelete.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_columnDelete.DefaultCellStyle = dataGridViewCellStyle3;
            this.m_columnDelete.HeaderText = "Delete";
            this.m_columnDelete.Name = "m_columnDelete";
            this.m_columnDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnDelete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_treeViewSourceData
            // 
            this.m_treeViewSourceData.CheckBoxes = true;
            this.m_treeViewSourceData.Location = new System.Drawing.Point(5, 21);
            this.m_treeViewSourceData.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_treeViewSourceData.Name = "m_treeViewSourceData";
            this.m_treeViewSourceData.Size = new System.Drawing.Size(324, 566);
            this.m_treeViewSourceData.TabIndex = 1;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(1041, 686);
            this.m_buttonOK.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(91, 28);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(1137, 686);
            this.m_buttonCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(91, 28);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FeatureDictionaryManager
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(1239, 724);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxResult);
            this.Controls.Add(this.m_groupBoxParamSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FeatureDictionaryManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FeatureDictionaryManager";
            this.Load += new System.EventHandler(this.FeatureDictionaryManager_Load);
            this.m_groupBoxParamSetting.ResumeLayout(false);
            this.m_groupBoxParamSetting.PerformLayout();
            this.m_groupBoxResult.ResumeLayout(false);
            this.m_groupBoxResult.PerformLayout();
            this.m_groupBoxLabels.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewTargetData)).EndInit();
            this.ResumeLayout(false);

        }

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxParamSetting;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFeatureType;
        private SuperMap.Desktop.UI.UILabel m_labelFeatureType;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFeatureClass;
        private SuperMap.Desktop.UI.UILabel m_labelFeatureClass;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxScaleGrade;
        private SuperMap.Desktop.UI.UILabel m_labelLayersGrade;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResult;
        /// <summary>
        /// Checkable tree that mirrors the source dictionary for one class.
        /// </summary>
        private System.Windows.Forms.TreeView m_treeViewSourceData;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        /// <summary>
        /// Feature grid with a read-only ID column, a name column and a delete link column.
        /// </summary>
        private System.Windows.Forms.DataGridView m_dataGridViewTargetData;
        private SuperMap.Desktop.UI.UIButton m_buttonFilter;
        private System.Windows.Forms.RichTextBox m_richTextBoxFilter;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsUserFilter;
        /// <summary>
        /// Label grid for the checked template, with the same three-column layout as the feature
        /// grid.
        /// </summary>
        private System.Windows.Forms.DataGridView m_dataGridViewLabel;
        private SuperMap.Desktop.UI.UIButton m_buttonAddLabel;
        private SuperMap.Desktop.UI.UIButton m_buttonDeleteLabel;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxTemplate;
        private SuperMap.Desktop.UI.UILabel m_labelTemplate;
        private System.Windows.Forms.RichTextBox m_richTextBoxLabelFilter;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxUserLabelFilter;
        private SuperMap.Desktop.UI.UIButton m_buttonLabelFilter;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnFeatureID;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnFeatureName;
        private System.Windows.Forms.DataGridViewLinkColumn m_columnDeleteLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnClassID;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnName;
        private System.Windows.Forms.DataGridViewLinkColumn m_columnDelete;
        /// <summary>
        /// Template list; each item's Tag holds its Label element.
        /// </summary>
        private System.Windows.Forms.ListView m_listViewLabels;
        private SuperMap.Desktop.UI.UIButton m_buttonAddLabelTemplate;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxLabels;
        /// <summary>
        /// Created in InitializeResources, not by the designer code, and attached to a tree node
        /// only when that node is right-clicked.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStripFeature;
        /// <summary>
        /// Created in InitializeResources and shown by m_listViewLabels_MouseClick.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStripLabelTemplate;

        #endregion
    }
}
