using System;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace SourceGrid
{
    /// <summary>
    /// 表示生成 SourceGrid 类中抛出的错误
    /// </summary>
    [Serializable]
    internal class SourceGridException : ApplicationException
    {
        /// <summary>
        /// 使用指定的错误消息初始化 System.Exception 类的新实例
        /// </summary>
        /// <param name="p_strErrDescription">解释异常原因的错误消息</param>
        public SourceGridException(string p_strErrDescription)
            : base(p_strErrDescription)
        {
        }
        
        #region 不常用

        /// <summary>
        /// 使用指定的错误消息和对作为此异常原因的内部异常的引用来初始化 System.Exception 类的新实例
        /// </summary>
        /// <param name="p_strErrDescription">解释异常原因的错误消息</param>
        /// <param name="p_InnerException">导致当前异常发生的异常对象；如果 innerException 参数不为空引用，则在处理内部异常的 catch 块中引发当前 System.Exception</param>
        public SourceGridException(string p_strErrDescription, Exception p_InnerException)
            : base(p_strErrDescription, p_InnerException)
        {
        }

        /// <summary>
        /// 使用序列化数据初始化 System.Exception 类的新实例
        /// </summary>
        /// <param name="p_Info">保存序列化的对象数据lk的System.Runtime.Serialization.SerializationInfop对象</param>
        /// <param name="p_StreamingContext">包含有关源或目标的上下文信息的System.Runtime.Serialization.StreamingContext</param>
        protected SourceGridException(SerializationInfo p_Info, StreamingContext p_StreamingContext)
            : base(p_Info, p_StreamingContext)
        {
        }
        #endregion
    }
}
