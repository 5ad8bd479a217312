/*
 * Edits the fill settings of one GeoStyle: fill symbol, fore and back colours, back transparency,
 * gradient mode, angle, offsets and transparency rate. The GeoStyle setter stores the style and
 * copies its values into the controls; each control handler then writes its one setting back into
 * that same stored object and raises GeoStyleChanged with it. The gradient mode list is filled
 * from the FillGradientMode enum names. Choosing a mode also switches between the symbol controls
 * and the gradient controls.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;


namespace SuperMap.Desktop.UI
{
    internal partial class SymbolStyleFillPicker : UIUserControl
    {
        /// <summary>
        /// The style being edited. The GeoStyle setter replaces it outright, and every handler
        /// changes it in place.
        /// </summary>
        private GeoStyle m_geoStyle;
        /// <summary>
        /// Raised after every single edit. Each raise passes the same stored style object.
        /// </summary>
        public event GeoStyleChangedEventHandler GeoStyleChanged;

        public SymbolStyleFillPicker()
        {
            InitializeComponent();
            m_geoStyle = new GeoStyle();
            m_listViewSymbol.SymbolIDChanged += new SymbolIDChangedEventHandler(m_listViewSymbol_SymbolIDChanged);
            this.Load += new EventHandler(SymbolStyleFillPicker_Load);
            // The items are plain enum names. UpdateControlValue selects an item by
            // FillGradientMode.ToString(), and the selection handler turns it back with
            // Enum.Parse, so all three must keep the name form.
            string[] names = Enum.GetNames(typeof(FillGradientMode));
            foreach (string name in names)
            {
                this.m_comboBoxGradientMode.Items.Add(name);
            }
        }

        private void SymbolStyleFillPicker_Load(object sender, EventArgs e)
        {
            // Replaces the designer's placeholder label texts with resource strings when the
            // control first loads.
            this.ProcessUIString();
        }

        /// <summary>
        /// 处理界面上的文本
        /// </summary>
        private void ProcessUIString()
        {
            m_checkBoxBackTransparent.Text = CoreResources.String_BackOpaque;

            this.m_labelBackColor.Text = CoreResources.String_SymbolStyleFillPicker_LabelBackColor;
            this.m_labelForeColor.Text = CoreResources.String_SymbolStyleFillPicker_LabelForeColor;
            this.m_labelGradientAngle.Text = CoreResources.String_SymbolStyleFillPicker_LabelGradientAngle;
            this.m_labelGradientMode.Text = CoreResources.String_SymbolStyleFillPicker_LabelGradientMode;
            this.m_labelGradientOffsetRatioX.Text = CoreResources.String_SymbolStyleFillPicker_LabelGradientOffsetX;
            this.m_labelGradientOffsetRatioY.Text = CoreResources.String_SymbolStyleFillPicker_LabelGradientOffsetY;
            this.m_labelTransparentRate.Text = CoreResources.String_Label_OpaqueRate;
        }

        /// <summary>
        /// 符号的选择，注意，符号选择是由参数符号库支持的
        /// </summary>
        private void m_listViewSymbol_SymbolIDChanged(object sender, _SymbolIDChangedEventArgs e)
        {
            // Only the fill symbol ID changes here; the other fill settings are left as they are.
            this.m_geoStyle.FillSymbolID = e.SymbolID;
            if (GeoStyleChanged != null)
            {
                GeoStyleChanged(this, new GeoStyleChangedEventArgs(this.m_geoStyle));
            }
        }

        /// <summary>
        /// 符号库
        /// </summary>
        public SymbolLibrary SymbolLibrary
        {
            get
            {
                return this.m_listViewSymbol.SymbolLibrary;
            }
            set
            {
                this.m_listViewSymbol.SymbolLibrary = value;
            }
        }

        /// <summary>
        /// 几何对象风格
        /// </summary>
        public GeoStyle GeoStyle
        {
            get
            {
                return this.m_geoStyle;
            }
            set
            {
                this.m_geoStyle = value;
                // Setting control values inside UpdateControlValue raises their ValueChanged or
                // CheckedChanged handlers whenever a value differs. So assigning a style can raise
                // GeoStyleChanged several times before the setter returns.
                this.UpdateControlValue();
            }
        }

        /// <summary>
        /// 更新面风格控件的相关属性值
        /// </summary>
        private void UpdateControlValue()
        {
            this.m_listViewSymbol.SymbolID = this.m_geoStyle.FillSymbolID;
            this.m_buttonBackColor.BackColor = this.m_geoStyle.FillBackColor;
            this.m_buttonForeColor.BackColor = this.m_geoStyle.FillForeColor;
            // The box shows transparency, the reverse of FillBackOpaque: an opaque back leaves it
            // unchecked. The CheckedChanged handler reverses it again.
            this.m_checkBoxBackTransparent.Checked = !this.m_geoStyle.FillBackOpaque;
            this.m_comboBoxGradientMode.SelectedItem = this.m_geoStyle.FillGradientMode.ToString();
            this.m_numericUpDownGradientAngle.Value = (decimal)this.m_geoStyle.FillGradientAngle;
            // The spinner shows transparency, not opacity. For example, FillOpaqueRate 80 shows as
            // 20. Its designer range is 0 to 100, and NumericUpDown throws
            // ArgumentOutOfRangeException for a value outside its range.
            this.m_numericUpDownTransparentRate.Value = 100 - this.m_geoStyle.FillOpaqueRate;
            // Both offset spinners accept 0 to 360. A negative offset or one above 360 makes this
            // assignment throw.
            this.m_numericUpDownGradientOffsetRatioX.Value = (decimal)this.m_geoStyle.FillGradientOffsetRatioX;
            this.m_numericUpDownGradientOffsetRatioY.Value = (decimal)this.m_geoStyle.FillGradientOffsetRatioY;
        }

        /// <summary>
        /// 弹出对话框来选择背景色
        /// </summary>
        private void m_buttonBackColor_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current back colour. The style and the button change only on
            // OK, so Cancel leaves both untouched.
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = this.m_geoStyle.FillBackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.m_buttonBackColor.BackColor = colorDialog.Color;
                this.m_geoStyle.FillBackColor = colorDialog.Color;
                if (this.GeoStyleChanged != null)
                {
                    this.GeoStyleChanged(this, new GeoStyleChangedEventArgs(this.m_geoStyle));
                }
            }
        }

        /// <summary>
        /// 弹出对话框来选择前景色
        /// </summary>
        private void m_buttonForeColor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = this.m_geoStyle.FillForeColor;
            // This dialog is shown with the button as its owner window. Otherwise it works like
            // the back colour handler.
            if (colorDialog.ShowDialog(this.m_buttonForeColor) == DialogResult.OK)
            {
                this.m_buttonForeColor.BackColor = colorDialog.Color;
                this.m_geoStyle.FillForeColor = colorDialog.Color;
                if (this.GeoStyleChanged != null)
                {
                    this.GeoStyleChanged(this, new GeoStyleChangedEventArgs(this.m_geoStyle));
                }
            }
        }

        /// <summary>
        /// 设置背景是否透明
        /// </summary>
        private void m_checkBoxBackTransparent_CheckedChanged(object sender, EventArgs e)
        {
            // Reverses the checkbox: checked means the back is not opaque.
            this.m_geoStyle.FillBackOpaque = !this.m_checkBoxBackTransparent.Checked;
            if (this.GeoStyleChanged != null)
            {
                this.GeoStyleChanged(this, new GeoStyleChangedEventArgs(this.m_geoStyle));
            }
        }

        /// <summary>
        /// 改变填充模式
        /// </summary>
        private void m_comboBoxGradientMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_geoStyle.FillGradientMode = (FillGradientMode)Enum.Parse(typeof(FillGradientMode), (string)this.m_comboBoxGradientMode.SelectedItem);
            // With mode None, the symbol list and the back-transparency box are on and the angle
            // and offset spinners are off. Any other mode swaps this. The transparency rate
            // spinner stays enabled in every mode.
            this.m_checkBoxBackTransparent.Enabled = (this.m_geoStyle.FillGradientMode == FillGradientMode.None);
            this.m_listViewSymbol.Enabled = (this.m_geoStyle.FillGradientMode == FillGradientMode.None);
            this.m_numericUpDownGradientAngle.Enabled = this.m_geoStyle.FillGradientMode != FillGradientMode.None;
            this.m_numericUpDownGradientOffsetRatioX.Enabled = this.m_geoStyle.FillGradientMode != FillGradientMode.None;
            this.m_numericUpDownGradientOffsetRatioY.Enabled = this.m_geoStyle.FillGradientMode != FillGradientMode.None;
            if (this.GeoStyleChanged != null)
            {
                this.GeoStyleChanged(this, new GeoStyleChangedEventArgs(this.m_geoStyle));
            }
        }

        /// <summary>
        /// 设置不透明率
        /// </summary>
        private void m_numericUpDownOpaqueRate_ValueChanged(object sender, EventArgs e)
        {
            // Converts the transparency shown back to an opaque rate. For example, a spinner value
            // of 25 stores 75. The spinner steps by 5.
            this.m_geoStyle.FillOpaqueRate = 100 - (int)this.m_numericUpDownTransparentRate.Value;
            if (this.GeoStyleChanged != null)
            {
                this.GeoStyleChanged(this, new GeoStyleChangedEventArgs(this.m_geoStyle));
            }
        }

        /// <summary>
        /// 设置渐变角度
        /// </summary>
        private void m_numericUpDownGradientAngle_ValueChanged(object sender, EventArgs e)
        {
            // The spinner's decimal value is stored as a double. Its range is 0 to 360.
            this.m_geoStyle.FillGradientAngle = (double)this.m_numericUpDownGradientAngle.Value;
            if (this.GeoStyleChanged != null)
            {
                this.GeoStyleChanged(this, new GeoStyleChangedEventArgs(this.m_geoStyle));
            }
        }

        /// <summary>
        /// 设置中心点在 X 轴方向上的偏移比例
        /// </summary>
        private void m_numericUpDownGradientOffsetRatioX_ValueChanged(object sender, EventArgs e)
        {
            // The cast to int drops any fraction before the value is stored. With the spinner's
            // default of no decimal places, its values are already whole numbers.
            this.m_geoStyle.FillGradientOffsetRatioX = (int)this.m_numericUpDownGradientOffsetRatioX.Value;
            if (this.GeoStyleChanged != null)
            {
                this.GeoStyleChanged(this, new GeoStyleChangedEventArgs(this.m_geoStyle));
            }
        }

        /// <summary>
        /// 填充渐变的中心点在 Y 轴方向上的偏移比例
        /// </summary>
        private void m_numericUpDownGradientOffsetRatioY_ValueChanged(object sender, EventArgs e)
        {
            // Works the same way as the X offset: a whole number from 0 to 360 is stored, and then
            // the event is raised.
            this.m_geoStyle.FillGradientOffsetRatioY =(int)this.m_numericUpDownGradientOffsetRatioY.Value;
            if (this.GeoStyleChanged != null)
            {
                this.GeoStyleChanged(this, new GeoStyleChangedEventArgs(this.m_geoStyle));
            }
        }
    }
}
