/*
 * Handles the toolbar buttons and tree events of the realspace spatial analyst panel: exporting
 * analysis results, saving sight-line barrier points, and keeping the scene and the parameter
 * controls in step with the tree selection. Every handler reads the multi-select tree
 * m_treeViewInstances, which holds three kinds of node: type nodes that group instances, instance
 * nodes that wrap one analysis instance, and target-point nodes under a sight-line instance. The
 * selection handlers share m_preAnalystInstances. AfterSelect first calls ResetPreInstanceState to
 * undo what the previous selection turned on, then rebuilds the list from the new selection and
 * highlights it. Every handler writes its failures to the application output instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using SuperMap.Realspace;
using SuperMap.Data;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Mapping;
using System.Drawing.Imaging;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class RealspaceSpatialAnalystControlsContainer : SuperMap.Desktop.UI.UIUserControl
    {
        #region toolbarEvents和treeEvents
        /// <summary>
        /// 导出当前选中节点（可以为多个）
        /// 导出到view
        /// 导出到image
        /// </summary>
        private void m_toolStripButtonExport_Click(object sender, EventArgs e)
        {
            // Any exception in the branches below ends up in the catch at the end of the method,
            // which writes the stack trace as a warning. That includes an exception raised when a
            // selected node is not of the kind its branch expects.
            try
            {
                // The first selected node decides which branch runs. Each branch casts every
                // selected node to that branch's node and instance class, so the other selected
                // nodes are expected to be of the same kind and, for instance nodes, of the same
                // analysis type.
                TreeNode parentCurrent = this.m_treeViewInstances.SelectedNodes[0];
                if (parentCurrent is AnalystInstanceTreeNode)
                {
                    // Instance node: only the selected instances are exported. Each analysis type
                    // collects its own typed list and opens its own export form.
                    RealspaceSpatialAnalystType analysttype = (parentCurrent as AnalystInstanceTreeNode).AnalystInstance.AnalystType;
                    if (analysttype == RealspaceSpatialAnalystType.ViewShed)
                    {
                        // Each selected node's wrapped instance is cast to the viewshed class with
                        // as, so a node of another analysis type adds a null entry to the list.
                        List<ViewShed3DInstance> analystInstances = new List<ViewShed3DInstance>();
                        foreach (TreeNode node in this.m_treeViewInstances.SelectedNodes)
                        {
                            analystInstances.Add((node as AnalystInstanceTreeNode).AnalystInstance as ViewShed3DInstance);
                        }
                        // The export form receives the collected instances and the scene type of
                        // the current scene form; ShowDialog blocks until the user closes the
                        // form.
                        _FormExportViewDataset formExportViewDataset = new _FormExportViewDataset(analystInstances, this.m_currentFormScene.SceneControl.Scene.Type);
                        formExportViewDataset.ShowDialog();
                    }
                    else if (analysttype == RealspaceSpatialAnalystType.ViewShedDynamic)
                    {
                        List<ViewShed3DDynamicInstance> analystInstances = new List<ViewShed3DDynamicInstance>();
                        foreach (TreeNode node in this.m_treeViewInstances.SelectedNodes)
                        {
                            analystInstances.Add((node as AnalystInstanceTreeNode).AnalystInstance as ViewShed3DDynamicInstance);
                        }
                        _FormExportRouteDataset formExportViewDataset = new _FormExportRouteDataset(analystInstances, this.m_currentFormScene.SceneControl.Scene.Type);
                        formExportViewDataset.ShowDialog();
                    }
                    else if (analysttype == RealspaceSpatialAnalystType.Shadow)
                    {
                        List<ShadowAnalystInstance> analystInstances = new List<ShadowAnalystInstance>();
                        foreach (TreeNode node in this.m_treeViewInstances.SelectedNodes)
                        {
                            analystInstances.Add((node as AnalystInstanceTreeNode).AnalystInstance as ShadowAnalystInstance);
                        }
                        // Shadow results go to their own export form, again given the selected
                        // instances and the current scene type.
                        FormExportShadowRegion formExportShadowRegion = new FormExportShadowRegion(analystInstances, this.m_currentFormScene.SceneControl.Scene.Type);
                        formExportShadowRegion.ShowDialog();
                    }
                    else if (analysttype == RealspaceSpatialAnalystType.Profile)
                    {
                        List<ProfileInstance> analystInstances = new List<ProfileInstance>();
                        foreach (TreeNode node in this.m_treeViewInstances.SelectedNodes)
                        {
                            analystInstances.Add((node as AnalystInstanceTreeNode).AnalystInstance as ProfileInstance);
                        }
                        // Profiles are written as image files instead of going through an export
                        // form: one instance asks for a file name, several ask for a folder.
                        if (analystInstances != null)
                        {
                            if (analystInstances.Count == 1)
                            {
                                try
                                {
                                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                                    // The default file name is the instance's name. In this
                                    // single-instance case the Bitmap property is saved to the
                                    // chosen path.
                                    saveFileDialog.FileName = analystInstances[0].Name;
                                    saveFileDialog.Title = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Text_OutputImage;
                                    saveFileDialog.Filter = SpatialAnalystResources.String_SaveAsImageFilter;

                                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                                    {
                                        string strFileName = saveFileDialog.FileName;
                                        analystInstances[0].Bitmap.Save(strFileName);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A save failure here is reported with its message only and is
                                    // handled locally, so the outer catch is not reached.
                                    Application.ActiveApplication.Output.Output(ex.Message);
                                }
                            }
                            else
                            {
                                try
                                {
                                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                                    folderBrowserDialog.Description = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_SelectFolderPath;
                                    folderBrowserDialog.ShowNewFolderButton = true;
                                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                                    {
                                        foreach (ProfileInstance profileInstance in analystInstances)
                                        {
                                            // Each profile's Result is saved under its own name
                                            // with a .bmp extension. For example, folder D:\out
                                            // and name Profile1 give D:\out\Profile1.bmp, so
                                            // profiles that share a name are written to the same
                                            // path.
                                            profileInstance.Result.Save(folderBrowserDialog.SelectedPath + "\\" + profileInstance.Name + ".bmp");
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Unlike the single-file case, a failure here logs the stack
                                    // trace as a warning.
                                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
                                }

                            }
                        }
                    }
                    else if (analysttype == RealspaceSpatialAnalystType.ContourMap)
                    {
                        List<ContourMapInstance> analystInstances = new List<ContourMapInstance>();
                        foreach (TreeNode node in this.m_treeViewInstances.SelectedNodes)
                        {
                            analystInstances.Add((node as AnalystInstanceTreeNode).AnalystInstance as ContourMapInstance);
                        }
                        // The export form opens only when at least one instance was collected.
                        if (analystInstances != null && analystInstances.Count > 0)
                        {
                            FormExportContourMapRegion formExportContour = new FormExportContourMapRegion(analystInstances, this.m_currentFormScene.SceneControl.Scene.Type);
                            formExportContour.ShowDialog();
                        }
                    }
                    else if (analysttype == RealspaceSpatialAnalystType.Flood)
                    {
                        List<FloodInstance> analystInstances = new List<FloodInstance>();
                        foreach (TreeNode node in this.m_treeViewInstances.SelectedNodes)
                        {
                            analystInstances.Add((node as AnalystInstanceTreeNode).AnalystInstance as FloodInstance);
                        }
                        if (analystInstances != null && analystInstances.Count > 0)
                        {
                            FormExportFloodRegion formExport = new FormExportFloodRegion(analystInstances, this.m_currentFormScene.SceneControl.Scene.Type);
                            formExport.ShowDialog();
                        }
                    }
                    else if (analysttype == RealspaceSpatialAnalystType.Slope)
                    {
                        List<SlopeMapInstance> analystInstances = new List<SlopeMapInstance>();
                        foreach (TreeNode node in this.m_treeViewInstances.SelectedNodes)
                        {
                            analystInstances.Add((node as AnalystInstanceTreeNode).AnalystInstance as SlopeMapInstance);
                        }
                        if (analystInstances != null && analystInstances.Count > 0)
                        {
                            FormExportSlopRegion formExportSlopRegion = new FormExportSlopRegion(analystInstances, this.m_currentFormScene.SceneControl.Scene.Type);
                            formExportSlopRegion.ShowDialog();
                        }
                    }
                    else if (analysttype == RealspaceSpatialAnalystType.SightLine)
                    {
                        List<SightlineInstance> analystInstances = new List<SightlineInstance>();
                        foreach (TreeNode node in this.m_treeViewInstances.SelectedNodes)
                        {
                            analystInstances.Add((node as AnalystInstanceTreeNode).AnalystInstance as SightlineInstance);
                        }
                        if (analystInstances != null && analystInstances.Count > 0)
                        {
                            // For whole sight-line instances the bool argument false is passed.
                            // The target-point branch further down calls the constructor that
                            // takes a list of points instead.
                            FormExportSightlineToDataset formExportSightlineToDataset = new FormExportSightlineToDataset(analystInstances, this.m_currentFormScene.SceneControl.Scene.Type, false);
                            formExportSightlineToDataset.ShowDialog();
                        }
                    }
                }
                else if (parentCurrent is AnalystTypeTreeNode)
                {
                    // Type node: the selection beneath it is ignored and every child instance of
                    // the node is exported.
                    RealspaceSpatialAnalystType Type = (parentCurrent as AnalystTypeTreeNode).AnalystType;
                    if (Type == RealspaceSpatialAnalystType.ViewShed)
                    {
                        List<ViewShed3DInstance> analystInstances = new List<ViewShed3DInstance>();
                        foreach (TreeNode node in parentCurrent.Nodes)
                        {
                            // Every child node is cast to an instance node, so the type node is
                            // expected to contain only instance nodes of its own analysis type.
                            analystInstances.Add((node as AnalystInstanceTreeNode).AnalystInstance as ViewShed3DInstance);
                        }
                        _FormExportViewDataset formExportViewDataset = new _FormExportViewDataset(analystInstances, this.m_currentFormScene.SceneControl.Scene.Type);
                        formExportViewDataset.ShowDialog();
                    }
                    else if (Type == RealspaceSpatialAnalystType.ViewShedDynamic)
                    {
                        List<ViewShed3DDynamicInstance> analystInstances = new List<ViewShed3DDynamicInstance>();
                        foreach (TreeNode node in parentCurrent.Nodes)
                        {
                            analystInstances.Add((node as AnalystInstanceTreeNode).AnalystInstance as ViewShed3DDynamicInstance);
                        }
                        _FormExportRouteDataset formExportViewDataset = new _FormExportRouteDataset(analystInstances, this.m_currentFormScene.SceneControl.Scene.Type);
                        formExportViewDataset.ShowDialog();
                    }
                    else if (Type == RealspaceSpatialAnalystType.Shadow)
                    {
                        List<ShadowAnalystInstance> analystInstances = new List<ShadowAnalystInstance>();
                        foreach (TreeNode node in parentCurrent.Nodes)
                        {
                            analystInstances.Add((node as AnalystInstanceTreeNode).AnalystInstance as ShadowAnalystInstance);
                        }
                        FormExportShadowRegion formExportShadowRegion = new FormExportShadowRegion(analystInstances, this.m_currentFormScene.SceneControl.Scene.Type);
                        formExportShadowRegion.ShowDialog();
                    }
                    else if (Type == RealspaceSpatialAnalystType.Profile)
                    {
                        List<ProfileInstance> analystInstances = new List<ProfileInstance>();
                        foreach (TreeNode node in parentCurrent.Nodes)
                        {
                            analystInstances.Add((node as AnalystInstanceTreeNode).AnalystInstance as ProfileInstance);
                        }
                        if (analystInstances != null)
                        {
                            if (analystInstances.Count == 1)
                            {
                                try
                                {
                                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                                    // Here the default file name comes from a resource string
                                    // instead of the instance name.
                                    saveFileDialog.FileName = SpatialAnalystResources.String_ImageName;
                                    saveFileDialog.Title = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Text_OutputImage;
                                    saveFileDialog.Filter = SpatialAnalystResources.String_SaveAsImageFilter;

                                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                                    {
                                        string strFileName = saveFileDialog.FileName;
                                        analystInstances[0].Bitmap.Save(strFileName);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Application.ActiveApplication.Output.Output(ex.Message);
                                }
                            }
                            else
                            {
                                try
                                {
                                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                                    folderBrowserDialog.Description = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_SelectFolderPath;
                                    folderBrowserDialog.ShowNewFolderButton = true;
                                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                                    {
                                        foreach (ProfileInstance profileInstance in analystInstances)
                                        {
                                            profileInstance.Result.Save(folderBrowserDialog.SelectedPath + "\\" + profileInstance.Name + ".bmp");
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
                                }

                            }
                        }
                    }
                    else if (Type == RealspaceSpatialAnalystType.SkyLine)
                    {
                        //导出天际线
                        SkylineInstance skylineInstance = parentCurrent.Tag as SkylineInstance;
                        // The skyline type node keeps its single instance in Tag rather than in
                        // child nodes. The one geometry returned by GetSkyline is exported as a 3D
                        // line dataset.
                        List<Geometry> geometrys = new List<Geometry>();
                        geometrys.Add(skylineInstance.Skyline.GetSkyline());
                        // FormExportAsDataset is the generic export form: it takes the dataset
                        // type, the scene type and ready-made geometries instead of analysis
                        // instances.
                        FormExportAsDataset formExportSkyline = new FormExportAsDataset(DatasetType.Line3D, this.m_currentFormScene.SceneControl.Scene.Type, geometrys);
                        formExportSkyline.ShowDialog();
                    }
                    else if (Type == RealspaceSpatialAnalystType.ContourMap)
                    {
                        List<ContourMapInstance> analystInstances = new List<ContourMapInstance>();
                        foreach (TreeNode node in parentCurrent.Nodes)
                        {
                            analystInstances.Add((node as AnalystInstanceTreeNode).AnalystInstance as ContourMapInstance);
                        }
                        if (analystInstances != null && analystInstances.Count > 0)
                        {
                            FormExportContourMapRegion formExportContour = new FormExportContourMapRegion(analystInstances, this.m_currentFormScene.SceneControl.Scene.Type);
                            formExportContour.ShowDialog();
                        }
                    }
                    else if (Type == RealspaceSpatialAnalystType.Flood)
                    {
                        List<FloodInstance> analystInstances = new List<FloodInstance>();
                        foreach (TreeNode node in parentCurrent.Nodes)
                        {
                            analystInstances.Add((node as AnalystInstanceTreeNode).AnalystInstance as FloodInstance);
                        }
                        if (analystInstances != null && analystInstances.Count > 0)
                        {
                            FormExportFloodRegion formExport = new FormExportFloodRegion(analystInstances, this.m_currentFormScene.SceneControl.Scene.Type);
                            formExport.ShowDialog();
                        }
                    }
                    else if (Type == RealspaceSpatialAnalystType.Slope)
                    {
                        List<SlopeMapInstance> analystInstances = new List<SlopeMapInstance>();
                        foreach (TreeNode node in parentCurrent.Nodes)
                        {
                            analystInstances.Add((node as AnalystInstanceTreeNode).AnalystInstance as SlopeMapInstance);
                        }
                        if (analystInstances != null && analystInstances.Count > 0)
                        {
                            FormExportSlopRegion formExportSlopRegion = new FormExportSlopRegion(analystInstances, this.m_currentFormScene.SceneControl.Scene.Type);
                            formExportSlopRegion.ShowDialog();
                        }
                    }
                    else if (Type == RealspaceSpatialAnalystType.SightLine)
                    {
                        List<SightlineInstance> analystInstances = new List<SightlineInstance>();
                        foreach (TreeNode node in parentCurrent.Nodes)
                        {
                            analystInstances.Add((node as AnalystInstanceTreeNode).AnalystInstance as SightlineInstance);
                        }
                        if (analystInstances != null && analystInstances.Count > 0)
                        {
                            FormExportSightlineToDataset formExportSightlineToDataset = new FormExportSightlineToDataset(analystInstances, this.m_currentFormScene.SceneControl.Scene.Type, false);
                            formExportSightlineToDataset.ShowDialog();
                        }
                    }
                }
                else if (parentCurrent is TargetPointTreeNode)
                {
                    List<SightlineInstance> sightlines = new List<SightlineInstance>();
                    // Target-point node: the owning sight-line instance is taken from the parent
                    // node of the first selected node, and only the selected target points are
                    // exported.
                    SightlineInstance currentInstance = (parentCurrent.Parent as AnalystInstanceTreeNode).AnalystInstance as SightlineInstance;
                    sightlines.Add(currentInstance);
                    List<Point3D> targetPoints = new List<Point3D>();
                    foreach (TreeNode node in this.m_treeViewInstances.SelectedNodes)
                    {
                        // Each selected node's text is the target point's name, which
                        // GetTargetPoint resolves to its 3D point on that first parent's instance.
                        // Every selected node's text therefore has to name a point of that
                        // instance.
                        targetPoints.Add(currentInstance.GetTargetPoint(node.Text));
                    }
                    // The single sight-line instance is exported together with the chosen points,
                    // using the constructor overload that takes a point list.
                    FormExportSightlineToDataset formExportSightlineToDataset = new FormExportSightlineToDataset(sightlines, this.m_currentFormScene.SceneControl.Scene.Type, targetPoints);
                    formExportSightlineToDataset.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
        }

        /// <summary>
        /// 可见分析支持把障碍点串保存成dataset
        /// </summary>
        private void m_toolStripButtonSaveBarrierPoint_Click(object sender, EventArgs e)
        {
            try
            {
                // Collects the barrier point of every sight line that is found not visible; a null
                // result or a visible one adds nothing.
                List<Geometry> pointGeometry = new List<Geometry>();
                if (this.m_treeViewInstances.SelectedNodes[0] is AnalystTypeTreeNode)
                {
                    // Type node: every child sight-line instance contributes the results of all of
                    // its target points.
                    foreach (TreeNode node in this.m_treeViewInstances.SelectedNode.Nodes)
                    {
                        SightlineInstance analystInstance = (node as AnalystInstanceTreeNode).AnalystInstance as SightlineInstance;
                        // Target points are addressed by index from 0 to count-1; for example,
                        // three target points are read with GetSightlineResult(0), (1) and (2).
                        int count = analystInstance.Sightline.GetTargetPointCount();
                        for (int i = 0; i < count; i++)
                        {
                            SuperMap.Realspace.SpatialAnalyst.Sightline.SightlineResult result = analystInstance.Sightline.GetSightlineResult(i);
                            if (result != null && !result.Visible)
                            {
                                // The barrier point is wrapped in a GeoPoint3D so that it can be
                                // written to a 3D point dataset.
                                pointGeometry.Add(new GeoPoint3D(result.BarrierPoint));
                            }
                        }
                    }
                }
                else if (this.m_treeViewInstances.SelectedNodes[0] is AnalystInstanceTreeNode)
                {
                    // Instance node: only the first selected instance is examined, across all of
                    // its target points.
                    SightlineInstance analystInstance = (this.m_treeViewInstances.SelectedNodes[0] as AnalystInstanceTreeNode).AnalystInstance as SightlineInstance;
                    int count = analystInstance.Sightline.GetTargetPointCount();
                    for (int i = 0; i < count; i++)
                    {
                        SuperMap.Realspace.SpatialAnalyst.Sightline.SightlineResult result = analystInstance.Sightline.GetSightlineResult(i);
                        if (result != null && !result.Visible)
                        {
                            pointGeometry.Add(new GeoPoint3D(result.BarrierPoint));
                        }
                    }
                }
                else if (this.m_treeViewInstances.SelectedNodes[0] is TargetPointTreeNode)
                {
                    // Target-point nodes: the instance comes from the first node's parent, and
                    // each selected point is found by name through GetTargetPointIndex.
                    SightlineInstance analystInstance = (this.m_treeViewInstances.SelectedNodes[0].Parent as AnalystInstanceTreeNode).AnalystInstance as SightlineInstance;
                    int count = analystInstance.Sightline.GetTargetPointCount();
                    foreach (TreeNode node in this.m_treeViewInstances.SelectedNodes)
                    {
                        // Nodes whose icon key is not Visible are skipped. NodeMouseClick switches
                        // this key between Visible and Unvisible when a point is hidden or shown.
                        if (node.ImageKey.Equals("Visible"))
                        {
                            SuperMap.Realspace.SpatialAnalyst.Sightline.SightlineResult result = analystInstance.Sightline.GetSightlineResult(analystInstance.GetTargetPointIndex(node.Text));
                            if (result != null && !result.Visible)
                            {
                                pointGeometry.Add(new GeoPoint3D(result.BarrierPoint));
                            }
                        }
                    }
                }
                // The export form opens only when at least one barrier point was found, so a
                // selection whose sight lines are all visible does nothing.
                if (pointGeometry.Count > 0)
                {
                    // The barrier points are exported as a 3D point dataset through the same
                    // generic form used for the skyline.
                    FormExportAsDataset formExport = new FormExportAsDataset(DatasetType.Point3D, this.m_currentFormScene.SceneControl.Scene.Type, pointGeometry);
                    formExport.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
        }

        /// <summary>
        /// treeview前置状态需重置
        /// </summary>
        private void m_treeViewInstances_SelectedNodesChanged(object sender, SelectedNodesChangedEventArgs e)
        {
            // AfterSelect never reads its sender or event arguments; it takes the selection
            // straight from the tree. Passing null is therefore enough to rerun the full selection
            // handling whenever the multi-selection changes.
            m_treeViewInstances_AfterSelect(null, null);
        }

        /// <summary>
        /// Undoes the display state set up for the previously selected instances. The type of the
        /// first instance decides how all of them are treated, and disposed instances are skipped.
        /// An empty or null list does nothing.
        /// </summary>
        private void ResetPreInstanceState()
        {
            try
            {
                if (m_preAnalystInstances != null && m_preAnalystInstances.Count > 0)
                {
                    RealspaceAnalystInstance preAnalystInstance = m_preAnalystInstances[0];
                    // Contour, slope and viewshed instances only need their highlight removed.
                    if (preAnalystInstance.AnalystType == RealspaceSpatialAnalystType.ContourMap ||
                        preAnalystInstance.AnalystType == RealspaceSpatialAnalystType.Slope ||
                        preAnalystInstance.AnalystType == RealspaceSpatialAnalystType.ViewShed)
                    {
                        if (preAnalystInstance.AnalystType == RealspaceSpatialAnalystType.Slope)
                        {
                            foreach (RealspaceAnalystInstance instance in m_preAnalystInstances)
                            {
                                // Slope instances close their slope info display before the
                                // highlight is cancelled.
                                if (!instance.IsDisposed && (instance as SlopeMapInstance).IsShowSlopInfo)
                                {
                                    (instance as SlopeMapInstance).CloseSlopInfo();
                                }
                            }
                        }
                        foreach (RealspaceAnalystInstance instance in m_preAnalystInstances)
                        {
                            if (!instance.IsDisposed)
                            {
                                instance.CancelHighLight();
                            }
                        }
                    }

                    else if (preAnalystInstance.AnalystType == RealspaceSpatialAnalystType.ViewShedDynamic)
                    {
                        // Dynamic viewshed instances can be animating, so a playing one is paused
                        // as well as losing its highlight.
                        foreach (RealspaceAnalystInstance instance in m_preAnalystInstances)
                        {
                            if (!instance.IsDisposed)
                            {
                                instance.CancelHighLight();
                                if ((instance as ViewShed3DDynamicInstance).IsPlaying)
                                {
                                    (instance as ViewShed3DDynamicInstance).Pause();
                                }
                            }
                        }
                    }

                    else if (preAnalystInstance.AnalystType == RealspaceSpatialAnalystType.Flood)
                    {
                        // Flood instances are handled like dynamic viewsheds: the highlight is
                        // cancelled and a running flood is paused.
                        foreach (RealspaceAnalystInstance instance in m_preAnalystInstances)
                        {
                            if (!instance.IsDisposed)
                            {
                                instance.CancelHighLight();
                                if ((instance as FloodInstance).IsPlaying)
                                {
                                    (instance as FloodInstance).Pause();
                                }
                            }

                        }
                    }
                    else if (preAnalystInstance.AnalystType == RealspaceSpatialAnalystType.Shadow)
                    {
                        foreach (RealspaceAnalystInstance instance in m_preAnalystInstances)
                        {
                            // Shadow instances only close their shadow info display; their
                            // highlight is not cancelled in this branch.
                            if (!instance.IsDisposed && (instance as ShadowAnalystInstance).IsShowSlopInfo)
                            {
                                (instance as ShadowAnalystInstance).CloseShadowInfo();
                            }

                        }
                    }
                    else if (preAnalystInstance.AnalystType == RealspaceSpatialAnalystType.SightLine)
                    {
                        foreach (RealspaceAnalystInstance instance in m_preAnalystInstances)
                        {
                            // Sight-line instances only drop their highlight.
                            if (!instance.IsDisposed)
                            {
                                (instance as SightlineInstance).CancelHighLight();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
        }
        /// <summary>
        /// 1.恢复前次状态
        /// 2.选择结点
        /// 3.显示参数控件
        /// 4.高亮结点
        /// </summary>
        private void m_treeViewInstances_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The previous selection is reset first, while m_preAnalystInstances still
                // describes it; the list is replaced further down.
                this.ResetPreInstanceState();
                // SelectedNode decides which kind of node is being handled, while SelectedNodes
                // supplies the full set of instances.
                TreeNode currentNode = this.m_treeViewInstances.SelectedNode;

                if (currentNode != null)
                {
                    if (currentNode is AnalystInstanceTreeNode)
                    {
                        RealspaceAnalystInstance instance = (currentNode as AnalystInstanceTreeNode).AnalystInstance;
                        // ShowParmsControl brings up the parameter panel for the type. The
                        // matching control then receives every selected instance, so its settings
                        // apply to all of them.
                        this.ShowParmsControl(instance.AnalystType);
                        RealspaceSpatialAnalystControl analystControl = this.GetAnalystControl(instance.AnalystType);
                        if (analystControl != null)
                        {
                            List<RealspaceAnalystInstance> instances = new List<RealspaceAnalystInstance>();
                            foreach (TreeNode node in this.m_treeViewInstances.SelectedNodes)
                            {
                                instances.Add((node as AnalystInstanceTreeNode).AnalystInstance);
                            }

                            analystControl.AnalystInstances = instances;
                            analystControl.Enabled = true;
                            analystControl.Visible = true;
                        }

                        // The current type is recorded, and so is the Current instance of the
                        // per-scene, per-type collection; m_analystInstances is indexed first by
                        // scene form and then by analysis type.
                        this.m_currentAnalystType = instance.AnalystType;
                        RealspaceAnalystInstances analystInstances = this.m_analystInstances[this.m_currentFormScene][this.m_currentAnalystType];
                        analystInstances.Current = instance;

                        // This block runs when the previous selection was a single sight-line
                        // instance of the current type and differs from CurrentAnalystInstance.
                        // The old instance's scene-control event handlers are then unregistered
                        // and the Add button is unchecked.
                        if (m_preAnalystInstances != null && m_preAnalystInstances.Count == 1 && 
                            m_preAnalystInstances[0].AnalystType == RealspaceSpatialAnalystType.SightLine &&
                           this.m_preAnalystInstances[0].AnalystType == this.CurrentAnalystInstance.AnalystType && 
                           !this.m_preAnalystInstances[0].Equals(this.CurrentAnalystInstance))
                        {
                            //已经前进到AnalystInstanceTreeNode节点了，取消上一个的前进，即删除上个实例对象的前进状态
                            m_preAnalystInstances[0].RegisterSceneControlEvents(false);
                            m_toolStripButtonAdd.Checked = false;
                        }
                        // The new selection becomes the state that the next ResetPreInstanceState
                        // undoes, and each instance is highlighted as it is recorded.
                        this.m_preAnalystInstances = new List<RealspaceAnalystInstance>();
                        foreach (TreeNode node in this.m_treeViewInstances.SelectedNodes)
                        {
                            this.m_preAnalystInstances.Add((node as AnalystInstanceTreeNode).AnalystInstance);
                            (node as AnalystInstanceTreeNode).AnalystInstance.HighLight();
                        }
                    }
                    else if (currentNode is AnalystTypeTreeNode)
                    {
                        RealspaceSpatialAnalystType type = (currentNode as AnalystTypeTreeNode).AnalystType;
                        // Plain type nodes hide the parameter control of the type shown until now,
                        // read from m_currentAnalystType before it is replaced. When no control
                        // exists for that type, every control in the right panel is hidden.
                        if (type != RealspaceSpatialAnalystType.SkyLine)
                        {
                            RealspaceSpatialAnalystControl analystControl = this.GetAnalystControl(this.m_currentAnalystType);
                            if (analystControl != null)
                            {
                                analystControl.Enabled = false;
                                analystControl.Visible = false;
                            }
                            else
                            {
                                foreach (Control control in m_splitContainer.Panel2.Controls)
                                {
                                    control.Visible = false;
                                }
                            }

                            this.m_currentAnalystType = type;
                            // A null previous state makes the next ResetPreInstanceState do
                            // nothing, since no instance is highlighted now.
                            m_preAnalystInstances = null;
                        }
                        else
                        {
                            // The skyline type node acts as an instance itself. Its instance sits
                            // in Tag, or a new one is created with an empty name when Tag holds
                            // none.
                            SkylineInstance skylineInstance = currentNode.Tag as SkylineInstance;
                            if (skylineInstance == null)
                            {
                                skylineInstance = CreateAnalystInstance(RealspaceSpatialAnalystType.SkyLine, "") as SkylineInstance;
                            }
                            this.ShowParmsControl(type);
                            RealspaceSpatialAnalystControl analystControl = this.GetAnalystControl(skylineInstance.AnalystType);
                            if (analystControl != null)
                            {
                                // The skyline control is always given exactly this one instance.
                                analystControl.AnalystInstances = new List<RealspaceAnalystInstance> { skylineInstance };
                                analystControl.Enabled = true;
                                analystControl.Visible = true;
                            }

                            this.m_currentAnalystType = type;
                            RealspaceAnalystInstances analystInstances = this.m_analystInstances[this.m_currentFormScene][this.m_currentAnalystType];
                            analystInstances.Current = skylineInstance;
                            this.m_preAnalystInstances = new List<RealspaceAnalystInstance>();
                            // Recording the skyline instance gives ResetPreInstanceState something
                            // to look at next time, but that method has no branch for the skyline
                            // type, so nothing is undone for it.
                            this.m_preAnalystInstances.Add(skylineInstance);
                        }
                    }
                    else if (currentNode is TargetPointTreeNode)
                    {
                        // A target-point node selects its parent sight-line instance, so the
                        // parameter control shows that single instance and it is highlighted.
                        SightlineInstance instance = (currentNode.Parent as AnalystInstanceTreeNode).AnalystInstance as SightlineInstance;
                        this.ShowParmsControl(instance.AnalystType);
                        RealspaceSpatialAnalystControl analystControl = this.GetAnalystControl(instance.AnalystType);
                        if (analystControl != null)
                        {
                            analystControl.AnalystInstances = new List<RealspaceAnalystInstance> { instance };
                            analystControl.Enabled = true;
                            analystControl.Visible = true;
                        }

                        this.m_currentAnalystType = instance.AnalystType;
                        // This is the same check as for instance nodes, except that the previous
                        // instance is compared with the parent instance of the clicked point.
                        if (m_preAnalystInstances != null && m_preAnalystInstances.Count == 1 && 
                            m_preAnalystInstances[0].AnalystType == RealspaceSpatialAnalystType.SightLine &&
                           this.m_preAnalystInstances[0].AnalystType == this.CurrentAnalystInstance.AnalystType && 
                           !this.m_preAnalystInstances[0].Equals(instance))
                        {
                            //点击了目标点，实际上是认为已经是放弃了上个前进状态的所有操作
                            m_preAnalystInstances[0].RegisterSceneControlEvents(false);
                            m_toolStripButtonAdd.Checked = false;
                        }
                        RealspaceAnalystInstances analystInstances = this.m_analystInstances[this.m_currentFormScene][this.m_currentAnalystType];
                        analystInstances.Current = instance;
                        this.m_preAnalystInstances = new List<RealspaceAnalystInstance>();
                        this.m_preAnalystInstances.Add(instance);
                        instance.HighLight();
                    }
                    // The toolbar buttons are set from the current type, the first selected node
                    // and the number of selected nodes.
                    UpdateToolStripState(m_currentAnalystType, this.m_treeViewInstances.SelectedNodes[0], this.m_treeViewInstances.SelectedNodes.Count);

                    // Brings the Add and route-selection toggles in line with the new state. If
                    // Add is disabled and a scene is open, Add is unchecked. If Add is checked and
                    // a background instance of another type exists, Add is unchecked. Otherwise,
                    // when Add is unchecked, the route button is unchecked if it is disabled, or
                    // if it is checked while a background instance of another type exists.
                    if (!this.m_toolStripButtonAdd.Enabled && this.m_currentFormScene != null)
                    {
                        //没有启动后台,但此刻是正常模式，需要还原添加按钮为不选中状态
                        m_toolStripButtonAdd.Checked = false;
                    }
                    else if (m_toolStripButtonAdd.Checked && m_instanceBackground != null)
                    {
                        //判断一下换页之前分析结果类型和换页之后的是否一样不一样取消后台
                        if (m_instanceBackground.AnalystType != m_currentAnalystType)
                        {
                            m_toolStripButtonAdd.Checked = false;
                        }
                    }
                    else if (!m_toolStripButtonAdd.Checked || m_instanceBackground != null)
                    {
                        if (!this.m_toolStripButtonSelectRoute.Enabled)
                        {
                            this.m_toolStripButtonSelectRoute.Checked = false;
                        }
                        else if (m_toolStripButtonSelectRoute.Checked)//中断  
                        {
                            if (m_instanceBackground != null)
                            {
                                if (this.m_instanceBackground.AnalystType != m_currentAnalystType)
                                {
                                    this.m_toolStripButtonSelectRoute.Checked = false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With no node selected, no analysis type is current.
                    this.m_currentAnalystType = RealspaceSpatialAnalystType.None;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }
        }

        /// <summary>
        /// 点击目标点，可以隐藏显示障碍点,即单击图片图标实现
        /// </summary>
        private void m_treeViewInstances_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                //是否点击imagelist中的图片
                bool isClickImage = false;
                // Only left clicks on target-point nodes are tested. HitTest at the click position
                // tells whether the icon, rather than the label, was hit.
                if (e.Button == MouseButtons.Left && e.Node is TargetPointTreeNode)
                {
                    TreeViewHitTestInfo hInfo = this.m_treeViewInstances.HitTest(new Point(e.X, e.Y));
                    if (hInfo.Location == TreeViewHitTestLocations.Image)
                    {
                        isClickImage = true;
                    }
                }
                if (isClickImage && e.Node is TargetPointTreeNode)
                {
                    // Clicking the icon toggles the point, named by the node's text, between shown
                    // and hidden on the parent sight-line instance, using its first active point.
                    // A click elsewhere on the node leaves it to normal selection.
                    SightlineInstance sightlineInstance = (e.Node.Parent as AnalystInstanceTreeNode).AnalystInstance as SightlineInstance;
                    if (e.Node.ImageKey.Equals("Visible"))
                    {
                        sightlineInstance.HideTargetPoint(sightlineInstance.ActivePoints[0], e.Node.Text);
                        // ImageKey and SelectedImageKey are switched together so the icon stays
                        // the same while the node is selected. The key also serves as the
                        // visibility flag read by the barrier-point export for target-point nodes.
                        e.Node.ImageKey = "Unvisible";
                        e.Node.SelectedImageKey = "Unvisible";
                    }
                    else
                    {
                        sightlineInstance.ShowTargetPoint(sightlineInstance.ActivePoints[0], e.Node.Text);
                        e.Node.ImageKey = "Visible";
                        e.Node.SelectedImageKey = "Visible";
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Warning);
            }

        }
        #endregion
    }
}
