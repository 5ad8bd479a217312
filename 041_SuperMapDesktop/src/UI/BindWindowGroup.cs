/*
 * Keeps a group of map, 3D scene and attribute-table windows in step with each other. AddForm
 * hooks each window's view, selection, editing and closing events, and Remove unhooks them. A
 * change made in the active window is copied to the other members: view extents and cameras are
 * converted between map bounds and scene cameras, selections are copied by ID or through a bound
 * field, and edits trigger data updates and redraws. IsWorkedControl checks that an event came
 * from the window the user is working in, so the updates the group makes in the other windows are
 * not sent on again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SuperMap.Desktop;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 联动窗口组类
    /// </summary>
    class BindWindowGroup
    {
        /// <summary>
        /// Member map windows. AddForm keeps each window in at most one of the three lists, and
        /// Remove, AutoRemoveLastForm and Clear take them out.
        /// </summary>
        List<IFormMap> m_formMaplist;
        /// <summary>
        /// Member scene windows. MapViewChange reads the first entry's camera as the template for
        /// the camera it sends to every scene.
        /// </summary>
        List<IFormScene> m_formSceneList;
        /// <summary>
        /// Member attribute-table windows. They receive selections from maps and scenes and are the
        /// source of row selection, field edits and row deletions.
        /// </summary>
        List<IFormTabular> m_formTabularList;
        /// <summary>
        /// Group name. It is only stored and returned here.
        /// </summary>
        string m_name;
        Image m_image;
        Font m_font;
        /// <summary>
        /// One badge PictureBox per member map, scene or table window, created by AddGroupImage.
        /// The Image setter repaints all of them, and Remove only deletes boxes that are listed
        /// here.
        /// </summary>
        List<PictureBox> m_pictureBoxList;
        /// <summary>
        /// When true, TabularControl_FieldValueChanged also redraws every member map over its
        /// current view bounds after a field edit. It is false by default.
        /// </summary>
        bool m_instantRefreshMap;

        /// <summary>
        /// The four bind settings below turn on field-based matching. The field-matching branches
        /// in TabularControl_SelectionChanged and SetTabularSelection run only when both datasets
        /// are set, both field names are non-empty, and each field exists in its DatasetVector.
        /// </summary>
        Dataset m_layerBindDataset;
        Dataset m_tabularBindDataset;
        string m_layerBindFieldName;
        string m_tabularBindFieldName;

        /// <summary>
        /// Last camera sent to the scenes. SceneViewChange(SceneControl) does nothing while the
        /// camera still equals it. MapViewChange sets it before pushing its own camera, so the
        /// scene events that push causes are not turned back into map updates.
        /// </summary>
        Camera m_beforeCamera;


        /// <summary>
        /// 联动窗口组类
        /// </summary>
        public BindWindowGroup()
        {
            // All lists start empty so that Contains, AddForm and the sync handlers can loop over
            // them without null checks. No badge image is set until Image is assigned.
            m_formMaplist = new List<IFormMap>();
            m_formSceneList = new List<IFormScene>();
            m_formTabularList = new List<IFormTabular>();
            m_pictureBoxList = new List<PictureBox>();
            m_font = SystemFonts.DefaultFont;
            this.m_instantRefreshMap = false;
            
        }

        /// <summary>
        /// 组名称
        /// </summary>
        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        /// <summary>
        /// 设置显示窗口组名称的标签字体
        /// </summary>
        public Font Font
        {
            set
            {
                m_font = value;
            }
        }

        /// <summary>
        /// 设置显示窗口组名称的标签图片
        /// </summary>
        public Image Image
        {
            get
            {
                return m_image;
            }
            set
            {
                m_image = value;
                // The new image is shown right away on every badge already added. AddGroupImage
                // gives later badges the current Image.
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
        /// 当属性表在编辑状态进行编辑时，同时实时刷新MapControl。
        /// </summary>
        public bool InstantRefreshMap
        {
            get
            {
                return m_instantRefreshMap;
            }
            set
            {
                m_instantRefreshMap = value;
            }
        }

        /// <summary>
        /// 联动的地图窗口
        /// </summary>
        public IFormMap[] FormMaps
        {
            get
            {
                // Returns a copy of the list. Changing the returned array does not add windows to
                // the group or remove them.
                return m_formMaplist.ToArray();
            }
        }

        /// <summary>
        /// 联动的三维窗口
        /// </summary>
        public IFormScene[] FormScenes
        {
            get
            {
                return m_formSceneList.ToArray();
            }
        }

        /// <summary>
        /// 联动的属性表窗口
        /// </summary>
        public IFormTabular[] FormTabulars
        {
            get
            {
                return m_formTabularList.ToArray();
            }
        }

        /// <summary>
        /// 图层表关联的数据集
        /// </summary>
        public Dataset LayerBindDataset
        {
            get
            {
                return m_layerBindDataset;
            }
            set
            {
                m_layerBindDataset = value;
            }
        }

        /// <summary>
        /// 属性表关联的数据集
        /// </summary>
        public Dataset TabularBindDataset
        {
            get
            {
                return m_tabularBindDataset;
            }
            set
            {
                m_tabularBindDataset = value;
            }
        }

        /// <summary>
        /// 图层表关联的字段名
        /// </summary>
        public string LayerBindFieldName
        {
            get
            {
                return m_layerBindFieldName;
            }
            set
            {
                m_layerBindFieldName = value;
            }
        }

        /// <summary>
        /// 属性表关联的字段名
        /// </summary>
        public string TabularBindFieldName
        {
            get
            {
                return m_tabularBindFieldName;
            }
            set
            {
                m_tabularBindFieldName = value;
            }
        }

        /// <summary>
        /// 判断窗口是否在窗口组中存在
        /// </summary>
        /// <param name="form">判断的窗口</param>
        /// <returns>存在则返回True,否则返回False</returns>
        public bool Contains(Form form)
        {
            // Only the list that matches the form's interface is searched. A form that is not a
            // map, scene or table window returns false.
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
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isContains;
        }

        /// <summary>
        /// 窗口加入窗口组操作
        /// </summary>
        /// <param name="form">地图/三维/属性表窗口</param>
        public void AddForm(Form form)
        {
            try
            {
                // Each branch adds the window only if it is not already in its list, so adding the
                // same window twice does not subscribe the handlers twice. A form that is none of
                // the three kinds is ignored.
                if (form is IFormMap && !m_formMaplist.Contains(form as IFormMap))
                {
                    IFormMap formMap = form as IFormMap;
                    m_formMaplist.Add(formMap);
                    // The closing hook calls Remove, so a window that is closed leaves the group
                    // and its handlers are unsubscribed.
                    form.FormClosing += new FormClosingEventHandler(form_FormMapClosing);

                    formMap.MapControl.MouseUp += new MouseEventHandler(MapControl_MouseUp);
                    formMap.MapControl.MouseDown += new MouseEventHandler(MapControl_MouseDown);

                    // Drawn is raised on the Map and not on the MapControl. Map_Drawn therefore
                    // receives the Map as sender, and IsWorkedControl has a branch for that case.
                    formMap.MapControl.Map.Drawn += new MapDrawnEventHandler(Map_Drawn);
                    formMap.MapControl.GeometrySelected += new GeometrySelectedEventHandler(MapControl_GeometrySelected);
                    formMap.MapControl.GeometryModified += new GeometryEventHandler(MapControl_GeometryModified);
                    formMap.MapControl.GeometryAdded += new GeometryEventHandler(MapControl_GeometryAdded);
                    formMap.MapControl.GeometryDeleted += new GeometryEventHandler(MapControl_GeometryDeleted);
                    // Undo and redo share one handler, because either can change the geometry on
                    // disk, and that handler reloads the scenes' 3D layers.
                    formMap.MapControl.Undone += new UndoneEventHandler(MapControl_EditHistoryChanged);
                    formMap.MapControl.Redone += new RedoneEventHandler(MapControl_EditHistoryChanged);

                    AddGroupImage(form);
                }
                else if (form is IFormScene && !m_formSceneList.Contains(form as IFormScene))
                {
                    IFormScene formScene = form as IFormScene;
                    m_formSceneList.Add(formScene);
                    form.FormClosing += new FormClosingEventHandler(form_FormSceneClosing);

                    formScene.SceneControl.MouseUp += new MouseEventHandler(SceneControl_MouseUp);
                    formScene.SceneControl.MouseWheel += new MouseEventHandler(SceneControl_MouseWheel);
                    formScene.SceneControl.Scene.Flown += new FlownEventHandler(Scene_Flown);
                    formScene.SceneControl.ObjectSelected += new ObjectSelectedEventHandler(SceneControl_ObjectSelected);

                    // The scene timer's Tag holds its SceneControl. Timer_Tick only receives the
                    // Timer, and it reads the Tag to find which control to sync from.
                    formScene.SceneControl.Scene.Timer.Tag = formScene.SceneControl;
                    formScene.SceneControl.Scene.Timer.Tick += new EventHandler(Timer_Tick);
                    AddGroupImage(form);
                }
                else if (form is IFormTabular && !m_formTabularList.Contains(form as IFormTabular))
                {
                    IFormTabular formTabular = form as IFormTabular;
                    m_formTabularList.Add(formTabular);
                    form.FormClosing += new FormClosingEventHandler(form_FormTabularClosing);

                    formTabular.TabularControl.SelectionChanged += new EventHandler(TabularControl_SelectionChanged);
                    formTabular.TabularControl.RecordsetFieldValueChanged += new RecordsetFieldValueChangedEventHandler(TabularControl_FieldValueChanged);
                    (formTabular.TabularControl as TabularControl).RowDeleted += new EventHandler<EventArgs>(TabularControl_RowDeleted);

                    AddGroupImage(form);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 二维地图编辑历史改变后，三维更新
        /// </summary>
        private void MapControl_EditHistoryChanged(object sender, EventArgs e)
        {
            // Runs for every undo or redo in any member map, with no active-window check. Every
            // dataset layer in every scene reloads its data, then every map redraws.
            try
            {
                foreach (IFormScene form in this.m_formSceneList)
                {
                    foreach (Layer3D layer3D in form.SceneControl.Scene.Layers)
                    {
                        if (layer3D is Layer3DDataset)
                        {
                            Layer3DDataset layer = layer3D as Layer3DDataset;
                            layer.UpdateData();
                        }
                    }
                    form.SceneControl.Scene.Refresh();
                }

                foreach (IFormMap form in this.m_formMaplist)
                {
                    form.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 增加标题图片和标题的触发事件
        /// </summary>
        /// <param name="form"></param>
        void AddGroupImage(Form form)
        {
            try
            {
                // The badge is placed at the form's top-left corner with AutoSize, so the (0,0)
                // size grows to fit the image when one is assigned. BringToFront keeps it above
                // the map, scene or table control.
                PictureBox box = new PictureBox();
                box.BackColor = Color.Transparent;
                box.SizeMode = PictureBoxSizeMode.AutoSize;
                box.Location = new Point(0, 0);
                box.Size = new Size(0, 0);

                form.Controls.Add(box);
                box.BringToFront();

                // Presses on the badge are passed on to the map or scene control underneath (see
                // box_MouseDown and box_MouseUp), so a click that lands on the badge still acts on
                // the view.
                box.MouseDown += new MouseEventHandler(box_MouseDown);
                box.MouseUp += new MouseEventHandler(box_MouseUp);
                m_pictureBoxList.Add(box);

                // Reads the Image property, so a badge added after Image was set shows the same
                // picture as the others. It stays empty if Image is still null.
                box.Image = Image;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 点击组名称图片
        /// </summary>
        private void box_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Clicks on a table window's badge are not forwarded, because only map and scene
                // parents are handled here.
                PictureBox box = sender as PictureBox;
                if (box.Parent is IFormMap)
                {
                    IFormMap formMap = box.Parent as IFormMap;
                    formMap.MapControl.DoMouseUp(e);
                }
                else if (box.Parent is IFormScene)
                {
                    IFormScene formScene = box.Parent as IFormScene;
                    formScene.SceneControl.DoMouseUp(e);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 点击组名称图片
        /// </summary>
        private void box_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                PictureBox box = sender as PictureBox;
                if (box.Parent is IFormMap)
                {
                    IFormMap formMap = box.Parent as IFormMap;
                    formMap.MapControl.DoMouseDown(e);
                }
                else if (box.Parent is IFormScene)
                {
                    IFormScene formScene = box.Parent as IFormScene;
                    formScene.SceneControl.DoMouseDown(e);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 移除窗口操作
        /// </summary>
        /// <param name="form">窗口</param>
        public void Remove(Form form)
        {
            // Each unsubscription uses a new delegate. This works because C# delegates compare
            // equal when they have the same target and method, so the handler AddForm attached is
            // the one detached.
            try
            {
                if (form is IFormMap)
                {
                    IFormMap formMap = form as IFormMap;
                    m_formMaplist.Remove(formMap);
                    form.FormClosing -= new FormClosingEventHandler(form_FormMapClosing);

                    formMap.MapControl.MouseUp -= new MouseEventHandler(MapControl_MouseUp);
                    formMap.MapControl.MouseDown -= new MouseEventHandler(MapControl_MouseDown);

                    formMap.MapControl.Map.Drawn -= new MapDrawnEventHandler(Map_Drawn);
                    formMap.MapControl.GeometrySelected -= new GeometrySelectedEventHandler(MapControl_GeometrySelected);
                    formMap.MapControl.GeometryModified -= new GeometryEventHandler(MapControl_GeometryModified);
                    formMap.MapControl.GeometryAdded -= new GeometryEventHandler(MapControl_GeometryAdded);
                    formMap.MapControl.GeometryDeleted -= new GeometryEventHandler(MapControl_GeometryDeleted);
                    formMap.MapControl.Undone -= new UndoneEventHandler(MapControl_EditHistoryChanged);
                    formMap.MapControl.Redone -= new RedoneEventHandler(MapControl_EditHistoryChanged);

                }
                else if (form is IFormScene)
                {
                    IFormScene formScene = form as IFormScene;
                    m_formSceneList.Remove(formScene);
                    form.FormClosing -= new FormClosingEventHandler(form_FormSceneClosing);

                    formScene.SceneControl.MouseUp -= new MouseEventHandler(SceneControl_MouseUp);
                    formScene.SceneControl.MouseWheel -= new MouseEventHandler(SceneControl_MouseWheel);
                    formScene.SceneControl.Scene.Flown -= new FlownEventHandler(Scene_Flown);
                    formScene.SceneControl.Scene.Timer.Tick -= new EventHandler(Timer_Tick);

                    formScene.SceneControl.ObjectSelected -= new ObjectSelectedEventHandler(SceneControl_ObjectSelected);
                }
                else if (form is IFormTabular)
                {
                    IFormTabular formTabular = form as IFormTabular;
                    m_formTabularList.Remove(formTabular);
                    form.FormClosing -= new FormClosingEventHandler(form_FormTabularClosing);

                    formTabular.TabularControl.SelectionChanged -= new EventHandler(TabularControl_SelectionChanged);
                    formTabular.TabularControl.RecordsetFieldValueChanged -= new RecordsetFieldValueChangedEventHandler(TabularControl_FieldValueChanged);
                    (formTabular.TabularControl as TabularControl).RowDeleted -= new EventHandler<EventArgs>(TabularControl_RowDeleted);
                }

                // Only PictureBoxes that this group created are taken off the form. Other picture
                // boxes on the form stay.
                foreach (Control control in form.Controls)
                {
                    if (control is PictureBox)
                    {
                        PictureBox box = control as PictureBox;
                        if (m_pictureBoxList.Contains(box))
                        {
                            form.Controls.Remove(box);
                            m_pictureBoxList.Remove(box);
                        }
                    }
                }

                // Runs after every removal. When one window remains, AutoRemoveLastForm removes it
                // as well, so a group never keeps a single member.
                AutoRemoveLastForm();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 清空窗口关系
        /// </summary>
        public void Clear()
        {
            // Each list is copied before the loop because Remove changes the list being walked.
            // Through AutoRemoveLastForm, Remove may also remove a window that comes later in the
            // copy. Removing a window that is no longer a member only repeats the unsubscriptions.
            IFormMap[] mapForms = m_formMaplist.ToArray();
            foreach (IFormMap map in mapForms)
            {
                Remove(map as Form);
            }

            IFormScene[] sceneForms = m_formSceneList.ToArray();
            foreach (IFormScene scene in sceneForms)
            {
                Remove(scene as Form);
            }

            IFormTabular[] tabularForms = m_formTabularList.ToArray();
            foreach (IFormTabular tabular in tabularForms)
            {
                Remove(tabular as Form);
            }
        }

        /// <summary>
        /// 属性表发生改变后，联动窗口实时更新
        /// </summary>
        private void TabularControl_FieldValueChanged(object sender, RecordsetFieldValueChangedEventArgs e)
        {
            // Only an edit in the active table updates the scenes. In each scene, the first
            // dataset layer that uses the edited dataset reloads its data.
            try
            {
                if (IsWorkedControl(sender))
                {
                    TabularControl tabularControl = sender as TabularControl;
                    foreach (IFormScene formScene in m_formSceneList)
                    {
                        foreach (Layer3D layer3D in formScene.SceneControl.Scene.Layers)
                        {
                            if (layer3D is Layer3DDataset)
                            {
                                Layer3DDataset layer = layer3D as Layer3DDataset;
                                if (layer.Dataset == tabularControl.Recordset.Dataset)
                                {
                                    layer.UpdateData();
                                    break;
                                }
                            }
                        }
                        formScene.SceneControl.Refresh();
                    }
                }

                // This map redraw is outside the active-window check. When InstantRefreshMap is
                // on, every member map redraws on any field change and only the visible bounds are
                // redrawn.
                if (m_instantRefreshMap)
                {
                    foreach (IFormMap formMap in m_formMaplist)
                    {
                        formMap.MapControl.Map.RefreshEx(formMap.MapControl.Map.ViewBounds);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 属性表行选择发生变化后，联动窗口和他相关的参数项发生改变
        /// </summary>
        private void TabularControl_SelectionChanged(object sender, EventArgs e)
        {
            // Declared outside the try block so the last line of the method can release a
            // recordset that an exception left open.
            Recordset recordset = null;
            try
            {
                if (IsWorkedControl(sender))
                {
                    TabularControl tabularControl = sender as TabularControl;
                    // An empty row selection changes nothing. Map and scene selections are cleared
                    // only in MapControl_MouseUp and SceneControl_MouseUp.
                    if (tabularControl != null && tabularControl.SelectionIDs.Length > 0)
                    {
                        int[] ids = tabularControl.SelectionIDs;
                        bool bindRecordset = false;
                        // Field binding is on only if all four bind settings are usable. Otherwise
                        // rows are matched to features by sharing the same dataset and the same
                        // IDs.
                        if (m_layerBindDataset != null && m_tabularBindDataset != null &&
                            !(string.IsNullOrEmpty(m_layerBindFieldName)) && !(string.IsNullOrEmpty(m_tabularBindFieldName)) &&
                            (m_layerBindDataset as DatasetVector).FieldInfos.IndexOf(m_layerBindFieldName) >= 0 &&
                            (m_tabularBindDataset as DatasetVector).FieldInfos.IndexOf(m_tabularBindFieldName) >= 0)
                        {
                            bindRecordset = true;
                        }
                        //二维窗口，属性表的选择状态发生改变，二维窗口的地物也会改变
                        foreach (IFormMap formMap in m_formMaplist)
                        {
                            // Each map's selection is cleared first, so the AddRange or Add calls
                            // below replace the selection and do not add to it. The rectangle
                            // collects the bounds of the new selection to frame the view.
                            this.ClearMapSelection(formMap);
                            Rectangle2D rectangle = Rectangle2D.Empty;

                            List<Layer> layers = SuperMap.Desktop.CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                            foreach (Layer layer in layers)
                            {
                                if (layer != null && layer.Selection != null)
                                {
                                    // Selected features in each layer are drawn with a blue
                                    // outline and a pink fill at 50% opacity, and the layer's
                                    // default selection style is turned off.
                                    layer.Selection.IsDefaultStyleEnabled = false;
                                    GeoStyle theStyle = layer.Selection.Style;
                                    theStyle.FillSymbolID = 0;
                                    theStyle.LineColor = Color.Blue;
                                    theStyle.FillForeColor = Color.Pink;
                                    theStyle.LineWidth = 0.6;
                                    theStyle.FillBackOpaque = false;
                                    theStyle.FillOpaqueRate = 50;
                                    layer.Selection.Style = theStyle;
                                    if (bindRecordset)//联动属性表设置过
                                    {
                                        // Bound mode selects only in a layer that shows the bound
                                        // layer dataset, and only when the table shows the bound
                                        // table dataset. Other layers are skipped after their
                                        // selection is cleared.
                                        layer.Selection.Clear();
                                        if (layer.Dataset != m_layerBindDataset || tabularControl.Recordset.Dataset != m_tabularBindDataset)
                                            continue;
                                        Recordset bindRecord = (m_layerBindDataset as DatasetVector).GetRecordset(false, CursorType.Static);
                                        for (int i = 0; i < ids.Length; i++)
                                        {
                                            int index = ids[i];
                                            // Each selected row is found by its ID. Its
                                            // bound-field value is then compared as a string with
                                            // every record of the layer dataset until the first
                                            // match. For example, 3 selected rows against 1000
                                            // features can take up to 3000 comparisons, and only
                                            // the first matching feature per row is selected.
                                            if (tabularControl.Recordset.SeekID(index))
                                            {
                                                object value = tabularControl.Recordset.GetFieldValue(m_tabularBindFieldName);
                                                bindRecord.MoveFirst();
                                                while (!bindRecord.IsEOF)
                                                {
                                                    object bingValue = bindRecord.GetFieldValue(m_layerBindFieldName);
                                                    if (value.ToString() == bingValue.ToString())
                                                    {

                                                        layer.Selection.Add(bindRecord.GetID());
                                                        break;
                                                    }

                                                    bindRecord.MoveNext();
                                                }

                                            }
                                        }
                                        if (layer.Selection.Count > 0)
                                        {
                                            recordset = layer.Selection.ToRecordset();
                                            UnionRectangle(recordset, ref rectangle);
                                            SuperMap.Desktop.CommonToolkit.ReleaseRecordset(ref recordset);
                                        }
                                        SuperMap.Desktop.CommonToolkit.ReleaseRecordset(ref bindRecord);
                                        formMap.MapControl.Map.Refresh();
                                        // After the first layer handled in bound mode the layer
                                        // loop stops, so only one bound layer per map gets the
                                        // selection.
                                        break;
                                    }
                                    else if (layer.Dataset == tabularControl.Recordset.Dataset)
                                    {
                                        // Without binding, the table's row IDs are used as feature
                                        // IDs in the first layer of the same dataset. Layers with
                                        // a theme other than none, unique or range are passed
                                        // over.
                                        if (layer.Theme == null || layer.Theme is ThemeUnique || layer.Theme is ThemeRange)
                                        {
                                            layer.Selection.Clear();
                                            layer.Selection.AddRange(ids);
                                            recordset = layer.Selection.ToRecordset();
                                            UnionRectangle(recordset, ref rectangle);
                                            SuperMap.Desktop.CommonToolkit.ReleaseRecordset(ref recordset);
                                            formMap.MapControl.Map.Refresh();
                                            break;
                                        }
                                    }
                                }
                            }

                            // The map is moved to the selection's centre. Its scale only changes
                            // when the selection is wider than the current view, so a small
                            // selection keeps the current zoom.
                            if (rectangle != Rectangle2D.Empty)
                            {
                                formMap.MapControl.Map.Center = rectangle.Center;
                                if (rectangle.Width > formMap.MapControl.Map.ViewBounds.Width)
                                {
                                    formMap.MapControl.Map.ViewBounds = rectangle;
                                    formMap.MapControl.Refresh();
                                }
                            }
                        }

                        //三维窗口，属性表的选择状态发生改变，三维窗口的地物也会改变
                        foreach (IFormScene formScene in m_formSceneList)
                        {
                            this.ClearSceneSelection(formScene);
                            Rectangle2D rectangle = Rectangle2D.Empty;

                            // If the table is bound to a particular 3D layer, only that exact
                            // layer is selected. Otherwise the first dataset layer, or the first
                            // sublayer of a map layer, that shares the table's dataset is used.
                            Layer3D layer3D = tabularControl.LayerObject as Layer3D;
                            PrjCoordSys prjCoordsys = null;

                            //如果三维视图和属性表有映射关系，则设置三维视图的选择状态
                            if (layer3D != null)
                            {
                                foreach (Layer3D layer in formScene.SceneControl.Scene.Layers)
                                {
                                    if (layer is Layer3DDataset)
                                    {
                                        Layer3DDataset layer3DDataset = layer as Layer3DDataset;
                                        if (layer3DDataset.Dataset == tabularControl.Recordset.Dataset && layer == layer3D)
                                        {
                                            if (prjCoordsys == null) prjCoordsys = layer3DDataset.Dataset.PrjCoordSys;
                                            layer3DDataset.Selection.Clear();
                                            layer3DDataset.Selection.AddRange(ids);
                                            layer3DDataset.Selection.UpdateData();
                                            recordset = layer3DDataset.Selection.ToRecordset();
                                            UnionRectangle(recordset, ref rectangle);
                                            SuperMap.Desktop.CommonToolkit.ReleaseRecordset(ref recordset);
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (Layer3D layer in formScene.SceneControl.Scene.Layers)
                                {
                                    if (layer is Layer3DDataset)
                                    {
                                        Layer3DDataset layer3DDataset = layer as Layer3DDataset;
                                        if (layer3DDataset.Dataset == tabularControl.Recordset.Dataset)
                                        {
                                            if (prjCoordsys == null) prjCoordsys = layer3DDataset.Dataset.PrjCoordSys;
                                            layer3DDataset.Selection.Clear();
                                            layer3DDataset.Selection.AddRange(ids);
                                            layer3DDataset.Selection.UpdateData();
                                            recordset = layer3DDataset.Selection.ToRecordset();
                                            UnionRectangle(recordset, ref rectangle);
                                            SuperMap.Desktop.CommonToolkit.ReleaseRecordset(ref recordset);
                                            break;
                                        }
                                    }
                                    else if (layer is Layer3DMap)
                                    {
                                        bool finded = false;
                                        Layer3DMap layer3DMap = layer as Layer3DMap;
                                        for (int i = 0; i < layer3DMap.Map.Layers.Count; i++)
                                        {
                                            if (layer3DMap.Map.Layers[i].Dataset == tabularControl.Recordset.Dataset)
                                            {
                                                if (prjCoordsys == null) prjCoordsys = layer3DMap.Map.Layers[i].Dataset.PrjCoordSys;
                                                // For a map layer in a scene, the IDs are added to
                                                // both the inner 2D layer and the 3D layer's own
                                                // selection, so the selection shows in both.
                                                layer3DMap.Map.Layers[i].Selection.AddRange(ids);
                                                layer3DMap.Selection.AddRange(ids);
                                                recordset = layer3DMap.Map.Layers[i].Selection.ToRecordset();
                                                UnionRectangle(recordset, ref rectangle);
                                                SuperMap.Desktop.CommonToolkit.ReleaseRecordset(ref recordset);
                                                finded = true;
                                                break;
                                            }
                                        }
                                        if (finded)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            if (rectangle != Rectangle2D.Empty)
                            {
                                // A bounds centre at positive infinity is treated as unusable, and
                                // the camera is left unchanged in that case.
                                if (rectangle.Center.X.Equals(double.PositiveInfinity) == false)
                                {
                                    if (rectangle.Center.Y.Equals(double.PositiveInfinity) == false)
                                    {
                                        // Points 0 and 3 are the centre and points 1 and 2 are the
                                        // bottom-left and top-right corners. They are taken from
                                        // the layer's projection back to longitude and latitude,
                                        // because the camera and scene bounds are set in those
                                        // terms.
                                        Point2Ds point2Ds = new Point2Ds();
                                        point2Ds.Add(rectangle.Center);
                                        point2Ds.Add(new Point2D(rectangle.Left, rectangle.Bottom));
                                        point2Ds.Add(new Point2D(rectangle.Right, rectangle.Top));
                                        point2Ds.Add(rectangle.Center);
                                        CoordSysTranslator.Inverse(point2Ds, prjCoordsys);
                                        Camera camera = formScene.SceneControl.Scene.Camera;
                                        // The camera is copied, changed and assigned back so that
                                        // the scene picks up the new longitude and latitude. Its
                                        // altitude, tilt and heading are kept.
                                        camera.Longitude = point2Ds[0].X;
                                        camera.Latitude = point2Ds[0].Y;
                                        formScene.SceneControl.Scene.Camera = camera;
                                        Rectangle2D viewBounds = new Rectangle2D(point2Ds[1], point2Ds[2]);
                                        formScene.SceneControl.Scene.Bounds = viewBounds;
                                    }
                                }
                            }
                            formScene.SceneControl.Refresh();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            SuperMap.Desktop.CommonToolkit.ReleaseRecordset(ref recordset);
        }

        private void TabularControl_RowDeleted(object sender, EventArgs e)
        {
            try
            {
                // When the active table deletes a row, every dataset layer in every scene reloads,
                // whatever its dataset, and every map redraws.
                if (IsWorkedControl(sender))
                {
                    foreach (IFormScene formScene in m_formSceneList)
                    {
                        foreach (Layer3D layer3D in formScene.SceneControl.Scene.Layers)
                        {
                            if (layer3D is Layer3DDataset)
                            {
                                Layer3DDataset layer = layer3D as Layer3DDataset;
                                if (layer.Dataset != null)
                                {
                                    layer.UpdateData();
                                }
                            }
                        }
                        formScene.SceneControl.Scene.Refresh();
                    }

                    foreach (IFormMap formMap in m_formMaplist)
                    {
                        formMap.MapControl.Map.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Grows the rectangle to cover every geometry in the recordset. Rectangle2D.Empty means
        /// that nothing has been added yet: the first geometry's bounds replace it and later bounds
        /// are unioned in. The caller's rectangle stays Empty if there are no records or all
        /// geometries are null. The recordset cursor is left at EOF.
        /// </summary>
        private void UnionRectangle(Recordset recordset, ref Rectangle2D rectangle)
        {
            recordset.MoveFirst();

            while (!recordset.IsEOF)
            {
                Geometry geometry = recordset.GetGeometry();
                if (geometry != null)
                {
                    if (rectangle == Rectangle2D.Empty)
                    {
                        rectangle = geometry.Bounds;
                    }
                    else
                    {
                        rectangle.Union(geometry.Bounds);
                    }
                    // Each geometry is disposed once its bounds have been read, because
                    // GetGeometry returns a new object for each record.
                    geometry.Dispose();
                }
                recordset.MoveNext();
            }
        }

        /// <summary>
        /// Copies a pick in the active scene to the group. All map selections and the selections of
        /// the other scenes are cleared first. Then the selection of each dataset or map layer in
        /// the source scene is sent to the maps, the other scenes and the tables.
        /// </summary>
        private void SceneControl_ObjectSelected(object sender, ObjectSelectedEventArgs e)
        {
            try
            {
                if (IsWorkedControl(sender))
                {
                    foreach (IFormMap formMap in m_formMaplist)
                    {
                        ClearMapSelection(formMap);
                    }

                    foreach (IFormScene formScene in m_formSceneList)
                    {
                        if (!IsWorkedControl(formScene.SceneControl))
                        {
                            ClearSceneSelection(formScene);
                        }
                    }

                    //三维窗口，二维窗口，属性表的选择状态发生改变，三维窗口的地物也会改变
                    SceneControl sceneControl = sender as SceneControl;
                    foreach (Layer3D layer3D in sceneControl.Scene.Layers)
                    {
                        if (layer3D is Layer3DDataset || layer3D is Layer3DMap)
                        {
                            Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
                            Layer3DMap layer3DMap = layer3D as Layer3DMap;

                            //三维转二维，选择效果生效
                            this.ChangeMapControlSelection(layer3D);

                            //更新三维视图
                            foreach (IFormScene formScene in this.m_formSceneList)
                            {
                                // The source scene itself is skipped, because its selection is the
                                // one being copied.
                                if (!IsWorkedControl(formScene.SceneControl))
                                {
                                    foreach (Layer3D layer in formScene.SceneControl.Scene.Layers)
                                    {
                                        if (layer is Layer3DDataset)
                                        {
                                            Layer3DDataset layer3DDatasetItem = layer as Layer3DDataset;
                                            // In other scenes, the IDs are copied only to the
                                            // first dataset layer of the same dataset whose theme
                                            // is none, range or unique. Other themed layers are
                                            // left cleared.
                                            if ((layer3DDatasetItem != null) &&
                                                (layer3DDataset != null) &&
                                                layer3DDatasetItem.Dataset == layer3DDataset.Dataset &&
                                                (layer3DDatasetItem.Theme == null ||
                                                layer3DDatasetItem.Theme.Type == Theme3DType.Range ||
                                                layer3DDatasetItem.Theme.Type == Theme3DType.Unique))
                                            {
                                                layer3DDatasetItem.Selection.Clear();
                                                layer3DDatasetItem.Selection.AddRange(SelectionSmID(layer3DDataset));
                                                layer3DDatasetItem.Selection.UpdateData();
                                                break;
                                            }
                                        }
                                        else if (layer is Layer3DMap)
                                        {
                                            Layer3DMap layer3DMapItem = layer as Layer3DMap;
                                            // For a map layer, every inner layer of the target is
                                            // cleared, then filled from the first source inner
                                            // layer with the same dataset that has a selection.
                                            // The IDs also go into the 3D map layer's own
                                            // selection.
                                            if (layer3DMap != null && layer3DMapItem != null)
                                            {
                                                layer3DMapItem.Selection.Clear();
                                                for (int i = 0; i < layer3DMapItem.Map.Layers.Count; i++)
                                                {
                                                    layer3DMapItem.Map.Layers[i].Selection.Clear();
                                                    for (int j = 0; j < layer3DMap.Map.Layers.Count; j++)
                                                    {
                                                        // The selection count is checked on layer index j of
                                                        // the source map, the same index the IDs are taken
                                                        // from.
                                                        if (layer3DMapItem.Map.Layers[i].Dataset == layer3DMap.Map.Layers[j].Dataset && layer3DMap.Map.Layers[j].Selection.Count > 0)
                                                        {
                                                            List<int> selectionIDs = new List<int>();
                                                            selectionIDs.AddRange(SelectionSmID(layer3DMap.Map.Layers[j]));
                                                            layer3DMapItem.Map.Layers[i].Selection.AddRange(selectionIDs.ToArray());
                                                            layer3DMapItem.Selection.AddRange(selectionIDs.ToArray());
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                formScene.SceneControl.Refresh();
                            }

                            //属性表的选择状态发生改变，三维窗口的相关属性表的地物也会改变
                            foreach (IFormTabular formTabular in this.m_formTabularList)
                            {
                                // A table bound to a particular 3D layer only accepts the
                                // selection from that same layer instance. An unbound table takes
                                // it from any layer whose dataset matches its open recordset.
                                Layer3D bindLayer = (formTabular.TabularControl as TabularControl).LayerObject as Layer3D;
                                if (bindLayer != null)
                                {
                                    // layer3DDataset is null when layer3D is a Layer3DMap, so it
                                    // is checked before it is used.
                                    if (layer3DDataset != null && formTabular.TabularControl.Recordset.Dataset == layer3DDataset.Dataset && layer3D == bindLayer)
                                    {
                                        formTabular.TabularControl.SelectionIDs = SelectionSmID(layer3DDataset);
                                        break;
                                    }
                                }
                                else
                                {
                                    if (layer3D is Layer3DDataset &&
                                        !formTabular.TabularControl.Recordset.IsClosed &&
                                        formTabular.TabularControl.Recordset.Dataset == layer3DDataset.Dataset)
                                    {
                                        formTabular.TabularControl.SelectionIDs = SelectionSmID(layer3DDataset);
                                        break;
                                    }
                                    else if (layer3D is Layer3DMap)
                                    {
                                        for (int i = 0; i < layer3DMap.Map.Layers.Count; i++)
                                        {
                                            // For a map layer, the first inner layer whose dataset
                                            // matches the table gets its selection IDs copied into
                                            // the table.
                                            if (formTabular.TabularControl.Recordset.Dataset == layer3DMap.Map.Layers[i].Dataset)
                                            {
                                                List<int> selectionIDs = new List<int>();
                                                for (int j = 0; j < layer3DMap.Map.Layers[i].Selection.Count; j++)
                                                {
                                                    selectionIDs.Add(layer3DMap.Map.Layers[i].Selection[j]);
                                                }
                                                formTabular.TabularControl.SelectionIDs = selectionIDs.ToArray();
                                                break;
                                            }
                                        }
                                    }
                                }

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

        /// <summary>
        /// 二维窗口的地物图层的选择状态下三维显示
        /// </summary>
        /// <param name="layer3D">三位显示</param>
        private void ChangeMapControlSelection(Layer3D layer3D)
        {
            try
            {
                //三维转二维，选择效果生效
                foreach (IFormMap formMap in this.m_formMaplist)
                {
                    List<Layer> layers = SuperMap.Desktop.CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        if (layer != null && layer.Selection != null)
                        {
                            GeoStyle theStyle = layer.Selection.Style;
                            theStyle.FillSymbolID = 0;
                            theStyle.FillForeColor = Color.FromArgb(179, 179, 255);
                            if (layer3D is Layer3DDataset)
                            {
                                Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;

                                // For a dataset layer, only the first matching 2D layer is
                                // updated, and its selection is replaced by the 3D layer's IDs.
                                // The break then ends the search in this map.
                                if (layer.Dataset == layer3DDataset.Dataset && (layer.Theme == null || layer.Theme is ThemeUnique || layer.Theme is ThemeRange))
                                {
                                    if (layer3DDataset.Selection != null)
                                    {
                                        layer.Selection.Clear();
                                        if (layer3DDataset.Selection.Count > 0)
                                        {
                                            layer.Selection.AddRange(SelectionSmID(layer3DDataset));
                                        }
                                    }
                                    break;
                                }
                            }
                            else if (layer3D is Layer3DMap)
                            {
                                Layer3DMap layer3DMap = layer3D as Layer3DMap;
                                for (int i = 0; i < layer3DMap.Map.Layers.Count; i++)
                                {
                                    // For a map layer, the IDs are added to the 2D layer for every
                                    // inner layer with the same dataset and a non-empty selection.
                                    // Nothing is cleared here, because the caller has already
                                    // cleared the maps.
                                    if (layer3DMap.Map.Layers[i].Dataset == layer.Dataset &&
                                        layer3DMap.Map.Layers[i].Selection != null &&
                                        layer3DMap.Map.Layers[i].Selection.Count > 0)
                                    {
                                        if (layer.Theme == null || layer.Theme is ThemeUnique || layer.Theme is ThemeRange)
                                        {
                                            List<int> selectionIDs = new List<int>();
                                            for (int j = 0; j < layer3DMap.Map.Layers[i].Selection.Count; j++)
                                            {
                                                selectionIDs.Add(layer3DMap.Map.Layers[i].Selection[j]);
                                            }
                                            layer.Selection.AddRange(selectionIDs.ToArray());
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Each map redraws even if none of its layers matched.
                    formMap.MapControl.Map.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SceneControl_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // The wheel handler does not check IsWorkedControl. Instead,
                // SceneViewChange(SceneControl) skips the sync when the camera has not changed
                // since the last one sent.
                SceneViewChange(sender as SceneControl);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        private void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                Timer timer = sender as Timer;
                // The timer keeps firing in every scene, so the check means only the active
                // scene's timer sends its camera.
                if (IsWorkedControl(timer.Tag))
                {
                    SceneViewChange(timer.Tag as SceneControl);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                SceneControl sceneControl = sender as SceneControl;
                // A click that leaves nothing selected in this scene clears the selection in every
                // map and table and in the other scenes. The view is synced afterwards in either
                // case.
                Selection3D[] selections = sceneControl.Scene.FindSelection(true);
                if (selections.Length == 0)
                {
                    foreach (IFormMap formMap in this.m_formMaplist)
                    {
                        this.ClearMapSelection(formMap);
                    }
                    foreach (IFormTabular formTabular in this.m_formTabularList)
                    {
                        this.ClearTabularSelection(formTabular);
                    }
                    foreach (IFormScene formScene in this.m_formSceneList)
                    {
                        if (!IsWorkedControl(formScene.SceneControl))
                        {
                            this.ClearSceneSelection(formScene);
                        }
                    }
                }
                SceneViewChange(sceneControl);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void Scene_Flown(object sender, FlownEventArgs e)
        {
            try
            {
                if (IsWorkedControl(sender))
                {
                    // Flown is raised by the Scene, so it takes the Scene overload, which syncs
                    // without the m_beforeCamera check.
                    SceneViewChange(sender as Scene);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 三维SceneControl发生视图改变
        /// </summary>
        /// <param name="sceneControl">三维控件</param>
        private void SceneViewChange(SceneControl sceneControl)
        {
            try
            {
                // Compares the camera with the last one sent, so repeated mouse-up, wheel and
                // timer events with the same camera do no work.
                if (sceneControl.Scene.Camera != m_beforeCamera)
                {
                    m_beforeCamera = sceneControl.Scene.Camera;
                    // The maps are updated first from the camera, then every other scene takes the
                    // same camera and redraws.
                    SceneViewChange(sceneControl.Scene.Camera);
                    foreach (IFormScene formScene in this.m_formSceneList)
                    {
                        //判断三维控件是否是发生改变的三维控件
                        if (formScene.SceneControl != sceneControl)
                        {
                            formScene.SceneControl.Scene.Camera = sceneControl.Scene.Camera;
                            formScene.SceneControl.Scene.Refresh();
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
        /// 三维视图发生改变
        /// </summary>
        /// <param name="scene">三维视图</param>
        private void SceneViewChange(Scene scene)
        {
            try
            {
                // Same as the SceneControl overload, but the changed scene is found by comparing
                // Scene objects, and m_beforeCamera is neither checked nor updated.
                SceneViewChange(scene.Camera);

                foreach (IFormScene formScene in this.m_formSceneList)
                {
                    //判断三维控件是否是发生改变的三维控件
                    if (formScene.SceneControl.Scene != scene)
                    {
                        formScene.SceneControl.Scene.Camera = scene.Camera;
                        formScene.SceneControl.Scene.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 三维视图发生改变重新计算二维视图发生变化
        /// </summary>
        /// <param name="camera"></param>
        private void SceneViewChange(Camera camera)
        {
            try
            {
                // Turns the camera into a longitude and latitude rectangle. The size comes from
                // CalculateSizeFromAltitude using the altitude and tilt, and the point is the
                // camera's longitude and latitude.
                Point2D point = new Point2D(camera.Longitude, camera.Latitude);
                Size2D size = this.CalculateSizeFromAltitude(camera.Altitude, camera.Tilt);
                Rectangle2D rectangle = new Rectangle2D(point, size);
                foreach (IFormMap formMap in this.m_formMaplist)
                {
                    Rectangle2D rectangle2D = rectangle;
                    PrjCoordSys prjCoordSys = formMap.MapControl.Map.PrjCoordSys;
                    // For projected maps, the bottom-left and top-right corners are projected
                    // forward into the map's coordinate system. Geographic maps and NonEarth maps
                    // use the longitude and latitude rectangle as it is.
                    if (prjCoordSys.Type != PrjCoordSysType.EarthLongitudeLatitude &&
                        prjCoordSys.Type != PrjCoordSysType.NonEarth)
                    {
                        Point2Ds points = new Point2Ds();
                        points.Add(new Point2D(rectangle.Left, rectangle.Bottom));
                        points.Add(new Point2D(rectangle.Right, rectangle.Top));
                        CoordSysTranslator.Forward(points, prjCoordSys);
                        rectangle2D = new Rectangle2D(points[0], points[1]);
                    }
                    // The view bounds are set and the map redrawn only when the new rectangle
                    // differs from the map's Bounds.
                    if (rectangle2D != formMap.MapControl.Map.Bounds)
                    {
                        formMap.MapControl.Map.ViewBounds = rectangle2D;
                        formMap.MapControl.Map.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void MapControl_GeometryModified(object sender, GeometryEventArgs e)
        {
            // Only edits in the active map are passed on. Adding and modifying keep the 3D
            // selection, while deleting clears it.
            if (IsWorkedControl(sender))
            {
                AfterGeometryChange(e, false);
            }
        }

        private void MapControl_GeometryDeleted(object sender, GeometryEventArgs e)
        {
            if (IsWorkedControl(sender))
            {
                AfterGeometryChange(e, true);
            }
        }

        private void MapControl_GeometryAdded(object sender, GeometryEventArgs e)
        {
            if (IsWorkedControl(sender))
            {
                AfterGeometryChange(e, false);
            }
        }

        /// <summary>
        /// Passes a geometry add, change or delete in one map layer on to the group. Scene dataset
        /// layers with the same dataset reload and take on the layer's selection (none after a
        /// delete). All maps redraw, and tables on that dataset query again and have their
        /// selection set again.
        /// </summary>
        private void AfterGeometryChange(GeometryEventArgs e, bool isDeleting)
        {
            try
            {
                foreach (IFormScene formScene in this.m_formSceneList)
                {
                    foreach (Layer3D layer3D in formScene.SceneControl.Scene.Layers)
                    {
                        if (layer3D is Layer3DDataset)
                        {
                            Layer3DDataset layer = layer3D as Layer3DDataset;
                            if (layer.Dataset == e.Layer.Dataset)
                            {
                                layer.UpdateData();
                                // The 3D selection is cleared before the IDs are copied, so it
                                // ends up equal to the 2D selection and not a merge of the two.
                                layer.Selection.Clear();
                                if (!isDeleting)
                                {
                                    for (int i = 0; i < e.Layer.Selection.Count; i++)
                                    {
                                        layer.Selection.Add(e.Layer.Selection[i]);
                                    }
                                }
                                layer.Selection.UpdateData();
                            }
                        }
                    }
                    formScene.SceneControl.Scene.Refresh();
                }

                foreach (IFormMap formMap in this.m_formMaplist)
                {
                    formMap.MapControl.Map.Refresh();
                }

                foreach (IFormTabular formTabular in this.m_formTabularList)
                {
                    if (formTabular.TabularControl.Recordset.Dataset == e.Layer.Dataset)
                    {
                        (formTabular.TabularControl as TabularControl).ReQueryRecordset();
                        this.SetTabularSelection(formTabular, new List<Layer>(new Layer[] { e.Layer }));
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void MapControl_GeometrySelected(object sender, GeometrySelectedEventArgs e)
        {
            try
            {
                // Only the active map's selection is passed on. The selection changes this handler
                // makes in other windows raise no further sync, because those windows are not
                // active.
                if (IsWorkedControl(sender))
                {
                    MapControl mapControl = sender as MapControl;
                    List<Layer> selectedLayers = new List<Layer>();

                    List<Layer> layers = SuperMap.Desktop.CommonToolkit.MapWrap.GetLayers(mapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        if (layer != null && layer.Selection != null)
                        {
                            // The selection fill of every layer in the source map is set to a
                            // light blue-violet with no fill symbol. Layers that have a selection
                            // are collected as the sources to copy.
                            GeoStyle theStyle = layer.Selection.Style;
                            theStyle.FillSymbolID = 0;
                            theStyle.FillForeColor = Color.FromArgb(179, 179, 255);
                            layer.Selection.Style = theStyle;
                            if (layer.Selection.Count > 0)
                            {
                                selectedLayers.Add(layer);
                            }
                        }
                    }

                    // Every other map and every scene is cleared first, because SetMapSelection
                    // and SetSceneSelection add IDs without clearing.
                    foreach (IFormMap formMap in this.m_formMaplist)
                    {
                        if (!IsWorkedControl(formMap.MapControl))
                        {
                            ClearMapSelection(formMap);
                        }
                    }

                    foreach (IFormScene formScene in this.m_formSceneList)
                    {
                        ClearSceneSelection(formScene);
                    }

                    // Each selected layer is copied in turn. Two selected layers that share a
                    // dataset therefore add both sets of IDs to the same target layer.
                    foreach (Layer layer in selectedLayers)
                    {
                        foreach (IFormMap formMap in this.m_formMaplist)
                        {
                            if (!IsWorkedControl(formMap.MapControl))
                            {
                                SetMapSelection(formMap, layer);
                            }
                        }

                        foreach (IFormScene formScene in this.m_formSceneList)
                        {
                            SetSceneSelection(formScene, layer);
                        }
                    }

                    // Tables get the full list of selected layers at once. SetTabularSelection
                    // picks the layer that matches the table.
                    foreach (IFormTabular formTabular in this.m_formTabularList)
                    {
                        SetTabularSelection(formTabular, selectedLayers);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 二维窗口改变后，地图的相关选中状态也需要改变
        /// </summary>
        /// <param name="map">二维窗口</param>
        /// <param name="selectedLayer">选中图层Layer</param>
        private void SetMapSelection(IFormMap map, Layer selectedLayer)
        {
            try
            {
                List<Layer> layers = SuperMap.Desktop.CommonToolkit.MapWrap.GetLayers(map.MapControl.Map);
                foreach (Layer layer in layers)
                {
                    // Adds the source layer's IDs to every layer of this map that shows the same
                    // dataset. Any selection already there is kept.
                    if (layer != null && layer.Selection != null && layer.Dataset == selectedLayer.Dataset)
                    {
                        layer.Selection.AddRange(SelectionSmID(selectedLayer));
                    }
                }
                map.MapControl.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 二维窗口改变后，三维视图地图的相关选中状态也需要改变，三维上会显示二维相应图层中选择状态
        /// </summary>
        /// <param name="scene">改变的三维窗口</param>
        /// <param name="layer">更改Layer</param>
        private void SetSceneSelection(IFormScene scene, Layer layer)
        {
            try
            {
                foreach (Layer3D layer3D in (scene.SceneControl as SceneControl).Scene.Layers)
                {
                    if (layer3D is Layer3DDataset)
                    {
                        Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;

                        // The IDs are used unchanged, because the 2D layer and the 3D layer share
                        // the dataset and so share its record IDs. UpdateData makes the new 3D
                        // selection show.
                        if (layer3DDataset.Dataset == layer.Dataset)
                        {
                            layer3DDataset.Selection.AddRange(SelectionSmID(layer));
                            layer3DDataset.Selection.UpdateData();
                        }
                    }
                    else if (layer3D is Layer3DMap)
                    {
                        Layer3DMap layer3DMap = layer3D as Layer3DMap;
                        if (layer3DMap.Map != null)
                        {
                            for (int i = 0; i < layer3DMap.Map.Layers.Count; i++)
                            {
                                // Inner layers of a 3D map layer are only updated when the source
                                // layer really has a selection. The IDs go into both the inner
                                // layer and the 3D layer's own selection.
                                if (layer3DMap.Map.Layers[i].Dataset == layer.Dataset &&
                                    layer.Selection != null && layer.Selection.Count > 0)
                                {
                                    layer3DMap.Map.Layers[i].Selection.AddRange(SelectionSmID(layer));
                                    layer3DMap.Selection.AddRange(SelectionSmID(layer));

                                }
                            }
                        }
                    }
                }
                scene.SceneControl.Refresh();

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 二维地图，三维改变后，属性表会有相应的选择状态
        /// </summary>
        /// <param name="formTabular">联动属性表</param>
        /// <param name="selectionLayers">选择图层的集合</param>
        private void SetTabularSelection(IFormTabular formTabular, List<Layer> selectionLayers)
        {
            try
            {
                bool bindRecordset = false;
                if (m_layerBindDataset != null && m_tabularBindDataset != null &&
                    !(string.IsNullOrEmpty(m_layerBindFieldName)) && !(string.IsNullOrEmpty(m_tabularBindFieldName)) &&
                    (m_layerBindDataset as DatasetVector).FieldInfos.IndexOf(m_layerBindFieldName) >= 0 &&
                    (m_tabularBindDataset as DatasetVector).FieldInfos.IndexOf(m_tabularBindFieldName) >= 0)
                {
                    bindRecordset = true;
                }

                // In bound mode, only the first selected layer that shows the bound layer dataset
                // is used. Each selected feature's bound-field value is matched as a string with
                // the table's records, and the first match gives a row ID. Features with no match
                // add nothing.
                if (bindRecordset)//联动属性表设置过
                {
                    foreach (Layer layer in selectionLayers)
                    {
                        if (layer.Dataset == m_layerBindDataset)
                        {

                            List<int> ids = new List<int>();
                            Selection layerSelection = layer.Selection;
                            Recordset record = layerSelection.ToRecordset();
                            record.MoveFirst();
                            while (!record.IsEOF)
                            {
                                object objValue = record.GetFieldValue(m_layerBindFieldName);
                                // The table's own recordset is walked from the first record for
                                // each feature, so its cursor ends wherever the last search
                                // stopped.
                                formTabular.TabularControl.Recordset.MoveFirst();
                                while (!formTabular.TabularControl.Recordset.IsEOF)
                                {
                                    object recordsetValue = formTabular.TabularControl.Recordset.GetFieldValue(m_tabularBindFieldName);
                                    if (recordsetValue.ToString() == objValue.ToString())
                                    {
                                        ids.Add(formTabular.TabularControl.Recordset.GetID());
                                        break;
                                    }
                                    formTabular.TabularControl.Recordset.MoveNext();
                                }
                                record.MoveNext();
                            }
                            SuperMap.Desktop.CommonToolkit.ReleaseRecordset(ref record);
                            // The table's selection is replaced, not merged. A bound layer whose
                            // features have no matches gives an empty table selection.
                            formTabular.TabularControl.SelectionIDs = ids.ToArray();
                            break;
                        }
                    }
                }
                else
                {
                    foreach (Layer layer in selectionLayers)
                    {
                        // Without binding, the first selected layer whose dataset matches the
                        // table's open recordset gives its IDs directly as row IDs. If no layer
                        // matches, the table's selection is left as it was.
                        if (!formTabular.TabularControl.Recordset.IsClosed &&
                            formTabular.TabularControl.Recordset.Dataset == layer.Dataset)
                        {
                            formTabular.TabularControl.SelectionIDs = SelectionSmID(layer);
                            break;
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
        /// 二维地图，三维改变后，属性表会有相应的选择状态
        /// </summary>
        /// <param name="formTabular">联动属性表</param>
        private void ClearTabularSelection(IFormTabular formTabular)
        {
            try
            {
                // An empty array clears the table's row selection.
                formTabular.TabularControl.SelectionIDs = new int[0];
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 三维选择状态下需要清空其他图层的状态
        /// </summary>
        /// <param name="scene">三维场景视图</param>
        private void ClearSceneSelection(IFormScene scene)
        {
            try
            {
                // Both the 3D selection of each layer and, for map layers, the selections of their
                // inner 2D layers are cleared. Without clearing the inner layers, the old 2D
                // selection would still show in the scene.
                foreach (Layer3D layer3D in scene.SceneControl.Scene.Layers)
                {
                    Selection3D layer3DSelection = null;
                    if (layer3D is Layer3DDataset)
                    {
                        Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
                        layer3DSelection = layer3DDataset.Selection;
                    }
                    else if (layer3D is Layer3DMap)
                    {
                        Layer3DMap layer3DMap = layer3D as Layer3DMap;
                        layer3DSelection = layer3DMap.Selection;
                        foreach (Layer layer in layer3DMap.Map.Layers)
                        {
                            if (layer != null && layer.Selection != null)
                            {
                                layer.Selection.Clear();
                            }
                        }

                    }
                    if (layer3DSelection != null)
                    {
                        layer3DSelection.Clear();
                        // UpdateData is called after Clear so the scene stops drawing the cleared
                        // selection.
                        layer3DSelection.UpdateData();
                    }
                }
                scene.SceneControl.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 地图选择状态下，其他图层选择状态取消
        /// </summary>
        /// <param name="map">二维地图视图</param>
        private void ClearMapSelection(IFormMap map)
        {
            try
            {
                List<Layer> layers = SuperMap.Desktop.CommonToolkit.MapWrap.GetLayers(map.MapControl.Map);
                foreach (Layer layer in layers)
                {
                    if (layer != null && layer.Selection != null)
                    {
                        layer.Selection.Clear();
                    }
                }
                // Every layer's selection is cleared, and only the tracking layer is redrawn here.
                // Callers that need a full redraw do it themselves.
                map.MapControl.Map.RefreshTrackingLayer();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Copies a layer's selected record IDs into a new array in selection order. An empty
        /// selection gives an empty array. If reading fails partway, the IDs read so far are
        /// returned and the error is written to the output window.
        /// </summary>
        private int[] SelectionSmID(Layer layer)
        {
            List<int> ids = new List<int>();
            Selection layerSelection = layer.Selection;
            try
            {
                for (int i = 0; i < layerSelection.Count; i++)
                {
                    ids.Add(layerSelection[i]);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return ids.ToArray();
        }

        /// <summary>
        /// The 3D overload does the same for a dataset layer's Selection3D, with the same partial
        /// result when reading fails.
        /// </summary>
        private int[] SelectionSmID(Layer3DDataset layer3DDataset)
        {
            List<int> ids = new List<int>();
            Selection3D layer3DSelection = layer3DDataset.Selection;
            try
            {
                for (int i = 0; i < layer3DSelection.Count; i++)
                {
                    ids.Add(layer3DSelection[i]);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return ids.ToArray();
        }

        private void MapControl_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                MapControl mapControl = sender as MapControl;
                // After a click in any member map, if that map has no selection left, the
                // selection is cleared in every other map, in every scene (any flight is stopped
                // first) and in every table.
                Selection[] selections = mapControl.Map.FindSelection(true);
                if (selections.Length == 0)
                {
                    foreach (IFormMap formMap in this.m_formMaplist)
                    {
                        if (!IsWorkedControl(formMap.MapControl))
                        {
                            this.ClearMapSelection(formMap);
                        }
                    }
                    foreach (IFormScene scene in this.m_formSceneList)
                    {
                        //停止飞行
                        scene.SceneControl.Scene.StopFly();
                        this.ClearSceneSelection(scene);
                    }

                    foreach (IFormTabular tabular in this.m_formTabularList)
                    {
                        this.ClearTabularSelection(tabular);
                    }

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void MapControl_MouseDown(object sender, MouseEventArgs e)
        {
            MapControl mapControl = sender as MapControl;
            // Pressing the mouse on a map gives focus to its parent control if it does not have it
            // already.
            if (!mapControl.Parent.Focused)
            {
                mapControl.Parent.Focus();
            }
        }

        /// <summary>
        /// 二维窗口发生视图改变
        /// </summary>
        private void Map_Drawn(object sender, MapDrawnEventArgs e)
        {
            try
            {
                // Only the active map's redraw is passed on. Maps and scenes changed by this sync
                // redraw as well, but they are not active, so they do not send their view back.
                if (this.IsWorkedControl(sender))
                {
                    MapViewChange(sender);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 二维地图发生变化
        /// </summary>
        /// <param name="sender"></param>
        private void MapViewChange(object sender)
        {
            try
            {
                // The Drawn event's sender is taken as the Map, and its view bounds become the
                // target for every other member map.
                Map map = sender as Map;
                Rectangle2D rectangle = map.ViewBounds;

                foreach (IFormMap formMap in this.m_formMaplist)
                {
                    //判断当前窗口并不是发生视图改变的二维窗口，则同步视图
                    if (!(SuperMap.Data.Toolkit.IsZero(formMap.MapControl.Map.Center.X - map.Center.X) &&
                        SuperMap.Data.Toolkit.IsZero(formMap.MapControl.Map.Center.Y - map.Center.Y) &&
                        SuperMap.Data.Toolkit.IsZero(formMap.MapControl.Map.Scale - map.Scale)))
                    {
                        formMap.MapControl.Map.ViewBounds = rectangle;
                        formMap.MapControl.Map.Refresh();
                    }
                }

                if (m_formSceneList.Count > 0)
                {
                    //判断三维窗口是否存在，更新三维窗口
                    Camera camera = m_formSceneList[0].SceneControl.Scene.Camera;
                    m_beforeCamera = camera;
                    PrjCoordSys prjCoorSys = map.PrjCoordSys;
                    Point2D center = map.Center;
                    // Projected map bounds are taken back to longitude and latitude before the
                    // altitude is worked out. Inverse results equal to zero are replaced by the
                    // global limits of -180, -90, 180 and 90. If Inverse fails, the projected
                    // rectangle is used as it is.
                    if (prjCoorSys.Type != PrjCoordSysType.EarthLongitudeLatitude &&
                        prjCoorSys.Type != PrjCoordSysType.NonEarth)
                    {
                        Point2Ds points = new Point2Ds();
                        points.Add(center);
                        double left = rectangle.Left > -180 ? rectangle.Left : -180;
                        double bottom = rectangle.Bottom > -90 ? rectangle.Bottom : -90;
                        double right = rectangle.Right < 180 ? rectangle.Right : 180;
                        double top = rectangle.Top < 90 ? rectangle.Top : 90;
                        points.Add(new Point2D(rectangle.Left, rectangle.Bottom));
                        points.Add(new Point2D(rectangle.Right, rectangle.Top));
                        if (CoordSysTranslator.Inverse(points, prjCoorSys))
                        {
                            center.X = points[0].X;
                            center.Y = points[0].Y;
                            left = points[1].X != 0 ? points[1].X : -180;
                            bottom = points[1].Y != 0 ? points[1].Y : -90;
                            right = points[2].X != 0 ? points[2].X : 180;
                            top = points[2].Y != 0 ? points[2].Y : 90;
                            rectangle = new Rectangle2D(left, bottom, right, top);
                        }
                    }

                    camera.Longitude = center.X;
                    camera.Latitude = center.Y;
                    // A negative altitude from CalculateAltitudeFromBounds leaves the template
                    // camera's altitude unchanged. The scene heading follows the map's rotation
                    // angle.
                    double altitude = CalculateAltitudeFromBounds(rectangle, camera.Tilt);
                    if (altitude >= 0)
                    {
                        camera.Altitude = altitude;
                    }
                    camera.Heading = map.Angle;
                    m_beforeCamera = camera;

                    // Every member scene, the first one included, gets the same camera and
                    // redraws.
                    foreach (IFormScene scene in m_formSceneList)
                    {
                        scene.SceneControl.Scene.Camera = camera;
                        scene.SceneControl.Refresh();
                    }
                }
            }
            catch
            {
            }
        }
        private void form_FormTabularClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing any member window removes it from the group, which unsubscribes its
                // handlers and deletes its badge before it goes away.
                IFormTabular formTabular = sender as IFormTabular;
                this.Remove(formTabular as Form);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void form_FormSceneClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                IFormScene formScene = sender as IFormScene;
                this.Remove(formScene as Form);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void form_FormMapClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                IFormMap formMap = sender as IFormMap;
                this.Remove(formMap as Form);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// When removals leave exactly one window in the group, that window is removed too. For
        /// example, with two maps and no scenes or tables, removing one map also removes the other,
        /// and the group is left empty. The nested Remove call then finds a total of zero and does
        /// nothing more.
        /// </summary>
        private void AutoRemoveLastForm()
        {
            try
            {
                int mapCount = m_formMaplist.Count;
                int sceneCount = m_formSceneList.Count;
                int tabluarCount = m_formTabularList.Count;

                if (mapCount + sceneCount + tabluarCount == 1)
                {
                    Form form = null;
                    if (mapCount == 1)
                    {
                        form = m_formMaplist[0] as Form;
                    }
                    else if (sceneCount == 1)
                    {
                        form = m_formSceneList[0] as Form;
                    }
                    else
                    {
                        form = m_formTabularList[0] as Form;
                    }

                    this.Remove(form);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Estimates the camera altitude that shows a longitude and latitude extent. Extents at
        /// least 120 degrees wide and taller than wide use R*w/60-R, so a width of 150 gives about
        /// 9,567,206. Otherwise, widths of 220 or more use R*w/160-R, so 240 gives 3,189,068.5. A
        /// zero width returns R itself.
        /// </summary>
        private double CalculateAltitudeFromBounds(Rectangle2D bounds, double tilt)
        {
            double dblScale = EarthRadius;
            if (bounds.Width >= 120 && bounds.Width < bounds.Height)
            {
                double b = bounds.Width;
                dblScale = EarthRadius * b / 60 - EarthRadius;
            }
            else if (bounds.Width >= 220)
            {
                double d = bounds.Width;
                dblScale = EarthRadius * d / 160 - EarthRadius;
            }
            else if (bounds.Width != 0)
            {
                // Narrower extents use a sphere model. With a as half the width in radians, c = R
                // cos a and d = R sin a / tan 30°, and c+d-R is the altitude from which a ray 30°
                // off the vertical reaches the edge. A width of 10 degrees gives about 6,353,866 +
                // 962,830 - 6,378,137 ≈ 938,559.
                double a = Math.Abs(bounds.Width) / 2 / 180 * 3.1415926;
                double b = Math.Sin(a) * EarthRadius;
                double c = b / Math.Tan(a);
                double d = b / Math.Tan(3.1415926 / 6);
                dblScale = c + d - EarthRadius;
            }
            // A positive tilt scales the altitude by its cosine, so a 60 degree tilt halves it.
            // CalculateSizeFromAltitude divides by the same factor to undo this.
            if (tilt > 0)
            {
                dblScale *= Math.Cos(tilt * Math.PI / 180);
            }
            return dblScale;
        }

        /// <summary>
        /// Inverse of CalculateAltitudeFromBounds: gives a square extent in degrees for an altitude
        /// and tilt. A positive tilt first divides the altitude by cos(tilt), so an altitude of
        /// 1,000,000 at a 60 degree tilt is treated as 2,000,000.
        /// </summary>
        private Size2D CalculateSizeFromAltitude(double altitude, double tilt)
        {
            double value = altitude;
            if (tilt > 0)
            {
                value = altitude / Math.Cos(tilt * Math.PI / 180);
            }
            Size2D size = new Size2D(0, 0);
            // From one earth radius up, the size grows linearly: 120 degrees times the mean of R
            // and the altitude, divided by R. An altitude equal to R gives 120 degrees, and 3R
            // gives 240.
            if (value >= EarthRadius)
            {

                double averageAltitude = (EarthRadius + value) / 2;
                double widthAngle = 120 * averageAltitude / EarthRadius;
                double heightAngle = 120 * averageAltitude / EarthRadius;
                size = new Size2D(widthAngle, heightAngle);
            }
            else
            {
                // Below one earth radius, the quadratic m·p² + n·p + o = 0 comes from a ray 30°
                // off the vertical, starting at distance R+altitude from the centre and meeting
                // the sphere. p is the cosine of the central angle to that point, and the larger
                // root is taken. The size is twice that angle, in degrees.
                double tanValue = Math.Tan(3.1415926 / 6);
                double m = (Math.Pow(tanValue, 2) + 1) * Math.Pow(EarthRadius, 2);
                double n = -2 * (EarthRadius + value) * EarthRadius * Math.Pow(tanValue, 2);
                double o = Math.Pow(tanValue, 2) * Math.Pow(EarthRadius + value, 2) - Math.Pow(EarthRadius, 2);
                double p = (-n + Math.Sqrt(Math.Pow(n, 2) - 4 * m * o)) / 2 / m;
                double theta = Math.Acos(p);
                double d = 2 * theta * EarthRadius;
                double angle = d / 3.1415926 / EarthRadius * 180;
                size = new Size2D(angle, angle);
            }
            return size;
        }

        /// <summary>
        /// 判断控件是否为当前活动窗口的控件
        /// </summary>
        /// <param name="sender">控件</param>
        /// <returns>是当前活动窗口的控件则返回True,否则返回False</returns>
        private bool IsWorkedControl(Object sender)
        {
            // Compares the sender by reference with the parts of the active window. For a map, the
            // Map or the MapControl matches. For a scene, the Scene, SceneControl or its timer
            // matches. For a table, its TabularControl matches. Any other sender, a non-member
            // active window, or an error returns false.
            bool isWorkedControl = false;
            try
            {
                IForm activeForm = Application.ActiveForm;
                if (activeForm is IFormMap)
                {
                    if (sender is Map && object.ReferenceEquals(sender, (activeForm as IFormMap).MapControl.Map))
                    {
                        isWorkedControl = true;
                    }
                    else if (sender is MapControl && object.ReferenceEquals(sender, (activeForm as IFormMap).MapControl))
                    {
                        isWorkedControl = true;
                    }
                }
                else if (activeForm is IFormScene)
                {
                    if (sender is Scene && object.ReferenceEquals(sender, (activeForm as IFormScene).SceneControl.Scene))
                    {
                        isWorkedControl = true;
                    }
                    else if (sender is SceneControl && object.ReferenceEquals(sender, (activeForm as IFormScene).SceneControl))
                    {
                        isWorkedControl = true;
                    }
                    else if (sender is Timer && object.ReferenceEquals(sender, (activeForm as IFormScene).SceneControl.Scene.Timer))
                    {
                        isWorkedControl = true;
                    }
                }
                else if (activeForm is IFormTabular)
                {
                    if (object.ReferenceEquals(sender as TabularControl, (activeForm as IFormTabular).TabularControl))
                    {
                        isWorkedControl = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isWorkedControl;
        }
        /// <summary>
        /// Sphere radius used by both altitude and extent conversions, so the two stay inverse to
        /// each other.
        /// </summary>
        static double EarthRadius = 6378137;
    }
}
