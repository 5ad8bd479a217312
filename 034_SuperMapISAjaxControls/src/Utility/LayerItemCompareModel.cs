using System;using System.Collections;using System.ComponentModel;using System.Globalization;using System.Text;
using SuperMap.IS.Utility;using SuperMap.IS.Web;using System.Drawing;using System.Resources;


namespace SuperMap.IS.AjaxControls.Utility
{
    /// <summary>
    /// LayerItemCompareModel表示图层的排序方式
    /// </summary>
    public enum LayerItemCompareModel
    {
        /// <summary>
        /// 按值
        /// </summary>
        Value,
        /// <summary>
        /// 按名称
        /// </summary>
		Caption,
        /// <summary>
        /// 按顺序
        /// </summary>
        Order
	};
}
