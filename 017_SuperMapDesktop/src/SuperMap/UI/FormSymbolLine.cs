/*
 * A line-symbol picker dialog built on the shared symbol form. It adds a color button and a width
 * spinner whose changes write straight into the current GeoStyle and repaint the preview.
 * Assigning GeoStyle pushes the style's symbol id, color and width into these controls, with the
 * width shown in tenths of a millimetre. The form accepts only line symbol libraries. Exceptions
 * in the constructor, setters and handlers are written to the application output as stack traces
 * instead of being thrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.UI.Controls;

namespace SuperMap.UI 
{
	/// <summary>
	/// 线型选择的界面对象.
	/// </summary>
	public class FormSymbolLine: SuperMap.Desktop.UI.FormSymbolBase
	{
        private SuperMap.Desktop.UI.UILabel m_labelWidth ;
		private SuperMap.Desktop.UI.UILabel m_labelColor ;
        /// <summary>
        /// Width in tenths of a millimetre, limited to 1..1000, that is 0.1 mm to 100 mm of line
        /// width.
        /// </summary>
        private NumericUpDown m_numericUpDownWidth;
        private SuperMap.Desktop.UI.ColorButton m_colorButtonLiineColor;
        private SuperMap.Desktop.UI.UILabel label1;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBox;

        /// <summary>
        /// 设计器生成的代码
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBox = new SuperMap.Desktop.UI.UIGroupBox();
            this.label1 = new SuperMap.Desktop.UI.UILabel();
            this.m_labelWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_labelColor = new SuperMap.Desktop.UI.UILabel();
            this.m_numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.m_colorButtonLiineColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_findBox.SuspendLayout();
            this.m_groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // m_listViewSymbol
            // 
            this.m_listViewSymbol.Location = new System.Drawing.Point(12, 37);
            this.m_listViewSymbol.Size = new System.Drawing.Size(372, 373);
            // 
            // m_findBox
            // 
            this.m_findBox.Location = new System.Drawing.Point(390, 8);
            this.m_findBox.Size = new System.Drawing.Size(229, 117);
            // 
            // m_groupBoxPreview
            // 
            this.m_groupBoxPreview.Location = new System.Drawing.Point(390, 135);
            this.m_groupBoxPreview.Size = new System.Drawing.Size(229, 135);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(486, 387);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Location = new System.Drawing.Point(558, 387);
            // 
            // m_textBoxInformation
            // 
            this.m_textBoxInformation.Location = new System.Drawing.Point(89, 78);
            this.m_textBoxInformation.Size = new System.Drawing.Size(134, 21);
            // 
            // m_comboBoxName
            // 
            this.m_comboBoxName.Location = new System.Drawing.Point(87, 47);
            this.m_comboBoxName.Size = new System.Drawing.Size(136, 20);
            // 
            // m_comboBoxCode
            // 
            this.m_comboBoxCode.Location = new System.Drawing.Point(87, 20);
            this.m_comboBoxCode.Size = new System.Drawing.Size(136, 20);
            // 
            // m_groupBox
            // 
            this.m_groupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_groupBox.Controls.Add(this.label1);
            this.m_groupBox.Controls.Add(this.m_labelWidth);
            this.m_groupBox.Controls.Add(this.m_labelColor);
            this.m_groupBox.Controls.Add(this.m_numericUpDownWidth);
            this.m_groupBox.Controls.Add(this.m_colorButtonLiineColor);
            this.m_groupBox.Location = new System.Drawing.Point(390, 277);
            this.m_groupBox.Name = "m_groupBox";
            this.m_groupBox.Size = new System.Drawing.Size(229, 82);
            this.m_groupBox.TabIndex = 9;
            this.m_groupBox.TabStop = false;
            this.m_groupBox.Text = "groupBox1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(188, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "0.1mm";
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.Location = new System.Drawing.Point(10, 51);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(53, 12);
            this.m_labelWidth.TabIndex = 13;
            this.m_labelWidth.Text = "labWidth";
            // 
            // m_labelColor
            // 
            this.m_labelColor.AutoSize = true;
            this.m_labelColor.Location = new System.Drawing.Point(10, 25);
            this.m_labelColor.Name = "m_labelColor";
            this.m_labelColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelColor.TabIndex = 11;
            this.m_labelColor.Text = "labelColor";
            // 
            // m_numericUpDownWidth
            // 
            this.m_numericUpDownWidth.Location = new System.Drawing.Point(89, 49);
            this.m_numericUpDownWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_numericUpDownWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numericUpDownWidth.Name = "m_numericUpDownWidth";
            this.m_numericUpDownWidth.Size = new System.Drawing.Size(93, 21);
            this.m_numericUpDownWidth.TabIndex = 14;
            this.m_numericUpDownWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numericUpDownWidth.ValueChanged += new System.EventHandler(this.m_widthNum_ValueChanged);
            // 
            // m_colorButtonLiineColor
            // 
            this.m_colorButtonLiineColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonLiineColor.Location = new System.Drawing.Point(89, 20);
            this.m_colorButtonLiineColor.Name = "m_colorButtonLiineColor";
            this.m_colorButtonLiineColor.Size = new System.Drawing.Size(93, 23);
            this.m_colorButtonLiineColor.TabIndex = 12;
            this.m_colorButtonLiineColor.UseVisualStyleBackColor = true;
            this.m_colorButtonLiineColor.ColorChanged += new System.EventHandler(this.ColorButton_Changed);
            // 
            // FormSymbolLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(624, 443);
            this.Controls.Add(this.m_groupBox);
            this.MinimumSize = new System.Drawing.Size(600, 470);
            this.Name = "FormSymbolLine";
            this.Controls.SetChildIndex(this.m_labelFindRegion, 0);
            this.Controls.SetChildIndex(this.m_listViewSymbol, 0);
            this.Controls.SetChildIndex(this.m_findBox, 0);
            this.Controls.SetChildIndex(this.m_groupBoxPreview, 0);
            this.Controls.SetChildIndex(this.m_buttonOK, 0);
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.btnUp, 0);
            this.Controls.SetChildIndex(this.m_groupBox, 0);
            this.m_findBox.ResumeLayout(false);
            this.m_findBox.PerformLayout();
            this.m_groupBox.ResumeLayout(false);
            this.m_groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		/// <summary>
		/// FormSymbolLine构造函数
		/// </summary>
		public FormSymbolLine() 
        {
			
			try
			{
				this.InitializeComponent();
                // Resource strings replace the placeholder texts set by InitializeComponent, so
                // that call has to come first.
                this.Text = Desktop.Properties.MapViewResources.String_FormSymbolLineSelect;
				this.m_labelColor.Text = Desktop.Properties.MapViewResources.String_FormSymbolColor;
				this.m_labelWidth.Text = Desktop.Properties.MapViewResources.String_FormSymbolWidth;
				this.m_groupBox.Text = Desktop.Properties.MapViewResources.String_FormSymbolSet;
			}
			catch(Exception e)
			{
				Desktop.Application.ActiveApplication.Output.Output(e.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}
		}

        /// <summary>
		/// GeoStyle
		/// </summary>
		public override SuperMap.Data.GeoStyle GeoStyle
		{
			get
			{
				return base.GeoStyle;
			}
			set
			{
				try
				{
					base.GeoStyle = value;
					this.SymbolIDBox.Text = value.LineSymbolID.ToString();
					this.m_colorButtonLiineColor.Color = value.LineColor;
					// Converts millimetres to spinner units, so LineWidth 0.4 gives 4. A width
					// below 0.1 mm or above 100 mm is outside the spinner range, so the setter
					// throws and the exception is logged after the id and color were already
					// applied. A changed value also raises ValueChanged, which writes the width
					// back into the style.
					this.m_numericUpDownWidth.Value = Convert.ToDecimal(value.LineWidth * 10.0);
				}
				catch(Exception e)
				{
                    Desktop.Application.ActiveApplication.Output.Output(e.StackTrace, SuperMap.Desktop.InfoType.Exception);
				}
			}
		}

		/// <summary>
		/// SymbolLibrary
		/// </summary>
		public override SuperMap.Data.SymbolLibrary SymbolLibrary
		{
			get
			{
				return base.SymbolLibrary;
			}
			set
			{
				// Any other library, including null, is ignored without notice, and the previous
				// library stays.
				if(value is SymbolLineLibrary)
				{
					base.SymbolLibrary = value;	
				}
			}
		}

        protected override int SymbolID
        {
            get
            {
                // Lets the base form read and write the selected symbol as the line symbol id of
                // the current style.
                return this.GeoStyle.LineSymbolID;
            }
            set
            {
                this.GeoStyle.LineSymbolID = value;
            }
        }

		/// <summary>
		/// 获取绘制符号时使用的线段端点
		/// </summary>
		/// <returns> 返回线段的两个端点</returns>
        protected override Point2Ds PictureSize()
        {
            return new Point2Ds(new Point2D[]{new Point2D(0, 36), new Point2D(IMAGWIDTH, 36) });
        }

        protected override Point2Ds SamplePictureSize()
        {
            // A horizontal segment across the preview panel, 3 pixels above its vertical middle; a
            // 100-pixel-high panel gives y = 47.
            return new Point2Ds(new Point2D[] { new Point2D(1, this.m_picturePanelPreview.Height / 2 - 3), new Point2D(m_picturePanelPreview.Width, m_picturePanelPreview.Height / 2 - 3) });

        }

        private void m_widthNum_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Inverse of the GeoStyle setter: a spinner value of 15 becomes LineWidth 1.5.
                this.GeoStyle.LineWidth = Convert.ToDouble(m_numericUpDownWidth.Value) / 10.0;
                this.PicturePanel.Invalidate();
            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

		/// <summary>
		/// 线颜色选择完成后更新风格并刷新预览
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ColorButton_Changed(object sender, EventArgs e)
        {
			try
			{
				this.GeoStyle.LineColor = this.m_colorButtonLiineColor.Color;
				this.PicturePanel.Invalidate();
			}
			catch(Exception ex)
			{
				Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
			}
		}

        internal override void DrawSystemStyleSampleSymbol(Graphics graphic, int id)
        {
            try
            {
                graphic.PageUnit = GraphicsUnit.Millimeter;
                // Converts the panel size from pixels to millimetres to match PageUnit, minus one.
                // For example, 96 pixels at 96 dpi is 25.4 mm, which rounds to 25 and gives 24, so
                // the line is drawn at y = 12 mm.
                int yPos = Convert.ToInt32((this.m_picturePanelPreview.Height / graphic.DpiY) * 25.4) - 1;
                int xPos = Convert.ToInt32((this.m_picturePanelPreview.Width / graphic.DpiX) * 25.4) - 1;
                Pen linePen = new Pen(this.GeoStyle.LineColor);
                // LineWidth is already in millimetres and is used directly as the pen width.
                linePen.Width = (float)(this.GeoStyle.LineWidth);
                linePen.DashStyle = this.m_systemLineType[id];
                // Only the first five system line types are drawn; for any other id nothing is
                // drawn here.
                if (id < 5)
                {
                    graphic.DrawLine(linePen, new Point(0, yPos / 2), new Point(xPos + 1, yPos / 2));
                }
            }
            catch (Exception err)
            {
                Desktop.Application.ActiveApplication.Output.Output(err.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }
	}
}
