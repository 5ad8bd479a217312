/*
 * Combo box item built from an XML element. The constructor keeps the owning XMLComboBox and reads
 * the label, image and g_AttributionName attributes into Text, ImageFile and Name. The bitmap is
 * not loaded at that point; LoadBitmap later resolves ImageFile through
 * CommonToolkit.RibbonWrap.GetBitmap and reports whether a bitmap was obtained. Data holds any
 * object the caller attaches.
 */
using System.Xml;

namespace SuperMap.Desktop
{
    internal class XMLComboBoxItem : _XMLTag, IComboBoxItem
    {

        private XMLComboBox m_comboBox;
        public XMLComboBoxItem(XMLComboBox comboBox,XmlElement xmlNodeItem)
        {
            m_comboBox = comboBox;
            this.Initialize(xmlNodeItem);
        }

        /// <summary>
        /// XmlElement.GetAttribute returns an empty string for a missing attribute, so these
        /// properties are never null here. The method always returns true.
        /// </summary>
        private bool Initialize(XmlElement xmlNodeItem)
        {
            this.Text = xmlNodeItem.GetAttribute("label");
            this.ImageFile = xmlNodeItem.GetAttribute("image");
            this.Name = xmlNodeItem.GetAttribute(XMLComboBoxItem.g_AttributionName);
            return true;
        }

        #region IComboBoxItem 成员
        private string m_text;
        public string Text
        {
            get
            {
                return m_text;
            }
            set
            {
                m_text = value;
            }
        }

        private string m_bitmapFile;
        public string ImageFile
        {
            get
            {
                return m_bitmapFile;
            }
            set
            {
                m_bitmapFile = value;
            }
        }

        private System.Drawing.Bitmap m_bitmap;
        public System.Drawing.Bitmap Image
        {
            get
            {
                return this.m_bitmap;
            }
            set
            {
                this.m_bitmap = value;
            }
        }

        /// <summary>
        /// Overwrites any bitmap previously assigned through Image. Returns false when the lookup
        /// yields null.
        /// </summary>
        public bool LoadBitmap()
        {
            this.m_bitmap = CommonToolkit.RibbonWrap.GetBitmap(this.m_bitmapFile);
            return (this.m_bitmap != null);
        }

        private string m_name;
        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        private object m_data;
        public object Data
        {
            get
            {
                return m_data;
            }
            set
            {
                m_data = value;
            }
        }
        #endregion

    }
}
