/*
 * Toggles automatic line connection on the active map window and reports that setting back as the
 * button's check state. Run flips the flag on the form's DrawState, and Check reads the same flag.
 * Enable allows the command only while the active editable layer holds Line or CAD data and
 * free-hand polyline drawing is not the current map action.
 */
using System;
using SuperMap.UI;
using SuperMap.Mapping;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 连接线功能类
    /// </summary>
    class _CtrlActionConnectLine : CtrlAction
    {
        public _CtrlActionConnectLine(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        public override void Run()
        {
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                if (formMap != null)
                {
                    // Each call inverts the flag, so two clicks restore the original setting; when
                    // the active form is not a FormMap nothing changes.
                    formMap.DrawState.IsAutoConnectLine = !formMap.DrawState.IsAutoConnectLine;
                }
            }
            catch
            {

            }
        }

        public override CheckState Check()
        {
            CheckState cs = CheckState.Unchecked;
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                // When the active form is not a FormMap, this access throws and the empty catch
                // leaves the result Unchecked.
                if (formMap.DrawState.IsAutoConnectLine)
                {
                    cs = CheckState.Checked;
                }
            }
            catch
            {
            }
            return cs;
        }

        public override bool Enable()
        {
            bool bRet = false;
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                if (formMap != null)
                {
                    //获得当前激活图层并判断是否空、是否为可编辑
                    Layer layer = (formMap.MapControl as MapControl).ActiveEditableLayer;
                    if (layer != null && layer.IsEditable)
                    {
                        if (layer.Dataset.Type == SuperMap.Data.DatasetType.Line ||
                                    layer.Dataset.Type == SuperMap.Data.DatasetType.CAD)
                        {
                            // Example: an editable Line layer while the map is in
                            // CreateFreePolyline gives false; the same layer under any other map
                            // action gives true.
                            if (formMap.MapControl.Action != SuperMap.UI.Action.CreateFreePolyline)
                            {
                                bRet = true;
                            }
                        }
                    }
                }
            }
            catch
            {

            }
            return bRet;
        }
    }
}
