/*
 * Command that switches the map control into and out of vertex-adding mode. Run toggles between
 * the VertexAdd action and Select2. Enable allows the command only when the active editable layer
 * has exactly one selected line, 3D line or region. Check reports Checked while the VertexAdd
 * action is active.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 添加顶点控件操作类
    /// </summary>
    internal class _CtrlActionVertexAdd : CtrlAction
    {
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionVertexAdd()
            : base()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">主调用对象</param>
        /// <param name="formClass">窗体</param>
        public _CtrlActionVertexAdd(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {    
        }

        /// <summary>
        /// 响应添加顶点功能
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.VertexAdd);
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // Running the command while already adding vertices returns the map to Select2
                // selection.
                if (formMap.MapControl.Action == SuperMap.UI.Action.VertexAdd)
                {
                    formMap.MapControl.Action = SuperMap.UI.Action.Select2;
                }
                else
                {
                    formMap.MapControl.Action = SuperMap.UI.Action.VertexAdd;
                }
                formMap.MapControl.Map.Refresh();
            }
            catch (System.Exception ex)
            {
                // Errors, such as no map window being active, are logged together with the
                // function ID.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, SuperMap.Desktop.FunctionID.VertexAdd);
            }
        }

        /// <summary>
        /// 控件是否可用
        /// </summary>
        /// <returns>true为可用，false为不可用</returns>
        public override bool Enable()
        {
            bool isEnable = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                SuperMap.Mapping.Layer layer = formMap.MapControl.ActiveEditableLayer;
                //只有面，线有顶点
                if (layer != null && layer.Selection.Count == 1)
                {
                    SuperMap.Data.Recordset recordset = null;
                    try
                    {
                        // The selection is turned into a recordset so its single geometry can be
                        // read.
                        recordset = layer.Selection.ToRecordset();
                        if (recordset != null)
                        {
                            SuperMap.Data.Geometry geometry = recordset.GetGeometry();
                            if (geometry != null)
                            {
                                // Points, text and any other geometry type leave the command
                                // disabled.
                                if (geometry.Type == SuperMap.Data.GeometryType.GeoLine
                                    || geometry.Type == SuperMap.Data.GeometryType.GeoLine3D
                                    || geometry.Type == SuperMap.Data.GeometryType.GeoRegion)
                                {
                                    isEnable = true;
                                }
                            }
                            // The geometry is released whether or not its type matched.
                            CommonToolkit.ReleaseGeometry(ref geometry);
                        }
                    }
                    catch
                    { }
                    // The recordset is released after the inner catch, so it is freed even when
                    // reading the geometry fails.
                    CommonToolkit.ReleaseRecordset(ref recordset);
                }
            }
            catch
            {
            }
            return isEnable;
        }

        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // Reads the live map control action, so the button stays in step even when the
                // mode is changed elsewhere.
                if (formMap.MapControl.Action == SuperMap.UI.Action.VertexAdd)
                {
                    state = CheckState.Checked;
                }
            }
            catch
            {
            }
            return state;
        }
    }
}
