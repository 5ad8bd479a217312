/*
 * Lets the user draw a 3D line in the active scene and inserts it as a KML feature into the
 * selected folder or layer of the 3D layer tree. Run subscribes mouse-down and mouse-move handlers
 * through weak wrappers, resolves the target Feature3Ds from the selected node and sets the scene
 * action to Null. Left clicks add points, mouse moves add or replace a trailing cursor point in
 * m_point3Ds, and both redraw temporary points and a line on the tracking layer. A right click
 * drops the last point, builds the feature when at least two points remain, unsubscribes both
 * handlers and resets the drawing state.
 */
using System;
using System.Collections.Generic;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Realspace;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 增加三维线
    /// </summary>
    internal class _CtrlActionLayer3DManagerLayer3DKMLAddLine : CtrlAction
    {
        /// <summary>
        /// Holds only the MouseDown handler; the MouseMove handler is held in its own field.
        /// </summary>
        private MouseEventHandler WeakMouseDelegate;

        /// <summary>
        /// Strong reference to the MouseMove delegate that m_MouseMoveHandler wraps.
        /// </summary>
        private MouseEventHandler WeakMouseMoveDelegate;

        /// <summary>
        /// Weak wrapper subscribed to MouseDown; the same instance is used to unsubscribe on right
        /// click.
        /// </summary>
        private MouseEventHandler m_MouseDownHandler;

        private MouseEventHandler m_MouseMoveHandler;

        /// <summary>
        /// Points placed so far, plus a trailing cursor point once the mouse has moved after the
        /// first click.
        /// </summary>
        private Point3Ds m_point3Ds;
        /// <summary>
        /// 当前正在绘制的临时三维线
        /// </summary>
        private Feature3D m_Feature3D;

        /// <summary>
        /// 在那个集合中插入该三维对象
        /// </summary>
        private Feature3Ds m_Feature3Ds;

        /// <summary>
        /// 当前绘制对象
        /// </summary>
        private SceneControl m_SceneControl;

        /// <summary>
        /// 目标节点
        /// </summary>
        private Layer3DsTreeNodeBase m_DestinationNode;

        private Layer3DsTreeNodeBase m_Line3DNode;

        /// <summary>
        /// 临时三维点
        /// </summary>
        private Point3D m_tempPoint;

        #region 公开方法

        public _CtrlActionLayer3DManagerLayer3DKMLAddLine()
        {
            // m_tempPoint starts as Empty, so the first mouse move appends a point without
            // removing one.
            m_point3Ds = new Point3Ds();
            m_tempPoint = Point3D.Empty;
        }

        public override void Run()
        {
            try
            {
                // The target form comes from the form manager and is expected to be a scene form.
                IFormScene formScene = Application.ActiveApplication.MainForm.FormManager.ActiveForm as IFormScene;
                m_SceneControl = formScene.SceneControl;
                WeakMouseDelegate = new MouseEventHandler(m_SceneControl_MouseDown);
                // The lambda given to the wrapper removes a given handler from MouseDown.
                m_MouseDownHandler = new WeakMouseEventHandler(WeakMouseDelegate) { RemoveDelegateCode = (weakEventHandler) => 
                                {
                                    m_SceneControl.MouseDown -= weakEventHandler;
                                } };
                m_SceneControl.MouseDown += m_MouseDownHandler;
                // The MouseMove subscription below calls only the MouseMove handler.
                WeakMouseMoveDelegate = new MouseEventHandler(m_SceneControl_MouseMove);
                m_MouseMoveHandler = new WeakMouseEventHandler(WeakMouseMoveDelegate){ RemoveDelegateCode = (weakEventHandler) => 
                                {
                                    m_SceneControl.MouseMove -= weakEventHandler;
                                } };
                m_SceneControl.MouseMove += m_MouseMoveHandler;
                Layer3DsTree tree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                Layer3DsTreeNodeBase selectedtNode = tree.SelectedNode as Layer3DsTreeNodeBase;

                m_DestinationNode = selectedtNode;

                // Selecting a feature inside a folder draws into that folder.
                if (selectedtNode.Type == Layer3DsTreeNodeDataType.FeaturesChildNode)
                {
                    m_DestinationNode = selectedtNode.Parent as Layer3DsTreeNodeBase;
                }
                
                // For any other node type m_Feature3Ds is not assigned here, so it keeps its
                // earlier value or null.
                if (m_DestinationNode.Type == Layer3DsTreeNodeDataType.FeaturesParentNode)
                {
                    m_Feature3Ds = m_DestinationNode.GetData() as Feature3Ds;
                }
                else if (m_DestinationNode.Type == Layer3DsTreeNodeDataType.Layer3D)
                {
                    m_Feature3Ds = (m_DestinationNode.GetData() as Layer3D).Features;
                }
               
                // Sets the scene action to Null while points are picked with the handlers above.
                formScene.SceneControl.Action = SuperMap.UI.Action3D.Null;
               
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion 公开方法

        #region 私有方法

        /// <summary>
        /// Does nothing before the first point exists. After that, each move removes the last entry
        /// once a trailing point has been set, then appends the point under the cursor. Example:
        /// click A, move gives [A, T1]; click B gives [A, T1, B]; the next move removes B and
        /// appends T2, giving [A, T1, T2].
        /// </summary>
        private void m_SceneControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_point3Ds.Count >= 1)
            {
                if (m_tempPoint != Point3D.Empty)
                {
                    m_point3Ds.Remove(m_point3Ds.Count - 1);
                }

                m_tempPoint = m_SceneControl.Scene.PixelToGlobe(e.Location);
                m_point3Ds.Add(m_tempPoint);
                AddGeomeryToTrackingLayer();
            }
        }

        private void m_SceneControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    //鼠标左键按下
                    m_point3Ds.Add(m_SceneControl.Scene.PixelToGlobe(e.Location));
                    AddGeomeryToTrackingLayer();
                }
                else if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // The last entry is removed first, which after a mouse move is the trailing
                    // cursor point; the line is then built from the points that remain.
                    m_point3Ds.Remove(m_point3Ds.Count - 1);
                    BuildFeature3D();

                    // Resetting the state lets a new run start a fresh line, and detaching both
                    // weak wrappers stops later clicks from drawing.
                    m_point3Ds.Clear();
                    m_Feature3D = null;
                    m_SceneControl.MouseDown -= m_MouseDownHandler;
                    m_SceneControl.MouseMove -= m_MouseMoveHandler;
                    m_Line3DNode = null;
                    m_tempPoint = Point3D.Empty;

                    // The temporary markers and line are removed before the refresh.
                    ClearGeomeryOnTrackingLayer();
                    m_SceneControl.Scene.Refresh();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 清空绘制临时图形
        /// </summary>
        private void ClearGeomeryOnTrackingLayer()
        {
            try
            {
                // Every marker shares the tag tempPoint, so markers are removed one at a time
                // until IndexOf finds none; the line is a single tempLine3D entry.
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
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 增加绘制临时图形
        /// </summary>
        private void AddGeomeryToTrackingLayer()
        {
            try
            {
                // The tracking layer is rebuilt on every call: old markers and the line are
                // removed, then one marker is added per point and, from two points on, one line.
                ClearGeomeryOnTrackingLayer();
                int pointsCount = m_point3Ds.Count;
                for (int i = 0; i < pointsCount; i++)
                {
                    GeoPoint3D geoPoint3d = new GeoPoint3D(m_point3Ds[i]);

                    GeoStyle3D geoStlye = new GeoStyle3D();
                    geoStlye.MarkerColor = Color.GreenYellow;
                    geoStlye.MarkerSize = 6;
                    geoPoint3d.Style3D = geoStlye;

                    m_SceneControl.Scene.TrackingLayer.Add(geoPoint3d, "tempPoint");
                }

                if (m_point3Ds.Count >= 2)
                {
                    GeoLine3D geoLine3d = new GeoLine3D(m_point3Ds);

                    GeoStyle3D geoStlye = new GeoStyle3D();
                    geoStlye.LineColor = Color.Violet;
                    geoStlye.LineWidth = 1;
                    geoLine3d.Style3D = geoStlye;

                    m_SceneControl.Scene.TrackingLayer.Add(geoLine3d, "tempLine3D");
                    
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 构建3维特征
        /// </summary>
        private void BuildFeature3D()
        {
            try
            {
                // With fewer than two points nothing is inserted and m_Feature3D stays null.
                if (m_point3Ds.Count >= 2)
                {
                    Scene scene = m_SceneControl.Scene;
                    m_Feature3D = new Feature3D();
                    m_Feature3D.Name = "UntitledLine3D";

                    GeoPlacemark geoPlacemark = new SuperMap.Data.GeoPlacemark();

                    GeoLine3D geoLine3d = new GeoLine3D(m_point3Ds);
                    geoLine3d.Style3D = new GeoStyle3D();
                    geoLine3d.Style3D.LineColor = Color.MediumSeaGreen;
                    geoLine3d.Style3D.LineWidth = 1;
                    geoPlacemark.Geometry = geoLine3d;
                    geoPlacemark.Name = "UntitledLine3D";

                    m_Feature3D.Geometry = geoPlacemark;
                    // The feature stores the scene's camera as it is at the time of the right
                    // click.
                    m_Feature3D.Camera = scene.Camera;

                    // Inserting at index 0 puts the new line first in the target collection; the
                    // return value of Insert replaces m_Feature3D.
                    m_Feature3D = m_Feature3Ds.Insert(0, m_Feature3D);
                    ((m_DestinationNode .TreeView) as Layer3DsTree).RefreshNode(m_DestinationNode);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion 私有方法
    }
}
