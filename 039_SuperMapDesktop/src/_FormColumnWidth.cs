/*
 * Dialog for setting attribute table column widths: fit to content, a fixed 100, or a typed
 * integer. The caller must set CurrentSuperTabular before showing it, because Load reads the
 * grid's selected columns to choose the scope and the starting width. Every radio button change
 * and text edit reruns CheckButton. OK applies the chosen mode to the selected columns or to every
 * column of the grid, then closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 属性表列宽设置
    /// </summary>
    public class _FormColumnWidth : UIForm
    {
        #region 设计器

        private IContainer components = null;
        private UIRadioButton m_radioButtonInputWidth;
        private UIRadioButton m_radioButtonNormalWidth;
        private UIRadioButton m_radioButtonSuitableWidth;
        private TextBoxNumeric m_textBoxNumericWidth;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UICheckBox m_checkBoxSelectedChange;
        private UIGroupBox m_groupBoxModifyColumnWidth;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in code. The numeric box accepts integers from 2 to int.MaxValue, may
        /// be left empty, and reruns CheckButton on each edit. InitialResources later replaces the
        /// texts set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_radioButtonInputWidth = new UIRadioButton();
            this.m_radioButtonNormalWidth = new UIRadioButton();
            this.m_radioButtonSuitableWidth = new UIRadioButton();
            this.m_textBoxNumericWidth = new TextBoxNumeric();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_checkBoxSelectedChange = new UICheckBox();
            this.m_groupBoxModifyColumnWidth = new UIGroupBox();
            this.m_groupBoxModifyColumnWidth.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_radioButtonInputWidth
            // 
            this.m_radioButtonInputWidth.AutoSize = true;
            this.m_radioButtonInputWidth.BackColor = Color.Transparent;
            this.m_radioButtonInputWidth.Location = new Point(6, 64);
            this.m_radioButtonInputWidth.Name = "m_radioButtonInputWidth";
            this.m_radioButtonInputWidth.Size = new Size(83, 16);
            this.m_radioButtonInputWidth.TabIndex = 4;
            this.m_radioButtonInputWidth.TabStop = true;
            this.m_radioButtonInputWidth.Text = "InputWidth";
            this.m_radioButtonInputWidth.UseVisualStyleBackColor = false;
            this.m_radioButtonInputWidth.CheckedChanged += new EventHandler(this.m_radioButtonInputWidth_CheckedChanged);
            // 
            // m_radioButtonNormalWidth
            // 
            this.m_radioButtonNormalWidth.AutoSize = true;
            this.m_radioButtonNormalWidth.BackColor = Color.Transparent;
            this.m_radioButtonNormalWidth.Location = new Point(6, 42);
            this.m_radioButtonNormalWidth.Name = "m_radioButtonNormalWidth";
            this.m_radioButtonNormalWidth.Size = new Size(89, 16);
            this.m_radioButtonNormalWidth.TabIndex = 3;
            this.m_radioButtonNormalWidth.TabStop = true;
            this.m_radioButtonNormalWidth.Text = "NormalWidth";
            this.m_radioButtonNormalWidth.UseVisualStyleBackColor = false;
            this.m_radioButtonNormalWidth.CheckedChanged += new EventHandler(this.m_radioButtonNormalWidth_CheckedChanged);
            // 
            // m_radioButtonSuitableWidth
            // 
            this.m_radioButtonSuitableWidth.AutoSize = true;
            this.m_radioButtonSuitableWidth.BackColor = Color.Transparent;
            this.m_radioButtonSuitableWidth.Location = new Point(6, 20);
            this.m_radioButtonSuitableWidth.Name = "m_radioButtonSuitableWidth";
            this.m_radioButtonSuitableWidth.Size = new Size(101, 16);
            this.m_radioButtonSuitableWidth.TabIndex = 2;
            this.m_radioButtonSuitableWidth.TabStop = true;
            this.m_radioButtonSuitableWidth.Text = "SuitableWidth";
            this.m_radioButtonSuitableWidth.UseVisualStyleBackColor = false;
            this.m_radioButtonSuitableWidth.CheckedChanged += new EventHandler(this.m_radioButtonSuitableWidth_CheckedChanged);
            // 
            // m_textBoxNumericWidth
            // 
            this.m_textBoxNumericWidth.AllowTextEmpty = true;
            this.m_textBoxNumericWidth.DecimalDigits = 22;
            this.m_textBoxNumericWidth.Location = new Point(113, 63);
            this.m_textBoxNumericWidth.MaxValue = 2147483647D;
            this.m_textBoxNumericWidth.MinValue = 2D;
            this.m_textBoxNumericWidth.Name = "m_textBoxNumericWidth";
            this.m_textBoxNumericWidth.RangeType = RangeType.BothClosed;
            this.m_textBoxNumericWidth.Size = new Size(131, 21);
            this.m_textBoxNumericWidth.TabIndex = 5;
            this.m_textBoxNumericWidth.Text = "";
            this.m_textBoxNumericWidth.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxNumericWidth.Value = 0D;
            this.m_textBoxNumericWidth.ValueType = TextBoxNumeric.NumericType.NT_INTEGER;
            this.m_textBoxNumericWidth.TextChanged += new EventHandler(this.m_textBoxNumericWidth_TextChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new Point(105, 131);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new Size(75, 23);
            this.m_buttonOK.TabIndex = 7;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(186, 131);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new Size(75, 23);
            this.m_buttonCancel.TabIndex = 8;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxSelectedChange
            // 
            this.m_checkBoxSelectedChange.AutoSize = true;
            this.m_checkBoxSelectedChange.BackColor = Color.Transparent;
            this.m_checkBoxSelectedChange.Location = new Point(7, 109);
            this.m_checkBoxSelectedChange.Name = "m_checkBoxSelectedChange";
            this.m_checkBoxSelectedChange.Size = new Size(108, 16);
            this.m_checkBoxSelectedChange.TabIndex = 6;
            this.m_checkBoxSelectedChange.Text = "SelectedChange";
            this.m_checkBoxSelectedChange.UseVisualStyleBackColor = false;
            // 
            // m_groupBoxModifyColumnWidth
            // 
            this.m_groupBoxModifyColumnWidth.BackColor = Color.Transparent;
            this.m_groupBoxModifyColumnWidth.Controls.Add(this.m_radioButtonInputWidth);
            this.m_groupBoxModifyColumnWidth.Controls.Add(this.m_textBoxNumericWidth);
            this.m_groupBoxModifyColumnWidth.Controls.Add(this.m_radioButtonNormalWidth);
            this.m_groupBoxModifyColumnWidth.Controls.Add(this.m_radioButtonSuitableWidth);
            this.m_groupBoxModifyColumnWidth.Location = new Point(7, 12);
            this.m_groupBoxModifyColumnWidth.Name = "m_groupBoxModifyColumnWidth";
            this.m_groupBoxModifyColumnWidth.Size = new Size(254, 91);
            this.m_groupBoxModifyColumnWidth.TabIndex = 1;
            this.m_groupBoxModifyColumnWidth.TabStop = false;
            this.m_groupBoxModifyColumnWidth.Text = "ModifyColumnWidth";
            // 
            // _FormColumnWidth
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(269, 162);
            this.Controls.Add(this.m_groupBoxModifyColumnWidth);
            this.Controls.Add(this.m_checkBoxSelectedChange);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormColumnWidth";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "_FormColumnWidth";
            this.Load += new EventHandler(this._FormColumnWidth_Load);
            this.m_groupBoxModifyColumnWidth.ResumeLayout(false);
            this.m_groupBoxModifyColumnWidth.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Grid whose columns are changed. It stays null until the caller assigns it, and Load and
        /// every width method dereference it.
        /// </summary>
        private IFormSuperTabular m_superTabular = null;
        /// <summary>
        /// 当前系统表格属性
        /// </summary>
        public IFormSuperTabular CurrentSuperTabular
        {
            get { return m_superTabular; }
            set { m_superTabular = value; }
        }

        /// <summary>
        /// Reads SelectedFullColumns, not the SelectedColumns collection that Load and the width
        /// methods iterate.
        /// </summary>
        internal ICollectionBase<IColumnInfo> SelectedColumns
        {
            get { return m_superTabular.SuperTabular.SelectedFullColumns; }
        }

        #region 资源化

        /// <summary>
        /// Replaces the designer placeholder texts with localized strings. It must run after
        /// InitializeComponent, which creates the controls.
        /// </summary>
        private void InitialResources()
        {
            this.Text = TabularViewResources.String_ColumnWidth_Modify;
            m_buttonCancel.Text = Resources.String_Button_Cancel;
            m_buttonOK.Text = Resources.String_Button_OK;
            m_radioButtonInputWidth.Text = TabularViewResources.String_Userdefined_ColumnWidth;
            m_radioButtonNormalWidth.Text = TabularViewResources.String_Normal_ColumnWidth;
            m_radioButtonSuitableWidth.Text = TabularViewResources.String_Suitable_ColumnWidth;
            m_checkBoxSelectedChange.Text = TabularViewResources.String_SelectedColumnWidthModify;
            m_groupBoxModifyColumnWidth.Text = TabularViewResources.String_Method_ModifyColumnWidth;
        }

        #endregion
        #region 构造函数

        public _FormColumnWidth()
        {
            InitializeComponent();
            InitialResources();
        }

        #endregion
        #region 窗体加载

        /// <summary>
        /// Defaults to fit-to-content with the width box disabled.
        /// </summary>
        private void _FormColumnWidth_Load(object sender, EventArgs e)
        {
            m_radioButtonInputWidth.Checked = false;
            m_radioButtonNormalWidth.Checked = false;
            m_radioButtonSuitableWidth.Checked = true;
            m_textBoxNumericWidth.Enabled = false;
            // The assignment inside the condition both enables the checkbox and tests it, so
            // "selected columns only" is offered only while columns are selected.
            if (m_checkBoxSelectedChange.Enabled = m_superTabular.SuperTabular.SelectedColumns.Count > 0)
            {
                // Seeds the box with the first selected column's width. If any selected column
                // differs, the text is cleared so no single width is implied; for example, widths
                // 80, 80 and 120 leave the box empty.
                m_checkBoxSelectedChange.Checked = true;
                ICollectionBase<IColumnInfo> columnInfos = m_superTabular.SuperTabular.SelectedColumns;
                // Widths are read with ColumnIndex + 1, the same offset the setters below use.
                this.m_textBoxNumericWidth.Value = m_superTabular.SuperTabular.GetColumnWidth(columnInfos[0].ColumnIndex + 1);
                foreach (IColumnInfo columnInfo in columnInfos)
                {
                    if (this.m_textBoxNumericWidth.Value != m_superTabular.SuperTabular.GetColumnWidth(columnInfo.ColumnIndex + 1))
                    {
                        m_textBoxNumericWidth.Text = string.Empty;
                        break;
                    }
                }
            }
            else
            {
                // Without selected columns the box shows 100, the same width NormalColumnWidth
                // applies.
                this.m_textBoxNumericWidth.Value = 100;
            }
            // Sets OK's initial state. With fit-to-content checked, OK is enabled even if the box
            // was cleared above.
            CheckButton();
        }

        #endregion
        #region 窗体控件事件
        #region 修改列宽

        // 修改列宽
        private void m_radioButtonInputWidth_CheckedChanged(object sender, EventArgs e)
        {
            // The width box is editable only while the typed-width option is on.
            m_textBoxNumericWidth.Enabled = m_radioButtonInputWidth.Checked;
            CheckButton();
        }

        #endregion
        #region 确定

        // 确定
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The three options are radio buttons in one group box, so only one of these
                // branches runs.
                if (m_radioButtonInputWidth.Checked)
                {
                    UserDefinedColumnWidth();//自定义列宽
                }
                if (m_radioButtonSuitableWidth.Checked)
                {
                    SuitableColumnWidth();//合适的列宽
                }
                if (m_radioButtonNormalWidth.Checked)
                {
                    NormalColumnWidth();//正常的列宽
                }
                // The cursor is restored and the dialog closed only when no exception reaches the
                // catch below; if one does, it is logged and the dialog stays open.
                this.Cursor = Cursors.Default;
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 自定义列宽
        /// </summary>
        private void UserDefinedColumnWidth()
        {
            try
            {
                // When checked, only the columns in SelectedColumns change. Otherwise every index
                // from 0 to ColumnCount - 1 is passed, shifted by one.
                if (m_checkBoxSelectedChange.Checked)//只修改选中列的列宽
                {
                    foreach (IColumnInfo columnInfo in m_superTabular.SuperTabular.SelectedColumns)
                    {
                        // The box is integer-typed with a minimum of 2, and Convert.ToInt32 turns
                        // its double Value into the pixel count.
                        m_superTabular.SuperTabular.SetColumnWidth(columnInfo.ColumnIndex + 1, Convert.ToInt32(m_textBoxNumericWidth.Value));
                    }
                }
                else//修改所有列的列宽，包括隐藏列
                {
                    for (int i = 0; i < m_superTabular.SuperTabular.ColumnCount; i++)
                    {
                        m_superTabular.SuperTabular.SetColumnWidth(i + 1, Convert.ToInt32(m_textBoxNumericWidth.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据列中所有的值长度来调整列宽
        /// </summary>
        private void SuitableColumnWidth()
        {
            if (m_checkBoxSelectedChange.Checked)//只修改选中列的列宽
            {
                foreach (IColumnInfo columnInfo in m_superTabular.SuperTabular.SelectedColumns)
                {
                    // Unlike the other two width methods, this one has no catch of its own, so an
                    // exception here reaches the OK handler's catch.
                    m_superTabular.SuperTabular.SetAutoColumnWidth(columnInfo.ColumnIndex + 1);
                }
            }
            else//修改所有列的列宽，包括隐藏列
            {
                for (int i = 0; i < m_superTabular.SuperTabular.ColumnCount; i++)
                {
                    m_superTabular.SuperTabular.SetAutoColumnWidth(i + 1);
                }
            }
        }

        /// <summary>
        /// 将列宽设为默认宽度
        /// </summary>
        private void NormalColumnWidth()
        {
            try
            {
                if (m_checkBoxSelectedChange.Checked)//只修改选中列的列宽
                {
                    foreach (IColumnInfo columnInfo in m_superTabular.SuperTabular.SelectedColumns)
                    {
                        // 100 is the fixed normal width, matching the default Load shows when no
                        // columns are selected.
                        m_superTabular.SuperTabular.SetColumnWidth(columnInfo.ColumnIndex + 1, 100);
                    }
                }
                else//修改所有列的列宽，包括隐藏列
                {
                    for (int i = 0; i < m_superTabular.SuperTabular.ColumnCount; i++)
                    {
                        m_superTabular.SuperTabular.SetColumnWidth(i + 1, 100);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        #region 按钮逻辑
        /// <summary>
        /// 按钮逻辑
        /// </summary>
        private void CheckButton()
        {
            // OK is disabled only when the typed-width option is on and the box is empty or
            // reports an error. For example, empty text with Normal checked still enables OK.
            if ((this.m_textBoxNumericWidth.CurrentErrorType != TextBoxNumeric.ErrorType.ET_NONE) || 
               this.m_textBoxNumericWidth.Text == string.Empty)
            {
                if (this.m_radioButtonInputWidth.Checked)
                {
                    this.m_buttonOK.Enabled = false;
                    return;
                }
            }
            this.m_buttonOK.Enabled = true;
        }

        /// <summary>
        /// 正常列宽
        /// </summary>
        private void m_radioButtonNormalWidth_CheckedChanged(object sender, EventArgs e)
        {
            CheckButton();
        }

        /// <summary>
        /// 用户自定义列宽
        /// </summary>
        private void m_textBoxNumericWidth_TextChanged(object sender, EventArgs e)
        {
            CheckButton();
        }

        /// <summary>
        /// 合适列宽
        /// </summary>
        private void m_radioButtonSuitableWidth_CheckedChanged(object sender, EventArgs e)
        {
            CheckButton();
        }
        #endregion
        #endregion
    }
}
