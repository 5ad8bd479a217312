/*
 * Holds the FunctionInfoCollection for the current session. The constructor creates it empty, and
 * the setter can replace the whole collection.
 */
namespace SuperMap.Desktop
{
    /// <summary>
    /// 用户记录对象。
    /// </summary>
    internal class UserInfo
    {
        FunctionInfoCollection m_functionInfos;//用于存储当次操作中开启的所有类的列表
        /// <summary>
        /// 用于存储当次操作中开启的所有类的列表
        /// </summary>
        public FunctionInfoCollection FunctionInfos
        {
            get
            {
                return m_functionInfos;
            }
            set
            {
                m_functionInfos = value;
            }
        }


        public UserInfo()
        {
            // Not null after construction unless a caller assigns null through FunctionInfos.
            m_functionInfos = new FunctionInfoCollection();
        }



    }
}
