/*
 * A drop-down-list combo box that offers a caller-supplied set of encode types and turns the
 * selection back into an EncodeType. Setting SupportedEncodeTypes replaces the stored list and
 * rebuilds the items through Initialize. Each item carries the enum value as Data and a display
 * name from EncodeTypeWrap.FindName. SelectedEncode reads and writes the selection through those
 * items and swallows any exception.
 */
using System.Collections.Generic;
using SuperMap.Data;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop.UI
{
    public class ComboBoxEncode : UIComboBox
    {
        protected List<EncodeType> m_supportedEncodeTypes;

        public ComboBoxEncode()
        {
            // DropDownList stops the user from typing free text, so the selection is one of the
            // built items or nothing.
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_supportedEncodeTypes = new List<EncodeType>();
        }

        public EncodeType[] SupportedEncodeTypes
        {
            get
            {
                return m_supportedEncodeTypes.ToArray();
            }
            set
            {
                // A null array just clears the list, so Initialize leaves the combo box with no
                // items.
                m_supportedEncodeTypes.Clear();
                if (value != null)
                {
                    m_supportedEncodeTypes.AddRange(value);
                }

                Initialize();
            }
        }

        protected override void CreateHandle()
        {
            base.CreateHandle();
        }

        protected void Initialize()
        {
            this.Items.Clear();
            // Any exception while building items is swallowed, so a failure keeps only the items
            // added before it.
            try
            {
                foreach (EncodeType encodeType in m_supportedEncodeTypes)
                {
                    ComboBoxItem comboboxItem = new ComboBoxItem(encodeType, EncodeTypeWrap.FindName(encodeType));
                    this.Items.Add(comboboxItem);
                }
            }
            catch
            { }
        }

        public EncodeType SelectedEncode
        {
            get
            {
                // When nothing is selected, the as-cast yields null and reading Data throws; the
                // empty catch absorbs this and None is returned.
                EncodeType encode = EncodeType.None;
                try
                {
                    ComboBoxItem comboboxItem = this.SelectedItem as ComboBoxItem;
                    encode = (EncodeType)comboboxItem.Data;
                }
                catch
                { }

                return encode;
            }
            set
            {
                try
                {
                    bool exist = false;
                    foreach (ComboBoxItem item in this.Items)
                    {
                        if ((EncodeType)item.Data == value)
                        {
                            exist = true;
                            this.SelectedItem = item;
                            break;
                        }
                    }

                    // A value that is not among the items clears the selection instead of keeping
                    // the previous one.
                    if (!exist)
                    {
                        this.SelectedItem = null;
                    }
                }
                catch
                { }
            }
        }
    }
}
