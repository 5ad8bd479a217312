/*
 * Drop-down list of encode types whose items are rebuilt from a list the caller supplies. Setting
 * SupportedEncodeTypes copies the array into m_supportedEncodeTypes and calls Initialize.
 * Initialize wraps each type in a ComboBoxItem labelled by CommonToolkit.EncodeTypeWrap.FindName
 * and selects the first one. SelectedEncodeType reads and writes the selection through each item's
 * Data.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class ComboBoxEncodeType : UIComboBox
    {
        /// <summary>
        /// Backing store for SupportedEncodeTypes; Initialize reads it in order, so the item order
        /// matches the order the caller supplied.
        /// </summary>
        protected List<EncodeType> m_supportedEncodeTypes;

        public ComboBoxEncodeType()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            m_supportedEncodeTypes = new List<EncodeType>();
        }

        public EncodeType[] SupportedEncodeTypes
        {
            get
            {
                // Returns a new array, so changing the returned array alters neither the list nor
                // the items.
                return this.m_supportedEncodeTypes.ToArray();
            }
            set
            {
                this.m_supportedEncodeTypes.Clear();
                // A null value leaves the list empty, and Initialize then clears the items and
                // selects nothing.
                if (value != null)
                {
                    this.m_supportedEncodeTypes.AddRange(value);
                }
                this.Initialize();
            }
        }

        protected void Initialize()
        {
            this.Items.Clear();
            try
            {
                ComboBoxItem item;
                foreach (EncodeType json in this.m_supportedEncodeTypes)
                {
                    item = new ComboBoxItem(json, CommonToolkit.EncodeTypeWrap.FindName(json));
                    this.Items.Add(item);
                }
                if (this.Items.Count > 0)
                {
                    this.SelectedIndex = 0;
                }
            }
            catch
            { }
        }

        public EncodeType SelectedEncodeType
        {
            get
            {
                // With no selection, item is null and reading Data throws; the empty catch then
                // returns default(EncodeType).
                EncodeType result = default(EncodeType);
                try
                {
                    ComboBoxItem item = this.SelectedItem as ComboBoxItem;
                    result = (EncodeType)item.Data;
                }
                catch
                {
                }

                return result;
            }
            set
            {
                try
                {
                    bool bHaveItem = false;
                    foreach (ComboBoxItem item in this.Items)
                    {
                        if ((EncodeType)item.Data == value)
                        {
                            bHaveItem = true;
                            this.SelectedItem = item;
                            break;
                        }
                    }
                    if (!bHaveItem)
                    {
                        //未找到，则表明是该控件种不存在的编码类型，则显示为空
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
