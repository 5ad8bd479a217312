/*
 * Edits the uniform style of a 3D label theme: a color button sets the fore color, one numeric box
 * sets the font scale and another shows the opaque rate inverted, as 100 minus OpaqueRate.
 * Assigning Theme3DLabel loads the style into the controls. After that, each control's change
 * handler writes its value straight into m_themeLabel3D.UniformStyle and raises
 * UniformStyleChanged so the owner can react. UpdateThemeLabel pushes every box value at once.
 * Theme3DLabel must be set before any control fires, because every handler reads the theme's
 * style.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;
using System.Drawing.Drawing2D;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal partial class _Theme3DLabelUniformStyleManager : UIUserControl
    {
        #region Fields

        /// <summary>
        /// Backing delegate for UniformStyleChanged. The fore color handler invokes it on every
        /// color change; the two numeric handlers invoke it only when the stored value actually
        /// differs.
        /// </summary>
        private EventHandler _propertyChanged;
        private IFormScene m_formScene;
        private Theme3DLabel m_themeLabel3D;//三维标签专题图（可以是从本地打开的；可以是文件上打开的;可以是新建的）
        private Layer3DDataset m_layer3DDataset;//三维点数据集图层

        #endregion

        #region event

        public event EventHandler UniformStyleChanged
        {
            add
            {
                this._propertyChanged += value;
            }
            remove
            {
                this._propertyChanged -= value;
            }
        }

        #endregion

        #region contructor

        public _Theme3DLabelUniformStyleManager()
        {
            // The theme starts null, so until Theme3DLabel is assigned, any control handler that
            // fires fails inside its try block.
            m_formScene = null;
            m_themeLabel3D = null;

            // The controls must exist before InitializeResources replaces their label texts and
            // before the handlers below are attached.
            InitializeComponent();
            InitializeResources();

            this.m_colorButtonForeColor.ColorChanged += new EventHandler(m_colorButtonForeColor_ColorChanged);
            this.m_numericUpDownOpaqueRate.KeyUp += new KeyEventHandler(m_textBoxOpaqueRate_KeyUp);
            this.m_numericUpDownFontScale.KeyUp += new KeyEventHandler(m_textBoxFontScale_KeyUp);
            
        }

        #endregion

        #region method

        /// <summary>
        /// 字体大小编辑框按键抬起的响应事件
        /// </summary>
        private void m_textBoxFontScale_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyData)
                {
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// 不透明度编辑框按键抬起的响应事件
        /// </summary>
        private void m_textBoxOpaqueRate_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyData)
                {
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// 前景色改变的响应事件
        /// </summary>
        private void m_colorButtonForeColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                // The color is written only when it differs, but the event below is raised either
                // way. A color equal to the current one therefore still notifies listeners. A null
                // theme lands in the catch and is logged.
                if (this.m_themeLabel3D.UniformStyle.ForeColor != this.m_colorButtonForeColor.Color)
                {
                    this.m_themeLabel3D.UniformStyle.ForeColor = this.m_colorButtonForeColor.Color;
                }
                if (this._propertyChanged != null)
                {
                    this._propertyChanged(this, e);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //资源文件化
        private void InitializeResources()
        {
            try
            {
                // Label texts come from the realspace resources and replace the English texts set
                // in InitializeComponent.
                this.m_labelForeColor.Text = RealspaceViewResources.String_Theme3DLabelUniformStyleManager_labelForeColor;
                this.m_labelOpaqueRate.Text = RealspaceViewResources.String_Label_Opacity;
                this.m_labelFontScale.Text = RealspaceViewResources.String_Theme3DLabelUniformStyleManager_labelFontScale;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region properties

        public IFormScene FormScene
        {
            get
            {
                return this.m_formScene;
            }
            set
            {
                this.m_formScene = value;
            }
        }

        /// <summary>
        /// 设置或获取专题图
        /// </summary>
        public Theme3DLabel Theme3DLabel
        {
            get
            {
                return this.m_themeLabel3D;
            }
            set
            {
                this.m_themeLabel3D = value;
                // Loading values into the numeric boxes fires their ValueChanged handlers. Those
                // handlers compare against the style, so an unchanged value writes nothing and
                // raises no event. Example: OpaqueRate 70 shows 30 in the opacity box. A value
                // outside a box's Minimum to Maximum range makes NumericUpDown throw.
                if (this.m_themeLabel3D != null)
                {
                    //设置控件的属性
                    //前景色
                    this.m_colorButtonForeColor.Color = this.m_themeLabel3D.UniformStyle.ForeColor;
                    //透明度
                    this.m_numericUpDownOpaqueRate.Value = 100 - this.m_themeLabel3D.UniformStyle.OpaqueRate;
                    //字体大小
                    this.m_numericUpDownFontScale.Value = (decimal)this.m_themeLabel3D.UniformStyle.FontScale;
                }
            }
        }

        /// <summary>
        /// 用于设置或获取三维点数据集图层
        /// </summary>
        public Layer3DDataset Layer3DDataset
        {
            get
            {
                return m_layer3DDataset;
            }
            set
            {
                m_layer3DDataset = value;
            }
        }

        #endregion

        #region public method

        /// <summary>
        /// 根据专题图对应的编辑框中的值更新专题
        /// </summary>
        public void UpdateThemeLabel()
        {
            // Requires Theme3DLabel to be set. A failure is logged with its stack trace and stops
            // the remaining writes.
            try
            {
                // IsSizeFixed is cleared before FontScale is set, as the font scale handler also
                // does. Text is parsed rather than Value, so the box's displayed text in the
                // current culture's format is what gets stored.
                this.m_themeLabel3D.UniformStyle.IsSizeFixed = false;
                this.m_themeLabel3D.UniformStyle.FontScale = double.Parse(this.m_numericUpDownFontScale.Text);
                this.m_themeLabel3D.UniformStyle.ForeColor = this.m_colorButtonForeColor.Color;
                // The box holds the inverted value, so box value 30 gives OpaqueRate 70.
                this.m_themeLabel3D.UniformStyle.OpaqueRate = 100 - int.Parse(this.m_numericUpDownOpaqueRate.Text);

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 字体大小
        /// </summary>
        private void m_numericUpDownFontScale_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Toolkit.IsZero on the difference keeps a value that differs only by rounding
                // from counting as a change, so no write and no event follow.
                double fontScale = Convert.ToDouble(this.m_numericUpDownFontScale.Value);
                if (!Toolkit.IsZero(this.m_themeLabel3D.UniformStyle.FontScale - fontScale))
                {
                    this.m_themeLabel3D.UniformStyle.IsSizeFixed = false;
                    this.m_themeLabel3D.UniformStyle.FontScale = fontScale;
                    if (this._propertyChanged != null)
                    {
                        this._propertyChanged(this, e);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Resets the box's text to the FontScale the style holds, including after a failed
                // write.
                this.m_numericUpDownFontScale.Text = this.m_themeLabel3D.UniformStyle.FontScale.ToString();
            }
        }

        /// <summary>
        /// 不透明度
        /// </summary>
        private void m_numericUpDownOpaqueRate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The box has no decimal places, so ToString yields an integer string. Box value
                // 25 becomes OpaqueRate 75.
                int opaqueRate = 100 - int.Parse(this.m_numericUpDownOpaqueRate.Value.ToString());
                if (this.m_themeLabel3D.UniformStyle.OpaqueRate != opaqueRate)
                {
                    this.m_themeLabel3D.UniformStyle.OpaqueRate = opaqueRate;
                    if (this._propertyChanged != null)
                    {
                        this._propertyChanged(this, e);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Shows the stored rate again in inverted form, so a stored 75 displays as 25.
                this.m_numericUpDownOpaqueRate.Text = (100 - this.m_themeLabel3D.UniformStyle.OpaqueRate).ToString();
            }
        }

        #endregion

    }
}
