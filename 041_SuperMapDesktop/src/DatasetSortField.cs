using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据集排序所依据的字段：名称或类型
    /// </summary>
    public enum DatasetSortField
    {
        Name,
        Type
    }
}
