/*
 * Checkbox entry of the XML command model; it reads a width from its XML element in addition to
 * what the button base loads.
 */
using System;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 复选框。
    /// </summary>
    internal class XMLCheckBox : XMLButton
    {
        private int m_width;    //宽度

        internal override bool IsContainer
        {
            get
            {
                return false;
            }
        }

        public XMLCheckBox()
        {
            m_commandType = XMLCommandType.CheckBox;
        }
        internal override bool Initialize(XmlElement xmlNodeCommand)
        {
            base.Initialize(xmlNodeCommand);
            // A missing or non-numeric width attribute makes Convert.ToInt32 throw, and the
            // exception is swallowed, so the width stays 0. A value of width="120" gives 120.
            m_width = 0;
            try
            {
                m_width = Convert.ToInt32(xmlNodeCommand.GetAttribute(g_AttributionWidth));
            }
            catch
            {
            }

            return true;
        }

        public int Width
        {
            get
            {
                return m_width;
            }
            set
            {
                m_width = value;
            }
        }
    }
}
