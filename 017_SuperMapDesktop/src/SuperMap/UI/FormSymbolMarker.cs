/*
 * Dialog for picking a marker symbol and editing its color, size, rotation and transparency, built
 * on FormSymbolBase, whose list, search box and preview it repositions. The GeoStyle setter loads
 * a style into the input controls. Each control's ValueChanged handler writes its value back into
 * GeoStyle and invalidates the preview panel so it redraws. The preview draws with a separate
 * fixed-size style at one point in the panel's center. Only marker symbol libraries are accepted.
 */
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop;

namespace SuperMap.UI
{
    /// <summary>
    /// 复合标记符号对话框。
    /// </summary>
    public class FormSymbolMarker : FormSymbolBase
    {
        #region 定义变量
        private UIGroupBox m_groupBoxSet;
        private UILabel m_labelColor;
        private UILabel m_labelAngle;
        private UILabel m_labelMarkerSize;
        private SuperMap.Desktop.UI.ColorButton m_colorButton;
        private UILabel m_labdegree;
        private UILabel label1;
        private System.Windows.Forms.NumericUpDown m_numericUpDownMarkerSize;
        private System.Windows.Forms.NumericUpDown m_numricUpDoenTransparentRate;
        private UILabel label5;
        private System.Windows.Forms.NumericUpDown m_numericUpDownAngle;
        private UILabel m_labelTransparentRate;
        /// <summary>
        /// Returned by PictureGeoStyle for the preview; the constructor gives it a 20 by 20 marker
        /// size, and none of the editing handlers change it.
        /// </summary>
        private GeoStyle m_picStyle;//保存Style，方便Panel上预览图片

        #endregion

