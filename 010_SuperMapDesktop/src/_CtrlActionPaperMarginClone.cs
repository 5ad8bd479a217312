/*
 * A paper-margin layout command. It is enabled whenever a layout window is current and always
 * reports Unchecked. Run takes no action.
 */
using System.Windows.Forms;
using SuperMap.UI;


namespace SuperMap.Desktop
{
    internal class _CtrlActionPaperMarginClone:CtrlAction
    {
        public _CtrlActionPaperMarginClone()
        {
        }

        public _CtrlActionPaperMarginClone(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
          
        }

        /// <summary>
        /// If reading the current layout throws, the command stays disabled, because the exception
        /// is swallowed and bResult stays false.
        /// </summary>
        public override bool Enable()
        {
            bool bResult = false;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                if (formLayout != null)
                {
                    bResult = true;
                }
            }
            catch
            {
            }
            return bResult;
        }

        public override CheckState Check()
        {
            CheckState state = System.Windows.Forms.CheckState.Unchecked;
            return state;
        }


    }
}
