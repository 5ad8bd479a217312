/*
 * Exports a recordset from a tabular view into a new vector dataset in a writable datasource.
 * Assigning Recordset fills the dataset-type combo from the source dataset's type. Choosing a type
 * rebuilds the encoding combo, and the combo handlers keep m_currentDatasetType and
 * m_currentEncodeType up to date. The datasource combo and the name box decide, through
 * CheckButtonOKEnabled, whether OK is enabled. On OK the dataset is created from those fields, and
 * AddFieldInfo copies the non-system fields while recording source/target name pairs. Records are
 * then copied one by one for the selection IDs, or in bulk with Append.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using System.Drawing;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;
using SuperMap.Desktop.Properties;
using StringAlignment = System.Drawing.StringAlignment;

namespace SuperMap.Desktop
{
	/// <summary>
	/// TabularView 数据导出窗口，将提交的记录集 Recordset 导出为指定数据源中的新数据集。
	/// </summary>
    internal partial class _FormOutputDataset : SuperMap.Desktop.UI.UIForm
	{
		#region Fields

		/// <summary>
		/// 要导出为数据集的检索结果集
		/// </summary>
		private Recordset m_recordset = null;

		/// <summary>
		/// 当前结果集的选中集 id
		/// </summary>
		private List<int> m_selectionIDs = new List<int>();

		/// <summary>
		/// 源字段的名称
		/// </summary>
		private List<string> m_sourceFields;
		/// <summary>
		/// 更改后的目标字段的名称
		/// </summary>
		private List<string> m_targetFields;
		/// <summary>
		/// 当前正在创建的数据集的编码方式
		/// </summary>
		private EncodeType m_currentEncodeType;
		/// <summary>
		/// 当前正在创建的数据集的类型
		/// </summary>
		private DatasetType m_currentDatasetType;
		#endregion

		#region Properties

		/// <summary>
		/// 要导出的记录集子类，返回全部可使用的记录集
		/// </summary>
		public Recordset Recordset
		{
			get
			{
				return m_recordset;
			}
			set
			{
				m_recordset = value;
				// The caller's recordset is kept as given, so any filter or query it carries
				// decides which records are exported; its dataset supplies type and fields.
				// Must run after the assignment above, because building the type list reads
				// m_recordset.Dataset; assigning this property also drives the encoding list
				// through the type combo's SelectedIndexChanged.
				this.InitializeDatasetTypeComboBox();
			}
		}

		/// <summary>
		/// 检索结果选择集的 id 集合。若有任何被设置标记为选中的记录，则可让客户端选择是仅保存这些记录还是那些检索到的结果。
		/// 若此属性设为 null，表示无选中记录。
		/// </summary>
		public int[] SelectionIDs
		{
			// ToArray returns a new array on each call, so changing it does not change the stored
			// IDs.
			get
			{
				return m_selectionIDs.ToArray();
			}
			set
			{
				// Null or an empty array leaves the list empty, which keeps the selection-only
				// check box disabled when the form loads.
				m_selectionIDs.Clear();
				if (value != null)
				{
					m_selectionIDs.AddRange(value);
				}
			}
		}

		#endregion

		#region Constructor

		/// <summary>
		/// 属性值默认状态下，默认Recordset为空、没有选中ID
		/// </summary>
		public _FormOutputDataset()
		{
			this.Load += new EventHandler(_FormOutputDataset_Load);
			this.InitializeComponent();
			// Runs after InitializeComponent because it selects in the datasource combo created
			// there.
			this.InitializeDatasources();
			this.m_comboBoxDatasetType.SelectedIndexChanged += new EventHandler(m_comboBoxDatasetType_SelectedIndexChanged);
			this.m_comboBoxCodeType.SelectedIndexChanged += new EventHandler(m_comboBoxCodeType_SelectedIndexChanged);
			// The designer sets the type combo to OwnerDrawFixed, so its items are painted only by
			// this handler.
			this.m_comboBoxDatasetType.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.m_comboBoxDatasetType_DrawItem);
		}

		private void m_comboBoxCodeType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				//获取正在创建的数据集的编码方式
				ComboBoxItem item = this.m_comboBoxCodeType.SelectedItem as ComboBoxItem;
				// item.Data holds the boxed EncodeType added by AddComboBoxItemEncodeType. When
				// nothing is selected, item is null and the cast throws into the catch below.
				this.m_currentEncodeType = (EncodeType)item.Data;
				CheckButtonOKEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxDatasetType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				//获取正在创建的数据集的类型
				ComboBoxItem item = this.m_comboBoxDatasetType.SelectedItem as ComboBoxItem;
				this.m_currentDatasetType = (DatasetType)item.Data;
				// Encoding choices depend on the chosen type, so they are rebuilt before the OK
				// state is rechecked.
				this.InitializeEncodeTypeComboBox();
				CheckButtonOKEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxDatasetType_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			try
			{
				// Index -1 is skipped, so only real items are painted.
				if (e.Index != -1 && e.Index < m_comboBoxDatasetType.Items.Count)
				{
					e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
					Brush backBrush = new SolidBrush(e.BackColor);
					Brush foreBrush = new SolidBrush(e.ForeColor);
					e.Graphics.FillRectangle(backBrush, e.Bounds);
					if (null != backBrush)
					{
						backBrush.Dispose();
					}

					DatasetType datasetType = (DatasetType)((this.m_comboBoxDatasetType.Items[e.Index] as ComboBoxItem).Data);
					// The icon is looked up by a key derived from the dataset type in the Normal
					// state.
					string key = WorkspaceManagerImageList.GetImageKeyDataset(datasetType, WorkspaceTreeNodeStatus.Normal);
					Image image = SuperMap.Desktop.UI.Properties.ControlsResources.ResourceManager.GetObject(key) as Image;

					Rectangle imageRectangle = new Rectangle();
					// For a 20-pixel-high item the icon is 18×18 at (x+1, y+1), and the text
					// starts 2 pixels right of the icon.
					imageRectangle.Location = new Point(e.Bounds.Location.X + 1, e.Bounds.Location.Y + 1);
					imageRectangle.Width = e.Bounds.Height - 2;
					imageRectangle.Height = e.Bounds.Height - 2;
					e.Graphics.DrawImage(image, imageRectangle);

					// The visible label comes from the type's display name, not from the item's
					// own text.
					string typeName = CommonToolkit.DatasetTypeWrap.FindName(datasetType);
					StringFormat stringFormat = new StringFormat();
					stringFormat.LineAlignment = StringAlignment.Center;
					RectangleF textRectangle = new RectangleF();
					textRectangle.Location = new PointF(imageRectangle.Right + 2, e.Bounds.Top + 1);
					textRectangle.Height = e.Bounds.Height - 2;
					imageRectangle.Width = e.Bounds.Width - imageRectangle.Right - 3;
					e.Graphics.DrawString(typeName, e.Font, foreBrush, textRectangle, stringFormat);

					if (null != foreBrush)
					{
						foreBrush.Dispose();
					}
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 初始化编码方式
		/// </summary>
		private void InitializeEncodeTypeComboBox()
		{
			try
			{
				this.m_comboBoxCodeType.Items.Clear();
				// The raw type values 149 and 153 are compared as integers. Those types, together
				// with Point, Tabular, LineM and Text, get only EncodeType.None, so the list has
				// one entry.
				if (this.m_currentDatasetType == DatasetType.Point || this.m_currentDatasetType == DatasetType.Tabular ||
					(int)this.m_currentDatasetType == 149 || this.m_currentDatasetType == DatasetType.LineM ||
					(int)this.m_currentDatasetType == 153 || this.m_currentDatasetType == DatasetType.Text)
				{
					// 点、属性表、文本等数据集选择无编码
					this.AddComboBoxItemEncodeType(EncodeType.None);
				}
				else
				{
					// Other types get five choices with None last. The entry equal to the source
					// dataset's encoding is preselected inside AddComboBoxItemEncodeType.
					AddComboBoxItemEncodeType(EncodeType.Byte);
					AddComboBoxItemEncodeType(EncodeType.Int16);
					AddComboBoxItemEncodeType(EncodeType.Int24);
					AddComboBoxItemEncodeType(EncodeType.Int32);
					AddComboBoxItemEncodeType(EncodeType.None);
				}
				// If the source encoding is not in the list, the first entry is chosen, for
				// example Byte for a line type. Setting SelectedIndex fires the code handler,
				// which sets m_currentEncodeType.
				if (this.m_comboBoxCodeType.SelectedIndex < 0)
				{
					this.m_comboBoxCodeType.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 当前 ComboBoxDataType 中加入编码模式选项
		/// </summary>
		/// <param name="encodeType">编码模式枚举</param>
		private void AddComboBoxItemEncodeType(EncodeType encodeType)
		{
			try
			{
				// The enum is boxed into the item's data so the handlers can cast it back.
				object data = encodeType;
				string name = CommonToolkit.EncodeTypeWrap.FindName(encodeType);
				ComboBoxItem item = new ComboBoxItem(data, name);
				int index = this.m_comboBoxCodeType.Items.Add(item);
				// 原数据集的编码模式对应的选项默认为选中	
				if (encodeType == this.m_recordset.Dataset.EncodeType)
				{
					// Changing SelectedIndex raises the code combo's handler right away, so
					// m_currentEncodeType follows the preselection.
					this.m_comboBoxCodeType.SelectedIndex = index;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 初始化数据集类型
		/// </summary>
		private void InitializeDatasetTypeComboBox()
		{
			try
			{
				this.m_comboBoxDatasetType.Items.Clear();
				// 属性表只能导出为属性表
				if ((int)this.m_recordset.Dataset.Type == 153 ||
					this.m_recordset.Dataset.Type == DatasetType.Tabular)
				{
					// A source whose type is Tabular or raw value 153 is offered only Tabular. For
					// raw value 153 no item matches the source type, so the fallback below selects
					// it.
					this.AddComboBoxItemDatasetType(DatasetType.Tabular);
				}
				else
				{
					// 都可以导出为属性表
					this.AddComboBoxItemDatasetType(DatasetType.Tabular);
					// A Network source maps to Line, a source with raw value 205 maps to LineZ,
					// and any other type is offered as itself. Each of these lists has two
					// entries.
					if (this.m_recordset.Dataset.Type == DatasetType.Network)
					{
						AddComboBoxItemDatasetType(DatasetType.Line);//网络导出为线
					}
					else if ((int)this.m_recordset.Dataset.Type == 205)
					{
						AddComboBoxItemDatasetType(DatasetType.LineZ);
					}
					else
					{
						AddComboBoxItemDatasetType(m_recordset.Dataset.Type);
					}
				}
				// If no added entry matched, the first entry, Tabular, is selected, which fires
				// the type handler.
				if (this.m_comboBoxDatasetType.SelectedIndex < 0 && this.m_comboBoxDatasetType.Items.Count > 0)
				{
					this.m_comboBoxDatasetType.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 在界面的数据集类型选项框中加入对应的数据集类型
		/// </summary>
		/// <param name="datasetType"></param>
		private void AddComboBoxItemDatasetType(DatasetType datasetType)
		{
			try
			{
				object data = datasetType;
				string name = CommonToolkit.DatasetTypeWrap.FindName(datasetType);
				ComboBoxItem item = new ComboBoxItem(data, name);
				// For a Network source, Tabular is added at index 0 without being selected, and
				// Line is added at index 1 and selected. Each selection fires the type handler,
				// which rebuilds the encoding combo.
				int index = this.m_comboBoxDatasetType.Items.Add(item);
				// 将原数据集类型的选项设为选中
				if (datasetType == this.m_recordset.Dataset.Type)
				{
					this.m_comboBoxDatasetType.SelectedIndex = index;
				}
				// 当原数据集类型为网络数据集时，默认选中线数据集
				else if (datasetType == DatasetType.Line && this.m_recordset.Dataset.Type == DatasetType.Network)
				{
					this.m_comboBoxDatasetType.SelectedIndex = index;
				}
				else if (datasetType == DatasetType.LineZ && (int)this.m_recordset.Dataset.Type == 205)
				{
					this.m_comboBoxDatasetType.SelectedIndex = index;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 外部调用时设置导出数据集类型为指定的类型
		/// </summary>
		/// <param name="datasetType"></param>
		public void SetSelectedDatasetType(DatasetType datasetType)
		{
			// The list is empty until Recordset is assigned, so this call only has an effect after
			// that. A type not in the list leaves the selection unchanged.
			try
			{
                foreach (object item in this.m_comboBoxDatasetType.Items)
                {
                    if (((DatasetType)(item as ComboBoxItem).Data) == datasetType)
                    {
                        // Selecting the entry fires the type handler, which refreshes the encoding
                        // choices and the OK state.
                        this.m_comboBoxDatasetType.SelectedIndex = this.m_comboBoxDatasetType.Items.IndexOf(item);
                    }
                }
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 窗体加载时初始化界面文字与默认值
        /// </summary>
		private void _FormOutputDataset_Load(object sender, EventArgs e)
		{
			try
			{
				this.ActiveControl = this.m_textBoxDataset;
				// Captions from resources replace the designer's literal texts at load time.
				this.Text = TabularViewResources.String_FormText_OutputDataset;
				
				this.m_labelDatasource.Text = TabularViewResources.String_Label_Datasource_S;
				this.m_labelDataset.Text = TabularViewResources.String_Label_Dataset_D;
				this.m_labelDatasetType.Text = TabularViewResources.String_Label_ResultDatasetType_R;
				this.m_labelCodeType.Text = TabularViewResources.String_Label_CodeType_C;
				this.m_checkBoxSelection.Text = TabularViewResources.String_SaveSelecitonOnly;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;


                // The box is enabled and checked only when non-empty SelectionIDs were set before
                // the form is shown. Otherwise the whole recordset is exported.
                this.m_checkBoxSelection.Enabled = this.m_selectionIDs.Count > 0;
                this.m_checkBoxSelection.Checked = m_checkBoxSelection.Enabled;
                // Assigning the default name raises TextChanged when the text changes. The
                // explicit check below still runs when it does not.
                this.m_textBoxDataset.Text = "NewDataset";
				this.CheckButtonOKEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 初始化数据源 ComboBox,包含 activedatasources 中的非只读数据源
		/// </summary>
		private void InitializeDatasources()
		{
			try
			{
				// The first writable datasource in ActiveDatasources is preferred. If there is
				// none, index 0 is used.
				m_comboBoxDatasource.IncludeReadOnly = false;
				Datasource firstDatasource = null;
				foreach (Datasource datasource in Application.ActiveDatasources)
				{
					if (!datasource.IsReadOnly)
					{
						firstDatasource = datasource;
						break;
					}
				}
				if (this.m_comboBoxDatasource.Items.Count > 0)
				{
					if (null != firstDatasource)
					{
						this.m_comboBoxDatasource.SelectedDatasource = firstDatasource;
					}
					else
					{
						this.m_comboBoxDatasource.SelectedIndex = 0;
					}
					// Called directly because the selection above may not raise
					// SelectedIndexChanged, for example when index 0 was already selected. This
					// ensures the name box gets the datasource and OK is rechecked.
					this.m_comboBoxDatasource_SelectedIndexChanged(null, null);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 修改数据源
		/// </summary>
		private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// The name box receives the target datasource before CheckButtonOKEnabled reads
				// its IsError.
				this.m_textBoxDataset.Datasoruce = this.m_comboBoxDatasource.SelectedDatasource;
				this.CheckButtonOKEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 检查 OK 是否可用（目标数据源不为空且数据集名称合法）
		/// </summary>
		private void CheckButtonOKEnabled()
		{
			// OK is enabled only when a datasource is selected and the name box reports no error.
			// If an exception is thrown, the button keeps its previous state.
			bool enabled = true;
			try
			{
				if (this.m_comboBoxDatasource.SelectedDatasource == null)
				{
					enabled = false;
				}

				if (enabled && this.m_textBoxDataset.IsError)
				{
					enabled = false;
				}
				this.m_buttonOK.Enabled = enabled;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 将数据导出为指定类型的数据集
		/// </summary>
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.TabularOutputDataset);
			// The button's DialogResult is OK, so it is reset to None to keep the dialog open on
			// failure. It is set to OK only after the data has been written.
			this.DialogResult = DialogResult.None;
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// The name, type and encoding come from the text box and from the fields the combo
				// handlers keep current.
				DatasetVectorInfo info = new DatasetVectorInfo();
				info.EncodeType = this.m_currentEncodeType;
                info.Name = this.m_textBoxDataset.Text;
				info.Type = this.m_currentDatasetType;
				// A null result leads to the failure message in the else branch.
				DatasetVector datasetVector = this.m_comboBoxDatasource.SelectedDatasource.Datasets.Create(info);
				if (null != datasetVector)
				{
					// 导出数据集是当前正在创立的数据集的坐标系统
                    datasetVector.PrjCoordSys = this.m_recordset.Dataset.PrjCoordSys;
					FieldInfos fieldInfos = datasetVector.FieldInfos;
					// Must run before either copy path, because it fills m_sourceFields and
					// m_targetFields.
					AddFieldInfo(this.m_recordset.Dataset.FieldInfos, datasetVector);
					if (this.m_checkBoxSelection.Checked)
					{
						// The selected IDs are queried again from the source dataset rather than
						// from m_recordset.
						Recordset srcRecordset = this.m_recordset.Dataset.Query(this.SelectionIDs, SuperMap.Data.CursorType.Static);
                        Recordset targetRecordset = datasetVector.GetRecordset(false, SuperMap.Data.CursorType.Dynamic);
						// Batch mode is used only when the target recordset offers it, with its
						// size set from _Toolkit.MaxRecordCount.
						if (null != targetRecordset.Batch)
						{
							targetRecordset.Batch.MaxRecordCount = _Toolkit.MaxRecordCount;
							targetRecordset.Batch.Begin();
						}

						Geometry geometry = null;
						foreach (int id in this.m_selectionIDs)
						{
							srcRecordset.SeekID(id);
							// For a Tabular target no geometry is read, so AddNew gets null. For
							// other targets, records without geometry are skipped.
							if (info.Type != DatasetType.Tabular)
							{
								geometry = srcRecordset.GetGeometry();
							}
							if (null != geometry || info.Type == DatasetType.Tabular)
							{
								try
								{
									// CopyFieldValue stores the values under the target names that
									// AddFieldInfo created.
									Dictionary<string, object> properties = CopyFieldValue(srcRecordset, m_sourceFields, m_targetFields);
									targetRecordset.AddNew(geometry, properties);
									if (null != targetRecordset.Batch)
									{
										targetRecordset.Update();
									}
								}
								catch (Exception ex)
								{
									Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
								}
							}
							// The geometry is released on each pass, so a later record cannot
							// reuse it.
							CommonToolkit.ReleaseGeometry(ref geometry);
						}
                        if (null != targetRecordset.Batch)
						{
							// The final Batch.Update writes the records still held in the batch
							// before both recordsets are released.
							targetRecordset.Batch.Update();
						}
                        CommonToolkit.ReleaseRecordset(ref srcRecordset);
                        CommonToolkit.ReleaseRecordset(ref targetRecordset);
					}
					else
					{
                        string[] srcFields = this.m_sourceFields.ToArray();
						string[] targetFields = this.m_targetFields.ToArray();
						//这里不要传入 null 进去，appendvector 内部会判断为 null 是否属性字段不足，引起一些不明原因的错误。
						if (null != srcFields && null != targetFields && srcFields.Length > 0 && targetFields.Length > 0)
						{
							// With name pairs, Append maps each source field to its possibly
							// renamed target. The plain overload is used when no pairs exist, for
							// example when every field is a system field.
							datasetVector.Append(this.m_recordset, srcFields, targetFields);
						}
						else
						{
							datasetVector.Append(this.m_recordset);
						}
					}
					this.DialogResult = DialogResult.OK;
					// The success message names the target datasource's alias and the created
					// dataset.
					Application.ActiveApplication.Output.Output(string.Format(TabularViewResources.String_OutputDataset_Success, datasetVector.Datasource.Alias, datasetVector.Name));
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.TabularOutputDataset);
				}
				else
				{
					Application.ActiveApplication.Output.Output(string.Format(TabularViewResources.String_OutputDataset_Failed, this.m_textBoxDataset.Text.Trim()));
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.TabularOutputDataset);
				}
			}
			catch (Exception ex)
			{
				// Any exception is logged with the function ID, and DialogResult stays None, so
				// the dialog remains open.
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.TabularOutputDataset);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 将字段添加到目标数據集
		/// </summary>
		/// <param name="fieldInfos"></param>
		/// <param name="datasetVector"></param>
		private void AddFieldInfo(FieldInfos fieldInfos, DatasetVector datasetVector)
		{
			try
			{
				if (this.m_sourceFields == null)
				{
					this.m_sourceFields = new List<string>();
				}
				// Both lists are cleared so each OK click starts with fresh name pairs.
				this.m_sourceFields.Clear();
				if (this.m_targetFields == null)
				{
					this.m_targetFields = new List<string>();
				}
				this.m_targetFields.Clear();

				FieldInfos fieldInfosadd = datasetVector.FieldInfos;
				List<FieldInfo> fieldAll = new List<FieldInfo>();
				for (int j = 0; j < fieldInfos.Count; j++)
				{
					// System fields, and names already present in the new dataset, are skipped.
					// Each copied field may be renamed by GetAvailableFieldName, and the new name
					// is stored at the same index in m_targetFields as the source name in
					// m_sourceFields.
					if (!fieldInfos[j].IsSystemField && fieldInfosadd.IndexOf(fieldInfos[j].Name) == -1)
					{
						FieldInfo fieldInfo = new FieldInfo(fieldInfos[j]);
						this.m_sourceFields.Add(fieldInfo.Name);
                        fieldInfo.Name = datasetVector.GetAvailableFieldName(fieldInfo.Name);
                        fieldInfo.Caption = fieldInfo.Caption;
                        this.m_targetFields.Add(fieldInfo.Name);
                        fieldAll.Add(fieldInfo);
					}
				}
				// All copies are added in one call after the loop.
				fieldInfosadd.AddRange(fieldAll.ToArray());
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 将原结果集中待导出的字段的值复制到目标数据集中
		/// </summary>
		/// <param name="srcRecordset">源数据集</param>
		/// <param name="srcFields">源字段名称</param>
		/// <param name="targetFields">目标字段名称</param>
		internal static Dictionary<string, object> CopyFieldValue(Recordset srcRecordset, List<string> srcFields, List<string> targetFields)
		{
			// Builds a map from field name to value for the record the source recordset is
			// positioned on.
			Dictionary<string, object> properties = new Dictionary<string, object>();
			try
			{
				FieldInfo fi = null;
                FieldInfos infos = srcRecordset.GetFieldInfos();
				for (int i = 0; i < infos.Count; i++)
				{
					fi = infos[i];
					// System fields and null values are left out, so those target fields are not
					// written.
					if (fi != null&&!fi.IsSystemField)
					{
						object fieldValue = srcRecordset.GetFieldValue(i);
						if (fieldValue != null)
						{
							string fieldName = fi.Name;
							// A field listed in srcFields is stored under the target name at the
							// same index. For example, srcFields[2] = "A" and targetFields[2] =
							// "B" give the key "B". Unlisted fields keep their own name.
							if (srcFields.Contains(fi.Name))
							{
                                int index = srcFields.IndexOf(fieldName);
                                fieldName = targetFields[index];
							}
                            properties.Add(fieldName, fieldValue);
						}
					}
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			// If an exception is thrown mid-loop, the values collected so far are still returned.
			return properties;
		}


		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
		}

		private void m_textBoxDataset_TextChanged(object sender, EventArgs e)
		{
			// Every edit of the name rechecks OK, so an error reported by the name box disables it
			// at once.
			this.CheckButtonOKEnabled();
		}

		#endregion
	}
}
