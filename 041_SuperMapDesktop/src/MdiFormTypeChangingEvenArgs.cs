/*
 * Event data for an MDI form type change that is still pending. It holds the previous type and the
 * requested type as read-only values, plus a Cancel flag that the constructor seeds and that event
 * handlers can overwrite.
 */
namespace SuperMap.Desktop { // begin namespace
using System;
public class MdiFormTypeChangingEvenArgs : System.EventArgs {

    private MdiFormType m_preFormType;

    private MdiFormType m_FormType;

    private bool m_bCancel;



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

    public bool Cancel {
        get {
            return m_bCancel;
        }
        set {
            m_bCancel = value;
        }
    }



    public MdiFormTypeChangingEvenArgs(MdiFormType preType, MdiFormType type, bool bCancel) {
        m_preFormType = preType;
        m_FormType = type;
        m_bCancel = bCancel;
    }
}

} // end namespace
