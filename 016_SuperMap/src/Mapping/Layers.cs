/*
 * Keeps a managed list of Layer wrappers in step with the native layer collection of one map, and
 * routes adds, inserts, moves, removals and lookups through both. The map's native pointer is used
 * directly as the layers pointer. Count reads the native side while the indexers and searches read
 * the managed list, so the methods that change the collection update both lists in the same order.
 * Inserts add a layer at the head and then move it with MoveTo; m_isLayerAdded lets them hold back
 * the inner add's LayerAdded event and raise one that carries the final index. ClearHandle ends
 * the object's life: it clears each non-null layer, drops the map and frees the weak GCHandle.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using UGC;
using System.Collections.Generic;
using RS = SuperMap.Data.RS;

namespace SuperMap.Mapping
{
	/// <summary>
	/// <para>Description: Layers class. All layers used in the map are included in this class.</para>
	/// 
	/// <para>Remarks: Layers class is resposible for managing all layers in the map. It's contained by the map (Map). Layers class manages all layer objects and provides events and delegates. </para>
	/// 
	/// <para>1. Collection class Collection</para>
	/// 
	/// <para>Collection is resposible for managing layer collection. It provides method for adding, inserting and reordering. This collection interface is an IEnumerable. One advantage for implementing this interface is that derived collection classes can use for language (C# foreach) and array enumeration method.</para>
	/// 
	/// <para>2. Events and delegates</para>
	/// 
	/// <para>Layers class uses events and delegates to record the changes within layers, including some changed behaviors. Layer changing is recorded when the layer is adding, deleting or changing. </para>
	/// 
	/// <para> Layer objects can be created from datasets by using the Add and Insert methods. The layer objest will be added into layer collection and queried by using this[ ] property. By using Count property, the total number of layer objects in layer collection is obtained. Mosaic datasets are added by using the AddMosaicGroup and InsertMosaicGroup methods.</para>
	/// 
	/// <para>Layer represents the basic element of a map object. For changing the order of the layer, you should use MoveTo, MoveUp, MoveDown and MoveToTop methods. You can use index and name for refering and locate to certain layer under collection class Collection. Index is changed according to the manipulation in the collection class</para>
	/// </summary>
    public unsafe partial class Layers : IEnumerable
	{
        //List用于存储所有的Layer对象, 为了组织层和层属性设置对话框的方便
        private List<Layer> m_layers = null;
        
        // 存储Layers所属的地图对象
        private Map m_map;
        
        // 内部使用的句柄
        private GCHandle m_selfHandle;

        // 当向Layers里面添加layer是否需要执行 Added 事项
        private bool m_isLayerAdded;


        // 保存 drawing 句柄
        private LayerDrawingEventHandler m_layerDrawingHandler;
        // 保存 Drawn 句柄
        private LayerDrawnEventHandler m_layerDrawnHandler;

        /// <summary>
        /// The map's native handle is reinterpreted as the layers pointer. The same value is cast
        /// to UGLayers* throughout the class, so no separate native layers object is tracked.
        /// </summary>
        private UGLayers* GetUGLayers()
        {
            return (UGLayers*)m_map.ugcHandle;
        }

        /// <summary>
        /// Relays a layer's dataset change to LayerDatasetChanged subscribers and does nothing when
        /// none are attached.
        /// </summary>
        internal void OnLayerDatasetChanged(LayerDatasetChangedEventArgs args)
        {
            if (null != LayerDatasetChanged)
            {
                LayerDatasetChanged(this, args);
            }
        }


        // 私有方法，判断数据集是否匹配
        private static bool IsMatchedType(Data.Dataset dataset, LayerSetting layerSetting)
        {
            // A null setting imposes no type, so any dataset is accepted, and Add then leaves the
            // layer's AdditionalSetting untouched.
            if (layerSetting == null)
            {
                return true;
            }

            // GetType() is compared exactly, so only these three concrete types can match. A
            // subclass, or any other dataset type such as a mosaic dataset, returns false whenever
            // a setting is given, and Add then throws ArgumentException.
            if (dataset.GetType() == typeof(Data.DatasetVector))
            {
                return (layerSetting.Type == LayerSettingType.Vector) ? true : false;
            }

            if (dataset.GetType() == typeof(Data.DatasetGrid))
            {
                return (layerSetting.Type == LayerSettingType.Grid) ? true : false;
            }

            if (dataset.GetType() == typeof(Data.DatasetImage))
            {
                return (layerSetting.Type == LayerSettingType.Image) ? true : false;
            }

            return false;
        }


		/// <summary>
		///<para>Description: 加图层到图层集合的最后。若将其他图幅数据集中的图层添加到当前图层集合，则在此之后需要调用 ReSetItemsList 方法将图幅图层集合中的图层添加到当前图层集合中。</para>
		///<para> Remarks: 1）包括矢量数据集、栅格数据集、影像数据集和矢量镶嵌数据集、栅格镶嵌数据集。</para>
		///<para>2）图像数据集不宜添加动态图层。</para>
		/// </summary>
        /// <param name="layer">图层</param>
		public void Add(Layer layer)
        {
            // Appending goes through InternalInsert at the managed count, so it gets the same
            // ownership transfer and LayerAdded event as Insert. A layer that already belongs to
            // this collection is left where it is, and no event is raised.
            InternalInsert(m_layers.Count, layer);
        }

		/// <summary>
		///<para>Description: 加图层到图层集合的最前或者最后。若将其他图幅数据集中的图层添加到当前图层集合，则在此之后需要调用 ReSetItemsList 方法将图幅图层集合中的图层添加到当前图层集合中。</para>
		///<para>Remarks：</para>
		///<para>1）包括矢量数据集、栅格数据集、影像数据集和矢量镶嵌数据集、栅格镶嵌数据集。</para>
		///<para>2）图像数据集不宜添加动态图层。</para>
		/// </summary>
        /// <param name="dataset">数据集</param>
        /// <param name="layerSetting">图层风格</param>
        /// <param name="addToHead">是否将待加入的图层放在最上层</param>
        /// <returns></returns>
        public Layer Add(Data.Dataset dataset, LayerSetting layerSetting, bool addToHead)
        {
            Layer layer = null;

            // The checks run before anything is created, in this order: a disposed collection,
            // then a dataset whose native handle is gone, then a setting whose Type does not fit
            // the dataset's concrete type.
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            }

            if (dataset.ugcHandle == null)
            {
                throw new ObjectDisposedException("dataset", RS.GetString(RS.HasDisposed));
            }
            if (!IsMatchedType(dataset, layerSetting))
            {
                throw new ArgumentException(RS.GetString(RS.Layer_InvalidAdditionalSettingType), "dataset,layerSetting");
            }
            layer = null;
            // The layer is built with a null theme through the ref overload. The setting is
            // applied afterwards, and only when that overload produced a layer.
            this.Add(dataset, null, addToHead, ref layer); 
            if (null != layer)
            {
                if (null != layerSetting)
                {
                    //设置风格
                    layer.AdditionalSetting = layerSetting;
                }
                // m_isLayerAdded is false only while an Insert wrapper is running. The wrapper
                // then raises its own LayerAdded with the final index, so subscribers get one
                // event rather than two.
                if (m_isLayerAdded)
                {
                    LayerAddedEventArgs args;
                    // Head placement reports index 0 explicitly, while the tail case uses the
                    // one-argument event args constructor, which takes no index.
                    if (addToHead)
                    {
                        args = new LayerAddedEventArgs(layer, 0);
                    }
                    else
                    {
                        args = new LayerAddedEventArgs(layer);
                    }
                    if (LayerAdded != null)
                    {
                        LayerAdded(this, args);
                    }
                }
            }
            return layer;

        }


		/// <summary>
		///<para>Description: 加图层到图层集合的最前或者最后。若将其他图幅数据集中的图层添加到当前图层集合，则在此之后需要调用 ReSetItemsList 方法将图幅图层集合中的图层添加到当前图层集合中。</para>
		///<para> Remarks:</para>
		///<para>1）包括矢量数据集、栅格数据集、影像数据集和矢量镶嵌数据集、栅格镶嵌数据集。</para>
		///<para>2）图像数据集不宜添加动态图层。</para>
		/// </summary>
        /// <param name="dataset">数据集</param>
        /// <param name="theme">专题图</param>
        /// <param name="addToHead">是否将待加入的图层放在最上层</param>
        public Layer Add(Data.Dataset dataset, Theme theme, bool addToHead)
        {
            Layer layer = null;
            // Unlike the setting overload, this one runs no disposal or type checks of its own
            // before calling the ref overload. A null result raises no event.
            Add(dataset, theme, addToHead, ref layer);
            if (layer != null)
            {
                if (m_isLayerAdded)
                {
                    LayerAddedEventArgs args;
                    if (addToHead)
                    {
                        args = new LayerAddedEventArgs(layer, 0);
                    }
                    else
                    {
                        args = new LayerAddedEventArgs(layer);
                    }
                    // The delegate is copied to a local before the null test, so the invocation
                    // uses the same value that was tested.
                    LayerAddedEventHandler theEvent = LayerAdded;
                    if (theEvent != null)
                    {
                        theEvent(this, args);
                    }
                }
            }
            return layer;
        }

		/// <summary>
		///<para>Description: 加图层到图层集合的最前或者最后。若将其他图幅数据集中的图层添加到当前图层集合，则在此之后需要调用 ReSetItemsList 方法将图幅图层集合中的图层添加到当前图层集合中。</para>
		///<para>Remarks:</para>
		///<para>1）包括矢量数据集、栅格数据集、影像数据集和矢量镶嵌数据集、栅格镶嵌数据集。</para>
		///<para>2）图像数据集不宜添加动态图层。</para>
		/// </summary>
        /// <param name="dataset">数据集</param>
        /// <param name="addToHead">是否将待加入的图层放在最上层</param>
        public Layer Add(Data.Dataset dataset, bool addToHead)
        {
            Layer layer = null;
            // Passes a null theme to the ref overload. The event handling is the same as in the
            // theme overload.
            Add(dataset, null, addToHead, ref layer);
            if (layer != null)
            {
                if (m_isLayerAdded)
                {
                    LayerAddedEventArgs args;
                    if (addToHead)
                    {
                        args = new LayerAddedEventArgs(layer, 0);
                    }
                    else
                    {
                        args = new LayerAddedEventArgs(layer);
                    }
                    LayerAddedEventHandler theEvent = LayerAdded;
                    if (theEvent != null)
                    {
                        theEvent(this, args);
                    }
                }
            }
            return layer;
        }

        
		/// <summary>
		///<para>Description: 将指定索引处的图层移动到指定的目标索引处.注意：该方法只是改变了图层在列表中的顺序号,而并没有交换位置.</para>
		/// </summary>
        /// <param name="srcIndex">源索引值</param>
        /// <param name="desIndex">目标索引值</param>
        public bool MoveTo(int srcIndex, int desIndex)
        {
            // Public moves raise LayerMoved on success. The private overload with fireEvent false
            // is used by the Insert wrappers, which raise LayerAdded instead.
            return MoveTo(srcIndex, desIndex, true);
        }

        private bool MoveTo(int srcIndex, int desIndex, bool fireEvent)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            }

            // Both indices must lie in [0, Count), and Count is read from the native collection.
            // For example, with 4 layers MoveTo(3, 4) throws for desIndex.
            if (srcIndex < 0 || srcIndex >= this.Count)
            {
                throw new ArgumentOutOfRangeException("srcIndex", srcIndex, RS.GetString(RS.ArgumentOutOfRange));
            }
            if (desIndex < 0 || desIndex >= this.Count)
            {
                throw new ArgumentOutOfRangeException("desIndex", desIndex, RS.GetString(RS.ArgumentOutOfRange));
            }
            bool retBool = true;

            // Equal indices skip the native call and return true with no event.
            if (srcIndex != desIndex)
            {
                UGMap* ugcMap = m_map.ugcHandle;
                Layer layer = m_layers[srcIndex];
                m_layers.RemoveAt(srcIndex);
                m_layers.Insert(desIndex, layer);
                // Both lists use remove-then-insert, so desIndex is the layer's final position.
                // Example: with A,B,C,D, MoveTo(0,2) gives B,C,A,D. The managed list changes
                // before the native call, and it is restored, with no LayerMoved event, when the
                // native call returns 0.
                retBool = (UGCModule.UGC_UGLayersMoveTo((UGLayers*)ugcMap, srcIndex, desIndex) != 0);
                // RemoveAt(desIndex) followed by Insert(srcIndex) is the exact inverse of the
                // earlier remove-then-insert, so the managed order returns to what it was before
                // the call.
                if (!retBool)
                {
                    m_layers.RemoveAt(desIndex);
                    m_layers.Insert(srcIndex, layer);
                }
                
                if (fireEvent && retBool)
                {
                    LayerMovedEventArgs args = new LayerMovedEventArgs(layer, srcIndex, desIndex);
                    LayerMovedEventHandler theEvent = LayerMoved;
                    if (theEvent != null)
                    {
                        theEvent(this, args);
                    }
                }
            }
            return retBool;
        }

        // 将图层插入到指定索引处，图层原先所属的图层组或快照图层会先移出该图层
        private void InternalInsert(int index, Layer layer)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            }
            if (null == layer)
            {
                throw new ArgumentNullException("layer", RS.GetString(RS.ArgumentIsNull));
            }
            if (layer.ugcHandle == null)
            {
                throw new ObjectDisposedException("layer", RS.GetString(RS.HasDisposed));
            }

            // A layer whose Layers is already this collection is skipped: there is no move, no
            // native insert and no event. Reordering such a layer is MoveTo's job.
            if (layer.Layers != this)
            {
                // The layer is detached from the group or snapshot holding it, with false passed
                // to Moveout. The group is checked first, so only one of the two parents is
                // detached.
                if (layer.ParentGroup != null)
                {
                    layer.ParentGroup.Moveout(layer, false);
                }
                else if (layer.ParentSnapshot != null)
                {
                    layer.ParentSnapshot.Moveout(layer, false);
                }
                // The layer's owner links are reset before the native insert. Its Layers becomes
                // this collection and both parent links become null, so a repeated call for the
                // same layer takes the early-out above.
                layer.SetConnotDispose();
                layer.SetLayers(this);
                layer.SetParentGroup(null);
                layer.SetParentSnapshot(null);

                // Negative indices are clamped to 0 for both lists, and an index at or past the
                // managed count appends. With 3 layers, index -2 inserts at the head; index 7
                // appends at position 3, yet the event still reports 7.
                index = (index >= 0) ? index : 0;
                UGCModule.UGC_UGLayersInsert((UGLayers*)m_map.ugcHandle, index, layer.ugcHandle);
                if (index >= m_layers.Count)
                {
                    m_layers.Add(layer);
                }
                else
                {
                    m_layers.Insert(index, layer);
                }

                // Unlike the Add overloads, this event is raised whatever m_isLayerAdded holds. It
                // also carries whether the layer is a group or a snapshot.
                bool isLayerGroup = (null != (layer as LayerGroup));
                bool isLayerSnapshot = (null != (layer as LayerSnapshot));
                LayerAddedEventArgs args = new LayerAddedEventArgs(layer, index, null, isLayerGroup, null, isLayerSnapshot);
                LayerAddedEventHandler theEvent = LayerAdded;
                if (theEvent != null)
                {
                    theEvent(this, args);
                }
            }
        }

        internal Layers(Map map)
        {
            m_map = map;
            // The list starts empty and m_map is already set before ReSetItemsList runs.
            m_layers = new List<Layer>();
            ReSetItemsList();
            // A weak handle does not keep this object alive. Its IntPtr form is what the
            // drawing-event remove accessors pass to native code, and ClearHandle frees it.
            m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
            // Multi-layer editing starts disabled for each new collection, whatever the native
            // default is.
            UGCModule.UGC_MapSetEditMultiLayers((UGLayers*)m_map.ugcHandle, (byte)0);
            // Add events are enabled last. The Insert wrappers switch the flag off only around
            // their inner add call.
            m_isLayerAdded = true;
        }

		/// <summary> 
		///<para>Description: Layers 对象是否已失效，所属地图为空或地图的底层对象为空时返回 true</para>
		///<para>Remarks: 若Isdispose为true，提示对象已经被dispose</para>
		/// </summary>
        internal bool IsDisposed
        {
            get
            {
                // This becomes true after ClearHandle sets m_map to null, or when the map's native
                // handle is gone. Members that check it throw ObjectDisposedException.
                return (m_map == null || m_map.ugcHandle == null);
            }
        }

		/// <summary>
		///<para>Description: UGC模块 UGLayers对象的指针</para>
		///<para>Remarks: 用于c++代码开发，注意不需要手动释放</para>
		/// </summary>
        internal UGLayers* ugcHandle
        {
            get
            {
                // This is the map's native pointer, only retyped; it is not owned or released by
                // this class.
                return GetUGLayers();
            }
        }


		/// <summary>
		///<para>Description: 图层列表所属的地图对象的引用.</para>
		/// </summary>
        internal Map BelongToMap
        {
            get
            {
                return m_map;
            }
        }



		/// <summary>
		///<para>Description: 是否支持多图层同时编辑，默认为 false.</para>
		///<para>Remarks: 若 Isdispose 为 true，提示对象已经被 dispose。</para>
		/// </summary>
        internal bool IsMultiLayerEditEnabled
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
                }
                // Any nonzero byte returned by the native side counts as enabled.
                return (0 != UGCModule.UGC_MapGetEditMultiLayers((UGLayers*)m_map.ugcHandle));
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
                }
                // The bool is sent to native code as byte 1 or 0.
                UGCModule.UGC_MapSetEditMultiLayers((UGLayers*)m_map.ugcHandle, (value == true )? (byte)1 : (byte)0);
            }
        } 

        // 用于重置List,本内存操作和Map们保持一致内存
        internal void ClearHandle()
        {
            // Each non-null layer releases its native reference before the list is dropped.
            // Afterwards IsDisposed is true and the checked members throw.
            if (m_layers != null)
            {
                // 释放掉Layer的非托管化资源
                foreach (Layer layer in m_layers)
                {
                    if (layer != null)
                    {
                        layer.ClearHandle();
                    }
                }
                m_layers.Clear();
                m_layers = null;
            }
            m_map = null;
            // GCHandle.Free may run only once on a handle, so a second ClearHandle call throws
            // InvalidOperationException here.
            m_selfHandle.Free();
        }


        internal UGMap* GetUGMap()
        {
            // Returns the same native pointer that the other members cast to UGLayers*.
            return m_map.ugcHandle;
        }

        /// <summary>
        /// Invokes the delegate built by the LayerDrawing add accessor. With no handler attached
        /// the call does nothing.
        /// </summary>
        internal void OnLayerDrawing(LayerDrawingEventArgs args)
        {
            if (m_layerDrawingHandler != null)
            {
                m_layerDrawingHandler(this, args);
            }
        }

        /// <summary>
        /// Invokes the delegate built by the LayerDrawn add accessor. With no handler attached the
        /// call does nothing.
        /// </summary>
        internal void OnLayerDrawn(LayerDrawnEventArgs args)
        {
            if (m_layerDrawnHandler != null)
            {
                m_layerDrawnHandler(this, args);
            }
        }

        /// <summary>
        /// Relays a layer's Name change to this collection's subscribers, with this collection as
        /// the sender.
        /// </summary>
        internal void OnLayerCaptionChanged(LayerCaptionChangedEventArgs args)
        {
            if (null != LayerCaptionChanged)
            {
                LayerCaptionChanged(this, args);
            }
        }

        /// <summary>
        /// Relays a layer's Selectable change, with this collection as the sender.
        /// </summary>
        internal void OnLayerSelectableChanged(LayerSelectableChangedEventArgs args)
        {
            if (null != LayerSelectableChanged)
            {
                LayerSelectableChanged(this, args);
            }
        }

        /// <summary>
        /// Relays a layer's Editable change, with this collection as the sender.
        /// </summary>
        internal void OnLayerEditableChanged(LayerEditableChangedEventArgs args)
        {
            if (null != LayerEditableChanged)
            {
                LayerEditableChanged(this, args);
            }
        }

        /// <summary>
        /// Relays a layer's Visible change, with this collection as the sender.
        /// </summary>
        internal void OnLayerVisibleChanged(LayerVisibleChangedEventArgs args)
        {
            if (null != LayerVisibleChanged)
            {
                LayerVisibleChanged(this, args);
            }
        }

        /// <summary>
        /// Relays a layer's Snapable change, with this collection as the sender.
        /// </summary>
        internal void OnLayerSnapableChanged(LayerSnapableChangedEventArgs args)
        {
            if (null != LayerSnapableChanged)
            {
                LayerSnapableChanged(this, args);
            }
        }

        // 将图层从图层集合中移出（不销毁图层），用于图层在图层组之间移动
        internal void RemoveLayerForMove(Layer layer)
        {
            // Only layers found in the managed list are handled, and an unknown layer is ignored
            // without an event. The name and index are captured first so the removed event can
            // report them.
            int index = m_layers.IndexOf(layer);
            if (index >= 0)
            {
                String layerName = layer.Name;
                UGLayerCollection* ugcCollection = UGCModule.UGC_UGLayersGetLayerCollection((UGLayers*)m_map.ugcHandle);
                // The managed removal and LayerRemoved follow only when the native removal returns
                // nonzero. No LayerRemoving is raised and ClearHandle is not called, so the layer
                // keeps its native handle for reinsertion elsewhere.
                if (UGCModule.UGC_UGLayerCollectionRemove(ugcCollection, layer.ugcHandle, 0) != 0)
                {
                    m_layers.Remove(layer);
                    bool isLayerGroup = (null != (layer as LayerGroup));
                    LayerRemovedEventArgs args = new LayerRemovedEventArgs(layer, layerName, index, null, isLayerGroup);
                    LayerRemovedEventHandler theEvent = LayerRemoved;
                    if (theEvent != null)
                    {
                        theEvent(this, args);
                    }
                }
            }
        }

        // 将从图层组中移出的图层放回图层集合的指定位置，索引无效时放在最后
        internal void MoveBackLayerFromGroup(int index, Layer layer)
        {
            // The target index is checked against the native count, not the managed one.
            UGLayerCollection* ugcCollection = UGCModule.UGC_UGLayersGetLayerCollection((UGLayers*)m_map.ugcHandle);
            bool isLayerGroup = (null != (layer as LayerGroup));
            // Only an index in [0, native count) inserts; any other index, including one equal to
            // the count, appends. With 3 layers, index 1 inserts and reports 1, while index 5
            // appends and reports 3.
            if (index >= 0 && index < UGCModule.UGC_UGLayerCollectionGetCount(ugcCollection))
            {
                UGCModule.UGC_UGLayerCollectionInsert(ugcCollection, index, layer.ugcHandle);
                m_layers.Insert(index, layer);
            }
            else
            {
                UGCModule.UGC_UGLayerCollectionAdd(ugcCollection, layer.ugcHandle, 0);
                m_layers.Add(layer);
                index = m_layers.Count - 1;
            }
            // LayerAdded is raised here whatever m_isLayerAdded holds, with the index the layer
            // actually ended up at.
            LayerAddedEventArgs args = new LayerAddedEventArgs(layer, index, null, isLayerGroup);
            LayerAddedEventHandler theEvent = LayerAdded;
            if (theEvent != null)
            {
                theEvent(this, args);
            }
        }

        /// <summary>
        /// Lets other code raise LayerAdded with args it built itself, with this collection as the
        /// sender.
        /// </summary>
        internal void OnLayerAdded(LayerAddedEventArgs args)
        {
            if (null != LayerAdded)
            {
                LayerAdded(this, args);
            }
        }

        /// <summary>
        /// Raises LayerRemoving for removals started elsewhere. The args' Cancel value is left for
        /// the caller to read.
        /// </summary>
        internal void OnLayerRemoving(LayerRemovingEventArgs args)
        {
            if (null != LayerRemoving)
            {
                LayerRemoving(this, args);
            }
        }

        /// <summary>
        /// Raises LayerRemoved for removals completed elsewhere, with this collection as the
        /// sender.
        /// </summary>
        internal void OnLayerRemoved(LayerRemovedEventArgs args)
        {
            if (null != LayerRemoved)
            {
                LayerRemoved(this, args);
            }
        }

        // 根据索引路径（以"/"分隔各级图层组索引）查找图层
        internal static Layer FindLayerInLayers(Layers layers, int layerIndex, String strIndexInLayers)
        {
            // A path without '/' does not read the string at all and uses layerIndex against the
            // top-level list. An out-of-range index gives null.
            int separatorIndex = strIndexInLayers.IndexOf("/");
            if (separatorIndex < 0)
            {
                if (0 <= layerIndex && layerIndex < layers.Count)
                {
                    return layers[layerIndex];
                }
                return null;
            }
            // Otherwise the text before the first '/' is the top-level group index and the rest is
            // resolved inside that group. For "2/0/1", group 2 is taken, then its group 0, then
            // that group's layer 1.
            String groupIndexString = strIndexInLayers.Substring(0, separatorIndex);
            String subIndexString = strIndexInLayers.Substring(separatorIndex + 1);
            int groupIndex = -1;
            if (int.TryParse(groupIndexString, out groupIndex))
            {
                // The element at that index must be a LayerGroup, or the cast throws
                // InvalidCastException. An out-of-range index throws from the managed list instead
                // of giving null.
                LayerGroup group = (LayerGroup)layers[groupIndex];
                if (group != null)
                {
                    return FindLayerInGroup(group, subIndexString);
                }
                return null;
            }
            // A leading segment that does not parse as an int gives null.
            return null;
        }

		/// <summary>
		///<para>Description: 在图层组中返回第一个数据集匹配的图层.若找不到，则返回空。</para>
		/// </summary>
        public Layer FindLayerInGroup(LayerGroup group, SuperMap.Data.Dataset dataset)
        {
            // Scans from the last child to the first and recurses into nested groups, so at each
            // level the match with the higher index is found first. The check at the top of the
            // loop stops the scan once a nested search has succeeded.
            Layer layer = null;

            for (int i = group.Count - 1; i >= 0; i--)
            {
                if (layer != null)
                {
                    break;
                }
                if (group[i] is LayerGroup)
                {
                    layer = FindLayerInGroup(group[i] as LayerGroup, dataset);
                }
                else
                {
                    // Datasets are compared with ==. A group's own Dataset is never compared,
                    // because groups are searched only through their children.
                    if (group[i].Dataset == dataset)
                    {
                        layer = group[i];
                        break;
                    }
                }
            }
            return layer;
        }

        // 根据索引路径（以"/"分隔各级图层组索引）在图层组中查找图层
        internal static Layer FindLayerInGroup(LayerGroup layerGroup, String strIndexInLayers)
        {
            // A final segment without '/' is parsed as the child index, unlike FindLayerInLayers,
            // which takes its last index from a parameter. Text that does not parse, or an index
            // out of range, gives null.
            int separatorIndex = strIndexInLayers.IndexOf("/");
            if (separatorIndex < 0)
            {
                int layerIndex = -1;
                if (!int.TryParse(strIndexInLayers, out layerIndex))
                {
                    return null;
                }
                if (0 <= layerIndex && layerIndex < layerGroup.Count)
                {
                    return layerGroup[layerIndex];
                }
                return null;
            }
            String groupIndexString = strIndexInLayers.Substring(0, separatorIndex);
            String subIndexString = strIndexInLayers.Substring(separatorIndex + 1);
            int groupIndex = -1;
            if (int.TryParse(groupIndexString, out groupIndex))
            {
                // Each '/' descends one group level, with the same cast and indexer rules as the
                // top-level lookup.
                LayerGroup group = (LayerGroup)layerGroup[groupIndex];
                if (group != null)
                {
                    return FindLayerInGroup(group, subIndexString);
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// This event is internal and is raised only through OnLayerDatasetChanged.
        /// </summary>
        internal event LayerDatasetChangedEventHandler LayerDatasetChanged;

		/// <summary>
		///<para>Description: 图层的顺序号改变后触发。</para>
		/// </summary>
        internal event LayerMovedEventHandler LayerMoved;

        /// <summary>
        /// 图层改变了Name属性时触发
        /// </summary>
        public event LayerCaptionChangedEventHandler LayerCaptionChanged;
        /// <summary>
        /// 图层改变了Selectable属性时触发
        /// </summary>
        public event LayerSelectableChangedEventHandler LayerSelectableChanged;
        /// <summary>
        /// 图层改变了Editable属性时触发
        /// </summary>
        public event LayerEditableChangedEventHandler LayerEditableChanged;
        /// <summary>
        /// 图层改变了Visible属性时触发
        /// </summary>
        public event LayerVisibleChangedEventHandler LayerVisibleChanged;
        /// <summary>
        /// 图层改变了Snapable属性时触发
        /// </summary>
        public event LayerSnapableChangedEventHandler LayerSnapableChanged;

        /// <summary>
		///<para>Description: 在图层开始绘制之前触发</para>
		/// </summary>
        public event LayerDrawingEventHandler LayerDrawing
        {
            add
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
                }
                // Handlers are combined into m_layerDrawingHandler, which OnLayerDrawing invokes.
                m_layerDrawingHandler = (LayerDrawingEventHandler)Delegate.Combine(m_layerDrawingHandler, value);
            }
            remove
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
                }
                m_layerDrawingHandler = (LayerDrawingEventHandler)Delegate.Remove(m_layerDrawingHandler, value);
                // When the last handler is removed, the native side is called with 0 and the weak
                // self handle's IntPtr widened to 64 bits.
                if (m_layerDrawingHandler == null)
                {
                    IntPtr selfIntPtr = GCHandle.ToIntPtr(m_selfHandle);
                    UGCModule.UGC_LayersSetMapClassHandleAndEventRecord((UGLayers*)m_map.ugcHandle, 0, selfIntPtr.ToInt64());
                }
            }
        }
		/// <summary>
		///<para>Description: 在图层绘制结束之后触发</para>
		/// </summary>
        public event LayerDrawnEventHandler LayerDrawn
        {
            add
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
                }
                // Handlers are combined into m_layerDrawnHandler, which OnLayerDrawn invokes.
                m_layerDrawnHandler = (LayerDrawnEventHandler)Delegate.Combine(m_layerDrawnHandler, value);
            }
            remove
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
                }
                m_layerDrawnHandler = (LayerDrawnEventHandler)Delegate.Remove(m_layerDrawnHandler, value);
                // Once no handler is left, the native drawn record is called with 0 and the self
                // handle, as the LayerDrawing remover does.
                if (m_layerDrawnHandler == null)
                {
                    IntPtr selfIntPtr = GCHandle.ToIntPtr(m_selfHandle);
                    UGCModule.UGC_LayersSetMapClassHandleAndDrawnEventRecord((UGLayers*)m_map.ugcHandle, 0, selfIntPtr.ToInt64());
                }
            }
        }

		/// <summary>
		///<para>Description: 图层添加完成后触发</para>
		/// </summary>
        public event LayerAddedEventHandler LayerAdded;


		/// <summary>
		///<para>Description: 在图层被删除之前触发</para>
		/// </summary>
        public event LayerRemovingEventHandler LayerRemoving;

		/// <summary>
		///<para>Description: 图层被删除之后触发</para>
		/// </summary>
        public event LayerRemovedEventHandler LayerRemoved;
        //假如地图内或嵌套的图层组嵌套出移出或相关操作，则触发此事件。“出”动作意味着地图中将失去相关图层

		/// <summary>
		///<para>Description: 图层集合被清空之后触发</para>
		/// </summary>
        public event EventHandler LayersCleared;

		/// <summary>
		///<para>Description: 获取图层列表中图层对象的数目</para>
		/// </summary>
        public int Count 
        { 
            get
            {
                // Count comes from the native collection while the indexers read m_layers. The two
                // match only because each mutator updates both, and range checks and enumeration
                // rely on that.
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
                }
                return UGCModule.UGC_UGLayersGetCount((UGLayers*)m_map.ugcHandle); 
            }
        }

		/// <summary>
		///<para>Description: 按照指定的索引返回地图中相应的图层对象。</para>
		///<para>注意：等同于 GetLayer(int index).</para>
		/// </summary>
        public Layer this[int index]
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
                }
                // Reads the managed list, so an index outside [0, Count) throws
                // ArgumentOutOfRangeException from List<T>.
                return m_layers[index]; 
            }
        }

		/// <summary>
		///<para>Description: 按照指定的名称返回地图中相应的图层对象</para>
		///<para>注意：等同于 GetLayer(string name).</para>
		/// </summary>
        public Layer this[string name]
        {
            get 
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
                }
                // A null name is looked up as the empty string. A name with no match returns null
                // rather than throwing.
                if (null == name)
                {
                    name = string.Empty;
                }
                int index = this.IndexOf(name);
                Layer layer = null;
                if (index != -1)
                {
                    layer = this[index];
                }
                return layer; 
            }
        }

		/// <summary> 
		///<para>Description: 将图层插入到指定的索引处。</para>
		/// </summary>
        /// <param name="index">图层索引号</param>
        /// <param name="layer">图层</param>
        public void Insert(int index, Layer layer)
        {
            // index may equal Count, which appends, and the bound is taken from the native count.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException("index", index, RS.GetString(RS.ArgumentOutOfRange));
            }
            InternalInsert(index, layer);
        }

		/// <summary>
		///<para>Description: 以图层方式插入影像数据集中的空间数据信息，并返回一个图层对象。</para>
		///<para>地图中允许插入的影像数据项数受系统资源的限制。</para>
		/// </summary>
        /// <param name="index">图层索引号</param>
        /// <param name="dataset">数据集</param>
        /// <param name="theme">专题图</param>
        /// <returns></returns>
        public Layer Insert(int index, Data.Dataset dataset, Theme theme)
        {
            if (IsDisposed)
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException("index", index, RS.GetString(RS.ArgumentOutOfRange));

            // LayerAdded is held back during the inner head-add so that a single event with the
            // final index is raised below.
            m_isLayerAdded = false;
            Layer layer = null;
            // The layer is added at the head and then moved. With A,B,C, Insert(2, ds, theme)
            // gives N,A,B,C and then A,B,N,C; Insert(3, ...) passes the range check run before the
            // add and ends as A,B,C,N.
            layer = Add(dataset, theme, true);
            m_isLayerAdded = true;
            if (layer != null)
            {
                // If the move fails, the head layer is removed again through Remove(0), which
                // raises the removal events, and the method returns null.
                if (!MoveTo(0, index, false))
                {
                    Remove(0);
                    layer = null;
                }
                if (layer != null)
                {
                    LayerAddedEventArgs args = new LayerAddedEventArgs(layer, index);
                    LayerAddedEventHandler theEvent = LayerAdded;
                    if (theEvent != null)
                    {
                        theEvent(this, args);
                    }
                }
            }
            return layer;
        }

        /// <summary>
        ///<para>Description: 以图层方式插入数据集中的空间数据信息，并返回一个图层对象。地图中允许插入的图层项数受系统资源的限制。</para>
        ///<para> Remarks: 1）包括矢量数据集、栅格数据集、影像数据集和矢量镶嵌数据集、栅格镶嵌数据集。</para>
        ///<para>2）图像数据集不宜添加动态图层。</para>
        /// </summary>
        /// <param name="layerSetting">图层风格</param>
        public Layer Insert(int index, Data.Dataset dataset, LayerSetting layerSetting)
        {
            if (IsDisposed)
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException("index", index, RS.GetString(RS.ArgumentOutOfRange));

            // Here the flag is restored in finally, so an Add that throws, for example on an
            // unmatched layerSetting, does not leave add events switched off.
            m_isLayerAdded = false;
            Layer layer = null;
            try
            {
                layer = Add(dataset, layerSetting, true);
            }
            finally
            {
                m_isLayerAdded = true;
            }
            if (layer != null)
            {
                if (!MoveTo(0, index, false))
                {
                    Remove(0);
                    layer = null;
                }
                if (layer != null)
                {
                    LayerAddedEventArgs args = new LayerAddedEventArgs(layer, index);
                    LayerAddedEventHandler theEvent = LayerAdded;
                    if (theEvent != null)
                    {
                        theEvent(this, args);
                    }
                }
            }
            return layer;
        }

        /// <summary>
        ///<para>Description: 图层中的索引位置插入数据集中的空间数据信息，并返回一个图层对象。</para>
        ///<para>地图中允许插入的图层项数受系统资源的限制.</para>
        /// </summary>
        public Layer Insert(int index, Data.Dataset dataset)
        {
            // The cast selects the Theme overload; a bare null would be ambiguous between the
            // Theme and LayerSetting overloads.
            return Insert(index, dataset, (Theme)null);
        }

        /// <summary>
        ///<para>Description: 以镶嵌数据集作为数据源在图层的指定索引处插入该镶嵌数据集中空间数据信息，并返回一个图层对象。</para>
        /// </summary>
        /// <param name="index">图层索引值</param>
        /// <param name="datasetMosaic">镶嵌数据集</param>
        /// <returns></returns>
        public LayerMosaicGroup InsertMosaicGroup(int index, Data.DatasetMosaic datasetMosaic)
        {
            if (IsDisposed)
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException("index", index, RS.GetString(RS.ArgumentOutOfRange));
            m_isLayerAdded = false;
            LayerMosaicGroup layer = null;
            // The same add-at-head-then-move sequence as Insert, with AddMosaicGroup creating the
            // layer.
            layer = AddMosaicGroup(datasetMosaic, true);
            m_isLayerAdded = true;
            if (layer != null)
            {
                if (!MoveTo(0, index, false))
                {
                    Remove(0);
                    layer = null;
                }
                if (layer != null)
                {
                    LayerAddedEventArgs args = new LayerAddedEventArgs(layer, index);
                    LayerAddedEventHandler theEvent = LayerAdded;
                    if (theEvent != null)
                    {
                        theEvent(this, args);
                    }
                }
            }
            return layer;
        }

        /// <summary>
        ///<para>Description: 以点数据集与多边形数据集的配置组合作为数据源在图层的指定索引处插入该配置数据集中空间数据信息，并返回一个镶嵌组图层。</para>
        /// </summary>
        /// <param name="index">图层索引值</param>
        /// <param name="datasetFootpoint">点数据集</param>
        /// <param name="datasetBoundary">多边形数据集</param>
        [Obsolete]
        public LayerMosaicGroup InsertMosaicGroup(int index, Data.DatasetVector datasetFootpoint, Data.DatasetVector datasetBoundary)
        {
            if (IsDisposed)
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException("index", index, RS.GetString(RS.ArgumentOutOfRange));

            m_isLayerAdded = false;
            LayerMosaicGroup layer = null;
            // The same add-at-head-then-move sequence, with the two vector datasets passed to
            // AddMosaicGroup.
            layer = this.AddMosaicGroup(datasetFootpoint, datasetBoundary, true);
            m_isLayerAdded = true;
            if (layer != null)
            {
                if (!MoveTo(0, index, false))
                {
                    Remove(0);
                    layer = null;
                }
                if (layer != null)
                {
                    LayerAddedEventArgs args = new LayerAddedEventArgs(layer, index);
                    LayerAddedEventHandler theEvent = LayerAdded;
                    if (theEvent != null)
                    {
                        theEvent(this, args);
                    }
                }
            }
            return layer;
        }

		/// <summary> 
		///<para>Description: 移除指定范围的图层</para>
		///<para>Remarks: 若Isdispose为true，提示对象已经被dispose</para>
		/// </summary>
        /// <param name="startIndex">指定范围起始索引</param>
        /// <param name="count">移除的图层数目</param>
        public int RemoveRange(int startIndex, int count)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            }
            UGMap* ugcMap = m_map.ugcHandle;

            // The managed range is removed first; List<T>.RemoveRange throws on an invalid range
            // before the native collection is touched.
            m_layers.RemoveRange(startIndex, count);
            
            // The native side removes the same start and count. This path raises no removing or
            // removed events and does not call ClearHandle on the removed layers.
            UGCModule.UGC_UGLayersRemoveWithoutDestroyObject((UGLayers*)ugcMap, startIndex, count, 1);
            // Returns the count exactly as requested.
            return count;
        }

		/// <summary>
		///<para>Description: 移除指定的图层。图层不在集合中时返回false</para>
		/// </summary>
        public bool Remove(Layer layer)
        {
            //图层为空, Dispose过
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            }
            if (null == layer)
            {
                throw new ArgumentNullException("layer", RS.GetString(RS.ArgumentIsNull));
            }
            if (layer.ugcHandle == null)
            {
                throw new ObjectDisposedException("layer", RS.GetString(RS.HasDisposed));
            }

            // Membership is by reference in the managed list. A layer not in this collection
            // returns false without raising events.
            int index = m_layers.IndexOf(layer);
            if (index < 0)
            {
                return false;
            }
	
            UGLayers* ugcLayers = (UGLayers*)m_map.ugcHandle;
            UGLayer* ugcLayer = layer.ugcHandle;
            bool isLayerGroup = (null != (layer as LayerGroup));

            // Name and index are captured before removal so LayerRemoved can still report them
            // after ClearHandle.
            String layerName = layer.Name;

            LayerRemovingEventArgs argRemoving = new LayerRemovingEventArgs(layer, layerName, index, false, null, isLayerGroup);
            LayerRemovingEventHandler theEventRemoving = LayerRemoving;
            if (theEventRemoving != null)
            {
                theEventRemoving(this, argRemoving);
            }
            // A subscriber that sets Cancel stops the removal before either list changes, and
            // false is returned.
            if (argRemoving.Cancel)
            {
                return false;
            }
	        // The native side removes by layer pointer here, while Remove(int) removes by index.
	        // The managed list follows, then the wrapper releases its handle.
	        UGCModule.UGC_UGLayersRemove(ugcLayers, ugcLayer);
            m_layers.Remove(layer);
            layer.ClearHandle();

            LayerRemovedEventArgs args = new LayerRemovedEventArgs(layer, layerName, index, null, isLayerGroup);
            LayerRemovedEventHandler theEvent = LayerRemoved;
            if (theEvent != null)
            {
                theEvent(this, args);
            }
            return true;
        }

        /// <summary>
        ///<para>Description: 通过layer name移除一个图层</para>
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        public bool Remove(String name)
        { 
            if(IsDisposed)
            {
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            }
            if(null == name)
            {
                name = string.Empty;
            }
            // Looks up the index by name and delegates to Remove(int), so the removal events and
            // cancellation apply. An unknown name returns false.
            int index = IndexOf(name);
            bool result = false;
            if (index != -1)
            {
                result = Remove(index);
            }
            return result;
        }

		/// <summary>
		///<para>Description: 通过图层的索引值移除一个图层</para>
		/// </summary>
        public bool Remove(int index)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            }
            UGLayers* ugcLayers = (UGLayers*)m_map.ugcHandle;

            // An index outside [0, Count) throws here, from the managed list, before any event is
            // raised.
            Layer layer = this[index];

            bool isLayerGroup = (layer as LayerGroup != null);
            String layerName = layer.Name;

            LayerRemovingEventArgs argRemoving = new LayerRemovingEventArgs(layer, layerName, index, false, null, isLayerGroup);
            LayerRemovingEventHandler theEventRemoving = LayerRemoving;
            if (theEventRemoving != null)
            {
                theEventRemoving(this, argRemoving);
            }
            if (argRemoving.Cancel)
            {
                return false;
            }
            // One layer is removed natively at index, then the managed entry at the same index,
            // which keeps positions aligned.
            UGCModule.UGC_UGLayersRemoveWithoutDestroyObject(ugcLayers, index, 1, 1);
            m_layers.RemoveAt(index);
            layer.ClearHandle();

            LayerRemovedEventArgs args = new LayerRemovedEventArgs(layer, layerName, index, null, isLayerGroup);
            LayerRemovedEventHandler theEvent = LayerRemoved;
            if (theEvent != null)
            {
                theEvent(this, args);
            }
            return true;
        }
	
		/// <summary>
		///<para>Description: 清除图层列表集合中的所有图层</para>
		/// </summary>
        public void Clear()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            }

            // The native collection is emptied first, then each wrapper releases its handle. No
            // per-layer removing or removed events are raised; subscribers get a single
            // LayersCleared.
            UGCModule.UGC_UGLayersClear((UGLayers*)m_map.ugcHandle);

            for (int i = 0; i < m_layers.Count; i++)
            {
                m_layers[i].ClearHandle();
            }
            m_layers.Clear();

            EventArgs args = new EventArgs();
            if (null != LayersCleared)
            {
                LayersCleared(this, args);
            }
        }

		/// <summary> <para>Description: 获取指定图层在图层列表集合中的索引值</para></summary>
        public int IndexOf(Layer layer)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            }
            if (null == layer)
            {
                throw new ArgumentNullException("layer", RS.GetString(RS.ArgumentIsNull));
            }
            if (layer.ugcHandle == null)
            {
                throw new ObjectDisposedException("layer", RS.GetString(RS.HasDisposed));
            } 
            // Returns -1 for a live layer that is not in this collection.
            return m_layers.IndexOf(layer); 
        }

		/// <summary>
		///<para>Description: 将指定索引处的图层移动到图层列表集合的最上层</para>
		/// </summary>
        public bool MoveToTop(int index)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            }
            bool result = true;
            // Index 0 is the top, where addToHead places new layers. A layer already there returns
            // true without calling MoveTo, and other indices are range-checked by MoveTo.
            if (index != 0)
            {
                result = MoveTo(index, 0);
            }

            return result;
        }

		/// <summary>
		///<para>Description: 将指定索引处的图层移动到图层列表集合的最下层</para>
		/// </summary>
        public bool MoveToBottom(int index)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            }
            bool result = true;
            // The bottom is Count - 1. With 5 layers, MoveToBottom(1) calls MoveTo(1, 4), and
            // MoveToBottom(4) returns true with no event.
            if (index != this.Count - 1)
            {
                int desIndex = this.Count - 1;
                result = MoveTo(index, desIndex);
            }

            return result;
        }

		/// <summary> <para>Description: 将指定索引处的图层在图层列表集合中向上移一位</para></summary>
        public bool MoveUp(int index)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            }
            bool result = true;
            // Up means toward index 0, so MoveUp(3) calls MoveTo(3, 2). Index 0 returns true
            // unchanged, and other out-of-range indices throw inside MoveTo.
            if (index != 0)
            {
                result = MoveTo(index, index - 1);
            }

            return result;
        }

		/// <summary>
		///<para>Description: 将指定索引处的图层在图层列表集合中向下移一位</para>
		/// </summary>
        public bool MoveDown(int index)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            }
            bool result = true;
            // Down means toward Count - 1, so MoveDown(1) calls MoveTo(1, 2). The last index
            // returns true unchanged.
            if (index != this.Count - 1)
            {
                result = MoveTo(index, index + 1);
            }

            return result;
        }

        /// <summary>
        ///  返回一个按索引顺序遍历layer对象的枚举器
        /// </summary>
        /// <returns></returns>
        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            // Each call returns a fresh enumerator positioned before the first layer.
            return new LayersEnumerator(this);
        }

        /// <summary>
        /// 移除同一个数据集中的所有图层
        /// </summary>
        /// <param name="dataset"></param>
        /// <returns></returns>
        public int RemoveByDataset(SuperMap.Data.Dataset dataset)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            }
            int retCount = 0;

            // Walks backwards so that removing index i does not shift the indices still to be
            // visited. Only top-level layers are compared, and layers inside groups are not
            // searched.
            for(int i = m_layers.Count - 1; i >= 0; i--)
            {
                if (m_layers[i].Dataset == dataset)
                {
                    // Each removal can be cancelled by a LayerRemoving handler and only successes
                    // are counted. With A(ds1), B(ds2), C(ds1), indices 2 and then 0 are removed
                    // and 2 is returned.
                    if (Remove(i))
                    {
                        retCount++;
                    }
                }
            }
            return retCount;
        }

		/// <summary>
		///<para>Description: 返回第一个数据集匹配的图层.若找不到，则返回空。</para>
		/// </summary>
        public Layer FindLayer(SuperMap.Data.Dataset dataset)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException("Layers", RS.GetString(RS.HasDisposed));
            }
            Layer layer = null;

            // The same backward, recursive search as FindLayerInGroup, applied to the top-level
            // list. A match at a higher index is found before one at a lower index, and null is
            // returned when none matches.
            for (int i = m_layers.Count - 1; i >= 0; i--)
            {
                if (layer != null)
                {
                    break;
                }
                if (m_layers[i] is LayerGroup)
                {
                    layer = FindLayerInGroup(m_layers[i] as LayerGroup, dataset);
                }
                else
                {
                    if (m_layers[i].Dataset == dataset)
                    {
                        layer = m_layers[i];
                        break;
                    }
                }
            }
            return layer;
        }

		/// <summary>
		///<para>Description: 根据指定的图层名称返回图层，如果没有发现返回空</para>
		/// </summary>
        public Layer FindLayer(String layerName)
        {
            String tmp = null;
            tmp = String.Empty;
            // Any value the two-argument overload writes into the ref string is discarded.
            return FindLayer(layerName, ref tmp);     
        }

		/// <summary> 	
		///<para>Description: 创建图层时需要指定图层的类型，该属性在编辑时必须设置 Map.Layers.Add(dataset,...)</para>
		///<para>非专业开发人员不推荐使用。</para>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public int ExtensionTypeWhenCreateLayer
        {
            get
            {
                // The value passes straight to and from the native collection. Per the property's
                // remarks it matters when Add creates a layer.
                return UGCModule.UGC_LayersGetExtensionTypeWhenCreateLayer((UGLayers*)m_map.ugcHandle);
            }

            set
            {
                UGCModule.UGC_LayersSetExtensionTypeWhenCreateLayer((UGLayers*)m_map.ugcHandle, value);        
            }
        }

		/// <summary>
		///<para>Description: 添加一个缓存图层到图层的引用.当相应的参数进行了改变时</para>
		///<para>用于刷新图层列表，触发图层列表改变事件.</para>
		/// </summary>
        /// <param name="server">服务端地址</param>
        /// <param name="database">数据库名称</param>
        /// <param name="name">数据集名称</param>
        /// <param name="addToHead">是否将待加入的图层放在最上层</param>
        /// <returns></returns>
        public LayerCache AddCache(string server, string database, string name, 
            bool addToHead)
        {
            string strRegex = "";
            // Both trailing arguments receive the same empty string.
            return AddCache(server, database, name, addToHead, strRegex, strRegex);        
        }

        /// <summary>
        /// Adds the chart layer of a chart dataset group (part 004's chart commands call it). The native
        /// chart layer has no stand-in here, so no layer is made: null is returned and the map is unchanged.
        /// </summary>
        public LayerChart AddChart(SuperMap.Data.DatasetGroup datasetGroup, bool addToHead)
        {
            if (datasetGroup == null)
            {
                // A null group throws before anything else runs.
                throw new ArgumentNullException("datasetGroup", RS.GetString(RS.ArgumentIsNull));
            }
            return null;
        }

        /// <summary>
        ///<para>Description: 添加热力图图层到图层集合的最前，返回图层对象。</para>
        ///<para>Remarks：</para>
		///<para>若将其他图幅数据集中的图层添加到当前图层集合，则在此之后需要调用 ReSetItemsList 方法将图幅图层集合中的图层添加到当前图层集合中。</para>
        /// </summary>
        /// <param name="recordset">数据集记录集</param>
        /// <param name="kernelRadius">核半径</param>
        /// <returns></returns>
        public LayerHeatmap AddHeatmap(SuperMap.Data.Recordset recordset, int kernelRadius)
        {
            Color minColor = Color.Blue;
            Color maxColor = Color.Red; 
            // The default ramp runs from blue at the low end to red at the high end. The
            // four-argument overload takes the maximum color before the minimum.
            return AddHeatmap(recordset, kernelRadius, maxColor, minColor);
        }

        /// <summary>
        ///<para>Description: 添加热力图图层到图层集合的最前，返回图层对象。</para>
        ///<para>若将其他图幅数据集中的图层添加到当前图层集合，则在此之后需要调用 ReSetItemsList 方法将图幅图层集合中的图层添加到当前图层集合中。</para>
        ///<para>Remarks：</para>
		///<para>图像数据集不宜添加动态图层。</para>
        /// </summary>
        /// <param name="dataset">数据集</param>
        /// <param name="kernelRadius">核半径</param>
        /// <returns></returns>
        public LayerHeatmap AddHeatmap(SuperMap.Data.Dataset dataset, int kernelRadius)
        {
            Color minColor = Color.Blue;
            Color maxColor = Color.Red;
            // Same defaults as the recordset overload, with the maximum color again passed before
            // the minimum.
            return AddHeatmap(dataset, kernelRadius, maxColor, minColor);
        }


        /// <summary>
        ///<para>Description: 添加网格聚合图图层到图层集合的最前，返回图层对象。</para>
        ///<para>Remarks：</para>
		///<para>若将其他图幅数据集中的图层添加到当前图层集合，则在此之后需要调用 ReSetItemsList 方法将图幅图层集合中的图层添加到当前图层集合中。</para>
        /// </summary>
        /// <param name="recordset">数据集记录集</param>
        /// <returns></returns>
        public LayerGridAggregation AddGridAggregation(SuperMap.Data.Recordset recordset)
        {
            //初始化颜色
            Color FinalBackgroundColor = Color.FromArgb(200, 255, 0, 0);
            // The grid lines are cyan at alpha 150 and the background above is red at alpha 200,
            // both on the 0 to 255 FromArgb scale.
            Color GridLineColor = Color.FromArgb(150, 0, 255, 255);

            //通过接口创建网格聚合图图层
            return AddGridAggregation(recordset, FinalBackgroundColor, GridLineColor);
        }

        /// <summary>
        ///<para>Description: 添加网格聚合图图层到图层集合的最前，返回图层对象。</para>
        ///<para>Remarks：</para>
		///<para>若将其他图幅数据集中的图层添加到当前图层集合，则在此之后需要调用 ReSetItemsList 方法将图幅图层集合中的图层添加到当前图层集合中。</para>
        ///<para>图像数据集不宜添加动态图层。</para>
        /// </summary>
        /// <param name="dataset">数据集</param>
        /// <returns></returns>
        public LayerGridAggregation AddGridAggregation(SuperMap.Data.Dataset dataset)
        {
            //初始化颜色
            Color FinalBackgroundColor = Color.FromArgb(200, 255, 0, 0);
            // Same default colors as the recordset overload.
            Color GridLineColor = Color.FromArgb(150, 0, 255, 255);

            //通过接口创建网格聚合图图层
            return AddGridAggregation(dataset, FinalBackgroundColor, GridLineColor);

        }

        /// <summary>
        ///  遍历图层的枚举器
        /// </summary>
        internal class LayersEnumerator : IEnumerator
        {
            /// <summary>
            /// Starts at -1, so the first MoveNext moves to index 0. Reading Current before that,
            /// or after MoveNext returns false, throws from the indexer.
            /// </summary>
            private int m_current;

            private Layers m_lys;
            public LayersEnumerator( Layers layers)
            {
                m_current = -1;
                m_lys = layers;
            }
            public virtual bool MoveNext()
            {
                m_current++;
                // Compares against the live Count on each step, so layers added or removed during
                // a foreach change how far it runs instead of being rejected.
                return m_current < m_lys.Count;

            }

            public virtual void Reset()
            {
                // Returning to -1 means the next MoveNext starts again at the first layer.
                m_current = -1;
            }

            public virtual object Current
            {
                get
                {
                    // Goes through the Layers indexer, so each read also runs its disposal check.
                    return m_lys[m_current];
                }
            }
        }
    }

}
