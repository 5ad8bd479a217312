/*
 * Lets the user edit the text styles of the active layout through the text style manager dialog.
 * With elements selected, the dialog is bound to the layout control and seeded with the style of
 * the first selected text element. On OK the chosen style is written to every selected text
 * geometry inside one edit-history batch, non-text elements are skipped, and the layout is
 * refreshed. With no selection the dialog is only bound to the control and its result is not
 * applied. The function-run record and error reporting both use the more-templates function ID.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using LayoutSelection = SuperMap.Layout.LayoutSelection;

namespace SuperMap.Desktop
{
    // 更多批注模板
    internal class _CtrlActionOpenMoreTemplates : _CtrlActionTextTemplate
    {
        public _CtrlActionOpenMoreTemplates(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                LayoutSelection layoutSelection = (formLayout.MapLayoutControl as SuperMap.UI.MapLayoutControl).MapLayout.Selection;
                if (formLayout != null && formLayout.MapLayoutControl != null)
                {
                    SuperMap.Desktop.UI._FormTextStyleManager fsm = new SuperMap.Desktop.UI._FormTextStyleManager();
                    if (layoutSelection != null && layoutSelection.Count > 0)
                    {
                        // May return null when no selected element is text, and that null is then
                        // handed to the dialog.
                        TextStyle txtStyle = GetCurrrentStyle(formLayout);
                        fsm.MapLayoutControl = (SuperMap.UI.MapLayoutControl)formLayout.MapLayoutControl;
                        fsm.TextStyle = txtStyle;
                        if (fsm.ShowDialog() == DialogResult.OK)
                        {
                            txtStyle = fsm.TextStyle;
                            (formLayout.MapLayoutControl as SuperMap.UI.MapLayoutControl).EditHistory.BatchBegin();
                            // SeekID moves the element cursor to the selected ID, and GetGeometry
                            // and SetGeometry then read and write that element, so the seek must
                            // come first on every pass.
                            for (int i = 0; i < layoutSelection.Count; i++)
                            {
                                (formLayout.MapLayoutControl as SuperMap.UI.MapLayoutControl).MapLayout.Elements.SeekID(layoutSelection[i]);
                                SuperMap.Data.Geometry geo = (formLayout.MapLayoutControl as SuperMap.UI.MapLayoutControl).MapLayout.Elements.GetGeometry();
                                // Each pass disposes the geometry it fetched, whether or not it
                                // was written back.
                                if (geo.Type == SuperMap.Data.GeometryType.GeoText)
                                {
                                    SuperMap.Data.GeoText geoText = geo as SuperMap.Data.GeoText;
                                    geoText.TextStyle = txtStyle;
                                    (formLayout.MapLayoutControl as SuperMap.UI.MapLayoutControl).MapLayout.Elements.SetGeometry(geoText);
                                    geo.Dispose();
                                }
                                else
                                {
                                    geo.Dispose();
                                }
                            }
                            (formLayout.MapLayoutControl as SuperMap.UI.MapLayoutControl).EditHistory.BatchEnd();
                            (formLayout.MapLayoutControl as SuperMap.UI.MapLayoutControl).MapLayout.Refresh();
                        }
                    }
                    else
                    {
                        fsm.MapLayoutControl = (SuperMap.UI.MapLayoutControl)formLayout.MapLayoutControl;
                        fsm.ShowDialog();
                    }

                    // The dialog is disposed on both the selected and the unselected path.
                    fsm.Dispose();
                }
                // The run is recorded once the dialog has closed, whether or not a style was
                // applied.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutInsertTemplateMoreID);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutInsertTemplateMoreID);
            }
        }

        // 获取当前选中状态下的文本样式
        private TextStyle GetCurrrentStyle(IFormLayout formLayout)
        {
            // Returns the style of the first text element in selection order, or null when none is
            // text, nothing is selected or reading fails.
            TextStyle txtStyle = null;
            try
            {
                LayoutSelection layoutSelection = (formLayout.MapLayoutControl as SuperMap.UI.MapLayoutControl).MapLayout.Selection;
                if (layoutSelection != null && layoutSelection.Count > 0)
                {
                    for (int i = 0; i < layoutSelection.Count; i++)
                    {
                        (formLayout.MapLayoutControl as SuperMap.UI.MapLayoutControl).MapLayout.Elements.SeekID(layoutSelection[i]);
                        SuperMap.Data.Geometry geo = (formLayout.MapLayoutControl as SuperMap.UI.MapLayoutControl).MapLayout.Elements.GetGeometry();
                        if (geo.Type == SuperMap.Data.GeometryType.GeoText)
                        {
                            // The style is built into a new TextStyle before the geometry is
                            // disposed, and the loop stops at the first text element.
                            txtStyle = new SuperMap.Data.TextStyle((geo as SuperMap.Data.GeoText).TextStyle);
                            geo.Dispose();
                            break;
                        }
                        geo.Dispose();
                    }
                }
            }
            catch
            {
                // ignored
            }
            return txtStyle;
        }
    }
}
