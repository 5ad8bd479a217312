/*
 * Edits the marker part of a GeoStyle with a symbol list, a colour button, a size box and an angle
 * box. The control holds one GeoStyle; each UI handler writes its field into that same object and
 * raises GeoStyleChanged with it, so listeners receive the shared instance rather than a copy.
 * Assigning GeoStyle swaps in a new instance and pushes its values back into the controls. Label
 * text is localised in the Load event, after the designer has set its defaults.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using DialogResult = System.Windows.Forms.DialogResult;
using ColorDialog = System.Windows.Forms.ColorDialog;
namespace SuperMap.Desktop.UI
{
    internal partial class SymbolStyleMarkerPicker : UIUserControl
    { 
        /// <summary>
        /// The style being edited; replaced by the GeoStyle setter and changed in place by every
        /// handler.
        /// </summary>
        private SuperMap.Data.GeoStyle m_geoStyle;

        public SymbolStyleMarkerPicker()
        {
            InitializeComponent();
            this.Load += new EventHandler(SymbolStyleMarkerPicker_Load);
            m_geoStyle = new GeoStyle();
            // Picking a symbol in the list is the only way the marker symbol ID reaches the style.
            this.m_listViewSymbol.SymbolIDChanged += new SymbolIDChangedEventHandler(m_listViewSymbol_SymbolIDChanged);
            
        }

        /// <summary>
        /// 用于编辑 SymbolMarker 的风格样式 
        /// </summary>
        public event GeoStyleChangedEventHandler GeoStyleChanged;

        private void SymbolStyleMarkerPicker_Load(object sender, System.EventArgs e)
        {
            // Resource strings are applied on Load, overwriting the designer's placeholder label
            // text.
            ProcessUIString();
        }

        /// <summary>
        /// 处理UI上的字符串
        /// </summary>
        private void ProcessUIString()
        {          
            this.m_labelMarkerAngle.Text = Desktop.Properties.CoreResources.String_SymbolStyleMarkerPicker_LabelMarkerAngle;
            this.m_labelMarkerColor.Text = Desktop.Properties.CoreResources.String_SymbolStyleMarkerPicker_LabelMarkerColer;
            this.m_labelMarkerSize.Text = Desktop.Properties.CoreResources.String_SymbolStyleMarkerPicker_LabelMarkerSize;
        }

        private void m_listViewSymbol_SymbolIDChanged(object sender, _SymbolIDChangedEventArgs e)
        {
            m_geoStyle.MarkerSymbolID = e.SymbolID;
            if (GeoStyleChanged != null)
            {
                GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
            }
        }
        
        public SuperMap.Data.GeoStyle GeoStyle
        {
            get
            {
                return m_geoStyle;
            }
            set
            {
                // The new instance is kept by reference, so later edits in this control change the
                // caller's object.
                m_geoStyle = value; 
                UpdateControlValue();
            }
        }

        public SuperMap.Data.SymbolLibrary SymbolLibrary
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
        /// The size and angle must lie within their up-down ranges (angle 0 to 360), since
        /// NumericUpDown rejects values outside them; the colour button shows the style's
        /// LineColor.
        /// </summary>
        private void UpdateControlValue()
        {
            this.m_listViewSymbol.SymbolID = this.m_geoStyle.MarkerSymbolID;
            this.m_buttonMarkerColor.BackColor = this.m_geoStyle.LineColor;
            // Only the width is read back; the size handler always writes equal width and height.
            this.m_numericUpDownMarkerSize.Value = (decimal)this.m_geoStyle.MarkerSize.Width;
            this.m_numericUpDownAngle.Value = (decimal)this.m_geoStyle.MarkerAngle;
        }
        private void m_numericUpDownLineWidth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // One value sets both dimensions: 4.5 gives Size2D(4.5, 4.5). Errors from setting
                // the size or from listeners are swallowed.
                this.m_geoStyle.MarkerSize = new SuperMap.Data.Size2D((double)(double)m_numericUpDownMarkerSize.Value, (double)(double)m_numericUpDownMarkerSize.Value);
                if (this.GeoStyleChanged != null)
                {
                    this.GeoStyleChanged(this, new SuperMap.UI.GeoStyleChangedEventArgs(m_geoStyle));
                }
            }
            catch
            {
            }
        }

        private void m_buttonLineColor_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog colorDlg = new System.Windows.Forms.ColorDialog();
            colorDlg.Color = this.m_geoStyle.LineColor;
            // Cancelling the dialog leaves both the button and the style unchanged and raises no
            // event.
            if (colorDlg.ShowDialog() == DialogResult.OK)
            {
                this.m_buttonMarkerColor.BackColor = colorDlg.Color;
                this.m_geoStyle.LineColor = colorDlg.Color;
                if (this.GeoStyleChanged != null)
                {
                    this.GeoStyleChanged(this, new SuperMap.UI.GeoStyleChangedEventArgs(m_geoStyle));
                }
            }
        }

        private void m_numericUpDownAngle_ValueChanged(object sender, System.EventArgs e)
        {
            this.m_geoStyle.MarkerAngle = (double)this.m_numericUpDownAngle.Value;
            if (this.GeoStyleChanged != null)
            {
                this.GeoStyleChanged(this, new GeoStyleChangedEventArgs(m_geoStyle));
            }
        }
    }
}
