/*
 * Presents a dialog that builds a raster algebra expression from grid datasets and runs
 * MathAnalyst.Execute to write the result as a new grid into a chosen writable datasource. On Load
 * it builds a workspace tree reduced to grid datasets, fills the result-datasource combo, and
 * applies localized texts. Double-clicking a grid node appends a bracketed operand to the
 * expression builder. Text changes re-evaluate the OK button through OKButtonEnable. OK runs
 * DoOperation inside a progress form, and the static MathAnalyst.Stepped event relays progress and
 * cancellation to that form during the run. Import and Export load or save the expression, pixel
 * format and the two flags as an XML settings file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal partial class _FormGridMathAnalyst : UIForm
    {
        /// <summary>
        /// Built at runtime in InitializeWorkspaceTree, so it stays null until Load has run;
        /// OnChangeThemeStyle checks for that.
        /// </summary>
        private WorkspaceTree m_workspaceTree;
        /// <summary>
        /// Created in the constructor; KeyPress uses it to mark the dataset-name box, and Clear
        /// removes every error it shows.
        /// </summary>
        private ErrorProvider m_errorProvider;
        /// <summary>
        /// Replaced on each OK click; MathAnalyst_Stepped reads it and cancels the run whenever it
        /// is null.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;

        public _FormGridMathAnalyst()
        {
            // InitializeComponent does not wire the expression builder's TextChanged, so it is
            // attached here; without it, typing an expression would never re-evaluate the OK
            // button.
            InitializeComponent();

            this.m_expressionBuilder.TextChanged += new EventHandler(m_expressionBuilder_TextChanged);

            this.m_errorProvider = new ErrorProvider();
        }

        /// <summary>
        /// Failures are written with their stack trace to the application output and are not
        /// rethrown, as in the other handlers of this form.
        /// </summary>
        private void m_expressionBuilder_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.OKButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 窗口事件

        /// <summary>
        /// Tree first, then result datasources, then texts. Any SelectedIndexChanged raised while
        /// the combo is filled runs the name generator before InitializeResources links the name
        /// box to the combo.
        /// </summary>
        private void FormGridAlgebraOperation_Load(object sender, EventArgs e)
        {
            this.InitializeWorkspaceTree();
            this.InitializeResultDatasources();
            this.InitializeResources();
        }

        /// <summary>
        /// Starts from the full workspace tree, drops the map, layout, resource and scene branches,
        /// and keeps under each datasource only grid dataset nodes. Nodes that are not
        /// WorkspaceTreeNodeBase are left in place.
        /// </summary>
        private void InitializeWorkspaceTree()
        {
            try
            {
                this.m_workspaceTree = new WorkspaceTree(Application.ActiveApplication.Workspace);
                this.m_workspaceTree.MapsNode.Remove();
                this.m_workspaceTree.LayoutsNode.Remove();
                this.m_workspaceTree.ResourcesNode.Remove();
                this.m_workspaceTree.ScenesNode.Remove();
                this.m_workspaceTree.Dock = DockStyle.Fill;
                this.m_workspaceTree.BorderStyle = BorderStyle.Fixed3D;
                this.m_workspaceTree.TabIndex = 0;
                this.m_panelWorkspace.Controls.Add(this.m_workspaceTree);

                // 删除矢量数据集
                foreach (TreeNode datasource in this.m_workspaceTree.DatasourcesNode.Nodes)
                {
                    // Removals are collected first and applied afterwards, because removing from
                    // datasource.Nodes while the foreach walks it would disturb the enumeration.
                    List<TreeNode> removeNodes = new List<TreeNode>();
                    foreach (TreeNode dataset in datasource.Nodes)
                    {
                        WorkspaceTreeNodeBase node = dataset as WorkspaceTreeNodeBase;
                        if (node != null && node.NodeType != WorkspaceTreeNodeDataType.DatasetGrid)
                        {
                            removeNodes.Add(dataset);
                        }
                    }

                    foreach (TreeNode remove in removeNodes)
                    {
                        datasource.Nodes.Remove(remove);
                    }
                }

                // Clears any selection, then preselects every active dataset of type Grid so it is
                // ready to double-click.
                this.m_workspaceTree.SelectedNodes = null;
                List<TreeNode> selectedNodes = new List<TreeNode>();
                if (Application.ActiveDatasets != null)
                {
                    foreach (Dataset dataset in Application.ActiveDatasets)
                    {
                        if (dataset.Type == DatasetType.Grid)
                        {
                            // TreeNodeCollection.Find matches node keys (Name), not Text, and
                            // searches all descendants of the first root node. It therefore
                            // depends on datasource nodes being keyed by their alias.
                            TreeNode[] sourceNode = this.m_workspaceTree.Nodes[0].Nodes.Find(dataset.Datasource.Alias, true);
                            foreach (TreeNode datasource in sourceNode)
                            {
                                datasource.ExpandAll();
                                // Dataset nodes are searched only among the datasource's direct
                                // children (false). The datasource is expanded first so the
                                // selected nodes are visible.
                                selectedNodes.AddRange(datasource.Nodes.Find(dataset.Name, false));
                            }
                        }
                    }
                }

                this.m_workspaceTree.SelectedNodes = selectedNodes.ToArray();
                // The double-click handler is attached only when everything above succeeded; after
                // an exception the tree may be partly filtered and not clickable.
                this.m_workspaceTree.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(m_workspaceTree_NodeMouseDoubleClick);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Runs outside the try, so the theme is applied even when the block above failed.
            UITreeView.ChangeTreeViewThemeStyle(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle, this.m_workspaceTree);
        }

        private void InitializeResources()
        {
            try
            {
                // Links the name box to the result-datasource combo before the static captions are
                // replaced with localized resource strings.
                this.m_textBoxResultDatasetName.ComboboxDatasource = this.m_comboBoxResultDatasource;
                this.Text = DataProcessResources.String_MathAnalyst_Title;
                this.m_groupBoxResult.Text = Resources.String_GroupBox_ResultData;
                this.m_checkBoxCompression.Text = DataProcessResources.String_MathAnalyst_Comperssion;
                this.m_checkBoxIgnore.Text = DataProcessResources.String_MathAnalyst_IgnoreNodata;
                this.m_labelResultDatasource.Text = Resources.String_Label_Datasource;
                this.m_labelResultDatasetName.Text = Resources.String_Label_Dataset;
                this.m_labelPixelType.Text = Resources.String_Label_PixelFormat;
                this.m_buttonDisplay.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
                this.m_buttonImportXml.Text = Resources.String_Button_Import;
                this.m_buttonExportXml.Text = Resources.String_Button_Export;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Lists only datasources that are not read-only. It selects the one whose alias matches
        /// the first active datasource, otherwise the first item. With no writable datasource the
        /// combo stays empty and unselected.
        /// </summary>
        private void InitializeResultDatasources()
        {
            try
            {
                this.m_comboBoxResultDatasource.Items.Clear();
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    if (!datasource.IsReadOnly)
                    {
                        this.m_comboBoxResultDatasource.Add(datasource);
                        // ActiveDatasources is dereferenced for Length, so this line expects it to
                        // be non-null.
                        if (Application.ActiveDatasources.Length > 0 && datasource.Alias == Application.ActiveDatasources[0].Alias)
                        {
                            this.m_comboBoxResultDatasource.SelectedDatasource = datasource;
                        }
                    }
                }
                if (this.m_comboBoxResultDatasource.Items.Count > 0 && this.m_comboBoxResultDatasource.SelectedIndex == -1)
                {
                    //默认选择第一个数据源
                    this.m_comboBoxResultDatasource.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Only grid nodes react. The operand is "[alias.name]", where the alias comes from the
        /// parent node's Text.
        /// </summary>
        void m_workspaceTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if ((e.Node as WorkspaceTreeNodeBase).NodeType == WorkspaceTreeNodeDataType.DatasetGrid)
                {
                    this.m_expressionBuilder.NeedRefreshFormat = true;
                    string datasourceAlias = e.Node.Parent.Text;
                    string name = this.m_expressionBuilder.DisplayText.Trim();
                    string operandText = string.Empty;
                    // When the trimmed expression ends with '-', the operand is wrapped in
                    // parentheses. For example, "[D.a] -" followed by grid b becomes "[D.a] -
                    // ([D.b])". Otherwise " [D.b] " with surrounding spaces is appended.
                    if (name.Length != 0 && name.LastIndexOf('-') == name.Length - 1)
                    {
                        operandText = " ([" + datasourceAlias + "." + (e.Node.Text).ToString() + "])";
                    }
                    else
                    {
                        operandText = " [" + datasourceAlias + "." + (e.Node.Text).ToString() + "] ";
                    }

                    // NeedChangeCursorPostation is switched off and NeedRefreshFormat on before
                    // AppendText adds the operand.
                    this.m_expressionBuilder.NeedChangeCursorPostation = false;
                    this.m_expressionBuilder.AppendText(operandText);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Proposes a result name only when the box is empty or already holds a generated
        /// "MathAnalystResult" name; a user-typed name is written back unchanged.
        /// </summary>
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string name = this.m_textBoxResultDatasetName.Text;
                Datasource targetDatasource = this.m_comboBoxResultDatasource.SelectedDatasource;
                if (targetDatasource != null)
                {
                    if (string.IsNullOrEmpty(name) || name.Contains("MathAnalystResult"))
                    {
                        int i = 1;
                        // Every dataset whose name contains the marker overwrites i, so the suffix
                        // comes from the last match in collection order, not the highest. For
                        // example, the datasets "MathAnalystResult_3" then "MathAnalystResult_1"
                        // give "MathAnalystResult_2".
                        for (int index = 0; index < targetDatasource.Datasets.Count; index++)
                        {
                            string datasetName = targetDatasource.Datasets[index].Name;
                            if (datasetName.Contains("MathAnalystResult"))
                            {
                                try
                                {
                                    // The number is the text after the first '_' plus one:
                                    // "MathAnalystResult_3" gives 3+1=4. A name without '_' makes
                                    // IndexOf return -1, so Substring(0) tries to parse the whole
                                    // name, fails, and falls back to 1.
                                    i = Convert.ToInt32(datasetName.Substring(datasetName.IndexOf('_') + 1)) + 1;
                                }
                                //格式转换异常置为1
                                catch
                                {
                                    i = 1;
                                }
                                name = "MathAnalystResult" + "_" + i;
                            }
                        }
                        // This is reached with an empty name only when no dataset matched, so an
                        // empty box becomes the bare "MathAnalystResult".
                        if (string.IsNullOrEmpty(name))
                        {
                            name = "MathAnalystResult";
                        }
                    }
                }
                this.m_textBoxResultDatasetName.Text = name;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// If the typed character occurs in the String_RegexString resource, an error icon is shown
        /// and OK is disabled. Otherwise all errors are cleared and the normal enable rules decide.
        /// </summary>
        private void m_textBoxResultDatasetName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (DataProcessResources.String_RegexString.Contains(e.KeyChar.ToString()))
                {
                    this.m_errorProvider.SetError(this.m_textBoxResultDatasetName, DataProcessResources.String_MathAnalyst_Error_DatasetName);
                    this.m_errorProvider.SetIconAlignment(this.m_textBoxResultDatasetName, ErrorIconAlignment.MiddleLeft);
                    this.m_buttonDisplay.Enabled = false;
                }
                else
                {
                    this.m_errorProvider.Clear();
                    this.m_buttonDisplay.Enabled = true;
                }
                // The enable rules are reapplied only when the character was accepted, so a
                // rejected key leaves OK disabled until the next change.
                if (this.m_buttonDisplay.Enabled)
                {
                    this.OKButtonEnable();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxResultDatasetName_TextChanged(object sender, EventArgs e)
        {
            // Recomputes OK on every text change, including changes made in code such as the
            // generated default name.
            this.OKButtonEnable(); //触发源很难见到,所以这里特定再次刷新一下
        }

        /// <summary>
        /// Font and colour are set on the current selection first, so the text inserted through
        /// SelectedText takes them. The RichTextBox is passed by ref, and a null box is ignored.
        /// </summary>
        private void GetRtfString(string context, Color fontColor, Font font, ref RichTextBox richTextBox)
        {
            try
            {
                if (richTextBox != null)
                {
                    richTextBox.SelectionFont = font;
                    richTextBox.SelectionColor = fontColor;
                    richTextBox.SelectedText = context;
                    richTextBox.SelectedText = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion 窗口事件

        /// <summary>
        /// Returns true only when Execute produces a dataset. A null result logs the failure
        /// message, and an exception is logged with the function ID; both return false.
        /// </summary>
        private bool DoOperation()
        {
            bool result = false;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.GridMathAnalyst);
                DatasetGrid resultDataset = null;
                // AnalystSetting and Stepped are static on MathAnalyst, so they are shared with
                // every other caller; the handler is removed in finally so repeated runs do not
                // stack subscriptions.
                MathAnalyst.AnalystSetting = new GridAnalystSetting { IsShowProgress = true };
                MathAnalyst.Stepped += new SteppedEventHandler(MathAnalyst_Stepped);
                // Assumes a selected ComboBoxItem whose Data is a PixelFormat; OKButtonEnable
                // keeps OK disabled while SelectedItem is null.
                PixelFormat resultFormat = (PixelFormat)((this.m_comboBoxPixelType.SelectedItem as ComboBoxItem)).Data;

                // Runs the expression text as shown in the builder, with the chosen pixel format,
                // compression and ignore-NoData flags, and the result datasource and name; the
                // second argument is always null here.
                resultDataset = MathAnalyst.Execute(this.m_expressionBuilder.DisplayText, null, resultFormat, this.m_checkBoxCompression.Checked,
                    this.m_checkBoxIgnore.Checked, this.m_comboBoxResultDatasource.SelectedDatasource, this.m_textBoxResultDatasetName.Text);

                if (null != resultDataset)
                {
                    result = true;
                    Application.ActiveApplication.Output.Output(string.Format(DataProcessResources.String_MathAnalyst_Succeed, this.m_textBoxResultDatasetName.Text), InfoType.Information);

                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.GridMathAnalyst);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(string.Format(DataProcessResources.String_MathAnalyst_Failed, this.m_textBoxResultDatasetName.Text), InfoType.Information);

                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.GridMathAnalyst);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.GridMathAnalyst);
            }
            finally
            {
                // A new delegate instance can remove the earlier one because delegates compare
                // equal by target object and method.
                MathAnalyst.Stepped -= new SteppedEventHandler(MathAnalyst_Stepped);
            }
            return result;
        }

        /// <summary>
        /// The dialog closes with OK, after the workspace tree for the result datasource is
        /// refreshed, only when DoOperation returns true; on failure it stays open for another
        /// attempt.
        /// </summary>
        private void m_buttonOperation_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // A fresh progress form per click; DoOperation's Stepped handler reports to it.
                this.m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                if (this.m_progressForm.DoWork(DoOperation))
                {
                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxResultDatasource.SelectedDatasource);
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.GridMathAnalyst);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Forwards message, percent and remaining time to the progress form. Setting e.Cancel
        /// stops further processing when the user cancelled or no progress form exists.
        /// </summary>
        void MathAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }
                if (this.m_progressForm == null || this.m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

        /// <summary>
        /// Expects a root element "SmXml:MathOperation"; a different root makes ReadStartElement
        /// throw, and the catch then reports failure with whatever fileName holds at that point.
        /// </summary>
        private void m_toolButtonImportXml_Click(object sender, EventArgs e)
        {
            string fileName = string.Empty;
            try
            {
                OpenFileDialog fileChooser = new OpenFileDialog();
                fileChooser.Filter = DataProcessResources.String_GridMathAnalyst_FileFilter;
                fileChooser.Multiselect = false;
                if (fileChooser.ShowDialog() == DialogResult.OK)
                {
                    fileName = fileChooser.FileName;
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        using (XmlReader reader = XmlReader.Create(fileName))
                        {
                            // After this line fileName is only the short name, so a later failure
                            // reports the short name while an earlier one reports the full path.
                            fileName = Path.GetFileName(fileName);
                            reader.ReadStartElement("SmXml:MathOperation");
                            while (!reader.EOF)
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    // ReadString consumes the element's text, so the switch
                                    // matches the node the reader stopped at, which for a
                                    // text-only element is its end tag with the same name.
                                    string content = reader.ReadString();
                                    switch (reader.Name)
                                    {
                                        case "SmXml:Expression":
                                            m_expressionBuilder.NeedRefreshFormat = true;
                                            m_expressionBuilder.DisplayText = content;
                                            break;
                                        case "SmXml:PixelFormat":
                                            // The stored integer is cast to PixelFormat and its
                                            // display name assigned as Text, which selects the
                                            // matching entry of the drop-down list if one exists.
                                            m_comboBoxPixelType.Text = CommonToolkit.PixelFormatWrap.GetPixelFormatName((PixelFormat)Convert.ToInt32(content.Trim()));
                                            break;
                                        case "SmXml:BZip":
                                            // Any content other than exactly "FALSE" checks the
                                            // box, so "false", "0" or an empty element all count
                                            // as true.
                                            m_checkBoxCompression.Checked = content != "FALSE";
                                            break;
                                        case "SmXml:BNoValue":
                                            m_checkBoxIgnore.Checked = content != "FALSE";
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                reader.Read();
                            }
                        }
                        Application.ActiveApplication.Output.Output(string.Format(DataProcessResources.String_MathAnalyst_ExportXmlSucceed, fileName), InfoType.Information);
                    }
                }
            }
            catch
            {
                Application.ActiveApplication.Output.Output(string.Format(DataProcessResources.String_MathAnalyst_ExportXmlFailed, fileName), InfoType.Information);
            }
        }

        /// <summary>
        /// Writes the trimmed expression, pixel format and both flags through
        /// MathAnalyst.ToXMLFile; an existing file at that path is deleted first.
        /// </summary>
        private void m_toolButtonExportXml_Click(object sender, EventArgs e)
        {
            string fileName = string.Empty;
            try
            {
                SaveFileDialog fileChooser = new SaveFileDialog();
                fileChooser.Filter = DataProcessResources.String_GridMathAnalyst_FileFilter;
                fileChooser.FileName = DataProcessResources.String_GridMathAnalyst_SettingFileName;
                if (fileChooser.ShowDialog() == DialogResult.OK)
                {
                    fileName = fileChooser.FileName;
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }
                        // Ensures the shared static AnalystSetting exists, with progress shown,
                        // before ToXMLFile is called.
                        if (MathAnalyst.AnalystSetting == null)
                        {
                            MathAnalyst.AnalystSetting = new GridAnalystSetting();
                            MathAnalyst.AnalystSetting.IsShowProgress = true;
                        }
                        // A null SelectedItem makes the cast throw, and the catch reports export
                        // failure.
                        SuperMap.Analyst.SpatialAnalyst.MathAnalyst.ToXMLFile(fileChooser.FileName, this.m_expressionBuilder.DisplayText.Trim(), null,
                            (PixelFormat)((this.m_comboBoxPixelType.SelectedItem as ComboBoxItem)).Data, this.m_checkBoxCompression.Checked, this.m_checkBoxIgnore.Checked);
                        fileName = Path.GetFileName(fileName);
                        Application.ActiveApplication.Output.Output(string.Format(DataProcessResources.String_MathAnalyst_ExportXmlSucceed, fileName), InfoType.Information);
                    }
                }
            }
            catch
            {
                Application.ActiveApplication.Output.Output(string.Format(DataProcessResources.String_MathAnalyst_ExportXmlFailed, fileName), InfoType.Information);
            }
        }


        /// <summary>
        /// The tree is created in code rather than by the designer, so it needs the theme reapplied
        /// here; before Load it is null and is skipped.
        /// </summary>
        protected override void OnChangeThemeStyle(ThemeStyle themeStyle)
        {
            base.OnChangeThemeStyle(themeStyle);
            if (this.m_workspaceTree != null)
            {
                UITreeView.ChangeTreeViewThemeStyle(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle, this.m_workspaceTree);
            }
        }

        /// <summary>
        /// OK is enabled only when the expression and the dataset name report no error and a pixel
        /// format is selected. This overwrites whatever KeyPress last set.
        /// </summary>
        private void OKButtonEnable()
        {
            try
            {
                this.m_buttonDisplay.Enabled = !m_expressionBuilder.IsError && !m_textBoxResultDatasetName.IsError && this.m_comboBoxPixelType.SelectedItem != null;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Exact, case-sensitive match by dataset name; a null datasource or any exception yields
        /// false.
        /// </summary>
        private bool DatasetExisted(string name, Datasource targetDatasource)
        {
            bool result = false;
            try
            {
                if (null != targetDatasource)
                {
                    foreach (Dataset dataset in targetDatasource.Datasets)
                    {
                        if (dataset.Name.Equals(name))
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Disposes the designer components container, when present and disposing, before the base
        /// form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
