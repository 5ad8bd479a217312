using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.Mapping;
using SuperMap.UI;
using System.ComponentModel;
using DesktopResources = SuperMap.Desktop.Properties.LayoutViewResources;
using Rectangle = SuperMap.Data.Rectangle2D;
using Action = SuperMap.UI.Action;

namespace SuperMap.Desktop
{
    public partial class FormLayout
    {
        #region 内部函数
        /// <summary>
        /// 调整滚动条和布局控件的层次顺序
        /// </summary>
        internal void ResizeLayoutControl()
        {
            try
            {
                foreach (Control item in this.Controls)
                {
                    if (item is _LayoutHScrollBar)
                    {
                        this.Controls.SetChildIndex(item, 0);
                        break;
                    }
                }
                foreach (Control item in this.Controls)
                {
                    if (item is _LayoutVScrollBar)
                    {
                        this.Controls.SetChildIndex(item, 0);
                        break;
                    }
                }

                foreach (Control item in this.Controls)
                {
                    if (item is MapLayoutControl)
                    {
                        this.Controls.SetChildIndex(item, 0);
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        internal override void RunFunctionClose()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutClose);

            this.m_isRunFunctionClose = true;
        }
        #endregion

        #region Events

        private void FormLayout_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!m_isRunFunctionClose)
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutClose);

                if (GlobalParameters.ShowFormClosingInfo && e.CloseReason != CloseReason.MdiFormClosing && e.CloseReason != CloseReason.ApplicationExitCall && !m_inRemove)
                {
                    BeforeSaveEventArgs args = new BeforeSaveEventArgs(GlobalParameters.ShowFormClosingInfo);
                    this.OnBeforeSave(args);
                    if (this.MapLayoutControl.MapLayout.IsModified && this.NeedSave)
                    {
                        DialogResult result = System.Windows.Forms.DialogResult.OK;
                        if (args.ShowFormClosingInfo)
                        {
                            string content = string.Format(DesktopResources.String_SaveLayout, this.Text);
                            result = MessageBox.Show(content, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNoCancel);
                        }
                        else
                        {
                            result = args.Cancel ? System.Windows.Forms.DialogResult.No : System.Windows.Forms.DialogResult.Yes;
                        }
                        if (result == DialogResult.Yes)     // "是"保存布局窗口
                        {
                            e.Cancel = !this.Save();
                        }
                        else if (result == DialogResult.No) // "否"放弃保存布局窗口，返回确实放弃关闭窗口
                        {
                        }
                        else   // "取消"放弃关闭窗口
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch { }
        }
        private void FormLayout_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                //释放资源和事件
                UnRegisterEvents();
                if (m_mapLayoutControl != null)
                {
                    m_mapLayoutControl.Dispose();
                    m_mapLayoutControl = null;
                }
            }
            catch { }
        }

        private void FormLayout_Activated(object sender, EventArgs e)
        {
            try
            {
                SuperMap.Desktop._Toolkit.ResetLayersControlManagerData();
                LayoutSelection layoutSelection = MapLayoutControl.MapLayout.Selection;
                IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(SuperMap.Desktop.UI.PropertyControl)];
                if (dockBar.Visible)
                {
                    this.GeometryPropertyManager.ShowGeometryProperty(true);
                }

                if (Application.ActiveApplication.MainForm.MdiFormType == MdiFormType.MdiTab)
                {
                    this.BringToFront();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void FormLayout_Deactivate(object sender, EventArgs e)
        {
            try
            {
                FormBase formBase = Application.ActiveApplication.MainForm.FormManager.ActiveForm as FormBase;
                if (Application.ActiveApplication.MainForm.MdiFormType != MdiFormType.MdiTab)
                {
                    IDockBar dockBar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_MapLayoutPropertyContainer)];
                    if (dockBar != null && dockBar.Visible)
                    {
                        _MapLayoutPropertyContainer propertyContainer = dockBar.Control as _MapLayoutPropertyContainer;
                        propertyContainer.ClearPropertyControls();
                    }
                    
                }
            }
            catch
            {
            }
        }

