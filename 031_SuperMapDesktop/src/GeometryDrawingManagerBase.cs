/*
 * Base for sketch managers that sit between a drawing control, a ParameterInputManager and the
 * active GeometryDrawing. InitializeBase must run first. It stores the control, creates the input
 * manager bound to it, hooks the three input events to virtual handlers that are empty here for
 * subclasses to fill, and sets the default tracking styles and input mode. Assigning a drawing to
 * CurrentGeometryDrawing ends any different active drawing; Create then passes the drawing's input
 * method to the input manager and sets the control's cursor. Assigning null ends drawing.
 * Subclasses raise the tracking events through SendTrackingEvent and SendTrackedEvent, and Dispose
 * releases the cursor and styles the manager holds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 草图管理器基类
	/// </summary>
	internal class GeometryDrawingManagerBase : IGeometryDrawingManager, IDisposable
	{
		// 初始化
		protected void InitializeBase(Control drawingControl)
		{
			// Create and the ParameterInputMode setter dereference the control and input manager
			// stored here, so they fail if called before this method; in EndCreate the same
			// failure is caught and logged.
			this.m_drawingControl = drawingControl;
			this.m_inputManager = new ParameterInputManager(drawingControl, this);
			this.m_inputManager.Inputed += new EventHandler<InputedEventArgs>(this.InputManager_Inputed);
			this.m_inputManager.CancelInputed += new EventHandler<EventArgs>(this.InputManager_CancelInputed);
			this.m_inputManager.ParameterChanged += new EventHandler<EventArgs>(this.InputManager_ParameterChanged);

			// 默认的绘制跟踪模式
			this.m_drawingTrackMode = DrawingTrackMode.TrackPoints;

			// 默认的绘制跟踪风格，是一个蓝色而且无填充的风格
			this.m_trackingStyle = new GeoStyle();
			this.m_trackingStyle.LineColor = Color.Blue;
			this.m_trackingStyle.FillOpaqueRate = 0;

			this.m_trackingStyle3D = new GeoStyle3D();
			this.m_trackingStyle3D.LineColor = Color.Blue;
			this.m_trackingStyle3D.FillMode = FillMode3D.Line;
			// Alpha 0 makes the 3D fill fully transparent, matching the zero fill opacity of the
			// 2D style.
			this.m_trackingStyle3D.FillForeColor = Color.FromArgb(0, 255, 255, 255);

			this.m_currentParamMode = ParameterInputMode.Coordinate;
			// When GlobalParameters.ParameterEdit is set, parameters start in text entry mode;
			// otherwise coordinate entry is kept.
			if (GlobalParameters.ParameterEdit)
			{
				this.m_currentParamMode = ParameterInputMode.Text;
			}
			else
			{
				this.m_currentParamMode = ParameterInputMode.Coordinate;
			}
		}

		/// <summary>
		/// 发送正在绘制的事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void SendTrackingEvent(object sender, DrawingTrackingEventArgs e)
		{
			try
			{
				// Exceptions thrown by subscribers are logged and swallowed, so a failing handler
				// does not interrupt drawing; with no subscriber, nothing happens.
				if (this.DrawingTracking != null)
				{
					this.DrawingTracking(sender, e);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 发送绘制完成的事件
		/// </summary>
		protected void SendTrackedEvent(Object sender, DrawingTrackedEventArgs e)
		{
			try
			{
				// Same rule as the tracking event: handler exceptions are logged, not rethrown.
				if (this.DrawingTracked != null)
				{
					this.DrawingTracked(sender, e);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 获取参 数输入管理器
		/// </summary>
		protected ParameterInputManager InputManager
		{
			get
			{
				return this.m_inputManager;
			}
		}

		/// <summary>
		/// 获取当前参数输入模式
		/// </summary>
		protected ParameterInputMode CurrentParamMode
		{
			get
			{
				return this.m_currentParamMode;
			}
		}

		/// <summary>
		/// 获取或设置当前参数输入的方式
		/// </summary>
		protected ParameterInputMethod CurrentInputMethod
		{
			get
			{
				return this.m_currentParameterInputMethod;
			}
			set
			{
				this.m_currentParameterInputMethod = value;
			}
		}

		/// <summary>
		/// 获取或设置绘制图形时的跟踪模式
		/// </summary>
		public DrawingTrackMode DrawingTrackMode
		{
			set
			{
				this.m_drawingTrackMode = value;
			}
			get
			{
				return this.m_drawingTrackMode;
			}
		}

		public GeometryDrawing CurrentGeometryDrawing
		{
			get
			{
				return this.m_geometryDrawing;
			}
			set
			{
				// The previous drawing is captured before any change so that DrawingChanged can
				// report it.
				GeometryDrawing oldValue = this.m_geometryDrawing;

				if (value != null)
				{
					if (this.m_geometryDrawing != null)
					{
						// A different drawing is ended first, which resets it and calls its
						// EndDraw. Assigning the same instance skips that step and only runs
						// Create again.
						if (!ReferenceEquals(this.m_geometryDrawing, value))
						{
							this.EndCreate();
						}

						this.m_geometryDrawing = value;
						this.Create(this.m_geometryDrawing);
					}
					else
					{
						this.m_geometryDrawing = value;
						this.Create(this.m_geometryDrawing);
					}
				}
				else  // 草图为空，如此结束创建
				{
					// Null ends the current drawing; EndCreate clears m_geometryDrawing itself.
					this.EndCreate();
				}

				// DrawingChanged fires on every assignment, including reassigning the same
				// drawing, or assigning null when none was active.
				if (this.DrawingChanged != null)
				{
					this.DrawingChanged(this, new DrawingChangedEventArgs(oldValue, value));
				}
			}
		}

		/// <summary>
		/// 设置几何对象的默认风格，必须非null
		/// </summary>
		/// <param name="geometry"></param>
		/// <param name="style"></param>
		protected void SetGeometryStyle(Geometry geometry, GeoStyle style)
		{
			try
			{
				// Only a geometry without a style gets one. For a GeoCompound, its parts are
				// filled in recursively, but only when the compound itself had no style. For
				// example, a styleless compound with a styled first part and a styleless second
				// part gets the style on itself and on the second part only.
				if ((geometry.Style == null))
				{
					geometry.Style = style;

					if (geometry is GeoCompound)
					{
						GeoCompound geoCom = geometry as GeoCompound;
						for (int i = 0; i < geoCom.PartCount; i++)
						{
							this.SetGeometryStyle(geoCom[i], style);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 设置几何对象的默认风格，必须非null
		/// </summary>
		/// <param name="geometry"></param>
		/// <param name="style"></param>
		protected void SetGeometryStyle3D(Geometry3D geometry, GeoStyle3D style)
		{
			try
			{
				// Unlike the 2D version, the parts of compound geometries are not visited.
				if ((geometry.Style3D == null))
				{
					geometry.Style3D = style;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 获取或设置绘制坐标输入模式，详细请参见 ParameterInputMode
		/// </summary>
		public ParameterInputMode ParameterInputMode
		{
			get
			{
				return this.m_currentParamMode;
			}
			set
			{
				// The input manager is updated and ParameterInputModeChanged is raised only when
				// the mode actually changes.
				if (!this.m_currentParamMode.Equals(value))
				{
					this.m_currentParamMode = value;
					this.m_inputManager.SetDrawingParamMode(this.m_currentParameterInputMethod, this.m_currentParamMode);
					// 发送事件
					this.OnParameterInputModeChanged();
				}
			}
		}

		/// <summary>
		/// 参数输入模式改变后事件
		/// </summary>
		public event EventHandler ParameterInputModeChanged;

		/// <summary>
		/// 获取或设置跟踪风格
		/// </summary>
		public virtual GeoStyle TrackingStyle
		{
			get
			{
				return this.m_trackingStyle;
			}
			set
			{
				this.m_trackingStyle = value;
			}
		}

		public virtual GeoStyle3D TrackingStyle3D
		{
			set
			{
				this.m_trackingStyle3D = value;
			}
			get
			{
				return this.m_trackingStyle3D;
			}
		}

		/// <summary>
		/// 获取或设置辅助图形风格
		/// </summary>
		public virtual GeoStyle AssistantLineStyle
		{
			get
			{
				// Created on first read with line symbol 2 and a transparent fill. A value
				// assigned through the setter is returned as is; assigning null leads to a fresh
				// default on the next read.
				if (this.m_assistantGeoStyle == null)
				{
					this.m_assistantGeoStyle = new GeoStyle();
					this.m_assistantGeoStyle.LineSymbolID = 2;
					this.m_assistantGeoStyle.FillOpaqueRate = 0;
				}
				return this.m_assistantGeoStyle;
			}
			set
			{
				this.m_assistantGeoStyle = value;
			}
		}

		/// <summary>
		/// 获取或设置辅助图形风格
		/// </summary>
		public virtual GeoStyle3D AssistantLineStyle3D
		{
			get
			{
				if (this.m_assistantGeoStyle3D == null)
				{
					this.m_assistantGeoStyle3D = new GeoStyle3D();
					this.m_assistantGeoStyle3D.AltitudeMode = AltitudeMode.ClampToGround;
					this.m_assistantGeoStyle3D.LineColor = Color.Blue;
					this.m_assistantGeoStyle3D.LineSymbolID = 2;
				}
				return this.m_assistantGeoStyle3D;
			}
			set
			{
				this.m_assistantGeoStyle3D = value;
			}
		}

		/// <summary>
		/// 创建草
		/// </summary>
		/// <param name="geometryDrawing"></param>
		protected virtual void Create(GeometryDrawing geometryDrawing)
		{
			// 初始化方法

			this.m_currentParameterInputMethod = geometryDrawing.CurrentParameterMethod.Clone();
			// The input manager is configured with the drawing's current input method and the
			// manager's current mode before the cursor is set.
			this.m_inputManager.SetDrawingParamMode(this.m_currentParameterInputMethod, this.m_currentParamMode);
			this.m_geometryDrawing = geometryDrawing;

			// A drawing without its own cursor gets the default cursor, which is loaded once on
			// first need and kept in m_defaultCursor until Dispose.
			if (geometryDrawing.DrawingCursor != null)
			{
				this.m_drawingControl.Cursor = geometryDrawing.DrawingCursor;
			}
			else
			{
				if (this.m_defaultCursor == null)
				{
					this.m_defaultCursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Default, 11, 11);
				}
				this.m_drawingControl.Cursor = this.m_defaultCursor;
			}
		}

		/// <summary>
		/// 结束草图
		/// </summary>
		protected virtual void EndCreate()
		{
			// 结束方法
			try
			{
				// Input is removed first, then the drawing is reset and told to end; with no
				// active drawing, only the input removal runs. Clearing the input method leaves
				// CurrentInputMethod null until the next Create.
				this.m_inputManager.RemoveInput();
				if (this.m_geometryDrawing != null)
				{
					this.m_geometryDrawing.Reset();
					this.m_geometryDrawing.EndDraw();
					this.m_geometryDrawing = null;
					this.m_currentParameterInputMethod = null;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 控件内处理输入参数改变的过程
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void InputManager_ParameterChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 绘制管理器内参数位置信息发生改变的处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void InputManager_Inputed(object sender, InputedEventArgs e)
		{
		}

		protected virtual void InputManager_CancelInputed(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Held by this manager and disposed in Dispose; cursors supplied by drawings are not
		/// disposed here.
		/// </summary>
		protected Cursor m_defaultCursor = null;
		// 绘制风格
		protected GeoStyle m_beforeTrackingStyle;
		private GeoStyle m_trackingStyle = null;
		private GeoStyle3D m_trackingStyle3D = null;
		// 辅助图形的风格
		private GeoStyle m_assistantGeoStyle = null;
		private GeoStyle3D m_assistantGeoStyle3D = null;

		// 内部的草图操作类型
		private GeometryDrawing m_geometryDrawing = null;

		// 参数输入管理器
		private ParameterInputManager m_inputManager = null;

		// 内部的草图控件
		private Control m_drawingControl = null;

		// 参数输入模式
		private ParameterInputMode m_currentParamMode = ParameterInputMode.Coordinate;//表示三种输入的模式，0为坐标值输入方式，1为参数文本输入方式，2不用输入

		// 内部的参数输入方式
		private ParameterInputMethod m_currentParameterInputMethod = null;

		// 绘制跟踪的模式
		private DrawingTrackMode m_drawingTrackMode = DrawingTrackMode.TrackPoints;//绘制跟踪模式，为轨迹线还是轨迹点

		/// <summary>
		/// 正在绘制过程中事件
		/// </summary>
		public event EventHandler<DrawingTrackingEventArgs> DrawingTracking;

		/// <summary>
		/// 绘制结束后事件
		/// </summary>
		public event EventHandler<DrawingTrackedEventArgs> DrawingTracked;

		/// <summary>
		/// 绘制Drawing改变后事件
		/// </summary>
		public event EventHandler<DrawingChangedEventArgs> DrawingChanged;

		/// <summary>
		///  类似析构函数，释放控件使用的资源，需要来显示调用
		/// </summary>
		public virtual void Dispose()
		{
			// Disposes the styles held at that moment, including ones assigned through the
			// setters, so a style handed to those setters should not be used after Dispose. The
			// control, the input manager and the active drawing are not touched.
			if (this.m_defaultCursor != null)
			{
				this.m_defaultCursor.Dispose();
				this.m_defaultCursor = null;
			}
			if (this.m_trackingStyle != null)
			{
				this.m_trackingStyle.Dispose();
				this.m_trackingStyle = null;
			}
			if (this.m_trackingStyle3D != null)
			{
				this.m_trackingStyle3D.Dispose();
				this.m_trackingStyle3D = null;
			}
			if (this.m_assistantGeoStyle != null)
			{
				this.m_assistantGeoStyle.Dispose();
				this.m_assistantGeoStyle = null;
			}
			if (this.m_assistantGeoStyle3D != null)
			{
				this.m_assistantGeoStyle3D.Dispose();
				this.m_assistantGeoStyle3D = null;
			}
		}

		/// <summary>
		/// 发送参数输入模式改变的事件
		/// </summary>
		private void OnParameterInputModeChanged()
		{
			if (this.ParameterInputModeChanged != null)
			{
				// Subscribers receive null instead of an EventArgs instance, so they must not read
				// the argument.
				this.ParameterInputModeChanged(this, null);
			}
		}
	}
}
