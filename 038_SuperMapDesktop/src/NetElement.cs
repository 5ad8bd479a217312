/*
 * Base class for the nodes and edges of a network analysis, linked into a tree through Parent and
 * NetElements. An element's geometry is not held in memory: it lives as a record in a temporary
 * dataset that the NetInstance returns for the parent's ElementType, and ID is that record's ID,
 * -1 while no record exists. Reading Geometry seeks the record by ID, while setting it either
 * overwrites the record or appends a new one, with attribute fields chosen by ElementType. Setting
 * Caption rewrites the text part stored in that record and notifies the NetInstance. Parent must
 * therefore be assigned before any geometry or caption work.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;
using System.Drawing;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	///网络分析中的节点与弧段的基类
	/// </summary>
	internal class NetElement : IDisposable
	{
		#region 成员属性
		/// <summary>
		/// ID of this element's record in the temporary dataset; -1 means no record has been
		/// written yet.
		/// </summary>
		private int m_id;

		/// <summary>
		/// Gets or sets the id.
		/// </summary>
		/// <value>
		/// The id.
		/// </value>
		public int ID
		{
			get
			{
				return m_id;
			}
			set
			{
				m_id = value;
			}
		}


		/// <summary>
		/// Gets or sets the caption.
		/// </summary>
		/// <value>The caption.</value>
		public string Caption
		{
			get
			{
				return m_caption;
			}
			set
			{
				m_caption = value;
				// The label stored in the dataset is updated before the NetInstance is told the
				// caption changed.
				this.UpdateMarkCaption(value);
				this.m_netInstance.OnElementCaptionChanged(this);
			}
		}

		/// <summary>
		/// 元素名称
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{
			get
			{
				return m_name;
			}
		}


        /// <summary>
        /// 源数据ID对应的记录的权值属性值,多个权值时为多个属性值的加权和 
        /// </summary>
        public double Cost
        {
            get
            {
                return m_cost;
            }
            set
            {
                m_cost = value;
            }
        }



		/// <summary>
		/// Gets or sets the type of the element.
		/// </summary>
		/// <value>The type of the element.</value>
		public ElementType ElementType
		{
			get
			{
				return m_elementType;
			}
			set
			{
				m_elementType = value;
			}
		}

		/// <summary>
		/// Gets or sets the geometry.
		/// </summary>
		/// <value>The geometry.</value>
		public Geometry Geometry
		{
			get
			{
				Geometry geo = null;
				// A negative ID means there is no record, so null is returned without touching the
				// dataset; null also comes back when the dataset is missing or the ID is not
				// found.
				if (this.ID >= 0)
				{
					// The dataset is chosen by the parent's type, so Parent must be set whenever
					// ID is zero or more.
					DatasetVector dv = this.m_netInstance.GetTempDataset(this.Parent.ElementType);
					Recordset recordset = null;
					if (dv != null)
					{
						// A static cursor is enough here because the record is only read.
						recordset = dv.GetRecordset(false, CursorType.Static);
						if (recordset != null)
						{
							if (recordset.SeekID(this.ID))
							{
								geo = recordset.GetGeometry();
							}
							CommonToolkit.ReleaseRecordset(ref recordset);
						}
					}
				}
				return geo;
			}
			set
			{
				try
				{
					DatasetVector dv = null;
					Recordset recordset = null;
					dv = this.m_netInstance.GetTempDataset(this.Parent.ElementType);
					if (dv == null)
					{
						// The warning is only logged; with dv null the code falls through to the
						// final else branch below, which resets the ID to -1.
						Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_TempDataDeleteWarning);
					}
					if (value != null && this.m_netInstance != null && dv != null )
					{
						recordset = dv.GetRecordset(false, CursorType.Dynamic);
						if (this.ID >= 0)
						{
							// Existing record: only its geometry is replaced, and its attribute
							// fields stay as they were.
							recordset.SeekID(this.ID);
							recordset.Edit();
							recordset.SetGeometry(value);
							recordset.Update();
						}
						else
						{
							if (this.Parent != null && this.m_netInstance != null)
							{
								Dictionary<string, object> fieldValues = new Dictionary<string, object>();
								switch (this.ElementType)
								{
									case ElementType.BarrierStop:
									case ElementType.BeginEdge:
									case ElementType.BeginStop:
									case ElementType.EndEdge:
									case ElementType.EndStop:
									case ElementType.Edge:
									case ElementType.NodeStop:
									case ElementType.Event:
									case ElementType.MTSPCenter:
									case ElementType.MTSPGoal:
									case ElementType.Service:
									case ElementType.Stop:
									case ElementType.TSPBegin:
									case ElementType.TSPBeginandEnd:
									case ElementType.TSPEnd:
									case ElementType.TSPMiddle:
										// All stop-like types share one field layout: StopID and
										// StopIndex start at 0, the caption becomes the alias and
										// the enum name is stored as Type.
										fieldValues.Add("StopID", 0);
										fieldValues.Add("StopIndex", 0);
										fieldValues.Add("StopAlias", this.Caption);
										fieldValues.Add("Type", this.ElementType.ToString());
										break;
									case ElementType.ServiceCenter:
										fieldValues.Add("CenterID", this.ID);
										fieldValues.Add("CenterName", this.Caption);
										// New service centers get a fixed service distance of 100.
										fieldValues.Add("ServiceDistance", 100);
										fieldValues.Add("Type", this.ElementType.ToString());
										break;
									case ElementType.Center:
										// Center elements must be NetElementCenter instances,
										// since the supply type and maximum weight are read from
										// that subclass.
										NetElementCenter tempElement = this as NetElementCenter;
										fieldValues.Add("CenterID", tempElement.ID);
										fieldValues.Add("CenterType", Convert.ToInt32(tempElement.SupplyCenterType));
										fieldValues.Add("MaxWeight", tempElement.MaxWeight);
										fieldValues.Add("Type", this.ElementType.ToString());
										break;
									case ElementType.ResultPoint:
									case ElementType.ResultRoute:
									case ElementType.ResultRegion:
										fieldValues.Add("ID", this.ID);
										fieldValues.Add("Name", this.Name);
										// Result records start with a cost of 0 and carry the
										// element name.
										fieldValues.Add("Cost", 0);
										fieldValues.Add("Type", this.ElementType.ToString());
										break;
								}

								// The record count before adding is the new record's zero-based
								// position; for example, with 3 existing records Index becomes 3.
								this.m_index = recordset.RecordCount;
								if (recordset.AddNew(value, fieldValues))
								{
									// ID stays -1 if AddNew fails.
									m_id = recordset.GetID();
								}

								// 修正结果弧段的代码 
								if (this.ElementType == ElementType.ResultRoute)
								{
									// The ID field was filled with -1 before the record existed,
									// so result routes get it overwritten with the new record ID.
									recordset.SetFieldValue("ID", m_id);
								}
								recordset.Update();
								// The assigned geometry is disposed once stored, so callers must
								// not use the object they passed in afterwards.
								value.Dispose();
							}
						}
						CommonToolkit.ReleaseRecordset(ref recordset);
					}
					else 
					{
						// A null value, NetInstance or dataset detaches the element: ID returns to
						// -1 and the getter will then return null.
						this.m_id = -1;
					}
				}
				catch (Exception ex)
				{
					// Any failure is logged with its stack trace and swallowed, so the setter
					// never throws to its caller.
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
			}
		}

		/// <summary>
		///获得或设置父节点
		/// </summary>
		/// <value>The parent.</value>
		/// <remarks>
		///  与ChildNodes相结合实现树型结构
		/// </remarks>
		public NetElement Parent
		{
			get
			{
				return this.m_parentElement;
			}
			set
			{
				this.m_parentElement = value;
			}
		}

		/// <summary>
		/// 获得或设置子节点
		/// </summary>
		/// <remarks>
		/// 与Parent相结合实现树型结构
		/// </remarks>
		public NetElementCollection NetElements
		{
			get
			{
				return this.m_childElements;
			}
			set
			{
				this.m_childElements = value;
			}
		}

		/// <summary>
		/// 获得或设置该元素是否为展开状态
		/// </summary>
		/// <value>
		///   <c>true</c> if expaned; otherwise, <c>false</c>.
		/// </value>
		public bool isExpanded
		{
			get
			{
				return this.m_isExpanded;
			}
			set
			{
				this.m_isExpanded = value;
			}
		}

		/// <summary>
		/// 获得或设置是否返回结果集
		/// </summary>
		public bool Visiable
		{
			get
			{
				return this.m_visiable;
			}
			set
			{
				this.m_visiable = value;
			}
		}

		/// <summary>
		/// 获得或设置在TempDataset的索引
		/// </summary>
		/// <value>
		/// The index.
		/// </value>
		public int Index
		{
			get
			{
				return m_index;
			}
			set
			{
				this.m_index = value;
			}
		}

		/// <summary>
		/// Gets or sets the related ID.
		/// </summary>
		/// <value>
		/// The related ID.
		/// </value>
		public int RelatedID
		{
			get
			{
				return m_relatedID;
			}
			set
			{
				// Every negative value is normalised to -1, the no-relation marker; for example,
				// -5 is stored as -1.
				if (value >= 0)
				{
					m_relatedID = value;
				}
				else
				{
					m_relatedID = -1;
				}
			}
		}

		/// <summary>
		/// Gets or sets the type of the related.
		/// </summary>
		/// <value>
		/// The type of the related.
		/// </value>
		public NeededGeometryType RelatedType
		{
			get
			{
				return m_relatedType;
			}
			set
			{
				m_relatedType = value;
			}
		}

		/// <summary>
		/// Gets or sets the color.
		/// </summary>
		/// <value>
		/// The color.
		/// </value>
		public Color Color
		{
			get
			{
				return m_color;
			}
			set
			{
				m_color = value;
			}
		}
		#endregion
		#region 成员变量
		private NetInstance m_netInstance;
		private String m_name;
		private String m_caption;
		private NetElementCollection m_childElements;
		private Boolean m_isExpanded;
		private ElementType m_elementType;
		private Boolean m_visiable;
		private NetElement m_parentElement;
		private int m_relatedID;
		private NeededGeometryType m_relatedType;
		private Color m_color;
		private double m_cost;
		private int  m_index;
		#endregion
		#region 构造函数
		internal NetElement(String name, NetInstance netInstance)
		{
			this.m_name = name;
			// The caption starts out equal to the name, and it is written straight to the field,
			// so no dataset update or notification happens here.
			this.m_caption = name;
			this.m_id = -1;
			this.m_isExpanded = true;
			this.m_netInstance = netInstance;
			// Child elements share this element's NetInstance and so read from the same temporary
			// datasets.
			this.m_childElements = new NetElementCollection(this.m_netInstance);
			this.m_visiable = true;
			this.m_parentElement = null;
			this.m_relatedID = -1;
			this.m_relatedType = NeededGeometryType.All;
			this.m_color = Color.White;

            //默认Cost为0
            this.m_cost = 0;
		}
		#endregion
		#region 成员方法

		/// <summary>
		/// 根据关联字段获取关联的几何对象
		/// </summary>
		public Geometry GetRelateGeometry(string relateField)
		{
			Geometry geo = null;
			try
			{
				if (this.Parent != null)
				{
					DatasetVector relateDataset = m_netInstance.GetTempDataset(this.Parent.ElementType);
					if (relateDataset != null)
					{
						QueryParameter qp = new QueryParameter();
						// The filter compares the given field with RelatedID; for example,
						// relateField "NodeID" and RelatedID 12 produce "NodeID = 12".
						qp.AttributeFilter = relateField + @" = " + m_relatedID;
						Recordset relateResult = relateDataset.Query(qp);
						relateResult.MoveFirst();
						// Only the first matching record is used; with no match, no Parent, no
						// dataset or an exception, null is returned.
						if (relateResult.RecordCount > 0)
						{
							geo = relateResult.GetGeometry();
						}
						CommonToolkit.ReleaseRecordset(ref relateResult);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return geo;
		}

		#endregion

		private void UpdateMarkCaption(string caption)
		{
			try
			{
				DatasetVector datasetvector = null;
				Recordset recordset = null;
				Geometry geo = null;
				Point2D point = Point2D.Empty;
				// Only elements that already have a record can carry a stored label.
				if (this.m_netInstance != null && this.ID >= 0)
				{
					datasetvector = this.m_netInstance.GetTempDataset(this.Parent.ElementType);
					if (datasetvector != null)
					{
						recordset = datasetvector.GetRecordset(false, CursorType.Dynamic);
						if (recordset != null)
						{
							try
							{
								if (recordset.SeekID(this.ID))
								{
									geo = recordset.GetGeometry();
									if (geo is GeoCompound)
									{
										GeoText geoText = null;
										GeoCompound c = (GeoCompound)geo;
										// The text is looked for in the first part of the compound
										// and then in the second; deeper parts are not searched.
										if (c[0] is GeoText)
										{
											geoText = (GeoText)c[0];
										}
										else if (c[1] is GeoText)
										{
											geoText = (GeoText)c[1];
										}
										if (geoText != null)
										{
											// The new caption is placed at the old text's inner
											// point, so the label keeps its position and only its
											// first text part is replaced.
											point = geoText.InnerPoint;
											if (geoText.PartCount > 0)
											{
												geoText.RemovePart(0);
											}
											geoText.AddPart(new TextPart(caption, point));
										}
										// The compound is written back even when it holds no text,
										// while a geometry that is not a compound is left
										// untouched.
										recordset.Edit();
										recordset.SetGeometry(geo);
										recordset.Update();
									}
								}
							}
							finally
							{
								// Both the geometry and the recordset are released here, whether
								// or not the write succeeded.
								CommonToolkit.ReleaseGeometry(ref geo);
								CommonToolkit.ReleaseRecordset(ref recordset);
							}
						}
					}
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		#region IDisposable 成员

		/// <summary>
		/// Releases nothing; the element's record stays in the temporary dataset after disposal.
		/// </summary>
		public void Dispose()
		{
		}

		#endregion
	}
}
