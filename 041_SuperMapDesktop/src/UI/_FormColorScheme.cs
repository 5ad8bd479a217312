/*
 * Runs a dialog for editing the key colors of a ColorScheme. It keeps a private ColorScheme and a
 * two-column grid, with a sequence number and a color swatch, so that grid row i always shows
 * KeyColors[i]. The toolbar handlers edit both in step: each one first changes KeyColors and then
 * rebuilds or moves grid rows to match. Assigning ColorScheme rebuilds the grid and points the
 * preview control at the working scheme. Save As writes the scheme's XML to a numbered .scs file
 * under a Templates folder beside the application directory. Any exception in a handler is caught
 * and ignored, so a failed action leaves the dialog open with whatever partial change was made.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Mapping;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Every handler except Save As treats a grid row index as a KeyColors index, so any new action
    /// must keep the two in the same order and of the same length.
    /// </summary>
    internal class _FormColorScheme : UIForm
    {
        /// <summary>
        /// Working scheme edited by the dialog; it stays null until the ColorScheme setter is
        /// called.
        /// </summary>
        private ColorScheme m_colorScheme;
        /// <summary>
        /// Localized captions are set after InitializeComponent, so they replace the designer's
        /// placeholder texts such as "OK" or "序号".
        /// </summary>
        public _FormColorScheme()
        {
            InitializeComponent();
            //资源化
            this.Text = Properties.ControlsResources.String_ColorSchemeEditor;
            m_buttonSaveAs.Text = Properties.ControlsResources.String_SaveAsColorScheme;
            m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            m_groupBoxPreview.Text = Properties.ControlsResources.String_Preview;
            m_columnColor.HeaderText = Properties.ControlsResources.String_Column_Color;
            m_columnOrder.HeaderText = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_Index;
            m_toolStripButtonMoveLast.Text = Properties.ControlsResources.String_MoveLast;
            m_toolStripButtonDown.Text = Properties.ControlsResources.String_MoveDown;
            m_toolStripButtonMoveUp.Text = Properties.ControlsResources.String_MoveUp;
            m_toolStripButtonMoveFirst.Text = Properties.ControlsResources.String_MoveFirst;
            m_toolStripButtonEdit.Text = Properties.ControlsResources.String_EditKeyColor;
            m_toolStripButtonRemove.Text = Properties.ControlsResources.String_RemoveKeyColor;
            m_toolStripButtonAdd.Text = Properties.ControlsResources.String_AddKeyColor;
            m_toolStripButtonRevSel.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;
            m_toolStripButtonSelAll.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;

            this.m_colorScheme = null;
        }

        /// <summary>
        /// 获取或设置颜色方案
        /// </summary>
        public ColorScheme ColorScheme
        {
            // Returns the scheme built by the setter, not the instance that was assigned, so
            // callers read the edited colors back from here after the dialog closes.
            get
            {
                return this.m_colorScheme;
            }
            set
            {
                // A null value clears the scheme. OnColorSchemeChanged then clears the grid, and
                // the null access in InitializeDataGridView is swallowed, so the grid stays empty.
                if (value == null)
                {
                    this.m_colorScheme = null;
                }
                else
                {
                    // The CollectionChanged handler is attached to this new object, so the preview
                    // repaints when its KeyColors change.
                    this.m_colorScheme = new ColorScheme(value);
                    //监听集合改变事件
                    this.m_colorScheme.KeyColors.CollectionChanged += new CollectionChangeEventHandler(KeyColors_CollectionChanged);
                }

                // Runs on both branches so the preview and grid always match the new value.
                OnColorSchemeChanged();
            }
        }

        /// <summary>
        /// 颜色方案改变
        /// </summary>
        private void KeyColors_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            // Only repaints the preview; the grid is kept in sync by the handler that changed the
            // collection.
            this.m_colorSchemePreview.Invalidate();
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void m_toolStripButtonSelAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Selection works on whole rows because InitializeDataGridView sets FullRowSelect;
                // the other handlers read SelectedRows, which depends on that.
                foreach (DataGridViewRow row in this.m_dataGridViewColors.Rows)
                {
                    row.Selected = true;
                }
            }
            catch
            {
                //none
            }
        }

        /// <summary>
        /// 反选
        /// </summary>
        private void m_toolStripButtonRevSel_Click(object sender, EventArgs e)
        {
            try
            {
                // Flips each row on its own. For example, with rows 0 and 2 of four selected, rows
                // 1 and 3 end up selected.
                foreach (DataGridViewRow row in this.m_dataGridViewColors.Rows)
                {
                    row.Selected = !row.Selected;
                }
            }
            catch
            {
                //none
            }
        }

        /// <summary>
        /// 增加颜色
        /// </summary>
        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            // The new row's number is computed before it is added. With 3 rows it gets "4", which
            // matches the index KeyColors.Add gives the color, since the grid does not let users
            // add rows.
            try
            {
                ColorDialog dialog = new ColorDialog();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    DataGridViewRow row = new DataGridViewRow();

                    // 序号
                    DataGridViewTextBoxCell textBoxIndex = new DataGridViewTextBoxCell();
                    textBoxIndex.Value = (this.m_dataGridViewColors.Rows.Count + 1).ToString();
                    row.Cells.Add(textBoxIndex);

                    //颜色
                    DataGridViewImageCell imageCell = new DataGridViewImageCell();
                    // Stretch scales the 10×10 swatch to the whole cell.
                    imageCell.ImageLayout = DataGridViewImageCellLayout.Stretch;
                    //生成发布版本的颜色色块
                    Bitmap bitmap = new Bitmap(10, 10);
                    Graphics g = Graphics.FromImage(bitmap);
                    SolidBrush brush = new SolidBrush(dialog.Color);
                    g.FillRectangle(brush, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                    g.Dispose();
                    brush.Dispose();

                    imageCell.Value = bitmap;
                    row.Cells.Add(imageCell);

                    this.m_dataGridViewColors.Rows.Add(row);

                    // Appended last, after the grid row, so the color's position equals the new
                    // row's index.
                    m_colorScheme.KeyColors.Add(dialog.Color);
                }
            }
            catch
            {
                //none
            }
        }

        /// <summary>
        /// 移除颜色
        /// </summary>
        private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // 使用列表来存储已选中的索引值
                List<int> selectList = new List<int>();
                // Indexes are sorted and then removed from the highest down, so each removal
                // leaves the lower indexes still valid. The same index is removed from KeyColors
                // and from the grid. For example, with {0, 2} selected in [A, B, C], index 2 goes
                // first and then index 0, which leaves [B].
                foreach (DataGridViewRow row in this.m_dataGridViewColors.SelectedRows)
                {
                    selectList.Add(row.Index);
                }

                //从小到大排序
                selectList.Sort();

                //按照和列表相反的顺序移除变量
                for (int i = 0; i < selectList.Count; i++)
                {
                    //正常下标
                    int index = selectList[selectList.Count - i - 1];

                    //在集合中移除
                    this.m_colorScheme.KeyColors.RemoveAt(index);
                    //从DataGridView中移除
                    this.m_dataGridViewColors.Rows.RemoveAt(index);
                }

                //重新整理
                for (int i = 0; i < this.m_dataGridViewColors.Rows.Count; i++)
                {
                    // Renumbers the rows that remain to 1..n, because the gaps left by removal
                    // would otherwise break the sequence. This writes an int, while Add and
                    // InitializeDataGridView write strings.
                    DataGridViewTextBoxCell cell = this.m_dataGridViewColors[0, i] as DataGridViewTextBoxCell;
                    if (cell != null)
                    {
                        cell.Value = i + 1;
                    }
                }
            }
            catch
            {
                //none
            }
        }

        /// <summary>
        /// 编辑颜色
        /// </summary>
        private void m_toolStripButtonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first entry of SelectedRows is edited, even when several rows are
                // selected; with nothing selected nothing happens.
                if (this.m_dataGridViewColors.SelectedRows.Count > 0)
                {
                    // The row index reads the color straight from KeyColors, relying on the grid
                    // and collection being aligned.
                    Color clr = this.m_colorScheme.KeyColors[this.m_dataGridViewColors.SelectedRows[0].Index];
                    //颜色编辑
                    ColorDialog dialog = new ColorDialog();
                    dialog.Color = clr;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // The collection is updated first. The swatch below is rebuilt from the
                        // same dialog color, so the grid and preview agree.
                        this.m_colorScheme.KeyColors[this.m_dataGridViewColors.SelectedRows[0].Index] = dialog.Color;

                        //生成发布版本的颜色色块
                        Bitmap bitmap = new Bitmap(10, 10);
                        Graphics g = Graphics.FromImage(bitmap);
                        SolidBrush brush = new SolidBrush(dialog.Color);
                        g.FillRectangle(brush, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                        g.Dispose();
                        brush.Dispose();

                        //更新表格
                        this.m_dataGridViewColors.SelectedRows[0].Cells[1].Value = bitmap;
                        // Column 1 is the color column, and the cell is invalidated so the new
                        // swatch is drawn at once.
                        this.m_dataGridViewColors.InvalidateCell(1, this.m_dataGridViewColors.SelectedRows[0].Index);
                    }


                }
            }
            catch
            {
                //none
            }
        }

        /// <summary>
        /// 移到第一行
        /// </summary>
        private void m_toolStripButtonMoveFirst_Click(object sender, EventArgs e)
        {
            // KeyColors.MoveToFirst gets the ascending index array, and the grid rows are then
            // moved to match. Rows are taken from the highest index down and each is put at the
            // front of listRows, so listRows ends in their original top-to-bottom order. For
            // example, {1, 3} in [A, B, C, D] gives listRows [B, D], the grid [A, C], and after
            // InsertRange [B, D, A, C].
            try
            {
                // 改变顺序需要同时改变集合中颜色的顺序
                // 使用列表来存储已选中的索引值
                List<int> selectList = new List<int>();
                foreach (DataGridViewRow row in this.m_dataGridViewColors.SelectedRows)
                {
                    selectList.Add(row.Index);
                }

                //从小到大排序
                selectList.Sort();

                // 改变集合顺序
                this.m_colorScheme.KeyColors.MoveToFirst(selectList.ToArray());

                // 改变节点顺序
                List<DataGridViewRow> listRows = new List<DataGridViewRow>();
                for (int i = 0; i < selectList.Count; i++)
                {
                    int index = selectList[selectList.Count - i - 1];
                    listRows.Insert(0, this.m_dataGridViewColors.Rows[index]);
                    this.m_dataGridViewColors.Rows.RemoveAt(index);
                }
                this.m_dataGridViewColors.Rows.InsertRange(0, listRows.ToArray());
            }
            catch
            {
                //none
            }
        }

        /// <summary>
        /// 上移一行
        /// </summary>
        private void m_toolStripButtonMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                // 改变顺序需要同时改变集合中颜色的顺序
                // 使用列表来存储已选中的索引值
                List<int> selectList = new List<int>();
                foreach (DataGridViewRow row in this.m_dataGridViewColors.SelectedRows)
                {
                    selectList.Add(row.Index);
                }

                //从小到大排序
                selectList.Sort();

                // 改变集合顺序
                this.m_colorScheme.KeyColors.MoveToUp(selectList.ToArray());
                
                // 改变节点顺序
                int top = 0;
                // Goes through the selected indexes in ascending order, swapping each row with the
                // one above. top counts the selected rows already packed at the top. For example,
                // {0, 1, 3} in [A, B, C, D]: 0 and 1 equal top in turn, so top becomes 2, and 3
                // moves to 2, giving [A, B, D, C].
                for (int i = 0; i < selectList.Count; i++)
                {
                    int value = selectList[i];
                    
                    // A row already at the top, or right below a selected row left there, cannot
                    // move up, so it is left in place.
                    if (value != top)
                    {
                        DataGridViewRow row = this.m_dataGridViewColors.Rows[value];
                        this.m_dataGridViewColors.Rows.RemoveAt(value);
                        this.m_dataGridViewColors.Rows.Insert(value - 1, row);
                    }
                    else
                    {
                        top++;
                    }

                }
            }
            catch
            {
                //none
            }
        }

        /// <summary>
        /// 下移一行
        /// </summary>
        private void m_toolStripButtonDown_Click(object sender, EventArgs e)
        {
            try
            {
                // 改变顺序需要同时改变集合中颜色的顺序
                // 使用列表来存储已选中的索引值
                List<int> selectList = new List<int>();
                foreach (DataGridViewRow row in this.m_dataGridViewColors.SelectedRows)
                {
                    selectList.Add(row.Index);
                }

                //从小到大排序
                selectList.Sort();

                // 改变集合顺序
                this.m_colorScheme.KeyColors.MoveToDown(selectList.ToArray());

                // 改变节点顺序
                int last = this.m_dataGridViewColors.Rows.Count - 1;
                // Goes from the highest selected index down, so a row that moves does not shift
                // the indexes still to be handled. last starts at the final row and shrinks past
                // selected rows stuck at the bottom. For example, {1, 3} in four rows: 3 equals
                // last, so last becomes 2, and row 1 moves to 2, giving [A, C, B, D].
                for (int i = 0; i < selectList.Count; i++)
                {
                    int value = selectList[selectList.Count - i - 1];

                    // The last row, or one right above a selected row left there, cannot move
                    // further down, so it stays where it is.
                    if (value != last)
                    {
                        DataGridViewRow row = this.m_dataGridViewColors.Rows[value];
                        this.m_dataGridViewColors.Rows.RemoveAt(value);
                        this.m_dataGridViewColors.Rows.Insert(value + 1, row);
                    }
                    else
                    {
                        last--;
                    }

                }
            }
            catch
            {
                //none
            }
        }

        /// <summary>
        /// 移到最后一行
        /// </summary>
        private void m_toolStripButtonMoveLast_Click(object sender, EventArgs e)
        {
            // Works like Move First, but the gathered rows are appended after the rows that
            // remain. For example, {0, 2} in [A, B, C, D] gives [B, D, A, C].
            try
            {
                // 改变顺序需要同时改变集合中颜色的顺序
                // 使用列表来存储已选中的索引值
                List<int> selectList = new List<int>();
                foreach (DataGridViewRow row in this.m_dataGridViewColors.SelectedRows)
                {
                    selectList.Add(row.Index);
                }

                //从小到大排序
                selectList.Sort();

                // 改变集合顺序
                this.m_colorScheme.KeyColors.MoveToLast(selectList.ToArray());

                // 改变节点顺序
                List<DataGridViewRow> listRows = new List<DataGridViewRow>();
                for (int i = 0; i < selectList.Count; i++)
                {
                    int index = selectList[selectList.Count - i - 1];
                    listRows.Insert(0, this.m_dataGridViewColors.Rows[index]);
                    this.m_dataGridViewColors.Rows.RemoveAt(index);
                }
                // Rows.Count is read after the removals, so the insert position is the new end of
                // the grid.
                this.m_dataGridViewColors.Rows.InsertRange(this.m_dataGridViewColors.Rows.Count, listRows.ToArray());
            }
            catch
            {
                //none
            }
        }

        /// <summary>
        /// 鼠标双击一行，进入颜色对话框
        /// </summary>
        private void m_dataGridViewColors_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Acts on the current row selection, not on the cell that was double-clicked.
            m_toolStripButtonEdit_Click(sender, new EventArgs());
        }


        /// <summary>
        /// 将颜色方案另存为
        /// </summary>
        private void m_buttonSaveAs_Click(object sender, EventArgs e)
        {
            // The target folder is resolved relative to the application base directory, one level
            // up. If the default file name is already taken, a numbered name is looked for.
            String exeDir = AppDomain.CurrentDomain.BaseDirectory + "..\\Templates\\ColorScheme\\";
            String libPath = exeDir + "Custom";
            string fileName = "SuperMapCustomColorScheme";
            try
            {
                if (File.Exists(libPath + "\\" + fileName + ".scs"))
                {
                    fileName = GetAvailableFileName(fileName, 0);
                }

                //保存文本
                File.WriteAllText(libPath + "\\" + fileName + ".scs", this.ColorScheme.ToXML());

                string strInfo = Properties.ControlsResources.String_SaveAs_Success;
                MessageBox.Show(strInfo, CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK);
            }
            catch
            {
                //none
            }
        }

        /// <summary>
        /// 生成发布版本的颜色色块
        /// </summary>
        private Bitmap BuildBitmap(Color color)
        {
            // Returns null if building the swatch throws; otherwise it returns a 10×10 bitmap
            // filled with color.
            Bitmap bitmap = null;
            try
            {
                bitmap = new Bitmap(10, 10);
                Graphics g = Graphics.FromImage(bitmap);
                SolidBrush brush = new SolidBrush(color);
                g.FillRectangle(brush, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                g.Dispose();
                brush.Dispose();
            }
            catch
            {
                //none
            }
            return bitmap;
        }

        /// <summary>
        /// 用当前色带方案的颜色集合初始化一个dataGridView
        /// </summary>
        private void InitializeDataGridView()
        {
            // Rows are cleared first, so calling this again never duplicates entries. Each row's
            // number is i + 1, as a string, and its swatch is drawn from KeyColors[i].
            try
            {
                //先移除所有的行
                this.m_dataGridViewColors.Rows.Clear();
                //设置选择方式为行选择
                this.m_dataGridViewColors.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                for (int i = 0; i < this.m_colorScheme.KeyColors.Count; i++)
                {
                    #region 表格

                    DataGridViewRow row = new DataGridViewRow();

                    //序号
                    DataGridViewTextBoxCell textBoxIndex = new DataGridViewTextBoxCell();
                    textBoxIndex.Value = (i + 1).ToString();
                    row.Cells.Add(textBoxIndex);

                    //颜色
                    DataGridViewImageCell imageCell = new DataGridViewImageCell();
                    imageCell.ImageLayout = DataGridViewImageCellLayout.Stretch;
                    //生成发布版本的颜色色块
                    Bitmap bitmap = new Bitmap(10, 10);
                    Graphics g = Graphics.FromImage(bitmap);
                    SolidBrush brush = new SolidBrush(m_colorScheme.KeyColors[i]);
                    g.FillRectangle(brush, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                    g.Dispose();
                    brush.Dispose();

                    imageCell.Value = bitmap;
                    row.Cells.Add(imageCell);

                    this.m_dataGridViewColors.Rows.Add(row);

                    #endregion
                }
            }
            catch
            {
                //none
            }
        }

        /// <summary>
        /// 色带方案改变时更改预览控件和表格
        /// </summary>
        private void OnColorSchemeChanged()
        {
            // The preview is given the same object the grid edits, so changes to its KeyColors
            // reach it without another assignment.
            try
            {
                this.m_colorSchemePreview.ColorScheme = m_colorScheme;
                InitializeDataGridView();
            }
            catch
            {
                //none
            }
        }

        /// <summary>
        /// 判断当期目录下是否存在 "strFileName+nIndex.scs" 文件，不存在，返回 strFileName + nIndex，存在则递归调用 nIndex++
        /// </summary>
        private string GetAvailableFileName(string strFileName, int nIndex)
        {
            // Recursive search for a free name. It tries strFileName followed by nIndex, for
            // example SuperMapCustomColorScheme0, then 1, and so on. It rereads the folder at each
            // level and returns the first name with no matching .scs file.
            string strAvailableName = string.Empty;

            try
            {
                String exeDir = AppDomain.CurrentDomain.BaseDirectory + "..\\Templates\\ColorScheme\\";
                String libPath = exeDir + "Custom";
                List<string> lstPath = new List<string>();
                // The match below is an exact string comparison, so it finds a file only if
                // GetFiles returns paths in the same form as strTest.
                lstPath.AddRange(Directory.GetFiles(libPath, "*.scs"));

                strAvailableName = string.Format("{0}{1}", strFileName, nIndex);

                string strTest = libPath + "\\" + strAvailableName + ".scs";
                if (lstPath.Contains(strTest))
                {
                    nIndex++;
                    strAvailableName = GetAvailableFileName(strFileName, nIndex);
                }
            }
            catch
            {
                //none
            }
            // If listing the folder throws, this returns the empty string set above.
            return strAvailableName;
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer-created controls. m_columnOrder is grid column 0 and m_columnColor is column 1,
        /// which the handlers above address by those indexes.
        /// </summary>
        private IContainer components;
        private _ControlColorSchemePreview m_colorSchemePreview;
        private UIToolStrip m_toolStrip;
        private ToolStripButton m_toolStripButtonSelAll;
        private ToolStripButton m_toolStripButtonRevSel;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton m_toolStripButtonAdd;
        private ToolStripButton m_toolStripButtonRemove;
        private ToolStripButton m_toolStripButtonEdit;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton m_toolStripButtonMoveFirst;
        private ToolStripButton m_toolStripButtonMoveUp;
        private ToolStripButton m_toolStripButtonDown;
        private ToolStripButton m_toolStripButtonMoveLast;
        private DataGridView m_dataGridViewColors;
        private UIGroupBox m_groupBoxPreview;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UIButton m_buttonSaveAs;
        private DataGridViewTextBoxColumn m_columnOrder;
        private DataGridViewImageColumn m_columnColor;

        /// <summary>
        /// Disposes the designer's component container, then the base form.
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
        /// Builds the layout. The grid does not allow users to add or delete rows, so only the
        /// handlers above change its row count. The OK and Cancel buttons close the dialog through
        /// their DialogResult values.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(_FormColorScheme));
            this.m_toolStrip = new UIToolStrip();
            this.m_toolStripButtonSelAll = new ToolStripButton();
            this.m_toolStripButtonRevSel = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.m_toolStripButtonAdd = new ToolStripButton();
            this.m_toolStripButtonEdit = new ToolStripButton();
            this.m_toolStripButtonRemove = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.m_toolStripButtonMoveFirst = new ToolStripButton();
            this.m_toolStripButtonMoveUp = new ToolStripButton();
            this.m_toolStripButtonDown = new ToolStripButton();
            this.m_toolStripButtonMoveLast = new ToolStripButton();
            this.m_dataGridViewColors = new DataGridView();
            this.m_columnOrder = new DataGridViewTextBoxColumn();
            this.m_columnColor = new DataGridViewImageColumn();
            this.m_groupBoxPreview = new UIGroupBox();
            this.m_colorSchemePreview = new _ControlColorSchemePreview();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_buttonSaveAs = new UIButton();
            this.m_toolStrip.SuspendLayout();
            ((ISupportInitialize)(this.m_dataGridViewColors)).BeginInit();
            this.m_groupBoxPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.ImageScalingSize = new Size(24, 24);
            this.m_toolStrip.Items.AddRange(new ToolStripItem[] {
            this.m_toolStripButtonSelAll,
            this.m_toolStripButtonRevSel,
            this.toolStripSeparator1,
            this.m_toolStripButtonAdd,
            this.m_toolStripButtonEdit,
            this.m_toolStripButtonRemove,
            this.toolStripSeparator2,
            this.m_toolStripButtonMoveFirst,
            this.m_toolStripButtonMoveUp,
            this.m_toolStripButtonDown,
            this.m_toolStripButtonMoveLast});
            this.m_toolStrip.Location = new Point(0, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new Size(490, 31);
            this.m_toolStrip.TabIndex = 2;
            this.m_toolStrip.Text = "toolStrip1";
            // 
            // m_toolStripButtonSelAll
            // 
            this.m_toolStripButtonSelAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelAll.Image = ((Image)(resources.GetObject("m_toolStripButtonSelAll.Image")));
            this.m_toolStripButtonSelAll.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonSelAll.Name = "m_toolStripButtonSelAll";
            this.m_toolStripButtonSelAll.Size = new Size(28, 28);
            this.m_toolStripButtonSelAll.Text = "Select All";
            this.m_toolStripButtonSelAll.Click += new EventHandler(this.m_toolStripButtonSelAll_Click);
            // 
            // m_toolStripButtonRevSel
            // 
            this.m_toolStripButtonRevSel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRevSel.Image = ((Image)(resources.GetObject("m_toolStripButtonRevSel.Image")));
            this.m_toolStripButtonRevSel.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonRevSel.Name = "m_toolStripButtonRevSel";
            this.m_toolStripButtonRevSel.Size = new Size(28, 28);
            this.m_toolStripButtonRevSel.Text = "Reverse Select";
            this.m_toolStripButtonRevSel.Click += new EventHandler(this.m_toolStripButtonRevSel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 31);
            // 
            // m_toolStripButtonAdd
            // 
            this.m_toolStripButtonAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdd.Image = ((Image)(resources.GetObject("m_toolStripButtonAdd.Image")));
            this.m_toolStripButtonAdd.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
            this.m_toolStripButtonAdd.Size = new Size(28, 28);
            this.m_toolStripButtonAdd.Text = "Add Key Color";
            this.m_toolStripButtonAdd.Click += new EventHandler(this.m_toolStripButtonAdd_Click);
            // 
            // m_toolStripButtonEdit
            // 
            this.m_toolStripButtonEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonEdit.Image = ((Image)(resources.GetObject("m_toolStripButtonEdit.Image")));
            this.m_toolStripButtonEdit.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonEdit.Name = "m_toolStripButtonEdit";
            this.m_toolStripButtonEdit.Size = new Size(28, 28);
            this.m_toolStripButtonEdit.Text = "Edit Key Color";
            this.m_toolStripButtonEdit.Click += new EventHandler(this.m_toolStripButtonEdit_Click);
            // 
            // m_toolStripButtonRemove
            // 
            this.m_toolStripButtonRemove.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemove.Image = ((Image)(resources.GetObject("m_toolStripButtonRemove.Image")));
            this.m_toolStripButtonRemove.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
            this.m_toolStripButtonRemove.Size = new Size(28, 28);
            this.m_toolStripButtonRemove.Text = "Remove Key Color";
            this.m_toolStripButtonRemove.Click += new EventHandler(this.m_toolStripButtonRemove_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 31);
            // 
            // m_toolStripButtonMoveFirst
            // 
            this.m_toolStripButtonMoveFirst.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMoveFirst.Image = ((Image)(resources.GetObject("m_toolStripButtonMoveFirst.Image")));
            this.m_toolStripButtonMoveFirst.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonMoveFirst.Name = "m_toolStripButtonMoveFirst";
            this.m_toolStripButtonMoveFirst.Size = new Size(28, 28);
            this.m_toolStripButtonMoveFirst.Text = "Move First";
            this.m_toolStripButtonMoveFirst.Click += new EventHandler(this.m_toolStripButtonMoveFirst_Click);
            // 
            // m_toolStripButtonMoveUp
            // 
            this.m_toolStripButtonMoveUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMoveUp.Image = ((Image)(resources.GetObject("m_toolStripButtonMoveUp.Image")));
            this.m_toolStripButtonMoveUp.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonMoveUp.Name = "m_toolStripButtonMoveUp";
            this.m_toolStripButtonMoveUp.Size = new Size(28, 28);
            this.m_toolStripButtonMoveUp.Text = "Move Up";
            this.m_toolStripButtonMoveUp.Click += new EventHandler(this.m_toolStripButtonMoveUp_Click);
            // 
            // m_toolStripButtonDown
            // 
            this.m_toolStripButtonDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDown.Image = ((Image)(resources.GetObject("m_toolStripButtonDown.Image")));
            this.m_toolStripButtonDown.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonDown.Name = "m_toolStripButtonDown";
            this.m_toolStripButtonDown.Size = new Size(28, 28);
            this.m_toolStripButtonDown.Text = "Move Down";
            this.m_toolStripButtonDown.Click += new EventHandler(this.m_toolStripButtonDown_Click);
            // 
            // m_toolStripButtonMoveLast
            // 
            this.m_toolStripButtonMoveLast.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMoveLast.Image = ((Image)(resources.GetObject("m_toolStripButtonMoveLast.Image")));
            this.m_toolStripButtonMoveLast.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonMoveLast.Name = "m_toolStripButtonMoveLast";
            this.m_toolStripButtonMoveLast.Size = new Size(28, 28);
            this.m_toolStripButtonMoveLast.Text = "Move Last";
            this.m_toolStripButtonMoveLast.Click += new EventHandler(this.m_toolStripButtonMoveLast_Click);
            // 
            // m_dataGridViewColors
            // 
            this.m_dataGridViewColors.AllowUserToAddRows = false;
            this.m_dataGridViewColors.AllowUserToDeleteRows = false;
            this.m_dataGridViewColors.AllowUserToOrderColumns = true;
            this.m_dataGridViewColors.AllowUserToResizeRows = false;
            this.m_dataGridViewColors.BackgroundColor = SystemColors.Window;
            this.m_dataGridViewColors.BorderStyle = BorderStyle.Fixed3D;
            this.m_dataGridViewColors.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewColors.Columns.AddRange(new DataGridViewColumn[] {
            this.m_columnOrder,
            this.m_columnColor});
            this.m_dataGridViewColors.GridColor = SystemColors.Control;
            this.m_dataGridViewColors.Location = new Point(12, 34);
            this.m_dataGridViewColors.Name = "m_dataGridViewColors";
            this.m_dataGridViewColors.RowHeadersVisible = false;
            this.m_dataGridViewColors.RowTemplate.Height = 23;
            this.m_dataGridViewColors.Size = new Size(466, 175);
            this.m_dataGridViewColors.TabIndex = 3;
            this.m_dataGridViewColors.CellDoubleClick += new DataGridViewCellEventHandler(this.m_dataGridViewColors_CellDoubleClick);
            // 
            // m_columnOrder
            // 
            this.m_columnOrder.HeaderText = "序号";
            this.m_columnOrder.Name = "m_columnOrder";
            // 
            // m_columnColor
            // 
            this.m_columnColor.HeaderText = "颜色";
            this.m_columnColor.Name = "m_columnColor";
            // 
            // m_groupBoxPreview
            // 
            this.m_groupBoxPreview.Controls.Add(this.m_colorSchemePreview);
            this.m_groupBoxPreview.Location = new Point(12, 213);
            this.m_groupBoxPreview.Name = "m_groupBoxPreview";
            this.m_groupBoxPreview.Size = new Size(466, 59);
            this.m_groupBoxPreview.TabIndex = 4;
            this.m_groupBoxPreview.TabStop = false;
            this.m_groupBoxPreview.Text = "Preview";
            // 
            // m_colorSchemePreview
            // 
            this.m_colorSchemePreview.ColorScheme = null;
            this.m_colorSchemePreview.Location = new Point(6, 11);
            this.m_colorSchemePreview.Name = "m_colorSchemePreview";
            this.m_colorSchemePreview.Size = new Size(454, 42);
            this.m_colorSchemePreview.TabIndex = 0;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.DialogResult = DialogResult.OK;
            this.m_buttonOK.Location = new Point(322, 278);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new Size(75, 21);
            this.m_buttonOK.TabIndex = 5;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(403, 278);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new Size(75, 21);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonSaveAs
            // 
            this.m_buttonSaveAs.Location = new Point(12, 278);
            this.m_buttonSaveAs.Name = "m_buttonSaveAs";
            this.m_buttonSaveAs.Size = new Size(122, 21);
            this.m_buttonSaveAs.TabIndex = 7;
            this.m_buttonSaveAs.Text = "Save as";
            this.m_buttonSaveAs.UseVisualStyleBackColor = true;
            this.m_buttonSaveAs.Click += new EventHandler(this.m_buttonSaveAs_Click);
            // 
            // _FormColorScheme
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(490, 310);
            this.Controls.Add(this.m_buttonSaveAs);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxPreview);
            this.Controls.Add(this.m_dataGridViewColors);
            this.Controls.Add(this.m_toolStrip);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormColorScheme";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "_FormColorScheme";
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            ((ISupportInitialize)(this.m_dataGridViewColors)).EndInit();
            this.m_groupBoxPreview.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
