/*
 * Carries a visibility query (a surface dataset name and an array of 3D points) and converts it
 * both ways with the Utility IsVisibleParam. Each point is converted through Point3D.ConvertFrom
 * or Point3D.ConvertTo into a newly allocated array of the same length, so the two objects never
 * share one points array.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 通视工具条的查询条件的封装类。
    /// </summary>
    public sealed class IsVisibleParam
    {
		/// <summary>
		/// 表面数据集的名称。
		/// </summary>
        public string dataset;
		/// <summary>
		/// 观察点的集合。
		/// </summary>
        public Point3D[] points;
        public static IsVisibleParam ConvertFrom(SuperMap.IS.Utility.IsVisibleParam objectR)
        {
            if (objectR == null)
            {
                return null;
            }
            IsVisibleParam objectJ = new IsVisibleParam();
            objectJ.dataset = objectR.Dataset;
            // A null Points array leaves points null rather than empty. An empty array becomes an
            // empty array, so the two cases stay distinct.
            if(objectR.Points != null)
            {
                objectJ.points = new Point3D[objectR.Points.Length];
                // Each point keeps its index: for example, three points give a three-slot array
                // filled at 0, 1 and 2 in the original order.
                for(int ii = 0; ii < objectR.Points.Length; ++ii)
                {
                    objectJ.points[ii] = Point3D.ConvertFrom(objectR.Points[ii]);
                }
            }
            return objectJ;
        }

        public static SuperMap.IS.Utility.IsVisibleParam ConvertTo(IsVisibleParam objectJ)
        {
            if (objectJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.IsVisibleParam objectR = new SuperMap.IS.Utility.IsVisibleParam();
            objectR.Dataset = objectJ.dataset;
            if (objectJ.points != null)
            {
                objectR.Points = new  SuperMap.IS.Utility.Point3D[objectJ.points.Length];
                for (int ii = 0; ii < objectJ.points.Length; ++ii)
                {
                    objectR.Points[ii] = Point3D.ConvertTo(objectJ.points[ii]);
                }
            }
            return objectR;
        }
    }
}
