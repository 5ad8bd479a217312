/*
 * Holds an item's text, image, name and data. When the item belongs to a collection, setting text,
 * image or name also updates the combo box control item at the position IndexOf reports. An item
 * made with the parameterless constructor only stores values, and Data is never pushed to the
 * control.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _ComboBoxItem : IComboBoxItem
    {
        /// <summary>
        /// Null for items made with the parameterless constructor; the setters then store values
        /// without touching any control.
        /// </summary>
        private _ComboBoxItemCollection m_comboBoxItemCollection;
        private string m_text;
        private Bitmap m_image;
        private string m_name;
        private object m_data;

        internal _ComboBoxItem(_ComboBoxItemCollection comboBoxItemCollection)
        {
            this.m_comboBoxItemCollection = comboBoxItemCollection;
        }

        public _ComboBoxItem()
        {
            this.m_comboBoxItemCollection = null;
        }

        #region IComboBoxItem 成员

        public string Text
        {
            get
            {
                return this.m_text;
            }
            set
            {
                this.m_text = value;
                // The field is updated first, so the getter reflects the new value even if
                // updating the control fails; any exception from the control update is swallowed.
                if (this.m_comboBoxItemCollection != null)
                {
                    try
                    {
                        int index = this.m_comboBoxItemCollection.IndexOf(this);
                        // IndexOf gives -1 when the collection does not contain this item, and
                        // then only the field changes.
                        if (index != -1)
                        {
                            this.m_comboBoxItemCollection.Praent.ComboBox.Items[index].Text = value;
                        }
                    }
                    catch { }
                }
            }
        }

        public Bitmap Image
        {
            get
            {
                return this.m_image;
            }
            set
            {
                this.m_image = value;
                if (this.m_comboBoxItemCollection != null)
                {
                    try
                    {
                        int index = this.m_comboBoxItemCollection.IndexOf(this);
                        if (index != -1)
                        {
                            this.m_comboBoxItemCollection.Praent.ComboBox.Items[index].Image = value;
                        }
                    }
                    catch { }
                }
            }
        }

        public string Name
        {
            get
            {
                return this.m_name;
            }
            set
            {
                this.m_name = value;
                if (this.m_comboBoxItemCollection != null)
                {
                    try
                    {
                        int index = this.m_comboBoxItemCollection.IndexOf(this);
                        // The name is written to the control item's Value, not to its text.
                        this.m_comboBoxItemCollection.Praent.ComboBox.Items[index].Value = value;
                    }
                    catch { }
                }
            }
        }

        public object Data
        {
            get
            {
                return this.m_data;
            }
            set
            {
                this.m_data = value;
            }
        }
      

        #endregion
    }
}
