/*
 * Lets the user view and edit the ruler lines of the current layout in a grid, then hands the
 * edited set back to the caller. On construction the grid is filled from the map layout of the
 * current layout form, one row per ruler line with a number, a position and a horizontal or
 * vertical text. The add, delete, select and edit handlers renumber rows, fill the default
 * position 100.0 and horizontal type, and switch the delete commands on or off. Pressing OK turns
 * the rows into the RulerLines array and sets DialogResult.OK. Nothing in this form writes back to
 * the layout, so the caller must read RulerLines after the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.UI.Controls;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
   /// <summary>
   /// The grid keeps the DataGridView new-row placeholder as its last row, because adding rows is
   /// left allowed. That is why row loops stop at Count - 1 and why Rows.Count &gt; 1 means at
   /// least one real ruler line exists.
   /// </summary>
   public class _FormRulerLinesManager:SuperMap.Desktop.UI.UIForm
   {
       /// <summary>
       /// Row and column of the cell under the latest right mouse press, stored by
       /// m_dataGridView_CellMouseDown.
       /// </summary>
       private int m_nCurHitRow;
       private int m_nCurHitColumn;
       /// <summary>
       /// Grid indexes of the number, position and type columns, looked up once in
       /// InitializeResources and used for every cell access below.
       /// </summary>
       private int m_nColumnRulerLineNumber;
       private int m_nColumnRulerLinePosition;
       private int m_nColumnRulerLineType;
       private ContextMenuStrip m_ContextmenuStripRulerLines = null;
       /// <summary>
       /// Display texts of the two type choices, set by InitRulerLineItems. A type cell equal to
       /// the horizontal text, or empty, maps to Horizontal, and any other text maps to Vertical.
       /// </summary>
       private string m_strTypeH = string.Empty;
       private string m_strTypeV = string.Empty;
       /// <summary>
       /// Position text saved when editing of a position cell begins, so CellEndEdit can put it
       /// back if the new text is not a number; null when the cell was empty.
       /// </summary>
       private string m_strRulerLinePosition = null;
       /// <summary>
       /// Stays null until OK is pressed.
       /// </summary>
       private RulerLine[] m_rulerLines;
       /// <summary>
       /// 标尺线
       /// </summary>
       public RulerLine[] RulerLines
       {
           // After OK it has one slot per grid row, placeholder included, and slots whose row had
           // no usable position remain null.
           get
           {
               return m_rulerLines;
           }
       }
       public _FormRulerLinesManager()
       {
           // InitializeResources must follow InitializeComponent, since it reads the designer
           // columns and replaces their header texts and item lists.
           InitializeComponent();
           InitializeResources();
           // The menu is built before rows are loaded because m_dataGridView_SelectionChanged
           // reads its Delete item by index.
           InitializeContextMenuStrip();
           //管理标尺线
           m_dataGridView.CellMouseDown += new DataGridViewCellMouseEventHandler(m_dataGridView_CellMouseDown);
           m_dataGridView.CellMouseUp += new DataGridViewCellMouseEventHandler(m_dataGridView_CellMouseUp);
           m_dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(m_dataGridView_RowsAdded);
           m_dataGridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(m_dataGridView_RowsRemoved);
           m_dataGridView.ContextMenuStrip = m_ContextmenuStripRulerLines;
           // Load mode: copies the layout's ruler lines into rows. Only the OK handler calls this
           // with true, to read the rows back.
           InitRulerLineItems(false);
       }

       /// <summary>
       /// 初始化资源文件
       /// </summary>
       private void InitializeResources()
       {
           try
           {
               this.Text = LayoutViewResources.String_FormRulerLinesManager_Title;
               m_ColumnRulerLineNumber.HeaderText = LayoutViewResources.String_RulerLinesManager_ClmNumber;
               m_ColumnRulerLinePosition.HeaderText = LayoutViewResources.String_RulerLinesManager_ClmPosition;
               m_ColumnRulerLineType.HeaderText = LayoutViewResources.String_RulerLinesManager_ClmRulerLineType;
               // These two texts are the only combo choices, and InitRulerLineItems compares cell
               // text with the same resource strings to choose the RulerLineType.
               m_ColumnRulerLineType.Items.AddRange(new Object[] 
               {
                   LayoutViewResources.String_RulerLinesManager_ClmItemRulerLineHorizontal,
                   LayoutViewResources.String_RulerLinesManager_ClmItemRulerLineVertical
               });
               //行、列索引
               m_nColumnRulerLineNumber = m_dataGridView.Columns.IndexOf(this.m_ColumnRulerLineNumber);
               // These indexes must be set before InitRulerLineItems runs in the constructor.
               m_nColumnRulerLinePosition = m_dataGridView.Columns.IndexOf(this.m_ColumnRulerLinePosition);
               m_nColumnRulerLineType = m_dataGridView.Columns.IndexOf(this.m_ColumnRulerLineType);
               this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
               this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
               this.m_toolStripButtonAdd.Text = LayoutViewResources.String_Button_Add;
               this.m_toolStripButtonRemove.Text = Properties.Resources.String_ToolBar_Delete;
               this.m_toolStripButtonSelectAll.Text = Properties.Resources.String_ToolBar_SelectAll;
               this.m_toolStripButtonSelectInvert.Text = Properties.Resources.String_ToolBar_SelectInverse;
               this.m_toolStripButtonAdd.ToolTipText = LayoutViewResources.String_Button_Add;
               this.m_toolStripButtonRemove.ToolTipText = Properties.Resources.String_ToolBar_Delete;
               this.m_toolStripButtonSelectAll.ToolTipText = Properties.Resources.String_ToolBar_SelectAll;
               this.m_toolStripButtonSelectInvert.ToolTipText = Properties.Resources.String_ToolBar_SelectInverse;
               this.m_toolStripButtonAdd.Image = Properties.Resources.Image_ToolButton_Add;
               this.m_toolStripButtonRemove.Image = Properties.Resources.Image_ToolButton_Delete;
               this.m_toolStripButtonSelectAll.Image = Properties.Resources.Image_ToolButton_SelectAll;
               this.m_toolStripButtonSelectInvert.Image = Properties.Resources.Image_ToolButton_SelectInverse;
           }
           catch (Exception ex)
           {
               // Only the stack trace goes to the application output, and the form keeps whatever
               // texts were set before the failure.
               Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
           }
       }
       /// <summary>
       /// 初始化右击菜单
       /// </summary>
       private void InitializeContextMenuStrip()
       {
           // Item order matters: Add is at 0, the separator at 1 and Delete at 2, and
           // m_dataGridView_SelectionChanged enables or disables Items[2].
           m_ContextmenuStripRulerLines = new _ContextMenu(null);
           ToolStripMenuItem toolStrMenuItem = new ToolStripMenuItem();
           toolStrMenuItem.Text = LayoutViewResources.String_Button_Add;
           // The menu's Add and Delete do the same work as the toolbar Add and Remove buttons.
           toolStrMenuItem.Click += new EventHandler(RolerLine_Add);
           m_ContextmenuStripRulerLines.Items.Add(toolStrMenuItem);
           ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
           m_ContextmenuStripRulerLines.Items.Add(toolStripSeparator1);
           toolStrMenuItem = new ToolStripMenuItem();
           toolStrMenuItem.Text = Properties.Resources.String_ToolBar_Delete;
           toolStrMenuItem.Click += new EventHandler(RolerLine_Delete);
           m_ContextmenuStripRulerLines.Items.Add(toolStrMenuItem);
       }
       /// <summary>
       /// 属性面板标尺线-初始化上下标尺及设置参数
       /// </summary>
       private void InitRulerLineItems(bool bGet)
       {
           try
           {
               // layout is only used by the load branch.
               FormLayout layout = _PluginLayoutView.CurrentFormLayout;
               RulerLine line = null;
               this.m_strTypeH = LayoutViewResources.String_RulerLinesManager_ClmItemRulerLineHorizontal;
               this.m_strTypeV = LayoutViewResources.String_RulerLinesManager_ClmItemRulerLineVertical;
               if (bGet)
               {
                   // The array has RowCount slots, one more than the loop reads, so the
                   // placeholder's slot stays null. Example: rows (100, horizontal) and (empty,
                   // vertical) plus the placeholder give length 3, and only slot 0 is set.
                   this.m_rulerLines = new RulerLine[m_dataGridView.RowCount];
                   RulerLineType rulerLineType = RulerLineType.Horizontal;
                   for (int i = 0; i < m_dataGridView.RowCount - 1; i++)
                   {
                       if (m_dataGridView[this.m_nColumnRulerLinePosition, i].Value != null && m_dataGridView[this.m_nColumnRulerLinePosition, i].Value.ToString().Length > 0)
                       {
                           try
                           {
                               double value = Convert.ToDouble(m_dataGridView[this.m_nColumnRulerLinePosition, i].Value);
                               if (m_dataGridView[this.m_nColumnRulerLineType, i].Value == null || m_dataGridView[this.m_nColumnRulerLineType, i].Value.ToString().Equals(m_strTypeH))
                                   rulerLineType = RulerLineType.Horizontal;
                               else
                                   rulerLineType = RulerLineType.Vertical;
                               line = new RulerLine(value, rulerLineType);
                               // Writes through the RulerLines getter into the array just created,
                               // so slot i matches grid row i.
                               this.RulerLines[i] = line;
                           }
                           catch
                           {
                           }
                       }
                   }
               }
               else
               {
                   string typeTemp = string.Empty;
                   for (int i = 0; i < layout.MapLayoutControl.MapLayout.RulerLines.Count; i++)
                   {
                       line = layout.MapLayoutControl.MapLayout.RulerLines[i];
                       // Rows.Add raises RowsAdded, which renumbers and may fill defaults into the
                       // previous row. That row is already filled here, so no defaults apply.
                       m_dataGridView.Rows.Add();
                       m_dataGridView[this.m_nColumnRulerLineNumber, i].Value = i + 1;
                       // The position is stored as a double rather than text; CellEndEdit and OK
                       // handle both forms.
                       m_dataGridView[this.m_nColumnRulerLinePosition, i].Value = line.Position;
                       if (line.Type == RulerLineType.Horizontal)
                           typeTemp = m_strTypeH;
                       else
                           typeTemp = m_strTypeV;
                       m_dataGridView[this.m_nColumnRulerLineType, i].Value = typeTemp;
                   }
                   // With no ruler lines only the placeholder remains, so Remove starts disabled.
                   if (m_dataGridView.Rows.Count > 1)
                   {
                       m_toolStripButtonRemove.Enabled = true;
                   }
                   else
                   {
                       m_toolStripButtonRemove.Enabled = false;
                   }
               }
           }
           catch
           {
           }
       }
       /// <summary>
       /// 标尺线- 鼠标右击标尺列表
       /// </summary>
       private void m_dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
       {
           try
           {
               // A right click moves the selection to the clicked row unless that row is already
               // selected, so a menu Delete acts on a multi-row selection only when the click
               // lands inside it.
               if (e.Button == MouseButtons.Right)
               {
                   //表格区域
                   //判断当前所有已选中单元格中是否包含鼠标右击弹出菜单的单元格
                   m_nCurHitRow = e.RowIndex;
                   m_nCurHitColumn = e.ColumnIndex;
                   bool isSelectedByHit = false;
                   if (m_dataGridView.SelectedRows.Count != 0)
                   {
                       for (int i = 0; i < m_dataGridView.SelectedRows.Count; i++)
                       {
                           if (m_dataGridView.SelectedRows[i].Index == m_nCurHitRow)
                           {
                               isSelectedByHit = true;
                               break;
                           }
                       }
                   }
                   if (!isSelectedByHit)
                   {
                       for (int j = 0; j < m_dataGridView.Rows.Count; j++)
                       {
                           m_dataGridView.Rows[j].Selected = false;
                       }
                       m_dataGridView.Rows[m_nCurHitRow].Selected = true;
                   }
               }
           }
           catch
           {
           }
       }
       private void m_dataGridView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
       {
       }
       /// <summary>
       /// 标尺线-添加一行标尺线表格
       /// </summary>
       private void RolerLine_Add(object sender, System.EventArgs e)
       {
           try
           {
               // Rows.Add inserts before the placeholder and returns the new index, and RowsAdded
               // then renumbers. Example: with two lines the new row gets index 2 and number 3.
               int rowIndex = m_dataGridView.Rows.Add();
               m_dataGridView[this.m_nColumnRulerLineNumber, rowIndex].Value = rowIndex + 1;
               m_dataGridView[this.m_nColumnRulerLinePosition, rowIndex].Value = 100.0;
               m_dataGridView[this.m_nColumnRulerLineType, rowIndex].Value = LayoutViewResources.String_RulerLinesManager_ClmItemRulerLineHorizontal;
           }
           catch (System.Exception ex)
           {
               Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
           }
       }
       /// <summary>
       /// 标尺线-删除一行标尺线表格
       /// </summary>
       private void RolerLine_Delete(object sender, System.EventArgs e)
       {
           try
           {
               // Walks the selection backwards because each removal shrinks SelectedRows. Rows
               // with an empty number cell, such as the placeholder, are left in place.
               for (int i = m_dataGridView.SelectedRows.Count - 1; i >= 0; i--)
               {
                   if (m_dataGridView.SelectedRows[i].Cells[this.m_nColumnRulerLineNumber].Value != null)
                   {
                       m_dataGridView.Rows.Remove(m_dataGridView.SelectedRows[i]);
                   }
               }
           }
           catch (System.Exception ex)
           {
               Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
           }
       }
       /// <summary>
       /// 标尺线-添加新标尺线的时候触发事件
       /// </summary>
       private void m_dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
       {
           try
           {
               // Renumbers every row but the last, so the placeholder keeps an empty number cell;
               // the delete handlers and SelectionChanged use that empty cell to tell it from a
               // real row.
               for (int i = 0; i < m_dataGridView.Rows.Count - 1; i++)
               {
                   m_dataGridView[this.m_nColumnRulerLineNumber, i].Value = i + 1;
               }
               // When the user starts typing in the placeholder, the grid appends a new
               // placeholder and raises this event with its index, so e.RowIndex - 1 is the row
               // being typed into. Example: with two lines and the placeholder at 2, typing in row
               // 2 adds a placeholder at 3 and gives row 2 position 100.0 and horizontal type
               // where they are empty.
               if (e.RowIndex >= 1)
               {
                   try
                   {
                       if (m_dataGridView[this.m_nColumnRulerLinePosition, e.RowIndex - 1].Value == null)
                       {
                           m_dataGridView[this.m_nColumnRulerLinePosition, e.RowIndex - 1].Value = 100.0;
                       }
                       if (m_dataGridView[this.m_nColumnRulerLineType, e.RowIndex - 1].Value == null)
                       {
                           m_dataGridView[this.m_nColumnRulerLineType, e.RowIndex - 1].Value = m_strTypeH;
                       }
                   }
                   catch
                   {
                   }
               }
               // Remove is enabled only while a real ruler line exists.
               if (m_dataGridView.Rows.Count > 1)
               {
                   m_toolStripButtonRemove.Enabled = true;
               }
               else
               {
                   m_toolStripButtonRemove.Enabled = false;
               }
           }
           catch
           {
           }
       }
       /// <summary>
       /// 标尺线-删除新标尺线的时候触发事件
       /// </summary>
       private void m_dataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
       {
           try
           {
               // Keeps numbers at 1..n without gaps; for example, removing number 2 of 3 turns the
               // old number 3 into 2.
               for (int i = 0; i < m_dataGridView.Rows.Count - 1; i++)
               {
                   m_dataGridView[this.m_nColumnRulerLineNumber, i].Value = i + 1;
               }
               if (m_dataGridView.Rows.Count > 1)
               {
                   m_toolStripButtonRemove.Enabled = true;
               }
               else
               {
                   m_toolStripButtonRemove.Enabled = false;
               }
           }
           catch
           {
           }
       }
       /// <summary>
       /// 标尺线-确定按钮
       /// </summary>
       private void m_buttonOK_Click(object sender, System.EventArgs e)
       {
           try
           {
               // The rows are read into RulerLines before DialogResult is set, so the array is
               // ready when the dialog closes with OK.
               InitRulerLineItems(true);
               this.DialogResult = DialogResult.OK;
           }
           catch
           {
           }
       }

       /// <summary>
       /// 标尺线-取消按钮
       /// </summary>
       private void m_buttonCancel_Click(object sender, System.EventArgs e)
       {
           try
           {
               // The designer already gives this button DialogResult.Cancel and makes it the
               // CancelButton; RulerLines is not filled on this path.
               this.DialogResult = DialogResult.Cancel;
           }
           catch
           {
           }
       }
       /// <summary>
       /// 标尺线-添加一行标尺线表格
       /// </summary>
       private void m_toolStripButtonAdd_Click(object sender, System.EventArgs e)
       {
           try
           {
               // Same steps as the context menu Add: position 100.0, horizontal type, number
               // rowIndex + 1.
               int rowIndex = m_dataGridView.Rows.Add();
               m_dataGridView[this.m_nColumnRulerLineNumber, rowIndex].Value = rowIndex + 1;
               m_dataGridView[this.m_nColumnRulerLinePosition, rowIndex].Value = 100.0;
               m_dataGridView[this.m_nColumnRulerLineType, rowIndex].Value = LayoutViewResources.String_RulerLinesManager_ClmItemRulerLineHorizontal;
           }
           catch (System.Exception ex)
           {
               Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
           }
       }
       /// <summary>
       /// 标尺线-删除一行标尺线表格
       /// </summary>
       private void m_toolStripButtonRemove_Click(object sender, System.EventArgs e)
       {
           try
           {
               // Same removal as the context menu Delete: backwards over the selection, skipping
               // rows without a number.
               for (int i = m_dataGridView.SelectedRows.Count - 1; i >= 0; i--)
               {
                   if (m_dataGridView.SelectedRows[i].Cells[this.m_nColumnRulerLineNumber].Value != null)
                   {
                       m_dataGridView.Rows.Remove(m_dataGridView.SelectedRows[i]);
                   }
               }
           }
           catch (System.Exception ex)
           {
               Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
           }
       }
       private void m_toolStripButtonSelectAll_Click(object sender, System.EventArgs e)
       {
           try
           {
               //全选所有所有行
               foreach (DataGridViewRow dgvRow in m_dataGridView.Rows)
               {
                   // The placeholder row is selected too; delete skips it because its number cell
                   // is empty.
                   dgvRow.Selected = true;
               }
           }
           catch (System.Exception ex)
           {
               Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
           }
       }
       private void m_toolStripButtonSelectInvert_Click(object sender, System.EventArgs e)
       {
           try
           {
               foreach (DataGridViewRow dgvRow in m_dataGridView.Rows)
               {
                   // Each row, placeholder included, flips its own selection state.
                   dgvRow.Selected = !dgvRow.Selected;//取反运算
               }
           }
           catch (System.Exception ex)
           {
               Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
           }
       }
       /// <summary>
       /// 标尺线  CTRL+A ESC按键所触发的事件
       /// </summary>
       private void m_dataGridView_KeyDown(object sender, KeyEventArgs e)
       {
           try
           {
               // Any key pressed with Ctrl enters this branch, so Escape closes the form only when
               // Ctrl is not held.
               if (e.Control)
               {
                   if (e.KeyCode == Keys.A)
                   {
                       m_dataGridView.SelectAll();//全选所有所有行
                   }
               }
               else if (e.KeyCode == Keys.Escape)
               {
                   this.Close();
               }
           }
           catch
           {
           }
       }
       /// <summary>
       /// 标尺线-选择改变的时候触发
       /// </summary>
       private void m_dataGridView_SelectionChanged(object sender, System.EventArgs e)
       {
           try
           {
               // With exactly one selected row, Delete is enabled only if that row has a number,
               // which rules out the placeholder. Any other count, zero included, enables it.
               if (m_dataGridView.SelectedRows.Count == 1)//选择只一行时
               {
                   if (m_dataGridView.SelectedRows[0].Cells[this.m_nColumnRulerLineNumber].Value != null)
                   {
                       m_toolStripButtonRemove.Enabled = true;
                       // Items[2] is the menu's Delete entry.
                       m_ContextmenuStripRulerLines.Items[2].Enabled = true;
                   }
                   else
                   {
                       m_toolStripButtonRemove.Enabled = false;
                       m_ContextmenuStripRulerLines.Items[2].Enabled = false;
                   }
               }
               else//当选择行数大于一行时
               {
                   m_toolStripButtonRemove.Enabled = true;
                   m_ContextmenuStripRulerLines.Items[2].Enabled = true;
               }
           }
           catch
           {
           }
       }
       /// <summary>
       /// 标尺线-列表编辑改变的时候触发
       /// </summary>
       private void m_dataGridView_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
       {
           try
           {
               // Text that Double.TryParse in the current culture rejects is replaced by the value
               // saved in CellBeginEdit, or by an empty string when none was saved. Example: saved
               // 12.5, typed abc, and the cell shows 12.5 again.
               if (e.ColumnIndex == m_nColumnRulerLinePosition)
               {
                   if (m_dataGridView.CurrentCell.Value != null)
                   {
                       string strLocation = string.Empty;
                       strLocation = m_dataGridView.CurrentCell.Value.ToString();
                       double outValue = 0.0;
                       if (!Double.TryParse(strLocation, out outValue))
                       {
                           if (m_strRulerLinePosition != null)
                           {
                               m_dataGridView.CurrentCell.Value = m_strRulerLinePosition;
                           }
                           else
                           {
                               m_dataGridView.CurrentCell.Value = string.Empty;
                           }
                       }
                   }
                   else
                   {
                       // A cleared cell gets its old text back; if it was empty before, it stays
                       // null.
                       if (m_strRulerLinePosition != null)
                       {
                           m_dataGridView.CurrentCell.Value = m_strRulerLinePosition;
                       }
                   }
                   // Once a position exists, an empty type becomes horizontal. An empty-string
                   // position also passes this test, yet OK skips it because its length is zero.
                   if (m_dataGridView.CurrentCell.Value != null)
                   {
                       if (m_dataGridView[this.m_nColumnRulerLineType, e.RowIndex].Value == null)
                       {
                           m_dataGridView[this.m_nColumnRulerLineType, e.RowIndex].Value = m_strTypeH;
                       }
                   }
               }
               // Choosing a type on a row with no position gives that row the default 100.0.
               if (e.ColumnIndex == m_nColumnRulerLineType)
               {
                   if (m_dataGridView.CurrentCell.Value != null)
                   {
                       if (m_dataGridView[this.m_nColumnRulerLinePosition, e.RowIndex].Value == null)
                       {
                           m_dataGridView[this.m_nColumnRulerLinePosition, e.RowIndex].Value = 100.0;
                       }
                   }
               }
           }
           catch (System.Exception ex)
           {
               Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
           }
       }
       private void m_dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
       {

           try
           {
               // Only position cells are remembered; CurrentCell is the cell about to be edited.
               if (e.ColumnIndex == m_nColumnRulerLinePosition)
               {
                   if (m_dataGridView.CurrentCell.Value != null)
                   {
                       m_strRulerLinePosition = m_dataGridView.CurrentCell.Value.ToString();
                   }
                   else
                   {
                       m_strRulerLinePosition = null;
                   }
               }
           }
           catch
           {
           }
       }

       #region 控件
       /// <summary>
       /// Holds designer components such as the toolbar and is disposed in Dispose.
       /// </summary>
       private System.ComponentModel.IContainer components;
       private SuperMap.Desktop.UI.UIButton m_buttonCancel;
       private SuperMap.Desktop.UI.UIButton m_buttonOK;
       private SuperMap.Desktop.UI.UIToolStrip m_toolStrip;
       private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
       private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
       private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectInvert;
       private System.Windows.Forms.ToolStripButton m_toolStripButtonRemove;
       /// <summary>
       /// Its items are added in InitializeResources; DisplayStyle Nothing shows the cell as plain
       /// text until it is edited.
       /// </summary>
       private System.Windows.Forms.DataGridViewComboBoxColumn m_ColumnRulerLineType;
       private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnRulerLinePosition;
       /// <summary>
       /// Read-only, so its values come only from code.
       /// </summary>
       private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnRulerLineNumber;
       private System.Windows.Forms.DataGridView m_dataGridView;
       private SuperMap.Desktop.UI.UIPanel m_panel;
       #endregion 控件
       /// <summary>
       /// Disposes the designer components before the base form cleanup.
       /// </summary>
       protected override void Dispose(bool disposing)
       {
           if (disposing && (components != null))
           {
               components.Dispose();
           }
           base.Dispose(disposing);
       }
       #region 控件初始化代码
       /// <summary>
       /// Designer layout: a grid under the toolbar with full-row selection, no row headers and a
       /// read-only number column, with OK and Cancel set as the form's Accept and Cancel buttons.
       /// The texts set here are replaced in InitializeResources.
       /// </summary>
       private void InitializeComponent()
       {
           this.components = new System.ComponentModel.Container();
           System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
           System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
           System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormRulerLinesManager));
           this.m_panel = new SuperMap.Desktop.UI.UIPanel();
           this.m_dataGridView = new System.Windows.Forms.DataGridView();
           this.m_ColumnRulerLineNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
           this.m_ColumnRulerLinePosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
           this.m_ColumnRulerLineType = new System.Windows.Forms.DataGridViewComboBoxColumn();
           this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
           this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
           this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
           this.m_toolStripButtonSelectInvert = new System.Windows.Forms.ToolStripButton();
           this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
           this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
           this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
           this.m_panel.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
           this.m_toolStrip.SuspendLayout();
           this.SuspendLayout();
           // 
           // m_panel
           // 
           this.m_panel.BackColor = System.Drawing.Color.Transparent;
           this.m_panel.Controls.Add(this.m_dataGridView);
           this.m_panel.Controls.Add(this.m_toolStrip);
           this.m_panel.Location = new System.Drawing.Point(0, 0);
           this.m_panel.Name = "m_panel";
           this.m_panel.Size = new System.Drawing.Size(366, 215);
           this.m_panel.TabIndex = 0;
           // 
           // m_dataGridView
           // 
           this.m_dataGridView.AllowUserToResizeColumns = false;
           this.m_dataGridView.AllowUserToResizeRows = false;
           this.m_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left)
                       | System.Windows.Forms.AnchorStyles.Right)));
           this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
           this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
           dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
           dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
           dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
           dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
           dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
           dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
           this.m_dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
           this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
           this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnRulerLineNumber,
            this.m_ColumnRulerLinePosition,
            this.m_ColumnRulerLineType});
           dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
           dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
           dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
           dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
           dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
           dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
           this.m_dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
           this.m_dataGridView.Location = new System.Drawing.Point(4, 33);
           this.m_dataGridView.Name = "m_dataGridView";
           this.m_dataGridView.RowHeadersVisible = false;
           this.m_dataGridView.RowTemplate.Height = 23;
           this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
           this.m_dataGridView.Size = new System.Drawing.Size(358, 182);
           this.m_dataGridView.TabIndex = 4;
           this.m_dataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_dataGridView_CellBeginEdit);
           this.m_dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridView_CellEndEdit);
           this.m_dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dataGridView_KeyDown);
           this.m_dataGridView.SelectionChanged += new System.EventHandler(this.m_dataGridView_SelectionChanged);
           // 
           // m_ColumnRulerLineNumber
           // 
           this.m_ColumnRulerLineNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
           this.m_ColumnRulerLineNumber.HeaderText = "Number";
           this.m_ColumnRulerLineNumber.Name = "m_ColumnRulerLineNumber";
           this.m_ColumnRulerLineNumber.ReadOnly = true;
           this.m_ColumnRulerLineNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
           this.m_ColumnRulerLineNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
           this.m_ColumnRulerLineNumber.Width = 50;
           // 
           // m_ColumnRulerLinePosition
           // 
           this.m_ColumnRulerLinePosition.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
           this.m_ColumnRulerLinePosition.HeaderText = "Position";
           this.m_ColumnRulerLinePosition.Name = "m_ColumnRulerLinePosition";
           this.m_ColumnRulerLinePosition.Resizable = System.Windows.Forms.DataGridViewTriState.False;
           this.m_ColumnRulerLinePosition.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
           this.m_ColumnRulerLinePosition.Width = 220;
           // 
           // m_ColumnRulerLineType
           // 
           this.m_ColumnRulerLineType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
           this.m_ColumnRulerLineType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
           this.m_ColumnRulerLineType.HeaderText = "Type";
           this.m_ColumnRulerLineType.Name = "m_ColumnRulerLineType";
           this.m_ColumnRulerLineType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
           // 
           // m_toolStrip
           // 
           this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
           this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
           this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAdd,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectInvert,
            this.m_toolStripButtonRemove});
           this.m_toolStrip.Location = new System.Drawing.Point(0, 0);
           this.m_toolStrip.Name = "m_toolStrip";
           this.m_toolStrip.Size = new System.Drawing.Size(366, 30);
           this.m_toolStrip.TabIndex = 8;
           // 
           // m_toolStripButtonAdd
           // 
           this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           this.m_toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAdd.Image")));
           this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
           this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
           this.m_toolStripButtonAdd.Size = new System.Drawing.Size(28, 27);
           this.m_toolStripButtonAdd.Text = "Add";
           this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
           // 
           // m_toolStripButtonSelectAll
           // 
           this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
           this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
           this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
           this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 27);
           this.m_toolStripButtonSelectAll.Text = "SelectAll";
           this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
           // 
           // m_toolStripButtonSelectInvert
           // 
           this.m_toolStripButtonSelectInvert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           this.m_toolStripButtonSelectInvert.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectInvert.Image")));
           this.m_toolStripButtonSelectInvert.ImageTransparentColor = System.Drawing.Color.Magenta;
           this.m_toolStripButtonSelectInvert.Name = "m_toolStripButtonSelectInvert";
           this.m_toolStripButtonSelectInvert.Size = new System.Drawing.Size(28, 27);
           this.m_toolStripButtonSelectInvert.Text = "SelectInvert";
           this.m_toolStripButtonSelectInvert.Click += new System.EventHandler(this.m_toolStripButtonSelectInvert_Click);
           // 
           // m_toolStripButtonRemove
           // 
           this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
           this.m_toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRemove.Image")));
           this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
           this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
           this.m_toolStripButtonRemove.Size = new System.Drawing.Size(28, 27);
           this.m_toolStripButtonRemove.Text = "Remove";
           this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
           // 
           // m_buttonCancel
           // 
           this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
           this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
           this.m_buttonCancel.Location = new System.Drawing.Point(287, 229);
           this.m_buttonCancel.Name = "m_buttonCancel";
           this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
           this.m_buttonCancel.TabIndex = 5;
           this.m_buttonCancel.Text = "cancel";
           this.m_buttonCancel.UseVisualStyleBackColor = true;
           this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
           // 
           // m_buttonOK
           // 
           this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
           this.m_buttonOK.Location = new System.Drawing.Point(206, 229);
           this.m_buttonOK.Name = "m_buttonOK";
           this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
           this.m_buttonOK.TabIndex = 4;
           this.m_buttonOK.Text = "ok";
           this.m_buttonOK.UseVisualStyleBackColor = true;
           this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
           // 
           // _FormRulerLinesManager
           // 
           this.AcceptButton = this.m_buttonOK;
           this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           this.CancelButton = this.m_buttonCancel;
           this.ClientSize = new System.Drawing.Size(366, 258);
           this.Controls.Add(this.m_buttonCancel);
           this.Controls.Add(this.m_buttonOK);
           this.Controls.Add(this.m_panel);
           this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
           this.MaximizeBox = false;
           this.MinimizeBox = false;
           this.Name = "_FormRulerLinesManager";
           this.ShowIcon = false;
           this.ShowInTaskbar = false;
           this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
           this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
           this.Text = "RulerLinesManager";
           this.m_panel.ResumeLayout(false);
           this.m_panel.PerformLayout();
           ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
           this.m_toolStrip.ResumeLayout(false);
           this.m_toolStrip.PerformLayout();
           this.ResumeLayout(false);

       }
       #endregion 控件初始化代码
   }
}
