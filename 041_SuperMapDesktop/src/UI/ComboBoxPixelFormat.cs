using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 像素格式 ComboBox：列出数据集类型支持的像素格式，每项的 Data 是其 PixelFormat
    /// </summary>
    public class ComboBoxPixelFormat : UIComboBox
    {
        private DatasetType m_datasetType = DatasetType.Image;
        private List<PixelFormat> m_supportedPixelFormats = new List<PixelFormat>();

        /// <summary>
        /// 数据集类型：只列出该类型支持的像素格式
        /// </summary>
        public DatasetType DatasetType
        {
            get { return m_datasetType; }
            set
            {
                m_datasetType = value;
                this.Initialize();
            }
        }

        /// <summary>
        /// 可选的像素格式；为空时列出全部像素格式
        /// </summary>
        public PixelFormat[] SupportedPixelFormats
        {
            get { return m_supportedPixelFormats.ToArray(); }
            set
            {
                m_supportedPixelFormats.Clear();
                if (value != null)
                {
                    m_supportedPixelFormats.AddRange(value);
                }
                this.Initialize();
            }
        }

        /// <summary>
        /// 选中的像素格式
        /// </summary>
        public PixelFormat SelectedPixelFormat
        {
            get
            {
                ComboBoxItem item = this.SelectedItem as ComboBoxItem;
                return item != null ? (PixelFormat)item.Data : m_supportedPixelFormats.Count > 0 ? m_supportedPixelFormats[0] : PixelFormat.UBit8;
            }
            set
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    if ((PixelFormat)((ComboBoxItem)this.Items[i]).Data == value)
                    {
                        this.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        private void Initialize()
        {
            this.Items.Clear();
            IEnumerable<PixelFormat> formats = m_supportedPixelFormats.Count > 0 ? (IEnumerable<PixelFormat>)m_supportedPixelFormats : (PixelFormat[])Enum.GetValues(typeof(PixelFormat));
            foreach (PixelFormat pixelFormat in formats)
            {
                if (SuperMap.Desktop.CommonToolkit.PixelFormatWrap.IsSupportedPixelFormat(m_datasetType, pixelFormat))
                {
                    this.Items.Add(new ComboBoxItem(pixelFormat, SuperMap.Desktop.CommonToolkit.PixelFormatWrap.GetPixelFormatName(pixelFormat)));
                }
            }
            if (this.Items.Count > 0)
            {
                this.SelectedIndex = 0;
            }
        }
    }
}
