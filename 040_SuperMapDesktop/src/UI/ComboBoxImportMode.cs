/*
 * Offers the import modes None, Append and Overwrite as a pick-only drop-down and converts between
 * the selected item and an ImportMode value. The items are filled when the control's window handle
 * is created. Both SelectedImportMode accessors refill the list first if it is empty, so the
 * property can be read or set before the control is shown. Any exception while filling or
 * selecting is swallowed silently.
 */
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Data.Conversion;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 导入模式下拉框类
    /// </summary>
    public class ComboBoxImportMode : UIComboBox
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ComboBoxImportMode()
        {
            // DropDownList forbids typing, so the selection can only come from the item list.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        /// <summary>
        /// 创建界面
        /// </summary>
        protected override void CreateHandle()
        {
            base.CreateHandle();
            Initialize();
        }
        /// <summary>
        /// 初始化导入模式选项
        /// </summary>
        protected void Initialize()
        {
            try
            {
                // Items are not added in the designer, and Clear keeps a repeated call from
                // duplicating the three entries.
                if (!base.DesignMode)
                {
                    base.Items.Clear();
                    ComboBoxItem item = new ComboBoxItem(ImportMode.None, SuperMap.Desktop.Properties.ConversionResources.String_FormImport_None);
                    base.Items.Add(item);
                    item = new ComboBoxItem(ImportMode.Append, SuperMap.Desktop.Properties.ConversionResources.String_FormImport_Append);
                    base.Items.Add(item);
                    item = new ComboBoxItem(ImportMode.Overwrite, SuperMap.Desktop.Properties.ConversionResources.String_FormImport_OverWrite);
                    base.Items.Add(item);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 选择的导入模式
        /// </summary>
        public ImportMode SelectedImportMode
        {
            get
            {
                if (Items.Count == 0)
                {
                    Initialize();
                }
                // None is the fallback: with no selection, item is null, so reading Data throws
                // and the empty catch leaves None in place.
                ImportMode modle = ImportMode.None;
                try
                {
                    ComboBoxItem item = this.SelectedItem as ComboBoxItem;
                    modle = (ImportMode)item.Data;
                }
                catch
                {

                }
                return modle;
            }
            set
            {
                try
                {
                    if (Items.Count == 0)
                    {
                        Initialize();
                    }
                    bool blHave = false;
                    foreach (object objItem in Items)
                    {
                        ComboBoxItem item = (ComboBoxItem)objItem;

                        // Items are compared by their stored ImportMode data, not by their display
                        // text.
                        if ((ImportMode)item.Data == value)
                        {
                            blHave = true;
                            this.SelectedItem = item;
                            break;
                        }
                    }
                    // A value that matches no item clears the selection instead of keeping the
                    // previous one.
                    if (!blHave)
                    {
                        this.SelectedItem = null;
                    }
                }
                catch
                {

                }
            }
        }
    }
}
