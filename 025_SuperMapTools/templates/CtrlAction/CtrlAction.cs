using SuperMap.Desktop;

namespace $rootnamespace$
{
    /// <summary>
    /// A command: a button of a plugin's .config runs it with onAction="$rootnamespace$.$safeitemname$".
    /// </summary>
    public class $safeitemname$ : CtrlAction
    {
        public $safeitemname$(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
        }

        public override bool Enable()
        {
            return true;
        }
    }
}
