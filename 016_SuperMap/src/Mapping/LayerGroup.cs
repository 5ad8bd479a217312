/*
 * Wraps a native layer group as a managed Layer and mirrors its child layers in a List<Layer> that
 * is filled at construction. Count, the indexer and foreach read only that list, so every change
 * to the children must update both the native group and the list. Moveout does this by making the
 * native move-out call first and touching the list only on success, and it raises removing and
 * removed events on the owning Layers around the change. UnGroup uses Moveout, through
 * MoveBackToParent, to hand each child to the group's parent and then removes the empty group.
 * ClearHandle detaches the children recursively, after which the accessors throw
 * ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using SuperMap.Data;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Mapping
{
    /// <summary>
    ///  图层组类。
    /// </summary>
    /// <seealso cref="SuperMap.Mapping.Layer"/>
    /// <seealso cref="SuperMap.Mapping.Layers"/>
    public partial class LayerGroup:Layer, IEnumerable
    {
        
        /// <summary>
        /// Points at the same native object as the base m_pUGLayer, but keeps the group type for
        /// group-specific native calls; it is null after ClearHandle, and the accessors treat that
        /// as disposed.
        /// </summary>
        protected unsafe UGC.UGLayerGroup* m_pLayerGroup;

        /// <summary>
        /// The base receives null and the pointers are set here, so that a failure in
        /// FillUGOItemList is caught by the finally block. On failure base.Dispose(true) is called
        /// directly, which skips this class's override; that override's CheckIndependence would
        /// throw because m_isDisposable is false.
        /// </summary>
        internal unsafe LayerGroup(UGC.UGLayerGroup* pUGLayerGroup, Layers layers)
            : base((UGC.UGLayer*)null, layers)
        {
            bool isSuccess = false;

            try
            {
                this.m_pLayerGroup = pUGLayerGroup;
                this.m_pUGLayer = (UGC.UGLayer*)pUGLayerGroup;
                // A group built this way cannot be disposed by the caller: Dispose(true) throws
                // InvalidOperationException through CheckIndependence while this flag stays false.
                m_isDisposable = false;

                this.m_layerList = new List<Layer>();
                this.FillUGOItemList();
                isSuccess = true;
            }
            finally
            {
                if (!isSuccess)
                {
                    base.Dispose(true);
                }
            }
        }
        
        ///<summary>
        ///当前图层集对象的个数。

        ///</summary>
        ///<exception cref="System.ObjectDisposedException">该 Layers 已释放。</exception>
        public unsafe int Count
        {
            get
            {
                if (this.m_pLayerGroup == null)
                {
                    throw new ObjectDisposedException("Layer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // Counts the managed mirror, not the native group.
                return m_layerList.Count;
            }
        }

        /// <summary>
        /// 根据索引值返回图层对象。
        /// </summary>
        /// <param name="index">索引值。即要返回的图层对象的索引。</param>
        ///<exception cref="System.ObjectDisposedException">该 Layers 已释放。</exception>
        ///<exception cref="System.ArgumentOutOfRangeException">索引不能为负值。</exception>
        public unsafe Layer this[int index]
        {
            get
            {
                //获取对象的句柄
                if (this.m_pLayerGroup == null)
                {
                    throw new ObjectDisposedException("Layer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // The List indexer throws ArgumentOutOfRangeException for an index below 0 or at
                // or above Count.
                return m_layerList[index];
            }
            
        }

        ///<summary>
        ///添加一个新的图层。
        ///</summary>
        ///<param name="layer">要添加的新图层对象。
        ///</param>
        public virtual void Add(Layer layer)
        {
            // Position -1 is passed through unchanged; Insert decides where that places the layer.
            Insert(-1, layer);
        }

        ///<summary>
        ///移除指定索引值处的图层。
        ///</summary>
        ///<exception cref="System.ArgumentOutOfRangeException">指定的索引小于0或大于图层数。</exception>
        ///<param name="index">要移除的图层的索引值。</param>
        public virtual void Remove(int index)
        {
            // Checked here so the error names the index. For example, with 3 layers, index 3
            // throws and index 2 removes the last one through the Layer overload.
            if (index >= 0 && index < m_layerList.Count)
            {
                Layer layer = m_layerList[index];
                Remove(layer);
            }
            else
            {
                throw new System.ArgumentOutOfRangeException("index", index, SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
            }
        }

        /// <overloads>
        /// 解散图层组。
        /// </overloads>
        /// <summary>
        /// 解散图层组,其中的图层随组同时移除。
        /// </summary>
        public virtual unsafe void UnGroup()
        {
            if (this.m_pLayerGroup == null)
            {
                throw new ObjectDisposedException("Layer", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // Stays -1 when the group has neither a parent group nor a Layers owner; this is the
            // position where the children are reinserted.
            int insertIndex = -1;

            if (this.ParentGroup != null)
            {
                insertIndex = this.ParentGroup.IndexOf(this);
            }
            else if (m_layers != null)
            {
                insertIndex = m_layers.IndexOf(this);
            }

            if (Count > 0)
            {
                for (
                    // in ascending order the indices are messed for
                    // a group with more than one child
                    int i = this.Count-1;
                    i >= 0;
                    i--)
                {
                    // Each call removes child i from m_layerList, so walking from the end keeps
                    // the remaining indices valid. Every child is reinserted at the same
                    // insertIndex. If Insert shifts existing entries forward, the children A,B,C
                    // at position 2 go in as C, then B, then A and end at 2,3,4 in their original
                    // order.
                    this.MoveBackToParent(i, insertIndex);
                }
            }

            // Only the now-empty group is removed here; the parent group is checked first, then a
            // snapshot parent, then the top-level Layers.
            if (this.ParentGroup != null)
            {
                this.ParentGroup.Remove(this);
            }
            else if (this.ParentSnapshot != null)
            {
                this.ParentSnapshot.Remove(this);
            }
            else
            {
                if (m_layers != null)
                {
                    m_layers.Remove(this);
                }
            }
        }

        ///<summary>
        /// 使用foreach时，为了能遍历到数据，需要返回一个枚举数。

        ///</summary>
        ///<returns>用于遍历当前组图层中图层的枚举数。
        ///</returns>
        public virtual IEnumerator GetEnumerator()
        {
            // Enumerates the managed list directly, so adding or removing children during a
            // foreach makes the List enumerator throw InvalidOperationException.
            return ((IEnumerable)this.m_layerList).GetEnumerator();
        }

        /// <summary>
        /// 使用该方法可以把作为当前组图层中的某个子图层。
        /// </summary>
        /// <remarks>该方法只是将图层从组图层中脱离出来，而该图层的内存并不会被释放。如果您想彻底删除一个图层。请使用 <see cref="SuperMap.Mapping.LayerGroup.Remove"/> 方法。</remarks>
        /// <exception cref="System.ObjectDisposedException">该对象已被释放。</exception>
        /// <param name="layer">需要被移动出的被组图层对象。</param>
        /// <seealso cref="SuperMap.Mapping.LayerGroup.Remove"/>
        internal unsafe void Moveout(Layer layer, [MarshalAs(UnmanagedType.U1)] bool deleteLayer)
        {
            // A layer that is not in this group is ignored, with no event and no error.
            int nIndex = m_layerList.IndexOf(layer);

            if (nIndex >= 0)
            {
                LayerRemovingEventArgs layersEventArgs;

                // Read before any native call, so the events still have the name after the layer's
                // handle is cleared.
                string layerName = layer.Name;
                if (m_layers != null)
                {
                    layersEventArgs = new LayerRemovingEventArgs(layer, layerName, nIndex, false);
                    m_layers.OnLayerRemoving(layersEventArgs);

                    // A cancelled removal returns before any native or managed change.
                    if (layersEventArgs.Cancel)
                    {
                        return;
                    }
                }

                if (deleteLayer)
                {
                    // Nonzero means the native layer was moved out and deleted, so the wrapper's
                    // handle is cleared and no longer points at the freed object. On zero nothing
                    // changes and no removed event is raised.
                    if (UGC.UGRenderManager.smLayerGroupMoveoutAndDeleteLayer(m_pLayerGroup, layer.ugcHandle) != 0)
                    {
                        layer.ClearHandle();
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    if (UGC.UGRenderManager.smLayerGroupMoveoutLayer(m_pLayerGroup, layer.ugcHandle) == 0)
                    {
                        return;
                    }
                }

                // The list is updated only after the native call succeeds, which keeps Count in
                // step with the native group.
                m_layerList.Remove(layer);

                layer.SetParentGroup(null);
                layer.SetParentSnapshot(null);

                // LayerSnapshot derives from LayerGroup, so a snapshot sets both flags.
                bool isLayerGroup = (layer as LayerGroup != null);
                bool isLayerSnapshot = (layer as LayerSnapshot != null);

                if (m_layers != null)
                {
                    LayerRemovedEventArgs removedArgs =
                        new LayerRemovedEventArgs(
                            layer, layerName, nIndex, this, isLayerGroup, null, isLayerSnapshot);
                    // nIndex is the position the layer held before it was removed.
                    m_layers.OnLayerRemoved(removedArgs);
                }
            }
        }
        
        /// <summary>
        /// 将指定图层移回指定图层组。
        /// </summary>
        /// <param name="indexOfGroup">图层集合中的位置。</param>
        /// <param name="indexOfParent">将图层移回所到的图层组。</param>
        internal void MoveBackToParent(int indexOfGroup, int indexOfParent)
        {
            // precondition: the group has layer(s)

            Layer layer = m_layerList[indexOfGroup];

            // move layer out of group
            this.Moveout(layer, false);

            // put the layer back to the parent
            if (this.ParentGroup != null)
            {
                // Moveout was called with false, so the native layer still exists and can be
                // reinserted here; indexOfParent comes from UnGroup and may be -1.
                this.ParentGroup.Insert(indexOfParent, layer);
            }
            else if (m_layers != null)
            {
                m_layers.MoveBackLayerFromGroup(indexOfParent, layer);
            }
        }

        internal unsafe UGC.UGLayerGroup* ugcHandle
        {
            get
            {
                return m_pLayerGroup;
            }
        }
        /// <summary>
        /// Clears the base handle and this group's pointer. Each child's ClearHandle then clears
        /// nested wrappers recursively before the list is emptied. Afterwards Count, the indexer
        /// and UnGroup throw ObjectDisposedException.
        /// </summary>
        internal override unsafe void ClearHandle()
        {
            base.ClearHandle();

            this.m_pLayerGroup = null;

            if (m_layerList != null && m_layerList.Count > 0)
            {
                foreach (Layer layer in m_layerList)
                {
                    layer.ClearHandle();
                }
                m_layerList.Clear();
            }
        }

        internal static unsafe LayerGroup CreateUGCManagedIntance(UGC.UGLayerGroup* pUGLayerGroup, Layers layers)
        {
            return new LayerGroup(pUGLayerGroup, layers);
        }
        
        /// 释放与当前 LayerGroup 对象关联的所有资源。
        [HandleProcessCorruptedStateExceptions] 
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // If this throws, the finally block still runs base.Dispose(true) before the
                    // exception leaves Dispose.
                    CheckIndependence();
                }
                finally
                {                    
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    // The finalizer path releases the native memory without the ownership check.
                    CppDispose();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private void CheckIndependence()
        {
            if (m_isDisposable == false)
            {
                // Thrown while m_isDisposable is false, which is how the internal constructor
                // leaves it.
                throw new InvalidOperationException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.CannotDispose));
            }
            else
            {
                CppDispose();
            }
        }

       
        /// <summary>
        /// Managed mirror of the group's children. Count, the indexer and the enumerator read only
        /// this list, and Moveout removes entries from it after the native call succeeds.
        /// </summary>
        protected List<Layer> m_layerList;
    }
}
