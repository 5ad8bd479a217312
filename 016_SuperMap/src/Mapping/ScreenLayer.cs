/*
 * Defines immutable event-argument types for a screen tracking layer, plus the ScreenLayer wrapper
 * that drives a native tracking layer through a raw pointer. Every ScreenLayer member first checks
 * that pointer and throws ObjectDisposedException once ClearHandle has run. It then forwards to
 * NativeMethods, sending booleans as bytes 1 and 0 and reading nonzero results as true. The
 * constructor overwrites the native layer's visibility, editing, selection, update-suspension and
 * scale settings. Remove, Clear and the IsVisible setter raise their own events after the native
 * call, while the six internal On* methods let other code raise each event.
 */
using System;
using System.Text;

using SuperMap.Data;

namespace SuperMap.Mapping
{
    /// <summary>
    /// 为屏幕跟踪层改变触发的事件提供数据。
    /// </summary>
    public class ScreenLayerVisibleChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Fixed at construction. ScreenLayer.IsVisible fills it with the value just assigned, not
        /// with a state read back from native code.
        /// </summary>
        private bool m_isVisible;

        /// <summary>
        /// 根据给定的一个对象
        /// </summary>
        public ScreenLayerVisibleChangedEventArgs(bool isVisible)
        {
            m_isVisible = isVisible;
        }

