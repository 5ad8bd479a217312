/*
 * Represents one chart attribute record: an acronym, a name, a numeric code and a value of any
 * type, all exposed read-only. Code in this assembly writes the internal fields directly, since
 * the properties have no setters.
 */
using System;
using UGC;
using SuperMap.Data;

namespace SuperMap.Chart
{
    /// <summary>
	/// <para type="description">海图属性记录类，用于表示一条海图属性记录。</para>
	/// <para type="description">海图属性记录类为海图的非图像属性信息提供了访问接口，包括属性的标识码、名称和属性值相关属性。用户通过该类还可以设置某条属性记录的属性值，或者得到该条属性记录的一些相关信息。</para>
    /// </summary>
    public class ChartAttributeInfo : IDisposable
    {
        internal String m_Acronym;
        internal String m_Name;
        internal Int32 m_Code;
        /// <summary>
        /// The constructor leaves this unset, so Value returns null until assembly code assigns it;
        /// no type is enforced on what is stored.
        /// </summary>
        internal object m_Value;

        /// <summary>
        /// The strings start empty rather than null, so Acronym and Name can be used on a fresh
        /// record without a null check.
        /// </summary>
        internal ChartAttributeInfo()
        {
            m_Acronym = String.Empty;
            m_Name = String.Empty;
            m_Code = 0;
        }

        /// <summary>
        /// This class holds no resources, so Dispose(bool) does nothing; Dispose therefore only
        /// calls GC.SuppressFinalize, and a subclass can override this method to release its own
        /// resources.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        /// <summary>
        ///<para type="description">函数功能：释放资源。</para>
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
        }

        /// <summary>
        /// <para type="description">函数功能：释放资源。</para>
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// <para type="description">返回属性记录的简记。</para>
        /// </summary>
        public String Acronym
        {
            get
            {
                return m_Acronym;
            }
        }
        /// <summary>
        /// <para type="description">返回属性记录的名称。</para>
        /// </summary>
        public String Name
        {
            get
            {
                return m_Name;
            }
        }
        /// <summary>
        /// <para type="description">属性记录的标识码。</para>
        /// </summary>
        public Int32 Code
        {
            get
            {
                return m_Code;
            }
        }
        /// <summary>
        /// <para type="description">返回属性记录的属性值。</para>
        /// </summary>
        public Object Value
        {
            get
            {
                return m_Value;
            }
        }
    }
}
