/*
 * Ribbon action whose Run does nothing and which is enabled only while the active form is a map
 * window; any exception leaves it disabled.
 */
namespace SuperMap.Desktop
{
    internal class _CtrlActionDistanceQueryDistanceUnit : CtrlAction
    {
        public _CtrlActionDistanceQueryDistanceUnit()
            : base()
        {
        }

        public override void Run()
        {
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                result = Application.ActiveForm != null && Application.ActiveForm is IFormMap;
            }
            catch
            {
            }
            return result;
        }
    }
}
