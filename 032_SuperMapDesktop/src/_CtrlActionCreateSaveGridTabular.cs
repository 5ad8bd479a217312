/*
 * Command that can be built either parameterless or with a caller item and form. Its Run has no
 * body, and its Enable always reports true.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionCreateSaveGridTabular : CtrlAction
    {
        public _CtrlActionCreateSaveGridTabular()
            : base()
        { 
        }
        public _CtrlActionCreateSaveGridTabular(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { 
        }

        public override void Run()
        {
            
        }
        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                // The try body is a single assignment that cannot throw, so the catch never leaves
                // the result false.
                enabled = true;
            }
            catch
            {
            }

            return enabled;
        }
    }
}
