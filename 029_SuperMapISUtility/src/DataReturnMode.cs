namespace SuperMap.IS.Utility
{
    using System;

    /// <summary>
    /// 数据返回模式。
    /// </summary>
    [Serializable]
    public enum DataReturnMode
    {
        /// <summary>
        /// 指不返回数据子项。
        /// </summary>
        None = 0,

        /// <summary>
        /// 指返回记录集数据。
        /// </summary>
        AsRecordset = 1,

        /// <summary>
        /// 指返回 Dataset。
        /// </summary>
        AsDataset = 2,
    }
}