        #region 窗口初始化
        /// <summary>
        /// Builds the settings group and resizes the base controls. The angle box spans -3590 to
        /// 3590 in tenths of a degree (±359.0), and marker size spans 1 to 10000. Each box's
        /// ValueChanged and the color button's ColorChanged are wired to the handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxSet = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_numricUpDoenTransparentRate = new System.Windows.Forms.NumericUpDown();
            this.label5 = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTransparentRate = new SuperMap.Desktop.UI.UILabel();
            this.m_labdegree = new SuperMap.Desktop.UI.UILabel();
            this.label1 = new SuperMap.Desktop.UI.UILabel();
            this.m_colorButton = new SuperMap.Desktop.UI.ColorButton();
            this.m_labelColor = new SuperMap.Desktop.UI.UILabel();
            this.m_labelAngle = new SuperMap.Desktop.UI.UILabel();
            this.m_numericUpDownAngle = new System.Windows.Forms.NumericUpDown();
            this.m_labelMarkerSize = new SuperMap.Desktop.UI.UILabel();
            this.m_numericUpDownMarkerSize = new System.Windows.Forms.NumericUpDown();
            this.m_findBox.SuspendLayout();
            this.m_groupBoxSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numricUpDoenTransparentRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownMarkerSize)).BeginInit();
            this.SuspendLayout();
            // 
            // m_listViewSymbol
            //             
            this.m_listViewSymbol.Size = new System.Drawing.Size(366, 381);
            // 
            // m_findBox
            //
            this.m_findBox.Location = new System.Drawing.Point(384, 12);
            this.m_findBox.Size = new System.Drawing.Size(240, 116);
            // 
            // m_groupBoxPreview
            //
            this.m_groupBoxPreview.Location = new System.Drawing.Point(384, 133);
            this.m_groupBoxPreview.Size = new System.Drawing.Size(240, 136);
            // 
            // m_buttonOK
            //
            this.m_buttonOK.Location = new System.Drawing.Point(469, 434);
            this.m_btnCancel.Location = new System.Drawing.Point(557, 434);           
            // 
            // m_textBoxInformation
            //
            this.m_textBoxInformation.Location = new System.Drawing.Point(101, 78);
            this.m_textBoxInformation.Size = new System.Drawing.Size(121, 21);
            // 
            // m_comboBoxName
            //


            this.m_comboBoxName.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxName.Location = new System.Drawing.Point(99, 47);
            this.m_comboBoxName.Size = new System.Drawing.Size(123, 20);
            // 
            // m_comboBoxCode
            // 

            this.m_comboBoxCode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxCode.Location = new System.Drawing.Point(99, 20);
            this.m_comboBoxCode.Size = new System.Drawing.Size(123, 20);

            // 
            // m_groupBoxSet
            // 
            this.m_groupBoxSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSet.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSet.Controls.Add(this.m_numricUpDoenTransparentRate);
            this.m_groupBoxSet.Controls.Add(this.label5);
            this.m_groupBoxSet.Controls.Add(this.m_labelTransparentRate);
            this.m_groupBoxSet.Controls.Add(this.m_labdegree);
            this.m_groupBoxSet.Controls.Add(this.label1);
            this.m_groupBoxSet.Controls.Add(this.m_colorButton);
            this.m_groupBoxSet.Controls.Add(this.m_labelColor);
            this.m_groupBoxSet.Controls.Add(this.m_labelAngle);
            this.m_groupBoxSet.Controls.Add(this.m_numericUpDownAngle);
            this.m_groupBoxSet.Controls.Add(this.m_labelMarkerSize);
            this.m_groupBoxSet.Controls.Add(this.m_numericUpDownMarkerSize);
            this.m_groupBoxSet.Location = new System.Drawing.Point(384, 275);
            this.m_groupBoxSet.Name = "m_groupBoxSet";
            this.m_groupBoxSet.Size = new System.Drawing.Size(240, 142);
            this.m_groupBoxSet.TabIndex = 19;
            this.m_groupBoxSet.TabStop = false;
            this.m_groupBoxSet.Text = "set";
            // 
            // m_numricUpDoenTransparentRate
            // 
            this.m_numricUpDoenTransparentRate.Location = new System.Drawing.Point(101, 99);
            this.m_numricUpDoenTransparentRate.Name = "m_numricUpDoenTransparentRate";
            this.m_numricUpDoenTransparentRate.Size = new System.Drawing.Size(92, 21);
            this.m_numricUpDoenTransparentRate.TabIndex = 20;
            this.m_numricUpDoenTransparentRate.ValueChanged += new System.EventHandler(this.OpRatenum_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(211, 101);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "%";
            // 
            // m_labelTransparentRate
            // 
            this.m_labelTransparentRate.AutoSize = true;
            this.m_labelTransparentRate.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTransparentRate.Location = new System.Drawing.Point(6, 101);
            this.m_labelTransparentRate.Name = "m_labelTransparentRate";
            this.m_labelTransparentRate.Size = new System.Drawing.Size(95, 12);
            this.m_labelTransparentRate.TabIndex = 11;
            this.m_labelTransparentRate.Text = "TransparentRate";
            // 
            // m_labdegree
            // 
            this.m_labdegree.AutoSize = true;
            this.m_labdegree.BackColor = System.Drawing.Color.Transparent;
            this.m_labdegree.Location = new System.Drawing.Point(202, 77);
            this.m_labdegree.Name = "m_labdegree";
            this.m_labdegree.Size = new System.Drawing.Size(23, 12);
            this.m_labdegree.TabIndex = 10;
            this.m_labdegree.Text = "0.1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(199, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "0.1mm";
            // 
            // m_colorButton
            // 
            this.m_colorButton.Color = System.Drawing.Color.Transparent;
            this.m_colorButton.Location = new System.Drawing.Point(101, 16);
            this.m_colorButton.Name = "m_colorButton";
            this.m_colorButton.Size = new System.Drawing.Size(92, 23);
            this.m_colorButton.TabIndex = 12;
            this.m_colorButton.UseVisualStyleBackColor = true;
            this.m_colorButton.ColorChanged += new System.EventHandler(this.ColorBtn_Changed);
            // 
            // m_labelColor
            // 
            this.m_labelColor.AutoSize = true;
            this.m_labelColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelColor.Location = new System.Drawing.Point(7, 21);
            this.m_labelColor.Name = "m_labelColor";
            this.m_labelColor.Size = new System.Drawing.Size(35, 12);
            this.m_labelColor.TabIndex = 11;
            this.m_labelColor.Text = "color";
            // 
            // m_labelAngle
            // 
            this.m_labelAngle.AutoSize = true;
            this.m_labelAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAngle.Location = new System.Drawing.Point(8, 77);
            this.m_labelAngle.Name = "m_labelAngle";
            this.m_labelAngle.Size = new System.Drawing.Size(35, 12);
            this.m_labelAngle.TabIndex = 17;
            this.m_labelAngle.Text = "Angle";
            // 
            // m_numericUpDownAngle
            // 
            this.m_numericUpDownAngle.Location = new System.Drawing.Point(101, 72);
            this.m_numericUpDownAngle.Maximum = new decimal(new int[] {
            3590,
            0,
            0,
            0});
            this.m_numericUpDownAngle.Minimum = new decimal(new int[] {
            3590,
            0,
            0,
            -2147483648});
            this.m_numericUpDownAngle.Name = "m_numericUpDownAngle";
            this.m_numericUpDownAngle.Size = new System.Drawing.Size(92, 21);
            this.m_numericUpDownAngle.TabIndex = 18;
            this.m_numericUpDownAngle.ValueChanged += new System.EventHandler(this.AngleBox_ValueChanged);
            // 
            // m_labelMarkerSize
            // 
            this.m_labelMarkerSize.AutoSize = true;
            this.m_labelMarkerSize.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerSize.Location = new System.Drawing.Point(8, 50);
            this.m_labelMarkerSize.Name = "m_labelMarkerSize";
            this.m_labelMarkerSize.Size = new System.Drawing.Size(65, 12);
            this.m_labelMarkerSize.TabIndex = 13;
            this.m_labelMarkerSize.Text = "MarkerSize";
            // 
            // m_numericUpDownMarkerSize
            // 
            this.m_numericUpDownMarkerSize.Location = new System.Drawing.Point(101, 45);
            this.m_numericUpDownMarkerSize.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.m_numericUpDownMarkerSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numericUpDownMarkerSize.Name = "m_numericUpDownMarkerSize";
            this.m_numericUpDownMarkerSize.Size = new System.Drawing.Size(92, 21);
            this.m_numericUpDownMarkerSize.TabIndex = 14;
            this.m_numericUpDownMarkerSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numericUpDownMarkerSize.ValueChanged += new System.EventHandler(this.MarkerSizeBox_ValueChanged);
            // 
            // FormSymbolMarker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(638, 476);
            this.Controls.Add(this.m_groupBoxSet);
            this.MinimumSize = new System.Drawing.Size(600, 503);
            this.Name = "FormSymbolMarker";
            this.Controls.SetChildIndex(this.m_labelFindRegion, 0);
            this.Controls.SetChildIndex(this.m_listViewSymbol, 0);
            this.Controls.SetChildIndex(this.m_findBox, 0);
            this.Controls.SetChildIndex(this.m_groupBoxPreview, 0);
            this.Controls.SetChildIndex(this.m_buttonOK, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.btnUp, 0);
            this.Controls.SetChildIndex(this.m_groupBoxSet, 0);            
            this.m_findBox.ResumeLayout(false);
            this.m_findBox.PerformLayout();
            this.m_groupBoxSet.ResumeLayout(false);
            this.m_groupBoxSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numricUpDoenTransparentRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownMarkerSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 复合标记符号表窗口
        /// </summary>
        public FormSymbolMarker()
        {
            try
            {
                InitializeComponent();
                this.Text = MapViewResources.String_FormSymbolMarkerSelect;//符号表
                this.m_labelColor.Text = MapViewResources.String_FormSymbolMarkerColor;
                this.m_labelMarkerSize.Text = MapViewResources.String_FormSymbolSize;
                this.m_labelAngle.Text = MapViewResources.String_FormSymbolRotation;
                // Appends the unit to the existing "0.1" text instead of replacing it.
                this.m_labdegree.Text += MapViewResources.String_FormSymbolDegree;
                this.m_labelTransparentRate.Text = CoreResources.String_Label_OpaqueRate;
                this.m_groupBoxSet.Text = MapViewResources.String_FormSymbolSet;
                this.GeoStyle.FillBackOpaque = false;
                // The preview style is separate from GeoStyle, so the size edited by the user does
                // not change how large the preview samples are drawn.
                m_picStyle = new GeoStyle();
                m_picStyle.MarkerSize = new Size2D(20, 20);
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 公共属性

        /// <summary>
        /// 复合标记符号的GeoStyle
        /// </summary>
        public override GeoStyle GeoStyle
        {
            get
            {
                return base.GeoStyle;
            }
            set
            {
                try
                {
                    GeoStyle value1 = value;
                    // The base style is replaced first because assigning control values below
                    // fires the ValueChanged handlers, which write into GeoStyle; those writes
                    // must land on the new style.
                    base.GeoStyle = value1;
                    SymbolIDBox.Text = Convert.ToString(value1.MarkerSymbolID);
                    this.m_colorButton.Color = value1.LineColor;
                    // The width is rounded to an integer and fed back by
                    // MarkerSizeBox_ValueChanged, so a width of 5.4 becomes a 5 by 5 marker. A
                    // value outside 1 to 10000 makes the NumericUpDown throw, and the later fields
                    // are then skipped.
                    this.m_numericUpDownMarkerSize.Value = Convert.ToInt32(value1.MarkerSize.Width);
                    // Stored in tenths of a degree: 45.3 becomes 453, and the handler divides it
                    // back to 45.3.
                    this.m_numericUpDownAngle.Value = Convert.ToInt32(value1.MarkerAngle * 10);
                    // Runs after the handlers have rewritten the style, so the flag is always
                    // false on the style this setter leaves.
                    GeoStyle.FillBackOpaque = false;
                }
                catch (Exception ex)
                {
                    SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 填充符号库到combolistbox里面
        /// </summary>
        public override SymbolLibrary SymbolLibrary
        {
            get
            {
                return base.SymbolLibrary;
            }
            set
            {
                // A library of any other type is ignored, and the previous library stays in place.
                if (value is SymbolMarkerLibrary)
                {
                    base.SymbolLibrary = value;
                }
            }
        }

        /// <summary>
        /// 三个符号类型预览符号要添加的符号风格
        /// </summary>
        /// <returns>返回GeoStyle</returns>
        protected override GeoStyle PictureGeoStyle()
        {
            return m_picStyle;
        }

        /// <summary>
        /// 复合符号预览界面显示符号位置
        /// </summary>
        /// <returns>返回画图所用的二维点</returns>
        protected override Point2Ds SamplePictureSize()
        {
            Point2Ds point2Ds = new Point2Ds();
            // Integer division gives the center, so a 200 by 101 panel yields the point (100, 50).
            point2Ds.Add(new Point2D(this.m_picturePanelPreview.Width / 2, this.m_picturePanelPreview.Height / 2));
            return point2Ds;
        }


        /// <summary>
        /// 所获得的符号ID
        /// </summary>
        protected override int SymbolID
        {
            set
            {
                // The base form's symbol ID maps onto the edited style's MarkerSymbolID.
                this.GeoStyle.MarkerSymbolID = value;
            }
            get
            {
                return this.GeoStyle.MarkerSymbolID;
            }
        }

        #endregion

        #region 处理窗体事件
        /// <summary>
        /// 符号大小numricUpDown事件
        /// </summary>
        private void MarkerSizeBox_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                Size2D size2D = this.GeoStyle.MarkerSize;
                size2D.Width = Convert.ToDouble(this.m_numericUpDownMarkerSize.Value);
                // Height copies width so the marker stays square; the modified size is then
                // assigned back to the style.
                size2D.Height = size2D.Width;
                this.GeoStyle.MarkerSize = size2D;
                this.PicturePanel.Invalidate();
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 复合符号角度事件
        /// </summary>
        private void AngleBox_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The box holds tenths of a degree, so 453 becomes a MarkerAngle of 45.3.
                this.GeoStyle.MarkerAngle = Convert.ToDouble(this.m_numericUpDownAngle.Value) / 10;
                this.PicturePanel.Invalidate();
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 颜色发生改变后
        /// </summary>
        private void ColorBtn_Changed(object sender, EventArgs e)
        {
            try
            {
                this.GeoStyle.LineColor = this.m_colorButton.Color;
                this.PicturePanel.Invalidate();
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        void OpRatenum_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The box shows a transparency percentage while the style stores an opaque rate,
                // so 30 becomes 70.
                this.GeoStyle.FillOpaqueRate = 100 - Convert.ToInt32(this.m_numricUpDoenTransparentRate.Value);
                this.PicturePanel.Invalidate();
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
    }
}
