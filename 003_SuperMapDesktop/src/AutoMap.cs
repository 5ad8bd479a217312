/*
 * Carries the map and a list of theme label layers between the steps of automatic map making. Both
 * constructors create an empty layer list, so ThemeLabelLayers is not null unless a caller assigns
 * null through its setter. The default constructor leaves Map null until it is set.
 */
namespace SuperMap.Desktop
{
    using System.Collections.Generic;


    /// <summary>
    /// 自动制图时用于传递相关参数的对象
    /// </summary>
    internal class AutoMap
    {
        /// <summary>
        /// 制图用到的地图
        /// </summary>
        private SuperMap.Mapping.Map m_map;

        public SuperMap.Mapping.Map Map
        {
            get
            {
                return this.m_map;
            }
            set
            {
                this.m_map = value;
            }
        }

        /// <summary>
        /// 用于存放专题注记图层的集合
        /// </summary>
        private List<ThemeLabelLayer> m_themeLabelLayers;

        public List<ThemeLabelLayer> ThemeLabelLayers
        {
            get
            {
                return this.m_themeLabelLayers;
            }
            set
            {
                // Replaces the whole list. Assigning null here removes the non-null guarantee the
                // constructors give.
                this.m_themeLabelLayers = value;
            }
        }

        /// <summary>
        /// 构造一个新实例
        /// </summary>
        public AutoMap()
        {
            // The list is created here so callers can add layers at once without checking for
            // null.
            this.m_themeLabelLayers = new List<ThemeLabelLayer>();
        }

        /// <summary>
        /// 构造一个新实例
        /// </summary>
        public AutoMap(SuperMap.Mapping.Map map)
        {
            this.m_map = map;
            this.m_themeLabelLayers = new List<ThemeLabelLayer>();
        }

    }
}
