using System;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// <para>自定义空间分析结果对象。</para>
    /// </summary>
    [Serializable]
    public class CustomResult
    {
        /// <summary>
        /// 执行自定义操作的对象标识符。服务端根据传入的对象标识符进行终端对象的初始化，
        /// 略过该对象类型的初始化和类初始化的耗时。防止反序列化自定义的基类派生类。
        /// </summary>
        public string Identifier;

        /// <summary>
        /// 当次操作独立返回的地图结果的快照。
        /// </summary>
        public MapImage MapResult;

        /// <summary>
        /// 文本型结果数据。
        /// </summary>
        public string TextResults;

        /// <summary>
        /// <para>二进制结果数据。</para>  
        /// </summary>
        public byte[] BinaryResults;
    }
}
