/*
 * Describes how an event table is joined to a route dataset to produce geometry, and copies its
 * ten values between this public-field form and the Utility GenerateGeometryByEventTableParam. The
 * route side is named by routeDataset and routeIDField, the event side by eventTableDataset and
 * eventRouteIDField, and measureField places each event on its route. The three optional fields
 * start as null and are copied unchanged, so any left unset stays null on the Utility side.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 根据路由匹配表生成事件数据集时的输入参数
    /// </summary>
    public sealed class GenerateGeometryByEventTableParam
    {
        /// <summary>
        /// 路由数据集名称。注意，这里的路由数据集描述的是物理实体线性参考系统的路由事件信息，是路由的载体。只有线数据集和网络数据集可以作为路由数据集。
        /// </summary>
        public string routeDataset;

        /// <summary>
        /// 路由标识字段。关联表中的标识路由的字段，类型为字符型或数值型。
        /// </summary>
        public string routeIDField;

        /// <summary>
        /// 事件表数据集名称。注意，这里的事件数据集描述的是线性参考系统的路由事件信息，不同于地图制图中的事件。
        /// 事件数据集没有地理信息，只有属性信息。例如，一般的表数据集。
        /// </summary>
        public string eventTableDataset;

        /// <summary>
        /// 路由标识字段。事件表中标识路由的字段，类型为字符型或数值型。
        /// </summary>
        public string eventRouteIDField;

        /// <summary>
        /// 要生成事件数据集的类型。 当前支持如下三种事件数据集类型：点数据集、线数据集、点线 复合数据集。
        /// </summary>
        public int eventType;

        /// <summary>
        /// 输出数据集名称，要求输出到相同数据源下的数据集，
        /// 如果数据源下存在同名数据集则自动修改输出数据集名称。
        /// </summary>
        public string outputDataset;

        /// <summary>
        /// 主事件数据集的测量值字段。关联表中的标识路由上相应事件的位置度量值字段，类型为数值型。
        /// </summary>
        public string measureField;

        /// <summary>
        /// 生成线数据集时必填。主事件数据转换目标字段名，表示事件段的结束点，类型为数值型的字段。
        /// </summary>
        public string measureFieldTo = null;

        /// <summary>
        /// 偏移量字段名。表示路由上距离主事件位置的偏移。类型为数值型的字段。
        /// </summary>
        public string offsetField = null;

        /// <summary>
        /// 误差字段名。表示路由上距离主事件位置的误差。类型为数值型的字段。
        /// </summary>
        public string errorField = null;
        /// <summary>
        /// Returns null for a null input. Otherwise every field, optional or not, is overwritten
        /// from the Utility object, so the null initialisers matter only for instances created
        /// without ConvertFrom.
        /// </summary>
        public static GenerateGeometryByEventTableParam ConvertFrom(SuperMap.IS.Utility.GenerateGeometryByEventTableParam objectR)
        {
            if (objectR == null)
            {
                return null;
            }
            GenerateGeometryByEventTableParam objectJ = new GenerateGeometryByEventTableParam();
            objectJ.routeDataset = objectR.RouteDataset;
            objectJ.routeIDField = objectR.RouteIDField;
            objectJ.eventTableDataset = objectR.EventTableDataset;
            objectJ.eventRouteIDField = objectR.EventRouteIDField;
            // eventType is copied as a plain integer with no cast, unlike the enum-backed modes in
            // other classes. Any number therefore passes through here without being checked
            // against the supported event kinds.
            objectJ.eventType = objectR.EventType;
            objectJ.outputDataset = objectR.OutputDataset;
            objectJ.measureField = objectR.MeasureField;
            objectJ.measureFieldTo = objectR.MeasureFieldTo;
            objectJ.offsetField = objectR.OffsetField;
            objectJ.errorField = objectR.ErrorField;
            return objectJ;
        }

        public static SuperMap.IS.Utility.GenerateGeometryByEventTableParam ConvertTo(GenerateGeometryByEventTableParam objectJ)
        {
            if (objectJ == null)
            {
                return null;
            }
            // Mirrors ConvertFrom field for field. A field added to the class must be assigned in
            // both methods, or it is silently dropped in one direction.
            SuperMap.IS.Utility.GenerateGeometryByEventTableParam objectR = new SuperMap.IS.Utility.GenerateGeometryByEventTableParam();
            objectR.RouteDataset = objectJ.routeDataset;
            objectR.RouteIDField = objectJ.routeIDField;
            objectR.EventTableDataset = objectJ.eventTableDataset;
            objectR.EventRouteIDField = objectJ.eventRouteIDField;
            objectR.EventType = objectJ.eventType;
            objectR.OutputDataset = objectJ.outputDataset;
            objectR.MeasureField = objectJ.measureField;
            objectR.MeasureFieldTo = objectJ.measureFieldTo;
            objectR.OffsetField = objectJ.offsetField;
            objectR.ErrorField = objectJ.errorField;
            return objectR;
        }
    }
}
