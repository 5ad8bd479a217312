/*
 * Holds the state behind the cache-building form whose controls sit in the designer part: a cache
 * parameter object, an error provider, a list of map windows, saved per-window states, drawing
 * mode, progress form and flags for initialization, building and internal panel edits. Only field
 * declarations appear here.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.Controls;
using System.Windows.Forms.Design;
using SuperMap.Desktop.UI;
using System.Resources;
using SuperMap.Desktop;


namespace SuperMap.Desktop
{
    public partial class FormMapCacheBuilder : UIForm
    {
        /// <summary>
        /// Starts as an empty list, not null.
        /// </summary>
        private List<GlobalCacheStatus> m_globalCacheStatus = new List<GlobalCacheStatus>();
        private _CacheBuilderMap m_params;
        private bool m_isAscendScale;

        private System.Windows.Forms.ErrorProvider m_errorProvider;
        /// <summary>
        /// Starts as an empty string, not null; the title and caption fields below start the same
        /// way.
        /// </summary>
        private string m_configFilePath = "";
        //指示是否已经初始化过相应的值
        private bool m_isInitilized;

        private List<IFormMap> m_mapForms;

        //指示是否正在内部修改相应的参数面板的值，比如范围和比例图，在此值为true的时候，面板的相应事件不会引起对象对应属性的修改
        private bool m_inChangeParamerterPanel;

        //存储地图窗口是否可滚动和选中状态
        private Dictionary<IFormMap, MapsStateStore> m_beforeStore;

        //记录绘制范围模式
        private TypeDrawRegion m_typeDrawRegion;

        private SuperMap.Data.Geometry m_geometry;
        private bool m_preChecked;

        // 是否在制作缓存
        private bool m_inBuild;

        private string m_title = "";
        private int m_currentNum;
        private FormProgressAsyn<bool> m_progressForm;

        //是否追加制作，如果追加制作，不删除以前制作的缓存数据
        private bool m_isAppending;
        //记录比例尺变化值
        private bool m_responsesScaleValueChanged;

        private string m_maxCaption = "";
        private string m_mapName;

        //记录StorageType
        private SuperMap.Data.Processing.StorageType m_preStorageType;

    }
}
