/*
 * Provides a dialog for editing the 3D display styles of network analysis instances, one instance
 * type at a time. The left button bar lists the FindPath, TraceSingle and FindCriticalFacilities
 * types. Selecting one lazily clones that type's style from the manager and shows a matching
 * settings panel, which is reused if it was already created. Change events from a panel record the
 * selected type as edited. OK writes back only the edited clones and disposes the rest, while
 * Cancel disposes them all. The Manager must be set before the form loads, or no panels appear.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace.NetworkAnalyst;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维网络样式设置窗体
    /// </summary>
    public partial class _FormNetStyle3DSetting : UIForm
    {
        public _FormNetStyle3DSetting()
        {
            // Designer controls must exist before resources and event handlers are attached to
            // them, so this call comes first.
            InitializeComponent();

            InitializeResources();
            RegisterEvents();

            // The image list is built here but only attached to the button bar in
            // InitializeButtonBar, when the form loads.
            this.InitializeImageList();

            m_listControl = new List<Control>();
            this.m_typeStyles = new Dictionary<Instance3DType, NetStyle3D>();
            this.m_editedTypes = new List<Instance3DType>();
        }

        #region 变量

        /// <summary>
        /// Settings panels already created, reused by GetControl so each panel type is built and
        /// subscribed only once.
        /// </summary>
        List<Control> m_listControl;

        /// <summary>
        /// Working clones of each type's style, keyed by instance type and filled lazily on
        /// selection, so edits never touch the manager's styles until OK.
        /// </summary>
        Dictionary<Instance3DType, NetStyle3D> m_typeStyles;
        /// <summary>
        /// 存放修改后的实例类型
        /// </summary>
        List<Instance3DType> m_editedTypes;
        Instance3DStyleManager m_instanceStyleManager;

        #endregion

        #region 属性

        /// <summary>
        /// 三维矢量网络数据管理器。
        /// </summary>
        internal Instance3DStyleManager Manager
        {
            get
            {
                return m_instanceStyleManager;
            }
            set
            {
                // Assigning a different manager drops the cached clones, so styles cloned from the
                // previous manager are not written to the new one; assigning the same instance
                // keeps them.
                if (m_instanceStyleManager != value)
                {
                    m_instanceStyleManager = value;
                    this.m_typeStyles.Clear();
                }
            }
        }

        #endregion

        #region 私有成员

        private void InitializeImageList()
        {
            System.Windows.Forms.ImageList imageList = new ImageList();
            imageList.ImageSize = new System.Drawing.Size(30, 30);
            imageList.Images.Add(Instance3DType.FindPath.ToString(), NetworkAnalystResources.Image_FindPath);
            imageList.Images.Add(Instance3DType.TraceSingle.ToString(), NetworkAnalystResources.Image_TraceSingle);
            imageList.Images.Add(Instance3DType.FindCriticalFacilities.ToString(), NetworkAnalystResources.Image_Instance3DFindCriticalFacilities);

            this.m_imageList = imageList;
        }

        private void InitializeButtonBar()
        {
            this.m_buttonBarInstance.SmallImageList = this.m_imageList;
            this.m_buttonBarInstance.AddGroup(NetworkAnalystResources.String_TransportationAnalyst);
            this.m_buttonBarInstance.AddGroup(NetworkAnalystResources.String_FacilityAnalyst);

            this.m_buttonBarInstance.LargeImageList = this.m_imageList; //大图片
            this.m_buttonBarInstance.SmallImageList = this.m_imageList;   //小图片
            this.m_buttonBarInstance.SmallImageSize = new System.Drawing.Size(16, 16);
            this.m_buttonBarInstance.LargeImageSize = new System.Drawing.Size(16, 16);

            this.m_buttonBarInstance.AddItem(NetworkAnalystResources.String_TransportationAnalyst, NetworkAnalystResources.String_FindPath, this.m_imageList.Images.IndexOfKey(Instance3DType.FindPath.ToString()), Instance3DType.FindPath, true);
            this.m_buttonBarInstance.AddItem(NetworkAnalystResources.String_FacilityAnalyst, NetworkAnalystResources.String_TraceSingle, this.m_imageList.Images.IndexOfKey(Instance3DType.TraceSingle.ToString()), Instance3DType.TraceSingle, true);
            this.m_buttonBarInstance.AddItem(NetworkAnalystResources.String_FacilityAnalyst, NetworkAnalystResources.String_FindCriticalFacilities, this.m_imageList.Images.IndexOfKey(Instance3DType.FindCriticalFacilities.ToString()), Instance3DType.FindCriticalFacilities, true);
            this.m_buttonBarInstance.SetSelectionMethod = _ButtonBar.ButtonBarSelectionMethod.Radio;
            this.m_buttonBarInstance.DragGroups = false;
            this.m_buttonBarInstance.ButtonBarDragMode = _ButtonBar.DragModeType.ScrollBar;
            this.m_buttonBarInstance.SettingLargeImage();

            this.m_buttonBarInstance.IsLargeIcon = false;
            // Falls back to FindPath when there is no manager or no active net instance; otherwise
            // preselects the active instance's type.
            Instance3DType type = Instance3DType.FindPath;
            if (this.m_instanceStyleManager != null && this.m_instanceStyleManager.NetLayer.ActiveNetInstance != null)
            {
                type = this.m_instanceStyleManager.NetLayer.ActiveNetInstance.InstanceType;
            }
            // Items are selected by their tag, which is the Instance3DType passed to AddItem
            // above.
            this.m_buttonBarInstance.SelectItem(type);
        }

        #endregion

        #region 事件

        void control_NetStyleChanged(object sender, NetStyle3DChangedEventArgs e)
        {
            if (m_panelCurrentInstanceStyle.Controls.Count > 0)
            {
                Control control = m_panelCurrentInstanceStyle.Controls[0];
                // The edited type is taken from the currently selected button, not from the
                // sender. Each type is recorded once however many changes occur.
                Instance3DType type = (Instance3DType)this.m_buttonBarInstance.SelectedItemTag;

                if (!m_editedTypes.Contains(type))
                {
                    m_editedTypes.Add(type);
                }
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {

                if (this.m_instanceStyleManager != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.NetStyle3DSetting);
                    int count = this.m_editedTypes.Count;
                    foreach (var type in this.m_editedTypes)
                    {
                        // Each edited type's clone is handed to the manager. These clones are not
                        // disposed here, unlike the ones below.
                        this.m_instanceStyleManager.SetStyle(type, this.m_typeStyles[type]);
                    }
                    
                    foreach (var type in this.m_typeStyles)
                    {
                        // Clones that were viewed but never changed are disposed because the
                        // manager never received them.
                        if (!this.m_editedTypes.Contains(type.Key))
                        {
                            type.Value.Dispose();
                        }
                    }

                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.NetStyle3DSetting);
                }

                // If an exception occurs before this point, it is only logged and the dialog stays
                // open.
                this.DialogResult = DialogResult.OK;
                this.Close();

            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.NetStyle3DSetting);
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // Every working clone is disposed and the cache cleared, since none was given to the
            // manager. The button's DialogResult of Cancel closes the form.
            foreach (var type in this.m_typeStyles)
            {
                type.Value.Dispose();
            }
            this.m_typeStyles.Clear();
        }

        private void InitializeResources()
        {
            this.Text = NetworkAnalystResources.String_FormNetStyleSetting_Title;
            this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
        }

        private void RegisterEvents()
        {
            this.Load += new EventHandler(_FormNetStyleSetting_Load);
            this.m_buttonBarInstance.ItemSelected += new EventHandler(m_buttonBarInstance_ItemSelected);
            this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
            this.m_buttonCancel.Click += new EventHandler(m_buttonCancel_Click);
        }
        void _FormNetStyleSetting_Load(object sender, EventArgs e)
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.NetStyle3DSetting);
            InitializeButtonBar();
        }

        void m_buttonBarInstance_ItemSelected(object sender, EventArgs e)
        {
            // With no selected item or no manager, the panel is simply emptied.
            if (!string.IsNullOrEmpty(this.m_buttonBarInstance.SelectedItemName) && this.m_instanceStyleManager != null)
            {
                Instance3DType instanceType = (Instance3DType)this.m_buttonBarInstance.SelectedItemTag;
                NetStyle3D style = null;
                ControlNetStyle3DSettingBase settingPanel = null;
                bool isExist = false;
                if (!this.m_typeStyles.ContainsKey(instanceType))
                {
                    // The first visit to a type clones the manager's style; later visits reuse the
                    // same clone, so edits survive switching between types.
                    style = this.m_instanceStyleManager.GetStyle(instanceType).Clone();
                    m_typeStyles.Add(instanceType,style);
                }
                else
                {
                    style = this.m_typeStyles[instanceType];
                }

                if (m_panelCurrentInstanceStyle.Controls.Count > 0)
                {
                    Control control = m_panelCurrentInstanceStyle.Controls[0];
                    Type type = control.GetType();
                    // Exact type comparison. If the panel already shows this type's control, it is
                    // kept and only its style is reassigned.
                    if (type.Equals(this.GetControlType(instanceType)))
                    {
                        isExist = true;
                        settingPanel = control as ControlNetStyle3DSettingBase;
                    }
                }

                if(!isExist)
                {
                    // The panel is emptied before reusing a cached control or building a new one,
                    // so it never holds more than one settings control.
                    m_panelCurrentInstanceStyle.Controls.Clear();
                    settingPanel = this.GetControl(instanceType) as ControlNetStyle3DSettingBase;
                }

                if (settingPanel == null)
                {
                    Type type = GetControlType(instanceType);
                    try
                    {
                        if (type != null)
                        {
                            // Only a public parameterless constructor is used. If none exists, or
                            // the type is unmapped, the panel stays empty.
                            System.Reflection.ConstructorInfo info = type.GetConstructor(new Type[] { });
                            if (info != null)
                            {
                                settingPanel = info.Invoke(new object[] { }) as ControlNetStyle3DSettingBase;
                                settingPanel.Dock = DockStyle.Top;

                                settingPanel.Style = style;
                                // The handler is attached only when the panel is first created.
                                // Cached panels keep that one subscription, so events are not
                                // doubled.
                                settingPanel.NetStyleChanged += new NetStyle3DChangedEventHandler(control_NetStyleChanged);
                                m_listControl.Add(settingPanel);
                                m_panelCurrentInstanceStyle.Controls.Add(settingPanel);
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                    }

                }
                else
                {
                    if (!isExist)
                    {
                        // A cached panel taken from m_listControl gets the current clone and is
                        // put back into the empty panel.
                        settingPanel.Style = style;
                        m_panelCurrentInstanceStyle.Controls.Add(settingPanel);
                    }
                    else
                    {
                        settingPanel.Style = style;
                    }
                }
                
            }
            else
            {
                this.m_panelCurrentInstanceStyle.Controls.Clear();
            }
        }

        private Control GetControl(Instance3DType instanceType)
        {
            Control control = null;
            Type controlType = GetControlType(instanceType);
            if (controlType != null)
            {
                // Linear search over created panels, returning the first whose runtime type equals
                // the mapped type. The result is null when nothing was created yet or the type is
                // unmapped.
                foreach (var item in this.m_listControl)
                {
                    if (item.GetType().Equals(controlType))
                    {
                        control = item;
                        break;
                    }
                }
            }

            return control;
        }

        private Type GetControlType(Instance3DType instanceType)
        {
            Type result = null;
            // Only the three types shown in the button bar map to a panel type. Any other type
            // yields null.
            switch (instanceType)
            {
                case Instance3DType.FindPath:
                    result = typeof(ControlNetStyle3DSettingFindPath);
                    break;
                case Instance3DType.TraceSingle:
                    result = typeof(ControlNetStyle3DSettingTraceSingle);
                    break;
                case Instance3DType.FindCriticalFacilities:
                    result = typeof(ControlNetStyle3DSettingFindCriticalFacilities);
                    break;
            }

            return result;
        }

        #endregion
    }
}
