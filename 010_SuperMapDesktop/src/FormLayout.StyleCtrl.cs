/*
 * Gives the form one lazily created _StyleCtrlAction bound to it, which the setter can replace.
 */
namespace SuperMap.Desktop
{
    partial class FormLayout
    {

        internal _StyleCtrlAction StyleCtrlAction
        {
            get
            {
                if (m_styleCtrlAction == null)
                {
                    m_styleCtrlAction = new _StyleCtrlAction(this);
                }
                return m_styleCtrlAction;
            }
            set
            {
                m_styleCtrlAction = value;
            }
        }
    }
}
