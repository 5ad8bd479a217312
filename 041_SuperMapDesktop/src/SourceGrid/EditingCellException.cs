using System;
using System.Runtime.Serialization;

namespace SourceGrid
{
    /// <summary>
    /// 表示在编辑单元格过程中出现了异常
    /// </summary>
    [Serializable]
    internal class EditingCellException : SourceGridException
    {
        /// <summary>
        /// 使用指定的错误消息和对作为此异常原因的内部异常的引用来初始化 System.Exception 类的新实例
        /// </summary>
        /// <param name="innerException">导致当前异常发生的异常对象</param>
        public EditingCellException(Exception innerException)
            : base(innerException.Message, innerException)
        {
        }

        #region 不常用
        /// <summary>
        /// 使用序列化数据初始化 System.Exception 类的新实例
        /// </summary>
        /// <param name="p_Info">保存序列化的对象数据lk的System.Runtime.Serialization.SerializationInfop对象</param>
        /// <param name="p_StreamingContext">包含有关源或目标的上下文信息的System.Runtime.Serialization.StreamingContext</param>
        protected EditingCellException(SerializationInfo p_Info, StreamingContext p_StreamingContext)
            : base(p_Info, p_StreamingContext)
        {
        }
        #endregion
    }
}
