/*
 * Represents a text box command node. It adds a width and a read-only flag to what XMLCommand
 * reads from XML, and it is never a container.
 */
using System;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 生成TextBox XML节点的辅助对象
    /// </summary>
    internal class XMLTextBox : XMLCommand
    {
        #region 定义成员变量

        /// <summary>
        /// 文本框的宽度
        /// </summary>
        private int m_width;
        /// <summary>
        /// 是否只读
        /// </summary>
        private bool m_readOnly = true;

        #endregion

        #region 定义属性

        /// <summary>
        /// 是否为容器类
        /// </summary>
        internal override bool IsContainer
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 文本框的宽度
        /// </summary>
        public int Width
        {
            get
            {
                return this.m_width;
            }
            set
            {
                this.m_width = value;
            }
        }

        /// <summary>
        /// 文本框是否可编辑，true表示不可编辑
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return this.m_readOnly;
            }
            set
            {
                this.m_readOnly = value;
            }
        }

        #endregion

        public XMLTextBox()
        {
            this.m_commandType = XMLCommandType.TextBox;
        }

        internal override bool Initialize(XmlElement xmlNodeCommand)
        {
            // The base reads the common command attributes before the text box's own ones.
            base.Initialize(xmlNodeCommand);
            // Read-only is true only when the attribute equals g_ValueTrue exactly, including
            // case. A missing attribute gives an empty string and so false, which replaces the
            // field's default of true.
            try
            {
                // 文本框是否可编辑
                this.m_readOnly = xmlNodeCommand.GetAttribute(g_AttributionReadOnly).Equals(g_ValueTrue);
            }
            catch
            { 
            }
            // Width is set to 100 before parsing, so a missing or non-numeric width attribute
            // leaves it at 100.
            this.m_width = 100;
            try
            {
                string width = xmlNodeCommand.GetAttribute(g_AttributionWidth);
                this.m_width = Convert.ToInt32(width);
            }
            catch 
            { 
            }
            // Returns true whether or not the attributes could be read.
            return true;
        }
    }
}
