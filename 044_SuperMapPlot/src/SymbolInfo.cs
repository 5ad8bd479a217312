/*
 * Wraps a native symbol-info pointer so that a symbol or a symbol library can be read and edited
 * from managed code. The scalar properties read and write straight through m_ugSymbolInfo, while
 * child symbols are held in a separate managed list. Release is gated by m_isDisposable: Initial
 * and Dispose(true) call UnManageResource only when that flag is set, but Dispose(false) calls it
 * unconditionally.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Plot
{
    /// <summary>
    /// SymbolInfo类是标绘符号库管理功能中，用来表示符号和符号库的的对象
    /// </summary>
    /// <remarks>
    /// 当符号类型是SYMBOLT_LIB时，此对象代表符号集库，表示一个符号集的索引，此索引仅在SYMBOLT_LIB有效，
    /// 根据需要，一个符号集库可包含一级或二级符号集，一级子符号集称库或子库,二级子符号集称组.
    /// 在子库下面可包含若干组,组下面必需包含符号,但库下面不需要包含符号,库下面可包含不同符号类型的组,图元
    /// 类型的“GroupType”属性可指明一个组内符号的类型.
    /// 二级符号集下的符号具有同质性,所谓同质性就是二级符号集下包含的所有符号均属于相同的类型.
    /// 因此判断组内包含的符号类型,只需检查组内的第一符号的类型,其它符号类型与它相同.
    /// 当符号类型不是是SYMBOLT_LIB时，此对象除子符号集相关属性无效外，表示的是符号库中的符号对象。
    /// </remarks>
    public partial class SymbolInfo : IDisposable
    {
        #region 私有成员变量
        /// <summary>
        /// 标识：是否可释放
        /// </summary>
        private bool m_isDisposable;

        /// <summary>
        /// 标识：是否可终结
        /// </summary>
        private bool m_isFinalizable;
        #endregion

        #region 构造函数和析构函数
        /// <summary>
        /// 可释放时释放资源
        /// </summary>
        private void Initial()
        {
            // When m_isDisposable is false, Initial leaves the object untouched.
            if (m_isDisposable)
            {
                UnManageResource();
            }
        }

        #endregion

        #region 成员变量
        /// <summary>
        /// 符号库中的符号对象
        /// </summary>
        private unsafe UGC.UGSymbolInfo* m_ugSymbolInfo;

        /// <summary>
        /// 子符号信息列表
        /// </summary>
        private System.Collections.Generic.List<SymbolInfo> m_childSymbolList;
        #endregion

        #region 属性
        /// <summary>
        /// 表示符号类型
        /// </summary>
        public unsafe SymbolInfoType  SymbolType
        {
            
            get
            {
                // The native type value is cast to SymbolInfoType by number, so the two enums must
                // keep matching values.
                return (SymbolInfoType)m_ugSymbolInfo->GetType();
            }
            set
            {
                // The managed value is cast to the native enum by number, with no validation in
                // this setter.
                m_ugSymbolInfo->SetType((UGC.UGSymbolInfoType)value);
            }
        }

        /// <summary>
        /// 符号种类
        /// </summary>
        /// <remarks>当符号类型为SYMBOLT_LIB时，表示属性类型为 GroupType类型</remarks>
        public unsafe int SymbolCategory
        {
            
            get
            {
                // The category is exposed as a plain int, so a caller has to interpret it as a
                // GroupType value when the symbol is a library.
                return (int)m_ugSymbolInfo->GetSymbolCategory();
            }
            set
            {
                // Any int is cast to GraphicType and passed to the native object, and no range
                // check is done here.
                m_ugSymbolInfo->SetSymbolCategory((UGC.UGGraphicObject.GraphicType)value);
            }
        }

        /// <summary>
        /// 子库标识号
        /// </summary>
        public unsafe int LibID
        {
            get
            {
                return m_ugSymbolInfo->GetLibID();
            }
            set
            {
                m_ugSymbolInfo->SetLibID(value);
            }
        }

        /// <summary>
        /// 符号的ID
        /// </summary>
        public unsafe int Code
        {
            get
            {
                // Code has only a getter, so the symbol ID cannot be changed through this class.
                return m_ugSymbolInfo->GetCode();
            }
        }

        /// <summary>
        /// 子符号数量
        /// </summary>
        public unsafe int ChildSymbolCount
        {
            get
            {
                // The count comes from the native object, not from ChildSymbolList, and nothing
                // here keeps the two in step, so they can differ, for example after RemoveChild.
                return m_ugSymbolInfo->GetChildSymbolCount();
            }
        }

        /// <summary>
        /// 子符号列表
        /// </summary>
        public System.Collections.Generic.List<SymbolInfo> ChildSymbolList
        {
            get
            {
                // This returns the live list, not a copy, so a caller that adds or removes entries
                // changes this object's children directly.
                return m_childSymbolList;
            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 用于获得成员变量ugSymbolInfo的指针
        /// </summary>
        /// <returns>UGC.UGSymbolInfo类型的指针</returns>
        internal unsafe UGC.UGSymbolInfo* GetUGSymbolInfo()
        {
            // The raw pointer is handed out without any transfer of ownership, and callers must
            // not use it after this object has been released.
            return m_ugSymbolInfo;
        }

        /// <summary>
        /// 移除子信息对象
        /// </summary>
        /// <param name="symbolInfo">要移除的对象</param>
        /// <returns>返回逻辑型的值</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool RemoveChild(SymbolInfo symbolInfo)
        {
            // List.Remove drops only the first entry equal to the argument and returns false when
            // the entry is absent. Only the managed list changes.
            return m_childSymbolList.Remove(symbolInfo);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// 释放SymbolInfo的内存资源
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // A call from Dispose() frees resources only when m_isDisposable is set. Any other
            // caller passing false frees them regardless.
            if (disposing)
            {
                if (m_isDisposable)
                {
                    UnManageResource();
                }
            }
            else
            {
                UnManageResource();
            }
        }

        /// <summary>
        /// 释放SymbolInfo的内存资源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize runs after Dispose(true) so that the runtime does not also queue
            // this object for finalization.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
