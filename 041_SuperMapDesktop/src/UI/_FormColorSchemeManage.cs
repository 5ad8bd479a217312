using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 颜色方案管理器：列出色带管理器中的色带，可新建、编辑、移除、导入、导出、批量导出和重置；
    /// 确定后写回色带管理器及其文件，并通知色带组合框。
    /// </summary>
    internal class _FormColorSchemeManage : UIForm
    {
        private List<ColorScheme> m_colorSchemes;
        private ToolStrip m_toolStrip;
        private ToolStripButton m_toolStripButtonAdd;
        private ToolStripButton m_toolStripButtonEdit;
        private ToolStripButton m_toolStripButtonRemove;
        private ToolStripButton m_toolStripButtonImport;
        private ToolStripButton m_toolStripButtonExport;
        private ToolStripButton m_toolStripButtonBatchExport;
        private ToolStripButton m_toolStripButtonReset;
        private DataGridView m_dataGridViewSchemes;
        private Button m_buttonOK;
        private Button m_buttonCancel;

        public _FormColorSchemeManage()
        {
            InitializeComponent();
            // 在副本上编辑，取消时色带管理器不变
            m_colorSchemes = new List<ColorScheme>(ColorSchemeManager.Manager.ColorSchemeList);
            FillSchemes();
        }

        private void InitializeComponent()
        {
            this.m_toolStripButtonAdd = new ToolStripButton(ControlsResources.String_AddColorScheme, ControlsResources.Image_ColorScheme_Add, this.m_toolStripButtonAdd_Click);
            this.m_toolStripButtonEdit = new ToolStripButton(ControlsResources.String_EditColorScheme, ControlsResources.Image_ColorScheme_Edit, this.m_toolStripButtonEdit_Click);
            this.m_toolStripButtonRemove = new ToolStripButton(ControlsResources.String_RemoveColorScheme, SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete, this.m_toolStripButtonRemove_Click);
            this.m_toolStripButtonImport = new ToolStripButton(ControlsResources.String_ImportColorScheme, SuperMap.Desktop.Properties.Resources.Image_ToolButton_Import, this.m_toolStripButtonImport_Click);
            this.m_toolStripButtonExport = new ToolStripButton(ControlsResources.String_ExportColorScheme, SuperMap.Desktop.Properties.Resources.Image_ToolButton_Export, this.m_toolStripButtonExport_Click);
            this.m_toolStripButtonBatchExport = new ToolStripButton(ControlsResources.String_BatchExportColorScheme, null, this.m_toolStripButtonBatchExport_Click);
            this.m_toolStripButtonReset = new ToolStripButton(ControlsResources.String_ResetColorSchemes, null, this.m_toolStripButtonReset_Click);
            this.m_toolStrip = new ToolStrip(this.m_toolStripButtonAdd, this.m_toolStripButtonEdit, this.m_toolStripButtonRemove, new ToolStripSeparator(),
                this.m_toolStripButtonImport, this.m_toolStripButtonExport, this.m_toolStripButtonBatchExport, new ToolStripSeparator(), this.m_toolStripButtonReset);
            this.m_dataGridViewSchemes = new DataGridView();
            this.m_buttonOK = new Button();
            this.m_buttonCancel = new Button();
            this.SuspendLayout();

            this.m_dataGridViewSchemes.AllowUserToAddRows = false;
            this.m_dataGridViewSchemes.AllowUserToDeleteRows = false;
            this.m_dataGridViewSchemes.AllowUserToResizeRows = false;
            this.m_dataGridViewSchemes.ReadOnly = true;
            this.m_dataGridViewSchemes.RowHeadersVisible = false;
            this.m_dataGridViewSchemes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewSchemes.BackgroundColor = SystemColors.Window;
            this.m_dataGridViewSchemes.Location = new Point(12, 34);
            this.m_dataGridViewSchemes.Size = new Size(536, 300);
            this.m_dataGridViewSchemes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_dataGridViewSchemes.Columns.Add(new DataGridViewImageColumn { HeaderText = ControlsResources.String_ColumnColorRamp, Width = 160, ImageLayout = DataGridViewImageCellLayout.Stretch });
            this.m_dataGridViewSchemes.Columns.Add(ControlsResources.String_ColumnRampName, ControlsResources.String_ColumnRampName);
            this.m_dataGridViewSchemes.Columns.Add(ControlsResources.String_ColumnRampAuthor, ControlsResources.String_ColumnRampAuthor);
            this.m_dataGridViewSchemes.Columns.Add(ControlsResources.String_ColumnHeaderText_Describe, ControlsResources.String_ColumnHeaderText_Describe);
            this.m_dataGridViewSchemes.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_dataGridViewSchemes.CellDoubleClick += new DataGridViewCellEventHandler(this.m_dataGridViewSchemes_CellDoubleClick);

            this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_buttonOK.DialogResult = DialogResult.OK;
            this.m_buttonOK.Location = new Point(392, 342);
            this.m_buttonOK.Size = new Size(75, 23);
            this.m_buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(473, 342);
            this.m_buttonCancel.Size = new Size(75, 23);
            this.m_buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            this.AcceptButton = this.m_buttonOK;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(560, 377);
            this.Controls.Add(this.m_dataGridViewSchemes);
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ControlsResources.String_ColorSchemeManageForm;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 每个色带一行：色带预览、名称、作者、描述
        /// </summary>
        private void FillSchemes()
        {
            this.m_dataGridViewSchemes.Rows.Clear();
            foreach (ColorScheme colorScheme in m_colorSchemes)
            {
                this.m_dataGridViewSchemes.Rows.Add(GetPreview(colorScheme), colorScheme.Name, colorScheme.Author, colorScheme.Description);
            }
        }

        private static Bitmap GetPreview(ColorScheme colorScheme)
        {
            Bitmap bitmap = new Bitmap(160, 16);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                colorScheme.DrawColorScheme(graphics, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            }
            return bitmap;
        }

        /// <summary>
        /// 选中的色带，按列表顺序
        /// </summary>
        private List<ColorScheme> GetSelectedSchemes()
        {
            List<ColorScheme> result = new List<ColorScheme>();
            foreach (DataGridViewRow row in this.m_dataGridViewSchemes.Rows)
            {
                if (row.Selected)
                {
                    result.Add(m_colorSchemes[row.Index]);
                }
            }
            return result;
        }

        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            using (_FormColorSchemeEdit form = new _FormColorSchemeEdit(null))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    m_colorSchemes.Add(form.ColorScheme);
                    FillSchemes();
                }
            }
        }

        private void m_toolStripButtonEdit_Click(object sender, EventArgs e)
        {
            List<ColorScheme> selected = GetSelectedSchemes();
            if (selected.Count > 0)
            {
                using (_FormColorSchemeEdit form = new _FormColorSchemeEdit(selected[0]))
                {
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        FillSchemes();
                    }
                }
            }
        }

        private void m_dataGridViewSchemes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                m_toolStripButtonEdit_Click(sender, e);
            }
        }

        private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            foreach (ColorScheme colorScheme in GetSelectedSchemes())
            {
                m_colorSchemes.Remove(colorScheme);
            }
            FillSchemes();
        }

        private void m_toolStripButtonImport_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = ControlsResources.String_ColorSchemeSaveFileFilter;
                dialog.Multiselect = true;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (string fileName in dialog.FileNames)
                    {
                        ColorScheme colorScheme = new ColorScheme();
                        if (colorScheme.FromXML(File.ReadAllText(fileName, Encoding.UTF8)))
                        {
                            colorScheme.FilePath = fileName;
                            m_colorSchemes.Add(colorScheme);
                        }
                    }
                    FillSchemes();
                }
            }
        }

        private void m_toolStripButtonExport_Click(object sender, EventArgs e)
        {
            List<ColorScheme> selected = GetSelectedSchemes();
            if (selected.Count > 0)
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = ControlsResources.String_ColorSchemeSaveFileFilter;
                    dialog.FileName = selected[0].Name;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        XmlWrap.WriteToXmlFile(selected[0].ToXML(), dialog.FileName);
                    }
                }
            }
        }

        private void m_toolStripButtonBatchExport_Click(object sender, EventArgs e)
        {
            List<ColorScheme> selected = GetSelectedSchemes();
            if (selected.Count > 0)
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        foreach (ColorScheme colorScheme in selected)
                        {
                            XmlWrap.WriteToXmlFile(colorScheme.ToXML(), Path.Combine(dialog.SelectedPath, colorScheme.Name + ControlsResources.String_ColorSchemeFileExtension));
                        }
                        MessageBox.Show(this, ControlsResources.String_BatchExportColorSchemeSuccess, this.Text);
                    }
                }
            }
        }

        /// <summary>
        /// 重置为默认色带，并写出尚不存在的色带文件
        /// </summary>
        private void m_toolStripButtonReset_Click(object sender, EventArgs e)
        {
            m_colorSchemes.Clear();
            ColorSchemeManager.Manager.IntializeDefaultColorSchemes(m_colorSchemes);
            foreach (ColorScheme colorScheme in m_colorSchemes)
            {
                if (!File.Exists(colorScheme.FilePath))
                {
                    XmlWrap.WriteToXmlFile(colorScheme.ToXML(), colorScheme.FilePath);
                }
            }
            FillSchemes();
        }

        /// <summary>
        /// 写回色带管理器及其文件，并通知色带组合框重新加载
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            ColorSchemeManager manager = ColorSchemeManager.Manager;
            manager.ColorSchemeList = m_colorSchemes;
            XmlWrap.WriteToXmlFile(manager.ToXML(m_colorSchemes), ColorSchemeManager.m_colorSchemeManagerFilePath);
            manager.ActiveColorSchemeManagerChangedEvent();
        }
    }
}
