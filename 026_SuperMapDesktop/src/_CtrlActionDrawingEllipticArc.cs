using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制椭圆弧的 GeometryDrawing
    /// </summary>
    internal class _CtrlActionDrawingEllipticArc : _CtrlActionDrawingBase
    {
        #region 构造函数

        /// <summary>
        ///初始化 _CtrlActionDrawingEllipticArc 类的新实例
        /// </summary>
        public _CtrlActionDrawingEllipticArc()
            : base()
        { }

        /// <summary>
        ///创建一个 _CtrlActionDrawingEllipticArc 类的新实例，类caller代表着该工具在程序中的标识，
        ///formClass是否子窗口类（默认为true , false表示主窗口类
        /// </summary>
        /// <param name="caller">工具在程序中的标识</param>
        /// <param name="formClass">工具所属的窗口类</param>
        public _CtrlActionDrawingEllipticArc(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        #endregion

        /// <summary>
        /// 椭圆弧子类支持的数据集
        /// DatasetType.CAD
        /// DatasetType.Line 
        /// DatasetType.LineM 
        /// DatasetType.Line3D 
        /// DatasetType.Network
        /// DatasetType.Network3D         
        /// </summary>
        /// <returns></returns>
        protected override DatasetType[] GetTargetDatasetType()
        {
            // Only line-type datasets, including 3D and network ones, can hold the elliptic arc.
            return new DatasetType[] { DatasetType.CAD, DatasetType.Line, DatasetType.LineM, DatasetType.Line3D, DatasetType.Network, DatasetType.Network3D };
        }

        /// <summary>
        /// 获取自己特定的绘制类
        /// </summary>
        /// <returns></returns>
        protected override GeometryDrawing GetGeometryDrawing()
        {
            // The same function ID is used for the drawing and for run counting, so both log under
            // one entry.
            return new GeometryDrawingEllipticArc(FunctionID.createRegion_Ellipotic_Arc);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.createRegion_Ellipotic_Arc);
        }
    }
}
