/*
 * Defines data carriers for 3D line-of-sight analysis. VisibleResult3D and VisibleResult hold the
 * outcome for one viewpoint and target; internal constructors set them once, and after that they
 * are only read. VisibilityAnalystParameter collects the model and grid datasets an analysis runs
 * against. None of these classes computes anything: they store what they are given and hand the
 * same references back.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    #region 可见性分析

    #region VisibleResult
    /// <summary>
    /// [!]该类已过时
    /// 可见性分析结果类
    /// </summary>
    [Obsolete]
    public class VisibleResult3D
    {
        /// <summary>
        /// 可见性分析的点投影
        /// </summary>
        private Point3D m_pntView;
        /// <summary>
        /// 目标点投影
        /// </summary>
        private Point3D m_pntTarget;
        /// <summary>
        /// 分析结果
        /// </summary>
        private bool m_bVisible;
        /// <summary>
        /// 可见线集合
        /// </summary>
        private GeoLine3D m_lineVisible;
        /// <summary>
        /// 不可见线集合
        /// </summary>
        private GeoLine3D m_lineInvisible;
        /// <summary>
        /// 阻挡点集合
        /// </summary>
        private BarrierPoint3D[] m_barrierPoint3Ds;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pntView"></param>
        /// <param name="pntTarget"></param>
        /// <param name="bVisible"></param>
        /// <param name="lineVisible"></param>
        /// <param name="lineInvisible"></param>
        /// <param name="barrierPoint3Ds"></param>
        internal VisibleResult3D(Point3D pntView, Point3D pntTarget, bool bVisible, GeoLine3D lineVisible, GeoLine3D lineInvisible, BarrierPoint3D[] barrierPoint3Ds)
        {
            // The arguments are stored as given, without null checks, so the properties return
            // exactly what the producer passed, including a null line or a null barrier array.
            m_pntView = pntView;
            m_pntTarget = pntTarget;
            m_bVisible = bVisible;
            this.m_lineVisible = lineVisible;
            this.m_lineInvisible = lineInvisible;
            this.m_barrierPoint3Ds = barrierPoint3Ds;
        }

        /// <summary>
        /// 可见性分析的点投影
        /// </summary>
        public Point3D PointView
        {
            get
            {
                // Returned as stored; nothing recomputes or validates the point after
                // construction.
                return m_pntView;   
            }
        }

        /// <summary>
        /// 目标点投影
        /// </summary>
        public Point3D PointTarget
        {
            get
            {
                return m_pntTarget;   
            }
        }

        /// <summary>
        /// 分析结果
        /// </summary>
        public bool Visible
        {
            get 
            {
                // Fixed at construction; no property setter exists, so the flag cannot change
                // afterwards.
                return m_bVisible;   
            }
        }

        /// <summary>
        /// 可见线集合
        /// </summary>
        public GeoLine3D LineVisible
        {
            get
            {
                return m_lineVisible;   
            }
        }

        /// <summary>
        /// 不可见线集合
        /// </summary>
        public GeoLine3D LineInvisible
        {
            get
            {
                return m_lineInvisible;   
            }
        }

        /// <summary>
        /// 阻挡点集合
        /// </summary>
        public BarrierPoint3D[] BarrierPoint3Ds
        {
            get
            {
                // The stored array itself is returned, so a caller that changes its elements
                // changes what this result reports on later reads.
                return m_barrierPoint3Ds;   
            }
        }
    }
    #endregion

    #region VisibleResult
    /// <summary>
    /// [!]该类已过时
    /// 可见性分析结果类
    /// </summary>
    [Obsolete]
    internal class VisibleResult
    {
        /// <summary>
        /// 观察点索引
        /// </summary>
        private int m_ObservationPointIndex;
        /// <summary>
        /// 目标点索引
        /// </summary>
        private int m_TargetPointIndex;
        /// <summary>
        /// 是否可见性标志
        /// </summary>
        private bool m_isVisible;
        /// <summary>
        /// 阻挡点坐标
        /// </summary>
        private Point3D m_ObstructionPoint;
        /// <summary>
        /// 阻挡物所在的数据集在分析时传入的数据集数组中的索引
        /// </summary>
        private int m_ModelDatasetIndex;
        /// <summary>
        /// 阻挡点所属的模型对象ID
        /// </summary>
        private int m_ObstructionModelID;

        /// <summary>
        /// 观察点索引
        /// </summary>
        private int ObservationPointIndex
        {
            // Private, so the observation and target indexes can be read only inside this class.
            // Outside code sees only the visibility flag and the obstruction details.
            get { return m_ObservationPointIndex; }
        }
        /// <summary>
        /// 目标点索引
        /// </summary>
        private int TargetPointIndex
        {
            get { return m_TargetPointIndex; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="observationPointIndex"></param>
        /// <param name="targetPointIndex"></param>
        /// <param name="obstructionPoint"></param>
        /// <param name="modelDatasetIndex"></param>
        /// <param name="obstructionModelID"></param>
        internal VisibleResult(int observationPointIndex, int targetPointIndex, Point3D obstructionPoint, int modelDatasetIndex, int obstructionModelID)
        {
            // Used for a blocked line of sight. Visibility is forced to false, and the constructor
            // records the obstruction point, the index of the blocking dataset in the input array,
            // and the blocking model's ID.
            m_ObservationPointIndex = observationPointIndex;
            m_TargetPointIndex = targetPointIndex;
            m_isVisible = false;
            m_ObstructionPoint = obstructionPoint;
            m_ModelDatasetIndex = modelDatasetIndex;
            m_ObstructionModelID = obstructionModelID;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="observationPointIndex"></param>
        /// <param name="targetPointIndex"></param>
        internal VisibleResult(int observationPointIndex, int targetPointIndex)
        {
            // Used when the target is visible. Visibility is true, the obstruction point is set to
            // (0, 0, 0), and the dataset index and model ID are both set to -9999 because no
            // obstruction exists. Read ObstructionPoint, ModelDatasetIndex and ObstructionModelID
            // only when Visible is false.
            m_ObservationPointIndex = observationPointIndex;
            m_TargetPointIndex = targetPointIndex;
            m_isVisible = true;
            m_ObstructionPoint = new Point3D(0, 0, 0);
            m_ModelDatasetIndex = -9999;
            m_ObstructionModelID = -9999;
        }

        /// <summary>
        /// 是否可见性标志
        /// </summary>
        public bool Visible
        {
            // This is the only field that tells the two constructors' results apart: false comes
            // from the obstruction overload, true from the index-only one.
            get { return m_isVisible; }
        }
        /// <summary>
        /// 阻挡物坐标
        /// </summary>
        public Point3D ObstructionPoint
        {
            get { return m_ObstructionPoint; }
        }
        /// <summary>
        /// 阻挡物所在的数据集在分析时传入的数据集数组中的索引
        /// </summary>
        public int ModelDatasetIndex
        {
            get { return m_ModelDatasetIndex; }
        }
        /// <summary>
        /// 阻挡物模型对象的ID
        /// </summary>
        public int ObstructionModelID
        {
            get { return m_ObstructionModelID; }
        }
    }
    #endregion

    #region VisibilityAnalystParameter
    /// <summary>
    /// [!]该类已过时
    /// 视线分析参数类
    /// </summary>
    [Obsolete]
    internal class VisibilityAnalystParameter
    {
        /// <summary>
        /// 模型数据集集合
        /// </summary>
        private DatasetVector[] m_ModelDatasets;
        /// <summary>
        /// 栅格数据集集合
        /// </summary>
        private DatasetGrid[] m_SurfaceDatasets;

        /// <summary>
        /// 构造方法
        /// </summary>
        public VisibilityAnalystParameter(VisibilityAnalystParameter parameter)
        {
            // The copy constructor copies the two array references, not the arrays. The new and
            // old parameter objects share the same arrays, so an element change through one is
            // seen by the other. A null parameter throws NullReferenceException.
            m_ModelDatasets = parameter.m_ModelDatasets;
            m_SurfaceDatasets = parameter.m_SurfaceDatasets;
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        public VisibilityAnalystParameter()
        {
            // Both collections start null until they are assigned through the properties.
            m_ModelDatasets = null;
            m_SurfaceDatasets = null;
        }

        /// <summary>
        /// 要检索的模型数据集,一个观察点到一个目标点的视线可以同时与多个数据集相交,当不想进行碰撞检测时要传入空
        /// </summary>
        public DatasetVector[] ModelDatasets
        {
            get
            {
                return this.m_ModelDatasets;
            }
            set
            {
                // Stores the caller's array as is, without copying. null is accepted.
                this.m_ModelDatasets = value;
            }
        }
        /// <summary>
        /// 栅格数据集集合
        /// </summary>
        public DatasetGrid[] SurfaceDatasets
        {
            get
            {
                return this.m_SurfaceDatasets;
            }
            set
            {
                // Same as ModelDatasets: the array reference is kept, null included, with no
                // validation of its elements.
                this.m_SurfaceDatasets = value;
            }
        }
    }
    #endregion

    #endregion

}
