/*
 * Holds the settings for map image caching: the pixel size of one cached tile, whether caching and
 * scale levels are on, the scale-level values, a placeholder image URL and cache lifetimes in
 * seconds. The copy constructor copies each property through its setter, skipping the scale array
 * when it is null, so the copy gets the same validation as direct assignment. Most numeric setters
 * silently keep the old value when given an out-of-range value, while LeveledScaleReciprocals
 * throws instead. MapCacheManager copies the thread-pool flag once when it is built, while
 * MapCachePlane reads NeedMoreCell, the tile pixel size and ImageCacheDuration from the manager's
 * shared instance on every call.
 */
using System;

namespace SuperMap.IS.Web
{
    /// <summary>
    /// 缓存图片的选项
    /// </summary>
    public class CachedMapOption
    {
        private bool m_Enabled = true;
        /// <summary>
        /// 400 by 300 pixels is the default tile size; MapCachePlane multiplies fractional cell
        /// positions by these values to get pixel offsets.
        /// </summary>
        private int m_PicCellWidth = 400;
        private int m_PicCellHeight = 300;
        private bool m_NeedMoreCell;
        private bool m_UseThreadPool = true;
        private bool m_LevelEnabled = true;
        private int m_ScaleLevel = 9;
        private int m_ScaleProportion = 2;
        /// <summary>
        /// Starts at 0; the scale array below starts as null and can only leave null through its
        /// setter, which refuses null.
        /// </summary>
        private double m_MinScaleReciprocal;
        private double[] m_LeveledScaleReciprocals;
        private Uri m_SpacerUrl = new Uri("images/spacer.gif", UriKind.Relative);

        /// <summary>
        /// A value of 0 or less switches off expiry in MapCachePlane.Get, so cached tile URLs are
        /// then returned however old they are.
        /// </summary>
        private int m_ImageCacheDuration = 900;                 //图片缓存的时间，单位秒
        private int m_ParamCacheDuration = 60;                  //参数信息缓存时间，单位秒

        /// <summary>
        /// 初始化 <see cref="CachedMapOption"/> 类的新实例。
        /// </summary>
        public CachedMapOption() { }
        /// <summary>
        /// 复制参数信息到 <see cref="CachedMapOption"/> 类的新实例。
        /// </summary>
        /// <param name="option">参考的参数信息</param>
        public CachedMapOption(CachedMapOption option)
        {
            this.Enabled = option.Enabled;
            // The check is needed because the LeveledScaleReciprocals setter throws on null; when
            // the source has none, the copy keeps its own null array.
            if (option.LeveledScaleReciprocals != null)
            {
                // Arrays are reference types, so both instances share one array and an element
                // changed through either shows in the other.
                this.LeveledScaleReciprocals = option.LeveledScaleReciprocals;
            }
            this.LevelEnabled = option.LevelEnabled;
            this.MinScaleReciprocal = option.MinScaleReciprocal;
            this.NeedMoreCell = option.NeedMoreCell;
            this.PicCellHeight = option.PicCellHeight;
            this.PicCellWidth = option.PicCellWidth;
            this.ScaleLevel = option.ScaleLevel;
            this.ScaleProportion = option.ScaleProportion;
            this.SpacerUrl = option.SpacerUrl;
            this.UseThreadPool = option.UseThreadPool;

            this.ImageCacheDuration = option.ImageCacheDuration;
            this.ParamCacheDuration = option.ParamCacheDuration;
        }

