/*
 * Applies the style shown by the gallery button that invoked the action, and at construction
 * registers that style as the button's template. Both steps do nothing when
 * _Toolkit.GetCurrentTextStyle returns null.
 */
using SuperMap.Data;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTemplateRoad : _CtrlActionTextTemplate
    {
        public _CtrlActionTemplateRoad(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Caller is read as a gallery button; if it is another kind, the cast yields null and
            // that null is what _Toolkit receives.
            IButtonGallery buttonItem = Caller as IButtonGallery;
            TextStyle currentStyle = _Toolkit.GetCurrentTextStyle(buttonItem);
            if (currentStyle != null)
            {
                SetTextStyleTemplate(buttonItem, currentStyle);
            }
        }

        public override void Run()
        {
            try
            {
                IButtonGallery buttonItem = Caller as IButtonGallery;
                TextStyle currentStyle = _Toolkit.GetCurrentTextStyle(buttonItem);
                if (currentStyle != null)
                {
                    ChangeTextStyles(currentStyle);
                }

                // The run is recorded even when no style was found and nothing changed.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutInsertTemplateRoadID);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutInsertTemplateRoadID);
            }
        }
    }
}
