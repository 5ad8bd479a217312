namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 中心点候选类型
    /// </summary>
    public enum CenterCandidateType
    {
        /// <summary>不是中心点候选</summary>
        Not = 0,
        /// <summary>可移动的中心点候选</summary>
        Mobile = 1,
        /// <summary>固定的中心点候选</summary>
        Fixed = 2,
    }
}
