/*
 * Lets the user draw a 3D region by clicking in the scene, and adds it as a feature under the node
 * selected in the 3D layers tree. Run stores the scene control, hooks MouseDown and MouseMove
 * through weak handler wrappers, finds the destination node and its Feature3Ds collection, and
 * switches the scene to PanSelect. Left clicks add globe points and redraw a preview on the
 * tracking layer. Once two points exist, mouse moves keep replacing a trailing rubber-band point.
 * A right click drops that trailing point, builds the feature when three or more points remain,
 * unhooks both handlers and clears the preview. The point list and m_tempPoint are the state
 * shared by these handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI;
using LayersTreeWarp = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp;

namespace SuperMap.Desktop
{
	class _CtrlActionLayer3DManagerLayer3DKMLAddRegion : CtrlAction
	{
		/// <summary>
		/// The point list starts empty and m_tempPoint starts as Empty, which MouseMove reads as no
		/// rubber-band point appended yet.
		/// </summary>
		public _CtrlActionLayer3DManagerLayer3DKMLAddRegion()
		{
            m_point3Ds = new Point3Ds();
            m_tempPoint = Point3D.Empty;
		}

        #region Override
        public override void Run()
        {
            try
            {
                IFormScene formScene = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormScene;
                // The control is stored so that the handlers and the tracking-layer methods work
                // on the scene where drawing began.
                m_SceneControl = formScene.SceneControl;

                // Each wrapper has its own delegate, so the MouseDown hook fires only MouseDown
                // and the MouseMove hook fires only MouseMove.
                WeakMouseDelegate = new MouseEventHandler(m_SceneControl_MouseDown);
                // The wrapper is given a lambda that unsubscribes a given handler from MouseDown
                // on the stored control.
                m_WeakMouseDown = new WeakMouseEventHandler(WeakMouseDelegate)
                {
                    RemoveDelegateCode = (weakEventHandler) => { m_SceneControl.MouseDown -= weakEventHandler; }
                };
                m_SceneControl.MouseDown += m_WeakMouseDown;
                WeakMouseMoveDelegate = new MouseEventHandler(m_SceneControl_MouseMove);
                m_WeakMouseMove = new WeakMouseEventHandler(WeakMouseMoveDelegate)
                {
                    RemoveDelegateCode = (weakEventHandler) => { m_SceneControl.MouseMove -= weakEventHandler; }
                };
                m_SceneControl.MouseMove += m_WeakMouseMove;
                // The destination is resolved from the tree's current selection each time Run is
                // called.
                Layer3DsTree layers3D = LayersTreeWarp.GetLayer3DsTree();
                // 选中节点
                m_DestinationNode = layers3D.SelectedNode as Layer3DsTreeNodeBase;
                // 如果是属性节点，取父节点
                if (m_DestinationNode.Type == Layer3DsTreeNodeDataType.Layer3DProperty)
                {
                    // When a property node is selected, its parent layer node becomes the target.
                    m_DestinationNode = m_DestinationNode.Parent as Layer3DsTreeNodeBase;
                }
                if (m_DestinationNode.Type == Layer3DsTreeNodeDataType.Layer3DDataset)
                {
                    // For a dataset node, the node data itself is cast to Feature3Ds; for a symbol
                    // dataset node, the layer's Features are used. Any other node type leaves
                    // m_Feature3Ds as it was.
                    m_Feature3Ds = m_DestinationNode.GetData() as Feature3Ds;
                }
                else if (m_DestinationNode.Type == Layer3DsTreeNodeDataType.Symbol3DDataset)
                {
                    m_Feature3Ds = (m_DestinationNode.GetData() as Layer3D).Features;
                }

                // PanSelect is set as the scene action while points are being clicked.
                formScene.SceneControl.Action = Action3D.PanSelect;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_SceneControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Rubber-banding starts at two points: after clicks A and B, the first move appends
            // T1, giving [A, B, T1]. m_tempPoint is then no longer Empty, so the next move removes
            // the last point and appends T2, giving [A, B, T2].
            if (m_point3Ds.Count >= 2)
            {
                if (m_tempPoint != Point3D.Empty)
                {
                    m_point3Ds.Remove(m_point3Ds.Count - 1);
                }
                // The cursor's pixel position is converted to a point on the globe.
                m_tempPoint = m_SceneControl.Scene.PixelToGlobe(e.Location);
                m_point3Ds.Add(m_tempPoint);
                
                // The whole preview is rebuilt on every move.
                AddGeomeryToTrackingLayer();
            }
        }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_SceneControl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // 左键添加节点
                if (e.Button == MouseButtons.Left)
                {
                    // Each left click adds the clicked globe point as a vertex.
                    m_point3Ds.Add(m_SceneControl.Scene.PixelToGlobe(e.Location));

                    AddGeomeryToTrackingLayer();
                }
                // 右键结束
                else if (e.Button == MouseButtons.Right)
                {
                    // 删除最后多加的鼠标移动产生的节点
                    m_point3Ds.Remove(m_point3Ds.Count - 1);

                    // Building needs at least three points once the trailing point is gone: clicks
                    // A and B plus a move give [A, B, T], and a right click leaves [A, B], so no
                    // feature is created.
                    BuildFeature3D();

                    // The shared state is reset so the next drawing session starts with no points.
                    m_point3Ds.Clear();
                    m_Feature3D = null;
                    // These remove the WeakMouseEventHandler wrappers added in Run.
                    m_SceneControl.MouseDown -= m_WeakMouseDown;
                    // With both handlers removed, further clicks do nothing until Run hooks them
                    // again.
                    m_SceneControl.MouseMove -= m_WeakMouseMove;
                    m_Region3DNode = null;
                    // 初始化临时节点，供当鼠标移动，更新最后一个节点
                    m_tempPoint = Point3D.Empty;

                    // The preview is removed whether or not a feature was built.
                    ClearGeomeryOnTrackingLayer();

                    m_SceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Turns the collected points into a named placemark feature holding a filled region, and
        /// inserts it into the destination collection.
        /// </summary>
        private void BuildFeature3D()
        {
            try
            {
                if (m_point3Ds.Count >= 3)
                {
                    Scene scene = m_SceneControl.Scene;

                    m_Feature3D = new Feature3D();
                    m_Feature3D.Name = "UntitledRegion3D";

                    GeoPlacemark geoPlacemark = new GeoPlacemark();
                    // The stored region gets its own MediumSeaGreen fill; the violet,
                    // ground-clamped preview style is not carried over.
                    GeoRegion3D geoRegion3D = new GeoRegion3D(m_point3Ds);
                    geoRegion3D.Style3D = new GeoStyle3D();
                    geoRegion3D.Style3D.FillForeColor = System.Drawing.Color.MediumSeaGreen;
                    geoRegion3D.Style3D.FillMode = FillMode3D.Fill;

                    geoPlacemark.Geometry = geoRegion3D;
                    geoPlacemark.Name = "UntitledRegion3D";

                    m_Feature3D.Geometry = geoPlacemark;

                    // The scene's camera at the moment of finishing is saved with the feature.
                    m_Feature3D.Camera = scene.Camera;

                    // Inserting at index 0 puts the new feature first, and the object returned by
                    // Insert replaces m_Feature3D. The tree node is then refreshed so the feature
                    // appears.
                    m_Feature3D = m_Feature3Ds.Insert(0, m_Feature3D);

                    (m_DestinationNode.TreeView as SuperMap.UI.Layer3DsTree).RefreshNode(m_DestinationNode);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region ToolMethod
        /// <summary>
        /// 清除跟踪层中的几何对象
        /// </summary>
        private void ClearGeomeryOnTrackingLayer()
        {
            try
            {
                // Points are removed in a loop because one tracking entry named tempPoint exists
                // per vertex. The line and the region are each added at most once, so a single
                // removal is enough for them.
                int index = m_SceneControl.Scene.TrackingLayer.IndexOf("tempPoint");
                while (index >= 0)
                {
                    m_SceneControl.Scene.TrackingLayer.Remove(index);
                    index = m_SceneControl.Scene.TrackingLayer.IndexOf("tempPoint");
                }
                index = m_SceneControl.Scene.TrackingLayer.IndexOf("tempLine3D");
                if (index >= 0)
                {
                    m_SceneControl.Scene.TrackingLayer.Remove(index);
                }
                index = m_SceneControl.Scene.TrackingLayer.IndexOf("tempRegion3D");
                if (index >= 0)
                {
                    m_SceneControl.Scene.TrackingLayer.Remove(index);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 将几何对象添加到跟踪层
        /// </summary>
        private void AddGeomeryToTrackingLayer()
        {
            try
            {
                // Clearing first means the preview shows only the current point list, never
                // leftovers from the previous redraw.
                ClearGeomeryOnTrackingLayer();

                // 节点
                int index;
                int maxIndex = m_point3Ds.Count;
                // One marker of size 6 is drawn for each vertex, including a trailing rubber-band
                // point.
                for (index = 0; index < maxIndex; index++)
                {
                    GeoPoint3D geoPoint3D = new GeoPoint3D(m_point3Ds[index]);
                    GeoStyle3D geoStyle3D = new GeoStyle3D();
                    geoStyle3D.MarkerColor = System.Drawing.Color.GreenYellow;
                    geoStyle3D.MarkerSize = 6;

                    geoPoint3D.Style3D = geoStyle3D;

                    m_SceneControl.Scene.TrackingLayer.Add(geoPoint3D, "tempPoint");
                }
                // 线
                if (m_point3Ds.Count == 2)
                {
                    // Exactly two points are shown as a line and three or more as a region; a
                    // single point shows only its marker.
                    GeoLine3D geoLine3D = new GeoLine3D(m_point3Ds);
                    GeoStyle3D geoStyle3D = new GeoStyle3D();
                    geoStyle3D.LineColor = System.Drawing.Color.Violet;
                    geoStyle3D.LineWidth = 1;

                    geoLine3D.Style3D = geoStyle3D;

                    m_SceneControl.Scene.TrackingLayer.Add(geoLine3D, "tempLine3D");
                }
                // 面
                else if (m_point3Ds.Count >= 3)
                {
                    GeoRegion3D geoRegion3D = new GeoRegion3D(m_point3Ds);
                    GeoStyle3D geoStyle3D = new GeoStyle3D();
                    geoStyle3D.FillForeColor = System.Drawing.Color.Violet;
                    geoStyle3D.FillMode = FillMode3D.LineAndFill;
                    // The preview region is clamped to the ground.
                    geoStyle3D.AltitudeMode = AltitudeMode.ClampToGround;
                    geoStyle3D.LineColor = System.Drawing.Color.Pink;
                    geoStyle3D.LineWidth = 1;

                    geoRegion3D.Style3D = geoStyle3D;

                    m_SceneControl.Scene.TrackingLayer.Add(geoRegion3D, "tempRegion3D");
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 变量
        /// <summary>
        /// The drawn vertices; while the mouse moves, the last entry may be the rubber-band point.
        /// </summary>
        private Point3Ds m_point3Ds;
        private Feature3D m_Feature3D;
        private Feature3Ds m_Feature3Ds;
        private SceneControl m_SceneControl;
        private Layer3DsTreeNodeBase m_DestinationNode;
        private Layer3DsTreeNodeBase m_Region3DNode;
        /// <summary>
        /// The last rubber-band point appended; Empty means none has been added since the last
        /// reset.
        /// </summary>
        private Point3D m_tempPoint;

        /// <summary>
        /// 声明一个弱引用鼠标事件（不引用类）
        /// </summary>
        private MouseEventHandler WeakMouseDelegate;
        /// <summary>
        /// Keeping these delegates in fields keeps them reachable for as long as this action
        /// instance is.
        /// </summary>
        private MouseEventHandler WeakMouseMoveDelegate;
        /// <summary>
        /// The wrapper instances are kept so the right-click handler can unsubscribe the same
        /// objects that Run added.
        /// </summary>
        private WeakMouseEventHandler m_WeakMouseDown;
        private WeakMouseEventHandler m_WeakMouseMove;
        #endregion
        
    }
}
