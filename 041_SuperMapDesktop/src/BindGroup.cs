/*
 * Holds the state of one bind group of map, scene, attribute table and super tabular windows, and
 * manages who belongs to it. Add places a form in the list for its type, ignores duplicates and
 * subscribes the handlers that keep the group in sync. Remove unsubscribes them, disposes the
 * form's cached cursor, dissolves a group left with one window and removes an empty group from the
 * main form's BindGroupManager. The remaining fields are read by the handlers: the bind dataset
 * and field settings decide how tables match layer objects, and the cursor styles are built lazily
 * on first use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	/// <summary>
	/// <p>绑定组的对象,定义了绑定组中的公共的常量,属性和方法</p>
	/// </summary>
	internal partial class BindGroup : IBindGroup
	{
		/// <summary>
		/// Sphere radius used by the altitude and view-size conversions; the altitudes they produce
		/// are in the same unit.
		/// </summary>
		private static double EarthRadius = 6378137;

		/// <summary>
		/// 三维坐标系与二维坐标系转化时的默认的参数对象
		/// </summary>
		private static readonly CoordSysTransParameter CoordSysTransParameter = new CoordSysTransParameter();

		/// <summary>
		/// 三维窗口和二维窗口中的游标进行同步时存储图形和图层的临时图层
		/// </summary>
		private static readonly string TrackingLayerCursorTag = "bindGroupCursor";

		/// <summary>
		/// 种定义的绑定组包含的对象
		/// <!-- 暂定为List类型，以便于对于绑定组统一增删，有更好的类型再修改 注：绝对不能为 Dictionary类型，可能添加相同的Form -->
		/// </summary>
		private List<IFormMap> m_formMaplist;


		/// <summary>
		/// Each window type has its own list. Count adds up all four, while AutoRemoveLastForm
		/// counts only maps, scenes and tabulars.
		/// </summary>
		private List<IFormScene> m_formSceneList;
		private List<IFormTabular> m_formTabularList;
		private List<IFormSuperTabular> m_formSuperTabularList;
		// Forms add over ,用于元素化的管理IForm元素
		
		/// <summary>
		/// 存储当前的绑定组可操作的二维地图的游标对象的字典
		/// 二维窗口和对应窗口的游标
		/// </summary>
		private SuperMapDictionary<IFormMap, GeoPoint> m_formMapCursorGeoPoints;
		
		/// <summary>
		/// 当前绑定组可操作的三维地图的字典
		/// 三维窗口和对应窗口的游标
		/// </summary>
		private SuperMapDictionary<IFormScene, GeoPoint3D> m_formSceneCursorGeoPoint3Ds;



		/// <summary>
		/// 绑定组的名称
		/// </summary>
		private string m_name;
		internal string Name { get { return m_name; } set { m_name = value; } }
		
		/// <summary>
		/// 绑定组中绑定组图片显示的时候存储字体的属性
		/// 保证每个绑定窗口显示的为相同大小和位置的字体
		/// </summary>
		private Font m_font;
		/// <summary>
		/// Font is write-only; the group only stores it.
		/// </summary>
		internal Font Font { set { m_font = value; } }

		/// <summary>
		/// 绑定组中绑定组出窗口中显示的图片
		/// </summary>
		private Image m_image;
		internal Image Image
		{
			get { return m_image; }
			set
			{
				// Setting Image also replaces the picture in every group picture box already
				// created, so all bound windows show the same image.
				m_image = value;
				if (m_pictureBoxList != null)
				{
					foreach (PictureBox pictureBox in m_pictureBoxList)
					{
						pictureBox.Image = m_image;
					}
				}
			}
		}
		
		/// <summary>
		/// 存储绑定组中操作每个窗口的PictureBox的集合
		/// </summary>
		private List<PictureBox> m_pictureBoxList;

		/// <summary>
		/// 绑定组参数,控制绑定组的二维地图是否在属性表发生变化的时候进行地图的刷新
		/// </summary>
		private bool m_instantRefreshMap;
		/// <summary>
		/// Read by the field-value handlers: when it is false, maps are not redrawn after a table
		/// edit.
		/// </summary>
		internal bool InstantRefreshMap { get { return m_instantRefreshMap; } set { m_instantRefreshMap = value; } }

		/// <summary>
		/// 存储三维球视野发生变化之前的视野
		/// </summary>
		private Camera m_beforeCamera;

		/// <summary>
		/// 坐标转换时使用的临时点集
		/// </summary>
		private Point2Ds m_translatePoints;

		/// <summary>
		/// 指定绑定组参与到二维绑定组的全局属性
		/// </summary>
		internal IFormMap[] FormMaps { get { return this.m_formMaplist.ToArray(); } }

		/// <summary>
		/// 指定绑定组参与到三维绑定组的全局属性
		/// </summary>
		internal IFormScene[] FormScenes { get { return this.m_formSceneList.ToArray(); } }


		/// <summary>
		/// The Form* properties return new arrays from ToArray, so callers cannot change the
		/// group's lists through them.
		/// </summary>
		internal IFormTabular[] FormTabulars { get { return this.m_formTabularList.ToArray(); } }

		internal IFormSuperTabular[] FormSuperTabulars { get { return this.m_formSuperTabularList.ToArray(); } }
		//IForm add end ,为了管理不同的元素，如果统一使用forms也将包含菜单条甚至别的元素，所以需要区分开来

		/// <summary>
		/// 当绑定窗口中由绑定机制时,指定使用哪个二维窗口中的对象集中的属性字段
		/// 注意：此属性只在做属性表的同步高亮,二维窗口地图的自动刷新以及二维窗口的自动定位的时候起作用
		/// </summary>
		private Dataset m_layerBindDataset;
		/// <summary>
		/// LayerBindDataset, TabularBindDataset and the two field names act together. Binding is
		/// used only when all four are set and both fields exist in their datasets, as tested in
		/// the selection handlers and SetTabularSelection.
		/// </summary>
		internal Dataset LayerBindDataset { get { return m_layerBindDataset; } set { m_layerBindDataset = value; } }

		/// <summary>
		/// 当绑定窗口中由绑定机制时,指定属性表的对象集中的属性字段
		/// 注意：此属性只在做属性表的同步高亮,二维窗口地图的自动刷新以及二维窗口的自动定位的时候起作用
		/// </summary>
		private Dataset m_tabularBindDataset;
		internal Dataset TabularBindDataset { get { return m_tabularBindDataset; } set { m_tabularBindDataset = value; } }

		/// <summary>
		/// 当绑定窗口中由绑定机制时,指定使用二维窗口中数据集的属性字段,这里属性的类型指定的二维窗口中对象集的属性类型
		/// 注意：此属性只在做属性表的同步高亮,二维窗口地图的自动刷新以及二维窗口的自动定位的时候起作用
		/// </summary>
		private string m_layerBindFieldName;
		internal string LayerBindFieldName { get { return m_layerBindFieldName; } set { m_layerBindFieldName = value; } }

		/// <summary>
		/// 当绑定窗口中由绑定机制时,指定使用属性表中中数据集的属性字段,这里属性的类型指定的属性表对象集的属性类型
		/// 注意：此属性只在做属性表的同步高亮,二维窗口地图的自动刷新以及二维窗口的自动定位的时候起作用
		/// </summary>
		private string m_tabularBindFieldName;
		internal string TabularBindFieldName { get { return m_tabularBindFieldName; } set { m_tabularBindFieldName = value; } }

		private GeoStyle m_mapCursorStyle;
		/// <summary>
		/// 二维游标的GeoStyle
		/// </summary>
		internal GeoStyle MapCursorStyle
		{
			get
			{
				// Built once on first read: a cross marker made of a horizontal line from (-1,0)
				// to (1,0) and a vertical one from (0,1) to (0,-1), with a marker size of 8 by 8.
				if (m_mapCursorStyle == null)
				{
					SuperMap.Data.SymbolMarker symbolMarker = new SuperMap.Data.SymbolMarker();

					#region 加载绘制的marker

					List<GeoLine> geoLines = new List<GeoLine>();

					Point2Ds ps = new Point2Ds();
					Point2D p1 = new Point2D(-1, 0);
					Point2D p2 = new Point2D(1, 0);

					ps.Add(p1);
					ps.Add(p2);
					geoLines.Add(new GeoLine(ps));

					// ps is cleared and refilled to make the second, vertical line.
					ps.Clear();
					p1 = new Point2D(0, 1);
					p2 = new Point2D(0, -1);
					ps.Add(p1);
					ps.Add(p2);
					geoLines.Add(new GeoLine(ps));

					// 组合空间对象
					GeoCompound geoCompound = new GeoCompound();

					//设置颜色和线性样式
					for (int i = 0; i < geoLines.Count; i++)
					{
						GeoStyle geoStyle = new GeoStyle();
						geoStyle.FillForeColor = Color.FromArgb(13, 80, 143);
						geoStyle.LineColor = Color.FromArgb(13, 80, 143);
						geoLines[i].Style = geoStyle;
						geoCompound.AddPart(geoLines[i]);
					}

					//创建符号
					symbolMarker.FromGeometry(geoCompound, geoCompound.Bounds);
					#endregion

					m_mapCursorStyle = new GeoStyle();
					m_mapCursorStyle.SetSymbolMarker(symbolMarker);

					//设置大小
					m_mapCursorStyle.MarkerSize = new Size2D(8, 8);
				}

				return m_mapCursorStyle;
			}
		}

		private GeoStyle3D m_sceneCursorStyle;
		/// <summary>
		/// 三维绑定组中游标的Style
		/// </summary>
		internal GeoStyle3D SceneCursorStyle
		{
			get
			{
				// Built once on first read: a picture marker loaded from the Resources folder
				// relative to the application base directory, anchored at its centre (0.5, 0.5)
				// and placed at absolute altitude.
				if (m_sceneCursorStyle == null)
				{
					m_sceneCursorStyle = new GeoStyle3D();
					m_sceneCursorStyle.MarkerFile = CommonToolkit.PathWrap.GetFullPathName(AppDomain.CurrentDomain.BaseDirectory + "../Resources/Frame/Icon/Window/Image_BindGroup_SceneCursor_32.png");
					m_sceneCursorStyle.LineWidth = 1;
					m_sceneCursorStyle.MarkerScale = 1.4;
					m_sceneCursorStyle.MarkerSize = 10;
					m_sceneCursorStyle.MarkerAnchorPoint = new Point2D(0.5, 0.5);
					m_sceneCursorStyle.AltitudeMode = AltitudeMode.Absolute;
				}

				return m_sceneCursorStyle;
			}
		}

		/// <summary>
		/// 当前绑定组中的元素个数
		/// </summary>
		public int Count { get { return this.m_formMaplist.Count + this.m_formSceneList.Count + this.m_formTabularList.Count + this.m_formSuperTabularList.Count; } }

		/// <summary>
		/// 往绑定组中添加指定的窗口
		/// </summary>
		/// <param name="form">窗口对象</param>
		public void Add(IForm form)
		{
			try
			{
				// A form already in its list is ignored, and a form of none of the four window
				// types is not added. FormClosed is hooked for every type, so closing a window
				// removes it through form_FormClosed.
				Form formBase = form as Form;
				if (form is IFormMap && !this.m_formMaplist.Contains(form as IFormMap))
				{
					m_formMaplist.Add(form as IFormMap);
					formBase.FormClosed += new FormClosedEventHandler(this.form_FormClosed);

					IFormMap formMap = form as IFormMap;
					formMap.MapControl.MouseUp += new MouseEventHandler(this.MapControl_MouseUp);
					formMap.MapControl.Map.Drawn += new SuperMap.UI.MapDrawnEventHandler(this.Map_Drawn);
					formMap.MapControl.GeometrySelected += new SuperMap.UI.GeometrySelectedEventHandler(this.MapControl_GeometrySelected);
					formMap.MapControl.GeometryModified += new SuperMap.UI.GeometryEventHandler(this.MapControl_GeometryModified);
					formMap.MapControl.GeometryAdded += new SuperMap.UI.GeometryEventHandler(this.MapControl_GeometryAdded);
					formMap.MapControl.GeometryDeleted += new SuperMap.UI.GeometryEventHandler(this.MapControl_GeometryDeleted);
					//当重做与撤销的时候，如果是选择集高亮对象，则要重新刷新三维
					formMap.MapControl.Undone += new SuperMap.UI.UndoneEventHandler(MapControl_EditHistoryChanged);
					formMap.MapControl.Redone += new SuperMap.UI.RedoneEventHandler(this.MapControl_EditHistoryChanged);
					formMap.MapControl.MouseMove += new MouseEventHandler(this.MapControl_MouseMove);
					formMap.MapControl.MouseLeave += new EventHandler(this.MapControl_MouseLeave);
					(formMap as Form).Deactivate += new EventHandler(BindGroup_Deactivate);
				}
				else if (form is IFormScene && !this.m_formSceneList.Contains(form as IFormScene))
				{
					m_formSceneList.Add(form as IFormScene);
					formBase.FormClosed += new FormClosedEventHandler(this.form_FormClosed);

					IFormScene formScene = form as IFormScene;
					formScene.SceneControl.MouseUp += new MouseEventHandler(this.SceneControl_MouseUp);
					formScene.SceneControl.MouseMove += new MouseEventHandler(this.SceneControl_MouseMove);
					formScene.SceneControl.MouseLeave += new EventHandler(this.SceneControl_MouseLeave);
					formScene.SceneControl.MouseWheel += new MouseEventHandler(this.SceneControl_MouseWheel);
					formScene.SceneControl.Scene.Flown += new SuperMap.UI.FlownEventHandler(this.Scene_Flown);
					formScene.SceneControl.ObjectSelected += new SuperMap.UI.ObjectSelectedEventHandler(this.SceneControl_ObjectSelected);
					// The timer's Tag links it back to its SceneControl, which Timer_Tick and
					// IsWorkedControl then use.
					formScene.SceneControl.Scene.Timer.Tag = formScene.SceneControl;
					formScene.SceneControl.Scene.Timer.Tick += new EventHandler(this.Timer_Tick);
				}
				else if (form is IFormTabular && !m_formTabularList.Contains(form as IFormTabular))
				{
					m_formTabularList.Add(form as IFormTabular);
					formBase.FormClosed += new FormClosedEventHandler(this.form_FormClosed);

					IFormTabular formTabular = form as IFormTabular;
					formTabular.TabularControl.SelectionChanged += new EventHandler(this.TabularControl_SelectionChanged);
					formTabular.TabularControl.RecordsetFieldValueChanged += new RecordsetFieldValueChangedEventHandler(this.TabularControl_FieldValueChanged);
					(formTabular.TabularControl as TabularControl).RowDeleted += new EventHandler<EventArgs>(this.TabularControl_RowDeleted);
				}
				else if (form is IFormSuperTabular && !this.m_formSuperTabularList.Contains(form as IFormSuperTabular))
				{
					m_formSuperTabularList.Add(form as IFormSuperTabular);
					formBase.FormClosed += new FormClosedEventHandler(this.form_FormClosed);

					IFormSuperTabular formSuperTabular = form as IFormSuperTabular;
					formSuperTabular.SuperTabular.SelectionChanged += new EventHandler(this.SuperTabularControl_SelectionChanged);
					formSuperTabular.SuperTabular.RecordsetFieldValueChanged += new RecordsetFieldValueChangedEventHandler(this.SuperTabularControl_FieldValueChanged);
					(formSuperTabular.SuperTabular as SuperTabular).RowDeleted += new EventHandler<EventArgs>(this.SuperTabularControl_RowDeleted);
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 往绑定组中添加指定的多个窗口
		/// </summary>
		/// <param name="forms">指定窗口对象集合</param>
		public void AddRange(IForm[] forms)
		{
			try
			{
				// Each form goes through Add, so duplicates and forms of unknown type are skipped
				// one by one.
				for (int i = 0; i < forms.Length; i++)
				{
					this.Add(forms[i]);
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 清空所有的在绑定组中的窗口对象
		/// </summary>
		/// <remarks>
		/// <code>
		/// 实现说明：因为删除操作需要遍历集合中的所有的对象,而两者的集合是不能同时修改的,所以决定将数组赋值给一个指定的数组来进行遍历,这样就可以执行删除操作
		/// 1. 遍历对象列表
		/// 2. 逐个删除对象
		/// </code>
		/// </remarks>
		public void Clear()
		{
			IFormMap[] tempFormMaps = m_formMaplist.ToArray();
			foreach (IFormMap tempFormMap in tempFormMaps)
			{
				this.Remove(tempFormMap);
			}

			IFormScene[] tempFormScenes = m_formSceneList.ToArray();
			foreach (IFormScene tempFormScene in tempFormScenes)
			{
				this.Remove(tempFormScene);
			}

			IFormTabular[] tempFormTabulars = m_formTabularList.ToArray();
			foreach (IFormTabular tempFormTabular in tempFormTabulars)
			{
				this.Remove(tempFormTabular);
			}

			IFormSuperTabular[] tempFormSuperTabular = m_formSuperTabularList.ToArray();
			foreach (IFormSuperTabular tempFormTabular in tempFormSuperTabular)
			{
				this.Remove(tempFormTabular);
			}
		}

		/// <summary>
		/// 根据指定对象判断当前绑定组中是否包含指定的对象
		/// </summary>
		/// <param name="form">指定的窗口对象</param>
		/// <returns>
		/// <code>
		/// 属性说明：
		/// true : 包含
		/// false : 不包含
		/// </code>
		/// </returns>
		public bool Contains(IForm form)
		{
			// The list is chosen by the form's type; a form of none of the four types gives false.
			bool isContains = false;

			try
			{
				if (form is IFormMap)
				{
					isContains = m_formMaplist.Contains(form as IFormMap);
				}
				else if (form is IFormScene)
				{
					isContains = m_formSceneList.Contains(form as IFormScene);
				}
				else if (form is IFormTabular)
				{
					isContains = m_formTabularList.Contains(form as IFormTabular);
				}
				else if (form is IFormSuperTabular)
				{
					isContains = this.m_formSuperTabularList.Contains(form as IFormSuperTabular);
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}

			return isContains;
		}

		/// <summary>
		/// 往绑定组中删除指定的窗口
		/// </summary>
		/// <param name="form">指定删除的窗口对象</param>
		public void Remove(IForm form)
		{
			try
			{
				// The map's cursor geometry is disposed and its cache entry dropped before the
				// form leaves the list and its handlers are detached.
				if (form is IFormMap)
				{
					IFormMap formMap = form as IFormMap;

					//移除游标
					if (m_formMapCursorGeoPoints.ContainsKey(formMap))
					{
						(m_formMapCursorGeoPoints[formMap] as Geometry).Dispose();
						m_formMapCursorGeoPoints.Remove(formMap);
					}

					//移除窗口
					m_formMaplist.Remove(formMap);
					(form as Form).FormClosed -= new FormClosedEventHandler(this.form_FormClosed);

					// Handlers are detached only while the map control exists and is not disposed;
					// the list removal and the FormClosed unhooking above happen in any case.
					if (formMap.MapControl != null && !formMap.MapControl.IsDisposed)
					{
						formMap.MapControl.MouseUp -= new MouseEventHandler(this.MapControl_MouseUp);
						formMap.MapControl.Map.Drawn -= new SuperMap.UI.MapDrawnEventHandler(this.Map_Drawn);

						formMap.MapControl.GeometrySelected -= new SuperMap.UI.GeometrySelectedEventHandler(this.MapControl_GeometrySelected);
						formMap.MapControl.GeometryModified -= new SuperMap.UI.GeometryEventHandler(this.MapControl_GeometryModified);
						formMap.MapControl.GeometryAdded -= new SuperMap.UI.GeometryEventHandler(this.MapControl_GeometryAdded);
						formMap.MapControl.GeometryDeleted -= new SuperMap.UI.GeometryEventHandler(this.MapControl_GeometryDeleted);

						formMap.MapControl.Undone -= new SuperMap.UI.UndoneEventHandler(this.MapControl_EditHistoryChanged);
						formMap.MapControl.Redone -= new SuperMap.UI.RedoneEventHandler(this.MapControl_EditHistoryChanged);
						formMap.MapControl.MouseMove -= new MouseEventHandler(this.MapControl_MouseMove);
						formMap.MapControl.MouseLeave -= new EventHandler(this.MapControl_MouseLeave);
						(formMap as Form).Deactivate -= new EventHandler(BindGroup_Deactivate);
					}
				}
				else if (form is IFormScene)
				{
					IFormScene formScene = form as IFormScene;

					//移除游标
					if (m_formSceneCursorGeoPoint3Ds.ContainsKey(formScene))
					{
						(this.m_formSceneCursorGeoPoint3Ds[formScene] as Geometry).Dispose();
						m_formSceneCursorGeoPoint3Ds.Remove(formScene);
					}

					//移除窗口
					m_formSceneList.Remove(formScene);
					(form as Form).FormClosed -= new FormClosedEventHandler(this.form_FormClosed);

					if (formScene.SceneControl != null && !formScene.SceneControl.IsDisposed)
					{
						formScene.SceneControl.MouseUp -= new MouseEventHandler(this.SceneControl_MouseUp);
						formScene.SceneControl.MouseMove -= new MouseEventHandler(SceneControl_MouseMove);
						formScene.SceneControl.MouseLeave -= new EventHandler(SceneControl_MouseLeave);
						formScene.SceneControl.MouseWheel -= new MouseEventHandler(this.SceneControl_MouseWheel);
						formScene.SceneControl.Scene.Flown -= new SuperMap.UI.FlownEventHandler(this.Scene_Flown);
						formScene.SceneControl.Scene.Timer.Tick -= new EventHandler(this.Timer_Tick);

						formScene.SceneControl.ObjectSelected -= new SuperMap.UI.ObjectSelectedEventHandler(this.SceneControl_ObjectSelected);
					}
				}
				else if (form is IFormTabular)
				{
					IFormTabular formTabular = form as IFormTabular;

					m_formTabularList.Remove(formTabular);
					(form as Form).FormClosed -= new FormClosedEventHandler(this.form_FormClosed);

					if (formTabular.TabularControl != null)
					{
						formTabular.TabularControl.SelectionChanged -= new EventHandler(this.TabularControl_SelectionChanged);
						formTabular.TabularControl.RecordsetFieldValueChanged -= new RecordsetFieldValueChangedEventHandler(this.TabularControl_FieldValueChanged);
						(formTabular.TabularControl as TabularControl).RowDeleted -= new EventHandler<EventArgs>(this.TabularControl_RowDeleted);
					}
				}
				else if (form is IFormSuperTabular)
				{
					IFormSuperTabular formTabular = form as IFormSuperTabular;

					m_formSuperTabularList.Remove(formTabular);
					(form as Form).FormClosed -= new FormClosedEventHandler(this.form_FormClosed);

					if (formTabular.SuperTabular != null)
					{
						formTabular.SuperTabular.SelectionChanged -= new EventHandler(this.SuperTabularControl_SelectionChanged);
						formTabular.SuperTabular.RecordsetFieldValueChanged -= new RecordsetFieldValueChangedEventHandler(this.SuperTabularControl_FieldValueChanged);
						(formTabular.SuperTabular as SuperTabular).RowDeleted -= new EventHandler<EventArgs>(this.SuperTabularControl_RowDeleted);
					}
				}

				// When one window is left, the group removes that one too, and an empty group then
				// unregisters itself from the main form's BindGroupManager.
				this.AutoRemoveLastForm();

				if (this.Count == 0)
				{
					FormBase formMain = Application.ActiveApplication.MainForm as FormBase;
					if (formMain != null)
					{
						formMain.BindGroupManager.Remove(this);
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		public BindGroup()
		{
			// All lists and caches start empty, the font starts as the system default, and
			// InstantRefreshMap starts as false.
			m_formMaplist = new List<IFormMap>();

			m_formSceneList = new List<IFormScene>();

			m_formTabularList = new List<IFormTabular>();

			m_formSuperTabularList = new List<IFormSuperTabular>();

			m_formMapCursorGeoPoints = new SuperMapDictionary<IFormMap, GeoPoint>();

			m_formSceneCursorGeoPoint3Ds = new SuperMapDictionary<IFormScene, GeoPoint3D>();

			m_pictureBoxList = new List<PictureBox>();

			m_font = SystemFonts.DefaultFont;

			m_instantRefreshMap = false;

			// m_translatePoints is created once here and reused for coordinate conversions in the
			// handlers and view-sync helpers.
			m_translatePoints = new Point2Ds();
		}
	}
}
