/*
 * Abstract base for 3D spatial analysis instances. It stores the shared state: name, mouse-down
 * flag, route input model, highlight color and result memory dataset. Subclasses must supply the
 * scene control, the analysis type, the disposed flag and Dispose. Highlighting, locating, event
 * registration and dataset creation are virtual hooks that do nothing, or return null, unless a
 * subclass overrides them.
 */
using SuperMap.Data;
using SuperMap.UI;
using System.Drawing;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维空间分析实例（这个是个抽象类，所有的三维空间分析类型都继承自它）
    /// </summary>
    abstract class RealspaceAnalystInstance
    {
        #region 字段
        /// <summary>
        /// Set only by the name constructor or the Name setter, so the parameterless constructor
        /// leaves it null.
        /// </summary>
        private string m_name;
        /// <summary>
        /// Starts false, and nothing in the base class changes it except the IsMouseDown setter.
        /// </summary>
        private bool m_isMouseDown = false;
        /// <summary>
        /// No constructor sets this, so it keeps its default value until InputModel is assigned.
        /// </summary>
        private RouteInputModel m_inputModel;
        /// <summary>
        /// Internal, so other types in the assembly can read or replace it; FromArgb(0, 0, 255)
        /// gives opaque pure blue.
        /// </summary>
        internal Color m_highLightColor = Color.FromArgb(0, 0, 255);
        /// <summary>
        /// Stays null until the MemoryDataset setter or a subclass assigns it.
        /// </summary>
        private SuperMap.Data.DatasetVector m_memoryDataset;
        #endregion

        #region 属性
        /// <summary>
        /// 场景控件
        /// </summary>
        public abstract SuperMap.UI.SceneControl SceneControl { get; set; }

        /// <summary>
        /// 三维空间分析类型
        /// </summary>
        public abstract RealspaceSpatialAnalystType AnalystType { get; }

        /// <summary>
        /// 实例名称
        /// </summary>
        public virtual string Name { get { return this.m_name; } set { this.m_name = value; } }

        /// <summary>
        /// 标识当前时间是否鼠标按下
        /// </summary>
        public virtual bool IsMouseDown { get { return this.m_isMouseDown; } set { this.m_isMouseDown = value; } }

        /// <summary>
        /// Dispose标志
        /// </summary>
        public abstract bool IsDisposed { get; }

        /// <summary>
        /// 输入模型，路线输入是还是rectangle2d
        /// </summary>
        public RouteInputModel InputModel { get { return this.m_inputModel; } set { this.m_inputModel = value; } }
        #endregion

        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public RealspaceAnalystInstance()
        {
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="name">名称</param>
        public RealspaceAnalystInstance(string name)
        {
            this.m_name = name;
        }
        #endregion

        #region 公开
        /// <summary>
        /// 资源释放
        /// </summary>
        public abstract void Dispose();

        /// <summary>
        /// 高亮显示分析结果
        /// </summary>
        public virtual void HighLight()
        {
        }

        /// <summary>
        /// 取消高亮显示分析结果
        /// </summary>
        public virtual void CancelHighLight()
        {
        }

        /// <summary>
        /// 定位到分析结果
        /// </summary>
        public virtual void LocateTo()
        {
        }

        /// <summary>
        /// 为场景控件注册事件
        /// </summary>
        /// <param name="isRegist">标识是否注册事件</param>
        public virtual void RegisterSceneControlEvents(bool isRegist)
        {
        }
        #endregion

        #region 数据集属性
        /// <summary>
        /// 分析结果所对应的内存数据集
        /// </summary>
        public SuperMap.Data.DatasetVector MemoryDataset { get { return this.m_memoryDataset; } set { this.m_memoryDataset = value; } }

        #endregion

        #region 数据集方法
        /// <summary>
        /// The base version ignores all three arguments, returns null and leaves MemoryDataset
        /// unchanged, so callers must handle null when a subclass does not override it.
        /// </summary>
        public virtual SuperMap.Data.DatasetVector CreateMemoryDataset(SuperMap.Data.Datasource datasource, string name, SuperMap.Data.DatasetType datasetType)
        {
            return null;
        }
        #endregion
    }
}
