/*
 * Lets the user pick a model (Male, Female, Car or a model file) and a route, then adds a
 * placemark with that model to the scene's feature list, with a node animation along the route.
 * The route comes from one of two places: a line drawn in the scene control, whose Tracking events
 * show a preview line on the tracking layer tagged with the current model name, or a right click
 * on a selected 3D line in a visible dataset layer. The two toolbar buttons are kept mutually
 * exclusive. Each button's CheckedChanged handler swaps the scene control's action, cursor, event
 * handlers and tips control, saves the previous action in m_preAction and restores it on
 * unregister. m_geoLine3D, m_modelName and the preview tag are shared by these handlers; OK needs
 * m_geoLine3D and builds the feature, refreshes the layer tree, opens the KML properties dock bar
 * and plays the animation. The dialog closes when the scene form deactivates or closes, and its
 * closing handlers unhook every event it attached.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 添加新节点动画的窗口
    /// </summary>
    public class _FormNewNodeAnimation : UIForm //UI类型类窗口用这个
    {
        /// <summary>
        /// 绘制路线的样式
        /// </summary>
        private GeoStyle3D m_trackRouteStyle = null;

        /// <summary>
        /// 当前激活窗口
        /// </summary>
        private IFormScene m_formScene = null;

        /// <summary>
        /// 当前场景包含的三维对象
        /// </summary>
        private Feature3Ds m_features = null;

        /// <summary>
        /// KML专题图层
        /// </summary>
        private Layer3DKML m_layer3DKML = null;
        /// <summary>
        /// 之前的Action
        /// </summary>
        private Action3D m_preAction = 0;

        /// <summary>
        /// 用来显示提示的
        /// </summary>
        private UserTipsControl m_userTipsControl = null;

        /// <summary>
        /// 模型运行的geoline3D
        /// </summary>
        private GeoLine3D m_geoLine3D = null;

        /// <summary>
        /// model的名称
        /// </summary>
        private string m_modelName;

        // 最初选择的路径点index
        private int m_preSelectIndex;


        /// <summary>
        /// Set on the first Tracking event of a drawing and cleared in Tracked, so the free model
        /// name used as the preview tag is chosen once per drawing, not on every tracking update.
        /// </summary>
        private bool m_isStartToDraw;
        /// <summary>
        /// True when m_geoLine3D came from a drawn track; false once a line was copied from a
        /// selected dataset record.
        /// </summary>
        private bool m_isLineFromDrawing;
        /// <summary>
        /// Layer tree node passed in by the caller; OK selects and refreshes it, then selects its
        /// first child.
        /// </summary>
        private TreeNode m_selectedTreeNode = null;

        //注册事件
        #region 窗口及控件构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="feature3Ds"></param>
        /// <param name="selectedTreeNode"></param>
        public _FormNewNodeAnimation(Feature3Ds feature3Ds, TreeNode selectedTreeNode)
        {
            // Controls must exist before InitializeResource sets their texts and images; the
            // images set there replace the ones the designer loaded.
            InitializeComponent();
            this.InitializeResource();

            // Must be set before the draw button is checked below, because that check registers
            // drawing handlers on this scene's control and RegisterDrawLineEvents does nothing
            // while m_formScene is null; the as-cast yields null when the active form is not a
            // scene form.
            m_formScene = Application.ActiveForm as IFormScene;
            m_features = feature3Ds;
            m_selectedTreeNode = selectedTreeNode;
            // Starts in draw mode: a ToolStripButton raises CheckedChanged when Checked changes,
            // so this line registers the drawing handlers, switches the scene action to Addvertex
            // and shows the draw tip.
            this.m_toolStripButtonDrawLine.Checked = true;

            // Setting SelectedIndex to 0 inside this call fires SelectedIndexChanged, which gives
            // m_modelName its first value from the Male model path.
            InitializeModelComboBox();
            // OK starts disabled because no route exists yet; the select button starts enabled
            // only when a visible Line3D dataset layer is present.
            CheckButtonOKEnabled();
            CheckToolStripButtonSelectLineEnabled();

            // StartPosition is Manual in the designer, so this Location is used as given: the
            // top-left corner of the rectangle computed from the scene form.
            Rectangle rectangle = (this.m_formScene as Form).RectangleToScreen((this.m_formScene as Form).Bounds);  // 设置窗口显示的位置
            this.Location = new System.Drawing.Point(rectangle.Left, rectangle.Top);

            // Layer add, remove and visibility events re-run the select-button check, because a
            // Line3D layer can appear or vanish while the dialog is open.
            RegistLayersEvents(true);

            (this.m_formScene as Form).FormClosed += _FormNewNodeAnimation_FormClosed;
            (this.m_formScene as Form).Deactivate += _FormNewNodeAnimation_Deactivate;
            // Cancel, Esc and the finally block of OK all end in Close, which raises FormClosing,
            // so this handler unhooks the scene and layer events for every one of those paths.
            this.FormClosing += _FormNewNodeAnimation_FormClosing;
        }

        /// <summary>
        /// Any deactivation of the scene form closes this dialog; the unhooking then happens in
        /// FormClosing.
        /// </summary>
        void _FormNewNodeAnimation_Deactivate(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs when the scene form itself closes. Handlers are removed from the scene form and its
        /// control before this dialog is closed and disposed, so no handler of a disposed dialog
        /// stays attached.
        /// </summary>
        void _FormNewNodeAnimation_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                (this.m_formScene as Form).Deactivate -= _FormNewNodeAnimation_Deactivate;
                (this.m_formScene as Form).FormClosed -= _FormNewNodeAnimation_FormClosed;
                RegistLayersEvents(false);
                RegisterDrawLineEvents(false);
                RegisterSelectLineEvents(false);

                // Close raises this dialog's FormClosing, which repeats the unhooking; removing a
                // handler that is not attached has no effect, so the second pass changes nothing.
                this.Close();
                this.Dispose();
            }
            catch (Exception exception)
            {
                // Every handler here logs the stack trace to the application output as an
                // exception instead of rethrowing, so a failure leaves the dialog open with any
                // steps before the failure already applied.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void _FormNewNodeAnimation_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //如果是通过弹出的新建动画窗口， FormClosed 会触发， 如果是通过删除KML模型出发的 ，Deactivate , FormClosed 均不触发， 所以要在这注销事件
                if (this.m_formScene != null)
                {
                    (this.m_formScene as Form).Deactivate -= _FormNewNodeAnimation_Deactivate;
                    (this.m_formScene as Form).FormClosed -= _FormNewNodeAnimation_FormClosed;
                    // Layer events were hooked on m_formScene's layers, so they are removed only
                    // when that reference exists.
                    RegistLayersEvents(false);
                }
                // Draw and select handlers are removed unconditionally; both methods check
                // m_formScene themselves.
                RegisterDrawLineEvents(false);
                RegisterSelectLineEvents(false);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// KeyPreview is on, so keys pressed in any child control reach this handler first.
        /// </summary>
        private void _FormNewNodeAnimation_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape) //esc
                {
                    this.m_buttonCancel_Click(null, null);
                }
                else if (e.KeyCode == Keys.Return && this.m_buttonOK.Enabled)//回车
                {
                    // Enter runs OK only while it is enabled, that is, when a route exists and a
                    // model is selected; OK reads m_geoLine3D without a null check of its own.
                    this.m_buttonOK_Click(null, null);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 三维场景获得绘制线路（对象）的方法。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SceneControl_Tracked(object sender, Tracked3DEventArgs e)
        {
            try
            {
                // A usable route needs a GeoLine3D whose first part has at least two points; a
                // one-point track falls to the else branch.
                if (e.Geometry != null && e.Geometry is GeoLine3D && (e.Geometry as GeoLine3D)[0].Count >= 2)
                {
                    // The tracked geometry becomes the route: OK later uses its first point as the
                    // model position and the whole line as the animation track.
                    this.m_geoLine3D = e.Geometry as GeoLine3D;
                    this.m_isLineFromDrawing = true;
                }
                else
                {
                    // A rejected track only removes its preview line; m_geoLine3D keeps any route
                    // it held before, so OK can stay enabled.
                    this.RemoveTrackToTrackingLayer(this.m_modelName);
                }
                this.CheckButtonOKEnabled();

                // Drawing is one-shot: after each finished line the handlers are removed and the
                // saved action restored, while the draw button stays checked. Clearing the flag
                // makes the next drawing pick its name again.
                RegisterDrawLineEvents(false);
                this.m_isStartToDraw = false;

            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// KmL动画播放路线绘制过程中调用的方法。绘制过程中实时，每确定一个点后，都会显示已经绘制的路线。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SceneControl_Tracking(object sender, Tracking3DEventArgs e)
        {

            try
            {

                // The name is made unique against existing feature names once per drawing. For
                // example, if a feature already has the model name, the preview is tagged with
                // that name plus "_1".
                if (!m_isStartToDraw)
                {
                    m_isStartToDraw = true;
                    this.m_modelName = this.GetAvaliableModelName(this.m_modelName);
                }
                // Called on every tracking update; the preview entry under this tag is replaced,
                // not duplicated.
                this.AddTrackToTrackingLayer(e.Geometry as GeoLine3D, this.m_modelName);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }


        private void SceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a single right click ends selection; any other mouse-up only re-runs the OK
                // check at the end.
                if (e.Button == MouseButtons.Right && e.Clicks == 1)
                {

                    // Every selection from a dataset layer is examined in turn, so when several
                    // selected layers hold a line, the last one found sets m_geoLine3D.
                    Selection3D[] selections = m_formScene.SceneControl.Scene.FindSelection(true);
                    if (selections != null && selections.Length > 0)
                    {

                        foreach (Selection3D selection in selections)
                        {
                            if (selection.Layer is Layer3DDataset)
                            {
                                Recordset recordset = selection.ToRecordset();
                                recordset.MoveFirst();
                                // 确保只查询选择集中的第一个几何对象
                                while (!recordset.IsEOF)
                                {
                                    Geometry geometry = recordset.GetGeometry();
                                    if (geometry is GeoLine3D)
                                    {
                                        // Cloned because the record's geometry is released on the
                                        // next line; the copy outlives the recordset.
                                        this.m_geoLine3D = geometry.Clone() as GeoLine3D;
                                    }
                                    CommonToolkit.ReleaseGeometry(ref geometry);
                                    break;
                                }
                                CommonToolkit.ReleaseRecordset(ref recordset);
                                // Set for every dataset-layer selection, even when its first
                                // record is not a line.
                                this.m_isLineFromDrawing = false;
                            }
                        }
                        // Unchecking raises the select button's CheckedChanged, which unregisters
                        // the selection handlers and restores the scene action.
                        this.m_toolStripButtonSelectLine.Checked = false;
                    }
                    // Also runs when nothing was selected; in that case the button stays checked
                    // but selection mode still ends.
                    RegisterSelectLineEvents(false);
                }
                // Runs on every mouse-up, so OK reflects a newly copied line at once.
                this.CheckButtonOKEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Visibility matters because only visible Line3D dataset layers enable the select button.
        /// </summary>
        private void Layers_Layer3DVisibleChanged(object sender, Layer3DVisibleChangedEventArgs args)
        {
            try
            {
                this.CheckToolStripButtonSelectLineEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void Layers_Layer3DRemoved(object sender, Layer3DRemovedEventArgs args)
        {
            try
            {
                CheckToolStripButtonSelectLineEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void Layers_Layer3DAdded(object sender, Layer3DAddedEventArgs args)
        {
            try
            {
                this.CheckToolStripButtonSelectLineEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 绘制线路按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonDrawLine_Click(object sender, EventArgs e)
        {
            try
            {
                // The button does not toggle by itself; flipping Checked here raises
                // CheckedChanged, and that handler switches the mode.
                this.m_toolStripButtonDrawLine.Checked = !this.m_toolStripButtonDrawLine.Checked;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonDrawLine_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_toolStripButtonDrawLine.Checked)
                {
                    // Select mode is switched off first: its CheckedChanged restores the scene
                    // action, so the action saved by RegisterDrawLineEvents(true) is the one in
                    // use before either mode, not the PanSelect that select mode set.
                    if (this.m_toolStripButtonSelectLine.Checked)
                    {
                        this.m_toolStripButtonSelectLine.Checked = false;
                    }
                    // Unregistering first keeps Tracking and Tracked from being attached twice; +=
                    // on a handler that is already attached adds a second call.
                    this.RegisterDrawLineEvents(false); //预防万一
                    this.RegisterDrawLineEvents(true);
                }
                else
                {
                    this.RegisterDrawLineEvents(false);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        // 选择线路按钮
        private void m_toolStripButtonSelectLine_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_toolStripButtonSelectLine.Checked = !this.m_toolStripButtonSelectLine.Checked;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonSelectLine_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_toolStripButtonSelectLine.Checked)
                {
                    // Draw mode is switched off first for the same reason: its CheckedChanged
                    // restores the action before RegisterSelectLineEvents saves it.
                    if (this.m_toolStripButtonDrawLine.Checked)
                    {
                        this.m_toolStripButtonDrawLine.Checked = false;
                    }
                    // The same double-attach guard, here for MouseUp.
                    this.RegisterSelectLineEvents(false); //预防万一
                    this.RegisterSelectLineEvents(true);
                }
                else
                {
                    this.RegisterSelectLineEvents(false);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Close raises FormClosing, which unhooks all handlers.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears every scene selection and updates its layer, so a line picked in select
                // mode no longer shows as selected.
                Selection3D[] selections = m_formScene.SceneControl.Scene.FindSelection(true);
                if (selections != null && selections.Length > 0)
                {
                    foreach (Selection3D selection in selections)
                    {
                        selection.Clear();
                        selection.Layer.UpdateData();
                    }

                }

                // Custom is the default, so the file-based branch skips the Male/Female rotation
                // below.
                NodeModelType modelType = NodeModelType.Custom;
                string modelPath = string.Empty;
                // The combo holds Male, Female, Car, then an optional loaded file, then the
                // "custom..." trigger. With a file loaded there are five items, and index 3 =
                // Count - 2 is that file, whose Name holds its full path.
                if (this.m_comboBoxModel.Items.Count > 4 && this.m_comboBoxModel.SelectedIndex == this.m_comboBoxModel.Items.Count - 2)
                {
                    modelPath = (this.m_comboBoxModel.SelectedItem as ComboBoxItem).Name;
                }
                else
                {
                    // Built-in entries carry their NodeModelType in Data; GetModelPath maps the
                    // type to a resource path.
                    modelType = (NodeModelType)(this.m_comboBoxModel.SelectedItem as ComboBoxItem).Data;
                    modelPath = GetModelPath(modelType);
                }


                GeoModel geoModel = new GeoModel();
                geoModel.FromFile(modelPath);
                if (modelType == NodeModelType.Male || modelType == NodeModelType.Female)
                {
                    geoModel.RotationZ = 180; // 让模型方向与路线方向一致，一般情况下男士和女士才需要旋转
                }
                // The model starts at the route's first vertex, the first point of its first part.
                geoModel.Position = this.m_geoLine3D[0][0];


                Feature3D featureModel = new Feature3D();
                // While m_modelName is still free this returns it unchanged, so tempModelName
                // equals the preview line's tag; the second call on the next line likewise returns
                // tempModelName as the placemark name.
                string tempModelName = this.GetAvaliableModelName(this.m_modelName);
                GeoPlacemark geoPlacemark = new GeoPlacemark(this.GetAvaliableModelName(tempModelName), geoModel);

                // Drops the preview line from the tracking layer now that the route is stored in
                // the feature.
                this.RemoveTrackToTrackingLayer(tempModelName);


                featureModel.Geometry = geoPlacemark;
                // The feature camera sits over the model's X/Y, taken as longitude and latitude,
                // at 100 above the model's top; for example, a box top at Z 20 gives altitude 120.
                Camera camera = this.m_formScene.SceneControl.Scene.Camera;
                camera.Longitude = geoModel.Position.X;
                camera.Latitude = geoModel.Position.Y;
                camera.Altitude = geoModel.BoundingBox.Upper.Z + 100;
                featureModel.Name = geoPlacemark.Name;
                featureModel.Camera = camera;

                // Inserted at index 0, so m_features[0] below is this new feature.
                m_features.Insert(0, featureModel);
                Layer3DsTree layerTree = UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
                // Selecting the caller's node first lets the code read it back as
                // Layer3DsTreeNodeBase; after RefreshNode its first child is selected, matching
                // the insertion at the front.
                layerTree.SelectedNode = this.m_selectedTreeNode;
                Layer3DsTreeNodeBase layerTreeParentNode = layerTree.SelectedNode as Layer3DsTreeNodeBase;
                Layer3DsTreeNodeBase newNode = layerTreeParentNode;
                layerTree.RefreshNode(newNode);
                layerTree.SelectedNode = newNode.Nodes[0];



                //选中当前KML动画文件
                GeoModel currentModel = ((m_features[0] as Feature3D).Geometry as GeoPlacemark).Geometry as GeoModel;
                currentModel.NodeAnimation.IsEnabled = false; // 设置初始速度需要设置为false
                // The stored route instance is handed over as the track, whether it was drawn or
                // cloned from a selection.
                currentModel.NodeAnimation.SetTrack(this.m_geoLine3D);
                // Play length is the route length divided by 1.7, so a 340-unit route gives 200;
                // GetTrackLength measures Globe scenes in a longitude-latitude system.
                currentModel.NodeAnimation.Length = GetTrackLength(m_geoLine3D) / 1.7; //设置播放长度

                // 这里选中的路线节点属性页面
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_KmlPropertiesContainer)];
                // Without the KML properties dock bar, the feature is still added but not shown or
                // played.
                if (dockBar != null)
                {
                    dockBar.Visible = true;
                    (dockBar.Control as _KmlPropertiesContainer).CurrentLayer = newNode.GetData() as Layer3DKML;
                    (dockBar.Control as _KmlPropertiesContainer).FormScene = this.m_formScene;
                    (dockBar.Control as _KmlPropertiesContainer).CurrentFeature3Ds = new Feature3D[] { m_features[0] as Feature3D };
                    dockBar.Active();
                    (dockBar.Control as _KmlPropertiesContainer).ShowNodeAnimationTab();
                    (dockBar.Control as _KmlPropertiesContainer).Play();
                }

            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Close runs in finally, so the dialog closes even when building the feature fails
                // partway.
                this.Close();
            }

        }

        private void m_comboBoxModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string modelPath = string.Empty;
                // The last item is the "custom..." trigger, not a model; picking it opens a file
                // dialog.
                if (this.m_comboBoxModel.SelectedIndex == this.m_comboBoxModel.Items.Count - 1)
                {
                    OpenFileDialog openKmlFileDialog = new System.Windows.Forms.OpenFileDialog();
                    openKmlFileDialog.CheckFileExists = true;
                    openKmlFileDialog.Multiselect = false;
                    openKmlFileDialog.Title = RealspaceViewResources.String_OpenSceneModelDialogTitle;
                    openKmlFileDialog.Filter = RealspaceViewResources.String_SceneModelFileFilter;
                    if (openKmlFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Only one loaded file is kept. With five items (Male, Female, Car, old
                        // file, custom...), i runs from 3 down to 3 and removes the old file.
                        if (this.m_comboBoxModel.Items.Count > 4)
                        {
                            for (int i = this.m_comboBoxModel.Items.Count - 2; i > 2; i--)
                            {
                                this.m_comboBoxModel.Items.RemoveAt(i);
                            }
                        }
                        ComboBoxItem item = new ComboBoxItem { Data = NodeModelType.Custom, Name = openKmlFileDialog.FileName };
                        // The new file goes just before the trigger, at the Count - 2 index that
                        // OK checks.
                        this.m_comboBoxModel.Items.Insert(this.m_comboBoxModel.Items.Count - 1, item);
                        // Setting SelectedItem re-enters this handler with the file's index, which
                        // runs the else branch for NodeModelType.Custom first. The lines below
                        // then overwrite m_modelName from the file name, and because preTag is
                        // read after that re-entry, the preview line's tag follows both renames.
                        this.m_comboBoxModel.SelectedItem = item;

                        modelPath = (this.m_comboBoxModel.SelectedItem as ComboBoxItem).Name;
                        // Remembered so that a cancelled file dialog can return to this entry.
                        this.m_preSelectIndex = this.m_comboBoxModel.SelectedIndex;
                        string preTag = this.m_modelName;
                        this.m_modelName = this.GetAvaliableModelName(this.GetModelName(modelPath));
                        // The preview line is renamed with the model, so OK's lookup by the new
                        // name still finds and removes it.
                        this.SetTrackTag(preTag, this.m_modelName);
                    }
                    else
                    {
                        // Cancelling reverts to the last real entry. This re-fires the handler for
                        // that index, which takes the else branch, because m_preSelectIndex is
                        // only set to entries other than the trigger.
                        this.m_comboBoxModel.SelectedIndex = this.m_preSelectIndex;
                    }
                }
                else
                {
                    // Built-in entries and a previously loaded file both land here; for the file
                    // entry, Data is Custom.
                    NodeModelType modelType = (NodeModelType)(this.m_comboBoxModel.SelectedItem as ComboBoxItem).Data;
                    modelPath = GetModelPath(modelType);
                    this.m_preSelectIndex = this.m_comboBoxModel.SelectedIndex;

                    string preTag = this.m_modelName;
                    this.m_modelName = this.GetAvaliableModelName(this.GetModelName(modelPath));
                    this.SetTrackTag(preTag, this.m_modelName);
                }

                CheckButtonOKEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        /// <summary>
        /// 初始化窗体资源（包含标题名称）
        /// </summary>
        private void InitializeResource()
        {
            this.Text = "新建节点动画";
            this.m_labelModel.Text = RealspaceViewResources.String_Label_Model;
            this.m_toolStripButtonDrawLine.ToolTipText = RealspaceViewResources.String_ToolStrip_DrawLine;
            this.m_toolStripButtonSelectLine.ToolTipText = RealspaceViewResources.String_ToolStrip_SelectLine;
            // These images replace the ones the designer loaded, since this method runs after
            // InitializeComponent.
            this.m_toolStripButtonDrawLine.Image = RealspaceViewResources.Image_Route_MousePick_AddStop;
            this.m_toolStripButtonSelectLine.Image = RealspaceViewResources.Image_Route_MousePick_ModifyStop;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
        }

        private void InitializeModelComboBox()
        {
            try
            {
                // The order fixes the indices the rest of the dialog relies on: 0 to 2 are
                // built-in models, and the last item is the "custom..." trigger with null Data.
                this.m_comboBoxModel.Items.Clear();
                this.m_comboBoxModel.Items.Add(new ComboBoxItem() { Data = NodeModelType.Male, Name = "男士" });
                this.m_comboBoxModel.Items.Add(new ComboBoxItem() { Data = NodeModelType.Female, Name = "女士" });
                this.m_comboBoxModel.Items.Add(new ComboBoxItem() { Data = NodeModelType.Car, Name = "汽车" });
                this.m_comboBoxModel.Items.Add(new ComboBoxItem() { Data = null, Name = "自定义..." });
                // Fires SelectedIndexChanged, which sets m_modelName and m_preSelectIndex; the
                // next line stores the same index again.
                this.m_comboBoxModel.SelectedIndex = 0;
                this.m_preSelectIndex = 0;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据modelType获取相应的模型路径
        /// </summary>
        /// <param name="modelType"></param>
        /// <returns></returns>
        private string GetModelPath(NodeModelType modelType)
        {
            string modelPath = string.Empty;
            try
            {
                switch (modelType)
                {
                    case NodeModelType.Male:
                        modelPath = CoreResources.String_NodeAnimation_Model_Male;
                        break;
                    case NodeModelType.Female:
                        modelPath = CoreResources.String_NodeAnimation_Model_Female;
                        break;
                    case NodeModelType.Car:
                        modelPath = CoreResources.String_NodeAnimation_Model_Car;
                        break;
                    // Custom and any other value return the empty initial path.
                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return modelPath;
        }

        /// <summary>
        /// 获取模型名称，不带后缀
        /// </summary>
        /// <param name="modelPath"></param>
        /// <returns></returns>
        private string GetModelName(string modelPath)
        {
            string modelName = string.Empty;
            try
            {
                // If Path throws, the error is logged and the empty initial name is returned.
                modelName = Path.GetFileNameWithoutExtension(modelPath);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return modelName;
        }

        /// <summary>
        /// 获取可用的modelName，名称被占用时在末尾追加"_1"
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns></returns>
        private string GetAvaliableModelName(string modelName)
        {
            string tempModelName = modelName;
            try
            {
                int i = 1;
                if (!IsAvaliableModelName(modelName))
                {
                    // The recursion appends "_1" each time the candidate is taken, because i is 1
                    // on every call. With features named "car" and "car_1", "car" becomes
                    // "car_1_1"; it stops at the first name no feature uses.
                    tempModelName = GetAvaliableModelName(modelName + "_" + i);
                    i++;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return tempModelName;
        }

        private bool IsAvaliableModelName(string modelName)
        {
            // Starts true and only a match sets it false, so an empty feature list, or an
            // exception while scanning, reports the name as free.
            bool isAvaliableModelName = true;
            try
            {
                for (int j = 0; j < this.m_features.Count; j++)
                {
                    // string.Equals compares ordinally and case-sensitively, so "Car" and "car"
                    // count as different names.
                    if ((m_features[j] as Feature3D).Name.Equals(modelName))
                    {
                        isAvaliableModelName = false;
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return isAvaliableModelName;
        }

        private void RegistLayersEvents(bool register)
        {
            try
            {
                // Does nothing without a scene control, so calls from the closing handlers make no
                // change once the control is gone.
                if (this.m_formScene != null && this.m_formScene.SceneControl != null)
                {
                    if (register)
                    {
                        this.m_formScene.SceneControl.Scene.Layers.Layer3DAdded += Layers_Layer3DAdded;
                        this.m_formScene.SceneControl.Scene.Layers.Layer3DRemoved += Layers_Layer3DRemoved;
                        this.m_formScene.SceneControl.Scene.Layers.Layer3DVisibleChanged += Layers_Layer3DVisibleChanged;
                    }
                    else
                    {
                        this.m_formScene.SceneControl.Scene.Layers.Layer3DAdded -= Layers_Layer3DAdded;
                        this.m_formScene.SceneControl.Scene.Layers.Layer3DRemoved -= Layers_Layer3DRemoved;
                        this.m_formScene.SceneControl.Scene.Layers.Layer3DVisibleChanged -= Layers_Layer3DVisibleChanged;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void RegisterDrawLineEvents(bool register)
        {
            try
            {
                // IsDisposed guards calls made while the scene form is closing.
                if (this.m_formScene != null && !this.m_formScene.SceneControl.IsDisposed)
                {
                    if (register)
                    {
                        // m_preAction is shared with select mode; callers switch the other mode
                        // off first, so the value saved here is the action in use before either
                        // mode.
                        this.m_preAction = this.m_formScene.SceneControl.Action;
                        this.m_formScene.SceneControl.Action = Action3D.Addvertex;
                        this.m_formScene.SceneControl.IsCursorCustomized = true;
                        this.m_formScene.SceneControl.Cursor = Cursors.Cross;
                        this.m_formScene.SceneControl.Tracking += SceneControl_Tracking;
                        this.m_formScene.SceneControl.Tracked += SceneControl_Tracked;

                        // One tips control serves both modes. It is created only when none exists,
                        // and each unregister disposes it, so the draw tip appears once select
                        // mode has been turned off.
                        if (m_userTipsControl == null)
                        {
                            m_userTipsControl = new UserTipsControl(this.m_formScene.SceneControl);
                            this.m_userTipsControl.Text = RealspaceViewResources.String_Message_DrawTrack;
                            m_userTipsControl.IsHideWhenTipsOut = false;
                            m_userTipsControl.StartToShow();
                        }
                    }
                    else
                    {
                        // Zero is the field's initial value and means no action was saved;
                        // PanSelect is used then.
                        this.m_formScene.SceneControl.Action = this.m_preAction == 0 ? Action3D.PanSelect : this.m_preAction;
                        this.m_formScene.SceneControl.IsCursorCustomized = false;
                        this.m_formScene.SceneControl.Cursor = Cursors.Default;
                        this.m_formScene.SceneControl.Tracking -= SceneControl_Tracking;
                        this.m_formScene.SceneControl.Tracked -= SceneControl_Tracked;

                        if (m_userTipsControl != null)
                        {
                            this.m_userTipsControl.Close();
                            this.m_userTipsControl.Dispose();
                            this.m_userTipsControl = null;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        private void AddTrackToTrackingLayer(GeoLine3D track, string tag)
        {
            try
            {
                // Created once and shared by every preview line: width 3, absolute altitude,
                // bottom altitude 0.1.
                if (this.m_trackRouteStyle == null)
                {
                    this.m_trackRouteStyle = new GeoStyle3D();
                    this.m_trackRouteStyle.LineColor = Color.FromArgb(118, 91, 174);
                    this.m_trackRouteStyle.LineWidth = 3;
                    this.m_trackRouteStyle.AltitudeMode = AltitudeMode.Absolute;
                    this.m_trackRouteStyle.BottomAltitude = Convert.ToDouble(0.1);
                }
                track.Style3D = this.m_trackRouteStyle;
                // IndexOf returns -1 when no entry has this tag; otherwise the entry is replaced
                // in place, so each tag keeps a single preview line.
                int trackId = this.m_formScene.SceneControl.Scene.TrackingLayer.IndexOf(tag);
                if (trackId != -1)
                {
                    this.m_formScene.SceneControl.Scene.TrackingLayer.Set(trackId, track);
                }
                else
                {
                    this.m_formScene.SceneControl.Scene.TrackingLayer.Add(track, tag);
                }
                // Refreshing on each update keeps the preview in step while the line is drawn.
                this.m_formScene.SceneControl.Scene.Refresh();

            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void SetTrackTag(string preTag, string newTag)
        {
            try
            {
                int trackId = this.m_formScene.SceneControl.Scene.TrackingLayer.IndexOf(preTag);
                // When no entry carries preTag, nothing is renamed, for example before anything
                // has been drawn.
                if (trackId != -1)
                {
                    this.m_formScene.SceneControl.Scene.TrackingLayer.SetTag(trackId, newTag);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void RemoveTrackToTrackingLayer(string tag)
        {
            try
            {
                int trackId = this.m_formScene.SceneControl.Scene.TrackingLayer.IndexOf(tag);
                // The scene is refreshed only when an entry was actually removed.
                if (trackId != -1)
                {
                    this.m_formScene.SceneControl.Scene.TrackingLayer.Remove(trackId);
                    this.m_formScene.SceneControl.Scene.Refresh();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void RegisterSelectLineEvents(bool register)
        {
            try
            {
                if (this.m_formScene != null && !this.m_formScene.SceneControl.IsDisposed)
                {
                    if (register)
                    {
                        this.m_preAction = this.m_formScene.SceneControl.Action;
                        this.m_formScene.SceneControl.MouseUp += SceneControl_MouseUp;
                        // Edit track mode with PanSelect lets the user pick existing objects;
                        // unregister sets TrackMode back to None.
                        this.m_formScene.SceneControl.TrackMode = TrackMode3D.Edit;
                        this.m_formScene.SceneControl.Action = Action3D.PanSelect;
                        this.m_formScene.SceneControl.IsCursorCustomized = true;
                        this.m_formScene.SceneControl.Cursor = Cursors.Arrow;
                        if (m_userTipsControl == null)
                        {
                            m_userTipsControl = new UserTipsControl(this.m_formScene.SceneControl);
                            this.m_userTipsControl.Text = RealspaceViewResources.String_Message_SelectTrack;
                            m_userTipsControl.IsHideWhenTipsOut = false;
                            m_userTipsControl.StartToShow();
                        }
                    }
                    else
                    {
                        this.m_formScene.SceneControl.MouseUp -= SceneControl_MouseUp;
                        // Restores the saved action, or PanSelect when none was saved.
                        this.m_formScene.SceneControl.Action = this.m_preAction == 0 ? Action3D.PanSelect : this.m_preAction;
                        this.m_formScene.SceneControl.TrackMode = TrackMode3D.None;
                        this.m_formScene.SceneControl.IsCursorCustomized = false;
                        this.m_formScene.SceneControl.Cursor = Cursors.Default;
                        if (m_userTipsControl != null)
                        {
                            this.m_userTipsControl.Close();
                            this.m_userTipsControl.Dispose();
                            this.m_userTipsControl = null;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void CheckButtonOKEnabled()
        {
            try
            {
                // OK needs a route and a selected combo entry; SelectedIndex is -1 only when
                // nothing is selected.
                if (this.m_geoLine3D != null && this.m_comboBoxModel.SelectedIndex != -1)
                {
                    this.m_buttonOK.Enabled = true;
                }
                else
                {
                    this.m_buttonOK.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void CheckToolStripButtonSelectLineEnabled()
        {
            try
            {
                // Starts disabled and is enabled by the first visible layer whose dataset is
                // Line3D; a scene whose only line layers are hidden leaves the button disabled.
                this.m_toolStripButtonSelectLine.Enabled = false;
                foreach (Layer3D layer in this.m_formScene.SceneControl.Scene.Layers)
                {
                    if (layer.Type == Layer3DType.Dataset && (layer as Layer3DDataset).Dataset.Type == DatasetType.Line3D && layer.IsVisible)
                    {
                        this.m_toolStripButtonSelectLine.Enabled = true;
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 计算轨迹线的长度，球面场景下按经纬度坐标系计算
        /// </summary>
        /// <param name="geoLine3D"></param>
        /// <returns></returns>
        private double GetTrackLength(GeoLine3D geoLine3D)
        {
            // Starts from the line's own Length; only Globe scenes recompute it in a
            // longitude-latitude system, and if that throws, this plain length is returned.
            double length = geoLine3D.Length;
            try
            {
                if (this.m_formScene.SceneControl.Scene.Type == SceneType.Globe)
                {
                    PrjCoordSys prj = new PrjCoordSys(PrjCoordSysType.EarthLongitudeLatitude);
                    length = Geometrist.ComputeLength(geoLine3D, prj);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return length;

        }
        #region 系统代码
        /// <summary>
        /// Disposes the designer's component container; the event unhooking happens in the closing
        /// handlers, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Holds designer components such as the tool strip, so they are disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UI.UILabel m_labelModel;
        private UI.UIComboBox m_comboBoxModel;
        private UI.UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDrawLine;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectLine;
        private UI.UIButton m_buttonOK;
        private UI.UIButton m_buttonCancel;
        /// <summary>
        /// Designer layout. KeyPreview sends keys to the form's KeyUp before child controls, and
        /// AcceptButton and CancelButton bind Enter and Esc to OK and Cancel. StartPosition Manual
        /// keeps the constructor's Location, and the combo is a DropDownList, so only listed
        /// entries can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormNewNodeAnimation));
            this.m_labelModel = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxModel = new SuperMap.Desktop.UI.UIComboBox();
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonDrawLine = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectLine = new System.Windows.Forms.ToolStripButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelModel
            // 
            this.m_labelModel.AutoSize = true;
            this.m_labelModel.BackColor = System.Drawing.Color.Transparent;
            this.m_labelModel.Location = new System.Drawing.Point(12, 42);
            this.m_labelModel.Name = "m_labelModel";
            this.m_labelModel.Size = new System.Drawing.Size(41, 12);
            this.m_labelModel.TabIndex = 1;
            this.m_labelModel.Text = "Model:";
            // 
            // m_comboBoxModel
            // 
            this.m_comboBoxModel.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxModel.FormattingEnabled = true;
            this.m_comboBoxModel.Location = new System.Drawing.Point(59, 39);
            this.m_comboBoxModel.Name = "m_comboBoxModel";
            this.m_comboBoxModel.Size = new System.Drawing.Size(164, 20);
            this.m_comboBoxModel.TabIndex = 2;
            this.m_comboBoxModel.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxModel_SelectedIndexChanged);
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonDrawLine,
            this.m_toolStripButtonSelectLine});
            this.m_toolStrip.Location = new System.Drawing.Point(9, 1);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(214, 31);
            this.m_toolStrip.TabIndex = 0;
            this.m_toolStrip.Text = "toolStrip1";
            // 
            // m_toolStripButtonDrawLine
            // 
            this.m_toolStripButtonDrawLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDrawLine.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonDrawLine.Image")));
            this.m_toolStripButtonDrawLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDrawLine.Name = "m_toolStripButtonDrawLine";
            this.m_toolStripButtonDrawLine.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonDrawLine.Text = "toolStripButton1";
            this.m_toolStripButtonDrawLine.CheckedChanged += new System.EventHandler(this.m_toolStripButtonDrawLine_CheckedChanged);
            this.m_toolStripButtonDrawLine.Click += new System.EventHandler(this.m_toolStripButtonDrawLine_Click);
            // 
            // m_toolStripButtonSelectLine
            // 
            this.m_toolStripButtonSelectLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectLine.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectLine.Image")));
            this.m_toolStripButtonSelectLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectLine.Name = "m_toolStripButtonSelectLine";
            this.m_toolStripButtonSelectLine.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectLine.Text = "toolStripButton2";
            this.m_toolStripButtonSelectLine.CheckedChanged += new System.EventHandler(this.m_toolStripButtonSelectLine_CheckedChanged);
            this.m_toolStripButtonSelectLine.Click += new System.EventHandler(this.m_toolStripButtonSelectLine_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(67, 65);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(148, 65);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // _FormNewNodeAnimation
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(226, 95);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.m_comboBoxModel);
            this.Controls.Add(this.m_labelModel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormNewNodeAnimation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "_FormNewNodeAnimation";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this._FormNewNodeAnimation_KeyUp);
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
