/*
 * Backstage tab that lists recent files by group. Build creates the inner BackstageTabControl
 * once, guarded by m_buildFinished, and then calls UpdateRecentFileBackstageTab. That method
 * clears and refills it: for each configured group it stacks a group header and then one item per
 * recent file from the matching group of the main form's recent file manager, each control placed
 * below the last by accumulated height. The TabPage setter nests the given control inside the base
 * tab page rather than replacing it. That is why the update can later find it by the name
 * "backstageTabControl".
 */
using System;
using System.Drawing;
using System.Xml;
using Janus.Windows.Common;
using Janus.Windows.Ribbon;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _BackstageTabRecentFiles : BackstageTab, IBackstageTabRecentFile
    {
        private XMLBackstageButtonDropdown m_xmlRibbonCommand;
        /// <summary>
        /// Set once Build has created the inner tab control, so later Build calls do nothing. Later
        /// refreshes go through UpdateRecentFileBackstageTab.
        /// </summary>
        private bool m_buildFinished = false;
        /// <summary>
        /// Group definitions that drive the layout. Each group's Text is the key into the recent
        /// file manager and also decides the item type.
        /// </summary>
        private XMLRecentFileGroupCollection m_groups;

        private IRibbonTip m_tip;
        public IRibbonTip Tip
        {
            get
            {
                return this.m_tip;
            }
            set
            {
                this.m_tip = value;
            }
        }

        public _BackstageTabRecentFiles(XMLRecentFileGroupCollection groups)
        {
            m_groups = groups;

            // The tab passes itself as the image list provider for super tips. The explicit cast
            // requires that the object implement IImageListProvider at runtime.
            this.SuperTipSettings.ImageListProvider = (IImageListProvider)this;
            this.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_RecentFile;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// 创建选项卡控件动态菜单。
        /// </summary>
        public void Build()
        {
            // Only the first call builds; repeated calls leave the existing content alone.
            if (!this.m_buildFinished)
            {
                BackstageTabControl tabPage = new BackstageTabControl();
                // 
                // backstageTabControl
                // 
                tabPage.Location = new System.Drawing.Point(0, 0);
                tabPage.Name = "backstageTabControl";
                tabPage.Size = new System.Drawing.Size(244, 200);
                tabPage.Dock = System.Windows.Forms.DockStyle.Fill;
                tabPage.TabIndex = 0;
                // Goes through the TabPage setter, which docks tabPage and adds it inside the base
                // tab page. This must happen before the update, which finds the control by this
                // Name.
                this.TabPage = tabPage;
                UpdateRecentFileBackstageTab();
                this.m_buildFinished = true;
            }
        }

        /// <summary>
        /// 更新文件打开页.
        /// </summary>
        public void UpdateRecentFileBackstageTab()
        {
            try
            {
                // Before Build no child has this name, so the cast gives null; the exception on
                // the next line is then caught and logged.
                BackstageTabControl backstageTabControl = this.TabPage.Controls["backstageTabControl"] as BackstageTabControl;
                // Clearing first makes each call a full rebuild, so it can be run again whenever
                // the recent lists change.
                backstageTabControl.Controls.Clear();
                // Running y offset. For example, a 30-pixel group header followed by two 40-pixel
                // items puts the items at 30 and 70 and the next group at 110.
                int startY = 0;
                FormBase mainForm = Application.ActiveApplication.MainForm as FormBase;
                _RecentFileManager recentFileManager = mainForm.RecentFileManager as _RecentFileManager;
                foreach (XMLRecentFileGroup group in m_groups)
                {
                    UI._BackstageTabGroup control = new UI._BackstageTabGroup(group.Text);
                    control.Location = new System.Drawing.Point(0, startY);
                    backstageTabControl.Controls.Add(control);
                    startY += control.Height;

                    _RecentFileGroup recentGroup = null;
                    try
                    {
                        // Lookup failures are swallowed, so a group with no matching recent group
                        // still shows its header, just with no items.
                        recentGroup = recentFileManager[group.Text] as _RecentFileGroup;
                    }
                    catch
                    {
                    }

                    if (recentGroup != null)
                    {
                        foreach (string recentFileName in recentGroup.RecentFiles)
                        {
                            // 创建子节点.
                            XmlNode node = _RecentFileGroup.CreateRecentFileNode(new XmlDocument(), recentFileName);
                            // The button is initialised from a fresh XML node built for the path.
                            // Its Tooltip is what the item's two text lines are derived from.
                            XMLRibbonButton xmlRibbonCommand = new XMLRibbonButton(group.Parent);

                            xmlRibbonCommand.Initialize(node as XmlElement);
                            xmlRibbonCommand.IsDesigning = group.IsDesigning;

                            // Items default to the datasource type. Only the group whose Text
                            // equals the recent-workspace resource string gets workspace items.
                            UI._BackstageTabItem.ItemType itemType = UI._BackstageTabItem.ItemType.Datasource;
                            if (group.Text.Equals(SuperMap.Desktop.Properties.CoreResources.String_RecentWorkspace))
                            {
                                itemType = UI._BackstageTabItem.ItemType.Workspace;
                            }

                            UI._BackstageTabItem backstageTabItem = new UI._BackstageTabItem(mainForm.Ribbon, xmlRibbonCommand, itemType);
                            backstageTabItem.Group = recentGroup;
                            backstageTabItem.Location = new System.Drawing.Point(0, startY);
                            // First line is the file name and second line the recent-file path,
                            // both taken from the button Tooltip.
                            backstageTabItem.TextArray = new string[] { CommonToolkit.FilePathConverterWrap.GetFileName(xmlRibbonCommand.Tooltip), CommonToolkit.FilePathConverterWrap.GetRecentFilePath(xmlRibbonCommand.Tooltip) };
                            backstageTabControl.Controls.Add(backstageTabItem);
                            startY += backstageTabItem.Height;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace goes to the application output, at exception level. The tab
                // keeps whatever controls were added before the failure.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 属性
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        /// <summary>
        /// Index, CtrlAction and CustomProperty all read and write the backing ribbon command
        /// rather than the tab.
        /// </summary>
        public int Index
        {
            get
            {
                return m_xmlRibbonCommand.Index;
            }
            set
            {
                m_xmlRibbonCommand.Index = value;
            }
        }

        /// <summary>
        /// ID is stored as the tab's Key.
        /// </summary>
        public string ID
        {
            get
            {
                return this.Key;
            }
            set
            {
                this.Key = value;
            }
        }

        public ICtrlAction CtrlAction
        {
            get
            {
                return m_xmlRibbonCommand.CtrlAction;
            }
            set
            {
                m_xmlRibbonCommand.CtrlAction = value;
            }
        }

        public string CustomProperty
        {
            get
            {
                return m_xmlRibbonCommand.CustomProperty;
            }
            set
            {
                m_xmlRibbonCommand.CustomProperty = value;
            }
        }

        public Rectangle DesktopBounds
        {
            // The tab reports no desktop bounds of its own.
            get { return Rectangle.Empty; }
        }

        private IBaseItem m_container;
        public IBaseItem RibbonContainer
        {
            get
            {
                return m_container;
            }
            // Only code in the same assembly can set the container.
            internal set
            {
                m_container = value;
            }
        }

        public event EventHandler CtrlActionRun;

        /// <summary>
        /// Raises CtrlActionRun with the given sender when at least one handler is attached.
        /// </summary>
        protected virtual void OnCtrlActionRun(object sender, EventArgs e)
        {
            if (CtrlActionRun != null)
            {
                CtrlActionRun(sender, e);
            }
        }
        /// <summary>
        /// The setter does not replace the base tab page. It docks the given control to fill and
        /// adds it as a child, so each assignment adds another child.
        /// </summary>
        public new System.Windows.Forms.Control TabPage
        {
            get
            {
                return base.TabPage;
            }
            set
            {
                value.Dock = System.Windows.Forms.DockStyle.Fill;
                base.TabPage.Controls.Add(value);
            }
        }

        /// <summary>
        /// 获取或者设置选项卡的文本。
        /// </summary>
        string IBackstageTab.Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
        /// <summary>
        /// 获取或者设置选项卡是否可见。
        /// </summary>
        bool IBaseItem.Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }
        /// <summary>
        /// Both explicit Text implementations map to the same base Text, so IBackstageTab and
        /// IBaseItem callers see one value.
        /// </summary>
        string IBaseItem.Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
        #endregion
    }
}
