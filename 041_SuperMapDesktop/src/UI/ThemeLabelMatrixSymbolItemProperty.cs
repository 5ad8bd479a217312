/*
 * Edits one label matrix symbol cell through a small form: symbol ID field, marker size, marker
 * color and rotation angle. Setting LabelMatrixSymbolCell loads the cell's values into the
 * controls, and setting Layer fills the symbol ID combo with the layer dataset's field names.
 * ChangeJoinFields refills the combo from a recordset instead. Each user edit writes straight into
 * the cell's Style or SymbolIDField and then raises LabelMatrixSymbolCellChanged through
 * TouchCellChanged. The m_needTouchCellChanged flag holds that event back while code, not the
 * user, is filling the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 矩量标签专题图子项属性设置窗体
    /// </summary>
    internal partial class ThemeLabelMatrixSymbolItemProperty : UIUserControl
    {
        #region 内部类 内部事件

        /// <summary>
        /// 矩量标签专题图子项属性设置信息改变返回信息
        /// </summary>
        public class LabelMatrixSymbolCellChangedEventArgs : EventArgs
        {
            /// <summary>
            /// Holds the cell given at construction; TouchCellChanged passes the control's current
            /// cell, so handlers see values already written by the edit.
            /// </summary>
            private LabelMatrixSymbolCell m_labelMatrixSymbolCell;

            public LabelMatrixSymbolCellChangedEventArgs(LabelMatrixSymbolCell labelMatrixSymbolCell)
            {
                this.m_labelMatrixSymbolCell = labelMatrixSymbolCell;
            }

            public LabelMatrixSymbolCell LabelMatrixSymbolCell
            {
                get
                {
                    return this.m_labelMatrixSymbolCell;
                }
            }
        }

        /// <summary>
        /// 矩量标签专题图子项属性设置信息改变委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void LabelMatrixSymbolCellChangedEventHandler(object sender,LabelMatrixSymbolCellChangedEventArgs e);

        /// <summary>
        /// 矩量标签专题图子项属性设置信息改变事件
        /// </summary>
        public event LabelMatrixSymbolCellChangedEventHandler LabelMatrixSymbolCellChanged;

        #endregion 内部类 内部事件

        #region 属性变量

        /// <summary>
        /// 矩量标签专题图子项
        /// </summary>
        private LabelMatrixSymbolCell m_labelMatrixSymbolCell;

        /// <summary>
        /// 矩量标签专题图子项
        /// </summary>
        public LabelMatrixSymbolCell LabelMatrixSymbolCell
        {
            get
            {
                return this.m_labelMatrixSymbolCell;
            }
            set
            {
                // When the new value compares equal to the current cell, the controls are not
                // reloaded.
                if (this.m_labelMatrixSymbolCell != value)
                {
                    this.m_labelMatrixSymbolCell = value;
                    this.RefreshCellInfo();
                }
            }
        }

        /// <summary>
        /// 专题图的图层
        /// </summary>
        private Layer m_layer;
       
        /// <summary>
        /// 专题图的图层
        /// </summary>
        public Layer Layer
        {
            get
            {
                return this.m_layer;
            }
            set
            {
                // Unlike the cell setter, this always refreshes, even when the same layer is set
                // again.
                this.m_layer = value;
                this.RefreshLayerInfo();
            }
        }

        /// <summary>
        /// 是否触发CellChanged
        /// </summary>
        private bool m_needTouchCellChanged = true;

        #endregion 属性变量

        #region 构造函数

        /// <summary>
        /// Besides the designer setup, this hooks focus-loss handlers that put back text the user
        /// has deleted from the size and angle boxes.
        /// </summary>
        public ThemeLabelMatrixSymbolItemProperty()
        {
            this.InitializeComponent();
            this.Load += new EventHandler(this.ThemeLabelMatrixSymbolItemProperty_Load);
            this.m_numericUpDownSymbolSize.TextChanged += new EventHandler(this.m_numericUpDownSymbolSize_TextChanged);
            this.m_numericUpDownSymbolAngle.TextChanged += new EventHandler(this.m_numericUpDownSymbolAngle_TextChanged);
            this.m_numericUpDownSymbolAngle.LostFocus += new EventHandler(this.m_numericUpDownSymbolAngle_LostFocus);
            this.m_numericUpDownSymbolSize.LostFocus += new EventHandler(this.m_numericUpDownSymbolSize_LostFocus);
        }

        #endregion 构造函数

        #region 内部函数

        /// <summary>
        /// 刷新矩量标签专题图子项信息
        /// </summary>
        private void RefreshCellInfo()
        {
            try
            {
                // Each assignment below fires the matching ValueChanged, ColorChanged or
                // TextChanged handler, which writes the value back into the cell; with the flag
                // off, no LabelMatrixSymbolCellChanged is raised for it.
                this.m_needTouchCellChanged = false;

                try
                {
                    // Only MarkerSize.Width is shown; the size handler always writes a square
                    // size, so a non-square MarkerSize becomes square on the first size edit. The
                    // decimal cast throws if the value lies outside the control's Minimum and
                    // Maximum; size and angle are loaded separately so the other fields still load.
                    try
                    {
                        this.m_numericUpDownSymbolSize.Value = (decimal)this.m_labelMatrixSymbolCell.Style.MarkerSize.Width;
                    }
                    catch
                    { }
                    this.m_buttonSymbolColor.Color = this.m_labelMatrixSymbolCell.Style.LineColor;
                    try
                    {
                        this.m_numericUpDownSymbolAngle.Value = (decimal)this.m_labelMatrixSymbolCell.Style.MarkerAngle;
                    }
                    catch
                    { }
                    // Setting Text triggers the combo's TextChanged handler, which assigns this
                    // same field back to the cell.
                    this.m_comboBoxSymbolID.Text = this.m_labelMatrixSymbolCell.SymbolIDField;

                }
                catch
                { }
                
                this.m_needTouchCellChanged = true;

            }
            catch
            { }
        }

        /// <summary>
        /// 刷新专题图图层的字段信息
        /// </summary>
        private void RefreshLayerInfo()
        {
            // Restoring the saved value instead of true keeps suppression in force when a caller
            // had already turned it off.
            bool needTouchCellChanged = this.m_needTouchCellChanged;
            this.m_needTouchCellChanged = false;
            // The text is saved so that the chosen field is shown again after the list is rebuilt,
            // even when that name is not among the new items.
            string oldTextField = this.m_comboBoxSymbolID.Text;
            this.m_comboBoxSymbolID.Items.Clear();

            try
            {
                // If the dataset is not a DatasetVector, or the layer is null, the cast yields
                // null and the next line throws. The catch then leaves the list empty.
                DatasetVector dataset = this.m_layer.Dataset as DatasetVector;
                FieldInfos fieldInfos = dataset.FieldInfos;
                for (int i = 0; i < fieldInfos.Count; i++)
                {
                    this.m_comboBoxSymbolID.Items.Add(fieldInfos[i].Name);
                }
            }
            catch
            { }

            this.m_comboBoxSymbolID.Text = oldTextField;
            this.m_needTouchCellChanged = needTouchCellChanged;
        }

        /// <summary>
        /// 通过专题图所在图层改变矢量文字字段信息
        /// </summary>
        /// <param name="recordset">专题图所在图层关联对象</param>
        public void ChangeJoinFields(Recordset recordset)
        {
            // Events are not suppressed here, so if the text changes while the list is rebuilt,
            // the TextChanged handler updates the cell and raises LabelMatrixSymbolCellChanged.
            // With a null recordset, the list is already cleared when GetFieldInfos throws, and
            // the text is not restored.
            try
            {
                string oldTextField = this.m_comboBoxSymbolID.Text;
                this.m_comboBoxSymbolID.Items.Clear();
                FieldInfos fieldInfos = recordset.GetFieldInfos();
                for (int i = 0; i < fieldInfos.Count; i++)
                {
                    this.m_comboBoxSymbolID.Items.Add(fieldInfos[i].Name);
                }
                this.m_comboBoxSymbolID.Text = oldTextField;
            }
            catch
            { }
        }

        /// <summary>
        /// 触发矩量标签专题图子项属性设置信息改变事件
        /// </summary>
        private void TouchCellChanged()
        {
            // The event is raised only when there are subscribers and no refresh is in progress.
            if (this.LabelMatrixSymbolCellChanged != null && m_needTouchCellChanged)
            {
                this.LabelMatrixSymbolCellChanged(this, new LabelMatrixSymbolCellChangedEventArgs(this.m_labelMatrixSymbolCell));
            }
        }
        #endregion 内部函数

        #region 界面事件相关

        /// <summary>
        /// 图符ID改变触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxSymbolID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // This runs on every text change, including each keystroke, so the cell and
                // listeners are updated while the user types.
                this.m_labelMatrixSymbolCell.SymbolIDField = this.m_comboBoxSymbolID.Text;
                this.TouchCellChanged();
            }
            catch
            { }
        }

        /// <summary>
        /// NumericUpDown lets the user clear its text while Value keeps the last valid number. For
        /// example, with Value 12, clearing the box and tabbing away writes "12" back.
        /// </summary>
        private void m_numericUpDownSymbolSize_LostFocus(object sender, EventArgs e)
        {
            try
            {
                NumericUpDown numericUpDown = sender as NumericUpDown;
                if (numericUpDown.Text.Length == 0)
                {
                    numericUpDown.Text = numericUpDown.Value.ToString();
                }
            }
            catch
            { }
        }

        private void m_numericUpDownSymbolAngle_LostFocus(object sender, EventArgs e)
        {
            try
            {
                NumericUpDown numericUpDown = sender as NumericUpDown;
                if (numericUpDown.Text.Length == 0)
                {
                    numericUpDown.Text = numericUpDown.Value.ToString();
                }
            }
            catch
            { }
        }

        private void m_numericUpDownSymbolSize_TextChanged(object sender, EventArgs e)
        {
        }

        private void m_numericUpDownSymbolAngle_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 图符大小改变触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_numericUpDownSymbolSize_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The designer sets no Maximum on this box, so it keeps the NumericUpDown default
                // range of 0 to 100. For example, a value of 5 stores a 5 by 5 marker size.
                this.m_labelMatrixSymbolCell.Style.MarkerSize = new Size2D((double)this.m_numericUpDownSymbolSize.Value, (double)this.m_numericUpDownSymbolSize.Value);
                this.TouchCellChanged();
            }
            catch
            { }
        }

        /// <summary>
        /// 旋转角度改变触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_numericUpDownSymbolAngle_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The designer limits the angle to 0 through 360, so stored angles stay in that
                // range.
                this.m_labelMatrixSymbolCell.Style.MarkerAngle = (double)this.m_numericUpDownSymbolAngle.Value;
                this.TouchCellChanged();
            }
            catch
            { }
        }

        #endregion 界面事件相关

        private void ThemeLabelMatrixSymbolItemProperty_Load(object sender, EventArgs e)
        {
            try
            {
                // Load is attached in both InitializeComponent and the constructor, so this
                // handler can run more than once. Removing before adding leaves a single
                // ColorChanged subscription, so one color change writes and notifies once.
                m_buttonSymbolColor.ColorChanged -= new EventHandler(m_buttonSymbolColor_ColorChanged);
                m_buttonSymbolColor.ColorChanged += new EventHandler(m_buttonSymbolColor_ColorChanged);
                // These replace the designer's placeholder captions with resource strings.
                m_labelSymbolAngle.Text = CoreResources.String_Label_RotationAngle;
                m_labelSymbolColor.Text = CoreResources.String_Label_SymbolColor;
                m_labelSymbolID.Text = CoreResources.String_Label_SymbolID;
                m_labelSymbolSize.Text = CoreResources.String_Label_SymbolSize;
                m_labelSymbolColorTip.Text = CoreResources.String_Label_ColorSettingTip;
            }
            catch(Exception ex)
            {
                // Failures are reported to the application output instead of being rethrown from
                // the Load event.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            
        }

        void m_buttonSymbolColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                // The marker color is stored in Style.LineColor, the same property RefreshCellInfo
                // reads back into the button.
                this.m_labelMatrixSymbolCell.Style.LineColor = m_buttonSymbolColor.Color;
                this.TouchCellChanged();
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
