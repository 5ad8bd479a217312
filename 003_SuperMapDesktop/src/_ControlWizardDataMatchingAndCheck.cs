/*
 * Sorts the vector datasets of the mapping data into feature classes, then checks their GB06 codes
 * against those classes. LoadData builds a three-level tree of datasource, class and dataset
 * nodes. Each dataset's class comes from the first digit of the GB06 value in its first record,
 * and the user can drag dataset nodes between class nodes of the same datasource. The check button
 * walks every classified dataset and adds a grid row for each distinct code whose first digit
 * implies another class, keeping an open recordset per row in m_unmatchedGBs. SaveData turns each
 * checked row into a new dataset under the row's BelongClass, reports progress through Stepped,
 * and then closes and clears the held recordsets, as the data's Exitting event also does.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Janus.Windows.GridEX;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Wizard page with a classification tree on the left and a code-check grid on the right, both
    /// working on the shared MappingWizardData passed to the constructor.
    /// </summary>
    internal class _ControlWizardDataMatchingAndCheck : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary>
        /// Wizard state shared with the other pages; its Datasources list drives the tree, the
        /// check and the enable flags.
        /// </summary>
        private MappingWizardData m_data = null;
        /// <summary>
        /// Feature class to display name, filled from the feature dictionary; its keys also decide
        /// which class child nodes each datasource node gets.
        /// </summary>
        private Dictionary<FeatureType, string> m_classTypes = null;
        /// <summary>
        /// Numeric class ID to class name over the whole feature dictionary, built on the first
        /// check and reused afterwards.
        /// </summary>
        private Dictionary<int, string> m_GBDictionary = null;
        /// <summary>
        /// Grid row index to unmatched code; each entry holds an open recordset that only
        /// ClearUnmatchedGBList closes.
        /// </summary>
        private Dictionary<int, UnmatchedGB> m_unmatchedGBs = null;

        /// <summary>
        /// Delegate wrapping AddTreeNode so SaveData can add nodes through the tree's Invoke.
        /// </summary>
        private _ControlWizardDataMatchingAndCheck.AddTreeNodeDelagete m_addNodeToTree = null;

        /// <summary>
        /// Number of classified datasets counted by StartCheck; it is the progress denominator in
        /// CheckDataset and is reset to zero by EndCheck.
        /// </summary>
        private int m_totalCheckRecords = 0;
        /// <summary>
        /// Classified datasets checked so far in the current run.
        /// </summary>
        private int m_currentCheckRecord = 0;

        /// <summary>
        /// Tested inside the check loops to stop early; the constructor sets it to false.
        /// </summary>
        private bool m_isExit = false;

        private IContainer components = null;
        private UITreeView m_treeViewData;
        private SplitContainer m_splitContainer;
        private UIGroupBox m_groupBoxDataMatching;
        private UIGroupBox m_groupBoxDataCheck;
        private UIButton m_buttonCheck;
        private GridEX m_gridEX;
        private UIProgressBarWithText m_progressBar;
        private UICheckBox m_checkBoxProcessCheckedGBs;

        /// <summary>
        /// InitializeComponent must run first because InitializeResources and the handler wiring
        /// touch the controls it creates; the class table is built before any tree is filled.
        /// </summary>
        public _ControlWizardDataMatchingAndCheck(MappingWizardData data)
        {
            InitializeComponent();
            InitializeResources();
            this.InitializeClassTypes();
            this.m_data = data;
            this.m_isExit = false;
            // Recordsets held for unmatched codes are released when the wizard raises Exitting.
            this.m_data.Exitting += new MappingExittingEventHandler(m_data_Exitting);
            this.m_unmatchedGBs = new Dictionary<int, UnmatchedGB>();

            this.m_treeViewData.ItemDrag += new ItemDragEventHandler(m_treeViewData_ItemDrag);
            this.m_treeViewData.DragDrop += new DragEventHandler(m_treeViewData_DragDrop);
            this.m_treeViewData.DragOver += new DragEventHandler(m_treeViewData_DragOver);

            // The delegate is created once here and reused for every node that SaveData adds.
            this.m_addNodeToTree = new _ControlWizardDataMatchingAndCheck.AddTreeNodeDelagete(this.AddTreeNode);
        }

        private void m_data_Exitting(object sender, MappingExittingArgs e)
        {
            this.ClearUnmatchedGBList();
        }

        /// <summary>
        /// Runs SaveData and logs any exception's stack trace to the application output instead of
        /// letting it propagate.
        /// </summary>
        private void m_buttonReClissify_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveData();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region Public Methods

        /// <summary>
        /// Rebuilds the tree from the current data, which also reassigns every dataset's
        /// FeatureType from its GB06 value, then syncs the checkbox and button and reports the
        /// page's validation state.
        /// </summary>
        internal void LoadData()
        {
            this.InitializeTreeViewData();
            // The checkbox is the inverse of IgnoreClissifyErrorGBs; its CheckedChanged handler
            // writes the value back the same way.
            this.m_checkBoxProcessCheckedGBs.Checked = !this.m_data.IgnoreClissifyErrorGBs;
            this.m_buttonCheck.Enabled = this.IsCheckEnable();
            this.m_data.InvokeDataValidated(true, this.IsAutoMapEnable(), true);
        }

        /// <summary>
        /// Returns true at once when no unmatched codes are held; returns false only when a Stepped
        /// handler sets Cancel, and then the held recordsets are left open and listed.
        /// </summary>
        internal bool SaveData()
        {
            bool isSuccessed = true;
            this.Cursor = Cursors.WaitCursor;
            if (this.m_unmatchedGBs != null && this.m_unmatchedGBs.Count > 0)
            {
                // Only rows the user ticked are processed; row indices map back to m_unmatchedGBs
                // because CheckDataset keyed the entries by them.
                GridEXRow[] checkedRows = this.m_gridEX.GetCheckedRows();
                int tag = 0;
                // Integer share of 100 per row: with 3 checked rows it is 33, so the reported
                // values are 33, 66 and 99.
                int steppedSpace = checkedRows.Length > 0 ? 100 / checkedRows.Length : 100;
                for (int i = 0; i < checkedRows.Length; i++)
                {
                    UnmatchedGB item = this.m_unmatchedGBs[checkedRows[i].RowIndex];
                    DatasetVector dataset = item.ConvertToDataset();
                    if (dataset != null)
                    {
                        // When the new dataset's datasource is not one of the wizard's
                        // datasources, the dataset is not registered or shown in the tree.
                        MappingDatasource mappingDatasource = this.GetMappingDatasource(dataset.Datasource);
                        if (mappingDatasource != null)
                        {
                            MappingDataset mappingDataset = new MappingDataset();
                            mappingDataset.Dataset = dataset;
                            mappingDataset.MappingDatasource = mappingDatasource;
                            mappingDataset.FeatureType = item.BelongClass;
                            mappingDatasource.Datasets.Add(mappingDataset);
                            // Datasource nodes are keyed by alias and class nodes by FeatureType
                            // name, the same keys used when the tree was built.
                            TreeNode parentNode = this.m_treeViewData.Nodes[dataset.Datasource.Alias];
                            TreeNode innerTreeNode = parentNode.Nodes[mappingDataset.FeatureType.ToString()];
                            // The node is added through Invoke on the tree rather than directly.
                            TreeNode treeNode = (TreeNode)this.m_treeViewData.Invoke(this.m_addNodeToTree, 
                                new object[] { innerTreeNode, mappingDataset.Dataset.Name });
                            treeNode.Tag = mappingDataset;
                            // Scrolls the tree so the newly added dataset node is visible.
                            this.m_treeViewData.TopNode = treeNode;
                            this.m_treeViewData.Refresh();
                        }
                    }
                    tag = steppedSpace * (i + 1);
                    // Clamps the reported percentage so it never exceeds 100.
                    if (tag > 100)
                    {
                        tag = 100;
                    }
                    SteppedEventArgs e = new SteppedEventArgs(tag, new TimeSpan(0, 0, 0, 0), 
                        AutoMapMakingResources.String_MessageBox_TitleProgressClassifyErrGBs, 
                        string.Format(AutoMapMakingResources.String_MessageBox_MessageProgressClssifyErrGBs, item.GB06, tag + "%"), "");
                    this.OnStepped(this, e);
                    // A handler can stop the loop; rows already converted stay registered in the
                    // data and in the tree.
                    if (e.Cancel)
                    {
                        this.Cursor = Cursors.Default;
                        return false;
                    }
                }
                // Closes every held recordset and empties the map once all checked rows are done,
                // so later saves do not repeat them.
                this.ClearUnmatchedGBList();
            }
            this.Cursor = Cursors.Default;
            return isSuccessed;
        }

        /// <summary>
        /// Returns the new child node, or null after logging when adding throws.
        /// </summary>
        private TreeNode AddTreeNode(TreeNode treeNode, string text)
        {
            TreeNode node = null;
            try
            {
                node = treeNode.Nodes.Add(text);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return node;
        }

        /// <summary>
        /// Raised once per checked row during SaveData; handlers may set Cancel on the arguments to
        /// stop the loop.
        /// </summary>
        internal event SteppedHandler Stepped;

        #endregion

        #region Private Methods

        #region 自动分类相关

        /// <summary>
        /// Matches by reference against each wizard datasource and returns the first hit, or null
        /// when none matches or the list is empty.
        /// </summary>
        private MappingDatasource GetMappingDatasource(Datasource datasource)
        {
            MappingDatasource mappingDatasource = null;
            if (this.m_data != null && this.m_data.Datasources.Count > 0)
            {
                foreach(MappingDatasource item in this.m_data.Datasources)
                {
                    if (datasource == item.Datasource)
                    {
                        mappingDatasource = item;
                        break;
                    }
                }
            }
            return mappingDatasource;
        }

        private void m_treeViewData_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            try
            {
                // Only level-2 nodes, the dataset nodes, can be dragged, and only with the left
                // button.
                if (e.Button == MouseButtons.Left && e.Item is TreeNode && (e.Item as TreeNode).Level == 2)
                {
                    this.DoDragDrop(e.Item, DragDropEffects.Move | DragDropEffects.Scroll);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Drop is only delivered where DragOver set an effect other than None, so the target here
        /// is a different class node under the same datasource.
        /// </summary>
        private void m_treeViewData_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                TreeNode draggedNode = e.Data.GetData(typeof(TreeNode)) as TreeNode;
                Point point = this.m_treeViewData.PointToClient(new Point(e.X, e.Y));
                TreeNode trageNode = this.m_treeViewData.GetNodeAt(point);
                if (trageNode != null && draggedNode != null)
                {
                    // Moves the node under the target class and copies the class stored in the
                    // target's Tag into the dataset's FeatureType, so the tree and the data agree.
                    draggedNode.Parent.Nodes.Remove(draggedNode);
                    trageNode.Nodes.Add(draggedNode);
                    trageNode.Expand();
                    this.m_treeViewData.SelectedNode = draggedNode;
                    MappingDataset tag = draggedNode.Tag as MappingDataset;
                    tag.FeatureType = (FeatureType)trageNode.Tag;
                }
                // Revalidates after every drop, because a move into or out of the undefined class
                // can change whether auto mapping is possible.
                this.m_data.InvokeDataValidated(true, this.IsAutoMapEnable(), true);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_treeViewData_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                TreeNode draggedNode = e.Data.GetData(typeof(TreeNode)) as TreeNode;
                Point point = this.m_treeViewData.PointToClient(new Point(e.X, e.Y));
                TreeNode trageNode = this.m_treeViewData.GetNodeAt(point);
                // Accepts only a sibling of the dragged node's current class node, that is another
                // class under the same datasource; anything else gets no effect.
                if (trageNode != null && draggedNode != null && draggedNode.Parent != trageNode && draggedNode.Parent.Parent == trageNode.Parent)
                {
                    e.Effect = DragDropEffects.Move | DragDropEffects.Scroll;
                    this.m_treeViewData.SelectedNode = trageNode;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion 自动分类相关

        #region 数据检查相关

        /// <summary>
        /// StartCheck counts datasets first, then the code dictionary is built, and the grid and
        /// the held recordsets are cleared before the datasources are scanned; EndCheck runs in
        /// finally so the button and counters are restored even after an exception.
        /// </summary>
        private void m_buttonCheck_Click(object sender, EventArgs e)
        {
            try
            {
                this.StartCheck();
                this.FillGBList();
                this.m_gridEX.DataSource = null;
                this.ClearUnmatchedGBList();
                this.m_gridEX.ClearItems();
                for (int i = 0; i < this.m_data.Datasources.Count; i++)
                {
                    if (this.m_isExit)
                    {
                        break;
                    }
                    this.CheckDatasource(this.m_data.Datasources[i]);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.EndCheck();
            }
        }

        /// <summary>
        /// Called with false flags while the check runs; EndCheck calls it again with true flags
        /// when done.
        /// </summary>
        private void StartCheck()
        {
            this.m_data.InvokeDataValidated(false, false, true);
            this.m_buttonCheck.Enabled = false;
            this.m_progressBar.ShowPercentage = true;
            this.m_progressBar.Text = "要素检查中...";
            for (int i = 0; i < this.m_data.Datasources.Count; i++)
            {
                MappingDatasource mappingDatasource = this.m_data.Datasources[i];
                if (mappingDatasource != null)
                {
                    for (int j = 0; j < mappingDatasource.Datasets.Count; j++)
                    {
                        MappingDataset mappingDataset = mappingDatasource.Datasets[j];
                        // Counts exactly the datasets CheckDataset will process, so the progress
                        // denominator is at least 1 whenever CheckDataset divides by it.
                        if (mappingDataset != null && mappingDataset.FeatureType != FeatureType.Undefined)
                        {
                            this.m_totalCheckRecords++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resetting the counters here matters because StartCheck only increments
        /// m_totalCheckRecords.
        /// </summary>
        private void EndCheck()
        {
            this.m_data.InvokeDataValidated(true, true, true);
            this.m_buttonCheck.Enabled = true;
            this.m_totalCheckRecords = 0;
            this.m_currentCheckRecord = 0;
            this.m_progressBar.Value = 100;
            this.m_progressBar.ShowPercentage = false;
            this.m_progressBar.Text = "要素检查完成";
        }

        /// <summary>
        /// True when any datasource has at least one dataset; an exception is logged and gives
        /// false.
        /// </summary>
        private bool IsCheckEnable()
        {
            bool enable = false;
            try
            {
                if (this.m_data.Datasources != null && this.m_data.Datasources.Count > 0)
                {
                    int count = 0;
                    for (int i = 0; i < this.m_data.Datasources.Count; i++)
                    {
                        if (this.m_data.Datasources[i].Datasets.Count > 0)
                        {
                            count += this.m_data.Datasources[i].Datasets.Count;
                            if (count > 0)
                            {
                                break;
                            }
                        }
                    }
                    if (count > 0)
                    {
                        enable = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return enable;
        }

        /// <summary>
        /// True as soon as one dataset has a FeatureType other than Undefined; an empty or missing
        /// datasource list gives false.
        /// </summary>
        private bool IsAutoMapEnable()
        {
            bool enable = false;
            if (this.m_data.Datasources != null && this.m_data.Datasources.Count > 0)
            {
                int count = 0;
                for (int i = 0; i < this.m_data.Datasources.Count; i++)
                {
                    if (this.m_data.Datasources[i].Datasets.Count > 0)
                    {
                        for (int j = 0; j < this.m_data.Datasources[i].Datasets.Count; j++)
                        {
                            if (this.m_data.Datasources[i].Datasets[j].FeatureType != FeatureType.Undefined)
                            {
                                count++;
                            }
                            if (count > 0)
                            {
                                break;
                            }
                        }
                        if (count > 0)
                        {
                            enable = true;
                            break;
                        }
                    }
                }
            }
            return enable;
        }

        private void m_checkBoxProcessCheckedGBs_CheckedChanged(object sender, EventArgs e)
        {
            this.m_data.IgnoreClissifyErrorGBs = !this.m_checkBoxProcessCheckedGBs.Checked;
        }

        #endregion

        #region generals

        /// <summary>
        /// Sets the grid's group-by hint text, hides the group-by box and takes the checkbox text
        /// from the resources.
        /// </summary>
        private void InitializeResources()
        {
            this.m_gridEX.BuiltInTexts[GridEXBuiltInText.GroupByBoxInfo] = "拖动字段到此处进行分组";
            this.m_gridEX.GroupByBoxVisible = false;
            this.m_checkBoxProcessCheckedGBs.Text = AutoMapMakingResources.String_ProgressCheckedClassifyErrGBs;
        }

        /// <summary>
        /// Each child of the CoFeatureDictionary node is mapped to a class by the first digit of
        /// its ClassID, so children sharing a digit overwrite each other's name and the last one
        /// wins.
        /// </summary>
        private void InitializeClassTypes()
        {
            try
            {
                this.m_classTypes = new Dictionary<FeatureType, string>();
                XmlNode xmlNode = CommonToolkit.MappingSpecificationWrap.FeatureDictionay["CoFeatureDictionary"];
                foreach (XmlNode classNode in xmlNode.ChildNodes)
                {
                    FeatureType featureTypeByDB = this.GetFeatureTypeByDB(classNode.Attributes["ClassID"].Value.Trim());
                    if (featureTypeByDB == FeatureType.Undefined)
                    {
                        this.m_classTypes[featureTypeByDB] = "未识别";
                    }
                    else
                    {
                        this.m_classTypes[featureTypeByDB] = classNode.Attributes["ClassName"].Value;
                    }
                }
                // Ensures an Undefined entry always exists, since class nodes and grid cells are
                // looked up by it even when no ClassID maps to it.
                this.m_classTypes[FeatureType.Undefined] = "未识别";
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Clears and rebuilds the whole tree; a failure anywhere is logged and leaves the tree as
        /// far as it got.
        /// </summary>
        private void InitializeTreeViewData()
        {
            try
            {
                this.m_treeViewData.Nodes.Clear();
                for (int i = 0; i < this.m_data.Datasources.Count; i++)
                {
                    MappingDatasource mappingDatasource = this.m_data.Datasources[i];
                    if (mappingDatasource.Datasource != null)
                    {
                        // Node text is the alias followed by the data scale name in brackets,
                        // while the node key is the alias alone.
                        string nodeText = mappingDatasource.Datasource.Alias + "[" + MappingDataScalesWrap.GetDataScaleName(mappingDatasource.DataScale) + "]";
                        TreeNode treeNode = this.m_treeViewData.Nodes.Add(mappingDatasource.Datasource.Alias, nodeText);
                        treeNode.Tag = mappingDatasource;
                        this.InitializeTreeNode(treeNode);
                        this.FillTreeNodeData(treeNode, mappingDatasource);
                    }
                }
                // Only the first datasource node is expanded; with no datasource nodes this index
                // throws and the catch logs it.
                this.m_treeViewData.Nodes[0].ExpandAll();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Adds one child per known class, keyed by the class name so later lookups by
        /// FeatureType.ToString() find it, and tags it with the class value that DragDrop reads.
        /// </summary>
        private void InitializeTreeNode(TreeNode treeNode)
        {
            try
            {
                foreach (FeatureType current in this.m_classTypes.Keys)
                {
                    TreeNode classNode = treeNode.Nodes.Add(current.ToString(), this.m_classTypes[current]);
                    classNode.Tag = current;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// A dataset whose recordset or GB06 read fails is skipped silently and gets no tree node.
        /// </summary>
        private void FillTreeNodeData(TreeNode node, MappingDatasource datasource)
        {
            try
            {
                for (int i = 0; i < datasource.Datasets.Count; i++)
                {
                    DatasetVector dataset = datasource.Datasets[i].Dataset;
                    Recordset recordset = dataset.GetRecordset(false, CursorType.Static);
                    string gbCode = string.Empty;
                    try
                    {
                        // Reads the GB06 value at the recordset's current position, so one record
                        // decides the class of the whole dataset.
                        object fieldValue = recordset.GetFieldValue(MappingWizardData.DefaultGB06FieldName);
                        if (fieldValue != null)
                        {
                            gbCode = fieldValue.ToString().Trim();
                        }
                        else
                        {
                            // A null value becomes "0", whose first digit maps to Undefined.
                            gbCode = "0";
                        }
                        datasource.Datasets[i].FeatureType = this.GetFeatureTypeByDB(gbCode);
                        recordset.Close();
                        recordset.Dispose();
                        // The dataset node goes under the class node keyed by the class just
                        // derived, and carries the MappingDataset that drag and drop updates.
                        TreeNode treeNode = node.Nodes[datasource.Datasets[i].FeatureType.ToString()].Nodes.Add(dataset.Name);
                        treeNode.Tag = datasource.Datasets[i];
                    }
                    catch
                    {
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Closes and disposes each held recordset before emptying the map; an exception is logged
        /// and may leave the map uncleared.
        /// </summary>
        private void ClearUnmatchedGBList()
        {
            try
            {
                foreach (int current in this.m_unmatchedGBs.Keys)
                {
                    UnmatchedGB unmatchedGB = this.m_unmatchedGBs[current];
                    unmatchedGB.Recordset.Close();
                    unmatchedGB.Recordset.Dispose();
                }
                this.m_unmatchedGBs.Clear();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Signature used with the tree's Invoke in SaveData.
        /// </summary>
        private delegate TreeNode AddTreeNodeDelagete(TreeNode treeNode, string text);

        /// <summary>
        /// Handler type for the Stepped event.
        /// </summary>
        internal delegate void SteppedHandler(object sender, SteppedEventArgs e);

        #endregion generals

        /// <summary>
        /// Maps a code by its first character: "1" through "8" give the eight named classes,
        /// anything else gives Undefined; an empty or null string throws, is logged, and also
        /// yields Undefined. For example "230101" starts with "2" and gives River.
        /// </summary>
        private FeatureType GetFeatureTypeByDB(string GBValue)
        {
            FeatureType featureType = FeatureType.Undefined;
            try
            {
                string firstDigit = GBValue.Substring(0, 1);
                if (firstDigit == "1")
                {
                    featureType = FeatureType.BaseLocation;
                }
                else
                {
                    if (firstDigit == "2")
                    {
                        featureType = FeatureType.River;
                    }
                    else
                    {
                        if (firstDigit == "3")
                        {
                            featureType = FeatureType.SettlementPlaceAndFacilities;
                        }
                        else
                        {
                            if (firstDigit == "4")
                            {
                                featureType = FeatureType.Transportation;
                            }
                            else
                            {
                                if (firstDigit == "5")
                                {
                                    featureType = FeatureType.PipleLine;
                                }
                                else
                                {
                                    if (firstDigit == "6")
                                    {
                                        featureType = FeatureType.BoundaryAndPolitical;
                                    }
                                    else
                                    {
                                        if (firstDigit == "7")
                                        {
                                            featureType = FeatureType.Landform;
                                        }
                                        else
                                        {
                                            if (firstDigit == "8")
                                            {
                                                featureType = FeatureType.VegetationAndSoilProperty;
                                            }
                                            else
                                            {
                                                featureType = FeatureType.Undefined;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return featureType;
        }

        /// <summary>
        /// Builds the code dictionary only once; later checks reuse it.
        /// </summary>
        private void FillGBList()
        {
            if (this.m_GBDictionary == null)
            {
                this.m_GBDictionary = new Dictionary<int, string>();
                this.GetGB(CommonToolkit.MappingSpecificationWrap.FeatureDictionay);
            }
        }

        /// <summary>
        /// Walks the whole XML tree depth first and records every node that has a ClassID, keyed by
        /// its integer value; a non-numeric ID throws out to the check button's handler.
        /// </summary>
        private void GetGB(XmlNode xmlNode)
        {
            if (xmlNode != null)
            {
                if (xmlNode.Attributes != null && xmlNode.Attributes["ClassID"] != null)
                {
                    int key = Convert.ToInt32(xmlNode.Attributes["ClassID"].Value);
                    string value = xmlNode.Attributes["ClassName"].Value;
                    this.m_GBDictionary[key] = value;
                }
                if (xmlNode.HasChildNodes)
                {
                    for (int i = 0; i < xmlNode.ChildNodes.Count; i++)
                    {
                        this.GetGB(xmlNode.ChildNodes[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Checks each dataset in order and returns early once m_isExit is set.
        /// </summary>
        private void CheckDatasource(MappingDatasource mappingDatasource)
        {
            if (mappingDatasource != null)
            {
                for (int i = 0; i < mappingDatasource.Datasets.Count; i++)
                {
                    if (this.m_isExit == true)
                    {
                        return;
                    }
                    this.CheckDataset(mappingDatasource.Datasets[i]);
                }
            }
        }

        /// <summary>
        /// Undefined datasets are skipped without advancing progress, matching how StartCheck
        /// counted them.
        /// </summary>
        private void CheckDataset(MappingDataset mappingDataset)
        {
            if (mappingDataset != null && mappingDataset.FeatureType != FeatureType.Undefined)
            {
                this.m_currentCheckRecord++;
                QueryParameter queryParameter = new QueryParameter();
                queryParameter.CursorType = CursorType.Static;
                queryParameter.HasGeometry = false;
                // Grouping by the GB06 field with no geometry returns one record per distinct
                // code, so each code is compared once per dataset.
                queryParameter.GroupBy = new string[]
				{
					MappingWizardData.DefaultGB06FieldName
				};
                queryParameter.ResultFields = new string[]
				{
					MappingWizardData.DefaultGB06FieldName
				};
                DatasetVector dataset = mappingDataset.Dataset;
                Recordset recordset = dataset.Query(queryParameter);
                if (recordset != null && recordset.RecordCount > 0)
                {
                    while (!recordset.IsEOF)
                    {
                        try
                        {
                            if (this.m_isExit == true)
                            {
                                break;
                            }
                            // A non-numeric code or one missing from m_GBDictionary throws here or
                            // below, and the empty catch skips that code while MoveNext still
                            // advances.
                            string gbCode = recordset.GetFieldValue(MappingWizardData.DefaultGB06FieldName).ToString();
                            int key = Convert.ToInt32(gbCode);
                            FeatureType featureTypeByDB = this.GetFeatureTypeByDB(gbCode);
                            FeatureType featureType = mappingDataset.FeatureType;
                            // Example: a dataset classed as River holding code "410101" gets
                            // Transportation from the code, so that code becomes a grid row.
                            if (featureType != featureTypeByDB)
                            {
                                string featureName = this.m_GBDictionary[key];
                                QueryParameter codeQueryParameter = new QueryParameter();
                                codeQueryParameter.AttributeFilter = MappingWizardData.DefaultGB06FieldName + "=" + gbCode;
                                // Fetches every record carrying this code; the recordset stays
                                // open in m_unmatchedGBs for SaveData and supplies the row's
                                // record count.
                                Recordset codeRecordset = dataset.Query(codeQueryParameter);
                                GridEXRow gridEXRow = this.m_gridEX.AddItem();
                                gridEXRow.CheckState = RowCheckState.Unchecked;
                                gridEXRow.BeginEdit();
                                // Grid row indices start at 0, so the Index column shows 1-based
                                // numbers.
                                gridEXRow.Cells["Index"].Value = gridEXRow.RowIndex + 1;
                                gridEXRow.Cells[MappingWizardData.DefaultGB06FieldName].Value = gbCode;
                                gridEXRow.Cells["Datasource"].Value = dataset.Datasource.Alias;
                                gridEXRow.Cells["Dataset"].Value = dataset.Name;
                                gridEXRow.Cells["FeatureName"].Value = featureName;
                                gridEXRow.Cells["CurrentClass"].Value = this.m_classTypes[featureType];
                                gridEXRow.Cells["BelongClass"].Value = this.m_classTypes[featureTypeByDB];
                                gridEXRow.Cells["RecordCount"].Value = codeRecordset.RecordCount;
                                gridEXRow.EndEdit();
                                // Keyed by the new row's index so SaveData can find it again from
                                // the checked rows.
                                UnmatchedGB value = new UnmatchedGB(key, codeRecordset, featureType, featureTypeByDB);
                                this.m_unmatchedGBs[gridEXRow.RowIndex] = value;
                            }
                        }
                        catch
                        {
                        }
                        recordset.MoveNext();
                    }
                }
                // Integer percentage of datasets done: the third of eight gives 3 * 100 / 8 = 37.
                this.m_progressBar.Value = this.m_currentCheckRecord * 100 / this.m_totalCheckRecords;
                recordset.Close();
                recordset.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Raises Stepped only when a handler is attached; SaveData reads Cancel after the handlers
        /// return.
        /// </summary>
        internal void OnStepped(object sender, SteppedEventArgs e)
        {
            if (this.Stepped != null)
            {
                this.Stepped(sender, e);
            }
        }

        /// <summary>
        /// Disposes designer-created components when disposing is true, then the base control.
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
        /// Designer layout: the grid is unbound and gets its columns from a layout string in the
        /// resources, and the tree's AllowDrop lets the drag handlers receive drops.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout m_gridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ControlWizardDataMatchingAndCheck));
            this.m_treeViewData = new SuperMap.Desktop.UI.UITreeView();
            this.m_splitContainer = new System.Windows.Forms.SplitContainer();
            this.m_groupBoxDataMatching = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxDataCheck = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_progressBar = new SuperMap.Desktop.UI.UIProgressBarWithText();
            this.m_gridEX = new Janus.Windows.GridEX.GridEX();
            this.m_buttonCheck = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxProcessCheckedGBs = new SuperMap.Desktop.UI.UICheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).BeginInit();
            this.m_splitContainer.Panel1.SuspendLayout();
            this.m_splitContainer.Panel2.SuspendLayout();
            this.m_splitContainer.SuspendLayout();
            this.m_groupBoxDataMatching.SuspendLayout();
            this.m_groupBoxDataCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridEX)).BeginInit();
            this.SuspendLayout();
            // 
            // m_treeViewData
            // 
            this.m_treeViewData.AllowDrop = true;
            this.m_treeViewData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_treeViewData.Location = new System.Drawing.Point(6, 20);
            this.m_treeViewData.Name = "m_treeViewData";
            this.m_treeViewData.Size = new System.Drawing.Size(230, 405);
            this.m_treeViewData.TabIndex = 5;
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_splitContainer.Location = new System.Drawing.Point(9, 9);
            this.m_splitContainer.Name = "m_splitContainer";
            // 
            // m_splitContainer.Panel1
            // 
            this.m_splitContainer.Panel1.Controls.Add(this.m_groupBoxDataMatching);
            // 
            // m_splitContainer.Panel2
            // 
            this.m_splitContainer.Panel2.Controls.Add(this.m_groupBoxDataCheck);
            this.m_splitContainer.Size = new System.Drawing.Size(815, 443);
            this.m_splitContainer.SplitterDistance = 248;
            this.m_splitContainer.TabIndex = 6;
            // 
            // m_groupBoxDataMatching
            // 
            this.m_groupBoxDataMatching.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDataMatching.Controls.Add(this.m_treeViewData);
            this.m_groupBoxDataMatching.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxDataMatching.Name = "m_groupBoxDataMatching";
            this.m_groupBoxDataMatching.Size = new System.Drawing.Size(242, 434);
            this.m_groupBoxDataMatching.TabIndex = 6;
            this.m_groupBoxDataMatching.TabStop = false;
            this.m_groupBoxDataMatching.Text = "数据分类";
            // 
            // m_groupBoxDataCheck
            // 
            this.m_groupBoxDataCheck.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDataCheck.Controls.Add(this.m_progressBar);
            this.m_groupBoxDataCheck.Controls.Add(this.m_gridEX);
            this.m_groupBoxDataCheck.Controls.Add(this.m_buttonCheck);
            this.m_groupBoxDataCheck.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxDataCheck.Name = "m_groupBoxDataCheck";
            this.m_groupBoxDataCheck.Size = new System.Drawing.Size(557, 434);
            this.m_groupBoxDataCheck.TabIndex = 5;
            this.m_groupBoxDataCheck.TabStop = false;
            this.m_groupBoxDataCheck.Text = "要素检查";
            // 
            // m_progressBar
            // 
            this.m_progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_progressBar.Location = new System.Drawing.Point(6, 402);
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.Size = new System.Drawing.Size(438, 23);
            this.m_progressBar.TabIndex = 7;
            this.m_progressBar.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // m_gridEX
            // 
            this.m_gridEX.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.m_gridEX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gridEX.BoundMode = Janus.Windows.GridEX.BoundMode.Unbound;
            m_gridEX_DesignTimeLayout.LayoutString = resources.GetString("m_gridEX_DesignTimeLayout.LayoutString");
            this.m_gridEX.DesignTimeLayout = m_gridEX_DesignTimeLayout;
            this.m_gridEX.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            this.m_gridEX.Location = new System.Drawing.Point(6, 20);
            this.m_gridEX.Name = "m_gridEX";
            this.m_gridEX.RowHeaderContent = Janus.Windows.GridEX.RowHeaderContent.RowPosition;
            this.m_gridEX.Size = new System.Drawing.Size(545, 376);
            this.m_gridEX.TabIndex = 6;
            // 
            // m_buttonCheck
            // 
            this.m_buttonCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCheck.Location = new System.Drawing.Point(450, 402);
            this.m_buttonCheck.Name = "m_buttonCheck";
            this.m_buttonCheck.Size = new System.Drawing.Size(101, 23);
            this.m_buttonCheck.TabIndex = 5;
            this.m_buttonCheck.Text = "检查";
            this.m_buttonCheck.UseVisualStyleBackColor = true;
            this.m_buttonCheck.Click += new System.EventHandler(this.m_buttonCheck_Click);
            // 
            // m_checkBoxProcessCheckedGBs
            // 
            this.m_checkBoxProcessCheckedGBs.AutoSize = true;
            this.m_checkBoxProcessCheckedGBs.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxProcessCheckedGBs.Location = new System.Drawing.Point(12, 460);
            this.m_checkBoxProcessCheckedGBs.Name = "m_checkBoxProcessCheckedGBs";
            this.m_checkBoxProcessCheckedGBs.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxProcessCheckedGBs.TabIndex = 7;
            this.m_checkBoxProcessCheckedGBs.Text = "ProcessCheckedGBs";
            this.m_checkBoxProcessCheckedGBs.UseVisualStyleBackColor = true;
            this.m_checkBoxProcessCheckedGBs.CheckedChanged += new System.EventHandler(this.m_checkBoxProcessCheckedGBs_CheckedChanged);
            // 
            // _ControlWizardDataMatchingAndCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_checkBoxProcessCheckedGBs);
            this.Controls.Add(this.m_splitContainer);
            this.Name = "_ControlWizardDataMatchingAndCheck";
            this.Size = new System.Drawing.Size(832, 483);
            this.m_splitContainer.Panel1.ResumeLayout(false);
            this.m_splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).EndInit();
            this.m_splitContainer.ResumeLayout(false);
            this.m_groupBoxDataMatching.ResumeLayout(false);
            this.m_groupBoxDataCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridEX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
