/*
 * Shows a symbol list inside a drop-down popup, exposing the list's selected symbol ID, bitmap and
 * symbol library as its own properties. Selection changes in the list are forwarded through the
 * SymbolIDChanged event, and a double-click closes the popup.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 符号选择下拉列表
    /// </summary>
    internal class SymbolPickerDropDown : ToolStripDropDown
    {
        /// <summary>
        /// Wraps the list so a ToolStripDropDown can show it as an item.
        /// </summary>
        private ToolStripControlHost m_host;
        private SymbolListControl m_listView;

        public SymbolPickerDropDown()
        {
            m_listView = new SymbolListControl();
            m_listView.Dock = DockStyle.Fill;

            // A double-click commits the choice by closing the popup; the selection has already
            // been reported through SymbolIDChanged.
            m_listView.DoubleClick += new EventHandler(m_listView_DoubleClick);
            m_listView.SymbolIDChanged += new SymbolIDChangedEventHandler(m_listView_SymbolIDChanged);

            m_host = new ToolStripControlHost(m_listView);
            m_host.Dock = DockStyle.Fill;
            // Sets the popup's list area to 300 by 200 pixels.
            m_host.Size = new Size(300, 200);
            
            this.Items.Add(m_host);
        }

        /// <summary>
        /// 符号改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_listView_SymbolIDChanged(object sender, _SymbolIDChangedEventArgs e)
        {
            if (SymbolIDChanged != null)
            {
                // Passes the list control, not this drop-down, as sender.
                SymbolIDChanged(sender, e);
            }
        }

        private void m_listView_DoubleClick(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// 符号ID
        /// </summary>
        public int SymbolID
        {
            get
            { return m_listView.SymbolID; }
            // Delegates straight to the list, so setting an ID here may raise SymbolIDChanged like
            // a user selection does.
            set
            { m_listView.SymbolID = value; }
        }
        /// <summary>
        /// 符号图标
        /// </summary>
        public Bitmap SymbolBitmap
        {
            // Read-only; the bitmap comes from the list for the current symbol.
            get
            { return m_listView.SymbolBitmap; }
        }
        /// <summary>
        /// 符号库
        /// </summary>
        public SymbolLibrary SymbolLibrary
        {
            get
            { return m_listView.SymbolLibrary; }
            set
            { m_listView.SymbolLibrary = value; }
        }

        internal event SymbolIDChangedEventHandler SymbolIDChanged;
    }
}
