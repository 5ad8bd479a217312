/*
 * Builds a single-dataset attribute query from user clicks and typing. Picking a vector dataset in
 * the pruned workspace tree fills a field grid. Double-clicks there, picks from the operator and
 * function lists, and values from the unique-value list are spliced into the query-field,
 * condition or group-by box, or into the sort grid, at the caret that box held when it lost focus.
 * The shared state is m_currentDataset, the insertion target m_currentControl with its saved caret
 * range, and the join list. SQLQuery, usually reached through IsQuery, turns the texts into a
 * QueryParameter, runs it on the dataset and hands the recordset to map, scene and tabular windows
 * or to a new dataset. SetPreview keeps a full SELECT text in step, and the whole setting can be
 * written to and read back from the startup configuration or a user-chosen XML file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;
using System.Drawing;
using System.Xml;
using System.IO;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
namespace SuperMap.Desktop
{
	/// <summary>
	/// SQL查询控件
	/// </summary>
	internal class SQLQueryControl : SuperMap.Desktop.UI.UIUserControl
	{
		//当前查询的数据集
		private Dataset m_currentDataset;

		//记录将要插入DataGridView单元格内的字段
		private string m_strFieldName;

		//记录选中DataGridView单元格的字段
		private string m_strSelFieldName;

		//记录选中DataGridView单元格的类型
		private string m_strSelFieldType;

		//关联查询的结果列表
		private JoinItems m_joinItems;

		//数据集中所有的值
		private System.Collections.Generic.List<string> m_allValues;

		//记录当前光标落在哪个TextBox里
		private Control m_currentControl;

		//记录当前光标的开始位置，便于定位插到哪
		private int m_nStartPos;

		//记录结束位置
		private int m_nEndPos;

		//记录数据集名称
		private string m_currDatasetName;

		//记录当前的数据源
		private Datasource m_currentDatasource;

		//数据源类型
		private EngineType m_engineType;

		/// <summary>
		/// Marks the result dataset name box when the typed name is not available in the chosen
		/// datasource; m_textBoxDatasetName_TextChanged both sets and clears it.
		/// </summary>
		private ErrorProvider m_errorProvider;

		//记录新创建的字段的序列，ex:Field_1
		private int m_newfieldindex = 1;

		//查询过程中打开的窗口集合
		private List<IForm> m_formList = new List<IForm>();

		/// <summary>
		/// Raised with a null sender and null arguments each time m_bQueryEnabled is recomputed, by
		/// the tree click handler and by the shared text-changed handler, whether or not the value
		/// actually changed.
		/// </summary>
		internal event EventHandler QueryEnableStateChanged;

		//当前查询模式下，查询按钮是否可用
		private bool m_bQueryEnabled;

		/// <summary>
		/// 当前查询模式下，查询按钮是否可用
		/// </summary>
		public bool QueryEnabled
		{
			// True only when a dataset is chosen and the query-field box holds some text; the
			// condition and group boxes play no part in it.
			get { return this.m_bQueryEnabled; }
		}
		/// <summary>
		/// Created by ShowGuideMessage and reused by the tree click handler,
		/// WorkspaceTreeNodeChangeFormXML, GetSelectedFieldAllValues and FromSQLQueryXML for their
		/// own hints, so ShowGuideMessage has to have run before any of them shows one.
		/// </summary>
		private ToolTip _toolTip;

		//SQL语句集合，现将SQL语句存储，用以在INI中保存上一次设置的查询状态
		string m_standardsql = string.Empty;

		//是否显示指导信息
		private bool m_bShowGuide = true;

		/// <summary>
		/// Designer container; Dispose releases it only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SQLQueryControl "/> class.
		/// </summary>
		public SQLQueryControl()
		{
			// Creates every child control, so it has to come before all the property settings and
			// event hookups that follow.
			InitializeComponent();
			// Replaces the designer's placeholder captions with localized resource texts.
			InitializeResources();
			m_standardsql = string.Empty;

			// The dataset being queried; null means nothing is chosen, in which case SQLQuery
			// returns false without querying and GetDatasetEngineType falls back to the first
			// active datasource.
			m_currentDataset = null;
			// Read only by SetAvailableDatasetNameModified, which skips the result-name conflict
			// check while this is null.
			m_currentDatasource = null;
			// Insertion target for field names, operators, functions and values; the LostFocus
			// handlers set it, and the Load handler defaults it to the query-field box.
			m_currentControl = null;
			// Holds the "dataset.field" text of the last single-clicked field row;
			// GetSelectedFieldAllValues splits it at the first dot to find the dataset and the
			// field.
			this.m_strFieldName = string.Empty;
			this.m_strSelFieldName = string.Empty;
			// The unique-value button handler calls ToString on this Tag and compares it with
			// m_strFieldName, so it must hold a string before the first click.
			this.m_buttonAllValue.Tag = String.Empty;
			this.m_workspaceManager.BorderStyle = BorderStyle.Fixed3D;
			// Attribute-only mode is the starting mode; FillDataGridViewFields switches to spatial
			// mode later for any dataset that is not tabular.
			this.m_radioButtonAttributeInfo.Checked = true;

			// The result-save inputs stay disabled until the save check box is ticked, and the
			// unique-value controls until a real field row is selected in the field grid.
			this.m_checkBoxSaveResult.Checked = false;
			this.m_comboBoxDatasource.Enabled = false;
			this.m_textBoxDatasetName.Enabled = false;
			this.m_buttonAllValue.Enabled = false;
			this.m_listBoxFieldValue.Enabled = false;
			this.m_textBoxKeyValue.Enabled = false;

			this.m_listBoxFieldValue.Enabled = false;
			this.m_buttonAllValue.Enabled = false;
			this.m_textBoxKeyValue.Enabled = false;
			// Nothing can be queried until both a dataset and query fields are set; the
			// text-changed and tree click handlers recompute this flag.
			m_bQueryEnabled = false;

			// Numbers the aliases FillQueryField appends after a closing parenthesis; each alias
			// raises it by one, so the first is Field_1, the next Field_2.
			this.m_newfieldindex = 1;
			// Distinct values of the chosen field, kept in the same order as the list box items so
			// an index into one is valid in the other.
			m_allValues = new System.Collections.Generic.List<string>();
			this.m_errorProvider = new System.Windows.Forms.ErrorProvider();
			// Windows that received query results; RelatingBrowse binds them together once two or
			// more are present, and the Load handler empties it.
			this.m_formList = new List<IForm>();
			// Lets the tree click handler show the "set query field" hint only once in the life of
			// the control.
			this.m_bShowGuide = true;
			// Must run before the InitComboBox calls, which choose engine-specific function
			// spellings from m_engineType; with no dataset yet it reads the first active
			// datasource.
			GetDatasetEngineType();
			InitComboBoxOperator();
			InitComboBoxSumFunc();
			InitComboBoxMathFunc();
			InitComboBoxCharFunc();
			InitComboBoxDateFunc();

			string asc = DataViewResources.String_SQLQueryASC;
			string desc = DataViewResources.String_Descend_D;
			// The sort type column offers the ascending and descending captions; SQLQuery and
			// SetPreview emit "asc" only for a cell equal to the ascending caption and "desc" for
			// any other text.
			this.m_ColumnSortType.Items.AddRange(new object[] { asc, desc });
			this.m_ColumnSortType.MaxDropDownItems = 3;

			//焦点响应
			this.m_textBoxQueryField.GotFocus += new System.EventHandler(this.m_textBoxQueryField_GotFocus);
			// GotFocus on each text box clears the sort grid's row selection, and LostFocus
			// records that box as the target with its caret range, because clicking the field grid
			// or a combo box moves focus away before the insertion handler runs.
			this.m_textBoxQueryField.LostFocus += new System.EventHandler(this.m_textBoxQueryField_LostFocus);

			this.m_textBoxCondition.GotFocus += new System.EventHandler(this.m_textBoxCondition_GotFocus);
			this.m_textBoxCondition.LostFocus += new System.EventHandler(this.m_textBoxCondition_LostFocus);

			this.m_textBoxGroupField.GotFocus += new System.EventHandler(this.m_textBoxGroupField_GotFocus);
			this.m_textBoxGroupField.LostFocus += new System.EventHandler(this.m_textBoxGroupField_LostFocus);

			// The sort grid records itself as target on LostFocus but stores no caret range, since
			// insertions there fill rows rather than a caret position.
			this.m_dataGridViewSortField.LostFocus += new System.EventHandler(this.m_dataGridViewSortField_LostFocus);
			this.m_dataGridViewSortField.GotFocus += new System.EventHandler(this.m_dataGridViewSortField_GotFocus);

			// Applies the current theme to the tree once here; OnChangeThemeStyle repeats this on
			// later theme changes.
			UITreeView.ChangeTreeViewThemeStyle(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle, this.m_workspaceManager);
		}

		void m_dataGridViewSortField_GotFocus(object sender, EventArgs e)
		{
			// An empty sort grid gets one blank, selected row with a remove icon, so the next
			// numeric field double-clicked into the grid lands in this row through the
			// selected-row branch of the field double-click handler.
			if (m_dataGridViewSortField.RowCount == 0)
			{
				int index = m_dataGridViewSortField.Rows.Add();
				Bitmap bTemp = new Bitmap(16, 16);
				bTemp = DataViewResources.Image_RemoveRow;
				// Column 2 is the image column; clicking a cell in it removes the whole row, see
				// m_dataGridViewSortField_CellMouseClick.
				this.m_dataGridViewSortField[2, index].Value = bTemp;
				this.m_dataGridViewSortField.Rows[index].Selected = true;
			}
		}
		/// <summary>
		/// 改变主题颜色
		/// </summary>
		/// <param name="themeStyle"></param>
		protected override void OnChangeThemeStyle(ThemeStyle themeStyle)
		{
			base.OnChangeThemeStyle(themeStyle);
			// Passes the new theme on to the workspace tree as well as to the base control.
			UITreeView.ChangeTreeViewThemeStyle(themeStyle, this.m_workspaceManager);
		}
		/// <summary>
		/// 初始化窗口的各init字符串数组资源
		/// </summary>
		private void InitializeResources()
		{
			this.m_groupBoxQueryData.Text = DataViewResources.String_SQLQueryDataSources;
			this.m_groupBoxResult.Text = DataViewResources.String_SQLQueryResultVisible;
			this.m_labelFieldInfo.Text = DataViewResources.String_SQLQueryFieldInfo;
			this.m_labelQueryMode.Text = DataViewResources.String_SQLQueryLabelQueryMode;
			this.m_labelOperator.Text = DataViewResources.String_SQLQueryLabelOperator;
			this.m_labelCommonFunction.Text = DataViewResources.String_SQLQueryLabelCommonFunction;
			this.m_labelQueryField.Text = DataViewResources.String_SQLQueryLabelQueryField;
			this.m_labelCondition.Text = DataViewResources.String_SQLQueryLabelCondition;
			this.m_labelGroupField.Text = DataViewResources.String_SQLQueryLabelGroupField;
			this.m_labelOrderBy.Text = DataViewResources.String_SQLQueryLabelOrderBy;
			this.m_labelDatasource.Text = DataViewResources.String_SQLQueryLabelDatasource;
			this.m_labelDataset.Text = DataViewResources.String_SQLQueryLabelDataset;
			this.m_labelGoTo.Text = DataViewResources.String_SQLQueryGoTo;
			this.m_buttonAllValue.Text = DataViewResources.String_getallvalue;
			this.m_checkBoxShowTabular.Text = DataViewResources.String_SQLQueryShowTabular;
			this.m_checkBoxHighLightMapWnd.Text = DataViewResources.String_SQLQueryHighLightMapWnd;
			this.m_checkBoxHighLightSceneWnd.Text = DataViewResources.String_SQLQueryHighLightSceneWnd;
			this.m_checkBoxSaveResult.Text = DataViewResources.String_SQLQueryLabelSaveResult;
			this.m_FieldNameColumn.HeaderText = DataViewResources.String_SQLQueryColumnFieldName;
			this.m_FieldTypeColumn.HeaderText = DataViewResources.String_SQLQueryColumnFieldType;

			this.m_radioButtonAllInfo.Text = DataViewResources.String_SQLQueryRadioQuerySpatialandAttributeInfo;
			this.m_radioButtonAttributeInfo.Text = DataViewResources.String_SQLQueryRadioQueryAttributeInfo;
		}

		void m_textBoxGroupField_GotFocus(object sender, EventArgs e)
		{
			try
			{
				// A selected sort row is the row a later numeric-field double-click overwrites, so
				// entering a text box drops that selection.
				this.m_dataGridViewSortField.ClearSelection();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		void m_textBoxCondition_GotFocus(object sender, EventArgs e)
		{
			try
			{
				this.m_dataGridViewSortField.ClearSelection();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		void m_textBoxQueryField_GotFocus(object sender, EventArgs e)
		{
			try
			{
				this.m_dataGridViewSortField.ClearSelection();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		void m_dataGridViewSortField_LostFocus(object sender, EventArgs e)
		{
			try
			{
				// Only the target is stored; m_nStartPos and m_nEndPos keep whatever values a text
				// box left in them.
				this.m_currentControl = m_dataGridViewSortField;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		void m_textBoxGroupField_LostFocus(object sender, EventArgs e)
		{
			try
			{
				m_currentControl = m_textBoxGroupField;
				if (m_currentControl != null)
				{
					// The caret range is captured as focus leaves: a caret at 3 with two
					// characters selected gives m_nStartPos 3 and m_nEndPos 5. FillQueryField
					// later uses the saved start as its insertion index.
					m_nStartPos = this.m_textBoxGroupField.SelectionStart;
					m_nEndPos = this.m_textBoxGroupField.SelectionLength + m_nStartPos;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		void m_textBoxCondition_LostFocus(object sender, EventArgs e)
		{
			try
			{
				this.m_currentControl = m_textBoxCondition;
				if (m_currentControl != null)
				{
					this.m_nStartPos = m_textBoxCondition.SelectionStart;
					this.m_nEndPos = this.m_textBoxCondition.SelectionLength + this.m_nStartPos;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		void m_textBoxQueryField_LostFocus(object sender, EventArgs e)
		{
			try
			{
				this.m_currentControl = m_textBoxQueryField;
				if (m_currentControl != null)
				{
					m_nStartPos = this.m_textBoxQueryField.SelectionStart;
					m_nEndPos = this.m_textBoxQueryField.SelectionLength + m_nStartPos;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 设置控件的Workspace，并且初始化显示其比较顶层的节点
		/// </summary>
		public Workspace Workspace
		{
			set
			{
				// A null workspace is ignored and leaves the tree exactly as it was.
				if (value != null)
				{
					this.m_workspaceManager.Workspace = value;
					// Layouts, maps, resources and scenes are hidden so only datasources and their
					// datasets remain to choose from.
					this.m_workspaceManager.LayoutsNodeVisible = false;
					this.m_workspaceManager.MapsNodeVisible = false;
					this.m_workspaceManager.ResourcesNodeVisible = false;
					this.m_workspaceManager.ScenesNodeVisible = false;

					#region 选设置当前默认选中的数据源节点
					//当前选中的第一个数据源
					if (Application.ActiveDatasources.Length > 0)
					{
						// The first active datasource is selected and expanded so the tree opens
						// where the application is currently working.
						Datasource currentDatasource = Application.ActiveDatasources[0];
						List<TreeNode> listSel = new List<TreeNode>();
						WorkspaceTreeNodeDatasource node = this.m_workspaceManager.FindNodeDatasource(currentDatasource);
						listSel.Add(node);
						this.m_workspaceManager.SelectedNodes = listSel.ToArray();
						if (listSel.Count > 0)
						{
							listSel[0].Expand();
						}
						//选中的数据集要被设计选中。
						listSel.Clear();
						// The first vector dataset among the active datasets becomes the query
						// dataset, filling the field grid and refreshing the engine type; the loop
						// stops at that dataset, so later active datasets are ignored.
						foreach (Dataset dataset in Application.ActiveDatasets)
						{
							if (dataset != null)
							{
								if (dataset is DatasetVector)
								{
									listSel.Add(this.m_workspaceManager.FindNodeDataset(dataset));
									this.m_workspaceManager.SelectedNodes = listSel.ToArray();
									if (listSel.Count > 0)
									{
										m_currentDataset = dataset;
										this.FillDataGridViewFields(m_currentDataset as DatasetVector);
										GetDatasetEngineType();
									}
									else
									{
										break;
									}
									break;
								}
							}
						}
					}
					else if (this.m_workspaceManager.Nodes.Count > 0)
					{
						this.m_workspaceManager.SelectedNode = this.m_workspaceManager.Nodes[0];
					}

					// Dataset nodes that are neither vector nor point-region are removed from each
					// datasource; walking the children backwards keeps RemoveAt from shifting
					// nodes that have not been visited yet.
					foreach (WorkspaceTreeNodeDatasource node in m_workspaceManager.DatasourcesNode.Nodes)
					{
						for (int i = node.Nodes.Count - 1; i >= 0; i--)
						{
							if ((node.Nodes[i] as WorkspaceTreeNodeBase).NodeType != WorkspaceTreeNodeDataType.DatasetPointRegion
								&& (node.Nodes[i] as WorkspaceTreeNodeBase).NodeType != WorkspaceTreeNodeDataType.DatasetVector)
							{
								node.Nodes.RemoveAt(i);
							}
						}
					}
					#endregion

					// Restores the previous session's query texts; it runs after the dataset
					// choice above because reading stops as soon as the saved dataset name differs
					// from the current dataset's name.
					this.ReadSQLQuerySentenceFromConfig();
				}
			}
		}
		/// <summary>
		/// 显示指导信息
		/// </summary>
		internal void ShowGuideMessage()
		{
			try
			{
				// A fresh balloon tooltip is made on every call and stored in _toolTip, which
				// other handlers then reuse for their own hints.
				_toolTip = new ToolTip();
				_toolTip.IsBalloon = true;
				_toolTip.ToolTipIcon = ToolTipIcon.Info;
				_toolTip.UseAnimation = true;
				_toolTip.UseFading = true;

				// The hints follow the order of setup: first ask for a dataset, then for query
				// fields; once both exist nothing is shown. Show takes the text, the owner
				// control, an offset within it and a display time in milliseconds.
				if (m_currentDataset == null)
				{
					//提示用户该选择查询数据集
					_toolTip.ToolTipTitle = DataViewResources.String_SqlSetQueryData;
					_toolTip.Show(SuperMap.Desktop.Properties.DataViewResources.String_SqlSetQueryDataMessage, this, 100, -10, 2000);
				}
				else if (m_textBoxQueryField.Text == string.Empty)
				{
					//提示用户该设置查询字段
					_toolTip.ToolTipTitle = DataViewResources.String_SqlSetQueryField;
					_toolTip.Show(SuperMap.Desktop.Properties.DataViewResources.String_SqlSetQueryFieldMessage, this, this.m_textBoxQueryField.Left + 100, 90, 1500);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 初始化o符号
		/// </summary>
		private void InitComboBoxOperator()
		{
			try
			{
				// Each operator is padded with spaces so it stays apart from neighbouring text
				// once inserted; the paired " () ", " [] " and " '' " entries get the caret placed
				// between their two characters by the operator selection handler. Setting the
				// default index below raises that handler, but during construction
				// m_currentControl is still null, so nothing is inserted.
				this.m_comboBoxOperator.Items.Clear();
				this.m_comboBoxOperator.Items.Add(" + ");
				this.m_comboBoxOperator.Items.Add(" - ");
				this.m_comboBoxOperator.Items.Add(" * ");
				this.m_comboBoxOperator.Items.Add(" / ");
				this.m_comboBoxOperator.Items.Add(" \\ ");
				this.m_comboBoxOperator.Items.Add(" > ");
				this.m_comboBoxOperator.Items.Add(" = ");
				this.m_comboBoxOperator.Items.Add(" < ");
				this.m_comboBoxOperator.Items.Add(" >= ");
				this.m_comboBoxOperator.Items.Add(" <= ");
				this.m_comboBoxOperator.Items.Add(" <> ");
				this.m_comboBoxOperator.Items.Add(" ! ");
				this.m_comboBoxOperator.Items.Add(" () ");
				this.m_comboBoxOperator.Items.Add(" [] ");
				this.m_comboBoxOperator.Items.Add(" '' ");
				this.m_comboBoxOperator.Items.Add(" % ");
				this.m_comboBoxOperator.Items.Add(" # ");
				this.m_comboBoxOperator.Items.Add(" ^ ");
				this.m_comboBoxOperator.Items.Add(" . ");
				this.m_comboBoxOperator.Items.Add(" Mod ");
				this.m_comboBoxOperator.Items.Add(" AND ");
				this.m_comboBoxOperator.Items.Add(" OR ");
				this.m_comboBoxOperator.Items.Add(" NOT ");
				this.m_comboBoxOperator.Items.Add(" In ");
				this.m_comboBoxOperator.Items.Add(" Between ");
				this.m_comboBoxOperator.Items.Add(" Like ");
				this.m_comboBoxOperator.Items.Add(" Is NULL ");
				this.m_comboBoxOperator.Items.Add(" Is TRUE ");
				this.m_comboBoxOperator.Items.Add(" Is FALSE ");

				//将比较运算符“>”作为combobox默认选中值，通过初始化combobox，避免不必要的语法错误
				m_comboBoxOperator.SelectedIndex = 5;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 初始化集函数
		/// </summary>
		private void InitComboBoxSumFunc()
		{
			try
			{
				this.m_comboBoxSumFunction.Items.Clear();
				// Item 0 is a caption, not a function; the selection handlers ignore index 0 and
				// reset the box to it after each insertion, so choosing the same function twice
				// still raises SelectedIndexChanged.
				string caption = DataViewResources.String_SQLQueryCommonFuncAggregation;
				this.m_comboBoxSumFunction.Items.Add(caption);
				this.m_comboBoxSumFunction.Items.Add(" Avg");
				this.m_comboBoxSumFunction.Items.Add(" Count");
				this.m_comboBoxSumFunction.Items.Add(" Max");
				this.m_comboBoxSumFunction.Items.Add(" Min");
				this.m_comboBoxSumFunction.Items.Add(" Sum");
				// Oracle engines get their own spellings for standard deviation and variance;
				// SetSQLFunction strips all spaces, so the missing leading space on these entries
				// makes no difference to the inserted text.
				if (this.m_engineType == EngineType.OraclePlus || this.m_engineType == EngineType.OracleSpatial)
				{
					this.m_comboBoxSumFunction.Items.Add("Stddev");
				}
				else
				{
					this.m_comboBoxSumFunction.Items.Add(" Stdev");
				}
				this.m_comboBoxSumFunction.Items.Add(" Stdevp");
				if (this.m_engineType == EngineType.OraclePlus || this.m_engineType == EngineType.OracleSpatial)
				{
					this.m_comboBoxSumFunction.Items.Add("Variance");
				}
				else
				{
					this.m_comboBoxSumFunction.Items.Add(" Var");
				}
				this.m_comboBoxSumFunction.Items.Add(" Varp");

				// Raises the selection handler, which does nothing for index 0.
				this.m_comboBoxSumFunction.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 初始化数学函数
		/// </summary>
		private void InitComboBoxMathFunc()
		{
			try
			{
				this.m_comboBoxMathFunction.Items.Clear();
				string caption = DataViewResources.String_SQLQueryCommonFuncMath;
				this.m_comboBoxMathFunction.Items.Add(caption);
				this.m_comboBoxMathFunction.Items.Add(" Abs");
				this.m_comboBoxMathFunction.Items.Add(" Acos");
				this.m_comboBoxMathFunction.Items.Add(" Asin");
				this.m_comboBoxMathFunction.Items.Add(" Atan");
				// Oracle engines spell the ceiling function Ceil; every other engine gets Ceiling.
				if (this.m_engineType == EngineType.OraclePlus || this.m_engineType == EngineType.OracleSpatial)
				{
					this.m_comboBoxMathFunction.Items.Add(" Ceil");
				}
				else
				{
					this.m_comboBoxMathFunction.Items.Add(" Ceiling");
				}
				this.m_comboBoxMathFunction.Items.Add(" Cos");
				this.m_comboBoxMathFunction.Items.Add(" Cot");
				this.m_comboBoxMathFunction.Items.Add(" CBool");
				this.m_comboBoxMathFunction.Items.Add(" CByte");
				this.m_comboBoxMathFunction.Items.Add(" CDate");
				this.m_comboBoxMathFunction.Items.Add(" CDbl");
				this.m_comboBoxMathFunction.Items.Add(" CInt");
				this.m_comboBoxMathFunction.Items.Add(" CLng");
				this.m_comboBoxMathFunction.Items.Add(" CSng");
				this.m_comboBoxMathFunction.Items.Add(" CStr");
				this.m_comboBoxMathFunction.Items.Add(" Int");
				this.m_comboBoxMathFunction.Items.Add(" Fix");
				this.m_comboBoxMathFunction.Items.Add(" Degrees");
				this.m_comboBoxMathFunction.Items.Add(" Exp");
				this.m_comboBoxMathFunction.Items.Add(" Floor");
				this.m_comboBoxMathFunction.Items.Add(" Log ");
				this.m_comboBoxMathFunction.Items.Add(" PI");
				this.m_comboBoxMathFunction.Items.Add(" Power");
				this.m_comboBoxMathFunction.Items.Add(" Radians");
				this.m_comboBoxMathFunction.Items.Add(" Rand");
				this.m_comboBoxMathFunction.Items.Add(" Round");
				this.m_comboBoxMathFunction.Items.Add(" Sign");
				this.m_comboBoxMathFunction.Items.Add(" Sin");
				this.m_comboBoxMathFunction.Items.Add(" Square");
				this.m_comboBoxMathFunction.Items.Add(" Sqrt");
				this.m_comboBoxMathFunction.Items.Add(" Tan");

				this.m_comboBoxMathFunction.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 初始化字符串函数
		/// </summary>
		private void InitComboBoxCharFunc()
		{
			try
			{

				// Cleared again here as well as by the callers, because this list is rebuilt each
				// time the dataset changes.
				this.m_comboBoxCharFunction.Items.Clear();
				string caption = DataViewResources.String_SQLQueryCommonFuncString;

				this.m_comboBoxCharFunction.Items.Add(caption);
				this.m_comboBoxCharFunction.Items.Add(" Ascii");
				this.m_comboBoxCharFunction.Items.Add(" Char");
				// InStr is offered only for the two Oracle engines.
				if (this.m_engineType == EngineType.OraclePlus || this.m_engineType == EngineType.OracleSpatial)
				{
					this.m_comboBoxCharFunction.Items.Add(" InStr");
				}
				this.m_comboBoxCharFunction.Items.Add(" Left");
				// The length function spelling is chosen from the dataset's own datasource, or
				// from the first active datasource when no dataset is chosen, not from
				// m_engineType. Oracle and UDB get Length, all others Len; a UDB datasource
				// therefore gets Length but no InStr.
				bool bNewFunction = false;

				if (m_currentDataset == null)
				{
					if (Application.ActiveDatasources.Length > 0)
					{
						if (Application.ActiveDatasources[0].EngineType == EngineType.OraclePlus
							|| Application.ActiveDatasources[0].EngineType == EngineType.OracleSpatial
							|| Application.ActiveDatasources[0].EngineType == EngineType.UDB)
						{
							bNewFunction = true;
						}
					}
				}
				else
				{
					if (m_currentDataset.Datasource.EngineType == EngineType.OraclePlus
						|| m_currentDataset.Datasource.EngineType == EngineType.OracleSpatial
						|| m_currentDataset.Datasource.EngineType == EngineType.UDB)
					{
						bNewFunction = true;
					}
				}
				if (bNewFunction)
				{
					this.m_comboBoxCharFunction.Items.Add(" Length");
				}
				else
				{
					this.m_comboBoxCharFunction.Items.Add(" Len");
				}
				this.m_comboBoxCharFunction.Items.Add(" Lower");
				this.m_comboBoxCharFunction.Items.Add(" Ltrim");
				this.m_comboBoxCharFunction.Items.Add(" Replace");
				this.m_comboBoxCharFunction.Items.Add(" Quotename");
				this.m_comboBoxCharFunction.Items.Add(" Reverse");
				this.m_comboBoxCharFunction.Items.Add(" Right");
				this.m_comboBoxCharFunction.Items.Add(" Rtrim");
				this.m_comboBoxCharFunction.Items.Add(" Soundex");
				this.m_comboBoxCharFunction.Items.Add(" Space");
				this.m_comboBoxCharFunction.Items.Add(" Substr");
				this.m_comboBoxCharFunction.Items.Add(" Unicode");
				this.m_comboBoxCharFunction.Items.Add(" Upper ");

				// Resets to the caption, and the selection handler's index 0 guard swallows the
				// resulting event.
				this.m_comboBoxCharFunction.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 初始化时间函数
		/// </summary>
		private void InitComboBoxDateFunc()
		{
			try
			{
				this.m_comboBoxDateTimeFunction.Items.Clear();
				string caption = DataViewResources.String_SQLQueryCommonFuncTime;
				this.m_comboBoxDateTimeFunction.Items.Add(caption);
				this.m_comboBoxDateTimeFunction.Items.Add(" DateAdd");
				this.m_comboBoxDateTimeFunction.Items.Add(" Datediff");
				this.m_comboBoxDateTimeFunction.Items.Add(" Datepart");
				this.m_comboBoxDateTimeFunction.Items.Add(" Day");
				this.m_comboBoxDateTimeFunction.Items.Add(" Getdate");
				this.m_comboBoxDateTimeFunction.Items.Add(" Getutcdate");
				this.m_comboBoxDateTimeFunction.Items.Add(" Month");
				this.m_comboBoxDateTimeFunction.Items.Add(" Year");

				this.m_comboBoxDateTimeFunction.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 获取数据集的数据源的引擎类型
		/// </summary>
		private void GetDatasetEngineType()
		{
			try
			{
				// With no dataset the first active datasource decides; with neither, m_engineType
				// keeps its previous value.
				if (m_currentDataset == null)
				{
					//窗体刚加载时，选择默认激活的窗口中的第一个数据源
					if (Application.ActiveDatasources.Length > 0)
					{
						m_engineType = Application.ActiveDatasources[0].EngineType;
					}
				}
				else
				{
					m_engineType = m_currentDataset.Datasource.EngineType;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		private void SQLQueryControl_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Windows collected by earlier queries are forgotten each time the control loads.
				m_formList.Clear();
				//初始化数据源combobox，当前应用程序工作空间连接数据源数量大于0时，默认选择第一个激活的数据源，
				//否则选择第一个数据源
				ComboBoxItem selItem = null;
				Workspace activeWorkspace = Application.ActiveApplication.Workspace;
				// An empty datasource list disables the whole save-result group.
				if (m_comboBoxDatasource.Items.Count > 0)
				{
					if (Application.ActiveDatasources != null && Application.ActiveDatasources.Length > 0)
					{
						// The first active datasource is preferred as save target when the combo
						// lists it; when it is not listed, or none is active, the first entry is
						// used.
						if (m_comboBoxDatasource.ContainsDatasource(Application.ActiveDatasources[0]))
						{
							m_comboBoxDatasource.SelectedDatasource = Application.ActiveDatasources[0];
						}
						else
						{
							m_comboBoxDatasource.SelectedIndex = 0;
						}
					}
					else
					{
						m_comboBoxDatasource.SelectedIndex = 0;
					}
					this.m_checkBoxSaveResult.Enabled = true;
					//初始化数据集名称
					selItem = this.m_comboBoxDatasource.SelectedItem as ComboBoxItem;
					Datasource ds = selItem.Data as Datasource;
					// Proposes a result name based on "QueryResult" that does not clash with any
					// existing dataset of that datasource.
					this.m_textBoxDatasetName.Text = ds.Datasets.GetAvailableDatasetName("QueryResult");
				}
				else
				{
					this.m_groupBoxResults.Enabled = false;
				}

				this.m_checkBoxShowTabular.Checked = true;


				// Until one of the text boxes loses focus, field double-clicks go to the
				// query-field box.
				this.m_currentControl = this.m_textBoxQueryField;
				m_errorProvider.Clear();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 当前工作空间发生改变，通过空间查询窗体传过来的DataSet来TreeNode控件的选择节点
		/// </summary>
		/// <param name="dataset"></param>
		private void WorkspaceTreeNodeChangeFormXML(Dataset dataset)
		{
			try
			{
				// Called while loading an XML file; the dataset may be null when the file names a
				// datasource or dataset that is not open, and then no node is found.
				WorkspaceTreeNodeDataset node = this.m_workspaceManager.FindNodeDataset(dataset) as WorkspaceTreeNodeDataset;
				// The field grid is emptied before the lookup, so a failed lookup leaves it empty.
				this.m_dataGridViewFields.Rows.Clear();
				if (node != null)
				{
					DatasetVector datasetVector = node.Dataset as DatasetVector;
					if (datasetVector != null)
					{
						// Joins belong to the previous dataset, so they are emptied before the new
						// field list is built.
						if (m_joinItems != null)
						{
							m_joinItems.Clear();
						}
						FillDataGridViewFields(datasetVector);
						m_currentDataset = datasetVector;
						//在下面几个函数调用之前，先清空用于绑定字符函数的控件中Items
						this.m_comboBoxCharFunction.Items.Clear();
						// The engine type must be refreshed before the function lists are rebuilt,
						// since their spellings branch on it.
						GetDatasetEngineType();
						InitComboBoxSumFunc();
						InitComboBoxMathFunc();
						InitComboBoxCharFunc();
						InitComboBoxDateFunc();

						// Rebuilds the preview SELECT so it names the newly loaded dataset.
						SetPreview();
					}
					// Selects the dataset's node so the tree mirrors the loaded file.
					List<TreeNode> listSel = new List<TreeNode>();
					listSel.Add(node);
					this.m_workspaceManager.SelectedNodes = listSel.ToArray();
				}
				else
				{
					//提示用户该重新选择查询数据集
					this.m_workspaceManager.CollapseAll();
					// When the dataset is not in the tree, the tree collapses and a tooltip asks
					// for a new choice; m_currentDataset keeps whatever value the caller assigned.
					_toolTip.ToolTipTitle = DataViewResources.String_SqlResetQueryData;
					_toolTip.Show(SuperMap.Desktop.Properties.DataViewResources.String_SqlResetQueryDataMessage, this, 100, -10, 2000);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}


		/// <summary>
		/// WorkspaceTree树型结构代码单击事件响应，填充DataGridView
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_workspaceManager_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			try
			{
				// Only a left click can change the dataset; other buttons still reach the
				// enable-state update below.
				if (e.Button == MouseButtons.Left)
				{
					WorkspaceTreeNodeBase node = e.Node as WorkspaceTreeNodeBase;
					// The field grid is emptied on every left click, so clicking a node that is
					// not a vector dataset leaves the grid empty.
					this.m_dataGridViewFields.Rows.Clear();
					if (node.NodeType == WorkspaceTreeNodeDataType.DatasetPointRegion
						|| node.NodeType == WorkspaceTreeNodeDataType.DatasetVector)
					{
						// Both accepted node types are reached through
						// WorkspaceTreeNodeDatasetVector to get the dataset.
						DatasetVector datasetVector = (node as WorkspaceTreeNodeDatasetVector).DatasetVector;
						if (datasetVector != null)
						{
							if (m_joinItems != null)
							{
								m_joinItems.Clear();
							}

							// Set before the field fill and the function list rebuild, which read
							// m_currentDataset through GetDatasetEngineType and
							// InitComboBoxCharFunc.
							m_currentDataset = datasetVector;
							FillDataGridViewFields(datasetVector);
							//在下面几个函数调用之前，先清空用于绑定字符函数的控件中Items
							this.m_comboBoxCharFunction.Items.Clear();
							GetDatasetEngineType();
							InitComboBoxSumFunc();
							InitComboBoxMathFunc();
							InitComboBoxCharFunc();
							InitComboBoxDateFunc();

							SetPreview();

							// The hint appears on the first dataset click while the query-field
							// box is empty; m_bShowGuide then suppresses it for the rest of the
							// control's life.
							if (m_currentDataset != null && m_textBoxQueryField.Text == string.Empty && m_bShowGuide)
							{
								//提示用户该设置查询字段
								_toolTip.ToolTipTitle = DataViewResources.String_SqlSetQueryField;
								_toolTip.Show(SuperMap.Desktop.Properties.DataViewResources.String_SqlSetQueryFieldMessage, this, this.m_textBoxQueryField.Left + 100, 90, 2000);
								m_bShowGuide = false;
							}
						}
					}
				}
				// Querying becomes possible only with both a dataset and some query-field text,
				// and the host is told through QueryEnableStateChanged.
				if (m_currentDataset != null && this.m_textBoxQueryField.Text != string.Empty)
				{
					m_bQueryEnabled = true;
				}
				else
				{
					m_bQueryEnabled = false;
				}

				QueryEnableStateChanged(null, null);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 将数据集的字段信息填充到字段表格中
		/// </summary>
		/// <param name="dataset"></param>
		private void FillDataGridViewFields(DatasetVector dataset)
		{
			try
			{
				// Builds the row layout other handlers rely on: row 0 is "dataset.*" typed "All",
				// then one "dataset.field" row per field with its type name, and the last row is
				// the join entry. A dataset Roads with fields SmID and Name gives "Roads.*",
				// "Roads.SmID", "Roads.Name" and the join caption. Rows are only added here, so
				// callers clear the grid first.
				FieldInfos fields = dataset.FieldInfos;
				int index = 0;
				// A dataset with no fields gets no "*" row, leaving the join entry as row 0.
				if (fields.Count > 0)
				{
					index = this.m_dataGridViewFields.Rows.Add();
					this.m_dataGridViewFields[0, index].Value = string.Format("{0}.{1}", dataset.Name, "*");
					this.m_dataGridViewFields[1, index].Value = "All";
				}

				foreach (FieldInfo fieldinfo in fields)
				{
					index = this.m_dataGridViewFields.Rows.Add();
					this.m_dataGridViewFields[0, index].Value = string.Format("{0}.{1}", dataset.Name, fieldinfo.Name);
					this.m_dataGridViewFields[1, index].Value = CommonToolkit.FieldTypeWrap.GetFieldTypeName(fieldinfo.Type);
				}

				//最后一行绑定关联查询
				index = this.m_dataGridViewFields.Rows.Add();
				// The join entry carries an empty type; handlers find it by position as the last
				// row, not by its text.
				this.m_dataGridViewFields[0, index].Value = SuperMap.Desktop.Properties.DataViewResources.String_SQLQueryRelated;
				this.m_dataGridViewFields[1, index].Value = string.Empty;
				//如果查询数据集为纯属性表数据集，则只能进行属性信息查询
				if (dataset.Type == DatasetType.Tabular)
				{
					// A tabular dataset has no geometry, so only attribute mode is allowed and the
					// map and scene highlight boxes are disabled.
					this.m_radioButtonAttributeInfo.Checked = true;
					this.m_radioButtonAllInfo.Enabled = false;

					//若为属性查询模式，则地图闪动和场景闪动默认为不可用状态
					this.m_checkBoxHighLightMapWnd.Enabled = this.m_radioButtonAllInfo.Checked;
					this.m_checkBoxHighLightSceneWnd.Enabled = this.m_radioButtonAllInfo.Checked;
				}
				else
				{
					this.m_radioButtonAllInfo.Enabled = true;
					// Checking spatial mode raises m_radioButtonAllInfo_CheckedChanged, which
					// disables aggregates and grouping and enables the highlight boxes.
					this.m_radioButtonAllInfo.Checked = true;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		private void m_radioButtonAllInfo_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Spatial-and-attribute mode fetches geometry, so aggregate functions and grouping
				// are turned off and highlighting in map and scene is allowed; attribute mode
				// reverses all four.
				this.m_comboBoxSumFunction.Enabled = !m_radioButtonAllInfo.Checked;
				this.m_textBoxGroupField.Enabled = !m_radioButtonAllInfo.Checked;
				this.m_checkBoxHighLightMapWnd.Enabled = this.m_radioButtonAllInfo.Checked;
				this.m_checkBoxHighLightSceneWnd.Enabled = this.m_radioButtonAllInfo.Checked;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 添加Operator关系符号到指定TextBox，根据选择索引，以及TextBox中光标位置
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_comboBoxOperator_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Operators go only into the query-field and condition boxes; the group box and
				// sort grid ignore them.
				if (m_currentControl == this.m_textBoxQueryField || m_currentControl == this.m_textBoxCondition)
				{
					string strSelect = this.m_comboBoxOperator.SelectedItem.ToString();
					TextBox currentSel = m_currentControl as TextBox;

					if (currentSel != null)
					{
						//记录当前的选定文本
						this.m_nStartPos = currentSel.SelectionStart;
						this.m_nEndPos = currentSel.SelectionLength + this.m_nStartPos;
						// A selection is replaced by the operator; without one the operator is
						// inserted at the caret.
						if (currentSel.SelectionLength > 0)
						{
							currentSel.Text = currentSel.Text.Replace(currentSel.SelectedText, strSelect);
						}
						else
						{
							currentSel.Text = currentSel.Text.Insert(m_nStartPos, strSelect);
						}

						// Focus goes back to the box so typing can continue; its next LostFocus
						// then stores the new caret.
						currentSel.Focus();
						// For the paired items the caret goes between the pair: inserting " () "
						// at 3 gives SelectionStart 3 + 4 - 2 = 5, right after "(". Other
						// operators leave the caret just past the inserted text.
						if (strSelect.Contains("()") || strSelect.Contains("[]") || strSelect.Contains("''"))
						{
							//当插入空的“（），[],''”括号时，光标定位到括号里面
							currentSel.SelectionStart = (this.m_nStartPos + strSelect.Length) - 2;
						}
						else
						{
							currentSel.SelectionStart = this.m_nStartPos + strSelect.Length;
						}
						currentSel.SelectionLength = 0;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 插入SQL函数到指定字符串中
		/// </summary>
		/// <param name="strFunction"></param>
		private void SetSQLFunction(string strFunction)
		{
			try
			{
				//函数仅插入到查询字段框和查询条件框中
				if (m_currentControl == this.m_textBoxQueryField || m_currentControl == this.m_textBoxCondition)
				{
					TextBox currentSel = m_currentControl as TextBox;
					// Function names lose their padding spaces and gain an empty argument list, so
					// " Avg" becomes "Avg()".
					strFunction = strFunction.Replace(" ", string.Empty) + "()";
					//记录当前的选定文本
					this.m_nStartPos = currentSel.SelectionStart;
					this.m_nEndPos = currentSel.SelectionLength + this.m_nStartPos;
					// In the query-field box a comma goes before the call unless the character
					// before the caret is a comma or an opening bracket: "SmID" with the caret at
					// 4 receives ",Avg()". Calls inserted into the condition box get no leading
					// comma.
					if (m_nStartPos > 0 && currentSel.Text[m_nStartPos - 1] != (',') && currentSel.Text[m_nStartPos - 1] != ('(')
						&& currentSel.Text[m_nStartPos - 1] != ('[') && m_currentControl == this.m_textBoxQueryField)
					{
						//在插入的括号前添加“，”连接符
						strFunction = "," + strFunction;
					}
					// A comma is also appended when the character one place beyond the selection
					// end exists and is not a comma or closing bracket.
					if (m_nEndPos + 1 < currentSel.Text.Length && currentSel.Text[m_nEndPos + 1] != ',' && currentSel.Text[m_nEndPos + 1] != ')' && currentSel.Text[m_nEndPos + 1] != ']')
					{
						strFunction += ",";
					}
					if (currentSel.SelectedText.Length > 0)
					{
						currentSel.Text = currentSel.Text.Replace(currentSel.SelectedText, strFunction);
					}
					else
					{
						currentSel.Text = currentSel.Text.Insert(m_nStartPos, strFunction);
					}

					currentSel.Focus();
					// The caret lands one character before the end of the inserted text: ",Avg()"
					// inserted at 4 puts it at 4 + 6 - 1 = 9, between the parentheses, ready for a
					// field double-click.
					currentSel.SelectionStart = m_nStartPos + strFunction.Length - 1;
					currentSel.SelectionLength = 0;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxSumFunction_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Index 0 is the caption; the reset to 0 after inserting raises this handler
				// again, and the guard makes that second call do nothing.
				if (m_comboBoxSumFunction.SelectedIndex != 0)
				{
					string strSelect = this.m_comboBoxSumFunction.SelectedItem.ToString();
					SetSQLFunction(strSelect);
					this.m_comboBoxSumFunction.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxCharFunction_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_comboBoxCharFunction.SelectedIndex != 0)
				{
					string strSelect = this.m_comboBoxCharFunction.SelectedItem.ToString();
					SetSQLFunction(strSelect);
					this.m_comboBoxCharFunction.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxMathFunction_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_comboBoxMathFunction.SelectedIndex != 0)
				{
					string strSelect = this.m_comboBoxMathFunction.SelectedItem.ToString();
					SetSQLFunction(strSelect);
					this.m_comboBoxMathFunction.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxDateTimeFunction_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_comboBoxDateTimeFunction.SelectedIndex != 0)
				{
					string strSelect = this.m_comboBoxDateTimeFunction.SelectedItem.ToString();
					SetSQLFunction(strSelect);
					this.m_comboBoxDateTimeFunction.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_checkBoxSaveResult_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// The target datasource and dataset name only matter when saving, so their enabled
				// state follows the check box.
				this.m_comboBoxDatasource.Enabled = m_checkBoxSaveResult.Checked;
				this.m_textBoxDatasetName.Enabled = m_checkBoxSaveResult.Checked;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 清除属性查询的设置（表格字段、查询条件、查询字段等）
		/// </summary>
		public void ClearSQLQuerySetting()
		{
			try
			{
				// Only the query texts, the value list and the sort rows are reset; the chosen
				// dataset, joins and output options stay as they are.
				this.m_textBoxGroupField.Text = string.Empty;
				this.m_textBoxCondition.Text = string.Empty;
				this.m_textBoxQueryField.Text = string.Empty;
				this.m_textBoxKeyValue.Text = string.Empty;
				this.m_listBoxFieldValue.Items.Clear();
				this.m_dataGridViewSortField.Rows.Clear();
				m_standardsql = string.Empty;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 执行属性查询操作并处理查询结果
		/// </summary>
		public bool IsQuery()
		{
			bool bResult = false;
			try
			{
				// With every output option off a query would have nowhere to go, so the user is
				// told and false is returned without querying.
				if (!this.m_checkBoxShowTabular.Checked && !this.m_checkBoxHighLightMapWnd.Checked && !this.m_checkBoxHighLightSceneWnd.Checked && !this.m_checkBoxSaveResult.Checked)
				{
					MessageBox.Show(SuperMap.Desktop.Properties.DataViewResources.string_SQLQueryMessage);
				}
				else if (m_checkBoxSaveResult.Checked)
				{
					// When saving, a result name that already exists in m_currentDatasource stops
					// the query; the check returns true after moving focus to the name box.
					if (!SetAvailableDatasetNameModified())
					{
						bResult = SQLQuery();
					}
				}
				else
				{
					bResult = SQLQuery();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			// True only when SQLQuery found at least one record.
			return bResult;
		}
		/// <summary>
		/// SQL查询
		/// </summary>
		public bool SQLQuery()
		{
			bool bResult = false;
			QueryParameter queryParameter = null;
			Recordset resultRecord = null;
			try
			{
				// Only vector datasets can be queried; otherwise false is returned without
				// touching the usage log.
				if (m_currentDataset != null && m_currentDataset is DatasetVector)
				{
					// FunctionStart is paired with FunctionSuccess or FunctionFailed further down,
					// depending on whether any record came back.
					Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Custom);
					this.Cursor = Cursors.WaitCursor;
					// Remembered so SetPreview and the saved configuration keep the dataset name
					// even without a current dataset.
					m_currDatasetName = m_currentDataset.Name;
					DatasetVector datasetVector = m_currentDataset as DatasetVector;
					queryParameter = new QueryParameter();
					// A dynamic cursor is the starting point; PreProcessSQLQuery switches it to
					// static where needed.
					queryParameter.CursorType = CursorType.Dynamic;
					queryParameter.HasGeometry = true;

					string strTemp = (m_textBoxQueryField.Text);
					// Result fields are the query-field text split at every comma, so
					// "Roads.SmID,Roads.Name" gives two entries.
					string[] tempResultFieldsText = strTemp.Split(',');
					queryParameter.ResultFields = tempResultFieldsText;

					// The condition text is passed through unchanged as the attribute filter.
					queryParameter.AttributeFilter = this.m_textBoxCondition.Text;

					string strTempGroup = this.m_textBoxGroupField.Text;
					string[] tempGroupText = strTempGroup.Split(',');
					queryParameter.GroupBy = tempGroupText;

					List<string> tempSortFiledStringList = new List<string>();
					// Each sort row with both cells filled becomes "field asc" or "field desc":
					// "Roads.Name" with the ascending caption gives "Roads.Name asc". Partly
					// filled rows are skipped.
					for (int i = 0; i < m_dataGridViewSortField.RowCount; i++)
					{
						if (m_dataGridViewSortField[0, i].Value != null && m_dataGridViewSortField[1, i].Value != null
							&& m_dataGridViewSortField[0, i].Value.ToString().Length > 0 && m_dataGridViewSortField[1, i].Value.ToString().Length > 0)
						{
							string strField = m_dataGridViewSortField[0, i].Value.ToString();
							string strSortType = m_dataGridViewSortField[1, i].Value.ToString();
							if (strSortType.Equals(SuperMap.Desktop.Properties.DataViewResources.String_SQLQueryASC))
							{
								strField += " asc";
							}
							else
							{
								strField += " desc";
							}
							tempSortFiledStringList.Add(strField);
						}
					}
					queryParameter.OrderBy = tempSortFiledStringList.ToArray();
					// Joins are attached only once the join dialog or an XML file has produced a
					// list.
					if (m_joinItems != null)
					{
						queryParameter.JoinItems = m_joinItems;
					}
					// The query mode decides whether geometry is fetched, replacing the true set
					// earlier.
					queryParameter.HasGeometry = this.m_radioButtonAllInfo.Checked;
					// Runs after ResultFields and GroupBy are set because it inspects both to pick
					// the cursor type.
					PreProcessSQLQuery(queryParameter);
					queryParameter.SpatialQueryObject = datasetVector;
					resultRecord = datasetVector.Query(queryParameter);
					// A null or empty recordset counts as failure: a warning goes to the output,
					// the usage log records a failure and false is returned.
					if (resultRecord != null && resultRecord.RecordCount > 0)
					{
						if (strTemp == null || strTemp == string.Empty)
						{
							resultRecord.Dispose();
							resultRecord = null;
						}

						// Highlighting needs geometry, so map and scene display happen only in
						// spatial mode and only when their boxes are ticked.
						if (queryParameter.HasGeometry && this.m_checkBoxHighLightMapWnd.Checked)
						{
							ShowResultInMap(datasetVector, resultRecord);
						}
						if (queryParameter.HasGeometry && this.m_checkBoxHighLightSceneWnd.Checked)
						{
							ShowResultInScene(datasetVector, resultRecord);
						}
						if (this.m_checkBoxShowTabular.Checked)
						{
							ShowResultInTabular(resultRecord);
						}
						// Links the result windows collected above once there are two or more of
						// them.
						RelatingBrowse();
						if (this.m_checkBoxSaveResult.Checked)
						{
							SaveQueryResult(resultRecord);
						}
						bResult = true;
						Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Custom);
					}
					else
					{
						Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.DataViewResources.String_SQLQueryFailed, InfoType.Warning);
						Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Custom);
					}
					this.Cursor = Cursors.Default;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Custom);
			}
			// The parameter is always released here. The recordset is kept alive only when tabular
			// display is on and it holds records, since it was handed to the tabular window; in
			// every other case it is disposed.
			if (queryParameter != null)
			{
				queryParameter.Dispose();
				queryParameter = null;
			}

			if (resultRecord != null)
			{
				if (this.m_checkBoxShowTabular.Checked == false || resultRecord.RecordCount == 0)
				{
					resultRecord.Dispose();
					resultRecord = null;
				}
			}

			return bResult;
		}
		/// <summary>
		/// 保存查询结果
		/// </summary>
		/// <param name="recordset"></param>
		private void SaveQueryResult(Recordset recordset)
		{
			try
			{
				// The target datasource comes from the combo's selected item; with none selected
				// nothing is saved.
				ComboBoxItem datasourceItem = this.m_comboBoxDatasource.SelectedItem as ComboBoxItem;
				Datasource datasource = null;
				if (datasourceItem != null)
				{
					datasource = datasourceItem.Data as Datasource;
				}
				string strDatasetName = this.m_textBoxDatasetName.Text;
				// A blank name falls back to "QueryResult", and GetAvailableDatasetName then
				// adjusts it so it does not clash with an existing dataset.
				strDatasetName = strDatasetName.Length > 0 ? strDatasetName : "QueryResult";
				if (datasource != null && strDatasetName.Length > 0)
				{
					strDatasetName = datasource.Datasets.GetAvailableDatasetName(strDatasetName);

					// A null result means the copy into a new dataset failed, and only a warning
					// is written.
					DatasetVector resultDataset = datasource.RecordsetToDataset(recordset, strDatasetName);
					if (resultDataset == null)
					{
						Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.DataViewResources.String_SQLQuerySaveResultFailed, InfoType.Warning);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 将查询结果在地图窗口中显示
		/// </summary>
		/// <param name="datasetVector"></param>
		/// <param name="resultRecord"></param>
		private void ShowResultInMap(DatasetVector datasetVector, Recordset resultRecord)
		{
			try
			{
				// The target map is the active map window, else the first map window the form
				// manager lists, else a new map window titled "dataset@alias" and made unique.
				IFormMap formMap = Application.ActiveForm as IFormMap;
				if (formMap == null)
				{
					for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
					{
						if (Application.ActiveApplication.MainForm.FormManager[i] is IFormMap)
						{
							formMap = Application.ActiveApplication.MainForm.FormManager[i] as IFormMap;
							break;
						}
					}
				}

				if (formMap == null)
				{
					formMap = Application.ActiveApplication.CreateMapWindow();
					(formMap as Form).Text = CommonToolkit.MapWrap.GetAvailableMapName(
						string.Format("{0}@{1}", datasetVector.Name, datasetVector.Datasource.Alias), true);
				}

				if (formMap != null)
				{
					//将查询涉及到的窗口计入列表
					this.m_formList.Add(formMap);
					Layer layer = null;
					// A layer already showing this dataset is reused; only when none does is the
					// dataset added as a new layer.
					List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
					for (int i = 0; i < layers.Count; i++)
					{
						if (layers[i].Dataset != null && layers[i].Dataset.Equals(datasetVector))
						{
							layer = layers[i];
							break;
						}
					}
					if (layer == null)
					{
						layer = CommonToolkit.MapWrap.AddDatasetToMap(formMap.MapControl.Map, datasetVector, true);
					}



					// The previous highlight is cleared so only this query's records stay
					// selected.
					layer.Selection.Clear();
					//不使用默认的选择风格
					layer.Selection.IsDefaultStyleEnabled = false;
					List<int> selectIDs = new List<int>();
					Rectangle2D rectResult = Rectangle2D.Empty;
					// Walks the recordset from its first record and collects each record's ID for
					// the layer selection, leaving it at the end.
					resultRecord.MoveFirst();
					while (!resultRecord.IsEOF)
					{
						selectIDs.Add(resultRecord.GetID());
						resultRecord.MoveNext();
					}
					layer.Selection.AddRange(selectIDs.ToArray());
					// Redraws the map so the new selection appears.
					formMap.MapControl.Map.Refresh();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 将查询结果在场景窗口中显示
		/// </summary>
		/// <param name="datasetVector"></param>
		/// <param name="resultRecord"></param>
		private void ShowResultInScene(DatasetVector datasetVector, Recordset resultRecord)
		{
			try
			{
				// Window choice mirrors ShowResultInMap: the active scene window, the first scene
				// window in the form manager, or a new one.
				IFormScene formScene = Application.ActiveForm as IFormScene;
				if (formScene == null)
				{
					for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
					{
						if (Application.ActiveApplication.MainForm.FormManager[i] is IFormScene)
						{
							formScene = Application.ActiveApplication.MainForm.FormManager[i] as IFormScene;
							break;
						}
					}
				}
				if (formScene == null)
				{
					// A dataset whose projection is of the NonEarth type gets a local scene; any
					// other, including one with no projection, gets a global scene.
					if (datasetVector.PrjCoordSys != null && datasetVector.PrjCoordSys.Type == PrjCoordSysType.NonEarth)
					{
						//局部场景窗口
						formScene = Application.ActiveApplication.CreateSceneWindow(SuperMap.Realspace.SceneType.Local);
					}
					else
					{
						//全球场景窗口
						formScene = Application.ActiveApplication.CreateSceneWindow();
					}

					(formScene as Form).Text = CommonToolkit.SceneWrap.GetAvailableSceneName(
						string.Format("{0}@{1}", datasetVector.Name, datasetVector.Datasource.Alias), true);

				}
				if (formScene != null)
				{
					//将查询涉及到的窗口计入列表
					this.m_formList.Add(formScene);
					Layer3D layer = null;
					// Only dataset layers are compared, since other 3D layer types cannot be cast
					// to Layer3DDataset.
					for (int i = 0; i < formScene.SceneControl.Scene.Layers.Count; i++)
					{
						Layer3D layer3D = formScene.SceneControl.Scene.Layers[i];
						if (layer3D.Type == Layer3DType.Dataset
							&& (layer3D as Layer3DDataset).Dataset.Equals(datasetVector))
						{
							layer = layer3D;
							break;
						}
					}
					if (layer == null)
					{
						// Region and 3D region datasets get an outline colour from NewLayerStyle;
						// other types get only the line width.
						bool isRegion = (datasetVector.Type == DatasetType.Region || datasetVector.Type == DatasetType.Region3D);
						Layer3DSettingVector setting = new Layer3DSettingVector();
						setting.Style = NewLayerStyle(isRegion);
						layer = formScene.SceneControl.Scene.Layers.Add(datasetVector, setting, true);
						layer.UpdateData();
					}

					if (layer != null)
					{
						//将高亮几何对象在当前图层中显示
						layer.Selection.Clear();
						List<int> selectIDs = new List<int>();
						Rectangle2D rectRecord = Rectangle2D.Empty;
						resultRecord.MoveFirst();
						while (!resultRecord.IsEOF)
						{
							selectIDs.Add(resultRecord.GetID());
							resultRecord.MoveNext();
						}
						// The bounds of the result records decide where the camera goes; an empty
						// rectangle leaves the view unchanged.
						rectRecord = resultRecord.Bounds;

						layer.Selection.AddRange(selectIDs.ToArray());
						layer.Selection.UpdateData();
						if (rectRecord != Rectangle2D.Empty)
						{
							//将高亮对象置于场景窗口的中心
							formScene.SceneControl.Scene.EnsureVisible(rectRecord);
							formScene.SceneControl.Refresh();
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 将查询结果在表格窗口中显示
		/// </summary>
		/// <param name="recordset"></param>
		private void ShowResultInTabular(Recordset recordset)
		{
			try
			{
				// The recordset is handed over through the toolkit's open-recordset event rather
				// than opened here.
				UI.CommonToolkit.SendOpenRecordsetToTabularEnvent(recordset, false);
				// The window joins m_formList only when the active form afterwards is a tabular
				// window.
				if (Application.ActiveForm is IFormSuperTabular)
				{
					this.m_formList.Add(Application.ActiveForm);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}


		internal GeoStyle3D NewLayerStyle(bool isRegion)
		{
			GeoStyle3D style = new GeoStyle3D();
			try
			{
				// Used only for layers this control adds to a scene: line-and-fill mode with a
				// fixed fill colour, an extra line colour for regions, and marker colour and size
				// for points.
				style.FillMode = FillMode3D.LineAndFill;
				style.FillForeColor = System.Drawing.Color.FromArgb(255, 190, 255, 232);
				if (isRegion)
				{
					style.LineColor = System.Drawing.Color.FromArgb(255, 84, 94, 115);
					style.LineWidth = 1;
				}
				else
				{
					style.LineWidth = 1;
				}
				style.MarkerColor = System.Drawing.Color.MediumSeaGreen;
				style.MarkerSize = 6;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}
			return style;
		}
		/// <summary>
		/// 关联查询结果浏览
		/// </summary>
		private void RelatingBrowse()
		{
			try
			{
				// Binding needs at least two windows; a single result window has nothing to be
				// linked with.
				if (m_formList.Count >= 2)
				{
					_Toolkit.BindForms(m_formList.ToArray(), true, true, true);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 判断设置的目标数据集的名称在指定数据源下是否已经存在，如果存在，则提示用户且将光标定位到名称设置框中
		/// </summary>
		private bool SetAvailableDatasetNameModified()
		{
			bool bResult = false;
			try
			{
				//名称冲突则MessageBox提示弹框
				if (m_currentDatasource != null)
				{
					// The name typed in the result box is compared, case-sensitively, with the
					// name of each dataset in m_currentDatasource.
					string strName = this.m_textBoxDatasetName.Text;
					for (int i = 0; i < m_currentDatasource.Datasets.Count; i++)
					{
						string strTemp = m_currentDatasource.Datasets[i].Name;
						if (strTemp.Equals(strName))
						{
							// Only an OK from the message box marks the conflict; focus and a full
							// selection then move to the name box for retyping.
							if (System.Windows.Forms.MessageBox.Show(SuperMap.Desktop.Properties.DataViewResources.String_SQLQueryDatasetISExist) == DialogResult.OK)
							{
								this.m_textBoxDatasetName.Focus();
								this.m_textBoxDatasetName.SelectionStart = this.m_textBoxDatasetName.Text.Length;
								this.m_textBoxDatasetName.SelectAll();
								bResult = true;
								break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			// False means no conflict was found or m_currentDatasource is null, and IsQuery then
			// runs the query.
			return bResult;
		}
		/// <summary>
		/// 预处理SQL查询参数
		/// </summary>
		/// <param name="queryParameter"></param>
		private void PreProcessSQLQuery(QueryParameter queryParameter)
		{
			try
			{
				// Field texts are upper-cased before matching, so "avg(Roads.Len)" matches "AVG(".
				// The loop stops at the first aggregate found.
				foreach (string resultField in queryParameter.ResultFields)
				{
					string upperField = resultField.ToUpper();
					if (upperField.IndexOf("SUM(") > -1 || upperField.IndexOf("MAX(") > -1 || upperField.IndexOf("MIN(") > -1 || upperField.IndexOf("AVG(") > -1 || upperField.IndexOf("COUNT(") > -1
						|| upperField.IndexOf("STDEV(") > -1 || upperField.IndexOf("STDEVP(") > -1 || upperField.IndexOf("VAR(") > -1 || upperField.IndexOf("VARP(") > -1)
					{
						queryParameter.CursorType = CursorType.Static;
						break;
					}
				}
				// Grouping also calls for a static cursor.
				if (queryParameter.GroupBy.Length > 0)
				{
					queryParameter.CursorType = CursorType.Static;
				}
				// Without a tabular window the cursor is static as well, so a dynamic cursor
				// remains only for tabular display of ungrouped, unaggregated fields.
				if (this.m_checkBoxShowTabular.Checked == false)
				{
					queryParameter.CursorType = CursorType.Static;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 设置查询语句预览
		/// </summary>
		private void SetPreview()
		{
			try
			{
				string strSQL = string.Empty;
				string strResultFields = string.Empty; ;
				string strCondition = string.Empty;
				string strGroupFields = string.Empty;
				string strOrderFields = string.Empty;

				// Each part drops one trailing comma left by the insertion helpers, so
				// "Roads.Name," becomes "Roads.Name".
				strResultFields = m_textBoxQueryField.Text;
				if (strResultFields.Length > 0 && strResultFields.Substring(strResultFields.Length - 1) == ",")
				{
					strResultFields = strResultFields.Substring(0, strResultFields.Length - 1);
				}
				strCondition = m_textBoxCondition.Text;
				strCondition.Trim();
				strCondition.Trim();
				if (strCondition.Length > 0 && strCondition.Substring(strCondition.Length - 1) == ",")
				{
					strCondition = strCondition.Substring(0, strCondition.Length - 1);
				}
				// Keywords are added only to parts that have text: condition "Len > 5" becomes "
				// where Len > 5".
				if (strCondition.Length > 0)
				{
					strCondition = " where " + strCondition;
				}
				strGroupFields = m_textBoxGroupField.Text;
				if (strGroupFields.Length > 0 && strGroupFields.Substring(strGroupFields.Length - 1) == ",")
				{
					strGroupFields = strGroupFields.Substring(0, strGroupFields.Length - 1);
				}
				if (strGroupFields.Length > 0)
				{
					strGroupFields = " group by " + strGroupFields;
				}
				// nFilter counts sort rows emitted so far, so the first one gets " order by " and
				// later ones a comma: rows Name ascending and Len descending give " order by Name
				// asc,Len desc".
				int nFilter = 0;
				for (int i = 0; i < m_dataGridViewSortField.RowCount; i++)
				{
					if (m_dataGridViewSortField[0, i].Value != null && m_dataGridViewSortField[1, i].Value != null
						&& m_dataGridViewSortField[0, i].Value.ToString().Length > 0 && m_dataGridViewSortField[1, i].Value.ToString().Length > 0)
					{
						string strField = m_dataGridViewSortField[0, i].Value.ToString();
						string strSortType = m_dataGridViewSortField[1, i].Value.ToString();
						if (strSortType.Equals(SuperMap.Desktop.Properties.DataViewResources.String_SQLQueryASC))
						{
							strField += " asc";
						}
						else
						{
							strField += " desc";
						}
						if (nFilter == 0)
						{
							strOrderFields = " order by " + strField;
						}
						else
						{
							strOrderFields = strOrderFields + "," + strField;
						}
						nFilter++;
					}
				}

				string strDatasetName = string.Empty;
				// A chosen dataset supplies the table name; otherwise the name kept in
				// m_currDatasetName from the last query or configuration is used, and with neither
				// the stored SELECT becomes empty. ToSQLQueryXML writes the result to file.
				if (m_currentDataset != null)
				{
					strSQL = "select " + strResultFields + " from " + m_currentDataset.Name + strCondition + strGroupFields + strOrderFields;
				}
				else if (m_currDatasetName != null || !string.IsNullOrEmpty(m_currDatasetName))
				{
					strSQL = "select " + strResultFields + " from " + m_currDatasetName + strCondition + strGroupFields + strOrderFields;
				}
				//标准SQL
				m_standardsql = strSQL;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_dataGridViewFields_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			try
			{
				// Only column 0 reacts, and header clicks, which report row -1, are ignored.
				if (e.ColumnIndex == 0 && e.RowIndex > -1)
				{
					string strText = this.m_dataGridViewFields[e.ColumnIndex, e.RowIndex].Value.ToString();
					#region 关联查询
					//关联查询
					if (e.RowIndex == this.m_dataGridViewFields.RowCount - 1)
					{
						// The join dialog starts from the current joins when there are any.
						SuperMap.Desktop.UI.FormJoinItems formjoinitemsdialog = new SuperMap.Desktop.UI.FormJoinItems();
						formjoinitemsdialog.QueryDataset = m_currentDataset as DatasetVector;
						if (this.m_joinItems != null && this.m_joinItems.Count > 0)
						{
							formjoinitemsdialog.JoinItems = this.m_joinItems;
						}
						if (formjoinitemsdialog.ShowDialog() == DialogResult.OK)
						{
							// On OK the grid is rebuilt from the dataset, then each join whose
							// foreign table is a vector dataset of the same datasource adds its
							// fields just above the join row.
							this.m_dataGridViewFields.Rows.Clear();
							FillDataGridViewFields(m_currentDataset as DatasetVector);
							this.m_joinItems = formjoinitemsdialog.JoinItems;
							foreach (JoinItem item in this.m_joinItems)
							{
								Dataset foreignDataset = m_currentDataset.Datasource.Datasets[item.ForeignTable];
								if (foreignDataset != null && foreignDataset is DatasetVector)
								{
									AddJoinItemsFields(foreignDataset as DatasetVector);
								}
							}
						}
					}
					#endregion
					else
					{
						// The clicked name and type are stored for the Fill methods and for
						// quoting in the value list; clicking row 0, the "*" row, keeps the
						// previous type.
						this.m_strSelFieldName = strText;
						if (e.RowIndex > 0)
						{
							this.m_strSelFieldType = this.m_dataGridViewFields[1, e.RowIndex].Value.ToString();
						}
						if (m_textBoxQueryField == m_currentControl)
						{
							FillQueryField(strText);
						}
						else if (m_textBoxCondition == m_currentControl)
						{
							// The "*" row makes sense only as a result field, so conditions and
							// grouping ignore row 0.
							if (e.RowIndex != 0)
							{
								FillQueryCondition(strText);
							}
						}
						else if (m_textBoxGroupField == m_currentControl)
						{
							if (e.RowIndex != 0)
							{
								FillGroupField(strText);
							}
						}
						else if (m_dataGridViewSortField == m_currentControl)
						{
							bool bContainField = false;
							bool bSortNumber = false;
							int nCurRow = 0;
							// When the field is already a sort row, that row is selected instead
							// of a duplicate being added.
							foreach (DataGridViewRow row in m_dataGridViewSortField.Rows)
							{
								if (row.Cells[0].Value != null && row.Cells[0].Value.ToString().Equals(strText))
								{
									bContainField = true;
									this.m_dataGridViewSortField.ClearSelection();
									this.m_dataGridViewSortField.Rows[nCurRow].Selected = true;
									break;
								}
								nCurRow++;
							}
							// The type text in the next column decides whether the field can be
							// sorted; only the integer, single and double type names qualify, so
							// other field types never enter the sort grid.
							string fieldTypeName = this.m_dataGridViewFields[e.ColumnIndex + 1, e.RowIndex].Value.ToString();
							if (fieldTypeName.Equals(CommonToolkit.FieldTypeWrap.GetFieldTypeName(FieldType.Int16))
								|| fieldTypeName.Equals(CommonToolkit.FieldTypeWrap.GetFieldTypeName(FieldType.Int32))
								|| fieldTypeName.Equals(CommonToolkit.FieldTypeWrap.GetFieldTypeName(FieldType.Int64))
								|| fieldTypeName.Equals(CommonToolkit.FieldTypeWrap.GetFieldTypeName(FieldType.Single))
								|| fieldTypeName.Equals(CommonToolkit.FieldTypeWrap.GetFieldTypeName(FieldType.Double)))
							{
								bSortNumber = true;
							}
							if (!bContainField)
							{
								if (bSortNumber && e.RowIndex != 0)
								{
									if (this.m_dataGridViewSortField.SelectedRows.Count == 0)
									{
										int nrow = 0;
										// A blank first row, such as the one the sort grid's
										// GotFocus handler adds, is reused; otherwise a new row is
										// appended. Either way the row gets the ascending caption
										// and the remove icon.
										if (m_dataGridViewSortField.Rows.Count != 0 && m_dataGridViewSortField.Rows[0].Cells[0].Value == null)
										{
											nrow = 0;
										}
										else
										{
											nrow = m_dataGridViewSortField.Rows.Add();
										}
										this.m_dataGridViewSortField[0, nrow].Value = strText;
										DataGridViewComboBoxCell cell = this.m_dataGridViewSortField[1, nrow] as DataGridViewComboBoxCell;
										if (cell != null)
										{
											cell.Value = SuperMap.Desktop.Properties.DataViewResources.String_SQLQueryASC;
										}
										System.Drawing.Bitmap bTemp = new Bitmap(16, 16);
										bTemp = DataViewResources.Image_RemoveRow;
										this.m_dataGridViewSortField[2, nrow].Value = bTemp;
									}
									else if (this.m_dataGridViewSortField.SelectedRows.Count > 0)
									{
										// With a row selected, its field is overwritten; the sort
										// type is set to ascending only when it was still empty.
										if (this.m_dataGridViewSortField.SelectedRows[0].Cells[1].Value == null)
										{
											this.m_dataGridViewSortField.SelectedRows[0].Cells[1].Value = SuperMap.Desktop.Properties.DataViewResources.String_SQLQueryASC;
											this.m_dataGridViewSortField.SelectedRows[0].Cells[0].Value = strText;
										}
										else
										{
											this.m_dataGridViewSortField.SelectedRows[0].Cells[0].Value = strText;
										}
									}
								}
							}
						}
					}

				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 填充查询字段
		/// </summary>
		/// <param name="strText"></param>
		private void FillQueryField(string strText)
		{
			try
			{
				// nPos takes m_nStartPos as it stands on entry, normally the caret saved when the
				// box lost focus, and it is where an insertion without a selection goes; the live
				// selection is read next for the comma checks.
				string strTempText = strText;
				//判断点击的站位序号
				int nPos = m_nStartPos;

				 
				//得到当前textbox中已有的内容
				string strSel = this.m_textBoxQueryField.Text;

				//记录当前的选定文本
				this.m_nStartPos = m_textBoxQueryField.SelectionStart;
				this.m_nEndPos = m_textBoxQueryField.SelectionLength + this.m_nStartPos;
				if (strSel.Length > 0)
				{
					int nfindfirst = strSel.Length;
					// With text present the working start is forced to the end of the text, so the
					// comma checks look at the last character: "Roads.SmID" with the caret at the
					// end receives ",Roads.Name" because that character is neither "(" nor ",".
					m_nStartPos = (nfindfirst != m_nStartPos) ? nfindfirst : m_nStartPos;
					if (m_nEndPos < strSel.Length && strSel[m_nEndPos] != ')' && m_nStartPos - 1 >= 0 &&
						strSel[m_nStartPos - 1] != '(' && m_nStartPos - 1 >= 0
						&& strSel[m_nStartPos - 1] != (','))
					{
						strTempText = "," + strTempText;
					}
					if (m_nEndPos == strSel.Length && m_nStartPos - 1 >= 0 &&
						strSel[m_nStartPos - 1] != '(' && m_nStartPos - 1 >= 0
						&& strSel[m_nStartPos - 1] != (','))
					{
						strTempText = "," + strTempText;
					}
					// A comma is appended when text follows the selection end and the next
					// character is neither ")" nor ",".
					if (m_nEndPos < strSel.Length && strSel[m_nEndPos] != ')' && strSel[m_nEndPos] != ',')
					{
						strTempText = strTempText + ",";
					}
				}

				//判断是否选择了文本
				if (this.m_textBoxQueryField.SelectedText.Length > 0)
				{
					// Replacing a selection can leave a comma at the very start of the box, which
					// is removed.
					this.m_textBoxQueryField.Text = this.m_textBoxQueryField.Text.Replace(this.m_textBoxQueryField.SelectedText, strTempText);
					if (this.m_textBoxQueryField.Text.Length > 0 && this.m_textBoxQueryField.Text.Substring(0, 1).Equals(","))
					{
						this.m_textBoxQueryField.Text = this.m_textBoxQueryField.Text.Substring(1);
					}
				}
				else
				{
					this.m_textBoxQueryField.Text = this.m_textBoxQueryField.Text.Insert(nPos, strTempText);
					// A field inserted while the text ends in ")" gets an alias appended to the
					// end: "Avg()" with the caret left inside by SetSQLFunction becomes
					// "Avg(Roads.Len) as Field_1", and the counter moves on to 2.
					// GetAvailableFieldName may alter the name when Field_1 already exists.
					if (!strTempText.Contains("*") && strSel != String.Empty && strSel[strSel.Length - 1] == ')')
					{
						string strFieldName = (m_currentDataset as DatasetVector).GetAvailableFieldName("Field_" + this.m_newfieldindex);
						this.m_textBoxQueryField.Text = this.m_textBoxQueryField.Text + " as " + strFieldName;
						strTempText = strTempText + " as " + strFieldName;
						this.m_newfieldindex++;
					}
				}
				this.m_textBoxQueryField.Focus();
				this.m_textBoxQueryField.SelectionStart = this.m_nStartPos + strTempText.Length;
				this.m_textBoxQueryField.SelectionLength = 0;
				this.m_textBoxQueryField.ScrollToCaret();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 填充条件表达式
		/// </summary>
		/// <param name="strText"></param>
		private void FillQueryCondition(string strText)
		{
			try
			{
				// The stored double-clicked name is inserted, the same text the caller passes in;
				// unlike result fields no commas are added, since conditions are joined by
				// operators.
				string strTempText = m_strSelFieldName;
				//得到当前textbox中已有的内容
				string strSel = this.m_textBoxCondition.Text;

				//判断点击的站位序号
				this.m_nStartPos = this.m_textBoxCondition.SelectionStart;
				this.m_nEndPos = this.m_textBoxCondition.SelectionLength + this.m_nStartPos;

				if (this.m_textBoxCondition.SelectedText.Length > 0)
				{
					this.m_textBoxCondition.Text = this.m_textBoxCondition.Text.Replace(this.m_textBoxCondition.SelectedText, strTempText);
				}
				else
				{
					// Without a selection the name goes in at the live caret, and the caret then
					// moves past it.
					this.m_textBoxCondition.Text = this.m_textBoxCondition.Text.Insert(m_nStartPos, strTempText);
				}
				this.m_textBoxCondition.Focus();
				this.m_textBoxCondition.SelectionStart = this.m_nStartPos + strTempText.Length;
				this.m_textBoxCondition.SelectionLength = 0;
				this.m_textBoxCondition.ScrollToCaret();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 填充分组字段
		/// </summary>
		/// <param name="strText"></param>
		private void FillGroupField(string strText)
		{
			try
			{
				// Group fields are comma-separated in the same way as result fields.
				string strTempText = m_strSelFieldName;
				//得到当前textbox中已有的内容
				string strSel = this.m_textBoxGroupField.Text;

				//判断点击的站位序号
				this.m_nStartPos = this.m_textBoxGroupField.SelectionStart;
				this.m_nEndPos = this.m_textBoxGroupField.SelectionLength + this.m_nStartPos;

				if (strSel.Length > 0)
				{
					// A comma goes before the name when the character before the caret is not a
					// comma, checked only once the caret is past position 1: "Roads.Type" with the
					// caret at 10 receives ",Roads.Name".
					if (m_nStartPos - 1 > 0 && strSel[m_nStartPos - 1] != (','))
					{
						strTempText = "," + strTempText;
					}
					// A comma is appended when text follows the caret and does not begin with one.
					if (m_nEndPos < strSel.Length && strSel[m_nEndPos] != (','))
					{
						strTempText = strTempText + ",";
					}
				}

				//判断是否选择了文本
				if (this.m_textBoxGroupField.SelectedText.Length > 0)
				{
					this.m_textBoxGroupField.Text = this.m_textBoxGroupField.Text.Replace(this.m_textBoxGroupField.SelectedText, strTempText);
				}
				else
				{
					this.m_textBoxGroupField.Text = this.m_textBoxGroupField.Text.Insert(m_nStartPos, strTempText);
				}

				this.m_textBoxGroupField.Focus();
				this.m_textBoxGroupField.SelectionStart = this.m_nStartPos + strTempText.Length;
				this.m_textBoxGroupField.SelectionLength = 0;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 添加关联表格的字段信息名称
		/// </summary>
		/// <param name="dataset"></param>
		private void AddJoinItemsFields(DatasetVector dataset)
		{
			try
			{
				// Each foreign field is inserted just above the last row, so the join entry stays
				// last; after the insert the new row sits at RowCount - 2.
				foreach (FieldInfo fieldinfo in dataset.FieldInfos)
				{
					DataGridViewRow tempRow = new DataGridViewRow();
					this.m_dataGridViewFields.Rows.Insert(this.m_dataGridViewFields.RowCount - 1, tempRow);
					this.m_dataGridViewFields[0, this.m_dataGridViewFields.RowCount - 2].Value = string.Format("{0}.{1}", dataset.Name, fieldinfo.Name);
					this.m_dataGridViewFields[1, this.m_dataGridViewFields.RowCount - 2].Value = CommonToolkit.FieldTypeWrap.GetFieldTypeName(fieldinfo.Type);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 获取DataGridView中选定列的唯系属性值
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_buttonAllValue_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// The lookup is skipped when the current field equals the name
				// m_dataGridViewFields_SelectionChanged stored in the button's Tag.
				if (m_strFieldName != this.m_buttonAllValue.Tag.ToString())
				{
					GetSelectedFieldAllValues();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			// The cursor is restored outside the try, so it returns to normal even when the lookup
			// throws.
			this.Cursor = Cursors.Default;
		}
		/// <summary>
		/// 获取选中字段的所有唯一属性值
		/// </summary>
		private void GetSelectedFieldAllValues()
		{
			Recordset resultRecord = null;
			QueryParameter queryParameter = null;
			try
			{
				this.m_listBoxFieldValue.Items.Clear();
				if (m_currentDataset != null && m_currentDataset.Datasource != null)
				{
					DatasetVector dv = null;
					this.m_allValues.Clear();
					// The stored "dataset.field" text is split at the first dot: "Roads.Name"
					// gives dataset "Roads" and field "Name".
					int nIndex = this.m_strFieldName.IndexOf(".");
					string strSelField = m_strFieldName.Remove(0, nIndex + 1);
					string strName = m_strFieldName.Remove(nIndex);
					// The dataset is looked up by name among all vector datasets of the datasource
					// and among their child datasets, so fields of join tables shown in the grid
					// can be listed as well.
					foreach (Dataset dataset in m_currentDataset.Datasource.Datasets)
					{
						if (dataset is DatasetVector)
						{
							if (dataset.Name.Equals(strName))
							{
								dv = dataset as DatasetVector;
								break;
							}
							else
							{
								if ((dataset as DatasetVector).ChildDataset != null && (dataset as DatasetVector).ChildDataset.Name.Equals(strName))
								{
									dv = (dataset as DatasetVector).ChildDataset;
									break;
								}
							}
						}
					}
					if (strSelField.Length > 0 && dv != null)
					{
						queryParameter = new QueryParameter();
						// A static, geometry-free query grouped by the field and sorted ascending
						// returns the values in order with one record per group.
						queryParameter.CursorType = CursorType.Static;
						string strQueryField = string.Format("{0}", strSelField);
						queryParameter.HasGeometry = false;
						queryParameter.OrderBy = new string[] { strSelField + " asc" };
						queryParameter.GroupBy = new string[] { this.m_strFieldName };
						queryParameter.ResultFields = new string[] { strQueryField };
						resultRecord = dv.Query(queryParameter);
						int nCount = resultRecord.RecordCount;
						resultRecord.MoveFirst();
						// Values are turned into text; null and empty values are dropped and
						// repeats skipped, so the list holds distinct non-empty values in query
						// order.
						while (resultRecord != null && !resultRecord.IsEOF)
						{
							string strValue = string.Empty;
							object fieldValue = resultRecord.GetFieldValue(strSelField);
							if (fieldValue != null)
							{
								strValue = fieldValue.ToString();
							}
							if (strValue.Length > 0 && !this.m_allValues.Contains(strValue))
							{
								this.m_allValues.Add(strValue);
							}
							resultRecord.MoveNext();
						}
					}
					// With values found the list and the Go To box are enabled and the button
					// disabled until another field row is selected; with none, a tooltip says so.
					if (this.m_allValues.Count != 0)
					{
						this.m_listBoxFieldValue.Enabled = true;
						this.m_buttonAllValue.Enabled = false;
						this.m_textBoxKeyValue.Enabled = true;
					}
					else
					{
						_toolTip.ToolTipTitle = DataViewResources.String_UserTipButtonValueText;
						_toolTip.Show(SuperMap.Desktop.Properties.DataViewResources.String_UserTipButtonValueText, this.m_buttonAllValue, 80, -45, 1500);
					}
					if (this.m_allValues.Count > 0)
					{
						m_listBoxFieldValue.Items.AddRange(this.m_allValues.ToArray());
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			// Released whether or not the query succeeded.
			CommonToolkit.ReleaseRecordset(ref resultRecord);
			if (queryParameter != null)
			{
				queryParameter.Dispose();
				queryParameter = null;
			}

		}
		private void m_dataGridViewFields_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			try
			{
				// The field name is taken only from column 0 of real field rows, never from the
				// "*" row or the join row.
				if (e.ColumnIndex == 0 && e.RowIndex != this.m_dataGridViewFields.RowCount - 1 && e.RowIndex > 0)
				{
					this.m_strFieldName = this.m_dataGridViewFields[e.ColumnIndex, e.RowIndex].Value.ToString();
				}
				// The type is recorded for the same rows whichever column is clicked.
				if (e.RowIndex > 0 && e.RowIndex < this.m_dataGridViewFields.RowCount - 1)
				{
					this.m_strSelFieldType = this.m_dataGridViewFields[1, e.RowIndex].Value.ToString();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// SQLQueryConditionValue输入关键字时，在指定TextBox里，将该关键字下的的唯一值插入。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_textBoxKeyValue_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				// Enter inserts the typed key text itself, not the value it located in the list,
				// at the caret of the query-field or condition box.
				if (e.KeyCode == Keys.Return)
				{
					string strTempText = this.m_textBoxKeyValue.Text;
					TextBox currentSel = m_currentControl as TextBox;
					if (currentSel != null)
					{
						if (currentSel == this.m_textBoxCondition || currentSel == m_textBoxQueryField)
						{
							//记录当前的选定文本
							this.m_nStartPos = currentSel.SelectionStart;
							this.m_nEndPos = currentSel.SelectionLength + this.m_nStartPos;
							if (currentSel.SelectionLength > 0)
							{
								currentSel.Text = currentSel.Text.Replace(currentSel.SelectedText, strTempText);
							}
							else
							{
								currentSel.Text = currentSel.Text.Insert(m_nStartPos, strTempText);
							}

							currentSel.Focus();
							currentSel.SelectionStart = this.m_nStartPos + strTempText.Length;
							currentSel.SelectionLength = 0;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// SQLQueryConditionValue双击时，在指定TextBox里，将该唯一值插入。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_listBoxFieldValue_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				// Values from the list only go into the condition box.
				if (m_currentControl == this.m_textBoxCondition)
				{
					int nIndex = this.m_listBoxFieldValue.SelectedIndex;
					string strItemValue = this.m_listBoxFieldValue.Items[nIndex].ToString();

					// When the field's type text equals the resource string for the text type, the
					// value is wrapped in single quotes, so North becomes 'North'.
					if (m_strSelFieldType.Equals(SuperMap.Desktop.Properties.DataViewResources.String_SQLQueryFieldType))
					{
						strItemValue = "'" + strItemValue + "'";
					}

					TextBox currentSel = m_currentControl as TextBox;
					if (currentSel != null)
					{
						if (currentSel == this.m_textBoxCondition || currentSel == m_textBoxQueryField)
						{
							//记录当前的选定文本
							this.m_nStartPos = currentSel.SelectionStart;
							this.m_nEndPos = currentSel.SelectionLength + this.m_nStartPos;
							if (currentSel.SelectionLength > 0)
							{
								currentSel.Text = currentSel.Text.Replace(currentSel.SelectedText, strItemValue);
							}
							else
							{
								currentSel.Text = currentSel.Text.Insert(m_nStartPos, strItemValue);
							}

							currentSel.Focus();
							currentSel.SelectionStart = this.m_nStartPos + strItemValue.Length;
							currentSel.SelectionLength = 0;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 输入关键字后，列表中自动显示具有相同关键字开头的数据
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_textBoxKeyValue_TextChanged(object sender, EventArgs e)
		{
			try
			{
				string strKey = this.m_textBoxKeyValue.Text;
				// Selects and scrolls to the top the first stored value that starts with the key,
				// since the search window is as long as the key: key "No" over "East", "North"
				// picks index 1. An empty key matches the first value. This relies on the list
				// items being in the same order as m_allValues.
				for (int i = 0; i < m_allValues.Count; i++)
				{
					string strValue = m_allValues[i];
					if (strValue.Length >= strKey.Length)
					{
						strValue.IndexOf(strKey, 0, strKey.Length);
						if (strValue.IndexOf(strKey, 0, strKey.Length) != -1)
						{
							this.m_listBoxFieldValue.TopIndex = i;
							this.m_listBoxFieldValue.SelectedIndex = i;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 只须查询表达式预览，在选择排序字段删除时，取消选择时捕获的消息
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_dataGridViewSortField_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			try
			{
				// Removing a sort row changes the ORDER BY part of the preview.
				SetPreview();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 只需要查询表达式预览，其他选择修改时捕获的消息
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_dataGridViewSortField_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Fires for edits of sort field and sort type, including the immediate commits
				// made by the dirty-state handler.
				SetPreview();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 查询SQL
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_textBoxQueryField_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// This handler is also wired to the condition and group boxes, so an edit in any
				// of the three rebuilds the preview; the enable state, however, depends only on
				// the query-field text.
				SetPreview();
				if (m_currentDataset != null && this.m_textBoxQueryField.Text != "")
				{
					m_bQueryEnabled = true;
				}
				else
				{
					m_bQueryEnabled = false;
				}

				QueryEnableStateChanged(null, null);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 提交单元格编辑，使数据在视图中立即改变
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_dataGridViewSortField_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_dataGridViewSortField.IsCurrentCellDirty)
				{
					// Commits a combo box choice at once, so CellValueChanged and the preview
					// update happen without leaving the cell.
					m_dataGridViewSortField.CommitEdit(DataGridViewDataErrorContexts.Commit);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 设置自动重置名称的方法
		/// </summary>
		private void SetAvailableDatasetName()
		{
			try
			{
				// Switching datasource rewrites the proposed name to one that is free in the new
				// datasource.
				Datasource datasource = (Datasource)this.m_comboBoxDatasource.SelectedDatasource;
				if (datasource != null)
				{
					m_textBoxDatasetName.Text = datasource.Datasets.GetAvailableDatasetName(m_textBoxDatasetName.Text);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				SetAvailableDatasetName();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void ReadSQLQuerySentenceFromConfig()
		{
			try
			{
				// The startup configuration is read child by child under its root, with element
				// names compared case-insensitively.
				XmlNode pRootNode = CommonToolkit.XmlWrap.GetRootNode("../Configuration/SuperMap.Desktop.Startup.xml");
				string queryFields = string.Empty;
				string[] orderFields = null;
				string[] orderTypes = null;

				foreach (XmlNode node in pRootNode.ChildNodes)
				{
					if (node.Name.ToLower().Equals("SQLDatasetName".ToLower()))
					{
						// When no dataset is chosen, or the saved name differs from the current
						// dataset's, reading stops here, so elements after this one are not
						// applied.
						m_currDatasetName = node.Attributes["datasetName"].Value;
						if (m_currentDataset == null)
						{
							break;
						}
						else if (m_currDatasetName != m_currentDataset.Name)
						{
							break;
						}
					}
					else if (node.Name.ToLower().Equals("SQLQueryFields".ToLower()))
					{
						queryFields = node.Attributes["queryFields"].Value;
						this.m_textBoxQueryField.Text = queryFields;
					}
					else if (node.Name.ToLower().Equals("SQLQueryCondition".ToLower()))
					{
						queryFields = node.Attributes["queryCondition"].Value;
						this.m_textBoxCondition.Text = queryFields;
					}
					else if (node.Name.ToLower().Equals("SQLQueryGroup".ToLower()))
					{
						queryFields = node.Attributes["groupFields"].Value;
						this.m_textBoxGroupField.Text = queryFields;
					}
					else if (node.Name.ToLower().Equals("SQLOrderFields".ToLower()))
					{
						// Sort fields and their types are stored as two comma lists that pair up
						// by position.
						queryFields = node.Attributes["orderFields"].Value;
						orderFields = queryFields.Split(new char[] { ',' });
					}
					else if (node.Name.ToLower().Equals("SQLOrderType".ToLower()))
					{
						queryFields = node.Attributes["orderType"].Value;
						orderTypes = queryFields.Split(new char[] { ',' });
					}
				}
				// Rows are rebuilt only when both lists exist and have the same length; pairs with
				// an empty part are skipped, so "Name,Len" with two types gives two rows.
				if (orderFields != null && orderTypes != null && orderFields.Length > 0 && orderTypes.Length > 0 && orderTypes.Length == orderFields.Length)
				{
					this.m_dataGridViewSortField.Rows.Clear();
					for (int i = 0; i < orderFields.Length; i++)
					{
						if (orderFields[i].Length > 0 && orderTypes[i].Length > 0)
						{
							int index = this.m_dataGridViewSortField.Rows.Add();
							this.m_dataGridViewSortField[0, index].Value = orderFields[i];
							this.m_dataGridViewSortField[1, index].Value = orderTypes[i];
							this.m_dataGridViewSortField[2, index].Value = DataViewResources.Image_RemoveRow;
						}

					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public void SaveSQLQuerySentenceToConfig()
		{
			try
			{
				// Writes the current query back into the same startup configuration that
				// ReadSQLQuerySentenceFromConfig reads.
				string strPath = CommonToolkit.PathWrap.GetFullPathName("../Configuration/SuperMap.Desktop.Startup.xml");
				CommonToolkit.XmlWrap.GetRootNode("../Configuration/SuperMap.Desktop.Startup.xml");
				XmlDocument xmlDoc = new XmlDocument();
				// With no resolver, external references in the file are not fetched while loading.
				xmlDoc.XmlResolver = null;
				xmlDoc.Load(strPath);
				XmlNodeList xmlNodeList = xmlDoc.GetElementsByTagName("SQLDatasetName");
				// Every matching element receives the value; elements that are missing are not
				// created.
				for (int i = 0; i < xmlNodeList.Count; i++)
				{
					xmlNodeList[i].Attributes["datasetName"].Value = m_currDatasetName;
				}
				xmlNodeList = xmlDoc.GetElementsByTagName("SQLQueryFields");
				for (int i = 0; i < xmlNodeList.Count; i++)
				{
					xmlNodeList[i].Attributes["queryFields"].Value = m_textBoxQueryField.Text;
				}
				xmlNodeList = xmlDoc.GetElementsByTagName("SQLQueryCondition");
				for (int i = 0; i < xmlNodeList.Count; i++)
				{
					xmlNodeList[i].Attributes["queryCondition"].Value = m_textBoxCondition.Text;
				}
				xmlNodeList = xmlDoc.GetElementsByTagName("SQLQueryGroup");
				for (int i = 0; i < xmlNodeList.Count; i++)
				{
					xmlNodeList[i].Attributes["groupFields"].Value = m_textBoxGroupField.Text;
				}
				string strSortFiled = string.Empty;
				string strSortType = string.Empty;
				// Sort rows with both cells filled are joined into a field list and a type list
				// with commas, matching the split on reading: rows Name ascending and Len
				// descending give "Name,Len" and the two captions in the same order.
				for (int i = 0; i < m_dataGridViewSortField.RowCount; i++)
				{
					if (m_dataGridViewSortField[0, i].Value != null && m_dataGridViewSortField[1, i].Value != null
						&& m_dataGridViewSortField[0, i].Value.ToString().Length > 0 && m_dataGridViewSortField[1, i].Value.ToString().Length > 0)
					{
						if (i != 0)
						{
							strSortFiled = strSortFiled + "," + m_dataGridViewSortField[0, i].Value.ToString();
							strSortType = strSortType + "," + m_dataGridViewSortField[1, i].Value.ToString();
						}
						else
						{
							strSortFiled = strSortFiled + m_dataGridViewSortField[0, i].Value.ToString();
							strSortType = strSortType + m_dataGridViewSortField[1, i].Value.ToString();
						}

					}
				}
				xmlNodeList = xmlDoc.GetElementsByTagName("SQLOrderFields");
				for (int i = 0; i < xmlNodeList.Count; i++)
				{
					xmlNodeList[i].Attributes["orderFields"].Value = strSortFiled;
				}
				xmlNodeList = xmlDoc.GetElementsByTagName("SQLOrderType");
				for (int i = 0; i < xmlNodeList.Count; i++)
				{
					xmlNodeList[i].Attributes["orderType"].Value = strSortType;
				}
				xmlDoc.Save(strPath);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 字段表格选中项改变时，更新获取唯一值按钮及唯一值列表的可用状态
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_dataGridViewFields_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				// The Tag records the field name in effect when the selection changed while the
				// button was enabled; the unique-value button compares against it.
				if (!this.m_buttonAllValue.Enabled)
				{
					this.m_buttonAllValue.Tag = string.Empty;
				}
				else
				{
					this.m_buttonAllValue.Tag = m_strFieldName;
				}
				this.m_listBoxFieldValue.Items.Clear();
				if (m_dataGridViewFields.SelectedCells.Count != 0)
				{
					// Only real field rows, between the "*" row and the join row, enable the
					// button; the value list and Go To box stay off until values are fetched.
					if (m_dataGridViewFields.SelectedCells[0].RowIndex > 0 && m_dataGridViewFields.SelectedCells[0].RowIndex < m_dataGridViewFields.RowCount - 1)
					{
						this.m_buttonAllValue.Enabled = true;
						this.m_listBoxFieldValue.Enabled = false;
						this.m_textBoxKeyValue.Enabled = false;
					}
					else
					{
						this.m_buttonAllValue.Enabled = false;
						this.m_listBoxFieldValue.Enabled = false;
						this.m_textBoxKeyValue.Enabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_dataGridViewSortField_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				DataGridView.HitTestInfo info = m_dataGridViewSortField.HitTest(e.X, e.Y);
				// Clicking blank grid space clears the selection, so the next numeric field
				// double-click appends a row instead of overwriting the selected one.
				if (info.Type == DataGridViewHitTestType.None)
				{
					m_dataGridViewSortField.ClearSelection();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_dataGridViewSortField_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			try
			{
				// Column 2 holds the remove icon; removing the row raises RowsRemoved, which
				// refreshes the preview.
				if (e.ColumnIndex == 2)
				{
					DataGridViewRow selectedRow = (DataGridViewRow)m_dataGridViewSortField.Rows[e.RowIndex];
					m_dataGridViewSortField.Rows.Remove(selectedRow);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_textBoxDatasetName_TextChanged(object sender, EventArgs e)
		{
			try
			{
				ComboBoxItem datasourceItem = null;
				// Checked only while the user is typing in the box, so names set by code are not
				// flagged.
				if (m_textBoxDatasetName.Focused && m_comboBoxDatasource.SelectedItem != null)
				{
					datasourceItem = this.m_comboBoxDatasource.SelectedItem as ComboBoxItem;
					if (datasourceItem != null && !(datasourceItem.Data as Datasource).Datasets.IsAvailableDatasetName(m_textBoxDatasetName.Text))
					{
						this.m_errorProvider.SetError(m_textBoxDatasetName, DataViewResources.String_ResultDatasetName_Illegal);
						this.m_errorProvider.SetIconAlignment(m_textBoxDatasetName, ErrorIconAlignment.MiddleLeft);
					}
					else
					{
						m_errorProvider.Clear();
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 通过XML文件打开识别查询
		/// </summary>
		public void FromSQLQueryXML()
		{
			try
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				string filter = SuperMap.Desktop.Properties.DataViewResources.String_SQLFilter;
				string filename = string.Empty;
				openFileDialog.Filter = filter;
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					filename = openFileDialog.FileName;
					XmlDocument xmldoc = new XmlDocument();
					// With no resolver, external references in the file are not fetched.
					xmldoc.XmlResolver = null;
					xmldoc.Load(filename);
					// Only the first element with the query tag name is read.
					XmlNode Root = xmldoc.GetElementsByTagName(SuperMap.Desktop.Properties.DataViewResources.String_xmlsqlQuery)[0];
					Datasource temdatasource = null;
					Datasource joindatasource = null;
					bool initJion = false;
					// Spatial mode is assumed when the file has no mode element.
					bool isAllInfo = true;
					if (Root != null)
					{
						foreach (XmlNode node in Root.ChildNodes)
						{
							// Mode 0 is spatial and attribute, 1 attribute only, as ToSQLQueryXML
							// writes them; the mode element must come before the dataset element,
							// because the mode is applied while the dataset element is handled.
							if (node.Name.Equals(SuperMap.Desktop.Properties.DataViewResources.String_xmlqueryMode))
							{
								if (Convert.ToInt32(node.Attributes[SuperMap.Desktop.Properties.DataViewResources.String_xmlValue].Value) == 0)
								{
									isAllInfo = true;
								}
								else if (Convert.ToInt32(node.Attributes[SuperMap.Desktop.Properties.DataViewResources.String_xmlValue].Value) == 1)
								{
									isAllInfo = false;
								}
							}
							if (node.Name.Equals(SuperMap.Desktop.Properties.DataViewResources.String_xmlsqldataset))
							{
								m_currentDataset = null;
								// The datasource is looked up by alias and the dataset by name;
								// either one missing leaves m_currentDataset null, and
								// WorkspaceTreeNodeChangeFormXML then shows the reselect tooltip.
								temdatasource = m_workspaceManager.Workspace.Datasources[node.Attributes[SuperMap.Desktop.Properties.DataViewResources.String_xmldatasource].Value];
								if (temdatasource != null)
								{
									m_currentDataset = temdatasource.Datasets[node.Attributes[SuperMap.Desktop.Properties.DataViewResources.String_xmldataset].Value];
								}
								this.WorkspaceTreeNodeChangeFormXML(m_currentDataset);
								// Applied after the dataset is loaded because
								// FillDataGridViewFields, run through
								// WorkspaceTreeNodeChangeFormXML, resets the mode for the dataset
								// type.
								if (isAllInfo)
								{
									this.m_radioButtonAllInfo.Checked = true;
								}
								else if (!isAllInfo)
								{
									this.m_radioButtonAttributeInfo.Checked = true;
								}
							}
							if (node.Name.Equals(SuperMap.Desktop.Properties.DataViewResources.String_xmlsqlField))
							{
								this.m_textBoxQueryField.Clear();
								this.m_textBoxQueryField.Text = node.Attributes[SuperMap.Desktop.Properties.DataViewResources.String_xmlValue].Value.ToString();
							}
							if (node.Name.Equals(SuperMap.Desktop.Properties.DataViewResources.String_xmlsqlCondition))
							{
								this.m_textBoxCondition.Clear();
								this.m_textBoxCondition.Text = node.Attributes[SuperMap.Desktop.Properties.DataViewResources.String_xmlValue].Value.ToString();
							}
							if (node.Name.Equals(SuperMap.Desktop.Properties.DataViewResources.String_xmlsqlGroupField))
							{
								this.m_textBoxGroupField.Clear();
								this.m_textBoxGroupField.Text = node.Attributes[SuperMap.Desktop.Properties.DataViewResources.String_xmlValue].Value.ToString();
							}
							if (node.Name.Equals(SuperMap.Desktop.Properties.DataViewResources.String_xmlsqlOrderby))
							{
								// Each child of the order element becomes one sort row of field
								// and type.
								this.m_dataGridViewSortField.Rows.Clear();
								foreach (XmlNode childnode in node.ChildNodes)
								{
									int index = this.m_dataGridViewSortField.Rows.Add();
									this.m_dataGridViewSortField[0, index].Value = childnode.Attributes[SuperMap.Desktop.Properties.DataViewResources.String_xmlValue].Value.ToString();
									this.m_dataGridViewSortField[1, index].Value = childnode.Attributes[SuperMap.Desktop.Properties.DataViewResources.String_xmlorder].Value.ToString();
								}
							}
							if (node.Name.Equals(SuperMap.Desktop.Properties.DataViewResources.String_xmlstandardsql))
							{
								this.m_standardsql = node.Attributes[SuperMap.Desktop.Properties.DataViewResources.String_xmlValue].Value.ToString();
							}
							if (node.Name.Equals(SuperMap.Desktop.Properties.DataViewResources.String_xmlshoweTabular))
							{
								this.m_checkBoxShowTabular.Checked = false;
								if (Convert.ToBoolean(node.Attributes[SuperMap.Desktop.Properties.DataViewResources.String_xmlValue].Value))
								{
									this.m_checkBoxShowTabular.Checked = true;
								}
							}
							// The map option is read only while its box is enabled, that is in
							// spatial mode; the scene option is first cleared and then set only
							// when its box is enabled.
							if (node.Name.Equals(SuperMap.Desktop.Properties.DataViewResources.String_xmlshowOnMap) && this.m_checkBoxHighLightMapWnd.Enabled)
							{
								this.m_checkBoxHighLightMapWnd.Checked = false;
								if (Convert.ToBoolean(node.Attributes[SuperMap.Desktop.Properties.DataViewResources.String_xmlValue].Value))
								{
									this.m_checkBoxHighLightMapWnd.Checked = true;
								}
							}
							if (node.Name.Equals(SuperMap.Desktop.Properties.DataViewResources.String_xmlshowOnScene))
							{
								this.m_checkBoxHighLightSceneWnd.Checked = false;
								if (Convert.ToBoolean(node.Attributes[SuperMap.Desktop.Properties.DataViewResources.String_xmlValue].Value) && this.m_checkBoxHighLightSceneWnd.Enabled)
								{
									this.m_checkBoxHighLightSceneWnd.Checked = true;
								}
							}
							if (node.Name.Equals(SuperMap.Desktop.Properties.DataViewResources.String_xmlsaveResult))
							{
								this.m_checkBoxSaveResult.Checked = false;
								if (Convert.ToBoolean(node.Attributes[SuperMap.Desktop.Properties.DataViewResources.String_xmlValue].Value))
								{
									this.m_checkBoxSaveResult.Checked = true;
								}
							}
							// Any child other than the join element replaces m_joinItems with an
							// empty list, so joins read from the file survive only when that
							// element is the last child.
							if (node.Name.Equals(SuperMap.Desktop.Properties.DataViewResources.String_xmlsqlRelated) && node.ChildNodes != null)
							{
								joindatasource = this.GetJoinItem(node);
								initJion = true;
							}
							else
							{
								this.m_joinItems = new JoinItems();
								initJion = false;
							}
						}

						// Join fields are shown only when every join table lies in the queried
						// dataset's datasource; otherwise, or when a join element yielded no
						// joins, a tooltip says the joins are unavailable.
						if (this.m_joinItems != null && this.m_joinItems.Count != 0)
						{
							if (joindatasource == temdatasource && joindatasource != null && temdatasource != null)
							{
								foreach (JoinItem item in this.m_joinItems)
								{
									Dataset dateset = m_currentDataset.Datasource.Datasets[item.ForeignTable];
									if (dateset != null && dateset is DatasetVector)
									{
										this.AddJoinItemsFields(dateset as DatasetVector);
										this.m_dataGridViewFields.Refresh();

									}
								}
							}
							else
							{
								this._toolTip.ToolTipTitle = SuperMap.Desktop.Properties.DataViewResources.String_NoJoinItem;
								this._toolTip.Show(SuperMap.Desktop.Properties.DataViewResources.String_NoJoinItem, this, 100, -10, 2000);
							}
						}
						else if (initJion)
						{
							this._toolTip.ToolTipTitle = SuperMap.Desktop.Properties.DataViewResources.String_NoJoinItem;
							this._toolTip.Show(SuperMap.Desktop.Properties.DataViewResources.String_NoJoinItem, this, 100, -10, 2000);
						}
						Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.DataViewResources.String_xmlOpenAlready);
					}
				}
			}
			catch
			{
				// Any failure, such as a missing attribute or a malformed file, ends loading with
				// one generic message, and settings applied before it stay in place.
				Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.DataViewResources.String_xmlSqlLoadFailed);
			}
		}
		/// <summary>
		/// 从XML节点读取关联项，返回关联表所在的数据源（关联表不在同一数据源时返回null）
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		private Datasource GetJoinItem(XmlNode node)
		{
			Datasource datasource = null;
			try
			{
				// Stays true while every join table found so far lies in one datasource.
				bool tempbool = true;
				this.m_joinItems = new JoinItems();
				// For each join element every open datasource is searched for the foreign table by
				// name, and each datasource that has it contributes a JoinItem.
				foreach (XmlNode joinnode in node.ChildNodes)
				{
					JoinItem joinitem = new JoinItem();
					Dataset tempdataset = null;
					foreach (Datasource temdatasource in m_workspaceManager.Workspace.Datasources)
					{
						tempdataset = temdatasource.Datasets[joinnode.Attributes[SuperMap.Desktop.Properties.DataViewResources.String_xmlForeignTable].Value];
						if (tempdataset != null)
						{
							// The first datasource found is remembered; finding a table in a
							// different one clears the flag.
							if (datasource == null || datasource == temdatasource)
							{
								datasource = temdatasource;
							}
							else if (datasource != temdatasource)
							{
								datasource = temdatasource;
								tempbool = false;
							}
							joinitem.JoinFilter = joinnode.Attributes[SuperMap.Desktop.Properties.DataViewResources.String_xmlJoinFilter].Value;
							joinitem.Name = joinnode.Attributes[SuperMap.Desktop.Properties.DataViewResources.StringxmlJoinName].Value;
							joinitem.ForeignTable = joinnode.Attributes[SuperMap.Desktop.Properties.DataViewResources.String_xmlForeignTable].Value;
							// The type is inner when the attribute equals the inner-join resource
							// string; any other value gives a left join.
							if (joinnode.Attributes[SuperMap.Desktop.Properties.DataViewResources.String_xmlJoinType].Value == SuperMap.Desktop.Properties.DataViewResources.String_xmlInnerJoin)
							{
								joinitem.JoinType = JoinType.INNERJOIN;
							}
							else
							{
								joinitem.JoinType = JoinType.LEFTJOIN;
							}
							this.m_joinItems.Add(joinitem);
						}
					}
				}
				// Returns the single datasource holding all join tables, or null when they span
				// more than one or none was found.
				if (!tempbool)
				{
					datasource = null;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return datasource;
		}

		/// <summary>
		/// 将当前查询界面的查询字段结果保存为XML文件
		/// </summary>
		public void ToSQLQueryXML()
		{
			try
			{
				string filter = SuperMap.Desktop.Properties.DataViewResources.String_SQLFilter;
				string filename = string.Empty;
				// Default file name and filter come from resources; cancelling the dialog writes
				// nothing.
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.FileName = SuperMap.Desktop.Properties.DataViewResources.String_SQLQuery_SettingFileName;
				saveFileDialog.Filter = filter;
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					filename = saveFileDialog.FileName;
					XmlDocument xmldoc = new XmlDocument();
					XmlElement Root = xmldoc.CreateElement(SuperMap.Desktop.Properties.DataViewResources.String_xmlsqlQuery);
					Root.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmlsqlQueryAttribute, SuperMap.Desktop.Properties.DataViewResources.String_xmlsqlQueryAttributeValue);
					Root.SetAttribute("version", "6.1.2");
					xmldoc.AppendChild(Root);
					XmlElement querymode = xmldoc.CreateElement(SuperMap.Desktop.Properties.DataViewResources.String_xmlqueryMode);
					// Mode is written as 0 for spatial and attribute and 1 for attribute only,
					// matching FromSQLQueryXML.
					if (this.m_radioButtonAllInfo.Checked)
					{
						querymode.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmlValue, Convert.ToString(0));
					}
					else
					{
						querymode.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmlValue, Convert.ToString(1));
					}
					Root.AppendChild(querymode);
					// The dataset is saved by name and datasource alias, which FromSQLQueryXML
					// uses to find it again; with no dataset chosen this throws and the
					// save-failed message is shown.
					XmlElement dataset = xmldoc.CreateElement(SuperMap.Desktop.Properties.DataViewResources.String_xmlsqldataset);
					dataset.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmldataset, m_currentDataset.Name);
					dataset.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmldatasource, m_currentDataset.Datasource.Alias);
					Root.AppendChild(dataset);

					XmlElement field = xmldoc.CreateElement(SuperMap.Desktop.Properties.DataViewResources.String_xmlsqlField);
					field.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmlValue, this.m_textBoxQueryField.Text);
					Root.AppendChild(field);
					XmlElement condition = xmldoc.CreateElement(SuperMap.Desktop.Properties.DataViewResources.String_xmlsqlCondition);
					condition.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmlValue, this.m_textBoxCondition.Text);
					Root.AppendChild(condition);
					XmlElement group = xmldoc.CreateElement(SuperMap.Desktop.Properties.DataViewResources.String_xmlsqlGroupField);
					group.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmlValue, this.m_textBoxGroupField.Text);
					Root.AppendChild(group);
					XmlElement dataGridView = xmldoc.CreateElement(SuperMap.Desktop.Properties.DataViewResources.String_xmlsqlOrderby);
					// Each sort row with both cells set becomes a child element named with the
					// resource prefix plus the row index; the reader uses only their attributes,
					// not their names.
					foreach (DataGridViewRow row in this.m_dataGridViewSortField.Rows)
					{
						if (row != null && row.Cells[0].Value != null && row.Cells[1].Value != null)
						{
							XmlElement Item = xmldoc.CreateElement(SuperMap.Desktop.Properties.DataViewResources.String_xmlfield + row.Index);
							Item.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmlValue, row.Cells[0].Value.ToString());
							Item.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmlorder, row.Cells[1].Value.ToString());
							dataGridView.AppendChild(Item);
						}
					}
					Root.AppendChild(dataGridView);
					// The preview SELECT built by SetPreview is stored as text next to its parts.
					XmlElement standardsql = xmldoc.CreateElement(SuperMap.Desktop.Properties.DataViewResources.String_xmlstandardsql);
					standardsql.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmlValue, this.m_standardsql);
					Root.AppendChild(standardsql);

					// Check boxes are written with Convert.ToString as "True" or "False", which
					// Convert.ToBoolean reads back on loading.
					XmlElement showeTabular = xmldoc.CreateElement(SuperMap.Desktop.Properties.DataViewResources.String_xmlshoweTabular);
					if (this.m_checkBoxShowTabular.Checked)
					{
						showeTabular.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmlValue, Convert.ToString(true));
					}
					else
					{
						showeTabular.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmlValue, Convert.ToString(false));
					}
					Root.AppendChild(showeTabular);
					XmlElement showOnMap = xmldoc.CreateElement(SuperMap.Desktop.Properties.DataViewResources.String_xmlshowOnMap);
					if (this.m_checkBoxHighLightMapWnd.Checked)
					{
						showOnMap.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmlValue, Convert.ToString(true));
					}
					else
					{
						showOnMap.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmlValue, Convert.ToString(false));
					}
					Root.AppendChild(showOnMap);
					XmlElement showOnScene = xmldoc.CreateElement(SuperMap.Desktop.Properties.DataViewResources.String_xmlshowOnScene);
					if (this.m_checkBoxHighLightSceneWnd.Checked)
					{
						showOnScene.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmlValue, Convert.ToString(true));
					}
					else
					{
						showOnScene.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmlValue, Convert.ToString(false));
					}
					Root.AppendChild(showOnScene);
					XmlElement result = xmldoc.CreateElement(SuperMap.Desktop.Properties.DataViewResources.String_xmlsaveResult);
					if (this.m_checkBoxSaveResult.Checked)
					{
						result.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmlValue, Convert.ToString(true));
					}
					else
					{
						result.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmlValue, Convert.ToString(false));
					}
					Root.AppendChild(result);
					// Joins that have a filter, a foreign table and a name become elements named
					// after the join, carrying all four attributes; incomplete joins are left out.
					if (this.m_joinItems != null)
					{
						XmlElement joinitems = xmldoc.CreateElement(SuperMap.Desktop.Properties.DataViewResources.String_xmlsqlRelated);
						foreach (JoinItem item in this.m_joinItems)
						{
							if (item != null && item.JoinFilter != string.Empty && item.ForeignTable != string.Empty && item.Name != string.Empty)
							{
								XmlElement joinitem = xmldoc.CreateElement(item.Name);
								string type = string.Empty;
								if (item.JoinType == JoinType.INNERJOIN)
								{
									type = SuperMap.Desktop.Properties.DataViewResources.String_xmlInnerJoin;
								}
								else if (item.JoinType == JoinType.LEFTJOIN)
								{
									type = SuperMap.Desktop.Properties.DataViewResources.String_xmlLeftJoin;
								}

								joinitem.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmlJoinFilter, item.JoinFilter);
								joinitem.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmlForeignTable, item.ForeignTable);
								joinitem.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.StringxmlJoinName, item.Name);
								joinitem.SetAttribute(SuperMap.Desktop.Properties.DataViewResources.String_xmlJoinType, type);
								joinitems.AppendChild(joinitem);



							}
							Root.AppendChild(joinitems);
						}
					}
					string xmlText = string.Empty;
					//在创建的XML文件信息的开始部分首先声明XML文件的版本1.0
					xmlText = SuperMap.Desktop.Properties.DataViewResources.String_SQLxmversion + xmldoc.InnerXml;
					System.IO.File.WriteAllText(filename, xmlText);
					Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.DataViewResources.String_xmlSaveAlready);
				}
			}
			catch
			{
				Application.ActiveApplication.Output.Output(SuperMap.Desktop.Properties.DataViewResources.String_xmlSqlSaveFailed);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Releases the designer components before the base disposal runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_groupBoxQueryData = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_panelWorkSpaceTree = new SuperMap.Desktop.UI.UIPanel();
			this.m_workspaceManager = new SuperMap.UI.WorkspaceTree();
			this.m_dataGridViewFields = new System.Windows.Forms.DataGridView();
			this.m_FieldNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_FieldTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_labelFieldInfo = new SuperMap.Desktop.UI.UILabel();
			this.m_labelQueryMode = new SuperMap.Desktop.UI.UILabel();
			this.m_radioButtonAllInfo = new SuperMap.Desktop.UI.UIRadioButton();
			this.m_radioButtonAttributeInfo = new SuperMap.Desktop.UI.UIRadioButton();
			this.m_labelOperator = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxOperator = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelCommonFunction = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxSumFunction = new SuperMap.Desktop.UI.UIComboBox();
			this.m_comboBoxCharFunction = new SuperMap.Desktop.UI.UIComboBox();
			this.m_comboBoxMathFunction = new SuperMap.Desktop.UI.UIComboBox();
			this.m_comboBoxDateTimeFunction = new SuperMap.Desktop.UI.UIComboBox();
			this.m_buttonAllValue = new SuperMap.Desktop.UI.UIButton();
			this.m_labelGoTo = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxKeyValue = new SuperMap.Desktop.UI.UITextBox();
			this.m_listBoxFieldValue = new System.Windows.Forms.ListBox();
			this.m_labelQueryField = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxQueryField = new SuperMap.Desktop.UI.UITextBox();
			this.m_labelCondition = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxCondition = new SuperMap.Desktop.UI.UITextBox();
			this.m_textBoxGroupField = new SuperMap.Desktop.UI.UITextBox();
			this.m_labelGroupField = new SuperMap.Desktop.UI.UILabel();
			this.m_labelOrderBy = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxResult = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_checkBoxHighLightSceneWnd = new SuperMap.Desktop.UI.UICheckBox();
			this.m_checkBoxHighLightMapWnd = new SuperMap.Desktop.UI.UICheckBox();
			this.m_checkBoxShowTabular = new SuperMap.Desktop.UI.UICheckBox();
			this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_checkBoxSaveResult = new SuperMap.Desktop.UI.UICheckBox();
			this.m_textBoxDatasetName = new SuperMap.Desktop.UI.UITextBox();
			this.m_groupBoxResults = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_checkBoxGeometryUnsave = new SuperMap.Desktop.UI.UICheckBox();
			this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
			this.m_dataGridViewSortField = new System.Windows.Forms.DataGridView();
			this.m_ColumnSortField = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_ColumnSortType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_ColumnRemove = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
			this.panel1 = new SuperMap.Desktop.UI.UIPanel();
			this.m_groupBoxQueryData.SuspendLayout();
			this.m_panelWorkSpaceTree.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewFields)).BeginInit();
			this.m_groupBoxResult.SuspendLayout();
			this.m_groupBoxResults.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewSortField)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupBoxQueryData
			// 
			this.m_groupBoxQueryData.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxQueryData.Controls.Add(this.m_panelWorkSpaceTree);
			this.m_groupBoxQueryData.Controls.Add(this.m_dataGridViewFields);
			this.m_groupBoxQueryData.Controls.Add(this.m_labelFieldInfo);
			this.m_groupBoxQueryData.Location = new System.Drawing.Point(3, 7);
			this.m_groupBoxQueryData.Name = "m_groupBoxQueryData";
			this.m_groupBoxQueryData.Size = new System.Drawing.Size(256, 439);
			this.m_groupBoxQueryData.TabIndex = 0;
			this.m_groupBoxQueryData.TabStop = false;
			this.m_groupBoxQueryData.Text = "DataSources";
			// 
			// m_panelWorkSpaceTree
			// 
			this.m_panelWorkSpaceTree.BackColor = System.Drawing.Color.Transparent;
			this.m_panelWorkSpaceTree.Controls.Add(this.m_workspaceManager);
			this.m_panelWorkSpaceTree.Location = new System.Drawing.Point(8, 20);
			this.m_panelWorkSpaceTree.Name = "m_panelWorkSpaceTree";
			this.m_panelWorkSpaceTree.Size = new System.Drawing.Size(242, 185);
			this.m_panelWorkSpaceTree.TabIndex = 0;
			// 
			// m_workspaceManager
			// 
			this.m_workspaceManager.AllowDrop = true;
			this.m_workspaceManager.BackColor = System.Drawing.SystemColors.Window;
			this.m_workspaceManager.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_workspaceManager.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_workspaceManager.HideSelection = false;
			this.m_workspaceManager.ImageIndex = 0;
			this.m_workspaceManager.ItemHeight = 17;
			this.m_workspaceManager.Location = new System.Drawing.Point(0, 0);
			this.m_workspaceManager.Name = "m_workspaceManager";
			this.m_workspaceManager.SelectedImageIndex = 0;
			this.m_workspaceManager.SelectedNodes = new System.Windows.Forms.TreeNode[0];
			this.m_workspaceManager.Size = new System.Drawing.Size(242, 185);
			this.m_workspaceManager.TabIndex = 0;
			this.m_workspaceManager.Workspace = null;
			this.m_workspaceManager.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_workspaceManager_NodeMouseClick);
			// 
			// m_dataGridViewFields
			// 
			this.m_dataGridViewFields.AllowUserToAddRows = false;
			this.m_dataGridViewFields.AllowUserToDeleteRows = false;
			this.m_dataGridViewFields.AllowUserToResizeRows = false;
			this.m_dataGridViewFields.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.m_dataGridViewFields.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewFields.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dataGridViewFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.m_FieldNameColumn,
			this.m_FieldTypeColumn});
			this.m_dataGridViewFields.GridColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewFields.Location = new System.Drawing.Point(6, 223);
			this.m_dataGridViewFields.MultiSelect = false;
			this.m_dataGridViewFields.Name = "m_dataGridViewFields";
			this.m_dataGridViewFields.ReadOnly = true;
			this.m_dataGridViewFields.RowHeadersVisible = false;
			this.m_dataGridViewFields.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.m_dataGridViewFields.RowTemplate.Height = 23;
			this.m_dataGridViewFields.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.m_dataGridViewFields.Size = new System.Drawing.Size(244, 208);
			this.m_dataGridViewFields.TabIndex = 2;
			this.m_dataGridViewFields.TabStop = false;
			this.m_dataGridViewFields.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dataGridViewFields_CellMouseClick);
			this.m_dataGridViewFields.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dataGridViewFields_CellMouseDoubleClick);
			this.m_dataGridViewFields.SelectionChanged += new System.EventHandler(this.m_dataGridViewFields_SelectionChanged);
			// 
			// m_FieldNameColumn
			// 
			this.m_FieldNameColumn.FillWeight = 142.132F;
			this.m_FieldNameColumn.HeaderText = "FieldName";
			this.m_FieldNameColumn.Name = "m_FieldNameColumn";
			this.m_FieldNameColumn.ReadOnly = true;
			// 
			// m_FieldTypeColumn
			// 
			this.m_FieldTypeColumn.FillWeight = 57.86802F;
			this.m_FieldTypeColumn.HeaderText = "FieldType";
			this.m_FieldTypeColumn.Name = "m_FieldTypeColumn";
			this.m_FieldTypeColumn.ReadOnly = true;
			this.m_FieldTypeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// m_labelFieldInfo
			// 
			this.m_labelFieldInfo.AutoSize = true;
			this.m_labelFieldInfo.BackColor = System.Drawing.Color.Transparent;
			this.m_labelFieldInfo.Location = new System.Drawing.Point(6, 208);
			this.m_labelFieldInfo.Name = "m_labelFieldInfo";
			this.m_labelFieldInfo.Size = new System.Drawing.Size(65, 12);
			this.m_labelFieldInfo.TabIndex = 1;
			this.m_labelFieldInfo.Text = "FieldInfo:";
			// 
			// m_labelQueryMode
			// 
			this.m_labelQueryMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelQueryMode.AutoSize = true;
			this.m_labelQueryMode.BackColor = System.Drawing.Color.Transparent;
			this.m_labelQueryMode.Location = new System.Drawing.Point(265, 7);
			this.m_labelQueryMode.Name = "m_labelQueryMode";
			this.m_labelQueryMode.Size = new System.Drawing.Size(65, 12);
			this.m_labelQueryMode.TabIndex = 1;
			this.m_labelQueryMode.Text = "QueryMode:";
			// 
			// m_radioButtonAllInfo
			// 
			this.m_radioButtonAllInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.m_radioButtonAllInfo.AutoSize = true;
			this.m_radioButtonAllInfo.BackColor = System.Drawing.Color.Transparent;
			this.m_radioButtonAllInfo.Location = new System.Drawing.Point(330, 5);
			this.m_radioButtonAllInfo.Name = "m_radioButtonAllInfo";
			this.m_radioButtonAllInfo.Size = new System.Drawing.Size(161, 16);
			this.m_radioButtonAllInfo.TabIndex = 1;
			this.m_radioButtonAllInfo.TabStop = true;
			this.m_radioButtonAllInfo.Text = "SpatialAndAttributeInfo";
			this.m_radioButtonAllInfo.UseVisualStyleBackColor = false;
			this.m_radioButtonAllInfo.CheckedChanged += new System.EventHandler(this.m_radioButtonAllInfo_CheckedChanged);
			// 
			// m_radioButtonAttributeInfo
			// 
			this.m_radioButtonAttributeInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.m_radioButtonAttributeInfo.AutoSize = true;
			this.m_radioButtonAttributeInfo.BackColor = System.Drawing.Color.Transparent;
			this.m_radioButtonAttributeInfo.Location = new System.Drawing.Point(493, 5);
			this.m_radioButtonAttributeInfo.Name = "m_radioButtonAttributeInfo";
			this.m_radioButtonAttributeInfo.Size = new System.Drawing.Size(101, 16);
			this.m_radioButtonAttributeInfo.TabIndex = 2;
			this.m_radioButtonAttributeInfo.TabStop = true;
			this.m_radioButtonAttributeInfo.Text = "AttributeInfo";
			this.m_radioButtonAttributeInfo.UseVisualStyleBackColor = false;
			// 
			// m_labelOperator
			// 
			this.m_labelOperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelOperator.AutoSize = true;
			this.m_labelOperator.BackColor = System.Drawing.Color.Transparent;
			this.m_labelOperator.Location = new System.Drawing.Point(265, 27);
			this.m_labelOperator.Name = "m_labelOperator";
			this.m_labelOperator.Size = new System.Drawing.Size(65, 12);
			this.m_labelOperator.TabIndex = 4;
			this.m_labelOperator.Text = "Operators:";
			// 
			// m_comboBoxOperator
			// 
			this.m_comboBoxOperator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.m_comboBoxOperator.AutoDropDownHeight = false;
			this.m_comboBoxOperator.AutoDropDownWidth = false;
			this.m_comboBoxOperator.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxOperator.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxOperator.FormattingEnabled = true;
			this.m_comboBoxOperator.Information = null;
			this.m_comboBoxOperator.Location = new System.Drawing.Point(330, 24);
			this.m_comboBoxOperator.Name = "m_comboBoxOperator";
			this.m_comboBoxOperator.Size = new System.Drawing.Size(113, 22);
			this.m_comboBoxOperator.TabIndex = 3;
			this.m_comboBoxOperator.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxOperator_SelectedIndexChanged);
			// 
			// m_labelCommonFunction
			// 
			this.m_labelCommonFunction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelCommonFunction.AutoSize = true;
			this.m_labelCommonFunction.BackColor = System.Drawing.Color.Transparent;
			this.m_labelCommonFunction.Location = new System.Drawing.Point(265, 51);
			this.m_labelCommonFunction.Name = "m_labelCommonFunction";
			this.m_labelCommonFunction.Size = new System.Drawing.Size(65, 12);
			this.m_labelCommonFunction.TabIndex = 6;
			this.m_labelCommonFunction.Text = "Functions:";
			// 
			// m_comboBoxSumFunction
			// 
			this.m_comboBoxSumFunction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.m_comboBoxSumFunction.AutoDropDownHeight = false;
			this.m_comboBoxSumFunction.AutoDropDownWidth = false;
			this.m_comboBoxSumFunction.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxSumFunction.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxSumFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxSumFunction.FormattingEnabled = true;
			this.m_comboBoxSumFunction.Information = null;
			this.m_comboBoxSumFunction.Location = new System.Drawing.Point(330, 48);
			this.m_comboBoxSumFunction.Name = "m_comboBoxSumFunction";
			this.m_comboBoxSumFunction.Size = new System.Drawing.Size(113, 22);
			this.m_comboBoxSumFunction.TabIndex = 5;
			this.m_comboBoxSumFunction.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSumFunction_SelectedIndexChanged);
			// 
			// m_comboBoxCharFunction
			// 
			this.m_comboBoxCharFunction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.m_comboBoxCharFunction.AutoDropDownHeight = false;
			this.m_comboBoxCharFunction.AutoDropDownWidth = false;
			this.m_comboBoxCharFunction.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxCharFunction.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxCharFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxCharFunction.FormattingEnabled = true;
			this.m_comboBoxCharFunction.Information = null;
			this.m_comboBoxCharFunction.Location = new System.Drawing.Point(330, 96);
			this.m_comboBoxCharFunction.Name = "m_comboBoxCharFunction";
			this.m_comboBoxCharFunction.Size = new System.Drawing.Size(113, 22);
			this.m_comboBoxCharFunction.TabIndex = 7;
			this.m_comboBoxCharFunction.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxCharFunction_SelectedIndexChanged);
			// 
			// m_comboBoxMathFunction
			// 
			this.m_comboBoxMathFunction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.m_comboBoxMathFunction.AutoDropDownHeight = false;
			this.m_comboBoxMathFunction.AutoDropDownWidth = false;
			this.m_comboBoxMathFunction.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxMathFunction.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxMathFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxMathFunction.FormattingEnabled = true;
			this.m_comboBoxMathFunction.Information = null;
			this.m_comboBoxMathFunction.Location = new System.Drawing.Point(330, 72);
			this.m_comboBoxMathFunction.Name = "m_comboBoxMathFunction";
			this.m_comboBoxMathFunction.Size = new System.Drawing.Size(113, 22);
			this.m_comboBoxMathFunction.TabIndex = 6;
			this.m_comboBoxMathFunction.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxMathFunction_SelectedIndexChanged);
			// 
			// m_comboBoxDateTimeFunction
			// 
			this.m_comboBoxDateTimeFunction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.m_comboBoxDateTimeFunction.AutoDropDownHeight = false;
			this.m_comboBoxDateTimeFunction.AutoDropDownWidth = false;
			this.m_comboBoxDateTimeFunction.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxDateTimeFunction.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxDateTimeFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDateTimeFunction.FormattingEnabled = true;
			this.m_comboBoxDateTimeFunction.Information = null;
			this.m_comboBoxDateTimeFunction.Location = new System.Drawing.Point(330, 122);
			this.m_comboBoxDateTimeFunction.Name = "m_comboBoxDateTimeFunction";
			this.m_comboBoxDateTimeFunction.Size = new System.Drawing.Size(113, 22);
			this.m_comboBoxDateTimeFunction.TabIndex = 8;
			this.m_comboBoxDateTimeFunction.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDateTimeFunction_SelectedIndexChanged);
			// 
			// m_buttonAllValue
			// 
			this.m_buttonAllValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonAllValue.AutoSize = true;
			this.m_buttonAllValue.Location = new System.Drawing.Point(454, 24);
			this.m_buttonAllValue.Name = "m_buttonAllValue";
			this.m_buttonAllValue.Size = new System.Drawing.Size(99, 23);
			this.m_buttonAllValue.TabIndex = 4;
			this.m_buttonAllValue.Text = "获取唯一值";
			this.m_buttonAllValue.UseVisualStyleBackColor = true;
			this.m_buttonAllValue.Click += new System.EventHandler(this.m_buttonAllValue_Click);
			// 
			// m_labelGoTo
			// 
			this.m_labelGoTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelGoTo.AutoSize = true;
			this.m_labelGoTo.BackColor = System.Drawing.Color.Transparent;
			this.m_labelGoTo.Location = new System.Drawing.Point(452, 125);
			this.m_labelGoTo.Name = "m_labelGoTo";
			this.m_labelGoTo.Size = new System.Drawing.Size(41, 12);
			this.m_labelGoTo.TabIndex = 13;
			this.m_labelGoTo.Text = "Go To:";
			// 
			// m_textBoxKeyValue
			// 
			this.m_textBoxKeyValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.m_textBoxKeyValue.Location = new System.Drawing.Point(503, 121);
			this.m_textBoxKeyValue.Name = "m_textBoxKeyValue";
			this.m_textBoxKeyValue.Size = new System.Drawing.Size(95, 21);
			this.m_textBoxKeyValue.TabIndex = 10;
			this.m_textBoxKeyValue.TextChanged += new System.EventHandler(this.m_textBoxKeyValue_TextChanged);
			this.m_textBoxKeyValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_textBoxKeyValue_KeyUp);
			// 
			// m_listBoxFieldValue
			// 
			this.m_listBoxFieldValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_listBoxFieldValue.FormattingEnabled = true;
			this.m_listBoxFieldValue.ItemHeight = 12;
			this.m_listBoxFieldValue.Location = new System.Drawing.Point(0, 0);
			this.m_listBoxFieldValue.Name = "m_listBoxFieldValue";
			this.m_listBoxFieldValue.Size = new System.Drawing.Size(144, 64);
			this.m_listBoxFieldValue.TabIndex = 9;
			this.m_listBoxFieldValue.DoubleClick += new System.EventHandler(this.m_listBoxFieldValue_DoubleClick);
			// 
			// m_labelQueryField
			// 
			this.m_labelQueryField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelQueryField.AutoSize = true;
			this.m_labelQueryField.BackColor = System.Drawing.Color.Transparent;
			this.m_labelQueryField.Location = new System.Drawing.Point(265, 145);
			this.m_labelQueryField.Name = "m_labelQueryField";
			this.m_labelQueryField.Size = new System.Drawing.Size(71, 12);
			this.m_labelQueryField.TabIndex = 16;
			this.m_labelQueryField.Text = "QueryField:";
			// 
			// m_textBoxQueryField
			// 
			this.m_textBoxQueryField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.m_textBoxQueryField.Location = new System.Drawing.Point(330, 147);
			this.m_textBoxQueryField.Multiline = true;
			this.m_textBoxQueryField.Name = "m_textBoxQueryField";
			this.m_textBoxQueryField.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.m_textBoxQueryField.Size = new System.Drawing.Size(268, 38);
			this.m_textBoxQueryField.TabIndex = 11;
			this.m_textBoxQueryField.TextChanged += new System.EventHandler(this.m_textBoxQueryField_TextChanged);
			// 
			// m_labelCondition
			// 
			this.m_labelCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelCondition.AutoSize = true;
			this.m_labelCondition.BackColor = System.Drawing.Color.Transparent;
			this.m_labelCondition.Location = new System.Drawing.Point(265, 186);
			this.m_labelCondition.Name = "m_labelCondition";
			this.m_labelCondition.Size = new System.Drawing.Size(65, 12);
			this.m_labelCondition.TabIndex = 18;
			this.m_labelCondition.Text = "Condition:";
			// 
			// m_textBoxCondition
			// 
			this.m_textBoxCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.m_textBoxCondition.Location = new System.Drawing.Point(330, 188);
			this.m_textBoxCondition.Multiline = true;
			this.m_textBoxCondition.Name = "m_textBoxCondition";
			this.m_textBoxCondition.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.m_textBoxCondition.Size = new System.Drawing.Size(268, 37);
			this.m_textBoxCondition.TabIndex = 12;
			this.m_textBoxCondition.TextChanged += new System.EventHandler(this.m_textBoxQueryField_TextChanged);
			// 
			// m_textBoxGroupField
			// 
			this.m_textBoxGroupField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.m_textBoxGroupField.Location = new System.Drawing.Point(330, 227);
			this.m_textBoxGroupField.Name = "m_textBoxGroupField";
			this.m_textBoxGroupField.Size = new System.Drawing.Size(268, 21);
			this.m_textBoxGroupField.TabIndex = 13;
			this.m_textBoxGroupField.TextChanged += new System.EventHandler(this.m_textBoxQueryField_TextChanged);
			// 
			// m_labelGroupField
			// 
			this.m_labelGroupField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelGroupField.AutoSize = true;
			this.m_labelGroupField.BackColor = System.Drawing.Color.Transparent;
			this.m_labelGroupField.Location = new System.Drawing.Point(265, 226);
			this.m_labelGroupField.Name = "m_labelGroupField";
			this.m_labelGroupField.Size = new System.Drawing.Size(59, 12);
			this.m_labelGroupField.TabIndex = 20;
			this.m_labelGroupField.Text = "Group By:";
			// 
			// m_labelOrderBy
			// 
			this.m_labelOrderBy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelOrderBy.AutoSize = true;
			this.m_labelOrderBy.BackColor = System.Drawing.Color.Transparent;
			this.m_labelOrderBy.Location = new System.Drawing.Point(265, 250);
			this.m_labelOrderBy.Name = "m_labelOrderBy";
			this.m_labelOrderBy.Size = new System.Drawing.Size(59, 12);
			this.m_labelOrderBy.TabIndex = 22;
			this.m_labelOrderBy.Text = "Order By:";
			// 
			// m_groupBoxResult
			// 
			this.m_groupBoxResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.m_groupBoxResult.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxResult.Controls.Add(this.m_checkBoxHighLightSceneWnd);
			this.m_groupBoxResult.Controls.Add(this.m_checkBoxHighLightMapWnd);
			this.m_groupBoxResult.Controls.Add(this.m_checkBoxShowTabular);
			this.m_groupBoxResult.Location = new System.Drawing.Point(267, 324);
			this.m_groupBoxResult.Name = "m_groupBoxResult";
			this.m_groupBoxResult.Size = new System.Drawing.Size(333, 41);
			this.m_groupBoxResult.TabIndex = 15;
			this.m_groupBoxResult.TabStop = false;
			this.m_groupBoxResult.Text = "Visible Mode";
			// 
			// m_checkBoxHighLightSceneWnd
			// 
			this.m_checkBoxHighLightSceneWnd.AutoSize = true;
			this.m_checkBoxHighLightSceneWnd.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxHighLightSceneWnd.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
			this.m_checkBoxHighLightSceneWnd.InformationText = null;
			this.m_checkBoxHighLightSceneWnd.Location = new System.Drawing.Point(228, 20);
			this.m_checkBoxHighLightSceneWnd.Name = "m_checkBoxHighLightSceneWnd";
			this.m_checkBoxHighLightSceneWnd.Size = new System.Drawing.Size(90, 16);
			this.m_checkBoxHighLightSceneWnd.TabIndex = 2;
			this.m_checkBoxHighLightSceneWnd.Text = "ShowInScene";
			this.m_checkBoxHighLightSceneWnd.UseVisualStyleBackColor = true;
			// 
			// m_checkBoxHighLightMapWnd
			// 
			this.m_checkBoxHighLightMapWnd.AutoSize = true;
			this.m_checkBoxHighLightMapWnd.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxHighLightMapWnd.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
			this.m_checkBoxHighLightMapWnd.InformationText = null;
			this.m_checkBoxHighLightMapWnd.Location = new System.Drawing.Point(119, 20);
			this.m_checkBoxHighLightMapWnd.Name = "m_checkBoxHighLightMapWnd";
			this.m_checkBoxHighLightMapWnd.Size = new System.Drawing.Size(78, 16);
			this.m_checkBoxHighLightMapWnd.TabIndex = 1;
			this.m_checkBoxHighLightMapWnd.Text = "ShowInMap";
			this.m_checkBoxHighLightMapWnd.UseVisualStyleBackColor = true;
			// 
			// m_checkBoxShowTabular
			// 
			this.m_checkBoxShowTabular.AutoSize = true;
			this.m_checkBoxShowTabular.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxShowTabular.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
			this.m_checkBoxShowTabular.InformationText = null;
			this.m_checkBoxShowTabular.Location = new System.Drawing.Point(13, 20);
			this.m_checkBoxShowTabular.Name = "m_checkBoxShowTabular";
			this.m_checkBoxShowTabular.Size = new System.Drawing.Size(90, 16);
			this.m_checkBoxShowTabular.TabIndex = 0;
			this.m_checkBoxShowTabular.Text = "ShowTabular";
			this.m_checkBoxShowTabular.UseVisualStyleBackColor = true;
			// 
			// m_comboBoxDatasource
			// 
			this.m_comboBoxDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxDatasource.AutoDropDownHeight = false;
			this.m_comboBoxDatasource.AutoDropDownWidth = false;
			this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDatasource.FormattingEnabled = true;
			this.m_comboBoxDatasource.IncludeReadOnly = false;
			this.m_comboBoxDatasource.Information = null;
			this.m_comboBoxDatasource.Location = new System.Drawing.Point(80, 21);
			this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
			this.m_comboBoxDatasource.Size = new System.Drawing.Size(247, 22);
			this.m_comboBoxDatasource.TabIndex = 18;
			this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
			// 
			// m_checkBoxSaveResult
			// 
			this.m_checkBoxSaveResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.m_checkBoxSaveResult.AutoSize = true;
			this.m_checkBoxSaveResult.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxSaveResult.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
			this.m_checkBoxSaveResult.InformationText = null;
			this.m_checkBoxSaveResult.Location = new System.Drawing.Point(275, 371);
			this.m_checkBoxSaveResult.Name = "m_checkBoxSaveResult";
			this.m_checkBoxSaveResult.Size = new System.Drawing.Size(84, 16);
			this.m_checkBoxSaveResult.TabIndex = 16;
			this.m_checkBoxSaveResult.Text = "SaveResult";
			this.m_checkBoxSaveResult.UseVisualStyleBackColor = true;
			this.m_checkBoxSaveResult.CheckedChanged += new System.EventHandler(this.m_checkBoxSaveResult_CheckedChanged);
			// 
			// m_textBoxDatasetName
			// 
			this.m_textBoxDatasetName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxDatasetName.Location = new System.Drawing.Point(80, 47);
			this.m_textBoxDatasetName.Name = "m_textBoxDatasetName";
			this.m_textBoxDatasetName.Size = new System.Drawing.Size(247, 21);
			this.m_textBoxDatasetName.TabIndex = 19;
			// 
			// m_groupBoxResults
			// 
			this.m_groupBoxResults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.m_groupBoxResults.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxResults.Controls.Add(this.m_checkBoxGeometryUnsave);
			this.m_groupBoxResults.Controls.Add(this.m_textBoxDatasetName);
			this.m_groupBoxResults.Controls.Add(this.m_comboBoxDatasource);
			this.m_groupBoxResults.Controls.Add(this.m_labelDataset);
			this.m_groupBoxResults.Controls.Add(this.m_labelDatasource);
			this.m_groupBoxResults.Location = new System.Drawing.Point(267, 372);
			this.m_groupBoxResults.Name = "m_groupBoxResults";
			this.m_groupBoxResults.Size = new System.Drawing.Size(333, 76);
			this.m_groupBoxResults.TabIndex = 17;
			this.m_groupBoxResults.TabStop = false;
			// 
			// m_checkBoxGeometryUnsave
			// 
			this.m_checkBoxGeometryUnsave.AutoSize = true;
			this.m_checkBoxGeometryUnsave.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxGeometryUnsave.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
			this.m_checkBoxGeometryUnsave.InformationText = null;
			this.m_checkBoxGeometryUnsave.Location = new System.Drawing.Point(8, 76);
			this.m_checkBoxGeometryUnsave.Name = "m_checkBoxGeometryUnsave";
			this.m_checkBoxGeometryUnsave.Size = new System.Drawing.Size(108, 16);
			this.m_checkBoxGeometryUnsave.TabIndex = 7;
			this.m_checkBoxGeometryUnsave.Text = "只保存空间信息";
			this.m_checkBoxGeometryUnsave.UseVisualStyleBackColor = true;
			// 
			// m_labelDataset
			// 
			this.m_labelDataset.AutoSize = true;
			this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDataset.Location = new System.Drawing.Point(6, 50);
			this.m_labelDataset.Name = "m_labelDataset";
			this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
			this.m_labelDataset.TabIndex = 3;
			this.m_labelDataset.Text = "Dataset:";
			// 
			// m_labelDatasource
			// 
			this.m_labelDatasource.AutoSize = true;
			this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDatasource.Location = new System.Drawing.Point(6, 24);
			this.m_labelDatasource.Name = "m_labelDatasource";
			this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
			this.m_labelDatasource.TabIndex = 1;
			this.m_labelDatasource.Text = "DataSource:";
			// 
			// m_dataGridViewSortField
			// 
			this.m_dataGridViewSortField.AllowUserToAddRows = false;
			this.m_dataGridViewSortField.AllowUserToResizeRows = false;
			this.m_dataGridViewSortField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.m_dataGridViewSortField.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.m_dataGridViewSortField.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewSortField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dataGridViewSortField.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewSortField.ColumnHeadersVisible = false;
			this.m_dataGridViewSortField.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.m_ColumnSortField,
			this.m_ColumnSortType,
			this.m_ColumnRemove});
			this.m_dataGridViewSortField.Location = new System.Drawing.Point(330, 250);
			this.m_dataGridViewSortField.MultiSelect = false;
			this.m_dataGridViewSortField.Name = "m_dataGridViewSortField";
			this.m_dataGridViewSortField.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.m_dataGridViewSortField.RowHeadersVisible = false;
			this.m_dataGridViewSortField.RowHeadersWidth = 25;
			this.m_dataGridViewSortField.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.m_dataGridViewSortField.RowTemplate.Height = 23;
			this.m_dataGridViewSortField.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.m_dataGridViewSortField.Size = new System.Drawing.Size(268, 68);
			this.m_dataGridViewSortField.TabIndex = 14;
			this.m_dataGridViewSortField.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dataGridViewSortField_CellMouseClick);
			this.m_dataGridViewSortField.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewSortField_CellValueChanged);
			this.m_dataGridViewSortField.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridViewSortField_CurrentCellDirtyStateChanged);
			this.m_dataGridViewSortField.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.m_dataGridViewSortField_RowsRemoved);
			this.m_dataGridViewSortField.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridViewSortField_MouseClick);
			// 
			// m_ColumnSortField
			// 
			this.m_ColumnSortField.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_ColumnSortField.FillWeight = 228.9653F;
			this.m_ColumnSortField.HeaderText = "";
			this.m_ColumnSortField.Name = "m_ColumnSortField";
			this.m_ColumnSortField.ReadOnly = true;
			// 
			// m_ColumnSortType
			// 
			this.m_ColumnSortType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_ColumnSortType.FillWeight = 93.39816F;
			this.m_ColumnSortType.HeaderText = "";
			this.m_ColumnSortType.Name = "m_ColumnSortType";
			this.m_ColumnSortType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.m_ColumnSortType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// m_ColumnRemove
			// 
			this.m_ColumnRemove.FillWeight = 42.61126F;
			this.m_ColumnRemove.HeaderText = "";
			this.m_ColumnRemove.MinimumWidth = 23;
			this.m_ColumnRemove.Name = "m_ColumnRemove";
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.FillWeight = 128.934F;
			this.dataGridViewTextBoxColumn1.HeaderText = "FieldName";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewTextBoxColumn1.Width = 147;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.FillWeight = 71.06599F;
			this.dataGridViewTextBoxColumn2.HeaderText = "FieldType";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dataGridViewTextBoxColumn2.Width = 72;
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn3.FillWeight = 228.9653F;
			this.dataGridViewTextBoxColumn3.HeaderText = "";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			// 
			// dataGridViewImageColumn1
			// 
			this.dataGridViewImageColumn1.FillWeight = 42.61126F;
			this.dataGridViewImageColumn1.HeaderText = "";
			this.dataGridViewImageColumn1.MinimumWidth = 23;
			this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
			this.dataGridViewImageColumn1.Width = 31;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.Controls.Add(this.m_listBoxFieldValue);
			this.panel1.Location = new System.Drawing.Point(453, 54);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(144, 64);
			this.panel1.TabIndex = 28;
			// 
			// SQLQueryControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.m_checkBoxSaveResult);
			this.Controls.Add(this.m_dataGridViewSortField);
			this.Controls.Add(this.m_groupBoxResult);
			this.Controls.Add(this.m_groupBoxResults);
			this.Controls.Add(this.m_labelOrderBy);
			this.Controls.Add(this.m_labelGroupField);
			this.Controls.Add(this.m_textBoxGroupField);
			this.Controls.Add(this.m_textBoxCondition);
			this.Controls.Add(this.m_textBoxQueryField);
			this.Controls.Add(this.m_textBoxKeyValue);
			this.Controls.Add(this.m_buttonAllValue);
			this.Controls.Add(this.m_labelCondition);
			this.Controls.Add(this.m_labelGoTo);
			this.Controls.Add(this.m_labelQueryField);
			this.Controls.Add(this.m_comboBoxDateTimeFunction);
			this.Controls.Add(this.m_comboBoxCharFunction);
			this.Controls.Add(this.m_comboBoxMathFunction);
			this.Controls.Add(this.m_comboBoxSumFunction);
			this.Controls.Add(this.m_labelCommonFunction);
			this.Controls.Add(this.m_comboBoxOperator);
			this.Controls.Add(this.m_labelOperator);
			this.Controls.Add(this.m_radioButtonAttributeInfo);
			this.Controls.Add(this.m_radioButtonAllInfo);
			this.Controls.Add(this.m_labelQueryMode);
			this.Controls.Add(this.m_groupBoxQueryData);
			this.Name = "SQLQueryControl";
			this.Size = new System.Drawing.Size(603, 448);
			this.Load += new System.EventHandler(this.SQLQueryControl_Load);
			this.m_groupBoxQueryData.ResumeLayout(false);
			this.m_groupBoxQueryData.PerformLayout();
			this.m_panelWorkSpaceTree.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewFields)).EndInit();
			this.m_groupBoxResult.ResumeLayout(false);
			this.m_groupBoxResult.PerformLayout();
			this.m_groupBoxResults.ResumeLayout(false);
			this.m_groupBoxResults.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewSortField)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxQueryData;
		/// <summary>
		/// Field list whose row layout FillDataGridViewFields sets: the "*" row first, the field
		/// rows, and the join row last.
		/// </summary>
		private System.Windows.Forms.DataGridView m_dataGridViewFields;
		private SuperMap.Desktop.UI.UILabel m_labelFieldInfo;
		/// <summary>
		/// Workspace tree that the Workspace setter prunes down to datasources and vector datasets.
		/// </summary>
		private SuperMap.UI.WorkspaceTree m_workspaceManager;
		private SuperMap.Desktop.UI.UILabel m_labelQueryMode;
		private SuperMap.Desktop.UI.UIRadioButton m_radioButtonAllInfo;
		private SuperMap.Desktop.UI.UIRadioButton m_radioButtonAttributeInfo;
		private SuperMap.Desktop.UI.UILabel m_labelOperator;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxOperator;
		private SuperMap.Desktop.UI.UILabel m_labelCommonFunction;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxSumFunction;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxCharFunction;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxMathFunction;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxDateTimeFunction;
		private SuperMap.Desktop.UI.UIButton m_buttonAllValue;
		private SuperMap.Desktop.UI.UILabel m_labelGoTo;
		private SuperMap.Desktop.UI.UITextBox m_textBoxKeyValue;
		private System.Windows.Forms.ListBox m_listBoxFieldValue;
		private SuperMap.Desktop.UI.UILabel m_labelQueryField;
		/// <summary>
		/// Query-field text, split on commas into result fields by SQLQuery and checked for
		/// aggregates by PreProcessSQLQuery.
		/// </summary>
		private SuperMap.Desktop.UI.UITextBox m_textBoxQueryField;
		private SuperMap.Desktop.UI.UILabel m_labelCondition;
		private SuperMap.Desktop.UI.UITextBox m_textBoxCondition;
		private SuperMap.Desktop.UI.UITextBox m_textBoxGroupField;
		private SuperMap.Desktop.UI.UILabel m_labelGroupField;
		private SuperMap.Desktop.UI.UILabel m_labelOrderBy;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResult;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxHighLightSceneWnd;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxHighLightMapWnd;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowTabular;
		private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxSaveResult;
		private SuperMap.Desktop.UI.UITextBox m_textBoxDatasetName;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResults;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxGeometryUnsave;
		private SuperMap.Desktop.UI.UILabel m_labelDataset;
		private SuperMap.Desktop.UI.UILabel m_labelDatasource;
		/// <summary>
		/// Sort grid columns: 0 is the field name, 1 the ascending or descending combo, 2 the
		/// remove icon.
		/// </summary>
		private System.Windows.Forms.DataGridView m_dataGridViewSortField;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnSortField;
		private System.Windows.Forms.DataGridViewComboBoxColumn m_ColumnSortType;
		private System.Windows.Forms.DataGridViewImageColumn m_ColumnRemove;
		private SuperMap.Desktop.UI.UIPanel panel1;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_FieldNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_FieldTypeColumn;
		private SuperMap.Desktop.UI.UIPanel m_panelWorkSpaceTree;
	}
}
