/*
 * Plain data holder for a label symbol: its template file path, its name, and a list of integer
 * sheet numbers on which it may be displayed. Both constructors give the object its own list, so
 * DisplayGBs is non-null unless the setter assigns null.
 */
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 存储注记符号的模板文件路径和可显示他的图幅号
    /// </summary>
    internal class LabelInfo
    {
        /// <summary>
        /// 注记符号模板文件路径
        /// </summary>
        private string m_templatePath;
        
        /// <summary>
        /// 注记符号名称
        /// </summary>
        private string m_labelName;

        /// <summary>
        /// 可以显示注记符号的图幅号（含四角的符号显示数量）
        /// </summary>
        private List<int> m_displayGBs;

        /// <summary>
        /// 注记符号模板文件路径
        /// </summary>
        public string TemplatePath
        {
            get
            {
                return m_templatePath;
            }
            set
            {
                m_templatePath = value;
            }
        }

        /// <summary>
        /// 注记符号名称
        /// </summary>
        public string LabelName
        {
            get
            {
                return m_labelName;
            }
            set
            {
                m_labelName = value;
            }
        }

        /// <summary>
        /// 可以显示注记符号的图幅号（含四角的符号显示数量）
        /// </summary>
        public List<int> DisplayGBs
        {
            get
            {
                return m_displayGBs;
            }
            // Stores the caller's list by reference, unlike the parameterized constructor, which
            // copies it. Later changes to the caller's list therefore show up here.
            set
            {
                m_displayGBs = value;
            }
        }

        /// <summary>
        /// 默认参数构造
        /// </summary>
        public LabelInfo()
        {
            // Starts with an empty list so callers can Add to DisplayGBs without a null check.
            this.m_displayGBs = new List<int>();
        }

        /// <summary>
        /// 参数化构造
        /// </summary>
        /// <param name="templatePath">注记符号模板文件路径</param>
        /// <param name="labelName">注记符号名称</param>
        /// <param name="displayGBs">可以显示注记符号的图幅号（含四角的符号显示数量）</param>
        public LabelInfo(string templatePath, string labelName, List<int> displayGBs)
        {
            this.m_displayGBs = new List<int>();

            this.m_templatePath = templatePath;
            this.m_labelName = labelName;
            // Copies element by element into the new list, so later changes to the caller's list
            // do not affect this object. A null displayGBs throws NullReferenceException at the
            // Count read.
            for (int i = 0; i < displayGBs.Count; i++)
            {
                this.m_displayGBs.Add(displayGBs[i]);
            }
        }
    }
}
