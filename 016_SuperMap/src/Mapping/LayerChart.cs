/*
 * Exposes a native chart layer as a Layer and keeps managed lists of its sub layers and
 * selections. Sub layers are found by index, by name through IndexOf, or by dataset, all by
 * scanning m_listSubLayer without calling the engine. Members that call the engine or hand out the
 * group or selections throw ObjectDisposedException once m_pUGChartLayer is null. ClearHandle
 * releases the selections, selected infos and clip region and then drops them.
 */
using System;
using System.Text;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Mapping
{
	/// <summary>
	/// LayerChart类，表示专题图图层。
	/// </summary>
	public class LayerChart : Layer
	{
		private unsafe UGC.UGChartLayer* m_pUGChartLayer = null;

		private DatasetGroup   m_datasetGroup = null;
		private List<Selection> m_listSelection = new List<Selection>();
		private GeoRegion m_textClipRegion = null;
		private ChartObjectInfo[] m_selectedInfos = null;
		private List<LayerChartSub> m_listSubLayer = new List<LayerChartSub>();

		internal unsafe UGC.UGChartLayer* ugcHandle
		{
			get
			{
				return m_pUGChartLayer ;
			}
		}		

        /// <summary>
        /// Asks the engine to delete the sub layer bound to dataset. A nonzero result counts as
        /// success and also drops the first Selection whose Dataset is that dataset. A null dataset
        /// returns false without calling the engine, but a disposed layer throws before that test.
        /// </summary>
        internal unsafe bool  DeleteSubLayer(Dataset dataset)
        {
            if (m_pUGChartLayer == null)
            {
                throw new ObjectDisposedException("LayerChart", RS.GetString(RS.HasDisposed));
            }

            if(dataset!=null)
            {
                if (UGC.UGLayerChart.DeleteSubLayer(m_pUGChartLayer, (UGC.UGDataset*)dataset.ugcHandle)!=0)
                {
                    if (this.m_listSelection != null)
                    {
                        for (int i = 0; i < this.m_listSelection.Count; i++)
                        {
                            if(dataset==this.m_listSelection[i].Dataset )
                            {
                                this.m_listSelection.RemoveAt(i);
                                // Stopping here removes only one Selection per dataset; continuing
                                // after RemoveAt would also skip the entry that shifted into slot
                                // i.
                                break;
                            }                            
                        }                        
                    }

                    return true;
                }
            }

            return false;           
        }


		/// <summary>
		/// Runs the base cleanup first, then calls ClearHandle on every selection, every selected
		/// info and the clip region before nulling them. Afterwards Selections returns null and
		/// DeleteSubLayer skips its selection scan.
		/// </summary>
		internal override void ClearHandle()
		{
			base.ClearHandle();
			if (this.m_listSelection != null)
			{
				for (int i = 0; i < this.m_listSelection.Count; i++)
				{
					this.m_listSelection[i].ClearHandle();
				}
				this.m_listSelection = null;
			}
			if (this.m_selectedInfos != null)
			{
				for (int i = 0; i < this.m_selectedInfos.Length; i++)
				{
					this.m_selectedInfos[i].ClearHandle();
				}
				this.m_selectedInfos = null;
			}
			if (this.m_textClipRegion != null)
			{
				this.m_textClipRegion.ClearHandle();
				this.m_textClipRegion = null;
			}
		}

        #region 该图层是否允许被选择，是否显示，是否可编辑的属性(子图层增加，删除的时候进行处理)的变化响应事件
        /// <summary>
        /// Each raiser copies the event delegate into a local before testing it, so a handler
        /// removed between the null test and the call cannot cause a NullReferenceException.
        /// </summary>
        internal void OnLayerSelectableChanged(LayerSelectableChangedEventArgs args)
        {
            LayerSelectableChangedEventHandler handler = LayerSelectableChanged;

            if (handler != null)
            {
                handler(this, args);
            }
        }

        internal void OnLayerEditableChanged(LayerEditableChangedEventArgs args)
        {
            LayerEditableChangedEventHandler handler = LayerEditableChanged;

            if (handler != null)
            {
                handler(this, args);
            }
        }

        internal void OnLayerVisibleChanged(LayerVisibleChangedEventArgs args)
        {
            LayerVisibleChangedEventHandler handler = LayerVisibleChanged;

            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// [维护接口] 触发图层可选性改变事件。
        /// </summary>
        public event LayerSelectableChangedEventHandler LayerSelectableChanged;

        /// <summary>
        /// [维护接口] 触发图层可编辑性改变事件。当图层可编辑性（<see cref="IsEditable"/>）改变时触发。
        /// </summary>
        public event LayerEditableChangedEventHandler LayerEditableChanged;

        /// <summary>
        /// [维护接口] 触发图层可见性改变事件。
        /// </summary>
        public event LayerVisibleChangedEventHandler LayerVisibleChanged;
        #endregion

		/// <summary>
		/// [维护接口] 图层群组信息。
		/// </summary>
		public unsafe DatasetGroup DatasetGroup
		{
			get
			{
				if (m_pUGChartLayer == null)
				{
					throw new ObjectDisposedException("LayerChart", RS.GetString(RS.HasDisposed));
				}

				return m_datasetGroup;
			}
		}

		/// <summary>
		/// [维护接口] 目标对象集合。
		/// </summary>
		public unsafe Selection[] Selections
		{
			get
			{
				if (m_pUGChartLayer == null)
				{
                    throw new ObjectDisposedException("LayerChart", RS.GetString(RS.HasDisposed));
				}

				if (this.m_listSelection == null)
				{
					return null;
				}
				else
				{
					// ToArray hands out a copy, so callers changing the array leave
					// m_listSelection untouched.
					return this.m_listSelection.ToArray();
				}
			}
		}

        /// <summary>
        /// [维护接口] 设置专题图属性更新标记。
        /// </summary>
        public unsafe void SetAttributeModifiedFlag()
        {
            // The pointer is read once into a local, and that same local is both tested and
            // passed, so the check and the call always see one value.
            UGC.UGChartLayer* pUGChartLayer = m_pUGChartLayer;
            if (pUGChartLayer == null)
            {
                throw new ObjectDisposedException("LayerChart", RS.GetString(RS.HasDisposed));
            }

            UGC.UGLayerChart.SetAttributeModifiedFlag(pUGChartLayer, 1);                      
        }

		/// <summary>
		/// [维护接口] 在专题图图层中高亮显示指定的对象。
		/// </summary>
		/// <param name="featureID">要高亮显示的ID。</param>
		/// <param name="recordsetID">要高亮显示的对象记录集ID。</param>
		/// <param name="isMoveToCenter">指定是否将具有指定 ID 的对象移动到显示中心。</param>
		public unsafe void HighlightObject(long featureID, int recordsetID, bool isMoveToCenter)
		{
			UGC.UGChartLayer* pUGChartLayer = m_pUGChartLayer;
			if (pUGChartLayer == null)
			{
                throw new ObjectDisposedException("LayerChart", RS.GetString(RS.HasDisposed));
			}

			// Only the low 32 bits of featureID reach the engine, so 4294967297 arrives as 1; the
			// bool goes across as 1 or 0.
			UGC.UGLayerChart.HighlightObject(pUGChartLayer, (uint)featureID, recordsetID, isMoveToCenter ? 1 : 0);

			// Moving the object to the centre changes the view, so the whole map is refreshed;
			// otherwise only the tracking layer is redrawn.
			if (isMoveToCenter)
			{
				this.m_layers.BelongToMap.Refresh();
			}
			else
			{
				this.m_layers.BelongToMap.RefreshTrackingLayer();
			}
		}

		/// <summary>
		/// 返回具有相应索引名的子图层的索引。
		/// </summary>
		/// <remarks>
		/// 如果没有相应索引的子图层，则返回 -1。根据数据集名获取子图层的索引，
		/// 因为可能多个数据集名一样，比如同名的两个数据集，所以建议使用 <see cref="SuperMap.Mapping.LayerChart.IndexOf(String)"/> 获取索引。
		/// </remarks>
		/// <param name="name">要获得索引的子图层图层名。</param>
		/// <returns>返回具有相应名称的子图层的索引。索引值为 -1 表示没有相应名称的图层。</returns>
		public int IndexOf(string name)
		{
			// Linear scan that returns the first match, so with duplicate names the lower index
			// wins; null entries are skipped. string.CompareTo is culture-sensitive and
			// case-sensitive, and no name compares equal to null, so IndexOf(null) gives -1.
			for (int i = 0; i < m_listSubLayer.Count; i++)
			{
				if (m_listSubLayer[i] != null && m_listSubLayer[i].Name.CompareTo(name) == 0)
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// 返回专题图图层子图层的个数。
		/// </summary>
		public int Count
		{
			get
			{
				return m_listSubLayer.Count;
			}
		}

		/// <summary>
		/// 通过数据集获取专题图图层子图层。
		/// </summary>
		public Layer this[Dataset dataset]
		{
			get
			{
				Layer myLayer = null;

				// Returns the first non-null sub layer whose Dataset equals the argument, or null
				// when none does.
				for (int i = 0; i < m_listSubLayer.Count; i++)
				{
					if (m_listSubLayer[i] != null && m_listSubLayer[i].Dataset == dataset)
					{
						return m_listSubLayer[i];
					}
				}

				return myLayer;
			}
		}

		/// <summary>
		/// 获取专题图图层子图层。
		/// </summary>
		/// <remarks>
		/// 返回制定索引位置的图层。如果指定的索引不存在则返回 null。
		/// </remarks>
		/// <param name="index">要获取的子图层的索引。</param>
		/// <returns>返回具有相应索引的子图层。如果不存在相应索引的图层则返回 null。</returns>
		public Layer this[int index]
		{
			get
			{
				Layer tempLayer = null;

				// Out-of-range indexes such as -1 or Count yield null instead of throwing.
				if (index >= 0 && index < m_listSubLayer.Count)
				{
					tempLayer = m_listSubLayer[index];
				}

				return tempLayer;
			}
		}

		/// <summary>
		/// 根据图层名获取专题图图层子图层。
		/// </summary>
		/// <remarks>
		/// 如果不存在指定名称的图层，则返回 null。
		/// </remarks>
		/// <param name="name">要获得的图层的名称。</param>
		/// <returns>返回具有指定名称的子图层。如果没有相应名称的图层则返回null。</returns>
		public Layer this[string name]
		{
			get
			{
				// IndexOf skips null entries and returns -1 on no match, so a found index always
				// yields a non-null layer here.
				int index = IndexOf(name);
				Layer myLayer = null;

				if (index != -1)
				{
					myLayer = this[index];
				}

				return myLayer;

			}
		}
		// The chart objects selected on the layer; selecting on charts needs the engine, so none are.
		public ChartObjectInfo[] SelectionInfos { get { return new ChartObjectInfo[0]; } }
		public void ClearSelections() { }
	}
}
