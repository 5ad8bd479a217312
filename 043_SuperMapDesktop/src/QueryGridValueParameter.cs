/*
 * Keeps the grid query display settings in one shared instance that is created on first access:
 * whether grid values are shown, whether slope and aspect values are shown, and the z factor. The
 * settings dialog below copies these values into its controls when it loads and writes them back
 * when OK is clicked.
 */
namespace SuperMap.Desktop
{
    internal   class  QueryGridValueParameter
    {
        private static QueryGridValueParameter m_CurrentQueryGridValueParameter;
        /// <summary>
        /// Both display flags start as true.
        /// </summary>
        private bool m_isSlopAspectValueDisplay = true;
        private bool m_isGridValueDisplay = true;
        /// <summary>
        /// Defaults to 1; the dialog's numeric box accepts only values greater than or equal to 0.
        /// </summary>
        private double m_zFactor = 1;
        public static QueryGridValueParameter CurrentQueryGridValueParameter
        {

            get
            {
                // Lazily created, so every caller after the first gets the same settings object.
                if (m_CurrentQueryGridValueParameter == null)
                {
                    m_CurrentQueryGridValueParameter = new QueryGridValueParameter();
                }
                return QueryGridValueParameter.m_CurrentQueryGridValueParameter;

            }
        }
        /// <summary>
        /// 是否设置显示坡度坡向
        /// </summary>
        public bool IsSlopAspectValue
        {

            set
            {
                m_isSlopAspectValueDisplay = value;
            }
            get
            {
                return m_isSlopAspectValueDisplay;
            }
        }
        /// <summary>
        /// 是否设置显示格网值
        /// </summary>
        public bool IsGridValueDisplay
        {
            set
            {
                 m_isGridValueDisplay = value;
            }
            get
            {
                return m_isGridValueDisplay;
            }
        }
        /// <summary>
        /// zFactor值设置
        /// </summary>
        public double ZFactor
        {
            set
            {
                m_zFactor = value;

            }
            get
            {
                return m_zFactor;
            }
        }

    }
}
