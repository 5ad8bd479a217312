using System;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// <para>自定义空间分析参数。</para>
    /// </summary>
    [Serializable]
    public class CustomParam
    {
        /// <summary>
        /// 执行自定义操作的对象标识符。服务端根据传入的对象标识符进行终端对象的初始化，
        /// 略过该对象类型的初始化和类初始化的耗时。防止反序列化自定义的基类派生类。
        /// </summary>
        public string Identifier;

        /// <summary>
        /// 用于描述本次自定义操作的参数对象。
        /// </summary>
        public MapParam MapParam;

        /// <summary>
        /// 文本型扩展参数。
        /// </summary>
        public string TextParams;
        /// <summary>
        /// <para>二进制扩展参数。</para>
        /// </summary>
        public byte[] BinaryParams;
    }
}
