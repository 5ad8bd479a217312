/*
 * Edits the service-area analysis settings of a NetInstance in a dialog. On Load, three checkboxes
 * are set from the instance's Parameter, the output-setting control is initialized, and the grid
 * is filled with one row per NetElementServiceArea found under the first top-level ServiceCenter
 * element. The toolbar lets the user select rows and type one positive cost that is copied into
 * every selected row. Only the OK click writes anything back: the flags, the output settings and
 * each row's parsed distance, matched to elements by caption. The OK button's Enabled state is set
 * by both output-setting validation and grid cell edits, and whichever event fired last decides
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Analyst.NetworkAnalyst;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 服务区分析设置窗体
    /// </summary>
    public class FormFindServiceAreaSetting : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Grid rows are added only by InitializeCenters. The first column holds a read-only
        /// element caption and the second holds an editable numeric distance.
        /// </summary>
        private System.Windows.Forms.DataGridView m_dataGridView;
        private ResultOutputSetting m_resultOutputSetting;//输出结果设置
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultSetting;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsCenterMutuallyExclusive;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsFromCenter;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStripDataSets;
        private ToolStripButton m_toolStripButtonSelectAll;
        private ToolStripButton m_toolStripButtonInverse;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel m_toolStripLabelCostSet;
        private ToolStripTextBox m_toolStripTextBoxCostSet;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxGenerateRoute;
        private System.ComponentModel.IContainer components;
        private DataGridViewTextBoxColumn m_columnCenter;
        private SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn m_columnCost;
        /// <summary>
        /// Supplies Parameter and NetElements. Load reads from it, and only m_buttonOK_Click writes
        /// back to it.
        /// </summary>
        private NetInstance m_netInstance;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFindServiceAreaSetting));
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_columnCenter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnCost = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.m_groupBoxResultSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxIsCenterMutuallyExclusive = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxGenerateRoute = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxIsFromCenter = new SuperMap.Desktop.UI.UICheckBox();
            this.m_resultOutputSetting = new SuperMap.Desktop.ResultOutputSetting();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_toolStripDataSets = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonInverse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripLabelCostSet = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripTextBoxCostSet = new System.Windows.Forms.ToolStripTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.m_groupBoxResultSetting.SuspendLayout();
            this.m_toolStripDataSets.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeColumns = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnCenter,
            this.m_columnCost});
            this.m_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dataGridView.Location = new System.Drawing.Point(6, 33);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new System.Drawing.Size(379, 150);
            this.m_dataGridView.TabIndex = 1;
            this.m_dataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_dataGridView_CellBeginEdit);
            this.m_dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridView_CellEndEdit);
            // 
            // m_columnCenter
            // 
            this.m_columnCenter.HeaderText = "Center";
            this.m_columnCenter.Name = "m_columnCenter";
            this.m_columnCenter.ReadOnly = true;
            // 
            // m_columnCost
            // 
            this.m_columnCost.HeaderText = "Distance";
            this.m_columnCost.Name = "m_columnCost";
            // 
            // m_groupBoxResultSetting
            // 
            this.m_groupBoxResultSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultSetting.Controls.Add(this.m_checkBoxIsCenterMutuallyExclusive);
            this.m_groupBoxResultSetting.Controls.Add(this.m_checkBoxGenerateRoute);
            this.m_groupBoxResultSetting.Controls.Add(this.m_checkBoxIsFromCenter);
            this.m_groupBoxResultSetting.Controls.Add(this.m_resultOutputSetting);
            this.m_groupBoxResultSetting.Location = new System.Drawing.Point(6, 189);
            this.m_groupBoxResultSetting.Name = "m_groupBoxResultSetting";
            this.m_groupBoxResultSetting.Size = new System.Drawing.Size(379, 138);
            this.m_groupBoxResultSetting.TabIndex = 2;
            this.m_groupBoxResultSetting.TabStop = false;
            this.m_groupBoxResultSetting.Text = "ResultSetting";
            // 
            // m_checkBoxIsCenterMutuallyExclusive
            // 
            this.m_checkBoxIsCenterMutuallyExclusive.AutoSize = true;
            this.m_checkBoxIsCenterMutuallyExclusive.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsCenterMutuallyExclusive.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.ByClick;
            this.m_checkBoxIsCenterMutuallyExclusive.InformationText = "";
            this.m_checkBoxIsCenterMutuallyExclusive.Location = new System.Drawing.Point(184, 82);
            this.m_checkBoxIsCenterMutuallyExclusive.Name = "m_checkBoxIsCenterMutuallyExclusive";
            this.m_checkBoxIsCenterMutuallyExclusive.Size = new System.Drawing.Size(174, 16);
            this.m_checkBoxIsCenterMutuallyExclusive.TabIndex = 2;
            this.m_checkBoxIsCenterMutuallyExclusive.Text = "IsCenterMutuallyExclusive";
            this.m_checkBoxIsCenterMutuallyExclusive.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxGenerateRoute
            // 
            this.m_checkBoxGenerateRoute.AutoSize = true;
            this.m_checkBoxGenerateRoute.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxGenerateRoute.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.ByClick;
            this.m_checkBoxGenerateRoute.InformationText = "";
            this.m_checkBoxGenerateRoute.Location = new System.Drawing.Point(10, 110);
            this.m_checkBoxGenerateRoute.Name = "m_checkBoxGenerateRoute";
            this.m_checkBoxGenerateRoute.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxGenerateRoute.TabIndex = 1;
            this.m_checkBoxGenerateRoute.Text = "GenerateRoute";
            this.m_checkBoxGenerateRoute.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxIsFromCenter
            // 
            this.m_checkBoxIsFromCenter.AutoSize = true;
            this.m_checkBoxIsFromCenter.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsFromCenter.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.ByClick;
            this.m_checkBoxIsFromCenter.InformationText = "";
            this.m_checkBoxIsFromCenter.Location = new System.Drawing.Point(10, 82);
            this.m_checkBoxIsFromCenter.Name = "m_checkBoxIsFromCenter";
            this.m_checkBoxIsFromCenter.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxIsFromCenter.TabIndex = 1;
            this.m_checkBoxIsFromCenter.Text = "IsFromCenter";
            this.m_checkBoxIsFromCenter.UseVisualStyleBackColor = false;
            // 
            // m_resultOutputSetting
            // 
            this.m_resultOutputSetting.Location = new System.Drawing.Point(0, 16);
            this.m_resultOutputSetting.Name = "m_resultOutputSetting";
            this.m_resultOutputSetting.Size = new System.Drawing.Size(381, 60);
            this.m_resultOutputSetting.TabIndex = 0;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(305, 333);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(224, 333);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_toolStripDataSets
            // 
            this.m_toolStripDataSets.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_toolStripDataSets.AutoSize = false;
            this.m_toolStripDataSets.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStripDataSets.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStripDataSets.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStripDataSets.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonInverse,
            this.toolStripSeparator2,
            this.m_toolStripLabelCostSet,
            this.m_toolStripTextBoxCostSet});
            this.m_toolStripDataSets.Location = new System.Drawing.Point(1, -1);
            this.m_toolStripDataSets.Name = "m_toolStripDataSets";
            this.m_toolStripDataSets.Size = new System.Drawing.Size(394, 31);
            this.m_toolStripDataSets.Stretch = true;
            this.m_toolStripDataSets.TabIndex = 0;
            this.m_toolStripDataSets.Text = "toolStrip1";
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonInverse
            // 
            this.m_toolStripButtonInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonInverse.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonInverse.Image")));
            this.m_toolStripButtonInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonInverse.Name = "m_toolStripButtonInverse";
            this.m_toolStripButtonInverse.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonInverse.Click += new System.EventHandler(this.m_toolStripButtonInverse_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripLabelCostSet
            // 
            this.m_toolStripLabelCostSet.Name = "m_toolStripLabelCostSet";
            this.m_toolStripLabelCostSet.Size = new System.Drawing.Size(105, 28);
            this.m_toolStripLabelCostSet.Text = "       CostSetting:";
            // 
            // m_toolStripTextBoxCostSet
            // 
            this.m_toolStripTextBoxCostSet.Name = "m_toolStripTextBoxCostSet";
            this.m_toolStripTextBoxCostSet.Size = new System.Drawing.Size(100, 31);
            this.m_toolStripTextBoxCostSet.TextChanged += new System.EventHandler(this.m_toolStripTextBoxCostSet_TextChanged);
            // 
            // FormFindServiceAreaSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(392, 368);
            this.Controls.Add(this.m_toolStripDataSets);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxResultSetting);
            this.Controls.Add(this.m_dataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFindServiceAreaSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormFindServiceAreaSetting";
            this.Load += new System.EventHandler(this.FormFindServiceAreaSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.m_groupBoxResultSetting.ResumeLayout(false);
            this.m_groupBoxResultSetting.PerformLayout();
            this.m_toolStripDataSets.ResumeLayout(false);
            this.m_toolStripDataSets.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Only stores the instance. The controls are not filled until the Load event runs.
        /// </summary>
        internal FormFindServiceAreaSetting(NetInstance netInstance)
        {
            InitializeComponent();

            this.m_netInstance = netInstance;
        }

        private void FormFindServiceAreaSetting_Load(object sender, EventArgs e)
        {
            if (m_netInstance != null)
            {
                this.Text = m_netInstance.Name + SuperMap.Desktop.Properties.Resources.String_GroupBox_Setting;
            }
            //标题或 Label 
            this.m_groupBoxResultSetting.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_ResultSetting;
            this.m_checkBoxIsFromCenter.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_AnalystFromCenter;
            this.m_checkBoxIsCenterMutuallyExclusive.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_CenterMutuallyExclusive;
            this.m_toolStripButtonSelectAll.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectAll;
            this.m_toolStripButtonInverse.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectInverse;
            this.m_toolStripLabelCostSet.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_CostValueSetting;
            this.m_toolStripButtonSelectAll.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
            this.m_toolStripButtonInverse.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;
            this.m_columnCenter.HeaderText = SuperMap.Desktop.Properties.NetworkAnalystResources.String_ServiceCenterStop;
            this.m_columnCost.HeaderText = SuperMap.Desktop.Properties.NetworkAnalystResources.String_ServiceDistance;
            this.m_checkBoxGenerateRoute.Text = SuperMap.Desktop.Properties.NetworkAnalystResources.String_GenerateRoute;
            // The checkboxes start from the stored Parameter values. Closing with Cancel runs no
            // write-back, so these values stay as they were.
            this.m_checkBoxIsFromCenter.Checked = this.m_netInstance.Parameter.IsFromCenter;
            this.m_checkBoxIsCenterMutuallyExclusive.Checked = this.m_netInstance.Parameter.IsCenterMutuallyExclusive;
            this.m_checkBoxGenerateRoute.Checked = this.m_netInstance.Parameter.IsGenerateRoute;

            //按钮
            this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            // The handler is attached before InitializeParameter runs. Any change event raised
            // during initialization can therefore already update the OK button.
            this.m_resultOutputSetting.SomeValueChanged += new ResultOutputSetting.SomeValueChangedHandler(m_resultOutputSetting_SomeValueChanged);
            //隐藏路网分析时定义方向的 CheckBox
            this.m_resultOutputSetting.HidePathGuideCheckBox();
            //初始化分析参数
            m_resultOutputSetting.InitializeParameter(m_netInstance);

            //初始化中心点
            InitializeCenters();

            // The selection buttons are enabled only when the grid has at least one row. With zero
            // rows there would be nothing to select or invert.
            if (this.m_dataGridView.RowCount > 0)
            {
                this.m_toolStripButtonSelectAll.Enabled = true;
                this.m_toolStripButtonInverse.Enabled = true;
            }
            else
            {
                this.m_toolStripButtonSelectAll.Enabled = false;
                this.m_toolStripButtonInverse.Enabled = false;
            }
        }

        private void m_resultOutputSetting_SomeValueChanged(object sender, ResultOutputSetting.SomeValueChangedEventArgs e)
        {
            // OK is disabled while the output-setting control reports an error. A later cell edit
            // can enable it again through the grid handlers.
            this.m_buttonOK.Enabled = !e.IsError;
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            //保存结果设置参数
            m_resultOutputSetting.SaveParameter(m_netInstance);
            // The checkbox states are copied back only here. This runs after SaveParameter has
            // stored the output settings.
            this.m_netInstance.Parameter.IsFromCenter = this.m_checkBoxIsFromCenter.Checked;
            this.m_netInstance.Parameter.IsCenterMutuallyExclusive = this.m_checkBoxIsCenterMutuallyExclusive.Checked;
            this.m_netInstance.Parameter.IsGenerateRoute = this.m_checkBoxGenerateRoute.Checked;

            foreach (DataGridViewRow row in this.m_dataGridView.Rows)
            {
                double cost = 0;
                DataGridViewCell cellCenter = row.Cells[0];
                DataGridViewCell cellCost = row.Cells["m_columnCost"];
                // A row whose distance text does not parse is skipped, and its element keeps its
                // old distance. For example, "500" becomes 500, while an empty or null cell fails
                // the parse. Unlike the toolbar box, zero or negative values are accepted here.
                if (double.TryParse(Convert.ToString(cellCost.Value), out cost))
                {
                    // The search covers only the first top-level ServiceCenter element, the same
                    // one InitializeCenters read from. Every service area whose caption equals the
                    // row's text gets this cost, so duplicate captions all receive the same value.
                    foreach (NetElement netService in this.m_netInstance.NetElements)
                    {
                        if (netService.ElementType == ElementType.ServiceCenter && netService.Parent == null)
                        {
                            foreach (NetElement net in netService.NetElements)
                            {
                                if (net is NetElementServiceArea && net.Caption.Equals(cellCenter.Value.ToString()))
                                {
                                    NetElementServiceArea netAre = net as NetElementServiceArea;
                                    netAre.ServeiceDitance = cost;
                                }
                            }
                            // Stopping after the first top-level ServiceCenter element keeps the
                            // write-back aligned with the rows that were loaded.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 初始化服务中心点数据
        /// </summary>
        private void InitializeCenters()
        {
            try
            {
                // Rows are added in element order, with the caption and current distance of each
                // service area. Elements of other types under the center are skipped.
                foreach (NetElement netService in this.m_netInstance.NetElements)
                {
                    if (netService.ElementType == ElementType.ServiceCenter && netService.Parent == null)
                    {
                        foreach (NetElement net in netService.NetElements)
                        {
                            if (net is NetElementServiceArea)
                            {
                                NetElementServiceArea netAre = net as NetElementServiceArea;
                                this.m_dataGridView.Rows.Add(netAre.Caption, netAre.ServeiceDitance);
                            }
                        }
                        break;
                    }

                }
            }
            catch (Exception ee)
            {
                // Only the stack trace is written to the application output. Any rows added before
                // the exception remain in the grid.
                Application.ActiveApplication.Output.Output(ee.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// costSetting中值改变时，所选中心点的值也随之改变
        /// </summary>
        private void m_toolStripTextBoxCostSet_TextChanged(object sender, EventArgs e)
        {
            double cost = 0;
            // The value is applied on every text change, and only when it parses to a number
            // greater than zero. Typing "1" and then "12" first sets 1 and then 12 in each
            // selected row. Entries such as "0", "-5" or "abc" leave the rows unchanged.
            if (double.TryParse(m_toolStripTextBoxCostSet.Text, out cost) && cost > 0)
            {
                foreach (DataGridViewRow row in this.m_dataGridView.SelectedRows)
                {
                    row.Cells["m_columnCost"].Value = cost;
                }
            }
        }

        /// <summary>
        /// 全选按钮
        /// </summary>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            // Selects every row so that a following cost entry applies to all centers.
            foreach (DataGridViewRow row in this.m_dataGridView.Rows)
            {
                row.Selected = true;
            }
            this.m_toolStripButtonSelectAll.Enabled = true;
            this.m_toolStripButtonInverse.Enabled = true;
        }

        /// <summary>
        /// 选择相反按钮
        /// </summary>
        private void m_toolStripButtonInverse_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.m_dataGridView.Rows)
            {
                // Flips each row's selection. For example, with three rows where only the first is
                // selected, the second and third end up selected.
                row.Selected = !row.Selected;
            }
        }
        /// <summary>
        /// 必须结束编辑时，数据才被认为有效
        /// </summary>
        private void m_dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only the cell just edited is checked: empty error text enables OK and any error text
            // disables it. Errors left on other cells are not taken into account.
            if (this.m_dataGridView[e.ColumnIndex, e.RowIndex].ErrorText.Equals(string.Empty))
            {
                this.m_buttonOK.Enabled = true;
            }
            else
            {
                this.m_buttonOK.Enabled = false;
            }
        }

        /// <summary>
        /// 编辑开始前把错误内容置空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Clearing the error and re-enabling OK at the start of an edit stops an earlier error
            // from blocking OK. CellEndEdit then makes the final decision from the new error text.
            this.m_dataGridView[e.ColumnIndex, e.RowIndex].ErrorText = string.Empty;
            this.m_buttonOK.Enabled = true;
        }
    }
}
