/*
 * Network action for the closest-facility instance type. Reading InstanceType records a function
 * run through UserInfoManage each time, and AddElements gives a new instance an event stop element
 * and a result root, with only the event element active.
 */
namespace SuperMap.Desktop
{
    internal class _CtrlActionFindClosestElement : _CtrlActionInstance
    {
        #region 属性

        /// <summary>
        /// 网络实例类型
        /// </summary>
        public override InstanceType InstanceType
        {
            get
            {
                // Each read of this property records a findClosestFacility function run, not just
                // the first.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.findClosestFacility);
                return InstanceType.FindClosestElement;
            }
        }

        #endregion

        #region 构造函数

        public _CtrlActionFindClosestElement()
            : base()
        {
        }

        public _CtrlActionFindClosestElement(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {

        }
        #endregion

        #region 方法
        /// <summary>
        /// 添加网络基本几何物体, 如障碍、中心点、路由等
        /// </summary>
        protected override void AddElements(NetInstance networkInstance)
        {
            // 设置标记的矢量数据集名称
            NetElement point = networkInstance.CreateNetElement(Desktop.Properties.NetworkAnalystResources.String_EventStop, ElementType.Event);
            // The result root element is created but not made active, so it is not added to
            // ActiveElements below.
            networkInstance.CreateNetElement(Desktop.Properties.NetworkAnalystResources.String_AnalstResult, ElementType.ResultRoot);

            //只激活第一个控制点
            networkInstance.ActiveElements.Clear();
            // Clearing first leaves the event element as the only active one.
            networkInstance.ActiveElements.Add(point);
        }
        #endregion
    }
}
