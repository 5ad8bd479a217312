/*
 * Exposes a native tracking layer through the m_pUGTrackingLayer pointer. Almost every member
 * first checks that the pointer is not null, throwing ObjectDisposedException if it is, and then
 * forwards to one native call, passing bools as 1 or 0 bytes and reading nonzero results as true.
 * The constructor stores the pointer and then sets the initial visibility, editability,
 * selectability and symbol scaling through those same checked properties. ClearHandle only drops
 * the pointer, after which the checked members throw. The tag-based Set and Get resolve a tag to
 * an index with IndexOf and then call the index-based overloads.
 */
namespace SuperMap.Mapping
{
	using System;
	using System.Runtime;
	using System.Runtime.InteropServices;
	using System.ComponentModel;

	using SuperMap.Data;
	using UGC;


    /// <summary>
    /// TrackingLayer 为一个临时图层。TrackingLayer 不能够关闭，也不能通过从 Map 中移除的方式来关闭。
    /// 在移除或添加时，它总是保持为 Layers 集合的最后一个成员。调用 Map 的 Clear 方法清空地图时，TrackingLayer
    /// 将清空自身而不是关闭。
    /// </summary>
    /// <example>
    /// 下面我们以 MapControl 控件为例来说明 TrackingLayer 的使用。
    /// :::csharp
    /// <code>
    /// TrackingLayer trackingLayer=mapControl1.Map.TrackingLayer;
    /// trackingLayer.Add(new SuperMap.Data.Geometry(new SuperMap.Data.Point(1,2)),"one");
    /// trackingLayer.Add(new SuperMap.Data.Geometry(new SuperMap.Data.Point(2,4)),"two");
    ///
    /// //定义完TrackingLayer后，如果需要其内显示的内容显得更加漂亮可以通过定义其TrackingStyle。
    /// trackingLayer.TrackingStyle.FillSymbol=new SuperMap.Data.FillSymbol(SuperMap.Data.FillGradientMode.OFF);
    /// trackingLayer.TrackingStyle.FillSymbol.Fill.ForeColor=Color.FromArgb(255,255,255);
    /// trackingLayer.TrackingStyle.LineColor=Color.FromArgb(0,0,0);
    ///
    /// </code>
    /// :::
    /// :::vb
    /// <code>
    /// Dim ling As TrackingLayer = MapControl1.Map.TrackingLayer
    /// trackingLayer.Add(New SuperMap.Data.Geometry(New SuperMap.Data.Point(1, 2)), "one")
    /// trackingLayer.Add(New SuperMap.Data.Geometry(New SuperMap.Data.Point(2, 4)), "two")
    /// '定义完TrackingLayer后，如果需要其内显示的内容显得更加漂亮可以通过定义其TrackingStyle。
    /// trackingLayer.TrackingStyle.FillSymbol = New SuperMap.Data.FillSymbol(SuperMap.Data.FillGradientMode.OFF)
    ///             trackingLayer.TrackingStyle.FillSymbol.Fill.ForeColor=Color.FromArgb(255,255,255)
    /// trackingLayer.TrackingStyle.LineColor=Color.FromArgb(0,0,0)
    ///
    /// </code>
    /// :::
    /// </example>
    public partial class TrackingLayer
    {
        /// <summary>
        /// The native layer that everything here forwards to; null means released, and ClearHandle
        /// is what makes it so.
        /// </summary>
        private unsafe UGC.UGTrackingLayer* m_pUGTrackingLayer;

        /// <summary>
        /// Private switch that the constructor sets to false; a nonzero native flag reads as true.
        /// </summary>
        unsafe private Boolean IsEditable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGTrackingLayer == null)
                {
                    throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
                }

