/*
 * Edits the list of rotation items of one RouteStop in a grid, one row per item with altitude,
 * heading, tilt and a clockwise or anticlockwise direction, plus a text box for the stop's angular
 * speed. Setting CurrentStop fills the grid from the stop, or seeds two rows from its camera when
 * it has no items. Reading CurrentStop rebuilds the stop's RotationItems from the rows and returns
 * the stop last set. Between these calls, toolbar handlers add, delete, select and reorder rows
 * and renumber the index column, while CellValueChanged rejects out-of-range numbers. The
 * m_isSetValue flag is shared by the code that writes cells, so that its own writes skip that
 * validation.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绕转动画编辑控制类
    /// </summary>
    internal class _ControlAroundView : UIUserControl
    {
        /// <summary>
        /// Column positions found with Columns.IndexOf in the constructor; CurrentStop and
        /// CellValueChanged use these to address the altitude, heading, tilt and direction cells.
        /// </summary>
        private int m_nTilt;
        private int m_nAutitude;
        private int m_nHeadding;
        private int m_nDirection;
        /// <summary>
        /// Column positions taken from each column's Index in the constructor; the Add handler
        /// reads the last row's cells through these.
        /// </summary>
        private int m_columnAltitudeColumnIndex;
        private int m_columnHeadingColumnIndex;
        private int m_columnTiltColumnIndex;
        private int m_columnDirectionColumnIndex;
        /// <summary>
        /// The stop being edited, set only through CurrentStop. Its Camera supplies the values for
        /// a row added to an empty grid and for rejected edits past the end of RotationItems, so it
        /// must be set before the grid is edited or Add is clicked.
        /// </summary>
        private RouteStop m_currentStop = null;
        /// <summary>
        /// True while this control writes cells itself; CellValueChanged then skips its range
        /// checks, so values written by code are neither validated nor restored.
        /// </summary>
        private bool m_isSetValue = false;

        private System.ComponentModel.IContainer components;
        private DataGridView m_dataGridView;
        private UIGroupBox m_groupBoxRoundSetting;
        private UILabel m_labelAngularSpeed;
        private UIToolStrip m_toolStrip;
        private ToolStripButton m_toolStripButtonAdd;
        private ToolStripButton m_toolStripButtonDelete;
        private ToolStripButton m_toolStripButtonSelectAll;
        private ToolStripButton m_toolStripButtonSelectReverse;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton m_toolStripButtonMoveUp;
        private ToolStripButton m_toolStripButtonMoveDown;
        private ToolStripButton m_toolStripButtonMoveTop;
        private ToolStripButton m_toolStripButtonMoveBottom;
        /// <summary>
        /// Holds the stop's angular speed; CurrentStop copies it into AngularSpeed on read and
        /// shows the stop's value on write.
        /// </summary>
        private TextBoxNumeric m_textBoxAngularSpeed;
        private DataGridViewTextBoxColumn m_columnIndex;
        private DataGridViewNumbricTextBoxColumn m_columnAltitude;
        private DataGridViewNumbricTextBoxColumn m_columnHeading;
        private DataGridViewNumbricTextBoxColumn m_columnTilt;
        private DataGridViewComboBoxColumn m_columnDirection;

        /// <summary>
        /// CurrentStop  属性
        /// 描述：获取或者设置 当前绕转站点
        /// 参数：
        ///		value(in)：绕转各个位置点属性
        /// </summary>
        public RouteStop CurrentStop
        {
            // Rebuilds the stop's RotationItems from the grid rows in display order, so row order
            // after a move becomes item order. The altitude cell is read into angle and passed as
            // the second constructor argument. Items are cleared before the loop, so a row that
            // fails to convert, such as one with a null direction cell, leaves only the rows
            // before it in the list; the stack trace goes to the output window and the stop is
            // still returned.
            get
            {
                try
                {
                    m_currentStop.AngularSpeed = m_textBoxAngularSpeed.Value;
                    m_currentStop.RotationItems.Clear();

                    double angle;
                    bool bClockWise;
                    double heading;
                    double tilt;
                    RotationItem rotationItemInfo = null;
                    foreach (DataGridViewRow item in m_dataGridView.Rows)
                    {
                        angle = Convert.ToDouble(item.Cells[m_nAutitude].Value);
                        bClockWise = GetDirectionEnumValue(item.Cells[m_nDirection].Value.ToString());
                        heading = Convert.ToDouble(item.Cells[m_nHeadding].Value);
                        tilt = Convert.ToDouble(item.Cells[m_nTilt].Value);
                        rotationItemInfo = new RotationItem(heading, angle, tilt, bClockWise);

                        m_currentStop.RotationItems.Add(rotationItemInfo);
                    }
                }
                catch (Exception e)
                {
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }
                return m_currentStop;
            }
            // Replaces the stop and refills the grid. The flag is raised around each AddStopView
            // so loaded values go into the grid as they are, even outside the ranges
            // CellValueChanged enforces. A null stop throws on RotationItems after the rows are
            // cleared; the exception is logged and the grid stays empty.
            set
            {
                m_currentStop = value;

                try
                {
                    m_dataGridView.Rows.Clear();

                    if (m_currentStop.RotationItems.Count > 0)
                    {
                        foreach (RotationItem item in m_currentStop.RotationItems)
                        {
                            m_isSetValue = true;
                            AddStopView(item.Altitude, item.Heading, item.Tilt, item.ClockWise);
                            m_isSetValue = false;
                        }
                    }
                    else
                    {
                        // With no items, two rows are seeded: the first Add click finds an empty
                        // grid and uses the camera's altitude, heading and tilt with clockwise,
                        // the second copies that first row, giving two equal rows.
                        m_toolStripButtonAdd_Click(m_toolStripButtonAdd, new EventArgs());
                        m_toolStripButtonAdd_Click(m_toolStripButtonAdd, new EventArgs());
                        // Overrides the text box's designer default of 30 for a stop that had no
                        // items; the next line shows it.
                        m_currentStop.AngularSpeed = 20;
                    }

                    m_textBoxAngularSpeed.Value = m_currentStop.AngularSpeed;
                }
                catch (Exception e)
                {
                    Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// InitializeComponent must run first, since it creates the columns whose positions are
        /// read here and the controls that InitializeResources labels. CellValueChanged and
        /// CurrentCellDirtyStateChanged are attached here rather than in the designer code.
        /// </summary>
        public _ControlAroundView()
        {
            InitializeComponent();
            InitializeResources();

            #region 初始化变量
            m_columnAltitudeColumnIndex = m_columnAltitude.Index;
            m_columnHeadingColumnIndex = m_columnHeading.Index;
            m_columnTiltColumnIndex = m_columnTilt.Index;
            m_columnDirectionColumnIndex = m_columnDirection.Index;
            m_dataGridView.CellValueChanged += m_dataGridView_CellValueChanged;
            m_dataGridView.CurrentCellDirtyStateChanged += m_dataGridView_CurrentCellDirtyStateChanged;

            // Clockwise is added first and anticlockwise second; these two strings are the only
            // ones GetDirectionEnumName writes and GetDirectionEnumValue compares against.
            m_columnDirection.Items.Add(RealspaceViewResources.String_Direction_Clockwise);
            m_columnDirection.Items.Add(RealspaceViewResources.String_Direction_Anticlockwise);
            m_nTilt = this.m_dataGridView.Columns.IndexOf(this.m_columnTilt);
            m_nAutitude = this.m_dataGridView.Columns.IndexOf(this.m_columnAltitude);
            m_nHeadding = this.m_dataGridView.Columns.IndexOf(this.m_columnHeading);
            m_nDirection = this.m_dataGridView.Columns.IndexOf(this.m_columnDirection);
            #endregion
        }

        #region Events
        /// <summary>
        /// Replaces the designer placeholder texts with localized strings; each tool button gets
        /// the same string as both its text and its tooltip.
        /// </summary>
        private void InitializeResources()
        {
            //Resources
            m_groupBoxRoundSetting.Text = RealspaceViewResources.String_ControlAroundView_groupBoxRoundSetting;
            m_labelAngularSpeed.Text = RealspaceViewResources.String_ControlAroundView_labelAngularSpeed;
            m_toolStripButtonAdd.Text = Resources.String_ToolBar_Add;
            m_toolStripButtonDelete.Text = Resources.String_ToolBar_Delete;
            m_toolStripButtonSelectAll.Text = Resources.String_ToolBar_SelectAll;
            m_toolStripButtonSelectReverse.Text = RealspaceViewResources.String_ControlAroundView_toolStripButtonSelectReverse;
            m_toolStripButtonMoveUp.Text = Resources.String_ToolBar_MoveUp;
            m_toolStripButtonMoveDown.Text = Resources.String_ToolBar_MoveDown;
            m_toolStripButtonMoveTop.Text = RealspaceViewResources.String_ControlAroundView_toolStripButtonMoveTop;
            m_toolStripButtonMoveBottom.Text = RealspaceViewResources.String_ControlAroundView_toolStripButtonMoveBottom;

            // ToolTip
            m_toolStripButtonAdd.ToolTipText = Resources.String_ToolBar_Add;
            m_toolStripButtonDelete.ToolTipText = Resources.String_ToolBar_Delete;
            m_toolStripButtonSelectAll.ToolTipText = Resources.String_ToolBar_SelectAll;
            m_toolStripButtonSelectReverse.ToolTipText = RealspaceViewResources.String_ControlAroundView_toolStripButtonSelectReverse;
            m_toolStripButtonMoveUp.ToolTipText = Resources.String_ToolBar_MoveUp;
            m_toolStripButtonMoveDown.ToolTipText = Resources.String_ToolBar_MoveDown;
            m_toolStripButtonMoveTop.ToolTipText = RealspaceViewResources.String_ControlAroundView_toolStripButtonMoveTop;
            m_toolStripButtonMoveBottom.ToolTipText = RealspaceViewResources.String_ControlAroundView_toolStripButtonMoveBottom;

            // ColumnHeader
            m_columnIndex.HeaderText = Resources.String_ColumnHeader_Index;
            m_columnAltitude.HeaderText = RealspaceViewResources.String_ControlAroundView_columnAltitude;
            m_columnTilt.HeaderText = RealspaceViewResources.String_ControlAroundView_columnTilt;
            m_columnHeading.HeaderText = RealspaceViewResources.String_ControlAroundView_columnHeading;
            m_columnDirection.HeaderText = RealspaceViewResources.String_ControlAroundView_columnDirection;
        }

        /// <summary>
        /// Commits a pending edit as soon as the cell becomes dirty, so choosing a direction in the
        /// combo box raises CellValueChanged at once instead of when the cell loses focus.
        /// </summary>
        private void m_dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (m_dataGridView.IsCurrentCellDirty)
                m_dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// 得到相机路径旋转方向的枚举值
        /// </summary>
        /// <param name="stringValue">相机路径旋转方向的字符串值</param>
        /// <returns>相机路径旋转方向的枚举值</returns>
        private bool GetDirectionEnumValue(string stringValue)
        {
            bool bClockWise = true;
            if (stringValue == RealspaceViewResources.String_Direction_Anticlockwise)
            {
                bClockWise = false;
            }
            return bClockWise;
        }

        /// <summary>
        /// 得到相机路径旋转方向的字符串值
        /// </summary>
        /// <param name="bClockWise">是否顺时针旋转</param>
        /// <returns>相机路径旋转方向的字符串值</returns>
        private string GetDirectionEnumName(bool bClockWise)
        {
            string stringValue = RealspaceViewResources.String_Direction_Clockwise;
            if (bClockWise == false)
            {
                stringValue = RealspaceViewResources.String_Direction_Anticlockwise;
            }
            return stringValue;
        }

        /// <summary>
        /// 得到按照序号排序的选定行行集合
        /// </summary>
        /// <returns>按照序号排序的选定行行集合</returns>
        private List<DataGridViewRow> GetSortedSelectedRows()
        {
            List<DataGridViewRow> rowList = new List<DataGridViewRow>();

            try
            {
                foreach (DataGridViewRow item in m_dataGridView.SelectedRows)
                {
                    rowList.Add(item);
                }

                rowList.Sort(new RowComparer());
            }
            catch
            {
            }

            return rowList;
        }

        /// <summary>
        /// dataGridView单元格值改变事件处理方法
        /// 检查修改的绕转值是否合法
        /// </summary>
        /// <param name="sender">事件的发送者对象</param>
        /// <param name="e">DataGridView单元格事件参数</param>
        private void m_dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (m_isSetValue == false)
            {
                double altitude;
                double heading;
                double tilt;
                // A rejected value is replaced with the value at the same row index in
                // m_currentStop.RotationItems. That is the list most recently loaded or read
                // through CurrentStop, not the value held before the edit.
                // A row past the end of that list, such as one added since, takes the stop's
                // camera value instead.
                if (e.ColumnIndex == m_nAutitude)
                {
                    try
                    {
                        altitude = Convert.ToDouble(m_dataGridView[e.ColumnIndex, e.RowIndex].Value);
                        if (altitude < 0)
                        {
                            // The restoring write raises CellValueChanged again; the raised flag
                            // makes that nested call return without checking.
                            m_isSetValue = true;
                            m_dataGridView[e.ColumnIndex, e.RowIndex].Value = (e.RowIndex < m_currentStop.RotationItems.Count ? m_currentStop.RotationItems[e.RowIndex].Altitude : m_currentStop.Camera.Altitude).ToString();
                            m_isSetValue = false;
                        }
                    }
                    catch (Exception)
                    {
                        // Reached when the cell text is not a number; the same restore is done as
                        // for a negative altitude.
                        m_isSetValue = true;
                        m_dataGridView[e.ColumnIndex, e.RowIndex].Value = (e.RowIndex < m_currentStop.RotationItems.Count ? m_currentStop.RotationItems[e.RowIndex].Altitude : m_currentStop.Camera.Altitude).ToString();
                        m_isSetValue = false;
                    }
                }
                else if (e.ColumnIndex == m_nDirection)
                {
                }
                else if (e.ColumnIndex == m_nHeadding)
                {
                    try
                    {
                        heading = Convert.ToDouble(m_dataGridView[e.ColumnIndex, e.RowIndex].Value);
                        if (heading < 0 || heading > 360)
                        {
                            m_isSetValue = true;
                            m_dataGridView[e.ColumnIndex, e.RowIndex].Value = (e.RowIndex < m_currentStop.RotationItems.Count ? m_currentStop.RotationItems[e.RowIndex].Heading : m_currentStop.Camera.Heading).ToString();
                            m_isSetValue = false;
                        }
                    }
                    catch (Exception)
                    {
                        m_isSetValue = true;
                        m_dataGridView[e.ColumnIndex, e.RowIndex].Value = (e.RowIndex < m_currentStop.RotationItems.Count ? m_currentStop.RotationItems[e.RowIndex].Heading : m_currentStop.Camera.Heading).ToString();
                        m_isSetValue = false;
                    }
                }
                else if (e.ColumnIndex == m_nTilt)
                {
                    try
                    {
                        tilt = Convert.ToDouble(m_dataGridView[e.ColumnIndex, e.RowIndex].Value);
                        if (tilt < 0 || tilt > 90)
                        {
                            m_isSetValue = true;
                            m_dataGridView[e.ColumnIndex, e.RowIndex].Value = (e.RowIndex < m_currentStop.RotationItems.Count ? m_currentStop.RotationItems[e.RowIndex].Tilt : m_currentStop.Camera.Tilt).ToString();
                            m_isSetValue = false;
                        }
                    }
                    catch (Exception)
                    {
                        m_isSetValue = true;
                        m_dataGridView[e.ColumnIndex, e.RowIndex].Value = (e.RowIndex < m_currentStop.RotationItems.Count ? m_currentStop.RotationItems[e.RowIndex].Tilt : m_currentStop.Camera.Tilt).ToString();
                        m_isSetValue = false;
                    }
                }
            }
        }

        /// <summary>
        /// 工具栏新建按钮单击事件
        /// 添加一行数据
        /// </summary>
        /// <param name="sender">事件的发送者对象</param>
        /// <param name="e">事件参数</param>
        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                m_isSetValue = true;
                if (m_dataGridView.Rows.Count > 0)
                {
                    DataGridViewRow row = m_dataGridView.Rows[m_dataGridView.Rows.Count - 1];

                    AddStopView(
                        Convert.ToDouble(row.Cells[m_columnAltitudeColumnIndex].Value.ToString()),
                        Convert.ToDouble(row.Cells[m_columnHeadingColumnIndex].Value.ToString()),
                        Convert.ToDouble(row.Cells[m_columnTiltColumnIndex].Value.ToString()),
                        GetDirectionEnumValue(row.Cells[m_columnDirectionColumnIndex].Value.ToString()));
                }
                else
                {
                    AddStopView(m_currentStop.Camera.Altitude, m_currentStop.Camera.Heading, m_currentStop.Camera.Tilt, true);
                }

                m_isSetValue = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加绕转行
        /// </summary>
        /// <param name="altitude">海拔高度</param>
        /// <param name="heading">航向角</param>
        /// <param name="tilt">俯仰角</param>
        /// <param name="bClockWise">是否顺时针旋转</param>
        private void AddStopView(double altitude, double heading, double tilt, bool bClockWise)
        {
            int nIndex = m_dataGridView.Rows.Add();
            m_dataGridView.Rows[nIndex].Cells[m_columnIndex.Name].Value = (nIndex + 1).ToString();
            m_dataGridView.Rows[nIndex].Cells[m_columnDirection.Name].Value = GetDirectionEnumName(bClockWise);

            DataGridViewNumbricTextBoxCell altitudeCell = m_dataGridView.Rows[nIndex].Cells[m_columnAltitude.Name] as DataGridViewNumbricTextBoxCell;
            DataGridViewNumbricTextBoxCell headingCell = m_dataGridView.Rows[nIndex].Cells[m_columnHeading.Name] as DataGridViewNumbricTextBoxCell;
            DataGridViewNumbricTextBoxCell tiltCell = m_dataGridView.Rows[nIndex].Cells[m_columnTilt.Name] as DataGridViewNumbricTextBoxCell;

            altitudeCell.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.Double;
            headingCell.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.Double;
            tiltCell.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.Double;
            altitudeCell.Value = altitude;
            headingCell.Value = heading;
            tiltCell.Value = tilt;
        }

        /// <summary>
        /// 工具栏删除按钮单击事件
        /// 删除选中的行
        /// </summary>
        /// <param name="sender">事件的发送者对象</param>
        /// <param name="e">事件参数</param>
        private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dataGridView.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow item in m_dataGridView.SelectedRows)
                    {
                        m_dataGridView.Rows.Remove(item);
                    }

                    RefreshDisplayIndex();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 工具栏全选按钮单击事件
        /// 选中所有行
        /// </summary>
        /// <param name="sender">事件的发送者对象</param>
        /// <param name="e">事件参数</param>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            m_dataGridView.SelectAll();
        }

        /// <summary>
        /// 工具栏反选按钮单击事件
        /// 反转所有行的选中状态
        /// </summary>
        /// <param name="sender">事件的发送者对象</param>
        /// <param name="e">事件参数</param>
        private void m_toolStripButtonSelectReverse_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow item in m_dataGridView.Rows)
                {
                    if (item.Selected)
                    {
                        item.Selected = false;
                    }
                    else
                    {
                        item.Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新列表控件的显示序号的值
        /// </summary>
        private void RefreshDisplayIndex()
        {
            foreach (DataGridViewRow item in m_dataGridView.Rows)
            {
                item.Cells[m_columnIndex.Name].Value = item.Index + 1;
            }
        }

        /// <summary>
        /// 交换两行的内容(行数据)：利用添加空行做中转实现。
        /// </summary>
        /// <param name="rowIndexA">行索引</param>
        /// <param name="rowIndexB">行索引</param>
        private void ChangeRowValue(int rowIndexA, int rowIndexB)
        {
            try
            {
                DataGridViewRow rowA = m_dataGridView.Rows[rowIndexA];
                DataGridViewRow rowB = m_dataGridView.Rows[rowIndexB];
                DataGridViewRow swapRow = m_dataGridView.Rows[m_dataGridView.Rows.Add()];

                int cellCount = rowA.Cells.Count;
                for (int i = 0; i < cellCount; i++)
                {
                    swapRow.Cells[i].Value = rowA.Cells[i].Value;
                    rowA.Cells[i].Value = rowB.Cells[i].Value;
                    rowB.Cells[i].Value = swapRow.Cells[i].Value;
                }

                m_dataGridView.Rows.RemoveAt(m_dataGridView.Rows.GetLastRow(DataGridViewElementStates.None));
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 控制条单击行向上按钮触发事件
        /// </summary>
        /// <param name="sender">事件的发送者对象</param>
        /// <param name="e">控制条单击按钮事件参数</param>
        private void m_toolStripButtonMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                List<DataGridViewRow> rowList = GetSortedSelectedRows();
                int nIndex = -1;
                DataGridViewRow row = null;

                for (int i = 0; i < rowList.Count; i++)
                {
                    nIndex = rowList[i].Index;
                    row = m_dataGridView.Rows[nIndex - 1];
                    m_dataGridView.Rows.RemoveAt(nIndex - 1);
                    m_dataGridView.Rows.Insert(nIndex, row);
                }

                RefreshDisplayIndex();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 控制条单击行向下按钮触发事件
        /// </summary>
        /// <param name="sender">事件的发送者对象</param>
        /// <param name="e">控制条单击按钮事件参数</param>
        private void m_toolStripButtonMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                List<DataGridViewRow> rowList = GetSortedSelectedRows();
                int nIndex = -1;
                DataGridViewRow row = null;

                for (int i = rowList.Count - 1; i > -1; i--)
                {
                    nIndex = rowList[i].Index;
                    row = m_dataGridView.Rows[nIndex + 1];
                    m_dataGridView.Rows.RemoveAt(nIndex + 1);
                    m_dataGridView.Rows.Insert(nIndex, row);
                }

                RefreshDisplayIndex();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 控制条单击行顶部按钮触发事件
        /// </summary>
        /// <param name="sender">事件的发送者对象</param>
        /// <param name="e">控制条单击按钮事件参数</param>
        private void m_toolStripButtonMoveTop_Click(object sender, EventArgs e)
        {
            try
            {
                List<DataGridViewRow> rowList = GetSortedSelectedRows();
                int nIndex = -1;
                DataGridViewRow row = null;

                for (int i = rowList.Count - 1; i > -1; i--)
                {
                    nIndex = rowList[i].Index;
                    row = m_dataGridView.Rows[nIndex];
                    m_dataGridView.Rows.RemoveAt(nIndex);
                    m_dataGridView.Rows.Insert(0, row);
                }

                // index and total advance together, so the test selects exactly the first
                // rowList.Count rows, the moved block, and unselects the rest.
                int index = 0, total = 0;
                while (index < m_dataGridView.Rows.Count)
                {
                    if (total < rowList.Count)
                    {
                        m_dataGridView.Rows[index].Selected = true;
                    }
                    else
                    {
                        m_dataGridView.Rows[index].Selected = false;
                    }

                    index++;
                    total++;
                }

                RefreshDisplayIndex();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 控制条单击行底部按钮触发事件
        /// </summary>
        /// <param name="sender">事件的发送者对象</param>
        /// <param name="e">控制条单击按钮事件参数</param>
        private void m_toolStripButtonBottom_Click(object sender, EventArgs e)
        {
            try
            {
                List<DataGridViewRow> rowList = GetSortedSelectedRows();
                int nIndex = -1;
                DataGridViewRow row = null;

                for (int i = 0; i < rowList.Count; i++)
                {
                    nIndex = rowList[i].Index;
                    row = m_dataGridView.Rows[nIndex];
                    m_dataGridView.Rows.RemoveAt(nIndex);
                    m_dataGridView.Rows.Add(row);
                }

                m_dataGridView.ClearSelection();
                int index = m_dataGridView.Rows.Count - 1, total = 0;
                while (index > -1)
                {
                    if (total < rowList.Count)
                    {
                        m_dataGridView.Rows[index].Selected = true;
                    }
                    else
                    {
                        m_dataGridView.Rows[index].Selected = false;
                    }

                    index--;
                    total++;
                }

                RefreshDisplayIndex();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 列表按键抬起处理函数，按Delete键删除选中行
        /// </summary>
        /// <param name="sender">事件的发送者对象</param>
        /// <param name="e">按键事件参数</param>
        private void m_dataGridView_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    m_toolStripButtonDelete_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Before a numeric cell opens its editor, its DecimalDigits is set to 15, the largest
        /// digit count Math.Round accepts, and a double or float value is rounded to that, e.g.
        /// 0.30000000000000004 becomes 0.3. Cells that are not DataGridViewNumbricTextBoxCell are
        /// left alone.
        /// </summary>
        private void m_dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                DataGridViewNumbricTextBoxCell numericCell = m_dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewNumbricTextBoxCell;
                if (numericCell != null)
                {
                    numericCell.DecimalDigits = 15;

                    if (numericCell.ValueType == typeof(double) || numericCell.ValueType == typeof(float))
                    {
                        numericCell.Value = Math.Round((double)numericCell.Value, numericCell.DecimalDigits);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion Events

        #region Designer
        /// <summary>
        /// Releases the designer component container when disposing, then hands over to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The grid's columns are added in the order index, altitude, heading,
        /// tilt, direction, which fixes the positions the constructor reads. AllowUserToAddRows is
        /// off, so rows come only from AddStopView, and full-row selection makes SelectedRows hold
        /// whole rows for delete and the move buttons. The angular speed box starts at 30 with a
        /// minimum of 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle columnHeadersCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle indexCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle altitudeCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headingCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle tiltCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle directionCellStyle = new DataGridViewCellStyle();
            this.m_dataGridView = new DataGridView();
            this.m_groupBoxRoundSetting = new UIGroupBox();
            this.m_toolStrip = new UIToolStrip(this.components);
            this.m_toolStripButtonAdd = new ToolStripButton();
            this.m_toolStripButtonDelete = new ToolStripButton();
            this.m_toolStripButtonSelectAll = new ToolStripButton();
            this.m_toolStripButtonSelectReverse = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.m_toolStripButtonMoveTop = new ToolStripButton();
            this.m_toolStripButtonMoveUp = new ToolStripButton();
            this.m_toolStripButtonMoveDown = new ToolStripButton();
            this.m_toolStripButtonMoveBottom = new ToolStripButton();
            this.m_textBoxAngularSpeed = new TextBoxNumeric();
            this.m_labelAngularSpeed = new UILabel();
            this.m_columnIndex = new DataGridViewTextBoxColumn();
            this.m_columnAltitude = new DataGridViewNumbricTextBoxColumn();
            this.m_columnHeading = new DataGridViewNumbricTextBoxColumn();
            this.m_columnTilt = new DataGridViewNumbricTextBoxColumn();
            this.m_columnDirection = new DataGridViewComboBoxColumn();
            ((ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.m_groupBoxRoundSetting.SuspendLayout();
            this.m_toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.BackgroundColor = SystemColors.Window;
            this.m_dataGridView.BorderStyle = BorderStyle.Fixed3D;
            columnHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeadersCellStyle.BackColor = SystemColors.Control;
            columnHeadersCellStyle.ForeColor = SystemColors.WindowText;
            columnHeadersCellStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersCellStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            this.m_dataGridView.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.m_columnIndex,
                this.m_columnAltitude,
                this.m_columnHeading,
                this.m_columnTilt,
                this.m_columnDirection});
            this.m_dataGridView.Location = new Point(6, 43);
            this.m_dataGridView.Name = "m_dataGridView";
            rowHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowHeadersCellStyle.BackColor = SystemColors.Control;
            rowHeadersCellStyle.ForeColor = SystemColors.WindowText;
            rowHeadersCellStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeadersCellStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            this.m_dataGridView.RowHeadersDefaultCellStyle = rowHeadersCellStyle;
            this.m_dataGridView.RowHeadersVisible = false;
            rowsCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_dataGridView.RowsDefaultCellStyle = rowsCellStyle;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new Size(448, 164);
            this.m_dataGridView.TabIndex = 1;
            this.m_dataGridView.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.m_dataGridView_CellBeginEdit);
            this.m_dataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.m_dataGridView_CellEndEdit);
            this.m_dataGridView.KeyUp += new KeyEventHandler(this.m_dataGridView_KeyUp);
            // 
            // m_groupBoxRoundSetting
            // 
            this.m_groupBoxRoundSetting.BackColor = Color.Transparent;
            this.m_groupBoxRoundSetting.Controls.Add(this.m_toolStrip);
            this.m_groupBoxRoundSetting.Controls.Add(this.m_textBoxAngularSpeed);
            this.m_groupBoxRoundSetting.Controls.Add(this.m_labelAngularSpeed);
            this.m_groupBoxRoundSetting.Controls.Add(this.m_dataGridView);
            this.m_groupBoxRoundSetting.Dock = DockStyle.Fill;
            this.m_groupBoxRoundSetting.Location = new Point(0, 0);
            this.m_groupBoxRoundSetting.Name = "m_groupBoxRoundSetting";
            this.m_groupBoxRoundSetting.Size = new Size(460, 242);
            this.m_groupBoxRoundSetting.TabIndex = 3;
            this.m_groupBoxRoundSetting.TabStop = false;
            this.m_groupBoxRoundSetting.Text = "RoundSetting";
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.m_toolStrip.Items.AddRange(new ToolStripItem[] {
                this.m_toolStripButtonAdd,
                this.m_toolStripButtonDelete,
                this.m_toolStripButtonSelectAll,
                this.m_toolStripButtonSelectReverse,
                this.toolStripSeparator1,
                this.m_toolStripButtonMoveTop,
                this.m_toolStripButtonMoveUp,
                this.m_toolStripButtonMoveDown,
                this.m_toolStripButtonMoveBottom});
            this.m_toolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.m_toolStrip.Location = new Point(3, 17);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.RenderMode = ToolStripRenderMode.System;
            this.m_toolStrip.Size = new Size(454, 23);
            this.m_toolStrip.TabIndex = 0;
            this.m_toolStrip.Text = "toolStrip";
            // 
            // m_toolStripButtonAdd
            // 
            this.m_toolStripButtonAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdd.Image = Resources.Image_ToolButton_New;
            this.m_toolStripButtonAdd.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
            this.m_toolStripButtonAdd.Size = new Size(23, 20);
            this.m_toolStripButtonAdd.Text = "Add";
            this.m_toolStripButtonAdd.Click += new EventHandler(this.m_toolStripButtonAdd_Click);
            // 
            // m_toolStripButtonDelete
            // 
            this.m_toolStripButtonDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDelete.Image = Resources.Image_ToolButton_Delete;
            this.m_toolStripButtonDelete.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonDelete.Name = "m_toolStripButtonDelete";
            this.m_toolStripButtonDelete.Size = new Size(23, 20);
            this.m_toolStripButtonDelete.Text = "Delete";
            this.m_toolStripButtonDelete.Click += new EventHandler(this.m_toolStripButtonDelete_Click);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = Resources.Image_ToolButton_SelectAll;
            this.m_toolStripButtonSelectAll.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new Size(23, 20);
            this.m_toolStripButtonSelectAll.Text = "SelectAll";
            this.m_toolStripButtonSelectAll.Click += new EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonSelectReverse
            // 
            this.m_toolStripButtonSelectReverse.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectReverse.Image = Resources.Image_ToolButton_SelectInverse;
            this.m_toolStripButtonSelectReverse.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonSelectReverse.Name = "m_toolStripButtonSelectReverse";
            this.m_toolStripButtonSelectReverse.Size = new Size(23, 20);
            this.m_toolStripButtonSelectReverse.Text = "SelectReverse";
            this.m_toolStripButtonSelectReverse.Click += new EventHandler(this.m_toolStripButtonSelectReverse_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 23);
            // 
            // m_toolStripButtonMoveTop
            // 
            this.m_toolStripButtonMoveTop.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMoveTop.Image = Resources.Image_ToolButton_MoveFirst;
            this.m_toolStripButtonMoveTop.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonMoveTop.Name = "m_toolStripButtonMoveTop";
            this.m_toolStripButtonMoveTop.Size = new Size(23, 20);
            this.m_toolStripButtonMoveTop.Text = "MoveTop";
            this.m_toolStripButtonMoveTop.Click += new EventHandler(this.m_toolStripButtonMoveTop_Click);
            // 
            // m_toolStripButtonMoveUp
            // 
            this.m_toolStripButtonMoveUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMoveUp.Image = Resources.Image_ToolButton_MoveUp;
            this.m_toolStripButtonMoveUp.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonMoveUp.Name = "m_toolStripButtonMoveUp";
            this.m_toolStripButtonMoveUp.Size = new Size(23, 20);
            this.m_toolStripButtonMoveUp.Text = "MoveUp";
            this.m_toolStripButtonMoveUp.Click += new EventHandler(this.m_toolStripButtonMoveUp_Click);
            // 
            // m_toolStripButtonMoveDown
            // 
            this.m_toolStripButtonMoveDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMoveDown.Image = Resources.Image_ToolButton_MoveDown;
            this.m_toolStripButtonMoveDown.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonMoveDown.Name = "m_toolStripButtonMoveDown";
            this.m_toolStripButtonMoveDown.Size = new Size(23, 20);
            this.m_toolStripButtonMoveDown.Text = "toolStripButton2";
            this.m_toolStripButtonMoveDown.Click += new EventHandler(this.m_toolStripButtonMoveDown_Click);
            // 
            // m_toolStripButtonMoveBottom
            // 
            this.m_toolStripButtonMoveBottom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMoveBottom.Image = Resources.Image_ToolButton_MoveLast;
            this.m_toolStripButtonMoveBottom.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonMoveBottom.Name = "m_toolStripButtonMoveBottom";
            this.m_toolStripButtonMoveBottom.Size = new Size(23, 20);
            this.m_toolStripButtonMoveBottom.Text = "MoveBottom";
            this.m_toolStripButtonMoveBottom.Click += new EventHandler(this.m_toolStripButtonBottom_Click);
            // 
            // m_textBoxAngularSpeed
            // 
            this.m_textBoxAngularSpeed.DecimalDigits = 6;
            this.m_textBoxAngularSpeed.DefaultText = "30";
            this.m_textBoxAngularSpeed.Location = new Point(229, 213);
            this.m_textBoxAngularSpeed.MinValue = 0D;
            this.m_textBoxAngularSpeed.Name = "m_textBoxAngularSpeed";
            this.m_textBoxAngularSpeed.NeedLimitDecimalDigits = false;
            this.m_textBoxAngularSpeed.Size = new Size(225, 21);
            this.m_textBoxAngularSpeed.TabIndex = 3;
            this.m_textBoxAngularSpeed.Text = "30";
            this.m_textBoxAngularSpeed.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxAngularSpeed.Value = 30D;
            // 
            // m_labelAngularSpeed
            // 
            this.m_labelAngularSpeed.AutoSize = true;
            this.m_labelAngularSpeed.BackColor = Color.Transparent;
            this.m_labelAngularSpeed.Location = new Point(6, 217);
            this.m_labelAngularSpeed.Name = "m_labelAngularSpeed";
            this.m_labelAngularSpeed.Size = new Size(77, 12);
            this.m_labelAngularSpeed.TabIndex = 2;
            this.m_labelAngularSpeed.Text = "AngularSpeed";
            // 
            // m_columnIndex
            // 
            indexCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_columnIndex.DefaultCellStyle = indexCellStyle;
            this.m_columnIndex.HeaderText = "Index";
            this.m_columnIndex.Name = "m_columnIndex";
            this.m_columnIndex.ReadOnly = true;
            this.m_columnIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_columnIndex.Width = 42;
            // 
            // m_columnAltitude
            // 
            altitudeCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_columnAltitude.DefaultCellStyle = altitudeCellStyle;
            this.m_columnAltitude.HeaderText = "Altitude";
            this.m_columnAltitude.Name = "m_columnAltitude";
            this.m_columnAltitude.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_columnAltitude.Width = 140;
            // 
            // m_columnHeading
            // 
            headingCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_columnHeading.DefaultCellStyle = headingCellStyle;
            this.m_columnHeading.HeaderText = "Heading";
            this.m_columnHeading.Name = "m_columnHeading";
            this.m_columnHeading.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnTilt
            // 
            tiltCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_columnTilt.DefaultCellStyle = tiltCellStyle;
            this.m_columnTilt.HeaderText = "Tilt";
            this.m_columnTilt.Name = "m_columnTilt";
            this.m_columnTilt.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_columnTilt.Width = 80;
            // 
            // m_columnDirection
            // 
            this.m_columnDirection.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            directionCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_columnDirection.DefaultCellStyle = directionCellStyle;
            this.m_columnDirection.DisplayStyleForCurrentCellOnly = true;
            this.m_columnDirection.HeaderText = "Direction";
            this.m_columnDirection.Name = "m_columnDirection";
            // 
            // _ControlAroundView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxRoundSetting);
            this.Name = "_ControlAroundView";
            this.Size = new Size(460, 242);
            ((ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.m_groupBoxRoundSetting.ResumeLayout(false);
            this.m_groupBoxRoundSetting.PerformLayout();
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion Designer
    }
}
