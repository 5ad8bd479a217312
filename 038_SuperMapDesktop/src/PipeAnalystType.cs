namespace SuperMap.Desktop
{
    /// <summary>
    /// 管线分析的类型
    /// <para>1.查找管线。 2.从结点开始查找管线，并可以求取到达管线的最小花费权值。
    /// 3.从弧段开始查找管线，并可以求取到达管线的最小花费权值。
    /// </para>
    ///</summary>
    internal enum PipeAnalystType:int
    {
        /// <summary>
        /// 查找管线。
        /// </summary>
        FindCriticalFacility = 1,
        /// <summary>
        /// 从结点开始查找管线，并可以求取到达管线的最小花费权值
        /// </summary>
        TraceDownFromNode = 2,
        /// <summary>
        /// 从弧段开始查找管线，并可以求取到达管线的最小花费权值
        /// </summary>
        TraceDownFromEdge = 4,
        // The analysis the rule of the parameter chooses (a new parameter's default).
        IsUsedRule = 8
    }
}
