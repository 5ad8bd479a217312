/*
 * Wraps a symbol picker in a drop-down. Assigning SymbolLibrary builds a fill, line or marker
 * picker that matches the library's kind, hosts it as the drop-down's single item, and relays the
 * picker's GeoStyleChanged to this class's subscribers. SymbolLibrary and GeoStyle both dispatch
 * on the hosted picker's concrete type. GeoStyle therefore only means something after a library
 * has been assigned: before that its getter returns null and its setter does nothing.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using SuperMap.UI;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 符号化库下拉菜单控件
    /// </summary>
    internal class SymbolStylePickerDropDown : ToolStripDropDown
    {
        /// <summary>
        /// 承接 SymbolStylePicker 的控件
        /// </summary>
        private ToolStripControlHost m_host;
        /// <summary>
        /// 符号化库控件
        /// </summary>
        private UserControl m_symbolStylePicker;
        /// <summary>
        /// 符号化样式改变事件
        /// </summary>
        public event GeoStyleChangedEventHandler GeoStyleChanged;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SymbolStylePickerDropDown()
        {
        }

        #region 私有方法

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="symbolLibrary"></param>
        private void Initialize(SymbolLibrary symbolLibrary)
        {
            //根据符号库的类型确定选择的符号控件类型
            if (symbolLibrary is SymbolFillLibrary)
            {
                // Each branch builds a new picker. The library must be one of the three kinds;
                // otherwise m_symbolStylePicker keeps its earlier value and that value is what
                // gets docked and hosted below.
                m_symbolStylePicker = new SymbolStyleFillPicker();
                ((SymbolStyleFillPicker)m_symbolStylePicker).SymbolLibrary = symbolLibrary;
                ((SymbolStyleFillPicker)m_symbolStylePicker).GeoStyleChanged += new GeoStyleChangedEventHandler(m_symbolStylePicker_GeoStyleChanged);
            }
            else if (symbolLibrary is SymbolLineLibrary)
            {
                m_symbolStylePicker = new SymbolStyleLinePicker();
                ((SymbolStyleLinePicker)m_symbolStylePicker).SymbolLibrary = symbolLibrary;
                ((SymbolStyleLinePicker)m_symbolStylePicker).GeoStyleChanged += new GeoStyleChangedEventHandler(m_symbolStylePicker_GeoStyleChanged);
            }
            else if (symbolLibrary is SymbolMarkerLibrary)
            {
                m_symbolStylePicker = new SymbolStyleMarkerPicker();
                ((SymbolStyleMarkerPicker)m_symbolStylePicker).SymbolLibrary = symbolLibrary;
                ((SymbolStyleMarkerPicker)m_symbolStylePicker).GeoStyleChanged += new GeoStyleChangedEventHandler(m_symbolStylePicker_GeoStyleChanged);
            }
            m_symbolStylePicker.Dock = DockStyle.Fill;

            //Host 承接 SymbolStylePicker
            m_host = new ToolStripControlHost(m_symbolStylePicker);
            m_host.Dock = DockStyle.Fill;
            m_host.Size = new Size(448, 262);

            // Every assignment of SymbolLibrary calls Initialize again and creates a fresh host,
            // so clearing first keeps exactly one host in the drop-down.
            Items.Clear();
            Items.Add(m_host);
        }

        private void m_symbolStylePicker_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            // The picker is passed on as sender, so subscribers see the inner picker rather than
            // this drop-down. With no subscribers the change is dropped.
            if (GeoStyleChanged != null)
                GeoStyleChanged(sender, e);
        }
        #endregion


        #region 对外方法

        /// <summary>
        /// 符号化库
        /// </summary>
        public SymbolLibrary SymbolLibrary
        {
            get
            {
                // The library is read back from whichever picker is hosted, so this is null until
                // SymbolLibrary has been set.
                SymbolLibrary symbolLibrary = null;
                if (m_symbolStylePicker is SymbolStyleFillPicker)
                {
                    symbolLibrary = ((SymbolStyleFillPicker)m_symbolStylePicker).SymbolLibrary;
                }
                else if (m_symbolStylePicker is SymbolStyleLinePicker)
                {
                    symbolLibrary = ((SymbolStyleLinePicker)m_symbolStylePicker).SymbolLibrary;
                }
                else if (m_symbolStylePicker is SymbolStyleMarkerPicker)
                {
                    symbolLibrary = ((SymbolStyleMarkerPicker)m_symbolStylePicker).SymbolLibrary;
                }
                return symbolLibrary;
            }
            set
            {
                // Setting rebuilds the whole picker and host. This class does not copy the
                // previous picker's GeoStyle into the new one.
                Initialize(value);
            }
        }

        /// <summary>
        /// 符号化样式
        /// </summary>
        public GeoStyle GeoStyle
        {
            get
            {
                GeoStyle geoStyle = null;
                // This goes through the SymbolLibrary getter, which itself tests the picker type,
                // so the cast below matches the picker that Initialize created for that library
                // kind.
                if (this.SymbolLibrary is SymbolFillLibrary)
                {
                    geoStyle = ((SymbolStyleFillPicker)m_symbolStylePicker).GeoStyle;
                }
                else if (this.SymbolLibrary is SymbolLineLibrary)
                {
                    geoStyle = ((SymbolStyleLinePicker)m_symbolStylePicker).GeoStyle;
                }
                else if (this.SymbolLibrary is SymbolMarkerLibrary)
                {
                    geoStyle = ((SymbolStyleMarkerPicker)m_symbolStylePicker).GeoStyle;
                }
                return geoStyle;
            }
            set
            {
                // With no library assigned, none of the branches runs and the value is silently
                // ignored.
                if (this.SymbolLibrary is SymbolFillLibrary)
                {
                    ((SymbolStyleFillPicker)m_symbolStylePicker).GeoStyle = value;
                }
                else if (this.SymbolLibrary is SymbolLineLibrary)
                {
                    ((SymbolStyleLinePicker)m_symbolStylePicker).GeoStyle = value;
                }
                else if (this.SymbolLibrary is SymbolMarkerLibrary)
                {
                    ((SymbolStyleMarkerPicker)m_symbolStylePicker).GeoStyle = value;
                }
            }
        }

        #endregion
    }
}
