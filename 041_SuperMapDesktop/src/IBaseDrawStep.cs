using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制步骤：记录绘制中加入的基点
    /// </summary>
    interface IBaseDrawStep
    {
        List<Point2D> BasePoints { get; set; }
    }
}
