/*
 * Describes a combo-box command built from an XML element. After the base class reads the common
 * attributes, Initialize reads the drop-down style, creates one XMLComboBoxItem per visible child
 * element, and reads the width. Merge appends another combo box's items to this one.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
    class XMLComboBox : XMLCommand
    {
        #region 方法
        /// <summary>
        /// 获取一个XMLComboBox对象是否派生于容器类。
        /// </summary>
        internal override bool IsContainer
        {
            get { return false; }
        }

        public XMLComboBox()
        {
            this.m_commandType = XMLCommandType.ComboBox;
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// Created along with the object, so Items is never null and Initialize and Merge can add
        /// to it directly.
        /// </summary>
        XMLComboBoxItemCollection m_items = new XMLComboBoxItemCollection();

        /// <summary>
        /// 获取下拉项集合
        /// </summary>
        public XMLComboBoxItemCollection Items
        {
            get { return this.m_items; }
        }
        #endregion

        #region 变量
        /// <summary>
        /// ComboBox控件宽度
        /// </summary>
        private int m_width;

        /// <summary>
        /// 下拉菜单样式
        /// </summary>
        private ComboBoxStyle m_dropDownStyle;
        #endregion
        #region 属性

        /// <summary>
        /// ComboBox控件宽度
        /// </summary>
        public int Width
        {
            get { return m_width; }
            set { m_width = value; }
        }
        #endregion

        #region 克隆的实现

        /// <summary>
        /// 将XmlElement类型的节点转换成XMLComboBox对象
        /// </summary>
        /// <param name="xmlNodeCommand">将XmlElement类型的节点转换成XMLComboBox对象</param>
        /// <returns></returns>
        internal override bool Initialize(XmlElement xmlNodeCommand)
        {
            base.Initialize(xmlNodeCommand);
            //下拉菜单样式
            string strDropDownStyle = xmlNodeCommand.GetAttribute(g_AttributionDropDownStyle).ToLower();
            // Compared in lower case, so the attribute matches whatever its case. Any other value
            // gives DropDownList, including an absent attribute, which GetAttribute returns as an
            // empty string.
            if (strDropDownStyle.Equals(g_ValueDropDown.ToLower()))
            {
                m_dropDownStyle = ComboBoxStyle.DropDown;
            }
            else
            {
                m_dropDownStyle = ComboBoxStyle.DropDownList;
            }

            //初始化Items
            foreach (XmlElement childNode in xmlNodeCommand.SelectNodes("*"))
            {
                // Unlike the style test, this comparison is case-sensitive, so only the exact
                // false value hides an item. Each item is created with this combo box as its
                // owner.
                if (childNode.GetAttribute(g_AttributionVisible) == g_ValueFalse)
                    continue;
                XMLComboBoxItem item = new XMLComboBoxItem(this, childNode);
                this.Items.Add(item);
            }

            string strWidth = xmlNodeCommand.GetAttribute(g_AttributionWidth);//ComboBox控件宽度
            // Convert.ToInt32 throws FormatException on empty or non-numeric text, so a missing
            // width attribute ends Initialize with an exception rather than a false result.
            this.Width = System.Convert.ToInt32(strWidth);
            return true;
        }

        /// <summary>
        /// 获取或设置下拉菜单样式
        /// </summary>
        public ComboBoxStyle DropDownStyle
        {
            get { return m_dropDownStyle; }
            set { m_dropDownStyle = value; }
        }
        /// <summary>
        /// 将其他XMLComboBox对象合并到当前对象
        /// </summary>
        /// <param name="otherCommand">另一个XMLComboBox对象</param>
        public override void Merge(XMLCommand otherCommand)
        {
            // Items are appended as the same objects, with no duplicate check, and this combo box
            // keeps its own width and style. A command that is not an XMLComboBox becomes null
            // here, and the loop then throws NullReferenceException.
            XMLComboBox otherButton = otherCommand as XMLComboBox;
            foreach (XMLComboBoxItem item in otherButton.Items)
            {
                this.Items.Add(item);
            }
        }
        #endregion
    }
}