        #region 拖动
        private void FormLayout_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // 拖至工作空间树结点
                WorkspaceTreeDragData dragData = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;
                if (dragData != null)
                {
                    e.Effect = DragDropEffects.Move;
                }
                else if (dragData == null)
                {
                    // 拖至文件
                    object fileData = e.Data.GetData(DataFormats.FileDrop);
                    string[] data = fileData as string[];
                    bool suportFile = false;
                    if (data != null)
                    {
                        foreach (string filePath in data)
                        {
                            if ((System.IO.Directory.Exists(filePath) || CommonToolkit.UndefinedWrap.IsSuportedFileExt(System.IO.Path.GetExtension(filePath))))
                            {
                                suportFile = true;
                                break;
                            }
                        }
                    }                    
                    if (suportFile)
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void FormLayout_DragDrop(object sender, DragEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // 打开文件
                object fileData = e.Data.GetData(DataFormats.FileDrop);
                // 打开工作环境
                WorkspaceTreeDragData dragData = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;
                if (dragData != null && (dragData.DataType == WorkspaceTreeNodeDataType.WorkspaceConnection || (dragData.DataType & WorkspaceTreeNodeDataType.Node) != 0 || dragData.DataType == WorkspaceTreeNodeDataType.Workspace || dragData.DataType == WorkspaceTreeNodeDataType.WorkspaceFolder))
                {
                    SuperMap.Desktop.UI.CommonToolkit.OpenWorkspaceTreeDragData(dragData);
                    this.Cursor = Cursors.Default;
                    return;
                }

                //工作空间文件打开
                string[] strData = fileData as string[];
                DialogResult result = DialogResult.No;
                Workspace workspace = Application.ActiveApplication.Workspace;
                if (fileData != null)
                {
                    if (strData[0].ToLower().EndsWith(".sxw") || strData[0].ToLower().EndsWith(".smw") || strData[0].ToLower().EndsWith(".sxwu") || strData[0].ToLower().EndsWith(".smwu"))
                    {
                        if (workspace.IsModified)
                        {
                            //提示当前工作空间已更改，是否需要保存
                            result = MessageBox.Show(SuperMap.Desktop.UI.Properties.ControlsResources.String_SaveWorkspacePrompt,
                                SuperMap.Desktop.UI.Properties.ControlsResources.String_SaveWorkspace, MessageBoxButtons.YesNoCancel);
                            switch (result)
                            {
                                case System.Windows.Forms.DialogResult.Cancel:
                                    break;
                                case System.Windows.Forms.DialogResult.Yes:
									CommonToolkit.WorkspaceWrap.SendSaveWorkspaceEvent(true, true, true, new WorkspaceConnectionInfo(strData[0]));
                                    Application.ActiveApplication.Workspace.Save();
                                    break;
                                case System.Windows.Forms.DialogResult.No:
                                    break;
                                default:
                                    break;
                            }
                        }

                        if (result == System.Windows.Forms.DialogResult.No)
                        {
                            _Toolkit.OpenWorkEnvironment(strData[0], string.Empty, false);
                        }
                    }
                    else
                    {
                        foreach (string filePath in strData)
                        {
                            _Toolkit.OpenWorkEnvironment(filePath, string.Empty, false);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            this.Cursor = Cursors.Default;
        }

        private void FormLayout_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                //加载文件名和文件夹
                WorkspaceTreeDragData dragData = e.Data.GetData(typeof(WorkspaceTreeDragData)) as WorkspaceTreeDragData;
                if (dragData != null && dragData.DataType == WorkspaceTreeNodeDataType.Workspace)
                {
                    e.Effect = DragDropEffects.Move;
                }
                else if (dragData == null)
                {
                    object fileData = e.Data.GetData(DataFormats.FileDrop);
                    string[] data = fileData as string[];
                    bool isSuported = false;
                    if (data != null)
                    {
                        foreach (string filePath in data)
                        {
                            if ((System.IO.Directory.Exists(filePath) || CommonToolkit.UndefinedWrap.IsSuportedFileExt(System.IO.Path.GetExtension(filePath))))
                            {
                                isSuported = true;
                                break;
                            }
                        }
                    }

                    if (isSuported)
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 布局窗口事件
        // 删除布局之前: 如果删除的是当前布局，则关闭当前布局的窗口
        void Layouts_Removing(object sender, LayoutRemovingEventArgs e)
        {
            m_inRemove = true;
            try
            {
                if (e.LayoutName.Equals(this.Text))
                {
                    this.Close();                	 
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            m_inRemove = false;
        }

        // 布局重命名之后：如果是重命名当前布局，则在布局窗口上体现出来
        void Layouts_Renamed(object sender, LayoutRenamedEventArgs e)
        {
            try
            {
                if (m_mapLayoutControl.MapLayout.Name.Equals(e.OldName)
                    && !e.OldName.Equals(e.NewName))
                {
                    m_mapLayoutControl.MapLayout.Name = e.NewName;
                    this.Text = e.NewName;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 工作空间关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void Workspace_Closed(object sender, WorkspaceClosedEventArgs args)
        {
            if (m_mapLayoutControl != null)
            {
                m_mapLayoutControl.Dispose();
                m_mapLayoutControl = null;
            }
        }

        /// <summary>
        /// layoutcontrol的MouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LayoutControl_MouseDown(object sender, MouseEventArgs e)
        {
            m_mousemove = false;
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (m_mapLayoutControl.LayoutAction == Action.Select
                        || m_mapLayoutControl.LayoutAction == Action.Select2
                        || m_mapLayoutControl.LayoutAction == Action.Pan)
                    {
                        ShowContextMenu(e);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// layoutcontrol的MouseUp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LayoutControl_MouseUp(object sender, MouseEventArgs e)
        {
            m_middleDownPoint = System.Windows.Forms.Cursor.Position;
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (m_mapLayoutControl.CustomElementType == CustomElementType.Picture)
                    {
                        if (m_isClickLeft)
                        {
                        }
                        else
                        {
                            m_mapLayoutControl.LayoutAction = Action.Select2;
                            m_mapLayoutControl.CustomElementType = CustomElementType.Null;
                            this.MapLayoutControl.TrackMode = SuperMap.UI.TrackMode.Jump;
                        }
                    }
                }
                if (m_mapLayoutControl.LayoutAction == Action.CreateText
                    || m_mapLayoutControl.LayoutAction == Action.CreateArtText)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        m_isClickLeft = true;
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        if (!m_isClickLeft)
                        {
                            ShowContextMenu(e);
                        }
                        m_isClickLeft = false;
                    }
                    else
                    {
                        m_isClickLeft = false;
                    }
                }
                else
                {
                    m_isClickLeft = false;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region TextBox相关事件处理函数
        /// <summary>
        /// TextBox文本改变事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.TextBox txtBox = sender as System.Windows.Forms.TextBox;
                txtBox.Size = txtBox.PreferredSize;//获得文本在需不需要换行改变文本框的大小
                //当txtBox的文本改变时，重绘新的txtBox
                txtBox.Refresh();
            }
            catch
            {
            }
        }

        /// <summary>
        /// TextBox丢失焦点事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void textBox_LostFocus(object sender, EventArgs e)
        {
            System.Windows.Forms.TextBox txtBox = sender as System.Windows.Forms.TextBox;
            try
            {
                /*点击LayoutControl控件显示txtBox，当lost焦点时，确定txtBox的text，向layout添加文本或者对文本进行修改*/
                try
                {
                    if (m_geoText != null)
                    {
                        //对文本进行修改
                        m_geoText[0].Text = txtBox.Text;
                        Geometry tempGeometry = this.MapLayoutControl.MapLayout.Elements.GetGeometry();
                        tempGeometry = m_geoText;
                        this.MapLayoutControl.MapLayout.Elements.SetGeometry(tempGeometry);
                        if (tempGeometry != null)
                        {
                            tempGeometry.Dispose();
                            tempGeometry = null;
                        }
                    }
                    else if (!txtBox.Text.Equals(""))
                    {
                        GeoText geo = new GeoText();
                        geo.AddPart(new TextPart());
                        geo[0].Text = txtBox.Text;
                        //向layout添加文本
                        Point pixel = m_mapLayoutControl.PointToClient(this.PointToScreen(txtBox.Location));
                        Point2D point = this.MapLayoutControl.MapLayout.PixelToLayout(pixel);
                        geo[0].X = point.X;
                        geo[0].Y = point.Y;
                        if (CurrentTextStyle != null)
                        {
                            geo.TextStyle = CurrentTextStyle.Clone();
                        }
                        this.MapLayoutControl.MapLayout.Elements.AddNew(geo);
                        Geometry tempGeometry = this.MapLayoutControl.MapLayout.Elements.GetGeometry();
                        this.MapLayoutControl.MapLayout.Selection.Add(tempGeometry.ID);
                        this.MapLayoutControl.OnElementAdded(new ElementEventArgs(tempGeometry.ID, false));
                        if (tempGeometry != null)
                        {
                            tempGeometry.Dispose();
                            tempGeometry = null;
                        }
                    }
                    this.MapLayoutControl.MapLayout.Refresh();
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
            finally //最后释放txtBox所占用的相关资源
            {
                (Application.ActiveApplication.MainForm as FormBase).IsInputText = false;
                txtBox.LostFocus -= new EventHandler(textBox_LostFocus);
                txtBox.TextChanged -= new EventHandler(textBox_TextChanged);
                txtBox.Visible = false;
                txtBox.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// layoutcontrol的MouseMove
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void LayoutControl_MouseMove(object sender, MouseEventArgs e)
        {
            m_mousemove = true;
        }

        void Datasources_Closing(object sender, DatasourceClosingEventArgs e)
        {
        }

        void Datasources_Opened(object sender, DatasourceOpenedEventArgs e)
        {
            try
            {
                RegistDatasetEvent(e.Datasource.Datasets);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void Datasources_Created(object sender, DatasourceCreatedEventArgs e)
        {
            try
            {
                RegistDatasetEvent(e.Datasource.Datasets);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void Datasets_DeletingAll(object sender, DatasetsDeletingAllEventArgs e)
        {
            try
            {
                this.Datasources_Closing(null,
                    new DatasourceClosingEventArgs(sender as Datasource, false));
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void Datasets_Deleting(object sender, DatasetDeletingEventArgs e)
        {

        }
        #endregion
        #endregion

        #region 辅助函数
        public override bool Save(bool notify, bool newWindow)
        {
            bool bSaveSucceed = false;
            try
            {
                if (m_mapLayoutControl.MapLayout.IsModified)
                {
                    Workspace workspace = m_mapLayoutControl.MapLayout.Workspace;
                    if (workspace != null)
                    {
                        string strDefualtName = CommonToolkit.LayoutWrap.GetAvailableLayoutName(m_mapLayoutControl.MapLayout.Name, newWindow);

                        if (notify)
                        {
                            _FormSaveAsLayout dlg = new _FormSaveAsLayout();
                            dlg.Layouts = workspace.Layouts;
                            dlg.LayoutName = strDefualtName;
                            dlg.IsNewWindow = newWindow;
                            dlg.FormTitle = this.Text;
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.LayoutSave);
                                System.ComponentModel.CancelEventArgs cancelEventArgs = new System.ComponentModel.CancelEventArgs();
                                this.RaiseSavingEvent(cancelEventArgs);
                                if (!cancelEventArgs.Cancel)
                                {
                                    bSaveSucceed = workspace.Layouts.Add(dlg.LayoutName, this.m_mapLayoutControl.MapLayout.ToXML()) >= 0;
                                    if (bSaveSucceed)
                                    {
                                        //将窗口标题和地图的名字改为layoutName
                                        m_mapLayoutControl.MapLayout.Name = dlg.LayoutName;
                                        this.Text = dlg.LayoutName;
                                        m_mapLayoutControl.MapLayout.IsModified = false;
                                    }
                                    this.RaiseSavedEvent();
                                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LayoutSave);
                                }
                                else
                                {
                                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.LayoutSave);
                                }
                            }
                            else
                            {
                                bSaveSucceed = false;
                            }
                        }
                        else
                        {
                            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.LayoutSave);
                            System.ComponentModel.CancelEventArgs cancelEventArgs = new System.ComponentModel.CancelEventArgs();
                            this.RaiseSavingEvent(cancelEventArgs);
                            if (!cancelEventArgs.Cancel)
                            {
                                bSaveSucceed = workspace.Layouts.Add(strDefualtName, this.m_mapLayoutControl.MapLayout.ToXML()) >= 0;
                                this.RaiseSavedEvent();
                                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LayoutSave);
                            }
                            else
                            {
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.LayoutSave);
                            }
                            m_mapLayoutControl.MapLayout.IsModified = !bSaveSucceed;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutSave);
            }
            return bSaveSucceed;
        }

        /// <summary>
        /// 保存当前窗口中的布局
        /// </summary>
        /// <returns>保存成功返回 true, 否则返回 false</returns>
        public override bool Save()
        {
            bool bSaveSucceed = false;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutSave);
                Workspace workspace = m_mapLayoutControl.MapLayout.Workspace;
                if (workspace.Layouts.IndexOf(m_mapLayoutControl.MapLayout.Name) >= 0)  // 如果工作空间中已经有此布局，只要更新布局 xml 即可
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.LayoutSave);
                    System.ComponentModel.CancelEventArgs cancelEventArgs = new System.ComponentModel.CancelEventArgs();
                    this.RaiseSavingEvent(cancelEventArgs);
                    if (!cancelEventArgs.Cancel)
                    {
                        bSaveSucceed = workspace.Layouts.SetLayoutXML(this.m_mapLayoutControl.MapLayout.Name, this.m_mapLayoutControl.MapLayout.ToXML());
                        this.RaiseSavedEvent();
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LayoutSave);
                    }
                    else
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.LayoutSave);
                    }
                    m_mapLayoutControl.MapLayout.IsModified = !bSaveSucceed;
                }
                else //  如果工作空间中无此布局， 则调用另存为
                {
                    bSaveSucceed = this.Save(true, true);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutSave);
            }
            return bSaveSucceed;
        }

        /// <summary>
        /// 将当前布局另存为
        /// </summary>
        /// <returns></returns>
        public override bool SaveAs()
        {
            bool bSaveSucceed = false;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutSave);
                bSaveSucceed = this.Save(true, false);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutSave);
            }
            return bSaveSucceed;
        }

        /// <summary>
        /// 显示相应的右键菜单
        /// </summary>
        /// <param name="e"></param>
        private void ShowContextMenu(MouseEventArgs e)
        {
            try
            {
                Geometry geometry = null;
                _ContextMenu popupContextMenu = null;
                this.m_mapLayoutControl.LayoutAction = this.m_mapLayoutControl.LayoutAction;
                int count = this.m_mapLayoutControl.MapLayout.Selection.Count;
                if (count > 0)
                {
                    this.m_mapLayoutControl.MapLayout.Elements.SeekID(this.m_mapLayoutControl.MapLayout.Selection[0]);
                    geometry = this.m_mapLayoutControl.MapLayout.Elements.GetGeometry();
                }

                bool bShow = true;
                if (geometry == null)
                {
                    popupContextMenu = m_formLayoutContextMenu;
                    bShow = false;
                }
                else if (count > 1)
                {
                    popupContextMenu = m_layoutGeometryContextMenu;
                    for (int i = 1; i < count; i++)
                    {
                        this.m_mapLayoutControl.MapLayout.Elements.SeekID(this.m_mapLayoutControl.MapLayout.Selection[i]);
                        Geometry geometryChild = m_mapLayoutControl.MapLayout.Elements.GetGeometry();
                        if (geometry.Type != geometryChild.Type)
                        {
                            if (geometry.Type == GeometryType.GeoMap ||
                            geometry.Type == GeometryType.GeoLegend ||
                            geometry.Type == GeometryType.GeoMapScale ||
                            geometry.Type == GeometryType.GeoNorthArrow)
                            {
                                popupContextMenu = m_layoutElementsContextMenu;
                                bShow = false;
                                break;
                            }
                            if (geometryChild.Type == GeometryType.GeoMap ||
                                geometryChild.Type == GeometryType.GeoLegend ||
                                geometryChild.Type == GeometryType.GeoMapScale ||
                                geometryChild.Type == GeometryType.GeoNorthArrow)
                            {
                                popupContextMenu = m_layoutElementsContextMenu;
                                bShow = false;
                                break;
                            }
                        }
                    }
                }

                if (bShow)
                {
                    if (geometry.Type == GeometryType.GeoText) // 文本
                    {
                        popupContextMenu = m_layoutTextObjContextMenu;
                    }
                    else if (geometry.Type == GeometryType.GeoMap) // 地图
                    {
                        popupContextMenu = m_layoutMapObjContextMenu;
                    }
                    else if (geometry.Type == GeometryType.GeoLegend) // 图例
                    {
                        popupContextMenu = m_layoutMapLegendObjContextMenu;
                    }
                    else if (geometry.Type == GeometryType.GeoMapScale) // 比例尺
                    {
                        popupContextMenu = m_layoutMapScaleObjContextMenu;
                    }
                    else if (geometry.Type == GeometryType.GeoNorthArrow) // 指北针
                    {
                        popupContextMenu = m_layoutMapNorthArrowObjContextMenu;
                    }
                    else if (geometry.Type == GeometryType.GeoArtText) // 艺术字
                    {
                        popupContextMenu = m_layoutGeoArtTextObjContextMenu;
                    }
                    else if (geometry.Type == GeometryType.GeoPicture) // 图片
                    {
                        popupContextMenu = m_layoutGeopictureContextMenu;
                    }
                    else
                    {
                        popupContextMenu = m_layoutGeometryContextMenu;
                    }
                }

                Point point = PointToScreen(e.Location);
                popupContextMenu.Show(point);

                if (geometry != null)
                {
                    geometry.Dispose();
                    geometry = null;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
    }
}
