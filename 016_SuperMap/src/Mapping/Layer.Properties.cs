/*
 * Wraps one native engine layer, reached through the pointer m_pUGLayer, as a managed object and
 * exposes its display, selection, editing, snapping, swipe, overlap and grid-function settings.
 * Almost every member first asks IsDisposed and then reads or writes the native layer through a
 * UGC.UGChart call, with booleans carried across as 0 or 1 bytes. Some settings are kept only on
 * the managed side: the dataset, display filter, selection, additional setting, expressions and
 * parent links. Changes to the editable and snapable flags are reported back to the owning Layers
 * collection. Disposal is gated by m_isDisposable, and ClearHandle drops the pointer and the
 * handles of the child wrappers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using UGC;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    /// <summary>
    /// 这是一个图层类，主要用来获取图层的相关属性。该类提供对地图指定图层的管理，图层由数据集创建。利用
    /// Dataset.ToLayer方法创建图层类<see cref="Layer"/>，也可以用CreateLayer方法。Layer类的相应属性确定图
    /// 层所用的数据集，该图层的显示范围，是否显示，是否可选择，是否可编辑，是否可捕捉，最大最小显示尺寸3D
    /// 符号是否显示等。
    /// </summary>
    public partial class Layer : IDisposable
    {
        /// <summary>
        /// 图层子类型
        /// </summary>
        internal enum LayerSubType
        {
            /// <summary>
            /// These values are compared with the integer that GetSubLayerType casts from the
            /// native call, so each one must match the engine's number; a number not listed here
            /// still casts, but to an unnamed value.
            /// </summary>
            SubLayer_NoNeedCreate = 0,
            SubLayer_Unknown = 100,
            SubLayer_Rester = 101,         ///< @brief 栅格子图层类型
            SubLayer_Vector = 102,         ///< @brief 矢量子图层类型
            SubLayer_WebRaster = 103,      ///< @brief 网络栅格子图层类型
            SubLayer_Layout = 104,         ///< @brief 输出子图层类型
            SubLayer_Cache = 105,         ///< @brief 缓存子图层类型
            SubLayer_HeatMap = 106,        ///< @brief 热力图子图层
            SubLayer_GridAggregation = 107, ///< @brief 网格聚合子图层
            SubLayer_Mosaic = 900          ///< @四参数栅格子图层
        }
        /// <summary>
        /// Native layer pointer. Null means disposed, and IsDisposed also sets it to null once the
        /// owning collection is disposed, so always check IsDisposed before using it.
        /// </summary>
        protected unsafe UGC.UGLayer* m_pUGLayer;
        /// <summary>
        /// The collection that owns the layer. The IsEditable setter and SetDisplayControledLayer
        /// require it, and the snapable and editable change events are raised through it.
        /// </summary>
        protected Layers m_layers;
        private Theme m_theme;
        protected SuperMap.Data.Dataset m_dataset;
        private SuperMap.Data.Dataset[] m_arrDatasetChart;
        private QueryParameter m_queryParameter;
        protected Selection m_selection;
        private LayerSetting m_layerSetting;
        private List<string> m_valueExpressions;
        private ElementDrawingEventHandler m_elementDrawing;
        /// <summary>
        /// Gates Dispose(true). It is false by default, so the two-argument constructor leaves it
        /// false, the parameterless constructor sets it true, and both SetConnotDispose and
        /// CreateUGCManagedIntance set it false.
        /// </summary>
        protected bool m_isDisposable;
        /// <summary>
        /// Returned as the same array by SubLayers, not as a copy.
        /// </summary>
        private Layer[] m_subLayers;
        /// <summary>
        /// Also set by SetParentSnapshot, so a layer inside a snapshot reports that snapshot as its
        /// ParentGroup too.
        /// </summary>
        private LayerGroup m_parentGroup;
        private LayerSnapshot m_parentSnapshot;
        /// <summary>
        /// A weak handle to this object, allocated in both constructors and freed in ClearHandle
        /// when it is still allocated.
        /// </summary>
        internal GCHandle m_selfHandle;
        /// <summary>
        /// The managed record of the layer passed to SetDisplayControledLayer.
        /// </summary>
        private Layer m_displayControledLayer;
        /// <summary>
        /// Created lazily by the FieldValuesDisplayFilter getter from the native pointer current at
        /// that moment.
        /// </summary>
        private FieldValuesDisplayFilter m_fieldFilter;
        /// <summary>
        /// Gives the raw pointer with no disposed check, so it can be null.
        /// </summary>
        internal unsafe UGC.UGLayer* ugcHandle
        {
            get
            {
                return this.m_pUGLayer;
            }
        }
        internal Layer[] SubLayers
        {
            get
            {
                return this.m_subLayers;
            }
        }
        /// <summary>
        /// After this call, Dispose() throws InvalidOperationException for this layer, because
        /// Release checks the flag. Dispose(false) still runs ReleaseCore.
        /// </summary>
        internal void SetConnotDispose()
        {
            this.m_isDisposable = false;
        }
        /// <summary>
        /// Detaches the wrapper from native memory without releasing it. It nulls the pointer,
        /// clears and drops the theme, setting, query and selection wrappers, unlinks the parent
        /// group and frees the self handle.
        /// </summary>
        internal unsafe virtual void ClearHandle()
        {
            // Nulling the pointer first makes IsDisposed true from here on, so every guarded
            // member throws ObjectDisposedException.
            m_pUGLayer = null;
            if (m_theme != null)
            {
                m_theme.ClearHandle();
                m_theme = null;
            }
            if (m_layerSetting != null)
            {
                m_layerSetting.ClearHandle();
                m_layerSetting = null;
            }
            if (m_queryParameter != null)
            {
                m_queryParameter.ClearHandle();
                m_queryParameter = null;
            }
            if (m_selection != null)
            {
                m_selection.ClearHandle();
                m_selection = null;
            }
            this.m_parentGroup = null;
            // The check stops a second ClearHandle call from freeing the same handle twice.
            if (m_selfHandle.IsAllocated)
            {
                m_selfHandle.Free();
            }
            // The filter's handle is cleared here, but the field keeps its reference, so the
            // getter keeps returning this same filter object.
            if (m_fieldFilter != null)
            {
                m_fieldFilter.ClearHandle();
            }
        }
        /// <summary>
        /// Raises ElementDrawing with this layer as the sender. It does nothing when no handler is
        /// attached.
        /// </summary>
        internal void OnElementDrawing(ElementDrawingEventArgs e)
        {
            if (m_elementDrawing != null)
            {
                m_elementDrawing(this, e);
            }
        }
        /// <summary>
        /// Reads and writes the native edit-lock flag. The IsEditable setter clears this lock
        /// before it enables editing.
        /// </summary>
        internal unsafe bool IsEditableLock
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.IsLayerEditableLocked(this.m_pUGLayer) != 0;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                UGC.UGChart.SetLayerLockEditable(this.m_pUGLayer, value ? (byte)1 : (byte)0);
            }
        }
        internal void SetParentGroup(LayerGroup parentGroup)
        {
            this.m_parentGroup = parentGroup;
        }
        /// <summary>
        /// A snapshot is stored both as the parent snapshot and as the parent group, so ParentGroup
        /// and ParentSnapshot return the same object.
        /// </summary>
        internal void SetParentSnapshot(LayerSnapshot parentSnapshot)
        {
            this.m_parentSnapshot = parentSnapshot;
            this.m_parentGroup = parentSnapshot;
        }
        internal void SetLayers(Layers layers)
        {
            this.m_layers = layers;
        }
        /// <summary>
        /// Does not set m_isDisposable, so a layer built only through this constructor keeps the
        /// default false and cannot be disposed with Dispose().
        /// </summary>
        internal unsafe Layer(UGC.UGLayer* pUGLayer, Layers layers)
        {
            this.m_pUGLayer = pUGLayer;
            this.m_layers = layers;
            this.m_displayControledLayer = null;
            // The handle is weak, so it does not keep this layer alive. ClearHandle frees it.
            GCHandle handle = GCHandle.Alloc(this, GCHandleType.Weak);
            this.m_selfHandle = handle;
            this.m_fieldFilter = null;
        }
        /// <summary>
        /// The only constructor shown that makes the layer disposable. The pointer starts null, so
        /// IsDisposed is true until a native layer is attached.
        /// </summary>
        internal unsafe Layer()
        {
            this.m_pUGLayer = null;
            this.m_layers = null;
            this.m_isDisposable = true;
            this.m_displayControledLayer = null;
            GCHandle handle = GCHandle.Alloc(this, GCHandleType.Weak);
            this.m_selfHandle = handle;
        }
        /// <summary>
        /// Builds a layer over an existing native layer and its dataset, then forbids Dispose() on
        /// it. The three-argument constructor chains to the pointer constructor and sets the
        /// dataset, the selection and the display filter. It also sets a vector layer setting when
        /// the dataset is a DatasetVector, and null otherwise.
        /// </summary>
        internal static unsafe Layer CreateUGCManagedIntance(UGC.UGLayer* pUGLayer, Layers layers, SuperMap.Data.Dataset dataset)
        {
            Layer layerIntance = new Layer(pUGLayer, layers, dataset);
            layerIntance.m_isDisposable = false;
            return layerIntance;
        }
        /// <summary>
        /// Casts the native sub-type integer directly to LayerSubType, with no check that the value
        /// is defined.
        /// </summary>
        internal unsafe LayerSubType GetSubLayerType()
        {
            return (LayerSubType)UGC.UGChart.GetLayerSubType(m_pUGLayer);
        }
        /// <summary>
        /// Called by Dispose(true). It throws when the layer is marked not disposable, so
        /// ReleaseCore runs only for layers that own their native object.
        /// </summary>
        private void Release()
        {
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            ReleaseCore();
        }
        /// <summary>
        /// 获取或设置或根据数据集名称创建图层
        /// </summary>
        /// <param name="dataset">数据集</param>
        /// <returns>图层</returns>
        public static Layer CreateLayer(SuperMap.Data.Dataset dataset)
        {
            // Passes a null LayerSetting to the two-argument overload.
            return CreateLayer(dataset, (LayerSetting)null);
        }

        /// <summary>
        /// 图层渲染事件
        /// </summary>
        public event ElementDrawingEventHandler ElementDrawing
        {
            add
            {
                // The native drawing callback is registered only when the first handler is added,
                // and the handler list grows after that check. A second handler joins the list
                // without registering again.
                if (m_elementDrawing == null)
                {
                    RegisterThememDrawingCallBack();
                }
                m_elementDrawing = (ElementDrawingEventHandler)Delegate.Combine(m_elementDrawing, value);
            }
            remove
            {

                // The handler is removed first, so the list is checked after removal. When the
                // last handler is gone the native callback is unregistered.
                m_elementDrawing = (ElementDrawingEventHandler)Delegate.Remove(m_elementDrawing, value);
                if (m_elementDrawing == null)
                {
                    UnregisterThemeDrawingCallBack();
                }
            }
        }
        /// <summary>
        /// 该图层对应的数据集， 只读属性。
        /// </summary>
        public virtual SuperMap.Data.Dataset Dataset
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return this.m_dataset;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                // Replaces only the managed reference. Nothing is passed to the native layer, and
                // null is accepted.
                this.m_dataset = value;
            }
        }
        /// <summary>
        /// 图层查询参数对象。<br/>
        /// </summary>
        public QueryParameter DisplayFilter
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return this.m_queryParameter;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                // Stores the given object directly with no validation. Null is accepted, and later
                // reads return the same instance.
                this.m_queryParameter = value;
            }
        }



        /// <summary>
        /// The getter returns the layer's own Selection instance. The setter never swaps that
        /// instance; it copies into it.
        /// </summary>
        public unsafe Selection Selection
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return this.m_selection;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                // Setting requires the layer to already have a selection, which the three-argument
                // constructor creates. A layer without one throws InvalidOperationException.
                if (this.m_selection == null)
                {
                    throw new InvalidOperationException(RS.GetString(RS.Layer_CannotSetSelection));
                }
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                }
                // The incoming selection must refer to the very same dataset object, compared by
                // reference, that has a live handle. Its style and IDs are then copied into the
                // existing selection with ResetStyleAndIDs. For example, a selection built over a
                // second Dataset instance of the same data fails this test and throws
                // ArgumentException.
                if (value.Dataset != null && value.Dataset.ugcHandle != null && object.ReferenceEquals(value.Dataset, this.m_dataset))
                {
                    this.m_selection.ResetStyleAndIDs(value);
                    return;
                }
                throw new ArgumentException(RS.GetString(RS.Layer_DatasetVectorMustTheSame), "value.Dataset");
            }
        }
        public virtual unsafe bool IsSelectable
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                // Each native flag comes back as a number, and any non-zero value reads as true.
                // The setters write 1 or 0.
                return UGC.UGChart.IsLayerSelectable(this.m_pUGLayer) != 0;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                UGC.UGChart.SetLayerSelectable(this.m_pUGLayer, value ? (byte)1 : (byte)0);
            }
        }
        public unsafe bool IsSnapable
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.GetLayerSnapable(this.m_pUGLayer) != 0;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                // The native flag is written before the event is raised, so handlers see the new
                // value. A layer outside a collection changes its flag silently.
                UGC.UGChart.SetLayerSnapable(this.m_pUGLayer, value ? (byte)1 : (byte)0);
                if (this.m_layers != null)
                {
                    LayerSnapableChangedEventArgs eventArgs = new LayerSnapableChangedEventArgs(this, value);
                    this.m_layers.OnLayerSnapableChanged(eventArgs);
                }
            }
        }
        public unsafe bool IsSymbolScalable
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.IsLayer3DSymbolScalable(this.m_pUGLayer) != 0;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                UGC.UGChart.SetLayer3DSymbolScalable(this.m_pUGLayer, value ? (byte)1 : (byte)0);
            }
        }
        public unsafe double SymbolScale
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.GetLayer3DSymbolScale(this.m_pUGLayer);
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                // Zero is allowed and only negatives are rejected. For example, -0.5 throws
                // ArgumentException and 0 is passed to the engine. MaxVisibleScale,
                // MinVisibleScale and MinVisibleGeometrySize follow the same rule.
                if (value < 0.0)
                {
                    throw new ArgumentException(RS.GetString(RS.MustEqualsOrGreaterThanZero), "value");
                }
                UGC.UGChart.SetLayer3DSymbolScale(this.m_pUGLayer, value);
            }
        }
        public virtual unsafe bool IsVisible
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.IsLayerVisible(this.m_pUGLayer) != 0;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                UGC.UGChart.SetLayerVisible(this.m_pUGLayer, value ? (byte)1 : (byte)0);
            }
        }
        public unsafe bool IsAntialias
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.IsLayerEnableAntialiasDisplay(this.m_pUGLayer) != 0;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                UGC.UGChart.SetLayerEnableAntialiasDisplay(this.m_pUGLayer, value ? (byte)1 : (byte)0);
            }
        }
        public unsafe double MaxVisibleScale
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.GetMaxVisibleScale(this.m_pUGLayer);
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                if (value < 0.0)
                {
                    throw new ArgumentException(RS.GetString(RS.MustEqualsOrGreaterThanZero), "value");
                }
                // Only the sign is checked here. The maximum is not compared with MinVisibleScale.
                UGC.UGChart.SetMaxVisibleScale(this.m_pUGLayer, value);
            }
        }
        public unsafe double MinVisibleScale
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.GetMinVisibleScale(this.m_pUGLayer);
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                if (value < 0.0)
                {
                    throw new ArgumentException(RS.GetString(RS.MustEqualsOrGreaterThanZero), "value");
                }
                UGC.UGChart.SetMinVisibleScale(this.m_pUGLayer, value);
            }
        }
        public unsafe double MinVisibleGeometrySize
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.GetLayerMinVisibleGeometrySize(this.m_pUGLayer);
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                if (value < 0.0)
                {
                    throw new ArgumentException(RS.GetString(RS.MustEqualsOrGreaterThanZero), "value");
                }
                UGC.UGChart.SetMinVisibleGeometrySize(this.m_pUGLayer, value);
            }
        }
        /// <summary>
        /// 渲染方式。
        /// </summary>
        public Theme Theme
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                // Created on the first read through Theme.CreateInstance and cached after that.
                // ClearHandle drops the cache, so the next read after re-attachment creates a new
                // one.
                if (this.m_theme == null)
                {
                    this.m_theme = Theme.CreateInstance(this);
                }
                return this.m_theme;
            }
        }

        /// <summary>
        /// 图层的附加设置，可与 AdditionalSettingType 搭配使用。
        /// </summary>
        /// <value>图层的附加设置</value>
        /// <exception cref="T:System.ObjectDisposedException">当前图层被释放。例如对象被释放后再次访问。</exception>
        /// <exception cref="T:System.InvalidOperationException">没有指定图层的附加属性。</exception>
        /// <exception cref="T:System.ArgumentException">指定的附加设置类型与已有的附加属性类型不符。</exception>

        public LayerSetting AdditionalSetting
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return this.m_layerSetting;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                // A layer must already have a setting, such as the vector setting given to layers
                // over a DatasetVector, before one can be assigned.
                if (this.AdditionalSetting == null)
                {
                    throw new InvalidOperationException(RS.GetString(RS.Layer_AdditionalSettingInvalid));
                }
                // value.Type is read here, so value must not be null. A setting of a different
                // type, such as a raster setting on a vector layer, throws ArgumentException.
                if (this.AdditionalSetting.Type != value.Type)
                {
                    throw new ArgumentException(RS.GetString(RS.Layer_InvalidAdditionalSettingType), "value");
                }
                // Reset copies value into the existing setting object, so references already
                // handed out by the getter see the new values.
                this.m_layerSetting.Reset(value);
            }
        }

        /// <summary>
        /// 线形符号是不是完整显示。
        /// </summary>
        /// <value>线形符号是否完整显示。</value>
        /// <exception cref="T:System.ObjectDisposedException">当前图层被释放。例如对象被释放后再次访问。</exception>

        public unsafe bool IsCompleteLineSymbolDisplayed
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.IsCompleteLineSymbolDisplayed(this.m_pUGLayer) != 0;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                UGC.UGChart.SetLineSymbolCompleteDisplayed(this.m_pUGLayer, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 是否显示图层有效范围内的图层数据。
        /// </summary>
        /// <value>是否显示图层有效范围内的图层数据。</value>
        /// <exception cref="T:System.ObjectDisposedException">当前图层被释放。例如对象被释放后再次访问。</exception>

        public unsafe bool IsClipRegionEnabled
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.IsClipRegionEnabled(this.m_pUGLayer) != 0;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                UGC.UGChart.SetClipRegionEnabled(this.m_pUGLayer, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 图层是否可编辑。
        /// </summary>
        /// <value>图层是否可编辑。</value>
        /// <exception cref="T:System.ObjectDisposedException">当前图层被释放。例如对象被释放后再次访问。</exception>

        public virtual unsafe bool IsEditable
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.IsLayerEditable(this.m_pUGLayer) != 0;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                // Editing is routed through the collection's native handle, so a layer must be
                // added to a Layers collection first.
                if (this.m_layers == null)
                {
                    throw new InvalidOperationException(RS.GetString(RS.Layer_AddLayerToLayersFirst));
                }
                // The change is applied only when there is no dataset, or when neither the dataset
                // nor its datasource is read-only. For a read-only dataset the assignment does
                // nothing: no exception is thrown and no event is raised.
                if (this.Dataset == null || !(this.Dataset.IsReadOnly || this.Dataset.Datasource.IsReadOnly))
                {
                    // A locked layer is unlocked only when editing is being turned on. Turning it
                    // off leaves the lock as it is.
                    if (UGC.UGChart.IsLayerEditableLocked(this.m_pUGLayer) != 0 && value)
                    {
                        UGC.UGChart.SetLayerLockEditable(this.m_pUGLayer, (byte)0);
                    }
                    UGC.UGChart.SetLayerEditable(this.m_layers.ugcHandle, this.m_pUGLayer, value ? (byte)1 : (byte)0);
                    LayerEditableChangedEventArgs eventArgs = new LayerEditableChangedEventArgs(this, value);
                    // Raised after the native change, so handlers read the updated IsEditable
                    // value.
                    this.m_layers.OnLayerEditableChanged(eventArgs);
                }
            }
        }

        /// <summary>
        /// 获取图层所支持的表达式集合
        /// </summary>
        public string[] ValueExpressions
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                // ToArray returns a new array on each read, so changing the returned array does
                // not change the layer. The setter copies the input in the same way, and a null
                // value makes the List constructor throw.
                return this.m_valueExpressions.ToArray();
            }
            // Part 043's map clip copies the expressions from one layer to the next.
            set { this.m_valueExpressions = new List<string>(value); }
        }

        /// <summary>
        /// 获取或设置一个值，这个值决定了是否控制了图层数据的表现
        /// </summary>
        public unsafe bool IsRepresentationEnabled
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.IsLayerRepresentationEnabled(this.m_pUGLayer) != 0;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                UGC.UGChart.SetLayerRepresentationEnabled(this.m_pUGLayer, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 获取图层是否优化路口显示
        /// </summary>
        /// <value>是否优化路口显示</value>
        /// <exception cref="T:System.ObjectDisposedException">当前图层被释放。例如对象被释放后再次访问</exception>

        public unsafe bool IsCrossroadOptimized
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.IsCrossroadOptimized(this.m_pUGLayer) != 0;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                UGC.UGChart.SetCrossroadOptimized(this.m_pUGLayer, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 获取当前图层是否已被释放<br/>
        /// </summary>
        /// <value>当前图层是否已被释放<br/></value>
        public unsafe bool IsDisposed
        {
            // Besides reporting, this getter changes state: when the owning collection is
            // disposed, it nulls the pointer, so the layer stays disposed even if the collection
            // reference changes later.
            get
            {
                bool result = false;
                if (this.m_pUGLayer == null)
                {
                    result = true;
                }
                else
                {
                    if (this.m_layers != null && this.m_layers.IsDisposed)
                    {
                        this.m_pUGLayer = null;
                        result = true;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// 获取或设置智能纹理填充的参考点位置<br/>
        /// </summary>
        /// <value>智能纹理填充的参考点位置<br/></value>
        /// <exception cref="T:System.ObjectDisposedException">
        /// 当前图层被释放。例如对象被释放后再次访问。
        /// </exception>
        public unsafe FillMarkerOrderMode FillMarkerOrder
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                // Only bomLayer reads as GeometryTopLeft, and any other native mode reads as
                // DisplayOriginal.
                return (UGC.UGChart.GetLayerFillmarkearOrgMode(this.m_pUGLayer) == UGC.UGGraphics.BrushOrgMode.bomLayer) ? FillMarkerOrderMode.GeometryTopLeft : FillMarkerOrderMode.DisplayOriginal;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                // Any value other than GeometryTopLeft is written as bomClient, so reading it back
                // gives DisplayOriginal.
                UGC.UGGraphics.BrushOrgMode fillMarkMode = (value == FillMarkerOrderMode.GeometryTopLeft) ? UGC.UGGraphics.BrushOrgMode.bomLayer : UGC.UGGraphics.BrushOrgMode.bomClient;
                UGC.UGChart.SetLayerFillmarkearOrgMode(this.m_pUGLayer, fillMarkMode);
            }
        }

        /// <summary>
        /// 获取或设置图层内等面类型对象是否进行叠加显示<br/>
        /// </summary>
        /// <value>图层内等面类型对象是否进行叠加显示<br/></value>
        /// <exception cref="T:System.ObjectDisposedException">
        /// 当前图层被释放。例如对象被释放后再次访问。
        /// </exception>
        public unsafe bool IsOverlapDisplayed
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.IsOverlapDisplayed(this.m_pUGLayer) != 0;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                UGC.UGChart.SetOverlapDisplayed(this.m_pUGLayer, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 获取 Layer 的父图层组<br/>
        /// </summary>
        /// <value>父图层组<br/></value>
        public LayerGroup ParentGroup
        {
            // No disposed check is made, so this still returns the last parent after disposal.
            // ClearHandle sets it to null.
            get
            {
                return this.m_parentGroup;
            }
        }

        /// <summary>
        /// 获取图层的父图层快照<br/>
        /// </summary>
        /// <value>父图层快照<br/></value>
        public LayerSnapshot ParentSnapshot
        {
            // Set only through SetParentSnapshot, which links the same object as ParentGroup too.
            get
            {
                return this.m_parentSnapshot;
            }
        }

        /// <summary>
        /// 返回当前图层所属的图层集合<br/>
        /// </summary>
        /// <value>当前图层所属的图层集合<br/></value>
        public Layers Layers
        {
            get
            {
                return this.m_layers;
            }
        }

        /// <summary>
        /// 获取图层是否开启卷帘<br/>
        /// </summary>
        /// <value>图层是否开启卷帘<br/></value>
        public unsafe bool IsSwipeEnabled
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.IsSwipeEnabled(this.m_pUGLayer) != 0;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                // Swipe is exclusive within a collection: enabling it on one layer turns it off on
                // every other layer of the same collection.
                if (value)
                {
                    if (m_layers != null)
                    {
                        // For example, with layers A, B and C and B set to true, the loop writes
                        // false to A and C through their own setters, which take the disable
                        // branch, and writes 1 natively for B. If this layer is not found by
                        // reference among the items, nothing is enabled.
                        for (int i = 0, count = m_layers.Count; i < count; i++)
                        {
                            if (m_layers[i] == this)
                            {
                                UGC.UGChart.SetSwipeEnabled(this.m_pUGLayer, value ? (byte)1 : (byte)0);
                            }
                            else
                            {
                                m_layers[i].IsSwipeEnabled = false;
                            }
                        }
                    }
                    else
                    {
                        // A layer outside any collection cannot turn swipe on, so true is written
                        // as 0.
                        UGC.UGChart.SetSwipeEnabled(this.m_pUGLayer, (byte)0);
                    }

                }
                else
                {
                    UGC.UGChart.SetSwipeEnabled(this.m_pUGLayer, (byte)0);
                }
            }
        }

        /// <summary>
        /// 图层单值过滤<br />
        /// </summary>
        /// <value>返回图层单值过滤用于设置对象正常显示的属性值<br /></value>
        public unsafe FieldValuesDisplayFilter FieldValuesDisplayFilter
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                // The filter is built once over the pointer current at that moment and then
                // reused. ClearHandle clears its handle but keeps the object.
                if (m_fieldFilter == null)
                {
                    m_fieldFilter = new FieldValuesDisplayFilter(this.m_pUGLayer);
                }
                return m_fieldFilter;
            }
        }

        /// <summary>
        /// 是否开启时间查询
        /// </summary>
        public unsafe bool EnableTimeFilter
        {
            // The native temporal-filter flag is read and written directly, with no IsDisposed
            // check, so the pointer must still be valid.
            get
            {
                return UGC.UGChart.GetLayerTemporalFilterEnabled(m_pUGLayer) != 0;
            }
            set
            {
                UGC.UGChart.SetLayerTemporalFilterEnabled(m_pUGLayer, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 图层是否开启压盖<br/>
        /// </summary>
        /// <value>图层是否开启压盖</value>
        /// <exception cref="T:System.ObjectDisposedException">
        /// 当前图层被释放。例如对象被释放后再次访问。
        /// </exception>
        public unsafe bool IsDeduplicateEnabled
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.IsDeduplicateEnabled(this.m_pUGLayer) != 0;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                UGC.UGChart.SetDeduplicateEnabled(this.m_pUGLayer, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 图层的压盖忍耐度<br/>
        /// </summary>
        /// <value>图层的压盖忍耐度<br/></value>
        /// <exception cref="T:System.ObjectDisposedException">
        /// 当前图层被释放。例如对象被释放后再次访问。
        /// </exception>
        public unsafe double DeduplicateTolerance
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                // No range is checked for the tolerance. The value goes straight to the engine,
                // and this is the same for DeduplicateThreshold and the overlap threshold and
                // pixel settings below.
                return UGC.UGChart.GetDeduplicateTolerance(this.m_pUGLayer);
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                UGC.UGChart.SetDeduplicateTolerance(this.m_pUGLayer, value);
            }
        }

        /// <summary>
        /// 图层的压盖阈值<br/>
        /// </summary>
        /// <value>图层的压盖阈值<br/></value>
        /// <exception cref="T:System.ObjectDisposedException">
        /// 当前图层被释放。例如对象被释放后再次访问。
        /// </exception>
        public unsafe int DeduplicateThreshold
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.GetDeduplicateThreshold(this.m_pUGLayer);
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                UGC.UGChart.SetDeduplicateThreshold(this.m_pUGLayer, value);
            }
        }

        /// <summary>
        /// 设置固定大小物体是否允许合并
        /// </summary>
        public unsafe bool IsOverlapGeometryEnabled
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.IsOverlapObjectEnabled(this.m_pUGLayer) != 0;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                UGC.UGChart.SetOverlapObjectEnabled(this.m_pUGLayer, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 固定大小对象合并的搜索半径范围
        /// </summary>
        public unsafe double OverlapGeometryThreshold
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.GetOverlapObjectThreshold(this.m_pUGLayer);
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                UGC.UGChart.SetOverlapObjectThreshold(this.m_pUGLayer, value);
            }
        }

        /// <summary>
        /// 固定大小对象合并的宽度，小于该宽度的同类型固定大小对象会被进行合并显示
        /// </summary>
        public unsafe int OverlapGeometryPixel
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.GetOverlapObjectPixel(this.m_pUGLayer);
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                UGC.UGChart.SetOverlapObjectPixel(this.m_pUGLayer, value);
            }
        }

        /// <summary>
        /// 标签是否完整显示
        /// </summary>
        public unsafe bool IsFullLabelEnabled
        {
            get
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                return UGC.UGChart.IsFullLabelEnabled(this.m_pUGLayer) != 0;
            }
            set
            {
                if (this.IsDisposed)
                {
                    throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
                }
                UGC.UGChart.SetFullLabelEnabled(this.m_pUGLayer, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// 指定图层是否是在当前显示比例尺可见的
        /// </summary>
        /// <param name="scale">显示的比例尺</param>
        /// <returns>是否在指定比例尺可见<br/></returns>
        /// <exception cref="T:System.ObjectDisposedException">
        /// 当前图层被释放。例如对象被释放后再次访问。
        /// </exception>
        public unsafe bool IsVisibleScale(double scale)
        {
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
            }
            // The scale is passed to the engine together with a null character pointer and the
            // constant 1, and any non-zero result means visible.
            return UGC.UGChart.IsVisibleScale(this.m_pUGLayer, scale, (char*)0, 1) != 0;
        }

        /// <summary>
        /// 此方法已过时，建议使用可正确拼写的方法 ThemeSymbolsToGeometrys。
        /// </summary>
        /// <param name="recordset">数据记录集</param>
        /// <returns>多个数据记录集中的要素子对象按照一定的专题图类型生成对应的几何对象</returns>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public SuperMap.Data.Geometry[] ThemeSymbolsToGeometries(SuperMap.Data.Recordset recordset)
        {
            // Forwards to ThemeSymbolsToGeometrys, so both names give the same result.
            return this.ThemeSymbolsToGeometrys(recordset);
        }

        /// <summary>
        /// 设置图层被控制图层。
        /// </summary>
        /// <param name="layer">被控制的图层。</param>
        /// <returns>设置图层被控制图层是否成功。</returns>
        /// <exception cref="T:System.InvalidOperationException">需要先将当前图层添加到图层集中。</exception>
        /// <exception cref="T:System.ObjectDisposedException"> 当前图层被释放。例如对象被释放后再次访问。</exception>
        public unsafe bool SetDisplayControledLayer(Layer layer)
        {
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
            }
            // A null layer is allowed and clears the control. A disposed layer is rejected before
            // the collection check.
            if (layer != null && (layer.IsDisposed))
            {
                throw new ObjectDisposedException("layer", RS.GetString(RS.HasDisposed));
            }
            // The layer must belong to a collection even to clear the control.
            if (this.m_layers == null)
            {
                throw new InvalidOperationException(RS.GetString(RS.Layer_AddLayerToLayersFirst));
            }
            bool result;
            if (layer != null)
            {
                // Links the native layers, passing the other layer's pointer, or null when
                // clearing.
                result = (UGC.UGChart.SetLayerControlLayer(this.m_pUGLayer, layer.m_pUGLayer) != 0);
            }
            else
            {
                result = (UGC.UGChart.SetLayerControlLayer(this.m_pUGLayer, null) != 0);
            }
            // The managed record is updated even when the engine reports failure, so it follows
            // the last request, not the result.
            this.m_displayControledLayer = layer;
            return result;
        }

        /// <summary>
        /// 返回图层栅格表达式分析的类型<br/>
        /// </summary>
        /// <param name="index">栅格表达式参数索引<br/></param>
        /// <returns>图层栅格表达式分析的类型<br/></returns>
        /// <exception cref="T:System.ObjectDisposedException">
        /// 当前图层被释放。例如对象被释放后再次访问。
        /// </exception>
        /// <exception cref="T:System.ArgumentOutOfRangeException">参数小于0或者参数大于等于栅格函数数目。</exception>
        public unsafe GridFunctionType GetGridFunctionType(int index)
        {
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
            }
            // A valid index is 0 up to count minus 1, with count taken from GetGridFunctonCount.
            // For example, with three functions, index 3 or -1 throws ArgumentOutOfRangeException.
            if (index >= 0 && index < this.GetGridFunctonCount())
            {
                return (GridFunctionType)UGC.UGChart.GetLayerGridFunctionType(this.m_pUGLayer, index);
            }
            throw new ArgumentOutOfRangeException("index", index, RS.GetString(RS.ArgumentOutOfRange));
        }

        /// <summary>
        /// 删除栅格表达式<br/>
        /// </summary>
        /// <param name="index">栅格表达式参数索引<br /></param>
        /// <exception cref="T:System.ObjectDisposedException">
        /// 当前图层被释放。例如对象被释放后再次访问。
        /// </exception>
        /// <exception cref="T:System.ArgumentOutOfRangeException">Index 小于0或者大于等于栅格函数数目时。<br/></exception>
        public unsafe void RemoveGridFunction(int index)
        {
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
            }
            // The same bounds are used as in GetGridFunctionType. After a removal the count drops
            // by one, so later indexes shift down.
            if (index >= 0 && index < this.GetGridFunctonCount())
            {
                UGC.UGChart.RemoveLayerGridFunction(this.m_pUGLayer, index);
                return;
            }
            throw new ArgumentOutOfRangeException("index", index, RS.GetString(RS.ArgumentOutOfRange));
        }

        /// <summary>
        /// 返回图层栅格表达式函数数目<br/>
        /// </summary>
        /// <returns>图层栅格表达式函数数目<br/></returns>
        /// <exception cref="T:System.ObjectDisposedException">
        /// 当前图层被释放。例如对象被释放后再次访问。
        /// </exception>
        public unsafe int GetGridFunctonCount()
        {
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException("Layer", RS.GetString(RS.HasDisposed));
            }
            // Both index-based grid methods call this for their upper bound, so they also throw
            // ObjectDisposedException once the layer is disposed.
            return UGC.UGChart.GetLayerGridFunctionCount(this.m_pUGLayer);
        }

        /// <summary>
        /// 这个方法被Dispose方法所调用，用于释放资源<br/>
        /// </summary>
        /// <param name="disposing">用户调用Disposing方法，disposing参数为true,</param>
        /// <remarks>系统对象终结器调用Disposing, disposing参数为false<br/></remarks>
        /// <overloads>这个方法被Dispose方法所调用，用于释放资源<br/></overloads>
        protected virtual  void Dispose(
          [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // An explicit dispose goes through Release, which enforces m_isDisposable. The
            // finalizer path calls ReleaseCore directly and skips that check.
            if (disposing)
            {
                Release();
            }
            else
            {
                ReleaseCore();
            }
        }

        /// <summary>
        /// 释放当前占用的所有资源<br/>
        /// </summary>
        /// <overloads>释放当前占用的所有资源<br/></overloads>
        public void Dispose()
        {
            this.Dispose(true);
            // This runs only when Dispose(true) returns. If Release throws for a non-disposable
            // layer, finalization is not suppressed.
            GC.SuppressFinalize(this);
        }
    }
}
