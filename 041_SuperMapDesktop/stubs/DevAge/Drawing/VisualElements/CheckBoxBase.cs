// Stands in for DevAge.Drawing.VisualElements.CheckBoxBase (DevAge library not available): a check box element with its state and look.
using System;

namespace DevAge.Drawing.VisualElements
{
    [Serializable]
    internal abstract class CheckBoxBase : VisualElementBase
    {
        private ControlDrawStyle m_style = ControlDrawStyle.Normal;
        private CheckBoxState m_checkBoxState = CheckBoxState.Undefined;

        protected CheckBoxBase()
        {
        }

        protected CheckBoxBase(CheckBoxBase other)
            : base(other)
        {
            m_style = other.m_style;
            m_checkBoxState = other.m_checkBoxState;
        }

        public ControlDrawStyle Style
        {
            get { return m_style; }
            set { m_style = value; }
        }

        public CheckBoxState CheckBoxState
        {
            get { return m_checkBoxState; }
            set { m_checkBoxState = value; }
        }
    }
}
