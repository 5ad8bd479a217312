using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 异常信息管理类
    /// </summary>
    internal class ExceptionInfoManage : UserInfoManage
    {
        /// <summary>
        /// 异常信息管理构造函数
        /// </summary>
        public ExceptionInfoManage()
            : base()
        {
        }
    }
}
