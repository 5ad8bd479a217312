/*
 * Holds five independent boolean settings for PDF export, with plain get/set properties and a
 * ToString that summarises them. Both constructors start the three style-retention flags at true.
 * They differ only in how the export-scope flag and the vector flag are chosen.
 */
using System.Linq;
using System.Text;

namespace SuperMap.Mapping
{
    /// <summary>
    /// PDF导出参数的设置属性类。
    /// </summary>
    internal class PDFOptions
    {
        private bool m_isEntire;        //是否导出全部可见图层对象，true为全部可见图层
        private bool m_isVector;            //是否为矢量PDF，true为矢量PDF
        private bool m_isPointStyleRetained;            //点样式是否保留，true为保留
        private bool m_isLineStyleRetained;             //线样式是否保留，true为保留
        private bool m_isRegionStyleRetained;           //面样式是否保留，true为保留
        
        /// <summary>
        /// 创建导出PDF的参数设置类。
        /// </summary>
        /// <param name="isEntire">是否导出全部可见图层对象，true为全部可见图层</param>
        /// <param name="isVector">是否为矢量PDF，true为矢量PDF。</param>
        public PDFOptions(bool isEntire, bool isVector)
        {
            // The caller chooses scope and vector mode here. The style flags are not parameters
            // and always start as true in this constructor.
            m_isEntire = isEntire;
            m_isVector = isVector;

            m_isPointStyleRetained = true;
            m_isLineStyleRetained = true;
            m_isRegionStyleRetained = true;            
        }

        /// <summary>
        /// Defaults to isEntire false and isVector true, so it yields the same state as
        /// PDFOptions(false, true).
        /// </summary>
        public PDFOptions()
        {
            m_isEntire = false;
            m_isVector = true;

            m_isPointStyleRetained = true;
            m_isLineStyleRetained = true;
            m_isRegionStyleRetained = true;
        }

        /// <summary>
        /// 获取或设置是否导出全部可见图层对象。
        /// </summary>
        public bool IsEntire 
        {
            get 
            {
                return m_isEntire;
            }
            set 
            {
                m_isEntire = value;
            }
        }

        /// <summary>
        /// 获取或设置PDF是否为矢量PDF。是则记录真(true)、不是则为假(false)。
        /// </summary>
        public bool IsVector
        {
            get
            {
                return m_isVector;
            }
            set
            {
                m_isVector = value;
            }
        }

        /// <summary>
        /// 获取或设置点样式是否保留。
        /// </summary>
        public bool IsPointStyleRetained
        {
            get
            {
                return m_isPointStyleRetained;
            }
            set
            {
                m_isPointStyleRetained = value;
            }
        }

        /// <summary>
        /// 获取或设置线样式是否保留。
        /// </summary>
        public bool IsLineStyleRetained
        {
            get
            {
                return m_isLineStyleRetained;
            }
            set
            {
                m_isLineStyleRetained = value;
            }
        }

        /// <summary>
        /// 获取或设置面样式是否保留。
        /// </summary>
        public bool IsRegionStyleRetained
        {
            get
            {
                return m_isRegionStyleRetained;
            }
            set
            {
                m_isRegionStyleRetained = value;
            }
        }

        /// <summary>
        /// 转换为字符。
        /// </summary>
        public override string ToString()
        {
            // Builds a one-line summary in field order, with bool.ToString writing True or False.
            // With the parameterless constructor the result is {IsEntire=False,
            // IsVector=True,IsPointStyle=True,IsLineStyle=True,IsRegionStyle=True}. Only the
            // separator before IsVector carries a space, and the labels drop the Retained suffix
            // of the property names.
            StringBuilder pdfStr = new StringBuilder();
            pdfStr.Append("{IsEntire=");
            pdfStr.Append(m_isEntire.ToString());
            pdfStr.Append(", IsVector=");
            pdfStr.Append(m_isVector.ToString());
            pdfStr.Append(",IsPointStyle=");
            pdfStr.Append(m_isPointStyleRetained.ToString());
            pdfStr.Append(",IsLineStyle=");
            pdfStr.Append(m_isLineStyleRetained.ToString());
            pdfStr.Append(",IsRegionStyle=");
            pdfStr.Append(m_isRegionStyleRetained.ToString());
            pdfStr.Append("}");

            return pdfStr.ToString();
        }
    }
}
