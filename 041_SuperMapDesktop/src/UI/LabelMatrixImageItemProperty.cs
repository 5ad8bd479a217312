/*
 * Provides an editing panel that binds one label matrix image cell to its controls, writing each
 * edit straight into the cell and then raising LabelMatrixImageCellChanged with that same cell.
 * Assigning the Layer property fills the image path list with the field names of a vector dataset,
 * and assigning the LabelMatrixImageCell property copies the cell's values into the controls.
 * Control handlers then write back to the cell. Most handlers swallow every exception, so an edit
 * made before a cell is assigned is dropped with no event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 标签矩阵的图片对象属性面板
    /// </summary>
    internal class ThemeLabelMatrixImageItemProperty : UIUserControl
    {
        /// <summary>
        /// The cell being edited; handlers change it in place, so subscribers see the same instance
        /// they may already hold.
        /// </summary>
        LabelMatrixImageCell m_labelMatrixImageCell;
        Layer m_layer;

        private IContainer components = null;
        private NumericUpDown m_numericUpDownImageHeight;
        private UILabel m_labelImagePath;
        private NumericUpDown m_numericUpDownImageAngle;
        private UILabel m_labelImageWidth;
        private NumericUpDown m_numericUpDownImageWidth;
        private UIComboBox m_comboBoxImagePath;
        private UILabel m_labelImageAngle;
        private UILabel m_labelImageHeight;
        private UILabel m_labelUnit;
        private UIComboBox m_comboBoxUnit;
        private UICheckBox m_checkBoxOriginalSize;
        private UIGroupBox m_groupBoxPictureSize;

        public ThemeLabelMatrixImageItemProperty()
        {
            InitializeComponent();
            // Captions are localized on Load rather than in the constructor.
            this.Load += new EventHandler(ThemeLabelMatrixImageItemProperty_Load);

            // 尺寸单位
            m_comboBoxUnit.Items.Clear();
            m_comboBoxUnit.Items.Add(SuperMap.Desktop.Properties.Resources.String_DistanceUnit_Millimeter);
            m_comboBoxUnit.Items.Add(SuperMap.Desktop.Properties.CoreResources.String_GeoCoordination);

            // The spin boxes react to TextChanged, not ValueChanged, so typed digits reach the
            // cell before the control loses focus.
            m_numericUpDownImageWidth.TextChanged += new EventHandler(m_numericUpDownImageWidth_TextChanged);
            m_numericUpDownImageHeight.TextChanged += new EventHandler(m_numericUpDownImageHeight_TextChanged);
            m_numericUpDownImageAngle.TextChanged += new EventHandler(m_numericUpDownImageAngle_TextChanged);
        }

        #region 事件
        private void m_numericUpDownImageAngle_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An emptied box is refilled with its current Value; that assignment raises
                // TextChanged again, and the second pass finds text and continues.
                if (m_numericUpDownImageAngle.Text.Length == 0)
                {
                    m_numericUpDownImageAngle.Text = m_numericUpDownImageAngle.Value.ToString();
                }
                // Rotation is copied from Value, so it stays within the box's Minimum..Maximum
                // range.
                m_labelMatrixImageCell.Rotation = (double)m_numericUpDownImageAngle.Value;
                if (LabelMatrixImageCellChanged != null)
                {
                    LabelMatrixImageCellChanged(this, new LabelMatrixImageCellChangedEventArgs(m_labelMatrixImageCell));
                }
            }
            catch
            {
            }
        }

        private void m_numericUpDownImageHeight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_numericUpDownImageHeight.Text.Length == 0)
                {
                    m_numericUpDownImageHeight.Text = m_numericUpDownImageHeight.Value.ToString();
                }
                // Height is written even while the original-size box is checked, because the spin
                // box is disabled then and cannot be edited.
                m_labelMatrixImageCell.Height = (double)m_numericUpDownImageHeight.Value;
                if (LabelMatrixImageCellChanged != null)
                {
                    LabelMatrixImageCellChanged(this, new LabelMatrixImageCellChangedEventArgs(m_labelMatrixImageCell));
                }
            }
            catch
            {
            }
        }

        private void m_numericUpDownImageWidth_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_numericUpDownImageWidth.Text.Length == 0)
                {
                    m_numericUpDownImageWidth.Text = m_numericUpDownImageWidth.Value.ToString();
                }
                m_labelMatrixImageCell.Width = (double)m_numericUpDownImageWidth.Value;
                if (LabelMatrixImageCellChanged != null)
                {
                    LabelMatrixImageCellChanged(this, new LabelMatrixImageCellChangedEventArgs(m_labelMatrixImageCell));
                }
            }
            catch
            {
            }
        }

        private void ThemeLabelMatrixImageItemProperty_Load(object sender, EventArgs e)
        {
            // Replaces the designer's English placeholder captions with resource strings.
            ProcessUIString();
        }

        private void ProcessUIString()
        {
            try
            {
                m_checkBoxOriginalSize.Text = SuperMap.Desktop.Properties.CoreResources.String_ThemeLabelMatrixImageItemProperty_CheckBoxOriginalSize;
                m_labelImageAngle.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_RotationAngle;

                m_labelImageHeight.Text =SuperMap.Desktop.Properties.CoreResources.String_Label_ImageHeight;

                m_labelImagePath.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_ImagePath;

                m_labelImageWidth.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_ImageWidth;
                m_labelUnit.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_SizeUnit;
            }
            catch (Exception ex)
            {
                // A missing resource string is reported to the application output, and the
                // remaining captions keep their designer text.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }



        #endregion

        #region 属性
        /// <summary>
        /// Setting the cell refreshes the controls, and those control updates can fire the change
        /// handlers, so subscribers may receive LabelMatrixImageCellChanged during the assignment
        /// itself.
        /// </summary>
        public LabelMatrixImageCell LabelMatrixImageCell
        {
            get
            {
                return m_labelMatrixImageCell;
            }
            set
            {
                m_labelMatrixImageCell = value;
                RefreshCellInfo();
            }
        }

        /// <summary>
        /// Setting the layer rebuilds only the image path candidates; it does not touch the cell.
        /// </summary>
        public Layer Layer
        {
            get
            {
                return m_layer;
            }
            set
            {
                m_layer = value;
                RefreshLayerInfo();
            }
        }
        #endregion

        #region 数据刷新
        /// <summary>
        /// 刷新矩阵对象信息
        /// </summary>
        private void RefreshCellInfo()
        {
            if (m_labelMatrixImageCell != null)
            {
                // Assigning Text raises the path combo's TextChanged, which writes the same field
                // back to the cell.
                m_comboBoxImagePath.Text = m_labelMatrixImageCell.PathField;
                // The assignment throws if the value lies outside the control's Minimum..Maximum,
                // so each range is first widened to take the cell's value.
                m_numericUpDownImageWidth.Maximum = Math.Max(m_numericUpDownImageWidth.Maximum, (decimal)m_labelMatrixImageCell.Width);
                m_numericUpDownImageWidth.Value = (decimal)m_labelMatrixImageCell.Width;
                m_numericUpDownImageHeight.Maximum = Math.Max(m_numericUpDownImageHeight.Maximum, (decimal)m_labelMatrixImageCell.Height);
                m_numericUpDownImageHeight.Value = (decimal)m_labelMatrixImageCell.Height;
                // The angle range is stretched in both directions, because the designer sets
                // 0..360. For example, a rotation of -30 lowers Minimum to -30, and 400 raises
                // Maximum to 400.
                m_numericUpDownImageAngle.Minimum = Math.Min(m_numericUpDownImageAngle.Minimum, (decimal)m_labelMatrixImageCell.Rotation);
                m_numericUpDownImageAngle.Maximum = Math.Max(m_numericUpDownImageAngle.Maximum, (decimal)m_labelMatrixImageCell.Rotation);
                m_numericUpDownImageAngle.Value = (decimal)m_labelMatrixImageCell.Rotation;
                // Selecting an index raises SelectedIndexChanged when the index changes, which
                // writes IsSizeFixed back with its current value.
                m_comboBoxUnit.SelectedIndex = m_labelMatrixImageCell.IsSizeFixed ? 0 : 1;
                // Width and height are loaded before this line, so if the checkbox flips to
                // unchecked, its handler copies back the cell's own size instead of stale values.
                // If it flips to checked, the handler zeroes both sizes and disables the boxes.
                m_checkBoxOriginalSize.Checked = m_labelMatrixImageCell.Height == 0 || m_labelMatrixImageCell.Width == 0;
            }
        }
        /// <summary>
        /// 刷新图层信息
        /// </summary>
        private void RefreshLayerInfo()
        {
            // The list is cleared first, so a null layer or a non-vector dataset leaves the list
            // empty.
            m_comboBoxImagePath.Items.Clear();
            try
            {
                if (m_layer != null && m_layer.Dataset != null && m_layer.Dataset is DatasetVector)
                {
                    DatasetVector vector = m_layer.Dataset as DatasetVector;
                    FieldInfos infos = vector.FieldInfos;
                    // Each field of the vector dataset is offered by name, whatever its type.
                    for (int i = 0; i < infos.Count; i++)
                    {
                        m_comboBoxImagePath.Items.Add(infos[i].Name);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion




        private void m_comboBoxImagePath_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every keystroke in the combo becomes the cell's path field, including partial or
                // unlisted names.
                m_labelMatrixImageCell.PathField = m_comboBoxImagePath.Text;
                if (LabelMatrixImageCellChanged != null)
                {
                    LabelMatrixImageCellChanged(this, new LabelMatrixImageCellChangedEventArgs(m_labelMatrixImageCell));
                }
            }
            catch
            {
            }
        }

        private void m_checkBoxImageFixed_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (LabelMatrixImageCellChanged != null)
                {
                    LabelMatrixImageCellChanged(this, new LabelMatrixImageCellChangedEventArgs(m_labelMatrixImageCell));
                }
            }
            catch
            {
            }
        }

        private void m_checkBoxOriginalSize_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Zero width and height mark original size, the same test the refresh uses to
                // check this box.
                if (m_checkBoxOriginalSize.Checked)
                {
                    m_labelMatrixImageCell.Height = 0D;
                    m_labelMatrixImageCell.Width = 0D;
                    m_numericUpDownImageHeight.Enabled = false;
                    m_numericUpDownImageWidth.Enabled = false;
                }
                else
                {
                    // Unchecking restores the size from the spin boxes, which kept their last
                    // values while disabled.
                    m_labelMatrixImageCell.Width = (double)m_numericUpDownImageWidth.Value;
                    m_labelMatrixImageCell.Height = (double)m_numericUpDownImageHeight.Value;
                    m_numericUpDownImageHeight.Enabled = true;
                    m_numericUpDownImageWidth.Enabled = true;
                }

                if (LabelMatrixImageCellChanged != null)
                {
                    LabelMatrixImageCellChanged(this, new LabelMatrixImageCellChangedEventArgs(m_labelMatrixImageCell));
                }
            }
            catch
            {
            }
        }

        private void m_comboBoxUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 (millimetre) sets IsSizeFixed to true, and index 1 (geographic units)
                // sets it to false.
                m_labelMatrixImageCell.IsSizeFixed = m_comboBoxUnit.SelectedIndex == 0;
                if (LabelMatrixImageCellChanged != null)
                {
                    LabelMatrixImageCellChanged(this, new LabelMatrixImageCellChangedEventArgs(m_labelMatrixImageCell));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Raised after each successful edit with the edited cell; nothing is raised when a
        /// handler's exception is swallowed.
        /// </summary>
        public event LabelMatrixImageCellChangedEventHandler LabelMatrixImageCellChanged;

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
        /// Designer layout. It wires the path combo, unit combo and checkbox handlers, while the
        /// constructor wires the spin boxes. It also sets the angle range to 0..360, which the
        /// refresh may widen.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_numericUpDownImageHeight = new NumericUpDown();
            this.m_labelImagePath = new UILabel();
            this.m_numericUpDownImageAngle = new NumericUpDown();
            this.m_labelImageWidth = new UILabel();
            this.m_numericUpDownImageWidth = new NumericUpDown();
            this.m_comboBoxImagePath = new UIComboBox();
            this.m_labelImageAngle = new UILabel();
            this.m_labelImageHeight = new UILabel();
            this.m_labelUnit = new UILabel();
            this.m_comboBoxUnit = new UIComboBox();
            this.m_checkBoxOriginalSize = new UICheckBox();
            this.m_groupBoxPictureSize = new UIGroupBox();
            ((ISupportInitialize)(this.m_numericUpDownImageHeight)).BeginInit();
            ((ISupportInitialize)(this.m_numericUpDownImageAngle)).BeginInit();
            ((ISupportInitialize)(this.m_numericUpDownImageWidth)).BeginInit();
            this.m_groupBoxPictureSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_numericUpDownImageHeight
            // 
            this.m_numericUpDownImageHeight.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_numericUpDownImageHeight.Location = new Point(89, 48);
            this.m_numericUpDownImageHeight.Name = "m_numericUpDownImageHeight";
            this.m_numericUpDownImageHeight.Size = new Size(256, 21);
            this.m_numericUpDownImageHeight.TabIndex = 4;
            // 
            // m_labelImagePath
            // 
            this.m_labelImagePath.AutoSize = true;
            this.m_labelImagePath.BackColor = Color.Transparent;
            this.m_labelImagePath.Location = new Point(6, 7);
            this.m_labelImagePath.Name = "m_labelImagePath";
            this.m_labelImagePath.Size = new Size(65, 12);
            this.m_labelImagePath.TabIndex = 0;
            this.m_labelImagePath.Text = "ImagePath:";
            // 
            // m_numericUpDownImageAngle
            // 
            this.m_numericUpDownImageAngle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_numericUpDownImageAngle.Location = new Point(95, 55);
            this.m_numericUpDownImageAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.m_numericUpDownImageAngle.Name = "m_numericUpDownImageAngle";
            this.m_numericUpDownImageAngle.Size = new Size(262, 21);
            this.m_numericUpDownImageAngle.TabIndex = 5;
            // 
            // m_labelImageWidth
            // 
            this.m_labelImageWidth.AutoSize = true;
            this.m_labelImageWidth.BackColor = Color.Transparent;
            this.m_labelImageWidth.Location = new Point(6, 26);
            this.m_labelImageWidth.Name = "m_labelImageWidth";
            this.m_labelImageWidth.Size = new Size(71, 12);
            this.m_labelImageWidth.TabIndex = 1;
            this.m_labelImageWidth.Text = "ImageWidth:";
            // 
            // m_numericUpDownImageWidth
            // 
            this.m_numericUpDownImageWidth.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_numericUpDownImageWidth.Location = new Point(89, 24);
            this.m_numericUpDownImageWidth.Name = "m_numericUpDownImageWidth";
            this.m_numericUpDownImageWidth.Size = new Size(256, 21);
            this.m_numericUpDownImageWidth.TabIndex = 2;
            // 
            // m_comboBoxImagePath
            // 
            this.m_comboBoxImagePath.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_comboBoxImagePath.BackColor = SystemColors.Control;
            this.m_comboBoxImagePath.FormattingEnabled = true;
            this.m_comboBoxImagePath.Location = new Point(95, 4);
            this.m_comboBoxImagePath.Name = "m_comboBoxImagePath";
            this.m_comboBoxImagePath.Size = new Size(262, 20);
            this.m_comboBoxImagePath.TabIndex = 1;
            this.m_comboBoxImagePath.TextChanged += new EventHandler(this.m_comboBoxImagePath_TextChanged);
            // 
            // m_labelImageAngle
            // 
            this.m_labelImageAngle.AutoSize = true;
            this.m_labelImageAngle.BackColor = Color.Transparent;
            this.m_labelImageAngle.Location = new Point(6, 56);
            this.m_labelImageAngle.Name = "m_labelImageAngle";
            this.m_labelImageAngle.Size = new Size(71, 12);
            this.m_labelImageAngle.TabIndex = 4;
            this.m_labelImageAngle.Text = "ImageAngle:";
            // 
            // m_labelImageHeight
            // 
            this.m_labelImageHeight.AutoSize = true;
            this.m_labelImageHeight.BackColor = Color.Transparent;
            this.m_labelImageHeight.Location = new Point(6, 50);
            this.m_labelImageHeight.Name = "m_labelImageHeight";
            this.m_labelImageHeight.Size = new Size(77, 12);
            this.m_labelImageHeight.TabIndex = 3;
            this.m_labelImageHeight.Text = "ImageHeight:";
            // 
            // m_labelUnit
            // 
            this.m_labelUnit.AutoSize = true;
            this.m_labelUnit.BackColor = Color.Transparent;
            this.m_labelUnit.Location = new Point(6, 32);
            this.m_labelUnit.Name = "m_labelUnit";
            this.m_labelUnit.Size = new Size(59, 12);
            this.m_labelUnit.TabIndex = 2;
            this.m_labelUnit.Text = "SizeUnit:";
            // 
            // m_comboBoxUnit
            // 
            this.m_comboBoxUnit.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_comboBoxUnit.BackColor = SystemColors.Control;
            this.m_comboBoxUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxUnit.FormattingEnabled = true;
            this.m_comboBoxUnit.Location = new Point(95, 29);
            this.m_comboBoxUnit.Name = "m_comboBoxUnit";
            this.m_comboBoxUnit.Size = new Size(262, 20);
            this.m_comboBoxUnit.TabIndex = 3;
            this.m_comboBoxUnit.SelectedIndexChanged += new EventHandler(this.m_comboBoxUnit_SelectedIndexChanged);
            // 
            // m_checkBoxOriginalSize
            // 
            this.m_checkBoxOriginalSize.AutoSize = true;
            this.m_checkBoxOriginalSize.BackColor = Color.Transparent;
            this.m_checkBoxOriginalSize.Location = new Point(11, 80);
            this.m_checkBoxOriginalSize.Name = "m_checkBoxOriginalSize";
            this.m_checkBoxOriginalSize.Size = new Size(96, 16);
            this.m_checkBoxOriginalSize.TabIndex = 0;
            this.m_checkBoxOriginalSize.Text = "OriginalSize";
            this.m_checkBoxOriginalSize.UseVisualStyleBackColor = true;
            this.m_checkBoxOriginalSize.CheckedChanged += new EventHandler(this.m_checkBoxOriginalSize_CheckedChanged);
            // 
            // m_groupBoxPictureSize
            // 
            this.m_groupBoxPictureSize.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_groupBoxPictureSize.BackColor = Color.Transparent;
            this.m_groupBoxPictureSize.Controls.Add(this.m_numericUpDownImageWidth);
            this.m_groupBoxPictureSize.Controls.Add(this.m_numericUpDownImageHeight);
            this.m_groupBoxPictureSize.Controls.Add(this.m_labelImageHeight);
            this.m_groupBoxPictureSize.Controls.Add(this.m_labelImageWidth);
            this.m_groupBoxPictureSize.Location = new Point(6, 78);
            this.m_groupBoxPictureSize.Name = "m_groupBoxPictureSize";
            this.m_groupBoxPictureSize.Size = new Size(351, 77);
            this.m_groupBoxPictureSize.TabIndex = 6;
            this.m_groupBoxPictureSize.TabStop = false;
            // 
            // ThemeLabelMatrixImageItemProperty
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.m_checkBoxOriginalSize);
            this.Controls.Add(this.m_groupBoxPictureSize);
            this.Controls.Add(this.m_comboBoxUnit);
            this.Controls.Add(this.m_labelImagePath);
            this.Controls.Add(this.m_numericUpDownImageAngle);
            this.Controls.Add(this.m_labelUnit);
            this.Controls.Add(this.m_comboBoxImagePath);
            this.Controls.Add(this.m_labelImageAngle);
            this.Name = "ThemeLabelMatrixImageItemProperty";
            this.Size = new Size(361, 162);
            ((ISupportInitialize)(this.m_numericUpDownImageHeight)).EndInit();
            ((ISupportInitialize)(this.m_numericUpDownImageAngle)).EndInit();
            ((ISupportInitialize)(this.m_numericUpDownImageWidth)).EndInit();
            this.m_groupBoxPictureSize.ResumeLayout(false);
            this.m_groupBoxPictureSize.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    /// <summary>
    /// 表示标签矩阵对象改变的事件类
    /// </summary>
    internal class LabelMatrixImageCellChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the reference passed in, so handlers receive the panel's live cell.
        /// </summary>
        LabelMatrixImageCell m_labelMatrixImageCell;
        /// <summary>
        /// 根据标签矩阵对象创建事件类的构造函数
        /// </summary>
        /// <param name="labelMatrixImageCell">标签矩阵图片对象</param>
        public LabelMatrixImageCellChangedEventArgs(LabelMatrixImageCell labelMatrixImageCell)
        {
            m_labelMatrixImageCell = labelMatrixImageCell;
        }
        /// <summary>
        /// 标签矩阵图片对象
        /// </summary>
        public LabelMatrixImageCell LabelMatrixImageCell
        {
            get
            {
                return m_labelMatrixImageCell;
            }
        }
    }
}
