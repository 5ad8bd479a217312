/*
 * Event data for a change of MDI form type. The constructor fixes the previous type and the new
 * type, and afterwards both can only be read through properties.
 */
namespace SuperMap.Desktop { // begin namespace
using System;
public class MdiFormTypeChangedEvenArgs : System.EventArgs {

    private MdiFormType m_preFormType;

    private MdiFormType m_FormType;

    public MdiFormType PreFormType {
        get {
            return m_preFormType;
        }

    }

    public MdiFormType FormType {
        get {
            return m_FormType;
        }

    }

    public MdiFormTypeChangedEvenArgs(MdiFormType preType, MdiFormType type) {
        m_preFormType = preType;
        m_FormType = type;
    }
}

} // end namespace
