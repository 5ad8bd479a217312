/*
 * A modal dialog for choosing the editable layer that receives a combination result. The
 * constructor stores the map window and the dataset type a result layer must have. On Load the
 * list is refilled with the map's editable layers of that type, and the first one is selected. The
 * caller reads ResultLayer after the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    public class _FormCombination : SuperMap.Desktop.UI.UIForm
    {
        private IFormMap m_formMap;
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UIGroupBox groupBox1;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.ComboBoxLayer m_comboBoxLayer;
        private SuperMap.Desktop.UI.UILabel m_labelLayer;
        /// <summary>
        /// Reads the combo's selection at the time of the call, so it reflects the user's last
        /// choice.
        /// </summary>
        internal SuperMap.Mapping.Layer ResultLayer
        {
            get
            {
                return this.m_comboBoxLayer.SelectedLayer;
            }
        }
        private DatasetType m_resultDatasetType = DatasetType.Image;
        /// <summary>
        /// Resources are applied after InitializeComponent because the labels and buttons must
        /// exist first. The map window must not be null, since Load reads its map.
        /// </summary>
        public _FormCombination(IFormMap formMap, DatasetType datasetType)
        {
            this.InitializeComponent();
            this.InitializeResources();
            this.m_formMap = formMap;
            this.m_resultDatasetType = datasetType;
        }
        /// <summary>
        /// Filters by type and editability. Example: with the type Image and layers [editable Image
        /// X, read-only Image Y, editable Grid Z], only X is listed.
        /// </summary>
        private void _FormGeometryOperation_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.m_comboBoxLayer.Items.Clear();
                List<SuperMap.Mapping.Layer> layers = SuperMap.Desktop.CommonToolkit.MapWrap.GetLayers(this.m_formMap.MapControl.Map);
                foreach (SuperMap.Mapping.Layer current in layers)
                {
                    if (current.IsEditable && current.Dataset.Type == this.m_resultDatasetType)
                    {
                        this.m_comboBoxLayer.Add(current);
                    }
                }
                // Selects the first match. Any exception in filling or selecting is absorbed,
                // leaving the list as far as it got.
                this.m_comboBoxLayer.SelectedIndex = 0;
            }
            catch
            {
            }
        }
        private void InitializeResources()
        {
            this.Text = SuperMap.Desktop.Properties.MapEditorResources.String_GeometryOperation_Combination_Text;
            this.m_labelLayer.Text = SuperMap.Desktop.Properties.MapEditorResources.String_GeometryOperation_SetResultLayer;
            this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
        }
        /// <summary>
        /// This button has no designer DialogResult, so the handler sets OK and closes the dialog
        /// explicitly.
        /// </summary>
        private void m_buttonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                base.Close();
            }
            catch
            {
            }
        }
        private void m_buttonCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                base.Close();
            }
            catch
            {
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.groupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_comboBoxLayer = new SuperMap.Desktop.UI.ComboBoxLayer();
            this.m_labelLayer = new SuperMap.Desktop.UI.UILabel();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.Location = new System.Drawing.Point(11, 43);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(307, 2);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(244, 50);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonOK.Location = new System.Drawing.Point(163, 50);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_comboBoxLayer
            // 
            this.m_comboBoxLayer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxLayer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLayer.FormattingEnabled = true;
            this.m_comboBoxLayer.Location = new System.Drawing.Point(96, 12);
            this.m_comboBoxLayer.Name = "m_comboBoxLayer";
            this.m_comboBoxLayer.SelectedLayer = null;
            this.m_comboBoxLayer.Size = new System.Drawing.Size(223, 22);
            this.m_comboBoxLayer.TabIndex = 1;
            // 
            // m_labelLayer
            // 
            this.m_labelLayer.AutoSize = true;
            this.m_labelLayer.Location = new System.Drawing.Point(9, 15);
            this.m_labelLayer.Name = "m_labelLayer";
            this.m_labelLayer.Size = new System.Drawing.Size(41, 12);
            this.m_labelLayer.TabIndex = 0;
            this.m_labelLayer.Text = "Layer:";
            // 
            // _FormCombination
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(331, 80);
            this.Controls.Add(this.m_comboBoxLayer);
            this.Controls.Add(this.m_labelLayer);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormCombination";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormCombination";
            this.Load += new System.EventHandler(this._FormGeometryOperation_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