        /// <summary>
        /// 获取屏幕跟踪层是否可视。
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return m_isVisible;
            }
        }
    }

    /// <summary>
    /// 为屏幕跟踪层中添加地物成功触发的事件提供数据。
    /// </summary>
    public class ScreenLayerAddedEventArgs : EventArgs
    {
        /// <summary>
        /// All three values are set only in the constructor and have no setters, so every handler
        /// sees exactly what the raiser passed.
        /// </summary>
        private int m_index;
        private Geometry m_geometry;
        private string m_tag;

        public ScreenLayerAddedEventArgs(int index, Geometry geometry, string tag)
        {
            m_index = index;
            m_geometry = geometry;
            m_tag = tag;
        }

        /// <summary>
        /// 返回屏幕跟踪层新加地物对象在跟踪层中的索引值。
        /// </summary>
        public int Index
        {
            get
            {
                return m_index;
            }
        }

        /// <summary>
        /// 屏幕跟踪层新加的地物对象。
        /// </summary>
        public Geometry Geometry
        {
            get
            {
                return m_geometry;
            }
        }

        /// <summary>
        /// 屏幕跟踪层新加的地物对象的Tag值。
        /// </summary>
        public string Tag
        {
            get
            {
                return m_tag;
            }
        }
    }

    /// <summary>
    /// 为屏幕跟踪层中移除地物成功触发的事件提供数据。
    /// </summary>
    public class ScreenLayerRemovedEventArgs : EventArgs
    {
        private int m_index;

        /// <summary>
        /// Remove fills this with the index it was called with, after the native removal has
        /// already succeeded.
        /// </summary>
        public ScreenLayerRemovedEventArgs(int index)
        {
            m_index = index;
        }

        /// <summary>
        /// 返回屏幕跟踪层移除地物对象原来所在的索引值。
        /// </summary>
        public int Index
        {
            get
            {
                return m_index;
            }
        }
    }

    /// <summary>
    /// 为屏幕跟踪层中地物对象几何信息改变触发的事件提供数据。
    /// </summary>
    public class ScreenLayerGeometryChangedEventArgs : EventArgs
    {
        private int m_index;
        private Geometry m_geometry;

        /// <summary>
        /// Index and geometry are fixed at construction. Within ScreenLayer, only OnGeometryChanged
        /// raises this type.
        /// </summary>
        public ScreenLayerGeometryChangedEventArgs(int index, Geometry geometry)
        {
            m_index = index;
            m_geometry = geometry;
        }

        /// <summary>
        /// 返回屏幕跟踪层中几何信息被改变对象的索引值。
        /// </summary>
        public int Index
        {
            get
            {
                return m_index;
            }
        }

        /// <summary>
        /// 屏幕跟踪层中几何信息被改变的对象。
        /// </summary>
        public Geometry Geometry
        {
            get
            {
                return m_geometry;
            }
        }
    }

    /// <summary>
    /// 为屏幕跟踪层中地物对象Tag信息改变触发的事件提供数据。
    /// </summary>
    public class ScreenLayerTagChangedEventArgs : EventArgs
    {
        private int m_index;
        private string m_tag;

        /// <summary>
        /// Index and tag are fixed at construction. Within ScreenLayer, only OnTagChanged raises
        /// this type.
        /// </summary>
        public ScreenLayerTagChangedEventArgs(int index, string tag)
        {
            m_index = index;
            m_tag = tag;
        }

        /// <summary>
        /// 返回屏幕跟踪层Tag信息被改变对象的索引值。
        /// </summary>
        public int Index
        {
            get
            {
                return m_index;
            }
        }

        /// <summary>
        /// 屏幕跟踪层中Tag信息被改变的对象的Tag信息。
        /// </summary>
        public string Tag
        {
            get
            {
                return m_tag;
            }
        }
    }

    /// <summary>
    /// ScreenLayer类包含了SuperMap.Mapping.MapControl控件的屏幕跟踪层信息。
    /// <para>
    /// ScreenLayer，屏幕跟踪层。一般用于用户在界面上绘制一些几何对象，起到一些标记的作用。屏幕跟踪层显示在图层最顶端，高于其他图层。跟踪图层中的对象包含一个或多个子对象，一个子对象就是一个 GeoRegion对象，返回图层中的对象是类 Geometry 的一个对象。因此可以在跟踪层中绘制点，线，面对象。
    /// </para>
    /// </summary>
    public class ScreenLayer
    {
        /// <summary>
        /// Native layer pointer shared by every member, cast to UGTrackingLayer* for each call. It
        /// becomes null after ClearHandle.
        /// </summary>
        private unsafe UGC.UGDeviceTrackingLayer* m_pUGDeviceTrackingLayer;

        /// <summary>
        /// Forces the native layer into a known state when it is wrapped: visible, not editable,
        /// selectable, updates not suspended, and user layer scale passed as 1. These replace
        /// whatever values the layer held. This constructor does not null-check the pointer before
        /// using it.
        /// </summary>
        internal unsafe ScreenLayer(UGC.UGDeviceTrackingLayer* pUGDeviceTrackingLayer)
        {
            m_pUGDeviceTrackingLayer = pUGDeviceTrackingLayer;

            NativeMethods.UGTrackingLayer_SetVisible((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer, 1);
            NativeMethods.UGTrackingLayer_SetEditable((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer, 0);
            NativeMethods.UGTrackingLayer_SetSelectable((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer, 1);
            NativeMethods.UGTrackingLayer_SetSuspendAllUpdate((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer, 0);//默认情况下屏幕跟踪层的所有更新都是打开的
            NativeMethods.UGTrackingLayer_SetUserLayerScale((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer, 1);
        }

        /// <summary>
        /// Disconnects the wrapper without any native call. Afterwards every member throws
        /// ObjectDisposedException. Event subscriptions stay attached.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            m_pUGDeviceTrackingLayer = null;
        }

        /// <summary>
        /// Private accessors for the editable, selectable and snap flags. They use the same null
        /// guard and 1/0 mapping as the public members; the constructor has already turned editing
        /// off and selection on.
        /// </summary>
        private unsafe bool IsEditable
        {
            get
            {
                if (m_pUGDeviceTrackingLayer == null)
                {
                    throw new ObjectDisposedException("ScreenLayer", RS.GetString(RS.HasDisposed));
                }
                return (NativeMethods.UGTrackingLayer_GetEditable((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer) == 0 ? false : true);
            }
            set
            {
                if (m_pUGDeviceTrackingLayer == null)
                {
                    throw new ObjectDisposedException("ScreenLayer", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.UGTrackingLayer_SetEditable((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer, (byte)(value ? 1 : 0));
            }
        }

        private unsafe bool IsSelectable
        {
            get
            {
                if (m_pUGDeviceTrackingLayer == null)
                {
                    throw new ObjectDisposedException("ScreenLayer", RS.GetString(RS.HasDisposed));
                }
                return (NativeMethods.UGTrackingLayer_GetSelectable((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer) == 0 ? false : true);
            }
            set
            {
                if (m_pUGDeviceTrackingLayer == null)
                {
                    throw new ObjectDisposedException("ScreenLayer", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.UGTrackingLayer_SetSelectable((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer, (byte)(value ? 1 : 0));
            }
        }

        private unsafe bool IsSnapable
        {
            get
            {
                if (m_pUGDeviceTrackingLayer == null)
                {
                    throw new ObjectDisposedException("ScreenLayer", RS.GetString(RS.HasDisposed));
                }
                return (NativeMethods.UGTrackingLayer_GetSnapable((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer) == 0 ? false : true);
            }
            set
            {
                if (m_pUGDeviceTrackingLayer == null)
                {
                    throw new ObjectDisposedException("ScreenLayer", RS.GetString(RS.HasDisposed));
                }
                NativeMethods.UGTrackingLayer_SetSnapable((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 在屏幕跟踪层中添加地物成功后触发的事件。
        /// </summary>
        public event ScreenLayerAddedEventHandler Added;

        /// <summary>
        /// Raises Added with args built by the caller, or does nothing when no handler is attached.
        /// ScreenLayer's own methods never call it, so the index, geometry and tag come from
        /// whoever performed the add.
        /// </summary>
        internal void OnAdded(ScreenLayerAddedEventArgs args)
        {
            if (Added != null)
            {
                Added(this, args);
            }
        }

        /// <summary>
        /// 屏幕跟踪层中成功移除地物对象后触发的事件。
        /// </summary>
        public event ScreenLayerRemovedEventHandler Removed;

        /// <summary>
        /// Second way to raise Removed. Remove already invokes the event itself, so calling this
        /// after Remove would notify handlers twice.
        /// </summary>
        internal void OnRemoved(ScreenLayerRemovedEventArgs args)
        {
            if (Removed != null)
            {
                Removed(this, args);
            }
        }

        /// <summary>
        /// 对屏幕跟踪层中的地物对象几何信息改变后触发的事件。
        /// </summary>
        public event ScreenLayerGeometryChangedEventHandler GeometryChanged;

        /// <summary>
        /// Raises GeometryChanged with caller-built args; no ScreenLayer method calls it.
        /// </summary>
        internal void OnGeometryChanged(ScreenLayerGeometryChangedEventArgs args)
        {
            if (GeometryChanged != null)
            {
                GeometryChanged(this, args);
            }
        }

        /// <summary>
        /// 成功设置屏幕跟踪层中的地物对象Tag信息后触发的事件。
        /// </summary>
        public event ScreenLayerTagChangedEventHandler TagChanged;

        /// <summary>
        /// Raises TagChanged with caller-built args; no ScreenLayer method calls it.
        /// </summary>
        internal void OnTagChanged(ScreenLayerTagChangedEventArgs args)
        {
            if (TagChanged != null)
            {
                TagChanged(this, args);
            }
        }

        /// <summary>
        /// 成功清除屏幕跟踪层中所有的地物对象后触发的事件。
        /// </summary>
        public event ScreenLayerClearedEventHandler Cleared;

        /// <summary>
        /// Second way to raise Cleared. Clear raises it directly, so using both for one clear would
        /// notify handlers twice.
        /// </summary>
        internal void OnCleared(EventArgs args)
        {
            if (Cleared != null)
            {
                Cleared(this, args);
            }
        }

        /// <summary>
        /// 屏幕跟踪层可视性改变后触发的事件。
        /// </summary>
        public event ScreenLayerVisibleChangedEventHandler VisibleChanged;

        /// <summary>
        /// Second way to raise VisibleChanged. The IsVisible setter raises it directly on every
        /// assignment.
        /// </summary>
        internal void OnVisibleChanged(ScreenLayerVisibleChangedEventArgs args)
        {
            if (VisibleChanged != null)
            {
                VisibleChanged(this, args);
            }
        }

        /// <summary>
        /// 返回屏幕跟踪层中的地物对象的数目。
        /// </summary>
        public unsafe int Count
        {
            get
            {
                if (m_pUGDeviceTrackingLayer == null)
                {
                    throw new ObjectDisposedException("ScreenLayer", RS.GetString(RS.HasDisposed));
                }
                // Read live from the native layer on each access and never cached. Remove re-reads
                // it for its own range check.
                return NativeMethods.UGTrackingLayer_GetCount((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer);
            }
        }

        /// <summary>
        /// 获取或设置屏幕跟踪层是否可视。
        /// <para>
        /// true 为可视，false 为不可视。
        /// </para>
        /// </summary>
        public unsafe bool IsVisible
        {
            get
            {
                if (m_pUGDeviceTrackingLayer == null)
                {
                    throw new ObjectDisposedException("ScreenLayer", RS.GetString(RS.HasDisposed));
                }
                return (NativeMethods.UGTrackingLayer_GetVisible((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer) == 0 ? false : true);
            }
            set
            {
                if (m_pUGDeviceTrackingLayer == null)
                {
                    throw new ObjectDisposedException("ScreenLayer", RS.GetString(RS.HasDisposed));
                }
                // VisibleChanged fires on every assignment, even when the value is unchanged. The
                // args carry the assigned value, not one read back from native code.
                NativeMethods.UGTrackingLayer_SetVisible((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer, (byte)(value ? 1 : 0));
                // Copying the delegate to a local before the null test means a handler
                // unsubscribed between the test and the call cannot turn the invocation into a
                // call on null.
                ScreenLayerVisibleChangedEventHandler visibleChanged = VisibleChanged;
                ScreenLayerVisibleChangedEventArgs args = new ScreenLayerVisibleChangedEventArgs(value);

                if (visibleChanged != null)
                {
                    visibleChanged(this, args);
                }
            }
        }

        /// <summary>
        /// 获取或设置屏幕跟踪层中的几何对象是否是抗锯齿。
        /// <para>
        /// true 为抗锯齿，false 不为抗齿距。
        /// </para>
        /// </summary>
        public unsafe bool IsAntialias
        {
            get
            {
                if (m_pUGDeviceTrackingLayer == null)
                {
                    throw new ObjectDisposedException("ScreenLayer", RS.GetString(RS.HasDisposed));
                }
                // Reports true only when both the geometry and font antialias flags are nonzero.
                // For example, geometry 1 with font 0 reads false, so a mixed native state reads
                // as off.
                return (NativeMethods.UGTrackingLayer_GetAntialias((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer) != 0 && NativeMethods.UGTrackingLayer_GetAntialiasFont((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer) != 0 ? true : false);
            }
            set
            {
                if (m_pUGDeviceTrackingLayer == null)
                {
                    throw new ObjectDisposedException("ScreenLayer", RS.GetString(RS.HasDisposed));
                }
                // Both flags are written with the same value, so after any assignment the getter
                // returns exactly that value.
                NativeMethods.UGTrackingLayer_SetAntialias((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer, (byte)(value ? 1 : 0));
                NativeMethods.UGTrackingLayer_SetAntialiasFont((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 删除屏幕跟踪层中的某一对象。
        /// </summary>
        /// <param name="index">需要删除对象在屏幕跟踪层中的索引值，从 0 开始。</param>
        /// <returns>删除成功返回 true，失败则返回 false。</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// 索引的值小于 0或大于 ScreenLayer 的 Count ，则抛出该异常。
        /// </exception>
        public unsafe bool Remove(int index)
        {
            if (m_pUGDeviceTrackingLayer == null)
            {
                throw new ObjectDisposedException("ScreenLayer", RS.GetString(RS.HasDisposed));
            }
            // The valid range is 0 to Count - 1, using the count at the moment of the call. With
            // Count 3, indices 0, 1 and 2 pass, while -1 or 3 throw; an index equal to Count also
            // throws.
            if (index >= 0 && index < NativeMethods.UGTrackingLayer_GetCount((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer))
            {
                bool bSuccess = false;
                // Removed fires only when the native call returns nonzero. A zero result makes
                // Remove return false with no event.
                if (NativeMethods.UGTrackingLayer_RemoveAt((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer, index, 1) != 0)
                {
                    bSuccess = true;
                    ScreenLayerRemovedEventHandler removed = Removed;
                    ScreenLayerRemovedEventArgs args = new ScreenLayerRemovedEventArgs(index);

                    if (removed != null)
                    {
                        removed(this, args);
                    }
                }

                return bSuccess;
            }
            else
            {
                throw new ArgumentOutOfRangeException("index", index, RS.GetString(RS.ArgumentOutOfRange));
            }
        }

        /// <summary>
        /// 清除屏幕跟踪层中所有的地物对象。
        /// </summary>
        public unsafe void Clear()
        {
            if (m_pUGDeviceTrackingLayer == null)
            {
                throw new ObjectDisposedException("ScreenLayer", RS.GetString(RS.HasDisposed));
            }
            // Cleared fires right after the native clear, with no result checked, so it fires even
            // when the layer was already empty.
            NativeMethods.UGTrackingLayer_Clear((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer);
            ScreenLayerClearedEventHandler cleared = Cleared;
            EventArgs args = new EventArgs();

            if (cleared != null)
            {
                cleared(this, args);
            }
        }

        /// <summary>
        /// 设置批量编辑状态。
        /// </summary>
        /// <param name="IsEditBulkOpt">是否进入批量编辑状态</param>
        /// <returns>成功返回 true，否则返回 false。</returns>
        public unsafe bool SetEditBulk(bool IsEditBulkOpt)
        {
            if (m_pUGDeviceTrackingLayer == null)
            {
                throw new ObjectDisposedException("ScreenLayer", RS.GetString(RS.HasDisposed));
            }
            // True asks to enter bulk edit and false to leave it. The native result maps nonzero
            // to true.
            return (NativeMethods.UGTrackingLayer_SetEditBulkOption((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer, IsEditBulkOpt ? (byte)1 : (byte)0) == 0) ? false : true;
        }

        /// <summary>
        /// 保存批量编辑的修改结果并退出批量编辑
        /// </summary>
        public unsafe bool FlushBulkEdit()
        {
            if (m_pUGDeviceTrackingLayer == null)
            {
                throw new ObjectDisposedException("ScreenLayer", RS.GetString(RS.HasDisposed));
            }
            // Returns the native result as a bool. No Added, Removed or Cleared events are raised
            // here for the flushed changes.
            return (NativeMethods.UGTrackingLayer_FlushBulkEdit((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer) == 0) ? false : true;
        }

        /// <summary>
        /// 取消批量编辑修改并退出批量编辑
        /// </summary>
        public unsafe bool CancelBulkOperated()
        {
            if (m_pUGDeviceTrackingLayer == null)
            {
                throw new ObjectDisposedException("ScreenLayer", RS.GetString(RS.HasDisposed));
            }
            // Same nonzero-to-true mapping. No events are raised for the discarded changes.
            return (NativeMethods.UGTrackingLayer_CancelBulkOperated((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer) == 0) ? false : true;
        }

        /// <summary>
        /// 取消批量编辑修改并退出批量编辑。
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [Obsolete]
        public unsafe bool CancleBulkOperated()
        {
            // Makes the same native call and returns the same result as CancelBulkOperated. Its
            // attributes hide it from editor completion and produce an obsolete warning wherever
            // it is used.
            if (m_pUGDeviceTrackingLayer == null)
            {
                throw new ObjectDisposedException("ScreenLayer", RS.GetString(RS.HasDisposed));
            }
            return (NativeMethods.UGTrackingLayer_CancelBulkOperated((UGC.UGTrackingLayer*)m_pUGDeviceTrackingLayer) == 0) ? false : true;
        }
    }
}
