using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 转换任务内容
    /// </summary>
    internal class TaskContent
    {
        /// <summary>
        /// 转换执行的命令
        /// </summary>
        public string Command;
        /// <summary>
        /// 转换的参数
        /// </summary>
        public string Arguments;
        /// <summary>
        /// 行
        /// </summary>
        public int RowIndex;
        /// <summary>
        /// 转换状态
        /// </summary>
        public StateType State;
    }
}
