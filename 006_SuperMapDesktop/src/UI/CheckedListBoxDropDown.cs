/*
 * Shows a read-only text box and an arrow button; clicking the button opens an internal
 * CheckedListBox in a drop-down beneath it. Each time an item's check changes, the text box is
 * rebuilt from the checked items, each followed by the separator character. Items and CheckedItems
 * pass the inner list's collections straight through.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Data;
using System.IO;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 具有下拉功能的复选框
    /// </summary>
    public partial class CheckedListBoxDropDown : UIUserControl
    {
        private char m_separatorChar;
        private CheckedListBox m_checkedListBox;

        /// <summary>
        /// 具有下拉功能的复选框构造函数
        /// </summary>
        public CheckedListBoxDropDown()
        {
            InitializeComponent();
            // Path.PathSeparator is ';' on Windows and ':' on Unix-like systems.
            this.m_separatorChar = Path.PathSeparator;
            this.m_checkedListBox = new CheckedListBox();
            this.m_checkedListBox.ItemCheck += new ItemCheckEventHandler(m_checkedListBox_ItemCheck);
        }
        /// <summary>
        /// 获取或设置显示信息时所使用的分隔符
        /// </summary>
        public char SeparatorChar
        {
            get
            {
                return this.m_separatorChar;
            }
            set
            {
                // Changing the separator does not rebuild the shown text; the next check change
                // does.
                this.m_separatorChar = value;
            }
        }


        private void m_uiButton_Click(object sender, System.EventArgs e)
        {
            // With no items the button does nothing. Otherwise a new drop-down hosts the same list
            // on each click.
            if (this.m_checkedListBox.Items.Count > 0)
            {
                ToolStripDropDown dropDown = new ToolStripDropDown();
                ToolStripControlHost host = new ToolStripControlHost(m_checkedListBox);
                dropDown.Items.Add(host);
                dropDown.Show(this, this.m_uiButton.Left, this.m_uiButton.Bottom);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Localizable(true)]
        [System.ComponentModel.Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
           typeof(System.Drawing.Design.UITypeEditor))]
        public CheckedListBox.ObjectCollection Items
        {
            get
            {
                return m_checkedListBox.Items;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CheckedListBox.CheckedItemCollection CheckedItems
        {
            get
            {
                return m_checkedListBox.CheckedItems;
            }
        }

        private void m_checkedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {

            string strItemValue = string.Empty;
            for (int index = 0; index < m_checkedListBox.Items.Count; index++)
            {
                // ItemCheck fires before the state changes, so the item being changed uses
                // e.NewValue. Indeterminate counts as checked. Example: with A already checked and
                // C being checked, the text becomes "A;C;".
                CheckState state = index == e.Index ? e.NewValue : m_checkedListBox.GetItemCheckState(index);
                if (state != CheckState.Unchecked)
                {
                    strItemValue += m_checkedListBox.Items[index].ToString();
                    strItemValue += m_separatorChar;
                }
            }
            this.m_uiTextBox.Text = strItemValue;
        }

    }
}
