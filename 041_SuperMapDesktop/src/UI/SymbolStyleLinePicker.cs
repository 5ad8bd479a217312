/*
 * Edits the line part of a GeoStyle: the symbol ID comes from the symbol list, the color from a
 * color dialog and the width from a numeric box. Each edit writes into the held m_geoStyle and
 * then raises GeoStyleChanged. Assigning GeoStyle pushes the style's values back into the
 * controls. The labels get resource text when the control loads.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    internal partial class SymbolStyleLinePicker : UIUserControl
    {
        private SuperMap.Data.GeoStyle m_geoStyle;

        public event SuperMap.UI.GeoStyleChangedEventHandler GeoStyleChanged;

        public SymbolStyleLinePicker()
        {
            InitializeComponent();
            this.Load += new EventHandler(SymbolStyleLinePicker_Load);
            // A default style is held from construction, so the handlers have a style to write
            // into even if no caller assigns GeoStyle.
            m_geoStyle = new SuperMap.Data.GeoStyle();
            m_listViewSymbol.SymbolIDChanged += new SymbolIDChangedEventHandler(m_listViewSymbol_SymbolIDChanged);
        }

        private void SymbolStyleLinePicker_Load(object sender, EventArgs e)
        {
            ProcessUIString();
        }

        private void ProcessUIString()
        {
            m_labelLineColor.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_LineColor;
            m_labelLineWidth.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_LineWidth;
        }

        /// <summary>
        /// Only LineSymbolID is replaced; color and width in the held style are kept.
        /// </summary>
        private void m_listViewSymbol_SymbolIDChanged(object sender, _SymbolIDChangedEventArgs e)
        {
            m_geoStyle.LineSymbolID = e.SymbolID;
            RaiseGeoStyleChanged();
        }

        /// <summary>
        /// The getter hands out the held instance itself. Because NumericUpDown raises ValueChanged
        /// only when its value differs, the setter can write back into the new style. For example,
        /// a style with width 0 is shown as 0.1. If the box held 2.0, the event fires, the style's
        /// LineWidth becomes 0.1 and GeoStyleChanged is raised. If the box already held 0.1,
        /// nothing fires and the style keeps 0.
        /// </summary>
        public SuperMap.Data.GeoStyle GeoStyle
        {
            get
            {
                return m_geoStyle;
            }
            set
            {
                m_geoStyle = value;
                UpdateControlValue();
            }
        }

        /// <summary>
        /// Passes straight through to the list; the picker keeps no copy of the library.
        /// </summary>
        public SuperMap.Data.SymbolLibrary SymbolLibrary
        {
            get
            {
                return m_listViewSymbol.SymbolLibrary;
            }
            set
            {
                m_listViewSymbol.SymbolLibrary = value;
            }
        }

        private void UpdateControlValue()
        {
            m_listViewSymbol.SymbolID = m_geoStyle.LineSymbolID;
            m_buttonLineColor.BackColor = m_geoStyle.LineColor;
            // The designer sets the box minimum to 0.1 with one decimal place. A width outside the
            // box's range is clamped to that range before assignment.
            double lineWidth = Math.Min((double)m_numericUpDownLineWidth.Maximum, Math.Max((double)m_numericUpDownLineWidth.Minimum, m_geoStyle.LineWidth));
            m_numericUpDownLineWidth.Value = (decimal)lineWidth;
        }

        /// <summary>
        /// The dialog opens at the current color. Cancelling leaves the style unchanged and raises
        /// no event.
        /// </summary>
        private void m_buttonLineColor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = m_geoStyle.LineColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                m_buttonLineColor.BackColor = colorDialog.Color;
                m_geoStyle.LineColor = colorDialog.Color;
                RaiseGeoStyleChanged();
            }
        }

        /// <summary>
        /// This runs for user edits and also when UpdateControlValue assigns a different value.
        /// </summary>
        private void m_numericUpDownLineWidth_ValueChanged(object sender, EventArgs e)
        {
            m_geoStyle.LineWidth = (double)m_numericUpDownLineWidth.Value;
            RaiseGeoStyleChanged();
        }

        private void RaiseGeoStyleChanged()
        {
            // The delegate is copied first so that a handler removed between the check and the
            // call cannot leave a null to invoke.
            SuperMap.UI.GeoStyleChangedEventHandler handler = GeoStyleChanged;
            if (handler != null)
            {
                handler(this, new SuperMap.UI.GeoStyleChangedEventArgs(m_geoStyle));
            }
        }
    }
}
