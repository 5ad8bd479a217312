using ISUtility = SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
#if !DOTNET_2_0
    [AJAXClass(Namespace="SuperMap.JavaScript.CartoGraphics", ClassName="ConvertHelper")]//!DOTNET2
#endif
    /// <summary>
    /// 字符串转换为枚举类型的实用工具类
    /// </summary>
    public class ConvertHelper
    {
        /// <summary>
        /// 将字符串转换为LayerType枚举类型
        /// </summary>
        /// <param name="type">LayerType类型的字符串表示</param>
        /// <returns>LayerType枚举类型数据</returns>
        public static ISUtility.LayerType ConvertStringToLayerType(string type)
        {
            switch (type)
            {
                case "Undefined":
                    return ISUtility.LayerType.Undefined;

                case "Point":
                    return ISUtility.LayerType.Point;

                case "Line":
                    return ISUtility.LayerType.Line;

                case "Network":
                    return ISUtility.LayerType.Network;

                case "Polygon":
                    return ISUtility.LayerType.Polygon;

                case "Text":
                    return ISUtility.LayerType.Text;

                case "Image":
                    return ISUtility.LayerType.Image;

                case "MrSID":
                    return ISUtility.LayerType.MrSID;

                case "Grid":
                    return ISUtility.LayerType.Grid;

                case "DEM":
                    return ISUtility.LayerType.DEM;

                case "ECW":
                    return ISUtility.LayerType.ECW;

                case "CAD":
                    return ISUtility.LayerType.CAD;

                default:
                    return ISUtility.LayerType.Undefined;
            }
        }

        /// <summary>
        /// 将字符串转换为GraduatedMode枚举类型
        /// </summary>
        /// <param name="type">GraduatedMode类型的字符串表示</param>
        /// <returns>GraduatedMode枚举类型数据</returns>
        public static ISUtility.GraduatedMode ConvertStringToGraduatedMode(string type)
        {
            switch (type)
            {
                case "Constant":
                    return ISUtility.GraduatedMode.Constant;

                case "SquareRoot":
                    return ISUtility.GraduatedMode.SquareRoot;

                case "Log":
                    return ISUtility.GraduatedMode.Log;
                default:
                    return ISUtility.GraduatedMode.Constant;
            }
        }

        /// <summary>
        /// 将字符串转换为TextAlign枚举类型
        /// </summary>
        /// <param name="type">TextAlign类型的字符串表示</param>
        /// <returns>TextAlign枚举类型数据</returns>
        public static ISUtility.TextAlign ConvertStringToTextAlign(string type)
        {
            switch (type)
            {
                case "TopLeft":
                    return ISUtility.TextAlign.TopLeft;

                case "TopCenter":
                    return ISUtility.TextAlign.TopCenter;

                case "TopRight":
                    return ISUtility.TextAlign.TopRight;

                case "BaslineLeft":
                    return ISUtility.TextAlign.BaslineLeft;

                case "BaslineCenter":
                    return ISUtility.TextAlign.BaslineCenter;

                case "BaslineRight":
                    return ISUtility.TextAlign.BaslineRight;

                case "BottomLeft":
                    return ISUtility.TextAlign.BottomLeft;

                case "BottomCenter":
                    return ISUtility.TextAlign.BottomCenter;

                case "BottomRight":
                    return ISUtility.TextAlign.BottomRight;

                default:
                    return ISUtility.TextAlign.TopLeft;
            }
        }

        /// <summary>
        /// 将字符串转换为GraphType枚举类型
        /// </summary>
        /// <param name="type">GraphType类型的字符串表示</param>
        /// <returns>GraphType枚举类型数据</returns>
        public static ISUtility.GraphType ConvertStringToGraphType(string type)
        {
            switch (type)
            {
                case "Area":
                    return ISUtility.GraphType.Area;

                case "Step":
                    return ISUtility.GraphType.Step;

                case "Line":
                    return ISUtility.GraphType.Line;

                case "Point":
                    return ISUtility.GraphType.Point;

                case "Bar":
                    return ISUtility.GraphType.Bar;

                case "Bar3D":
                    return ISUtility.GraphType.Bar3D;

                case "Pie":
                    return ISUtility.GraphType.Pie;

                case "Pie3D":
                    return ISUtility.GraphType.Pie3D;

                case "Rose":
                    return ISUtility.GraphType.Rose;

                case "Rose3D":
                    return ISUtility.GraphType.Rose3D;

                case "PyramidBar":
                    return ISUtility.GraphType.PyramidBar;

                case "PyramidPolygon":
                    return ISUtility.GraphType.PyramidPolygon;

                default:
                    return ISUtility.GraphType.Area;
            }
        }

        /// <summary>
        /// 将字符串转换为GraphTextFormat枚举类型
        /// </summary>
        /// <param name="type">GraphTextFormat类型的字符串表示</param>
        /// <returns>GraphTextFormat枚举类型数据</returns>
        public static ISUtility.GraphTextFormat ConvertStringToGraphTextFormat(string type)
        {
            switch (type)
            {
                case "Undefined":
                    return ISUtility.GraphTextFormat.Undefined;

                case "TextPercent":
                    return ISUtility.GraphTextFormat.TextPercent;

                case "TextValue":
                    return ISUtility.GraphTextFormat.TextValue;

                case "TextCaption":
                    return ISUtility.GraphTextFormat.TextCaption;

                case "TextCaptionPercent":
                    return ISUtility.GraphTextFormat.TextCaptionPercent;

                case "TextCaptionValue":
                    return ISUtility.GraphTextFormat.TextCaptionValue;

                default:
                    return ISUtility.GraphTextFormat.Undefined;
            }
        }

        /// <summary>
        /// 将字符串转换为FeatureType枚举类型
        /// </summary>
        /// <param name="type">FeatureType类型的字符串表示</param>
        /// <returns>FeatureType枚举类型数据</returns>
        public static ISUtility.FeatureType ConvertStringToFeatureType(string type)
        {
            switch (type)
            {
                case "Circle":
                    return ISUtility.FeatureType.CIRCLE;

                case "Image":
                    return ISUtility.FeatureType.IMAGE;

                case "Line":
                    return ISUtility.FeatureType.LINE;

                case "Point":
                    return ISUtility.FeatureType.POINT;

                case "Polygon":
                    return ISUtility.FeatureType.POLYGON;

                case "Text":
                    return ISUtility.FeatureType.TEXT;

                case "Unknown":
                default:
                    return ISUtility.FeatureType.UNKNOWN;
            }
        }
    }
}
