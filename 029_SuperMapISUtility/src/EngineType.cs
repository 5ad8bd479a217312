namespace SuperMap.IS.Utility
{
    using System;

    /// <summary>
    /// <para>服务端提供服务的类型。</para>
    /// 这些服务是应用于服务器端的引擎资源。
    /// </summary>
    [Serializable]
    public enum EngineType
    {
        /// <summary>未定义（客户端为空结与升级版本前的兼容）。</summary>
        Undefined = 0,

        /// <summary><para>地图引擎服务。</para></summary>
        MapEngine = 1,

        /// <summary>数据服务。</summary>
        SpatialAnalystEngine = 2,

        /// <summary><para>编辑服务。</para></summary>
        EditEngine = 3,

        /// <summary><para>自定义服务。</para></summary>
        CustomEngine = 4,
    }
}
