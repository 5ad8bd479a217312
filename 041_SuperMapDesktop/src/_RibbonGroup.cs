/*
 * Wraps a Janus ribbon group as the desktop's IRibbonGroup. It is built either from a parsed
 * XMLRibbonGroup through the internal constructor or from a raw XmlElement through FromXml. The
 * XML-configuration path copies key, label, visibility and image from the configuration, and turns
 * each configured command into a wrapper through BuildCommand. Both paths hook the dialog-launcher
 * button, so a click runs the configured CtrlAction and then raises CtrlActionRun. CustomProperty
 * and CtrlAction go through m_xmlRibbonGroup, and do nothing or return null when it is absent, as
 * it is for FromXml groups.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Janus.Windows.Ribbon;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Ribbon的分组
    /// </summary>
    internal class _RibbonGroup : RibbonGroup, IRibbonGroup, IBaseItem, IChangeItemByXml
    {
        /// <summary>
        /// The order value is set through Index; for a FromXml group it comes from the index
        /// attribute.
        /// </summary>
        int m_index;
        /// <summary>
        /// The configuration this group was built from. It is null for groups created by FromXml.
        /// </summary>
        XMLRibbonGroup m_xmlRibbonGroup;
        IRibbonTip m_tip;
        /// <summary>
        /// The group's own enabled flag behind IBaseItem.Enabled. It is not pushed to the base
        /// group and only gates the dialog-launcher action.
        /// </summary>
        bool m_enable;
        /// <summary>
        /// The owning tab passed to the XML constructor. It is null for FromXml groups unless it is
        /// set through RibbonContainer.
        /// </summary>
        IBaseItem m_container;

        #region 属性
        /// <summary>
        /// This hides the base ID and maps it onto the Janus Key, which FromXml and
        /// RefreshProperties also set.
        /// </summary>
        public new string ID
        {
            get { return this.Key; }
            set { this.Key = value; }
        }

        public int Index
        {
            get { return m_index; }
            set { m_index = value; }
        }

        public IRibbonTip Tip
        {
            get { return m_tip; }
            set { m_tip = value; }
        }

        public string CustomProperty
        {
            // Goes through m_xmlRibbonGroup, which is null for a group built by FromXml; there the
            // getter returns null and the setter drops the value.
            get { return m_xmlRibbonGroup != null ? m_xmlRibbonGroup.CustomProperty : null; }
            set { if (m_xmlRibbonGroup != null) { m_xmlRibbonGroup.CustomProperty = value; } }
        }

        public ICtrlAction CtrlAction 
        {
            get
            {
                ICtrlAction ctrlAction = null;
                // Returns null when there is no XML configuration or no dialog launcher, and the
                // setter is ignored in those same cases.
                if (m_xmlRibbonGroup != null && m_xmlRibbonGroup.DialogBoxLauncher != null)
                {
                    ctrlAction = m_xmlRibbonGroup.DialogBoxLauncher.CtrlAction;
                }
                return ctrlAction;
            }
            set
            {
                if (m_xmlRibbonGroup != null && m_xmlRibbonGroup.DialogBoxLauncher != null)
                {
                    m_xmlRibbonGroup.DialogBoxLauncher.CtrlAction = value;
                }
            }
        }
        bool IBaseItem.Enabled
        {
            get
            {
                return m_enable;
            }
            set
            {
                m_enable = value;
            }
        }

        bool IBaseItem.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        public Rectangle DesktopBounds
        {
            get
            {
                // The result stays empty until the group sits in a ribbon. Otherwise the group's
                // top-left corner is converted from ribbon client coordinates to screen
                // coordinates and paired with the group's size.
                Rectangle desktopBounds = Rectangle.Empty;
                if (this.Ribbon != null)
                {
                    // 这样获得的宽和高不包含边框
                    Rectangle bounds = this.Bounds;
                    Point p = this.Ribbon.PointToScreen(new Point(bounds.X, bounds.Y));
                    desktopBounds = new Rectangle(p.X, p.Y, bounds.Width, bounds.Height);
                }
                return desktopBounds;
            }
        }

        public IBaseItem RibbonContainer
        {
            get
            {
                return m_container;
            }
            internal set
            {
                m_container = value;
            }
        }

        public bool DialogBoxLauncherVisible
        {
            get
            {
                return this.DialogButtonVisible;
            }
            set
            {
                this.DialogButtonVisible = value;
            }
        }

        /// <summary>
        /// 子项集合属性
        /// </summary>
        public IBaseItem[] Items
        {
            get
            {
                List<IBaseItem> items = new List<IBaseItem>();
                // Each command is cast with as, so a command that does not implement IBaseItem
                // shows up as a null entry instead of being skipped.
                foreach (CommandBase item in this.Commands)
                {
                    items.Add(item as IBaseItem);
                }
                return items.ToArray();
            }
        }
        #endregion

        #region 构造
        /// <summary>
        /// Used only by FromXml. It sets defaults and hooks the dialog button, but leaves
        /// m_xmlRibbonGroup and m_container null.
        /// </summary>
        private _RibbonGroup()
        {
            this.DialogBoxLauncherVisible = false;
            m_enable = true;
            this.CenterItems = true;
            this.DialogButtonClick += new EventHandler(RibbonGroup_DialogButtonClick);
        }
        #endregion

        /// <summary>
        /// This constructor does not chain to the private one, so Initialize must set the same
        /// defaults and hook the dialog button itself.
        /// </summary>
        internal _RibbonGroup(XMLRibbonGroup xmlRibbonGroup, IRibbonTab container)
        {
            m_xmlRibbonGroup = xmlRibbonGroup;
            m_container = container;
            Initialize();
        }

        /// <summary>
        /// 初始化 
        /// </summary>
        private void Initialize()
        {
            #region 分组跳转
            // The launcher button is shown only when the XML defines one. Its action is built
            // against this group and the form associated with the group's tab.
            if (m_xmlRibbonGroup.DialogBoxLauncher != null)
            {
                this.DialogBoxLauncherVisible = true;
                m_xmlRibbonGroup.DialogBoxLauncher.BuildCtrlAction(this, m_xmlRibbonGroup.Tab.AssociatedForm);
            }
            else
            {
                this.DialogBoxLauncherVisible = false;
            }
            #endregion

            m_enable = true;
            this.CenterItems = true;

            #region 目的：将xml中配置的文本赋予Ribbon的归并显示和小图标列表的文本项，以避免类似的列表项或菜单项的文本不同（重点：如三维分析列表项和文本不同）
            this.Text = m_xmlRibbonGroup.Label;
            #endregion

            this.Key = m_xmlRibbonGroup.Key;
            this.Visible = m_xmlRibbonGroup.Visible;
            // LoadImage runs before the XML object's Image is read.
            m_xmlRibbonGroup.LoadImage();
            this.Image = m_xmlRibbonGroup.Image;

            CommandBase cmd = null;
            // Commands are added in XML order. Types that BuildCommand does not handle come back
            // null and are left out.
            foreach (XMLRibbonCommand item in m_xmlRibbonGroup.Items)
            {
                cmd = BuildCommand(item, this);
                if (cmd != null)
                {
                    this.Commands.Add(cmd);
                }
            }
            this.DialogButtonClick += new EventHandler(RibbonGroup_DialogButtonClick);
        }

        /// <summary>
        /// 清理资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The group disposes its own image and its supertip image before the base dispose.
            if (this.Image != null)
            {
                this.Image.Dispose();
                this.Image = null;
            }
            if (this.SuperTipSettings != null && this.SuperTipSettings.Image != null)
            {
                this.SuperTipSettings.Image.Dispose();
                this.SuperTipSettings.Image = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 根据XML配置构建子项
        /// </summary>
        /// <param name="xmlRibbonCommand"></param>
        /// <param name="container"></param>
        /// <returns></returns>
        public static CommandBase BuildCommand(XMLRibbonCommand xmlRibbonCommand, IBaseItem container)
        {
            CommandBase command = null;
            // Each command type maps to its wrapper class, with the XML object cast down by as.
            // Group, RibbonTab and any unknown type return null, so callers must check for null.
            switch (xmlRibbonCommand.CommandType)
            {
                case XMLCommandType.Button:
                    command = new _Button(xmlRibbonCommand as XMLRibbonButton, container);
                    break;
                case XMLCommandType.Box:
                    command = new _BoxItem(xmlRibbonCommand as XMLRibbonBox, container);
                    break;
                case XMLCommandType.ButtonDropdown:
                    command = new _ButtonDropdown(xmlRibbonCommand as XMLRibbonButtonDropdown, container);
                    break;
                case XMLCommandType.CheckBox:
                    command = new _CheckBox(xmlRibbonCommand as XMLRibbonCheckBox, container);
                    break;
                case XMLCommandType.ColorButton:
                    command = new _ColorButton(xmlRibbonCommand as XMLRibbonColorButton, container);
                    break;
                case XMLCommandType.ComboBox:
                    command = new _ComboBox(xmlRibbonCommand as XMLRibbonComboBox, container);
                    break;
                case XMLCommandType.Gallery:
                    command = new _Gallery(xmlRibbonCommand as XMLRibbonGallery, container);
                    break;
                case XMLCommandType.GalleryItem:
                    command = new _GalleryItem(xmlRibbonCommand as XMLRibbonGalleryItem, container);
                    break;
                case XMLCommandType.IntegerUpDown:
                    command = new _IntegerUpDown(xmlRibbonCommand as XMLRibbonIntegerUpDown, container);
                    break;
                case XMLCommandType.Label:
                    command = new _Label(xmlRibbonCommand as XMLRibbonLabel, container);
                    break;
                case XMLCommandType.Separator:
                    command = new _Separator(xmlRibbonCommand as XMLRibbonSeparator, container);
                    break;
                case XMLCommandType.TextBox:
                    command = new _TextBox(xmlRibbonCommand as XMLRibbonTextBox, container);
                    break;
                case XMLCommandType.Group:
                    break;
                case XMLCommandType.RibbonTab:
                    break;
                default:
                    break;
            }
            return command;
        }

        #region IRibbonGroup 从XML结构中读取
        internal static _RibbonGroup FromXml(XmlElement groupNode)
        {
            _RibbonGroup ribbonGroup = null;
            try
            {
                // The group is created before any attribute is read. If a later step throws, the
                // stack trace is logged and the partly filled group is still returned.
                ribbonGroup = new _RibbonGroup();

                // GetAttribute returns an empty string for a missing attribute, so a missing id or
                // label gives an empty Key or Text.
                string id = groupNode.GetAttribute("id");
                string label = groupNode.GetAttribute("label");
                string imageKey = groupNode.GetAttribute("image");
                ribbonGroup.Key = id;
                ribbonGroup.Text = label;
                ribbonGroup.Image = CommonToolkit.RibbonWrap.GetBitmap(imageKey);
                string strIndex = groupNode.GetAttribute("index");
                int index = CommonToolkit.RibbonWrap.ConvertStringToInt(strIndex);
                ribbonGroup.Index = index;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return ribbonGroup;
        }
        #endregion
        
        private void RibbonGroup_DialogButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The action runs only when one is configured and IBaseItem.Enabled is true.
                // CtrlActionRun is raised after the action returns, and not at all if it throws.
                if (this.CtrlAction != null && m_enable)
                {
                    this.CtrlAction.Run();

                    if (m_ctrlActionRun != null)
                    {
                        m_ctrlActionRun(this, new EventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The backing delegate for CtrlActionRun, invoked from RibbonGroup_DialogButtonClick.
        /// </summary>
        private EventHandler m_ctrlActionRun;
        /// <summary>
        /// 组按钮运行Action的命令
        /// </summary>
        public event EventHandler CtrlActionRun
        {
            add 
            {
                m_ctrlActionRun += value;
            }
            remove
            {
                m_ctrlActionRun -= value; 
            }
        }

        #region IChangeItemByXml 成员

        void IChangeItemByXml.Remove()
        {
            try
            {
                // Tag is expected to hold the owning Janus RibbonTab. If it does not, the null
                // dereference is caught and logged, and the group stays where it is.
                RibbonGroupCollection groups = (this.Tag as RibbonTab).Groups;
                groups.Remove(this);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion


        #region IChangeItemByXml 成员


        public XMLCommandBase XMLElements
        {
            get { return m_xmlRibbonGroup; }
        }

        public void RefreshProperties()
        {
            try
            {
                // Each property is written only when it differs from the XML value.
                // m_xmlRibbonGroup is read directly here, so for a group without one the exception
                // is caught and logged.
                if (this.Key != m_xmlRibbonGroup.Key)
                {
                    this.Key = m_xmlRibbonGroup.Key;
                }

                if (this.Text != m_xmlRibbonGroup.Label)
                {
                    this.Text = m_xmlRibbonGroup.Label;
                }

                if (this.Visible != m_xmlRibbonGroup.Visible)
                {
                    this.Visible = m_xmlRibbonGroup.Visible;
                }

                // The image is loaded only when an image file is configured and the XML object has
                // no image yet. An image that is already loaded is left as it is.
                if (!string.IsNullOrEmpty(m_xmlRibbonGroup.ImageFile) && m_xmlRibbonGroup.Image == null)
                {
                    m_xmlRibbonGroup.LoadImage();
                    this.Image = m_xmlRibbonGroup.Image;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region IBaseItem 成员
        /// <summary>
        /// These explicit interface members forward to the base Text.
        /// </summary>
        string IBaseItem.Text
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }
        #endregion

    }
}
