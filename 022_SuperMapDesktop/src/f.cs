using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Realspace;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 任务状态
    /// </summary>
    internal enum StateType
    {
        /// <summary>
        /// 等待中
        /// </summary>
        Waiting = 0,

        /// <summary>
        /// Values are explicit, so names can be reordered without changing stored or compared
        /// numbers.
        /// </summary>
        Doing = 1,
        ToUDBDefaultSuccess = 2,
        Fail = 3,
        DefaultToUTF8Fail = 4,

        /// <summary>
        /// 成功结束
        /// </summary>
        Success = 5,
    }

    /// <summary>
    /// 任务线程委托
    /// </summary>
    internal delegate void Task(TaskContent content);
}
