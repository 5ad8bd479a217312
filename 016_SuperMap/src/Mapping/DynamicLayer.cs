/*
 * Wraps a native layer pointer and exposes its display settings through Module1 calls, while
 * keeping a managed dictionary from string tag to Geometry for lookup and enumeration. The
 * constructor stores the pointer and then calls the virtual Reset, so a subclass override runs
 * before the subclass constructor body and can rely only on the pointer being set. Most public
 * members throw ObjectDisposedException once ClearHandle has nulled the pointer; IndexOf(Geometry)
 * and GetEnumerator skip that check. Disposal is split: Dispose() goes through DisposeForc, which
 * requires SetIsDisposable(true) first, while Dispose(false) calls DisposeInternal directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SuperMap.Data;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Mapping
{
    /// <summary>
    /// 可视化层类
    /// </summary>
    public partial class DynamicLayer : IEnumerable, IDisposable
    {
        // It is actually C++ object pointer - UGDynamicLayer;
        unsafe protected UGC.UGDynamicLayer* m_pUGDynamicLayer = null;
        /// <summary>
        /// Set to false by the constructor and changed only through SetIsDisposable; DisposeForc
        /// refuses to dispose while it is false.
        /// </summary>
        protected bool m_isDisposable = false;
        /// <summary>
        /// Tag-to-geometry map read by Get, Contains, ContainsTag, both IndexOf overloads and
        /// GetEnumerator; Reset replaces it and ClearHandle empties it.
        /// </summary>
        protected Dictionary<string, Geometry> m_geometryDict;

        /// <summary>
        /// 清空图形对象集合
        /// </summary>
        unsafe protected virtual void Reset()
        {
            // A fresh dictionary drops any earlier entries without clearing their handles, unlike
            // ClearHandle.
            m_geometryDict = new Dictionary<string, Geometry>();
            // These match the calls made by the IsVisible, IsSymbolScalable and SymbolScale
            // setters: visible on, symbol scaling off, symbol scale 1.0.
            Module1.bqdo((UGC.UGDynamicLayerBase*)m_pUGDynamicLayer, 1);
            Module1.bqdp((UGC.UGDynamicLayerBase*)m_pUGDynamicLayer, 0);
            Module1.bqdq((UGC.UGDynamicLayerBase*)m_pUGDynamicLayer, 1.0);
        }

        /// <summary>
        /// 可视化层类的构造函数。
        /// </summary>
        unsafe internal DynamicLayer(UGC.UGDynamicLayer* pUGDynamicLayer)
        {
            // The pointer must be assigned before Reset, because Reset passes it to the native
            // calls; for a subclass, the overriding Reset is the one that runs here.
            m_pUGDynamicLayer = pUGDynamicLayer;
            m_isDisposable = false;
            Reset();
        }

        /// <summary>
        /// 获取可视化层对象的指针。
        /// </summary>
        unsafe internal UGC.UGDynamicLayer* ugcHandle
        {
            get
            {
                // Null after ClearHandle, which lets internal callers detect a cleared layer.
                return m_pUGDynamicLayer;
            }
        }

        /// <summary>
        /// 清空 DynamicLayer 的句柄
        /// </summary>
        unsafe internal void ClearHandle()
        {
            // Only the managed pointer is forgotten; nothing in this method frees the native
            // layer. Clearing it first makes the checked members throw ObjectDisposedException
            // afterwards.
            m_pUGDynamicLayer = null;
            if (m_geometryDict != null)
            {
                foreach (Geometry geometry in m_geometryDict.Values)
                {
                    // Each geometry is marked disposable before its handle is cleared, then the
                    // dictionary is emptied so a second call finds nothing to process.
                    geometry.SetIsDisposable(true);
                    geometry.ClearHandle();
                }
                m_geometryDict.Clear();
            }
        }

        /// <summary>
        /// 设置对象是否可以被释放。
        /// </summary>
        internal void SetIsDisposable([MarshalAs(UnmanagedType.U1)]bool isDisposable)
        {
            m_isDisposable = isDisposable;
        }

        /// <summary>
        /// 可视化层使用完成后需要释放资源。
        /// </summary>
        protected void DisposeForc()
        {
            // Guard for explicit disposal: without a prior SetIsDisposable(true) this throws
            // InvalidOperationException and DisposeInternal is never reached.
            if (!m_isDisposable)
            {
                throw (new InvalidOperationException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.CannotDispose)));
            }
            DisposeInternal();
        }

        /// <summary>
        /// 获取或设置可视化对象是否可见。
        /// </summary>
        unsafe public bool IsVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGDynamicLayer* pDynamicLayer = m_pUGDynamicLayer;
                if (pDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DynamicLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // The native getter returns a byte, and any nonzero value reads as true.
                return Module1.bqeu((UGC.UGDynamicLayerBase*)pDynamicLayer) == 0 ? false : true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGDynamicLayer* pDynamicLayer = m_pUGDynamicLayer;
                if (pDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DynamicLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // true is sent as 1 and false as 0.
                Module1.bqdo((UGC.UGDynamicLayerBase*)pDynamicLayer, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 设置或者获取可视化对象的标注随着地图的缩放而缩放。
        /// </summary>
        unsafe public bool IsSymbolScalable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGDynamicLayer* pDynamicLayer = m_pUGDynamicLayer;
                if (pDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DynamicLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return Module1.bqev((UGC.UGDynamicLayerBase*)pDynamicLayer) == 0 ? false : true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGDynamicLayer* pDynamicLayer = m_pUGDynamicLayer;
                if (pDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DynamicLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bqdp((UGC.UGDynamicLayerBase*)pDynamicLayer, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 当标注随地图缩放时。指标注固定的地图缩放比例。
        /// </summary>
        unsafe public double SymbolScale
        {
            get
            {
                UGC.UGDynamicLayer* pDynamicLayer = m_pUGDynamicLayer;
                if (pDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DynamicLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return Module1.bqew((UGC.UGDynamicLayerBase*)pDynamicLayer);
            }
            set
            {
                UGC.UGDynamicLayer* pDynamicLayer = m_pUGDynamicLayer;
                if (pDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DynamicLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Negative scales throw ArgumentException, while 0.0 is accepted; NaN also passes,
                // because NaN < 0.0 is false.
                if (value < 0.0)
                {
                    throw (new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.MustEqualsOrGreaterThanZero), "value"));
                }
                Module1.bqdq((UGC.UGDynamicLayerBase*)pDynamicLayer, value);
            }
        }

        /// <summary>
        /// 读取或者设置是否抗锯齿
        /// </summary>
        unsafe public bool IsAntialias
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGDynamicLayer* pDynamicLayer = m_pUGDynamicLayer;
                if (pDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DynamicLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return Module1.bqex((UGC.UGDynamicLayerBase*)pDynamicLayer) == 0 ? false : true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGDynamicLayer* pDynamicLayer = m_pUGDynamicLayer;
                if (pDynamicLayer == null)
                {
                    throw new ObjectDisposedException("DynamicLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                Module1.bqey((UGC.UGDynamicLayerBase*)pDynamicLayer, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 获取指定标识的几何对象。
        /// </summary>
        unsafe public Geometry Get(string tag)
        {
            // Check the handle
            if (m_pUGDynamicLayer == null)
            {
                throw new ObjectDisposedException("DynamicLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // The dictionary indexer throws KeyNotFoundException for an unknown tag and
            // ArgumentNullException for a null one.
            return m_geometryDict[tag];
        }

        /// <summary>
        /// 判断是否包含指定的几何对象。
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool Contains(Geometry geometry)
        {
            // Check the handle
            if (m_pUGDynamicLayer == null)
            {
                throw new ObjectDisposedException("DynamicLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // A null argument and a geometry whose handle has been cleared are rejected with
            // different exceptions before the dictionary is searched.
            if (geometry == null)
            {
                throw new ArgumentNullException("geometry", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
            }
            if (geometry.ugcHandle == null)
            {
                throw new ObjectDisposedException("geometry", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // ContainsValue scans every entry, so this check is linear in the number of geometries
            // held.
            return m_geometryDict.ContainsValue(geometry);
        }

        /// <summary>
        /// 判断是否包含指定的标识。
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool ContainsTag(string tag)
        {
            // Check the handle
            if (m_pUGDynamicLayer == null)
            {
                throw new ObjectDisposedException("DynamicLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // An empty string is rejected with ArgumentNullException as well, not only null.
            if (String.IsNullOrEmpty(tag))
            {
                throw new ArgumentNullException("tag", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
            }

            return m_geometryDict.ContainsKey(tag);
        }

        /// <summary>
        /// 获取指定对象的索引。
        /// </summary>
        [Obsolete]
        unsafe public int IndexOf(Geometry geometry)
        {
            // Check the handle
            if (geometry.ugcHandle == null)
            {
                // This overload never checks the layer pointer, and a null geometry fails with
                // NullReferenceException when ugcHandle is read, not with ArgumentNullException.
                throw new ObjectDisposedException("geometry", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // The result is the zero-based position in the Values enumeration, or -1 when the
            // geometry is absent: with values A, B, C in that order, B gives 1. Dictionary
            // enumeration order is not guaranteed, so the index is not a stable identifier.
            int iIndex = -1;
            int i = 0;
            foreach (Geometry geoTemp in m_geometryDict.Values)
            {
                if (geoTemp == geometry)
                {
                    iIndex = i;
                    break;
                }
                i++;
            }
            return iIndex;
        }

        /// <summary>
        /// 1.0 后版本已过期
        /// <para>获取指定 key 的索引。</para>
        /// </summary>
        [Obsolete]
        unsafe public int IndexOf(string tag)
        {
            // Check the handle
            if (m_pUGDynamicLayer == null)
            {
                throw new ObjectDisposedException("DynamicLayer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            int iIndex = -1;
            int i = 0;
            foreach (string key in m_geometryDict.Keys)
            {
                // key.Equals(tag) is an ordinal, case-sensitive comparison; a null tag matches no
                // key and yields -1, and dictionary keys are never null, so this call cannot
                // throw.
                if (key.Equals(tag))
                {
                    iIndex = i;
                    break;
                }
                i++;
            }
            return iIndex;
        }

        /// <summary>
        /// 返回 The GetEnumerator.
        /// </summary>
        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            // Enumerates KeyValuePair<string, Geometry> entries, not bare geometries, and does no
            // disposed check; changing the dictionary during enumeration makes the enumerator
            // throw InvalidOperationException.
            return m_geometryDict.GetEnumerator();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The true path depends on DisposeForc's disposable check, while the false path calls
            // DisposeInternal unconditionally.
            if (disposing)
            {
                DisposeForc();
                return;
            }
            else
            {
                DisposeInternal();
                return;
            }
        }
        
        /// <summary>
        /// IDisposable 方法
        /// </summary>
        public void Dispose()
        {
            // If Dispose(true) throws because the layer is not disposable, SuppressFinalize is not
            // reached.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
