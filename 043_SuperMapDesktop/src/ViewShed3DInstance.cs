/*
 * Manages one interactive 3D viewshed analysis in a scene control.
 * RegisterSceneControlEvents(true) hooks the scene's tracking, mouse and action events and
 * switches the scene to point drawing with a cross cursor and a tip. The first Tracking event
 * creates the Viewshed3D at the observer point and adds this instance to the container's tree and
 * list. The second sets distance and direction, builds the viewshed, updates the parameter panel
 * and unhooks the events. Between the two, MouseMove rebuilds a live preview. A Tracked event or a
 * switch to select, pan or free look before completion removes the half-drawn instance. Dispose
 * unhooks the events and clears the viewshed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.UI;
using Point = System.Drawing.Point;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 可视域分析的实例对象定义
    /// </summary>
    internal class ViewShed3DInstance : RealspaceAnalystInstance
    {
        #region 属性
        /// <summary>
        /// 是否正在根据鼠标绘制可视域分析的区域，如果绘制时为true
        /// </summary>
        private bool m_isStarted;

        /// <summary>
        /// 绘制可视域区域时，鼠标按下的起始点，即观察点的位置
        /// </summary>
        private Point m_startPoint;

        /// <summary>
        /// 此可视域区域的高亮显示颜色
        /// </summary>
        private Color m_defaultColor = Color.FromArgb(255, 255, 255, 255);

        /// <summary>
        /// 可视域分析除了绘制区域之外，在开始时，进行提示的类
        /// </summary>
        private UserTipsControl m_tipsAnalystInfo;

        /// <summary>
        /// 是否已经为sceneControl的相关事件挂接处理函数
        /// </summary>
        private bool m_isRegistSceneEvent;

        /// <summary>
        /// 场景控件对象
        /// </summary>
        private SceneControl m_sceneControl;

        /// <summary>
        /// 记录绘制可视域分析时之前的action
        /// </summary>
        private Action3D m_preAction;

        /// <summary>
        /// 当前实例对象是否已经被释放掉了
        /// </summary>
        private bool m_isDisposed;

        /// <summary>
        /// 可视域分析关联的窗口参数对象
        /// </summary>
        private ViewShed3DAnalystControl m_viewShed3DAnalystControl;

        /// <summary>
        /// 可视域分析对象
        /// </summary>
        private Viewshed3D m_viewShed3D;
        #endregion 属性

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sceneControl">场景控件</param>
        /// <param name="name">实例的名称</param>
        /// <param name="paramsControl">关联的窗口对象</param>
        public ViewShed3DInstance(SceneControl sceneControl, string name, UserControl paramsControl)
            : base(name)
        {
            // This goes through the property setter. At construction the old control is null, so
            // nothing is unhooked, and no events are hooked until RegisterSceneControlEvents(true)
            // is called.
            SceneControl = sceneControl;
            // The panel is cast with as, so a control of any other type leaves this field null.
            m_viewShed3DAnalystControl = paramsControl as ViewShed3DAnalystControl;
        }
        #endregion 构造函数

        #region 属性
        /// <summary>
        /// 实现父类中的SceneControl属性
        /// </summary>
        public override SceneControl SceneControl
        {
            get
            {
                return m_sceneControl;
            }
            set
            {
                // Events are unhooked from the old control before the field is replaced, because
                // RegisterSceneControlEvents always acts on m_sceneControl. The new control is not
                // hooked here.
                if (m_sceneControl != null)
                {
                    // 释放之前的事件
                    RegisterSceneControlEvents(false);
                }
                m_sceneControl = value;
            }
        }

        /// <summary>
        /// 实现父类的AnalystType属性
        /// </summary>
        public override RealspaceSpatialAnalystType AnalystType
        {
            get
            {
                // This fixed type is the key used when the instance node is added to or removed
                // from the container tree.
                return RealspaceSpatialAnalystType.ViewShed;
            }
        }

        /// <summary>
        /// 对象是否已经被释放
        /// </summary>
        public override bool IsDisposed
        {
            get
            {
                return m_isDisposed;
            }
        }

        /// <summary>
        /// 记录对象相应的参数设置
        /// </summary>
        public ViewShed3DAnalystControl ParametersControl
        {
            get
            {
                return m_viewShed3DAnalystControl;
            }
            set
            {
                m_viewShed3DAnalystControl = value;
            }
        }

        /// <summary>
        /// 记录对象相应的分析对象
        /// </summary>
        public Viewshed3D Viewshed3D
        {
            get
            {
                return m_viewShed3D;
            }
            set
            {
                m_viewShed3D = value;
            }
        }
        #endregion 属性

        #region 方法
        /// <summary>
        /// 实现父类的相机定位方法
        /// </summary>
        public override void LocateTo()
        {
            try
            {
                if (m_viewShed3D != null)
                {
                    // A circle centred on the viewer, with the viewshed distance as its radius,
                    // gives bounds covering the whole analysis range. For example, a distance of
                    // 100 gives bounds about 200 units across, which EnsureVisible brings into
                    // view.
                    GeoCircle3D geo = new GeoCircle3D(m_viewShed3D.ViewerPosition, m_viewShed3D.Distance);
                    m_sceneControl.Scene.EnsureVisible(geo.Bounds, 0);
                    // The temporary circle is released as soon as its bounds have been used. The
                    // scene is then refreshed.
                    CommonToolkit.ReleaseGeometry(ref geo);
                    m_sceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 实现父类的高亮显示方法
        /// </summary>
        public override void HighLight()
        {
            try
            {
                if (m_viewShed3D != null)
                {
                    // Build is called after the color change so the hint lines are redrawn in the
                    // highlight color.
                    m_viewShed3D.HintLineColor = m_highLightColor;
                    m_viewShed3D.Build();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 实现父类的取消高亮显示的方法
        /// </summary>
        public override void CancelHighLight()
        {
            try
            {
                // The disposed check matters because Dispose disposes the Viewshed3D but leaves
                // the field set, so this guard is what stops calls on a released object.
                if (!m_isDisposed && m_viewShed3D != null)
                {
                    // The default color is opaque white: alpha, red, green and blue are all 255.
                    m_viewShed3D.HintLineColor = m_defaultColor;
                    m_viewShed3D.Build();
                    m_sceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region Implementation of IDisposable

        /// <summary>
        /// 执行与释放或重置非托管资源关联的应用程序定义的任务。
        /// </summary>
        public override void Dispose()
        {
            try
            {
                // The disposed flag makes repeated Dispose calls do nothing after the first.
                if (!m_isDisposed)
                {
                    // Events are unhooked and the container's checked state is cancelled only if
                    // the events are currently hooked. This avoids touching the scene when drawing
                    // was never started or has already ended.
                    if (m_isRegistSceneEvent)
                    {
                        RegisterSceneControlEvents(false);
                        RealspaceSpatialAnalystControlsContainer control = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                        control.CancelCheckedState();
                    }

                    if (m_viewShed3D != null)
                    {
                        // The analysis is cleared from the scene before its object is disposed.
                        m_viewShed3D.Clear();
                        m_viewShed3D.Dispose();
                    }

                    // The flag is set even when no viewshed was ever created, so later
                    // CancelHighLight calls are skipped.
                    m_isDisposed = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        /// <summary>
        /// sceneControl的action值变化过程中调用的过程
        /// </summary>
        /// <param name="sender">事件触发的对象</param>
        /// <param name="e">相关事件的参数</param>
        private void m_sceneControl_ActionChanged(object sender, SuperMap.UI.Action3DChangedEventArgs e)
        {
            // 在绘制可视域观察区域的过程中，由于鼠标是按下的，那么在触发Tracking事件后，action值会发生变化，此时不需要释放相应的事件
            if (e.OldAction == Action3D.Draw3DPoint && e.NewAction == Action3D.Pan && IsMouseDown)
            {
                return;
            }

            RealspaceSpatialAnalystControlsContainer control = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
            // Only a switch to select, pan or free look ends drawing. Any other new action leaves
            // the handlers in place.
            if (e.NewAction == Action3D.Select3D || e.NewAction == Action3D.Pan || e.NewAction == Action3D.FreeLook)
            {
                // 状态发生变化转为浏览、选择、漫游操作的时候，将释放掉所有事件
                if (m_isStarted)
                {
                    // A half-drawn instance, with an observer point but no direction yet, is
                    // removed from both the tree and the instance list so no incomplete entry
                    // remains.
                    control.RemoveAnalystInstanceNode(AnalystType, this);
                    control.CurrentAnalystInstances.Remove(this);
                    m_isStarted = false;
                }
                // Storing the new action first means the unhook restores that action, instead of
                // the one saved when the events were registered.
                m_preAction = e.NewAction;
                RegisterSceneControlEvents(false);

                m_sceneControl.IsCursorCustomized = false;
                m_sceneControl.Cursor = Cursors.Default;
                control.CancelCheckedState();

            }
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        void m_sceneControl_MouseDown(object sender, MouseEventArgs e)
        {
            // The flag is read by the ActionChanged handler, which ignores the Draw3DPoint-to-Pan
            // switch while the button is held down.
            IsMouseDown = true;
        }

        /// <summary>
        /// 鼠标抬起
        /// </summary>
        private void SceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button clears the flag. Action changes after this point are handled
            // normally.
            IsMouseDown = false;
        }
        
        /// <summary>
        /// 在绘制可视域分析区域过程中，鼠标移动响应过程
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void m_sceneControl_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_isStarted)
                {
                    // Between the first and second clicks, each mouse move converts the cursor
                    // pixel to a terrain-or-model point and rebuilds the viewshed toward it. The
                    // parameter panel is refreshed each time, giving a live preview of distance
                    // and direction.
                    Point3D viewPoint = m_sceneControl.Scene.PixelToGlobe(e.Location, PixelToGlobeMode.TerrainAndModel);
                    m_viewShed3D.SetDistDirByPoint(viewPoint);
                    m_viewShed3D.Build();
                    m_viewShed3DAnalystControl.UpdateViewerInfo();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 在绘制可视域分析区域过程中，鼠标抬起相应过程
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void m_sceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                RealspaceSpatialAnalystControlsContainer control = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                if (e.Button == MouseButtons.Left)
                {
                    if (!m_isStarted)
                    {// 第一次点击鼠标左键，得到观察点的位置，在窗口参数界面中修改
                        m_isStarted = true;
                        m_startPoint = e.Location;
                        m_viewShed3D = new Viewshed3D(m_sceneControl.Scene);
                        m_viewShed3D.HintLineColor = m_highLightColor;
                        m_viewShed3D.ViewerPosition = m_sceneControl.Scene.PixelToGlobe(e.Location, PixelToGlobeMode.TerrainAndModel);
                        control.AddAnalystInstanceNodeToTree(AnalystType, this);
                        control.CurrentAnalystInstances.Add(this);
                    }
                    else
                    {// 第二次点击左键，得到观察点的视线方向和距离，然后在窗口中修改
                        Point3D pOtherPoint = m_sceneControl.Scene.PixelToGlobe(e.Location, PixelToGlobeMode.TerrainAndModel);

                        m_viewShed3D.SetDistDirByPoint(pOtherPoint);
                        m_viewShed3D.Build();
                        m_viewShed3DAnalystControl.UpdateData();

                        m_isStarted = false;
                        RegisterSceneControlEvents(false);
                        control.OnInstanceNodeAdded(this);
                    }

                }
                else if (e.Button == MouseButtons.Right)
                {
                    // 在绘制分析区域过程中点击鼠标右键，将在释放掉所有的事件响应过程
                    if (m_isStarted)
                    {
                        control.RemoveAnalystInstanceNode(AnalystType, this);
                        control.CurrentAnalystInstances.Remove(this);
                        m_isStarted = false;
                    }

                    RegisterSceneControlEvents(false);

                    m_sceneControl.IsCursorCustomized = false;
                    m_sceneControl.Cursor = Cursors.Default;
                    m_sceneControl.Action = Action3D.Select3D;
                    control.CancelCheckedState();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// 鼠标点击事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void m_sceneControl_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_isStarted = false;

                    RegisterSceneControlEvents(false);

                    m_sceneControl.IsCursorCustomized = false;
                    m_sceneControl.Cursor = Cursors.Default;
                    m_sceneControl.Action = Action3D.Select3D;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// SceneControl注册和释放事件
        /// </summary>
        /// <param name="register">注册事件还是释放事件</param>
        public override void RegisterSceneControlEvents(bool register)
        {
            try
            {
                // If the control is null or already disposed, nothing happens and
                // m_isRegistSceneEvent keeps its old value.
                if (m_sceneControl != null && !m_sceneControl.IsDisposed)
                {
                    if (register)
                    {
                        // The current action is saved so that unhooking can restore it later.
                        m_preAction = m_sceneControl.Action;
                        m_sceneControl.Tracking += new Tracking3DEventHandler(m_sceneControl_Tracking);
                        m_sceneControl.Tracked += new Tracked3DEventHandler(m_sceneControl_Tracked);
                        m_sceneControl.MouseMove += new MouseEventHandler(m_sceneControl_MouseMove);
                        m_sceneControl.MouseUp += new MouseEventHandler(SceneControl_MouseUp);
                        m_sceneControl.MouseDown += new MouseEventHandler(m_sceneControl_MouseDown);
                        m_sceneControl.ActionChanged += new Action3DChangedEventHandler(m_sceneControl_ActionChanged);

                        // Draw3DPoint makes the scene raise Tracking for each clicked point, and
                        // those events drive the two-step drawing.
                        m_sceneControl.Action = Action3D.Draw3DPoint;
                        m_sceneControl.Cursor = Cursors.Cross;
                        m_sceneControl.IsCursorCustomized = true;
                        // 浏览位置提示控件
                        m_tipsAnalystInfo = new UserTipsControl(m_sceneControl);
                        // The tip is drawn at an offset of (16, -18) from the cursor so it does
                        // not cover the pick point.
                        m_tipsAnalystInfo.Offset = new Point(16, -18);
                        m_tipsAnalystInfo.IsHideWhenTipsOut = false; // 移动出场景窗口时不需要隐藏提示框，因为将使用它检测状态发生改变
                        m_tipsAnalystInfo.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Tips_Viewshed;
                        m_tipsAnalystInfo.StartToShow();
                    }
                    else
                    {
                        // 释放之前的事件
                        m_sceneControl.MouseMove -= new MouseEventHandler(m_sceneControl_MouseMove);
                        m_sceneControl.Tracking -= new Tracking3DEventHandler(m_sceneControl_Tracking);
                        m_sceneControl.Tracked -= new Tracked3DEventHandler(m_sceneControl_Tracked);
                        m_sceneControl.MouseUp -= new MouseEventHandler(SceneControl_MouseUp);
                        m_sceneControl.MouseDown -= new MouseEventHandler(m_sceneControl_MouseDown);
                        m_sceneControl.ActionChanged -= new Action3DChangedEventHandler(m_sceneControl_ActionChanged);

                        // An undefined saved action falls back to Select3D, so the scene never
                        // remains without an action.
                        m_sceneControl.Action = m_preAction == Action3D.Undefine3D ? Action3D.Select3D : m_preAction;
                        m_sceneControl.Cursor = Cursors.Default;
                        m_sceneControl.IsCursorCustomized = false;

                        // The tip control exists only after a registration, so the null check
                        // covers unhooking before any tip was created.
                        if (m_tipsAnalystInfo != null)
                        {
                            m_tipsAnalystInfo.Close();
                            m_tipsAnalystInfo.Dispose();
                        }
                    }

                    // Dispose reads this flag to decide whether unhooking is still needed.
                    m_isRegistSceneEvent = register;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Tracked事件，绘制可视域分析区域完成时相应过程.
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void m_sceneControl_Tracked(object sender, Tracked3DEventArgs e)
        {
            try
            {
                RealspaceSpatialAnalystControlsContainer control = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                // Tracked arriving while drawing is still incomplete cancels it: the partial
                // instance is removed. In every case the events are unhooked and the container's
                // checked state is cleared.
                if (m_isStarted)
                {
                    control.RemoveAnalystInstanceNode(AnalystType, this);
                    control.CurrentAnalystInstances.Remove(this);
                    m_isStarted = false;
                }
                RegisterSceneControlEvents(false);
                control.CancelCheckedState();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Tracking过程中相应过程
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void m_sceneControl_Tracking(object sender, Tracking3DEventArgs e)
        {
            try
            {
                RealspaceSpatialAnalystControlsContainer control = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                if (!m_isStarted)
                {// 第一次点击鼠标左键，得到观察点的位置，在窗口参数界面中修改
                    m_isStarted = true;
                    m_viewShed3D = new Viewshed3D(m_sceneControl.Scene);
                    m_viewShed3D.HintLineColor = m_highLightColor;
                    // The inner point of the tracked geometry becomes the observer position.
                    m_viewShed3D.ViewerPosition = e.Geometry.InnerPoint3D;
                    // The instance is renamed from the container's instance list before its node
                    // is added, so the tree shows that name.
                    Name = control.CurrentAnalystInstances.GetAvailableInstanceName("");
                    // The instance enters the tree and list right after the first point. The
                    // cancel paths remove it again if the second point never arrives.
                    control.AddAnalystInstanceNodeToTree(AnalystType, this);
                    control.CurrentAnalystInstances.Add(this);
                }
               else
                {// 第二次点击左键，得到观察点的视线方向和距离，然后在窗口中修改
                    // The second point sets the viewing distance and direction measured from the
                    // observer. The viewshed is then built.
                    m_viewShed3D.SetDistDirByPoint(e.Geometry.InnerPoint3D);
                    m_viewShed3D.Build();
                    m_viewShed3DAnalystControl.UpdateViewerInfo();

                    // Clearing the flag marks the instance as complete, so the cancel paths that
                    // check m_isStarted no longer remove it. OnInstanceNodeAdded runs after the
                    // events are unhooked.
                    m_isStarted = false;
                    RegisterSceneControlEvents(false);
                    control.OnInstanceNodeAdded(this);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据屏幕坐标转换为大地坐标得到绘制的分析区域
        /// </summary>
        /// <param name="startPoint">分析区域起始点.该点为观察点</param>
        ///  <param name="endPoint">分析区域结束点.该点用来确定可视域距离和方向</param>
        ///  <returns>返回对应的范围区域</returns>
        private Rectangle2D GetCoverageArea(System.Drawing.Point startPoint, System.Drawing.Point endPoint)
        {
            Point3D startPointGeo = m_sceneControl.Scene.PixelToGlobe(startPoint, PixelToGlobeMode.TerrainAndModel);
            Point3D endPointGeo = m_sceneControl.Scene.PixelToGlobe(endPoint, PixelToGlobeMode.TerrainAndModel);

            double x = (startPointGeo.X + endPointGeo.X) / 2;
            double y = (startPointGeo.Y + endPointGeo.Y) / 2;
            double width = Math.Abs(startPointGeo.X - endPointGeo.X);
            double height = Math.Abs(startPointGeo.Y - endPointGeo.Y);
            Point2D startP = new Point2D(x, y);
            Size2D size = new Size2D(width, height);
            Rectangle2D rectangle = new Rectangle2D(startP, size);

            return rectangle;
        }

        /// <summary>
        /// 得到屏幕对应的方向距离
        /// </summary>
        ///  <param name="startPoint">分析区域起始点.该点为观察点</param>
        /// <param name="endPoint">分析区域结束点.该点用来确定可视域距离和方向</param>
        private Rectangle2D GetDistance(System.Drawing.Point startPoint, System.Drawing.Point endPoint)
        {
            Point3D startPointGeo = m_sceneControl.Scene.PixelToGlobe(startPoint, PixelToGlobeMode.TerrainAndModel);
            Point3D endPointGeo = m_sceneControl.Scene.PixelToGlobe(endPoint, PixelToGlobeMode.TerrainAndModel);

            double x = (startPointGeo.X + endPointGeo.X) / 2;
            double y = (startPointGeo.Y + endPointGeo.Y) / 2;
            double width = Math.Abs(startPointGeo.X - endPointGeo.X);
            double height = Math.Abs(startPointGeo.Y - endPointGeo.Y);
            Point2D startP = new Point2D(x, y);
            Size2D size = new Size2D(width, height);
            Rectangle2D rectangle = new Rectangle2D(startP, size);
            return rectangle;
        }
        #endregion 方法
    }
}
