/*
 * Builds the layout of the remove-clip-region dialog. It has a datasource combo and a dataset
 * combo with labels, and Remove and Close buttons anchored bottom-right. Remove is the
 * AcceptButton and Close is the CancelButton with DialogResult Cancel, so Enter and Escape map to
 * them. The window is fixed-size, centred, and has no minimize, maximize or taskbar entry.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    partial class _FormRemoveRasterClipRegion
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container stays null in this designer code, so the guard skips it,
            // and base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_uiButtonRemove = new SuperMap.Desktop.UI.UIButton();
            this.m_uiButtonClose = new SuperMap.Desktop.UI.UIButton();
            this.m_comboBoxDatasourceRaster = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_comboBoxDatasetRaster = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_uiLabelRasterDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_uiLabelRasterDatasource = new SuperMap.Desktop.UI.UILabel();
            this.SuspendLayout();
            // 
            // m_uiButtonRemove
            // 
            this.m_uiButtonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiButtonRemove.Location = new System.Drawing.Point(126, 76);
            this.m_uiButtonRemove.Name = "m_uiButtonRemove";
            this.m_uiButtonRemove.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonRemove.TabIndex = 4;
            this.m_uiButtonRemove.Text = "Remove";
            this.m_uiButtonRemove.UseVisualStyleBackColor = true;
            // 
            // m_uiButtonClose
            // 
            this.m_uiButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiButtonClose.DialogResult = DialogResult.Cancel;
            this.m_uiButtonClose.Location = new System.Drawing.Point(207, 76);
            this.m_uiButtonClose.Name = "m_uiButtonClose";
            this.m_uiButtonClose.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonClose.TabIndex = 5;
            this.m_uiButtonClose.Text = "Close";
            this.m_uiButtonClose.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxDatasourceRaster
            // 
            this.m_comboBoxDatasourceRaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasourceRaster.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasourceRaster.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDatasourceRaster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasourceRaster.FormattingEnabled = true;
            this.m_comboBoxDatasourceRaster.IncludeReadOnly = false;
            this.m_comboBoxDatasourceRaster.Location = new System.Drawing.Point(96, 12);
            this.m_comboBoxDatasourceRaster.Name = "m_comboBoxDatasourceRaster";
            this.m_comboBoxDatasourceRaster.SelectedDatasource = null;
            this.m_comboBoxDatasourceRaster.Size = new System.Drawing.Size(186, 22);
            this.m_comboBoxDatasourceRaster.TabIndex = 1;
            // 
            // m_comboBoxDatasetRaster
            // 
            this.m_comboBoxDatasetRaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasetRaster.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasetRaster.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDatasetRaster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasetRaster.FormattingEnabled = true;
            this.m_comboBoxDatasetRaster.IsFirstItemEmpty = false;
            this.m_comboBoxDatasetRaster.Location = new System.Drawing.Point(96, 40);
            this.m_comboBoxDatasetRaster.Name = "m_comboBoxDatasetRaster";
            this.m_comboBoxDatasetRaster.SelectedDataset = null;
            this.m_comboBoxDatasetRaster.Size = new System.Drawing.Size(186, 22);
            this.m_comboBoxDatasetRaster.TabIndex = 2;
            // 
            // m_uiLabelRasterDataset
            // 
            this.m_uiLabelRasterDataset.AutoSize = true;
            this.m_uiLabelRasterDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelRasterDataset.Location = new System.Drawing.Point(12, 46);
            this.m_uiLabelRasterDataset.Name = "m_uiLabelRasterDataset";
            this.m_uiLabelRasterDataset.Size = new System.Drawing.Size(53, 12);
            this.m_uiLabelRasterDataset.TabIndex = 2;
            this.m_uiLabelRasterDataset.Text = "Dataset:";
            // 
            // m_uiLabelRasterDatasource
            // 
            this.m_uiLabelRasterDatasource.AutoSize = true;
            this.m_uiLabelRasterDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelRasterDatasource.Location = new System.Drawing.Point(12, 18);
            this.m_uiLabelRasterDatasource.Name = "m_uiLabelRasterDatasource";
            this.m_uiLabelRasterDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_uiLabelRasterDatasource.TabIndex = 0;
            this.m_uiLabelRasterDatasource.Text = "Datasource:";
            // 
            // _FormRemoveRasterClipRegion
            // 
            this.AcceptButton = this.m_uiButtonRemove;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_uiButtonClose;
            this.ClientSize = new System.Drawing.Size(294, 111);
            this.Controls.Add(this.m_uiLabelRasterDataset);
            this.Controls.Add(this.m_uiLabelRasterDatasource);
            this.Controls.Add(this.m_comboBoxDatasourceRaster);
            this.Controls.Add(this.m_comboBoxDatasetRaster);
            this.Controls.Add(this.m_uiButtonClose);
            this.Controls.Add(this.m_uiButtonRemove);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormRemoveRasterClipRegion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormRemoveRasterClipRegion";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UIButton m_uiButtonRemove;
        private SuperMap.Desktop.UI.UIButton m_uiButtonClose;
        /// <summary>
        /// Both combos start with no selection; the form's Load handler fills them.
        /// </summary>
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasourceRaster;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDatasetRaster;
        private SuperMap.Desktop.UI.UILabel m_uiLabelRasterDataset;
        private SuperMap.Desktop.UI.UILabel m_uiLabelRasterDatasource;
    }
}
