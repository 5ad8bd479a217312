/*
 * Holds the settings of a ribbon numeric up-down control as read from an XML command element:
 * button layout, edit box width, value range, current value and step. Initialize lets the base
 * read its common attributes first, then parses each of these attributes into the fields. The
 * typed properties expose the parsed settings and let callers change them.
 */
using System;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Ribbon上的数字选取控件类。
    /// </summary>
    internal class XMLIntegerUpDown : XMLCommand
    {
        private UpDownStyle m_upDownStyle;//上下选取按钮的样式区域。
        private int m_width; //编辑框的宽度。
        private int m_maxValue; //编辑的最大值。
        private int m_minValue; //编辑的最小值。
        private int m_value; //编辑框的当前值。
        private int m_increment; //点击按钮变化的Value值。
        internal override bool IsContainer
        {
            get
            {
                // This command never holds child commands.
                return false;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public XMLIntegerUpDown()
        {
            this.m_commandType = XMLCommandType.IntegerUpDown;
        }

        /// <summary>
        /// 获取或设置数字选取控件上下选取按钮的样式区域。
        /// </summary>
        public UpDownStyle UpDownStyle
        {
            get { return m_upDownStyle; }
            set { m_upDownStyle = value; }
        }

        /// <summary>
        /// 获取或设置数字选取控件编辑框的宽度。
        /// </summary>
        public int Width
        {
            get { return m_width; }
            set { m_width = value; }
        }

        /// <summary>
        /// 获取或设置数字选取控件编辑框的最大值。
        /// </summary>
        public int MaxValue
        {
            get { return m_maxValue; }
            set { m_maxValue = value; }
        }

        /// <summary>
        /// 获取或设置数字选取控件编辑框的最小值。
        /// </summary>
        public int MinValue
        {
            get { return m_minValue; }
            set { m_minValue = value; }
        }

        /// <summary>
        /// 获取或设置数字选取控件编辑框的当前值。
        /// </summary>
        public int Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        /// <summary>
        /// 获取或设置点击上下按钮值变化的大小。
        /// </summary>
        public int Increment
        {
            get { return m_increment; }
            set { m_increment = value; }
        }

        #region Implementation

        internal override bool Initialize(XmlElement xmlNodeCommand)
        {
            base.Initialize(xmlNodeCommand);

            // Horizontal is the default; only an exact, case-sensitive match of the vertical value
            // switches the layout.
            this.m_upDownStyle = UpDownStyle.Horizontal;
            if (xmlNodeCommand.GetAttribute(g_AttributionUpDownStyle).Equals(g_ValueVertical))
            {
                this.m_upDownStyle = UpDownStyle.Vertical;
            }
            
            string temp = xmlNodeCommand.GetAttribute(g_AttributionWidth);
            // GetAttribute returns an empty string for a missing attribute, which Convert.ToInt32
            // rejects with a FormatException. So width, max, min, value and increment must each be
            // present and be a valid integer.
            this.m_width = Convert.ToInt32(temp);

            temp = xmlNodeCommand.GetAttribute(g_AttributionMaxValue);
            // Max, min and value are stored exactly as read, with no check that MinValue <= Value
            // <= MaxValue.
            this.m_maxValue = Convert.ToInt32(temp);

            temp = xmlNodeCommand.GetAttribute(g_AttributionMinValue);
            this.m_minValue = Convert.ToInt32(temp);

            temp = xmlNodeCommand.GetAttribute(g_AttributionValue);
            this.m_value = Convert.ToInt32(temp);

            temp = xmlNodeCommand.GetAttribute(g_AttributionIncrement);
            this.m_increment = Convert.ToInt32(temp);

            // Returns true whenever all attributes parse; the result of the base Initialize is not
            // consulted.
            return true;
        }

        #endregion
    }//类结束
}
