/*
 * Holds map-editing undo settings and a draw mode as plain read-write properties. The defaults
 * come from field initializers: both limit flags are on, the item-count limit is 1000000, the
 * per-feature limit is 1000, and the draw mode is 0. None of the setters check ranges, so zero or
 * negative values are stored as given.
 */
using System.Xml;

namespace SuperMap.Desktop
{
    internal class XMLMapEdit : XMLBase
    {
        /// <summary>
        /// Pairs with m_rebackItemCount. The flag says whether the count limit applies, and it
        /// starts as true.
        /// </summary>
        protected bool m_rebackItemCountDefined = true;
        /// <summary>
        ///	删除点的最大回退层数
        /// </summary>
        protected int m_rebackItemCount = 1000000;

        /// <summary>
        /// Pairs with m_rebacktimes in the same way, and it also starts as true.
        /// </summary>
        protected bool m_rebackTimesDefined = true;

        /// <summary>
        /// 删除点的最大回退次数
        /// </summary>
        protected int m_rebacktimes = 1000;

        /// <summary>
        /// This public field is also exposed through DrawMode, so a write through either one
        /// changes the same value. It defaults to 0.
        /// </summary>
        public int m_drawMode;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xmlElement">保存参数的XML结点</param>
        public XMLMapEdit(XmlElement xmlElement)
        {
        }

        /// <summary>
        /// 是否限制系统回退的最大总层数
        /// </summary>
        public bool RebackItemCountDefined
        {
            get
            {
                return m_rebackItemCountDefined;
            }
            set
            {
                m_rebackItemCountDefined = value;
            }
        }

        /// <summary>
        /// 系统可回退的最大总层数
        /// </summary>
        public int RebackItemCount
        {
            get
            {
                return m_rebackItemCount;
            }
            set
            {
                m_rebackItemCount = value;
            }
        }

        /// <summary>
        /// 是否限制某个地物最大编辑回退次数
        /// </summary>
        public bool RebackTimesDefined
        {
            get
            {
                return m_rebackTimesDefined;
            }
            set
            {
                m_rebackTimesDefined = value;
            }
        }

        /// <summary>
        /// 某个地物可编辑的最大回退次数
        /// </summary>
        public int RebackTimes
        {
            get
            {
                return m_rebacktimes;
            }
            set
            {
                m_rebacktimes = value;
            }
        }

        /// <summary>
        /// 客户端编辑进行画面更新的方式
        /// </summary>
        public int DrawMode
        {
            get
            {
                return m_drawMode;
            }
            set
            {
                m_drawMode = value;
            }
        }
    }
}
