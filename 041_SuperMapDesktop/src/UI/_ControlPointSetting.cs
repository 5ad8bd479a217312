/*
 * Edits the marker size, angle, transparency and color of a GeoStyle through spinners and a color
 * button, and raises GeoStyleChanged after changes. A caller assigns GeoStyle, which loads the
 * style's values into the controls through UpdateControlValue. Each control's handler then writes
 * its value back into that same style instance before raising the event. m_bSendMessage holds off
 * the size handlers while values are loaded or while one size spinner updates the other. m_rate
 * holds the width-to-height ratio that is kept while the lock checkbox is checked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop.Properties;



namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 设置控点样式的控件
	/// </summary>
    internal partial class _ControlPointSetting : UIUserControl
	{
        /// <summary>
        /// 绘制控点矩阵样式改变事件
        /// </summary>
        public event GeoStyleChangedEventHandler GeoStyleChanged;
        /// <summary>
        /// 是否发送控件的值改变事件
        /// </summary>
		private bool m_bSendMessage = true;
        /// <summary>
        /// 宽高比
        /// </summary>
        private double m_rate = 1;
        /// <summary>
        /// 当前的控点样式
        /// </summary>
        private GeoStyle m_geoStyle;

        /// <summary>
        /// 设置控点样式的控件
        /// </summary>
		public _ControlPointSetting()
		{
			InitializeComponent();
            ProcessUIString();
			// The spinner handlers are attached here; the color button and checkbox handlers are
			// wired in InitializeComponent.
			this.m_markerWidthControl.ValueChanged+=new EventHandler(m_markerWidthControl_ValueChanged);
			this.m_markerHeightControl.ValueChanged+=new EventHandler(m_markerHeightControl_ValueChanged);
			this.m_markerAngleControl.ValueChanged+=new EventHandler(m_markerAngleControl_ValueChanged);
			this.m_OpaqueRateControl.ValueChanged+=new EventHandler(m_OpaqueRateControl_ValueChanged);
		}

        #region 获取界面显示字符串信息
        /// <summary>
        /// 获取界面显示字符串信息
        /// </summary>
        private void ProcessUIString()
        {
            // A missing resource stops the remaining assignments without an error, so those
            // controls keep their designer captions.
            try
            {
                //字符串处理
                this.m_labelMarkerWidth.Text = CoreResources.String_Label_MarkerWidth;
                this.m_labelMarkerHeight.Text = CoreResources.String_Label_MarkerHeight;
                this.m_labelMarkerAngle.Text = UI.Properties.ControlsResources.String_Label_SymbolAngle;
                this.m_labelDegree.Text = Desktop.Properties.Resources.String_AngleUnit_Degree;
                this.m_labelOpaqueRate.Text = CoreResources.String_Label_OpaqueRate;
                this.m_labelMarkerColor.Text = CoreResources.String_Label_SymbolColor;
                this.m_labelTip.Text = UI.Properties.ControlsResources.String_Label_ColorSettingTip;
                this.m_groupBoxMarkerSize.Text = UI.Properties.ControlsResources.String_GroupBox_MarkerSize;
                this.m_checkBoxChangeWidthAndHeight.Text = UI.Properties.ControlsResources.String_CheckBox_ChangeMarkerWidthAndHeight;
            }
            catch
            {
            }
        }
        #endregion 

        #region 将数据显示          
        /// <summary>
        /// 将数据显示
        /// </summary>
        public void UpdateControlValue()
        {
            try
            {
                #region 更新客户端值
                this.m_buttonMarkerColor.Color = m_geoStyle.LineColor;
                // The spinners hold tenths of the style's marker size, e.g. width 2.5 shows as 25,
                // so the range 1..5000 covers 0.1 to 500. Setting Value raises the ValueChanged
                // handlers; the size handlers are held off here, while the others may write back
                // into m_geoStyle and raise GeoStyleChanged.
                this.m_bSendMessage = false;
                m_markerWidthControl.Value = System.Convert.ToInt32(m_geoStyle.MarkerSize.Width * 10);

                // A negative stored height is replaced by the width, making the style square; for
                // example, size (2.5, -1) becomes (2.5, 2.5) and both spinners show 25.
                if (m_geoStyle.MarkerSize.Height < 0)
                {
                    m_geoStyle.MarkerSize = new Size2D(m_geoStyle.MarkerSize.Width, m_geoStyle.MarkerSize.Width);
                    m_markerHeightControl.Value = System.Convert.ToInt32(m_geoStyle.MarkerSize.Width * 10);

                }
                else
                {
                    m_markerHeightControl.Value = System.Convert.ToInt32(m_geoStyle.MarkerSize.Height * 10);
                }


                // Convert.ToInt32 rounds to the nearest integer, so an angle of 45.6 shows as 46.
                m_markerAngleControl.Value = System.Convert.ToInt32(m_geoStyle.MarkerAngle);
                // The spinner shows 100 minus the style's FillOpaqueRate, so a rate of 80 shows as
                // 20.
                m_OpaqueRateControl.Value = 100 - m_geoStyle.FillOpaqueRate;
                // The size lock is turned on for every style that is loaded.
                this.m_checkBoxChangeWidthAndHeight.Checked = true;
                // The ratio is recomputed here because CheckedChanged fires only when the checked
                // state actually changes; width 30 and height 20 give 1.5.
                this.m_rate = (double)this.m_markerWidthControl.Value / (double)this.m_markerHeightControl.Value;
                #endregion 
            }
            catch
            { 
            }
            finally
            {
                // This runs even when loading throws, so later user edits still reach the style.
                this.m_bSendMessage = true;
            }
        }
        #endregion 

        #region 外部接口           
        /// <summary>
        /// 当前要设置的绘制控点的样式
        /// </summary>
        public GeoStyle GeoStyle
        {
            get
            {
                return this.m_geoStyle;
            }
            set
            {
                // A null assignment is ignored, and the previous style stays in use.
                if (value != null)
                {
                    this.m_geoStyle = value;
                    this.UpdateControlValue();
                }
            }
        }
        #endregion 

        #region 事件响应方法
       
        /// <summary>
        /// 拖动绘制控点宽度滚动条
        /// </summary>
        private void m_markerWidthControl_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Without a subscriber, or while suppressed, the size change is not written into
                // the style.
                if (GeoStyleChanged != null && this.m_bSendMessage)
                {
                    if (this.m_checkBoxChangeWidthAndHeight.Checked)
                    {
                        // Suppression stops the height handler from adjusting the width back. With
                        // m_rate 1.5, width 46 gives 46 / 1.5 = 30.67, which is truncated to
                        // height 30.
                        this.m_bSendMessage = false;
                        this.m_markerHeightControl.Value = (int)(this.m_markerWidthControl.Value / m_rate);
                        this.m_bSendMessage = true;
                    }

                    // Spinner tenths become style units, so 46 and 30 give a size of 4.6 by 3.0.
                    this.m_geoStyle.MarkerSize = new Size2D(((double)m_markerWidthControl.Value / 10), ((double)m_markerHeightControl.Value / 10));
                    this.GeoStyleChanged(this, new GeoStyleChangedEventArgs(this.m_geoStyle)); 
                }
            }
            catch
            { 
                // This keeps an exception between suppress and restore from leaving the size
                // handlers disabled.
                this.m_bSendMessage = true;
            }
        }
       
        /// <summary>
        /// 拖动绘制控点高度滚动条
        /// </summary>
        private void m_markerHeightControl_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (GeoStyleChanged != null && this.m_bSendMessage)
                {
                    if (this.m_checkBoxChangeWidthAndHeight.Checked)
                    {
                        this.m_bSendMessage = false;
                        // With m_rate 1.5, height 21 gives 31.5, which is truncated to width 31.
                        this.m_markerWidthControl.Value = (int)(this.m_markerHeightControl.Value * m_rate);
                        this.m_bSendMessage = true;
                    }

                    this.m_geoStyle.MarkerSize = new Size2D(((double)m_markerWidthControl.Value / 10), ((double)m_markerHeightControl.Value / 10));
                    this.GeoStyleChanged(this, new GeoStyleChangedEventArgs(this.m_geoStyle));
                }
            }
            catch
            { 
                this.m_bSendMessage = true;
            }
		}
       
		/// <summary>
		/// 拖动绘制控点角度滚动条
		/// </summary>
        private void m_markerAngleControl_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Unlike the size handlers, this handler ignores m_bSendMessage, so it also writes
                // back and raises GeoStyleChanged when UpdateControlValue loads the angle.
                this.m_geoStyle.MarkerAngle =System.Convert.ToDouble(m_markerAngleControl.Value);
                if (this.GeoStyleChanged != null)
                {
                    GeoStyleChanged(this, new GeoStyleChangedEventArgs(this.m_geoStyle));
                } 
            }
            catch
            { 
            }
		}

		/// <summary>
		/// 拖动绘制控点透明度滚动条
		/// </summary>
        private void m_OpaqueRateControl_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // This reverses the inversion used when loading, so spinner value 20 stores 80.
                this.m_geoStyle.FillOpaqueRate =(100-m_OpaqueRateControl.Value);
                if (this.GeoStyleChanged != null)
                {
                    this.GeoStyleChanged(this, new GeoStyleChangedEventArgs(this.m_geoStyle));
                } 
            }
            catch
            { 
            }
		}

		/// <summary>
		/// 绘制控点颜色按钮
		/// </summary>
        private void m_buttonMarkerColor_ColorChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The marker color is kept in the style's LineColor.
                this.m_geoStyle.LineColor = this.m_buttonMarkerColor.Color;
                if (this.GeoStyleChanged != null)
                {
                    this.GeoStyleChanged(this, new GeoStyleChangedEventArgs(this.m_geoStyle));
                } 
            }
            catch
            { 
            }
		}

        private void m_checkBoxChangeWidthAndHeight_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxChangeWidthAndHeight.Checked)
                {
                    // Unchecking leaves m_rate unchanged; it is only read while the box is
                    // checked, and rechecking captures the current ratio.
                    this.m_rate = (double)this.m_markerWidthControl.Value / (double)this.m_markerHeightControl.Value;
                }
            }
            catch
            {

            }
        }
        #endregion 

     
       
    }
}
