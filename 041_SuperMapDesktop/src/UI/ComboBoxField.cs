/*
 * Fills a combo box with the fields of a vector dataset, filtered either by an explicit list of
 * field types or by a FieldMode that expands to a fixed list of types. Setting Dataset,
 * FieldTypes, IncludeSystemFields or ComboboxFieldMode clears and rebuilds the items through
 * RefreshCombobox, which wraps each FieldInfo in a ComboBoxItem via BuildItemObject and Add.
 * FieldTypes and ComboboxFieldMode exclude each other: setting one resets the other, and a
 * non-empty type list wins. Items are read back through ItemObjectToField, which yields null for
 * an empty item, so SelectedField, SelectedText and Contains treat that item as holding no field.
 * Most members swallow exceptions and fall back to a default result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    using SuperMap.Data;
    using SuperMap.Desktop;
    using SuperMap.Desktop.Properties;

    /// <summary>
    /// The designer shows the embedded Resources.Toolbox.ComboBoxField.png as this control's
    /// toolbox icon.
    /// </summary>
    [ToolboxBitmap(typeof(ComboBoxField), "Resources.Toolbox.ComboBoxField.png")]
    public class ComboBoxField : UIComboBox
    {
        /// <summary>
        /// Several names share a value: String equals Text, Number_Double and NumberFieldsOnly
        /// equal Numeric, and SuggestField equals NumericInteger, so the switch in RefreshCombobox
        /// gives each alias the same type list as the mode it equals.
        /// </summary>
        internal enum FieldMode
        {
            // 数值型，整数
            NumericInteger = 0x01,// 1
            // 数值型
            Numeric = 0x02,// 2
            // 文本型
            Text = 0x04,// 4
            // 布尔型
            Boolean = 0x05,// 5
            // 所有字段
            All = 7,// 7
            // The names part 043 reads for text and numeric fields.
            String = Text,
            Number_Double = Numeric,
            // The names part 043 reads for numeric fields and for the integer zone fields it suggests.
            NumberFieldsOnly = Numeric,
            SuggestField = NumericInteger,
            // The modes part 038's centre import names.
            SystemFieldID = 0x08,
            LinkID = 0x09,
            FieldMustConform = 0x0A,
            FieldMustConformSystem = 0x0B
        }

        private int m_dropDownWidth;
        private DatasetVector m_datasetVector;
        private bool m_isFirstItemEmpty;
        /// <summary>
        /// Explicit type filter; when it has any element it overrides m_fieldMode in
        /// RefreshCombobox.
        /// </summary>
        private List<FieldType> m_fieldTypes;
        private bool m_includeSystemFields;
        private FieldMode m_fieldMode;
        private List<string> m_suggestFieldNames;

        public Dataset Dataset
        {
            get
            {
                return m_datasetVector;
            }
            set
            {
                // A dataset that is not a DatasetVector is stored as null, so the getter then
                // returns null and the refresh leaves at most the empty first item.
                m_datasetVector = value as DatasetVector;
                RefreshCombobox();
            }
        }

        public bool IsFirstItemEmpty
        {
            get
            {
                return m_isFirstItemEmpty;
            }
            set
            {
                try
                {
                    if (m_isFirstItemEmpty != value)
                    {
                        m_isFirstItemEmpty = value;
                    }
                    // Only the first item is adjusted here, with no full refresh. An empty item
                    // added by RefreshCombobox is a plain string, not a ComboBoxItem; the cast
                    // gives null, ItemObjectToField then returns null, so it is recognised as
                    // empty just like one built by BuildItemObject(null).
                    if (this.Items.Count > 0)
                    {
                        ComboBoxItem firstItemObject = this.Items[0] as ComboBoxItem;//第一个item对象为ComboBoxItem类型对象
                        FieldInfo firstFieldInfo = ItemObjectToField(firstItemObject);

                        if (m_isFirstItemEmpty) //要求首项为空时
                        {
                            if (firstFieldInfo != null) //item对象中保存的FieldInfo为空，表示已有空项，不再添加
                            {
                                ComboBoxItem itemObject = BuildItemObject(null);
                                this.Items.Insert(0, itemObject);
                            }
                        }
                        else
                        {
                            if (firstFieldInfo == null)//要求首项为字段时
                            {
                                // An existing empty first item is dropped; the field items after
                                // it stay in place.
                                this.Items.RemoveAt(0);
                            }
                        }
                    }
                    else if (this.Items.Count == 0 && m_isFirstItemEmpty)
                    {
                        // With no items at all, an empty item is still inserted so the list begins
                        // with it once fields are added.
                        ComboBoxItem itemObject = BuildItemObject(null);
                        this.Items.Insert(0, itemObject);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Comboxbox 下拉项的过滤条件数组
        /// </summary>
        /// <remarks>例如数组中有一项为 FieldType.Int32， 则 Combobox 中的下拉项就只包含 Int32 类型的字段</remarks>
        public FieldType[] FieldTypes
        {
            get
            {
                return this.m_fieldTypes.ToArray();
            }
            set
            {
                this.m_fieldTypes.Clear();
                // Choosing explicit types resets the mode to All. A null or empty array leaves the
                // type list empty, so RefreshCombobox then lists every field, as All mode does.
                this.m_fieldMode = FieldMode.All;
                if (value != null)
                {
                    this.m_fieldTypes.AddRange(value);
                }

                this.RefreshCombobox();
            }
        }

        public bool IncludeSystemFields
        {
            get
            {
                return this.m_includeSystemFields;
            }

            set
            {
                this.m_includeSystemFields = value;
                this.RefreshCombobox();
            }
        }

        internal FieldMode ComboboxFieldMode
        {
            get
            {
                return this.m_fieldMode;
            }

            set
            {
                this.m_fieldMode = value;
                // Clearing the type list is required, because any non-empty list takes precedence
                // over the mode in RefreshCombobox.
                this.m_fieldTypes.Clear();
                this.RefreshCombobox();
            }
        }

        public string[] SuggestFieldNames
        {
            get
            {
                return this.m_suggestFieldNames.ToArray();
            }

            set
            {
                // Appends to the names already held instead of replacing them, so assigning twice
                // keeps both sets.
                this.m_suggestFieldNames.AddRange(value);
            }
        }

        /// <summary>
        /// 返回下拉框选中的字段名称
        /// </summary>
        /// <remarks>
        /// 如果返回 null 则表示下拉框选择了一个无效的字段
        /// 一般来说不允许空值，但是此成员允许返回空值
        /// </remarks>
        public SuperMap.Data.FieldInfo SelectedField
        {
            get
            {
                FieldInfo fieldInfo = null;
                try
                {
                    // Returns null when nothing is selected or an empty item is selected, since
                    // ItemObjectToField yields null for both.
                    fieldInfo = this.ItemObjectToField(this.SelectedItem as ComboBoxItem);
                }
                catch
                {
                }

                return fieldInfo;
            }
        }


        /// <summary>
        ///设置或查询下拉框的选中字段
        /// </summary>
        public string SelectedText
        {
            get
            {
                string selectedFiledName = string.Empty;
                try
                {
                    // Reads Text, the whole text shown in the box, which for a selected item is
                    // its display text.
                    selectedFiledName = this.Text;
                }
                catch
                {
                }
                return selectedFiledName;
            }
            // Items without a FieldInfo, such as the empty first item, are skipped in the loop.
            set
            {
                try
                {
                    // An empty name selects index 0 at once; the loop then finds no field with
                    // that name and index 0 is chosen again. A null value makes Equals throw, and
                    // the catch leaves the selection as it was.
                    if (value.Equals(string.Empty) && Items.Count > 0)
                    {
                        this.SelectedIndex = 0;
                    }

                    bool isSelected = false;
                    foreach (object item in Items)
                    {
                        FieldInfo itemField = ItemObjectToField(item as ComboBoxItem);
                        if (itemField != null && itemField.Name.Equals(value))
                        {
                            this.SelectedItem = item;
                            isSelected = true;
                            break;
                        }
                    }

                    if (!isSelected && Items.Count > 0)
                    {
                        // An unknown name falls back to the first item, whatever it holds.
                        this.SelectedIndex = 0;
                    }
                }
                catch
                {
                }
            }
        }

        public ComboBoxField()
        {
            // Defaults: mode All, system fields included, no empty first item. Items stay empty
            // until a dataset is set or the handle is created.
            m_fieldTypes = new List<FieldType>();
            m_dropDownWidth = this.DropDownWidth;
            m_fieldMode = FieldMode.All;
            m_includeSystemFields = true;
            m_suggestFieldNames = new List<string>();
            m_isFirstItemEmpty = false;
        }

        protected override void CreateHandle()
        {
            base.CreateHandle();

            // Initialize runs only after the base handle exists, and again each time the handle is
            // re-created.
            Initialize();
        }

        /// <summary>
        /// 在 Items 列表中移除一个字段
        /// </summary>
        /// <param name="name"></param>
        public void Remove(string name)
        {
            try
            {
                foreach (object itemObject in this.Items)
                {
                    ComboBoxItem cbiItem = itemObject as ComboBoxItem;
                    if (cbiItem != null && cbiItem.Name.Equals(name))
                    {
                        // Removing changes the collection being enumerated, so the break leaves
                        // the loop before the enumerator advances again; only the first item with
                        // a matching Name is removed.
                        this.Items.Remove(cbiItem);
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 在 Items 列表中移除一个字段
        /// </summary>
        /// <param name="item"></param>
        public void Remove(FieldInfo item)
        {
            try
            {
                // The item is located through FieldInfoToItemObject, so the match is on the stored
                // FieldInfo, not on its name.
                this.Items.Remove(this.FieldInfoToItemObject(item));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 在 Items 列表中添加一个字段
        /// </summary>
        /// <param name="item"></param>
        public int Add(FieldInfo item)
        {
            int addResult = -1;
            try
            {
                // Returns the index Items.Add gives the new item, or -1 if adding throws.
                addResult = this.Items.Add(this.BuildItemObject(item));
            }
            catch
            {
            }

            return addResult;
        }

        /// <summary>
        /// 将字段数组成员添加到 Items 列表中
        /// </summary>
        /// <param name="items"></param>
        public void AddRange(FieldInfo[] items)
        {
            try
            {
                // All items are built before any is added, so a failure while building leaves the
                // list untouched; a null array throws in the foreach and nothing is added.
                List<ComboBoxItem> itemObjects = new List<ComboBoxItem>();
                foreach (FieldInfo fieldInfo in items)
                {
                    itemObjects.Add(this.BuildItemObject(fieldInfo));
                }

                this.Items.AddRange(itemObjects.ToArray());
            }
            catch
            {
            }
        }

        /// <summary>
        /// 对控件进行内部初始化操作
        /// </summary>
        internal bool Initialize()
        {
            try
            {
                // Design-time instances are left unfilled.
                if (!_Toolkit.IsDesignTime())
                {
                    if (this.Items.Count == 0 && m_fieldTypes.Count == 0)
                    {
                        Array fieldInfoArrary = Enum.GetValues(typeof(FieldInfo));
                        foreach (FieldInfo fieldInfo in fieldInfoArrary)
                        {
                            this.Add(fieldInfo);
                        }
                    }
                    // Selects the first item; with an empty list this throws, the catch swallows
                    // it, and the method still returns true.
                    this.SelectedIndex = 0;
                }
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// 判断 Items 列表中是否包含指定字段
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        internal bool Contains(FieldInfo item)
        {
            bool isContains = false;

            try
            {
                ComboBoxItem itemObject = this.FieldInfoToItemObject(item);
                // True only when some item's stored field compares equal to item with ==.
                isContains = itemObject != null;
            }
            catch
            {
            }

            return isContains;
        }

        //输入ComboBoxItem类型对象，返回对象包含数据
        private FieldInfo ItemObjectToField(ComboBoxItem itemObject)
        {
            FieldInfo fieldInfo = null;
            try
            {
                // A null item or Data of another type throws inside the try and gives null, the
                // same result as an item built from a null field.
                fieldInfo = (FieldInfo)itemObject.Data;
            }
            catch
            {
            }

            return fieldInfo;
        }

        //返回Item中保存的ComboBoxItem类型对象
        private ComboBoxItem FieldInfoToItemObject(FieldInfo fieldInfo)
        {
            ComboBoxItem result = null;
            try
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    ComboBoxItem itemObject = this.Items[i] as ComboBoxItem;
                    FieldInfo tempFieldInfo = this.ItemObjectToField(itemObject);
                    // Fields are compared with ==, not by name. A null argument matches the first
                    // item without a field; for the plain string empty item the cast already gave
                    // null, so null is returned just as when nothing matches.
                    if (tempFieldInfo == fieldInfo)
                    {
                        result = itemObject;
                        break;
                    }
                }
            }
            catch
            {
            }

            return result;
        }

        //返回名字为传入参数的ComboBoxItem类型对象
        private ComboBoxItem BuildItemObject(SuperMap.Data.FieldInfo item)
        {
            // A null field gives an item with empty display text, the form the IsFirstItemEmpty
            // setter inserts.
            return new ComboBoxItem(item, item == null ? string.Empty : item.Name);
        }

        /// <summary>
        /// 刷新 Combobox 的下拉项
        /// </summary>
        private void RefreshCombobox()
        {
            try
            {
                this.Items.Clear();

                if (this.m_isFirstItemEmpty)
                {
                    // Here the empty item is the plain string string.Empty rather than a
                    // ComboBoxItem; both read back as a null field.
                    this.Items.Add(string.Empty);
                }

                if (this.Dataset != null)
                {
                    // 如果 m_fieldTypes 字段类型集合内含有元素，则将其里面的字段加入 Combobox 下拉列表
                    if (m_fieldTypes.Count > 0)
                    {

                        foreach (FieldInfo fieldInfo in this.m_datasetVector.FieldInfos)
                        {
                            if (this.m_fieldTypes.Contains(fieldInfo.Type))
                            {
                                // Keeps a field unless it is a system field and
                                // IncludeSystemFields is false.
                                if ((this.m_includeSystemFields && fieldInfo.IsSystemField) ||
                                    !fieldInfo.IsSystemField)
                                {
                                    this.Add(fieldInfo);
                                }
                            }
                        }
                    }
                    else
                    {
                        // 如果 m_fieldTypes 字段类型集合内不含有元素，按照枚举判断字段类型
                        List<FieldType> fieldTypes = null;
                        // Each listed mode expands into its fixed list of types; for All no list
                        // is built and fieldTypes stays null.
                        switch (this.m_fieldMode)
                        {
                            case FieldMode.NumericInteger:
                                fieldTypes = new List<FieldType>()
                                {
                                    FieldType.Byte,
                                    FieldType.Int16,
                                    FieldType.Int32,
                                    FieldType.Int64
                                };
                                break;
                            case FieldMode.Numeric:
                                fieldTypes = new List<FieldType>()
                                {
                                    FieldType.Byte,
                                    FieldType.Int16,
                                    FieldType.Int32,
                                    FieldType.Int64,
                                    FieldType.Single,
                                    FieldType.Double
                                };
                                break;
                            case FieldMode.Text:
                                fieldTypes = new List<FieldType>()
                                {
                                    FieldType.Char,
                                    FieldType.Text,
                                    FieldType.WText
                                };
                                break;
                            case FieldMode.Boolean:
                                fieldTypes = new List<FieldType>()
                                {
                                    FieldType.Boolean
                                };
                                break;
                        }

                        if (this.m_datasetVector != null)
                        {
                            foreach (FieldInfo fieldInfo in this.m_datasetVector.FieldInfos)
                            {
                                // In All mode the null fieldTypes is never read, because the first
                                // operand of || is already true and every field is added. In
                                // Numeric mode with system fields excluded, a Double user field is
                                // added and a system Int32 field is skipped.
                                if ((m_fieldMode == FieldMode.All) || (fieldTypes.Contains(fieldInfo.Type) &&
                                    (this.m_includeSystemFields || !fieldInfo.IsSystemField)))
                                {
                                    this.Add(fieldInfo);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
