/*
 * A ribbon command with an empty Run, so it has no effect when clicked. Its Enable turns the
 * button on only while exactly one datasource is active and that datasource's engine is OraclePlus
 * or UDB. Any exception while reading the active datasources leaves the button disabled.
 */
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDuplicateManager : CtrlAction
    {
        public _CtrlActionDuplicateManager()
	    { }

        public _CtrlActionDuplicateManager(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        public override void Run()
        {
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                // Zero datasources or several selected at once both fail here, so the engine check
                // below never runs on a multiple selection.
                if (Application.ActiveDatasources.Length == 1)
                {
                    if (Application.ActiveDatasources[0].EngineType == EngineType.OraclePlus || Application.ActiveDatasources[0].EngineType == EngineType.UDB)
                    {
                        result = true;
                    }
                }
            }
            catch
            { }
            return result;
        }
    }
}
