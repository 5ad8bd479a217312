/*
 * Paste command for the active layout. After the control pastes, each selected element's geometry
 * is given a default style if it has none, then written back. Usage is recorded with FunctionRun
 * and FunctionStart before pasting, and with success or failure afterwards, judged by the flag
 * that Paste returns.
 */
using SuperMap.Data;
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionPasteGeometry : CtrlAction
    {
        public _CtrlActionPasteGeometry(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                //功能标记
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.EditPaste);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.EditPaste);

                IFormLayout ifrmLay = Application.ActiveForm as IFormLayout;
                // The style pass below runs whether or not Paste reports success; the flag is used
                // only for the final usage record.
                bool pasted = ifrmLay.MapLayoutControl.Paste();
                Geometry geo = null;
                SuperMap.Layout.LayoutSelection select = ifrmLay.MapLayoutControl.MapLayout.Selection;
                if (select != null)
                {
                    for (int i = 0; i < select.Count; i++)
                    {
                        // GetGeometry and SetGeometry act on the current element, so SeekID must
                        // first move to each selected ID.
                        ifrmLay.MapLayoutControl.MapLayout.Elements.SeekID(select[i]);
                        geo = ifrmLay.MapLayoutControl.MapLayout.Elements.GetGeometry();
                        if (geo != null)
                        {
                            // Text keeps its look in TextStyle, and other geometries keep theirs
                            // in Style; only the missing one is created. Example: with a label
                            // lacking a TextStyle and a rectangle lacking a Style both selected,
                            // the label gets a new TextStyle and the rectangle a new GeoStyle, and
                            // both are written back.
                            if (geo.Type == GeometryType.GeoText)
                            {
                                if (((GeoText)geo).TextStyle == null)
                                {
                                    ((GeoText)geo).TextStyle = new TextStyle();
                                }
                            }
                            else
                            {
                                if (geo.Style == null)
                                {
                                    geo.Style = new GeoStyle();
                                }
                            }
                            ifrmLay.MapLayoutControl.MapLayout.Elements.SetGeometry(geo);
                            // Each geometry is disposed once it has been written back to its
                            // element.
                            geo.Dispose();
                            geo = null;
                        }
                    }
                }
                if (pasted)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.EditPaste);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.EditPaste);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.EditPaste);
            }
        }

        /// <summary>
        /// 当前布局可以粘贴时，此项可用
        /// </summary>
        /// <returns>是否可用</returns>
        public override bool Enable()
        {
            bool bEnable = false;
            try
            {
                IFormLayout ifrmLay = Application.ActiveForm as IFormLayout;
                if (ifrmLay != null)
                {
                    bEnable = ifrmLay.MapLayoutControl.CanPaste;
                }
            }
            catch
            {
            }
            return bEnable;
        }

        /// <summary>
        /// A one-shot command, never shown as checked.
        /// </summary>
        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
