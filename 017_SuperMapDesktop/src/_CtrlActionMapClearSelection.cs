/*
 * Map command that clears the selection of every active layer in the active map window. Enable and
 * Run walk the same active layers. Enable offers the command only when at least one layer holds
 * selected objects, and Run clears each such layer and then refreshes the map control once. When
 * the active form is not a map window, Run does nothing and Enable returns false.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionMapClearSelection : CtrlAction
    {
        public _CtrlActionMapClearSelection()
        {
        }

        public _CtrlActionMapClearSelection(IBaseItem caller,IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    if (formMap.ActiveLayers.Length > 0)
                    {
                        for (int i = 0; i < formMap.ActiveLayers.Length; ++i)
                        {
                            // Layers with no selection object, or with an empty one, are skipped.
                            if (formMap.ActiveLayers[i].Selection != null && formMap.ActiveLayers[i].Selection.Count > 0)
                            {
                                formMap.ActiveLayers[i].Selection.Clear();
                            }
                        }
                        // The refresh runs only when there were active layers, after all their
                        // selections are cleared.
                        formMap.MapControl.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    if (formMap.ActiveLayers.Length > 0)
                    {
                        for (int i = 0; i < formMap.ActiveLayers.Length; ++i)
                        {
                            if (formMap.ActiveLayers[i].Selection != null && formMap.ActiveLayers[i].Selection.Count > 0)
                            {
                                enable = true;
                                // The first layer with selected objects is enough to enable the
                                // command.
                                break;
                            }
                        }
                    }
                }
            }
            catch
            { }
            // Any exception while reading the layers is swallowed, leaving enable false.
            return enable;
        }
    }
}
