/*
 * Adapts a Janus ribbon GalleryItem to the desktop's button interfaces. FromXml builds an item
 * from the attributes of a ribbon XML element, including its tooltip header and text. A click runs
 * the bound CtrlAction, and only if Run returns normally does it raise CtrlActionRun. Any
 * exception is logged to the application output as a stack trace. Changing Visible follows the Tag
 * chain (group, then gallery) to put the item back into the gallery's items or take it out.
 */
using System;
using System.Collections.Generic;
using Janus.Windows.Ribbon;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace SuperMap.Desktop
{
    using System;
    using System.Drawing;
    using Janus.Windows.Ribbon;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// 主框架界面上具有封装特征的按钮库组件类。
    /// </summary>
    internal class _ButtonGallery : GalleryItem, IButtonGallery, IButton, IBaseItem, IChangeItemByXml
    {
        private ICtrlAction m_ctrlAction;
        private string m_customProperty;

        private int m_index;
        private IBaseItem m_container;
        private IRibbonTip m_tip;

        internal _ButtonGallery()
        {
            // The tip wrapper is built over the item's own SuperTipSettings, so changes made
            // through either one affect the same settings object.
            this.Click += new CommandEventHandler(baseItem_Click);

            this.Tip = new _RibbonTip(this.SuperTipSettings);
        }

        public CheckState CheckState
        {
            get
            {
                // The getter only ever returns Checked or Unchecked. Setting Indeterminate clears
                // Checked.
                CheckState state = CheckState.Checked;

                if (this.Checked)
                {
                    state = CheckState.Checked;
                }
                else
                {
                    state = CheckState.Unchecked;
                }

                return state;
            }
            set
            {
                if (value == CheckState.Checked)
                {
                    this.Checked = true;
                }
                else
                {
                    this.Checked = false;
                }
            }
        }

        /// <summary>
        /// 具有封装特征的按钮库组件绑定的 CtrlAction。
        /// </summary>
        public ICtrlAction CtrlAction
        {
            get
            {
                return m_ctrlAction;
            }
            set
            {
                m_ctrlAction = value;
            }
        }

        /// <summary>
        /// 根据子项的索引获取子项。
        /// </summary>
        /// <param name="index">按钮库组中项的索引。</param>
        /// <returns>获取的按钮库组子项。</returns>
        public IBaseItem this[int index]
        {
            get
            {
                // Returns null for every index; this item has no sub-items.
                return null;
            }
        }

        /// <summary>
        /// 用于存储自定义属性名称及值。
        /// </summary>
        public string CustomProperty
        {
            get
            {
                return m_customProperty;
            }
            set
            {
                m_customProperty = value;
            }
        }

        /// <summary>
        /// 获取或设置子项的索引。
        /// </summary>
        public int Index
        {
            get
            {
                return m_index;
            }
            set
            {
                m_index = value;
            }
        }

        /// <summary>
        /// 按钮库标识。
        /// </summary>
        public string ID
        {
            get
            {
                // ID is the same value as the Janus Key, so setting either one changes both.
                return this.Key;
            }
            set
            {
                this.Key = value;
            }
        }

        /// <summary>
        /// 获取或者设置可视状态。
        /// </summary>
        public bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                // The base visibility is set first. The gallery is updated only when Tag is a
                // _ButtonGalleryGroup whose own Tag is a _Gallery; for any other Tag only the base
                // flag changes.
                base.Visible = value;

                if (this.Tag is _ButtonGalleryGroup && (this.Tag as _ButtonGalleryGroup).Tag is _Gallery)
                {
                    _ButtonGalleryGroup group = this.Tag as _ButtonGalleryGroup;
                    _Gallery gallery = (this.Tag as _ButtonGalleryGroup).Tag as _Gallery;

                    if (this.Visible)
                    {
                        // The Contains check keeps a repeated Visible = true from adding the item
                        // twice.
                        if (!gallery.GalleryItems.Contains(this))
                        {
                            gallery.AddGalleryItem(this, group);
                        }
                    }
                    else
                    {
                        (this as IChangeItemByXml).Remove();
                    }
                }
            }
        }

        /// <summary>
        /// 具有封装特征的按钮库所在的容器。
        /// </summary>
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

        /// <summary>
        /// 获取或者设置大小。
        /// </summary>
        public SizeStyle SizeStyle
        {
            get
            {
                // Always Middle; assignments are ignored.
                return SizeStyle.Middle;
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// 获取或者设置显示样式。
        /// </summary>
        public DisplayStyle DisplayStyle
        {
            get
            {
                // The two enums are cast by numeric value, so their members must line up.
                return (DisplayStyle)this.Style;
            }
            set
            {
                this.Style = (Janus.Windows.Ribbon.CommandStyle)value;
            }
        }

        /// <summary>
        /// 悬浮提示。
        /// </summary>
        public IRibbonTip Tip
        {
            get
            {
                return m_tip;
            }
            set
            {
                m_tip = value;
            }
        }

        /// <summary>
        /// Private backing delegate behind the public CtrlActionRun accessors; baseItem_Click
        /// invokes it.
        /// </summary>
        private event EventHandler m_ctrlActionRun;

        /// <summary>
        /// 表示 CtrlAction 的 Run 方法被成功执行时引发的事件。
        /// </summary>
        public event EventHandler CtrlActionRun
        {
            add { m_ctrlActionRun += value; }
            remove { m_ctrlActionRun -= value; }
        }

        private void baseItem_Click(object sender, EventArgs e)
        {
            try
            {
                // With no CtrlAction bound, a click does nothing and raises no event.
                if (this.CtrlAction != null)
                {
                    this.CtrlAction.Run();
                    if (m_ctrlActionRun != null)
                    {
                        m_ctrlActionRun(this, new EventArgs());
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions from Run or from CtrlActionRun handlers end up here. Only the stack
                // trace is logged, not the message.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取或者设置子按钮库组的图片。
        /// </summary>
        public Bitmap Image
        {
            get
            {
                // Image and LargeImage share base.Image, so setting one replaces the other. Either
                // getter returns null if the stored image is not a Bitmap.
                return base.Image as Bitmap;
            }
            set
            {
                base.Image = value;
            }
        }

        /// <summary>
        /// 获取或者设置子按钮库组的图片。
        /// </summary>
        public Bitmap LargeImage
        {
            get
            {
                return base.Image as Bitmap;
            }
            set
            {
                base.Image = value;
            }
        }

        /// <summary>
        /// 获取按钮库组件在桌面的位置。
        /// </summary>
        public Rectangle DesktopBounds
        {
            get
            {
                Rectangle _rect = Rectangle.Empty;

                if (this.Ribbon != null)
                {
                    Rectangle rect = this.Bounds;
                    // Bounds are relative to the ribbon and are converted to screen coordinates.
                    // For example, bounds (10,20,32,32) on a ribbon whose origin is at screen
                    // (100,200) give (110,220,32,32). With no ribbon the result is
                    // Rectangle.Empty.
                    Point p = this.Ribbon.PointToScreen(new Point(rect.X, rect.Y));
                    _rect = new Rectangle(p.X, p.Y, rect.Width, rect.Height);
                }

                return _rect;
            }
        }

        internal static _ButtonGallery FromXml(XmlElement itemNode)
        {
            _ButtonGallery item = null;

            try
            {
                // GetAttribute returns an empty string for a missing attribute, so a missing
                // visible counts as visible. The test ignores case, so "False" also hides the
                // item. A hidden item gives null.
                if (!itemNode.GetAttribute("visible").ToLower().Equals("false"))//当前结点可视
                {
                    item = new _ButtonGallery();

                    item.Index = UI.CommonToolkit.ConvertStringToInt(itemNode.GetAttribute("index"));

                    item.ID = itemNode.GetAttribute("id");
                    item.Text = itemNode.GetAttribute("label");
                    // This branch is reached only when visible is not "false", so here the item
                    // always becomes visible and checked. Tag is not set yet, so no gallery is
                    // touched.
                    item.Visible = !("false".Equals(itemNode.GetAttribute("visible").ToLower()));

                    if (itemNode.GetAttribute("visible").ToLower().Equals("false"))
                    {
                        item.CheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        item.CheckState = CheckState.Checked;
                    }

                    // Only "text" and "image", in any case, pick a specific style. Anything else,
                    // including a missing attribute, gives TextImage.
                    switch (itemNode.GetAttribute("style").ToLower())
                    {
                        case "text":
                            item.Style = CommandStyle.Text;
                            break;
                        case "image":
                            item.Style = CommandStyle.Image;
                            break;
                        default:
                            item.Style = CommandStyle.TextImage;
                            break;
                    }

                    item.Image = UI.CommonToolkit.ImageWrap.GetBitmapFromPath(itemNode.GetAttribute("image"));

                    SetScreenTip(item, itemNode);

                    item.CustomProperty = itemNode.GetAttribute("customProperty");
                }
            }
            catch (Exception ex)
            {
                // Any exception during building is logged, and the method returns the item as it
                // was when the error happened, or null if it was not yet created.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return item;
        }

        private static void SetScreenTip(_ButtonGallery command, XmlElement itemNode)
        {
            string screenTipText = itemNode.GetAttribute("screenTip");

            // When there is a shortcut, the header becomes the cleaned label wrapped with the
            // shortcut between the start and end resource strings. Without a shortcut, the header
            // is the cleaned label only when there is tip text; otherwise the header is not set.
            string keystring = _RibbonLoad.GetkeysString(itemNode.GetAttribute("shortcutKey"));

            if (!keystring.Equals(""))
            {
                string headerText = global::SuperMap.Desktop.UI.CommonToolkit.UndefinedWrap.RemoveTipHeaderPuncta(itemNode.GetAttribute("label"));

                command.SuperTipSettings.HeaderText = headerText + Properties.CoreResources.String_ShortCutString_Start + keystring + Properties.CoreResources.String_ShortCutString_End;
            }
            else if (!screenTipText.Equals(""))
            {
                command.SuperTipSettings.HeaderText = global::SuperMap.Desktop.UI.CommonToolkit.UndefinedWrap.RemoveTipHeaderPuncta(itemNode.GetAttribute("label"));
            }

            if (!screenTipText.Equals(""))
            {
                // Turns the two-character sequences backslash-r and backslash-n from the XML into
                // real carriage returns and line feeds. For example, "A\nB" written literally in
                // the attribute shows as two lines.
                screenTipText = screenTipText.Replace("\\r", "\r");
                screenTipText = screenTipText.Replace("\\n", "\n");
                command.SuperTipSettings.Text = screenTipText;
                // The tip image is loaded only when there is tip text.
                command.SuperTipSettings.Image = UI.CommonToolkit.ImageWrap.GetBitmapFromPath(itemNode.GetAttribute("screenTipImage"));
            }
        }

        void IChangeItemByXml.Remove()
        {
            try
            {
                _Gallery gallery = null;

                // The gallery is either the Tag itself or the Tag of a _ButtonGalleryGroup Tag. If
                // Tag is neither, the null dereference is caught and logged, and nothing is
                // removed.
                if (this.Tag is _Gallery)
                {
                    gallery = this.Tag as _Gallery;
                }
                else
                {
                    _ButtonGalleryGroup buttonGalleryGroup = this.Tag as _ButtonGalleryGroup;
                    gallery = buttonGalleryGroup.Tag as _Gallery;
                }

                gallery.GalleryItems.Remove(this);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public XMLCommandBase XMLElements
        {
            get
            {
                return null;
            }
        }

        public void RefreshProperties()
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Goes through the Image property, so only a Bitmap is disposed. This cleanup runs
            // whatever the value of disposing.
            if (this.Image != null)
            {
                this.Image.Dispose();
                this.Image = null;
            }

            if (this.SuperTipSettings != null)
            {
                if (this.SuperTipSettings.Image != null)
                {
                    this.SuperTipSettings.Image.Dispose();
                    this.SuperTipSettings.Image = null;
                }
            }

            // Owned images are released first, then the Janus base item is disposed.
            base.Dispose(disposing);
        }

        string IBaseItem.Text
        {
            get
            {
                // The explicit IBaseItem.Text reads and writes the same base Text that FromXml
                // sets from the label.
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
    }
}
