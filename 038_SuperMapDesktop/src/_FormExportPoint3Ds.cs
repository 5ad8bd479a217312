/*
 * A dialog that writes a list of 3D facility nodes into a new PointZ dataset in a datasource the
 * user picks. On load it fills the labels from resources, sets default dataset and field names,
 * copies them into the controls, and only then hooks the change events, so filling the controls
 * raises no handler. Pressing OK creates the dataset, adds a node-type field and, if named, a
 * node-ID field, then appends one 3D point per node with those attributes in one batch edit. The
 * caller supplies the node lists through NodeInfos and SelectedNodeInfos before showing the
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	public class _FormExportPoint3Ds : UIForm
	{
		private System.ComponentModel.IContainer components;
		private SuperMap.Desktop.UI.UILabel m_labelTargetDatasource;
		private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxTargetDatasource;
		private SuperMap.Desktop.UI.UILabel m_labelTargetDataset;
		private SuperMap.Desktop.UI.UILabel m_labelNodeTypeField;
		private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxTargetDataset;
		private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxNodeTypeField;
		private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxRelateField;
		private SuperMap.Desktop.UI.UILabel m_labelRelateField;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxSaveSelected;
		private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;

        /// <summary>
        /// The full node list, exported when the save-selected box is unchecked.
        /// </summary>
        private List<_FormBuildFicilityNetwork3DDirections.FacilityNodeInfo3D> m_nodeInfos;
        /// <summary>
        /// The subset exported when the save-selected box is checked.
        /// </summary>
        private List<_FormBuildFicilityNetwork3DDirections.FacilityNodeInfo3D> m_selectedNodeInfos;
        private String m_innerLinkField;
        /// <summary>
        /// Default names shown on load. At export time the text boxes are read, not these fields,
        /// so any edits the user makes take effect.
        /// </summary>
        private String m_targetDataset;
        private String m_nodeTypeField;
        private String m_relateField;
        /// <summary>
        /// Starts as the datasource passed to the constructor and then follows the combo box
        /// selection. While it is null, SetButtonOKEnabled keeps OK disabled.
        /// </summary>
        private Datasource m_datasource;
        private bool m_isRegisterEvents;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		
		#region 组件设计器生成的代码
		
		/// <summary>
		/// The Text values set here are replaced by resource strings in InitializeResources when
		/// the form loads.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_labelTargetDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxTargetDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelTargetDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelNodeTypeField = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTargetDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_textBoxNodeTypeField = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_textBoxRelateField = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_labelRelateField = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxSaveSelected = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_labelTargetDatasource
            // 
            this.m_labelTargetDatasource.AutoSize = true;
            this.m_labelTargetDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDatasource.Location = new System.Drawing.Point(17, 15);
            this.m_labelTargetDatasource.Name = "m_labelTargetDatasource";
            this.m_labelTargetDatasource.Size = new System.Drawing.Size(101, 12);
            this.m_labelTargetDatasource.TabIndex = 0;
            this.m_labelTargetDatasource.Text = "TargetDatasource";
            // 
            // m_comboBoxTargetDatasource
            // 
            this.m_comboBoxTargetDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTargetDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetDatasource.FormattingEnabled = true;
            this.m_comboBoxTargetDatasource.Location = new System.Drawing.Point(151, 12);
            this.m_comboBoxTargetDatasource.Name = "m_comboBoxTargetDatasource";
            this.m_comboBoxTargetDatasource.Size = new System.Drawing.Size(142, 22);
            this.m_comboBoxTargetDatasource.TabIndex = 1;
            // 
            // m_labelTargetDataset
            // 
            this.m_labelTargetDataset.AutoSize = true;
            this.m_labelTargetDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDataset.Location = new System.Drawing.Point(17, 43);
            this.m_labelTargetDataset.Name = "m_labelTargetDataset";
            this.m_labelTargetDataset.Size = new System.Drawing.Size(83, 12);
            this.m_labelTargetDataset.TabIndex = 2;
            this.m_labelTargetDataset.Text = "TargetDataset";
            // 
            // m_labelNodeTypeField
            // 
            this.m_labelNodeTypeField.AutoSize = true;
            this.m_labelNodeTypeField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNodeTypeField.Location = new System.Drawing.Point(17, 70);
            this.m_labelNodeTypeField.Name = "m_labelNodeTypeField";
            this.m_labelNodeTypeField.Size = new System.Drawing.Size(83, 12);
            this.m_labelNodeTypeField.TabIndex = 3;
            this.m_labelNodeTypeField.Text = "NodeTypeField";
            // 
            // m_textBoxTargetDataset
            // 
            this.m_textBoxTargetDataset.ComboboxDatasource = null;
            this.m_textBoxTargetDataset.Datasoruce = null;
            this.m_textBoxTargetDataset.Location = new System.Drawing.Point(151, 40);
            this.m_textBoxTargetDataset.Name = "m_textBoxTargetDataset";
            this.m_textBoxTargetDataset.Size = new System.Drawing.Size(142, 21);
            this.m_textBoxTargetDataset.TabIndex = 4;
            // 
            // m_textBoxNodeTypeField
            // 
            this.m_textBoxNodeTypeField.Location = new System.Drawing.Point(151, 67);
            this.m_textBoxNodeTypeField.Name = "m_textBoxNodeTypeField";
            this.m_textBoxNodeTypeField.Size = new System.Drawing.Size(142, 21);
            this.m_textBoxNodeTypeField.TabIndex = 5;
            // 
            // m_textBoxRelateField
            // 
            this.m_textBoxRelateField.Location = new System.Drawing.Point(151, 94);
            this.m_textBoxRelateField.Name = "m_textBoxRelateField";
            this.m_textBoxRelateField.Size = new System.Drawing.Size(142, 21);
            this.m_textBoxRelateField.TabIndex = 6;
            // 
            // m_labelRelateField
            // 
            this.m_labelRelateField.AutoSize = true;
            this.m_labelRelateField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRelateField.Location = new System.Drawing.Point(17, 97);
            this.m_labelRelateField.Name = "m_labelRelateField";
            this.m_labelRelateField.Size = new System.Drawing.Size(71, 12);
            this.m_labelRelateField.TabIndex = 7;
            this.m_labelRelateField.Text = "RelateField";
            // 
            // m_checkBoxSaveSelected
            // 
            this.m_checkBoxSaveSelected.AutoSize = true;
            this.m_checkBoxSaveSelected.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSaveSelected.Location = new System.Drawing.Point(19, 121);
            this.m_checkBoxSaveSelected.Name = "m_checkBoxSaveSelected";
            this.m_checkBoxSaveSelected.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxSaveSelected.TabIndex = 8;
            this.m_checkBoxSaveSelected.Text = "SaveSelected";
            this.m_checkBoxSaveSelected.UseVisualStyleBackColor = false;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(137, 149);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 9;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Location = new System.Drawing.Point(218, 149);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 10;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // _FormExportPoint3Ds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(305, 186);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_checkBoxSaveSelected);
            this.Controls.Add(this.m_labelRelateField);
            this.Controls.Add(this.m_textBoxRelateField);
            this.Controls.Add(this.m_textBoxNodeTypeField);
            this.Controls.Add(this.m_textBoxTargetDataset);
            this.Controls.Add(this.m_labelNodeTypeField);
            this.Controls.Add(this.m_labelTargetDataset);
            this.Controls.Add(this.m_comboBoxTargetDatasource);
            this.Controls.Add(this.m_labelTargetDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormExportPoint3Ds";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormExportPoint3Ds";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		
		#endregion

        /// <summary>
        /// The list is held by reference. AppendNodes sorts it in place, so after an export the
        /// caller's list is reordered.
        /// </summary>
        public List<_FormBuildFicilityNetwork3DDirections.FacilityNodeInfo3D> NodeInfos
        {
            get
            {
                return m_nodeInfos;
            }
            set
            {
                m_nodeInfos = value;
            }
        }

        /// <summary>
        /// Held by reference like NodeInfos, and sorted in place when it is the list exported.
        /// </summary>
        public List<_FormBuildFicilityNetwork3DDirections.FacilityNodeInfo3D> SelectedNodeInfos
        {
            get
            {
                return m_selectedNodeInfos;
            }
            set
            {
                m_selectedNodeInfos = value;
            }
        }

        /// <summary>
        /// This constructor leaves m_datasource null until the user picks a datasource in the combo
        /// box.
        /// </summary>
        public _FormExportPoint3Ds()
        {
            InitializeComponent();
            m_isRegisterEvents = false;
        }
        /// <summary>
        /// The given datasource becomes the combo box's selection on load.
        /// </summary>
        public _FormExportPoint3Ds(Datasource currentDatasource, String innerLinkField)
        {
                InitializeComponent();
                m_datasource = currentDatasource;
                m_innerLinkField = innerLinkField;
            m_isRegisterEvents = false;
        }
        
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.InitializeResources();
            this.InitializeParameter();
            // This must come after InitializeParameter, since it copies those default names into
            // the text boxes.
            this.UpDateControlsValue();
            this.RegisterEvents();
        }

        /// <summary>
        /// Like the other setup helpers, failures are written to the application output instead of
        /// thrown, so OnLoad goes on to the next step with the form partly set up.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.Text = NetworkAnalystResources.String_ExportNodes;
                this.m_labelTargetDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
                this.m_labelTargetDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
                this.m_labelNodeTypeField.Text = NetworkAnalystResources.String_BuildFacility_NodeTypeField;
                this.m_labelRelateField.Text = NetworkAnalystResources.String_Label_NodeIDField;
                this.m_checkBoxSaveSelected.Text = NetworkAnalystResources.String_CheckBox_OnlySaveSelected;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeParameter()
        {
            try
            {
                // The defaults are a dataset name of "NewStopDT", a node-ID field "NodeID" and a
                // node-type field "NodeType".
                this.m_targetDataset = "NewStopDT";
                this.m_relateField = "NodeID";
                this.m_nodeTypeField = "NodeType";
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void UpDateControlsValue()
        {
            try
            {
                this.m_comboBoxTargetDatasource.SelectedDatasource = this.m_datasource;
                // The dataset-name box gets the same datasource as the combo box. The combo box's
                // change handler keeps the two in step later.
                this.m_textBoxTargetDataset.Datasoruce = this.m_datasource;
                this.m_textBoxTargetDataset.Text = this.m_targetDataset;
                this.m_textBoxNodeTypeField.Text = this.m_nodeTypeField;
                this.m_textBoxRelateField.Text = this.m_relateField;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Any text change in the three name boxes re-runs the OK-button check. The OK and Cancel
        /// handlers are attached here rather than in InitializeComponent.
        /// </summary>
        private void RegisterEvents()
        {
            try
            {
                if (!this.m_isRegisterEvents)
                {
                    this.m_comboBoxTargetDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxTargetDatasource_SelectedIndexChanged);
                    this.m_textBoxTargetDataset.TextChanged += new EventHandler(ControlsValueChanged);
                    this.m_textBoxRelateField.TextChanged += new EventHandler(ControlsValueChanged);
                    this.m_textBoxNodeTypeField.TextChanged += new EventHandler(ControlsValueChanged);
                    this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
                    this.m_buttonCancel.Click += new EventHandler(m_buttonCancel_Click);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // AppendNodes and BuildDataset each log a failure and rethrow it, so a single failure
            // writes its stack trace to the output up to three times before this handler's catch
            // stops it.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // With the box checked, SelectedNodeInfos is used, and it must be set before OK is
                // pressed; a null list makes AppendNodes throw and the save fails.
                if (this.m_checkBoxSaveSelected.Checked)
                {
                    BuildDataset(m_selectedNodeInfos);
                }
                else
                {
                    BuildDataset(m_nodeInfos);
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // The finally block always closes; DialogResult is OK only when the save
                // completed without throwing.
                this.Close();
            }
        }

        /// <summary>
        /// 根据端点信息创建数据集
        /// </summary>
        private void BuildDataset(List<_FormBuildFicilityNetwork3DDirections.FacilityNodeInfo3D> nodeInfos)
        {
            try
            {
                // The dataset name is read from the text box when OK is pressed.
                String datasetName = this.m_textBoxTargetDataset.Text;
              DatasetVectorInfo datasetVectorInfo =  new DatasetVectorInfo();
              datasetVectorInfo.Name = datasetName;
              // The PointZ type lets each record keep the node's Z coordinate as well as X and Y.
              datasetVectorInfo.Type = DatasetType.PointZ;
             Dataset dataset = this.m_datasource.Datasets.Create(datasetVectorInfo);
             DatasetVector datasetVector = dataset as DatasetVector;
                // Fields are added before any node is appended, so AddNew can find the node-type
                // and node-ID columns by name. If Create returns null or a non-vector dataset, the
                // calls below throw, and the error is logged and passed on to the caller.
                BuildFieldInfos(datasetVector);
                AppendNodes(datasetVector, nodeInfos);
                if (datasetVector != null)
                {
                    // The success message uses the name read back from the created dataset.
                    String message = String.Format(NetworkAnalystResources.String_SucceedMessage, datasetVector.Name);
                    Application.ActiveApplication.Output.Output(message);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                throw;
            }
        }

        /// <summary>
        /// 给端点类型数据集增加字段信息
        /// </summary>
        private void BuildFieldInfos(DatasetVector datasetVector)
        {
            try
            {
                // Both field names come from the text boxes at export time, and AppendNodes reads
                // the same boxes, so the names it writes to match the columns created here.
                String relateField = this.m_textBoxRelateField.Text;
                String nodeTypeField = this.m_textBoxNodeTypeField.Text;

                FieldInfos fieldInfos = datasetVector.FieldInfos;
                FieldInfo nodeTypeFieldInfo = new FieldInfo();
                // The node-type column is a required Int32 with a default of 1.
                nodeTypeFieldInfo.Type = FieldType.Int32;
                nodeTypeFieldInfo.IsRequired = true;
                nodeTypeFieldInfo.DefaultValue = "1";
                nodeTypeFieldInfo.Name = nodeTypeField;
                nodeTypeFieldInfo.Caption = nodeTypeField;
                fieldInfos.Add(nodeTypeFieldInfo);

                // The node-ID column is added only when its name box is non-empty. With an empty
                // box the dataset gets just the node-type field, and AppendNodes makes the same
                // check so it writes no ID value.
                if (relateField != null && relateField != String.Empty)
                {
                    FieldInfo nodeIDFieldInfo = new FieldInfo();
                    nodeIDFieldInfo.Type = FieldType.Int32;
                    nodeIDFieldInfo.IsRequired = true;
                    // Node IDs default to -1 in this required Int32 column.
                    nodeIDFieldInfo.DefaultValue = "-1";
                    nodeIDFieldInfo.Name = relateField;
                    nodeIDFieldInfo.Caption = relateField;
                    fieldInfos.Add(nodeIDFieldInfo);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                throw;
            }
        }

        /// <summary>
        /// 添加端点到数据集中
        /// </summary>
        private void AppendNodes(DatasetVector datasetVector, List<_FormBuildFicilityNetwork3DDirections.FacilityNodeInfo3D> nodeInfos)
        {
            try
            {
                String relateField = this.m_textBoxRelateField.Text;
                String nodeTypeField = this.m_textBoxNodeTypeField.Text;

                // One dictionary is reused for every node. Each pass overwrites the same one or
                // two keys before AddNew, so no earlier node's values remain.
                Dictionary<String, object> values = new Dictionary<string, object>();

                Recordset recordset = datasetVector.GetRecordset(false, CursorType.Dynamic);
                Recordset.BatchEditor recordsetEditor = recordset.Batch;
                // Every AddNew call falls between Begin and the final Update of the batch editor,
                // whose MaxRecordCount is set to 2000.
                recordsetEditor.MaxRecordCount = 2000;
                recordsetEditor.Begin();

                // Records are written in the order set by FacilityNodeInfo3D.Compare, not in the
                // order they arrived. The sort is on the caller's own list.
                nodeInfos.Sort(_FormBuildFicilityNetwork3DDirections.FacilityNodeInfo3D.Compare);

                for (int i = 0; i < nodeInfos.Count; i++)
                {
                    _FormBuildFicilityNetwork3DDirections.FacilityNodeInfo3D nodeInfo = nodeInfos[i];

                    // Each node becomes one 3D point built from its X, Y and Z.
                    GeoPoint3D geoPoint = new GeoPoint3D(new Point3D(nodeInfo.X, nodeInfo.Y, nodeInfo.Z));
                    // For example, with fields "NodeType" and "NodeID", a node with NodeType 2 and
                    // NodeID 15 is added with values {NodeType: 2, NodeID: 15}.
                    values[nodeTypeField] = nodeInfo.NodeType;
                    if (relateField != null && relateField != String.Empty)
                    {
                        values[relateField] = nodeInfo.NodeID;
                    }
                    recordset.AddNew(geoPoint, values);
                    geoPoint.Dispose();
                }

                // Update ends the batch begun above. The recordset is then disposed.
                recordsetEditor.Update();
                recordset.Dispose();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                throw;
            }
        }

        private void m_comboBoxTargetDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // When the combo box changes, the stored datasource and the dataset-name box are
                // kept in step, then the OK state is checked again.
                this.m_datasource = this.m_comboBoxTargetDatasource.SelectedDatasource;
                this.m_textBoxTargetDataset.Datasoruce = this.m_datasource;
                this.SetButtonOKEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void ControlsValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetButtonOKEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void SetButtonOKEnabled()
        {
            try
            {
                // OK is cleared first, so if any check throws, the button stays disabled. It is
                // enabled only when a datasource is set and none of the three name boxes reports
                // IsError.
                this.m_buttonOK.Enabled = false;
                if (this.m_datasource != null && !this.m_textBoxTargetDataset.IsError 
                    && !this.m_textBoxRelateField.IsError && !this.m_textBoxNodeTypeField.IsError)
                {
                    this.m_buttonOK.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