        /// <summary>
        /// 获取或设置用于指示图片缓存是否可用的布尔值。
        /// </summary>
        /// <value><c>true</c> 如果可用; 否则为 <c>false</c>。默认为<c>true</c></value>
        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        /// <summary>
        /// 获取或设置用于指示缓存图片的宽度。
        /// </summary>
        /// <value><c>Int32</c> 用于指示缓存图片的宽度。默认为<c>400</c></value>
        public int PicCellWidth
        {
            get { return m_PicCellWidth; }
            set
            {
                // Zero or negative widths are ignored and the previous value kept, so the width
                // stays positive; for example, setting -5 leaves 400 in place.
                if (value > 0)
                {
                    m_PicCellWidth = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置用于指示缓存图片的高度。
        /// </summary>
        /// <value><c>Int32</c> 用于指示缓存图片的高度。默认为<c>300</c></value>
        public int PicCellHeight
        {
            get { return m_PicCellHeight; }
            set
            {

                if (value > 0)
                {
                    m_PicCellHeight = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置用于指示是否多图切割。
        /// </summary>
        /// <value><c>true</c> 如果多图切割; 否则为 <c>false</c>。默认为<c>false</c></value>
        public bool NeedMoreCell
        {
            // When true, MapCachePlane.GetCellBounds widens the requested range of cells by one
            // cell on each side, without moving a first index below 0.
            get { return m_NeedMoreCell; }
            set { m_NeedMoreCell = value; }
        }

        /// <summary>
        /// 获取或设置用于指示是否使用线程池异步取图。
        /// </summary>
        /// <value><c>true</c> 如果使用线程池异步取图; 否则为 <c>false</c>。默认为<c>true</c></value>
        public bool UseThreadPool
        {
            // MapCacheManager copies this value once in its constructor, so changing it later
            // through MapCacheManager.Instance.Option does not switch the thread-pool path on or
            // off.
            get { return m_UseThreadPool; }
            set { m_UseThreadPool = value; }
        }

        /// <summary>
        /// 获取或设置用于指示是否级别缓存。
        /// </summary>
        /// <value><c>true</c> 如果级别缓存; 否则为 <c>false</c>。默认为<c>true</c></value>
        public bool LevelEnabled
        {
            get { return m_LevelEnabled; }
            set { m_LevelEnabled = value; }
        }

        /// <summary>
        /// 获取或设置用于指示缓存图片的缩放级别。
        /// </summary>
        /// <value><c>Int32</c> 用于指示缓存图片的缩放级别。默认为<c>9</c></value>
        public int ScaleLevel
        {
            get { return m_ScaleLevel; }
            set
            {

                if (value > 0)
                {
                    m_ScaleLevel = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置用于指示缓存图片的缩放比例。
        /// </summary>
        /// <value><c>Int32</c> 用于指示缓存图片的缩放比例。默认为<c>2</c></value>
        public int ScaleProportion
        {
            get { return m_ScaleProportion; }
            set
            {

                if (value > 0)
                {
                    m_ScaleProportion = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置用于指示空白占位图片的URL。
        /// </summary>
        public Uri SpacerUrl
        {
            get { return m_SpacerUrl; }
            set { m_SpacerUrl = value; }
        }

        /// <summary>
        /// 获取或设置用于指示最小的缩放比例尺。
        /// </summary>
        /// <value>比例尺</value>
        public double MinScaleReciprocal
        {
            get { return m_MinScaleReciprocal; }
            set
            {
                // Unlike the other numeric setters, zero is accepted here; only negative values
                // are ignored.
                if (value >= 0)
                {
                    m_MinScaleReciprocal = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置用于指示可以选择的缩放比例集合。
        /// </summary>
        public double[] LeveledScaleReciprocals
        {
            get { return m_LeveledScaleReciprocals; }
            set
            {
                bool allPositive = true;
                // A null or empty array counts as invalid just like an array holding a zero or
                // negative element; for example, {1000, 500, 0} throws while {1000, 500} is
                // stored.
                if (value != null && value.Length != 0)
                {
                    foreach (double item in value)
                    {
                        double v = item;
                        if (v <= 0)
                        {
                            allPositive = false;
                            break;
                        }
                    }
                }
                else 
                {
                    allPositive = false;
                }

                if (!allPositive)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                // The caller's array is stored as it is, so later edits the caller makes to its
                // elements show through this property.
                m_LeveledScaleReciprocals = value;
            }
        }


        /// <summary>
        /// 获取或设置用于指示地图图片url缓存的有效时间，单位秒。
        /// </summary>
        /// <value>时间，单位秒</value>
        public int ImageCacheDuration
        {
            get { return m_ImageCacheDuration; }
            set { m_ImageCacheDuration = value; }
        }


        /// <summary>
        /// 获取或设置用于指示配置参数url缓存的有效时间，单位秒。
        /// </summary>
        /// <value>时间，单位秒</value>
        public int ParamCacheDuration
        {
            get { return m_ParamCacheDuration; }
            set { m_ParamCacheDuration = value; }
        }
    }
}