                return Module1.brip(m_pUGTrackingLayer) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGTrackingLayer == null)
                {
                    throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
                }

                Module1.briq(m_pUGTrackingLayer, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// Private; the constructor turns selection on.
        /// </summary>
        unsafe private Boolean IsSelectable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGTrackingLayer == null)
                {
                    throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
                }

                return Module1.brin(m_pUGTrackingLayer) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGTrackingLayer == null)
                {
                    throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
                }

                Module1.brio(m_pUGTrackingLayer, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// Private and not set by the constructor, so it keeps whatever value the native layer
        /// starts with.
        /// </summary>
        unsafe private Boolean IsSnapable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGTrackingLayer == null)
                {
                    throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
                }

                return Module1.brir(m_pUGTrackingLayer) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGTrackingLayer == null)
                {
                    throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
                }

                Module1.bris(m_pUGTrackingLayer, value ? (byte)1 : (byte)0);
            }
        }

        unsafe internal TrackingLayer(UGC.UGTrackingLayer* pUGTrackingLayer)
        {
            // The pointer must be stored first because each property setter below checks it; a
            // null pointer makes the first setter throw ObjectDisposedException. SymbolScale
            // accepts 1 because it is not negative.
            m_pUGTrackingLayer = pUGTrackingLayer;
            IsVisible = true;
            IsEditable = false;
            IsSelectable = true;
            IsSymbolScalable = false;
            SymbolScale = 1;
        }
        /// <summary>
        /// 释放非托管资源
        /// </summary>
        unsafe internal void ClearHandle()
        {
            // No native call is made, so the native layer is not released here, only forgotten;
            // later checked calls throw ObjectDisposedException.
            this.m_pUGTrackingLayer = null;
        }


        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public Boolean Remove(Int32 index)
        {
            if (m_pUGTrackingLayer == null)
            {
                throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
            }
            // An index outside 0..Count-1 returns false instead of throwing. For example, with 3
            // objects, index 3 or -1 gives false without calling the native removal.
            if (index < 0 || index >= Module1.briz(m_pUGTrackingLayer))
            {
                return false;
            }

            Boolean result = false;

            // A nonzero native result is reported as success.
            if (Module1.briv(m_pUGTrackingLayer, index, 1) != 0)
            {
                result = true;
            }
            return result;
        }


        /// <summary>
        /// 更新追踪图层的某个对象要素。
        /// </summary>
        /// <param name="tag">追踪图层中要更新对象的 tag</param>
        /// <param name="geometry">要更新的几何对象实例</param>
        /// <returns>设置成功，返回 true ，否则返回 false 。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        internal Boolean Set(String tag, global::SuperMap.Data.Geometry geometry)
        {
            Int32 i;
            Boolean result = false;
            // An unknown tag gives a negative index, and the method returns false without touching
            // the layer.
            i = IndexOf(tag);
            if (i >= 0)
            {
                // Delegates to the index overload and returns its result unchanged.
                result = Set(i, geometry);
            }
            return result;
        }
        /// <summary>
        /// 根据追踪图层中矢量对象的 tag 获取矢量对象。
        /// </summary>
        /// <param name="tag">矢量对象的 tag </param>
        /// <returns>
        /// 获取到的矢量对象，如果不存在，则返回 null。
        /// </returns>
        internal Geometry Get(String tag)
        {
            Geometry geometry = null;
            // A missing tag leaves geometry as null, which is what the caller receives.
            int index = IndexOf(tag);
            if (index >= 0)
            {
                geometry = Get(index);
            }



            return geometry;
        }
        /// <summary>
        /// 返回追踪层对象个数，追踪层存储多个图形用于显示。也可以理解为追踪层中图形的数量，如果 Count 返回大于 0
        /// 的数，则说明追踪层中有存储图形，否则表示追踪层内为空。
        /// </summary>
        unsafe public Int32 Count
        {
            get
            {
                if (m_pUGTrackingLayer == null)
                {
                    throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
                }

                // Native object count; Remove checks its index against this same value.
                return Module1.briz(m_pUGTrackingLayer);
            }
        }
        /// <summary>
        /// 设置或获取追踪图层是否可见。默认值为 True,如果为 False 则追踪图层不可见。
        /// </summary>
        unsafe public Boolean IsVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGTrackingLayer == null)
                {
                    throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
                }

                // A nonzero native flag reads as visible; the constructor starts the layer
                // visible.
                return Module1.bril(m_pUGTrackingLayer) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGTrackingLayer == null)
                {
                    throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
                }

                Module1.brim(m_pUGTrackingLayer, value ? (byte)1 : (byte)0);
            }
        }


        /// <summary>
        /// 设置或获取追踪图层中矢量对象显示时是否随比例尺变化。返回值为 True 表示显示矢量对象使用子对象的大小定义进行显示，否则返回 False。
        /// </summary>
        unsafe public Boolean IsSymbolScalable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGTrackingLayer == null)
                {
                    throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
                }

                return Module1.brxz(m_pUGTrackingLayer) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGTrackingLayer == null)
                {
                    throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
                }

                Module1.brit(m_pUGTrackingLayer, value ? (byte)1 : (byte)0);

            }
        }

        /// <summary>
        /// 获取或设置加载对象的比例因子。SymbolScale 只对使用 Point Symbol 显示的 Geometry 对象有效。如果矢
        /// 量对象已经设置了自己的比例因子（Point Symbol 的比例因子的宽或高均大于极小值），则使用矢量对象的比例因子。
        /// </summary>
        unsafe public Double SymbolScale
        {
            get
            {
                if (m_pUGTrackingLayer == null)
                {
                    throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
                }

                return Module1.bryb(m_pUGTrackingLayer);
            }
            set
            {
                if (m_pUGTrackingLayer == null)
                {
                    throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
                }

                // Negative scales are rejected with ArgumentException, while 0 is allowed. NaN
                // also passes, because comparisons with NaN are false. The constructor uses 1.
                if (value < 0)
                {
                    throw new ArgumentException(RS.GetString(RS.MustEqualsOrGreaterThanZero), "value");
                }
                Module1.brjb(m_pUGTrackingLayer, value);
            }
        }

        /// <summary>
        /// 设置或获取追踪图层中的矢量对象显示时是否使用反走样。TrackingLayer.IsAntialias 为 True 时，只有当 Map.IsAntialias 也为True 时才起作用。
        /// </summary>
        unsafe public Boolean IsAntialias
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.m_pUGTrackingLayer == null)
                {
                    throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
                }

                // True only when both native flags are nonzero; the setter writes the same value
                // to both, so after a set through this property they agree.
                return Module1.brjf(this.m_pUGTrackingLayer) != 0 && Module1.brjg(m_pUGTrackingLayer) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_pUGTrackingLayer == null)
                {
                    throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
                }
                Module1.bqwg(m_pUGTrackingLayer, value ? (byte)1 : (byte)0);
                Module1.bqwh(m_pUGTrackingLayer, value ? (byte)1 : (byte)0);
            }
        }
        /// <summary>
        /// 清除追踪图层中所有 Geometry 对象。
        /// </summary>
        unsafe public void Clear()
        {
            if (this.m_pUGTrackingLayer == null)
            {
                throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
            }
            Module1.briy(m_pUGTrackingLayer);
        }

        /// <summary>
        /// <para>
        /// 设置追踪图层的批量编辑模式。<br />
        /// 追踪图层默认时是非批量编辑模式, 如果在非批量编辑模式下执行编辑操作, 那么每次对图层的编辑操作都会被分别作为 undo, redo 记录添加. <br />
        /// 在批量编辑模式中执行操作, 所有的操作会被作为一个 undo, redo 记录添加. <br />
        /// <b>注意: </b> 批量编辑中的操作被作为一个记录添加, 因此不能单独 undo 其中的任何一个操作, 只能整批 undo.
        /// </para>
        /// </summary>
        /// <param name="IsEditBulkOpt">批量编辑模式设置。</param>
        /// <returns>批量编辑模式是否设置成功。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public Boolean SetEditBulk([MarshalAs(UnmanagedType.U1)] Boolean IsEditBulkOpt)
        {
            if (this.m_pUGTrackingLayer == null)
            {
                throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
            }

            // The flag turns bulk mode on or off; success is a nonzero native result.
            return Module1.brjc(m_pUGTrackingLayer, IsEditBulkOpt ? (byte)1 : (byte)0) != 0;
        }

        /// <summary>
        /// 结束批量编辑模式。返回是否成功结束批量编辑(在非批量编辑模式下，会产生异常，不能成功结束批量编辑)。
        /// </summary>
        /// <returns>结束批量编辑是否成功</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public Boolean FlushBulkEdit()
        {

            if (this.m_pUGTrackingLayer == null)
            {
                throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
            }
            // Ends bulk mode and returns whether the native call reported success.
            return Module1.brjd(m_pUGTrackingLayer) != 0;
        }
        /// <summary>
        /// 取消批量编辑。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete]
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public Boolean CancleBulkOperated()
        {
            if (this.m_pUGTrackingLayer == null)
            {
                throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
            }

            // Makes the same native call as CancelBulkOperated, so the two behave the same; this
            // spelling is hidden from editors and marked obsolete.
            return Module1.brje(m_pUGTrackingLayer) != 0;
        }

        /// <summary>
        /// <para>
        /// 取消批量编辑。
        /// </para>
        /// </summary>
        /// <returns>批量编辑是否取消成功。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public Boolean CancelBulkOperated()
        {
            if (m_pUGTrackingLayer == null)
            {
                throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
            }

            // Success is a nonzero native result.
            return Module1.brje(m_pUGTrackingLayer) != 0;
        }
    }
}
