/*
 * Ribbon toggle for automatic line splitting in the active map form. Run flips
 * DrawState.IsAutoSplitLine, and Check shows the button as checked while that flag is set. Enable
 * allows the button only when the active editable layer is editable, belongs to a Line or CAD
 * dataset, and the map control is not in the Select action.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 动态分割
    /// </summary>
    internal class _CtrlActionSplitLine : CtrlAction
    {
        public _CtrlActionSplitLine(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // If the active form is not a FormMap, nothing changes.
                FormMap formMap = Application.ActiveForm as FormMap;
                if (formMap != null)
                {
                    formMap.DrawState.IsAutoSplitLine = !formMap.DrawState.IsAutoSplitLine;
                }
            }
            catch
            { }
        }

        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState nReturn = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                // If the active form is not a FormMap, the null dereference is caught and the
                // button shows unchecked.
                if (formMap.DrawState.IsAutoSplitLine == true)
                {
                    nReturn = System.Windows.Forms.CheckState.Checked;
                }
            }
            catch { }
            return nReturn;
        }

        public override bool Enable()
        {
            // Any exception during these checks leaves the button disabled.
            bool bResult = false;
            try
            {
                FormMap formMap = Application.ActiveForm as FormMap;
                if (formMap != null)
                {
                    SuperMap.Mapping.Layer editorLayer = formMap.MapControl.ActiveEditableLayer;
                    if (editorLayer != null && editorLayer.IsEditable)
                    {
                        if (editorLayer.Dataset.Type == SuperMap.Data.DatasetType.Line || editorLayer.Dataset.Type == SuperMap.Data.DatasetType.CAD)
                        {
                            if (formMap.MapControl.Action != SuperMap.UI.Action.Select)
                            {
                                bResult = true;
                            }
                        }
                    }
                }
            }
            catch { }
            return bResult;
        }
    }
}
