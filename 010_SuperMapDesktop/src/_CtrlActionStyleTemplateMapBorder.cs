/*
 * Layout command for map decoration styles. Enable is true only while no map in the layout is
 * activated (ActiveGeoMapID is -1) and the first selected layout element is a map geometry
 * according to _Toolkit.IsMapGeometry. The Run override does nothing.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图样式排版样式模板：地图整饰样式样式类
    /// </summary>
    internal class _CtrlActionStyleTemplateMapBorder : CtrlAction
    {

        public _CtrlActionStyleTemplateMapBorder(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        #region 重写方法
        public override void Run()
        {
            
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                SuperMap.Desktop.FormLayout layoutView = _PluginLayoutView.CurrentFormLayout;
                //层布局根元素单选
                if (layoutView != null && layoutView.MapLayoutControl.ActiveGeoMapID == -1)
                {
                    // Only the first selected element is tested, even when several are selected.
                    if (layoutView.MapLayoutControl.MapLayout.Selection.Count > 0)
                    {
                        layoutView.MapLayoutControl.MapLayout.Elements.SeekID(layoutView.MapLayoutControl.MapLayout.Selection[0]);
                        SuperMap.Data.Geometry geometry = layoutView.MapLayoutControl.MapLayout.Elements.GetGeometry();
                        if (_Toolkit.IsMapGeometry(geometry))
                        {
                            enable = true;
                        }
                        if (geometry != null)
                        {
                            // The probe geometry is disposed and the local reference cleared after
                            // the check.
                            geometry.Dispose();
                            geometry = null;
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // Unlike the other Enable methods here, which swallow exceptions, this one logs
                // the stack trace and returns false.
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
            return enable;
        }
        #endregion
    }
}
