/*
 * Wraps a Janus ButtonBar in a UIUserControl so that callers work with UIButtonBarGroup and
 * UIButtonBarItem wrappers instead of Janus types. At run time the constructor builds the inner
 * bar, docks it to fill the control, hooks its events, and keeps its office color in step with the
 * toolkit's theme-style event. At design time no inner bar is created, and OnPaint draws a plain
 * placeholder instead. Nearly every property reads through to the inner bar when it exists and
 * otherwise keeps its value in a backing field. Janus event arguments and lookup results are
 * mapped back to wrappers through each Janus object's Tag. Disposal releases the inner bar and
 * detaches from the theme event.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.ButtonBar;
using Janus.Windows.Common;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// <para type="description">控制一组一个或多个按钮的按钮组控件</para>
    /// <para xml:lang="en">UIButtonBar</para>
    /// </summary>
    [ToolboxBitmap(typeof(UIButtonBar), "Resources.Toolbox.UIButtonBar.png")]
    public class UIButtonBar : UIUserControl
    {
        #region 成员变量 -- button bar 的所有属性

        /// <summary>
        /// The Janus control that does all the drawing and interaction. It is created only by
        /// Initialize, so it stays null whenever the constructor takes the design-time branch.
        /// Every property and forwarding method below depends on whether this is null.
        /// </summary>
        private ButtonBar m_buttonBar;

        /// <summary>
        /// The collection of group wrappers, built in Initialize with this control as its owner.
        /// Like m_buttonBar it is never assigned at design time, so the Groups property returns
        /// null there.
        /// </summary>
        private UIButtonBarGroupCollection m_groups;

        /// <summary>
        /// The fields from here to m_useCompatibleTextRendering back the pass-through properties.
        /// Their initializers are the values reported while m_buttonBar is null. Each getter
        /// overwrites its field with the inner bar's live value whenever the inner bar exists.
        /// </summary>
        private bool m_allowDragGroups = true;
        /// <summary>
        /// -1 is the "no alpha level set" value, matching the Alpha property's DefaultValue(-1)
        /// attribute.
        /// </summary>
        private int m_alpha = -1;
        private AlphaMode m_alphaMode = AlphaMode.Opaque;
        private AlphaMode m_backColorAlphaMode;
        private ButtonBarImageDrawMode m_backgroundImageDrawMode;
        private Color m_blendColor = Color.White;
        private ButtonBarBorderStyle m_borderStyle;
        private string m_colorScheme;
        private float m_defaultBlend;
        /// <summary>
        /// Image index defaults of -1 and image key defaults of String.Empty mirror the
        /// DefaultValue attributes on the matching properties, so the designer treats the untouched
        /// state as default.
        /// </summary>
        private int m_defaultGroupImageIndex = -1;
        private string m_defaultGroupImageKey = String.Empty;
        private int m_defaultItemLargeImageIndex = -1;
        private string m_defaultItemLargeImageKey = String.Empty;
        private int m_defaultItemSmallImageIndex = -1;
        private string m_defaultItemSmallImageKey = String.Empty;
        private DragMode m_dragMode = DragMode.Automatic;
        private ButtonBarDragStyle m_dragStyle;
        private Color m_dropLineColor = Color.Red;
        private Color m_flatBorderColor = SystemColors.ControlDark;
        private AlphaMode m_foreColorAlphaMode;
        private ButtonBarGroupAppearance m_groupAppearance;
        private bool m_headerGroupVisible = true;
        private ButtonBarItemAppearance m_itemAppearance;
        private bool m_keepSelection = true;
        private ImageList m_largeImageList;
        /// <summary>
        /// Size.Empty (0 by 0) is what LargeImageSize and SmallImageSize report before any value is
        /// set or when no inner bar exists.
        /// </summary>
        private Size m_largeImageSize = Size.Empty;
        private ButtonBarOrientation m_orientation;
        private ButtonBarScrollLocation m_scrollLocation = ButtonBarScrollLocation.ItemsLevel;
        private SelectionArea m_selectionArea;
        private string m_settingsKey = String.Empty;
        private bool m_shadowOnHover;
        private bool m_showToolTips = true;
        private ImageList m_smallImageList;
        private Size m_smallImageSize = Size.Empty;
        private bool m_useCompatibleTextRendering;



        /// <summary>
        /// Set once in the constructor and never changed afterwards. OnPaint reads it to decide
        /// whether to draw the placeholder background and border.
        /// </summary>
        private bool m_isDesignTime = false;
        /// <summary>
        /// These GDI objects are created only in the design-time branch of the constructor, and
        /// OnPaint uses them only while m_isDesignTime is true. At run time both stay null.
        /// </summary>
        private SolidBrush m_designTimeBackgroundBrush;
        private Pen m_designTimeBorderPen; 

        #endregion

        #region 构造函数

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public UIButtonBar()
        {
            // The check chooses between two exclusive setups. Design mode gets only the paint
            // resources and no inner control. Run mode gets the full Janus control, its event
            // wiring and the theme subscription through Initialize.
            if (this.IsDesignTime())
            {
                this.m_isDesignTime = true;
                this.m_designTimeBackgroundBrush = new SolidBrush(SystemColors.ControlLight);
                this.m_designTimeBorderPen = new Pen(SystemColors.ControlDark, 1);
            }
            else
            {
                // Everything that depends on the inner ButtonBar, including the groups collection
                // and the Disposed hook, is set up only on this path.
                this.Initialize();
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void Initialize()
        {
            //实例化 ButtonBar
            this.m_buttonBar = new ButtonBar();
            // The inner bar's Tag holds this wrapper. Code that receives the Janus ButtonBar, for
            // example as an event sender or through InternelObject, can use it to reach the owning
            // UIButtonBar.
            this.m_buttonBar.Tag = this;
            // The Custom office scheme and Office2007 style are fixed here, before any theme is
            // applied. ChangeThemeStyle then changes only OfficeCustomColor.
            this.m_buttonBar.OfficeColorScheme = Janus.Windows.ButtonBar.OfficeColorScheme.Custom;
            this.m_buttonBar.VisualStyle = Janus.Windows.ButtonBar.VisualStyle.Office2007;

            // Built after m_buttonBar exists and with this as its owner, so the collection can
            // reach the inner bar through the owner from the start.
            this.m_groups = new UIButtonBarGroupCollection(this);

            // Fill docking makes the inner bar track this control's size with no resize handling
            // here. The next line copies the cached AllowDragGroups value, which is still its
            // initializer at this point because Initialize runs inside the constructor.
            this.m_buttonBar.Dock = DockStyle.Fill;
            //internal ButtonBar
            this.m_buttonBar.AllowDragGroups = m_allowDragGroups;
            // Each Janus event is routed to a private handler that re-raises this control's own
            // event with wrapper arguments. Without these subscriptions, none of the public events
            // below would ever fire.
            this.m_buttonBar.ItemSelected += new EventHandler(buttonBar_ItemSelected);
            this.m_buttonBar.GroupClick += new GroupEventHandler(buttonBar_GroupClick);
            this.m_buttonBar.SelectingGroup += new GroupCancelEventHandler(m_buttonBar_SelectingGroup);
            this.m_buttonBar.SelectingItem += new ItemCancelEventHandler(m_buttonBar_SelectingItem);
            this.m_buttonBar.ItemRenamed += new ItemEventHandler(m_buttonBar_ItemRenamed);
            this.m_buttonBar.ItemClick += new ItemEventHandler(m_buttonBar_ItemClick);
            this.m_buttonBar.GroupSelected += new EventHandler(m_buttonBar_GroupSelected);
            this.m_buttonBar.GroupRenamed += new GroupEventHandler(m_buttonBar_GroupRenamed);
            // This control's own Disposed event, not the inner bar's, is what detaches the static
            // theme subscription made a few lines below. It is hooked only on the run-time path,
            // which is also the only path that subscribes to the theme event.
            this.Disposed += new EventHandler(this._ButtonBar_Disposed);
            // Adding the inner bar as a child control is what makes it visible and lets it receive
            // input inside this control.
            this.Controls.Add(this.m_buttonBar);

            // 订阅主题样式改变的化，同步更改按钮的风格
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(this._Toolkit_ThemeStyleChangedEvent);
            // The subscription only reacts to later changes. This applies the style already
            // current at construction time, and it is skipped when no theme style has been set
            // yet.
            if (SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
            {
                this.ChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            }
        }

        /// <summary>
        /// 判断在设计状态还是在运行状态
        /// </summary>
        /// <returns></returns>
        internal bool IsDesignTime()
        {
            // Returns true when either test matches: the LicenseManager reports design-time usage,
            // or the lowercased name of the current process equals the process name stored in the
            // control resources. Only one of the two needs to hold.
            bool isDesignTime = false;
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || Process.GetCurrentProcess().ProcessName.ToLower().Equals(ControlsResources.String_VSProcessName))
            {
                isDesignTime = true;
            }

            return isDesignTime;
        }

        /// <summary>
        /// In design mode there is no inner control to cover the client area, so the placeholder is
        /// drawn here. At run time this only forwards to the base class.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            if (this.m_isDesignTime)
            {
                e.Graphics.FillRectangle(this.m_designTimeBackgroundBrush, this.ClientRectangle);
                // Width - 1 and Height - 1 keep the 1-pixel border inside the client area. For a
                // client area 100 pixels wide, the border spans columns 0 through 99; drawing with
                // the full width would put the right and bottom edges one pixel outside and clip
                // them.
                e.Graphics.DrawRectangle(this.m_designTimeBorderPen, this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
            }
            // The base OnPaint is called after the placeholder, so any Paint subscribers draw on
            // top of it.
            base.OnPaint(e);
        }

        /// <summary>
        /// 分组修改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_buttonBar_GroupRenamed(object sender, GroupEventArgs e)
        {
            // Runs only when someone has subscribed; otherwise no wrapper args are allocated. The
            // Janus group is turned into its wrapper through Tag. A null e.Group, or a Tag that is
            // not a UIButtonBarGroup, produces args carrying a null group. The sender is forwarded
            // unchanged from the inner bar.
            if (this.GroupRenamed != null)
            {
                UIButtonBarGroup group = null;
                if (e.Group != null)
                {
                    group = e.Group.Tag as UIButtonBarGroup;
                }
                this.GroupRenamed(sender, new ButtonBarGroupEventArgs(group));
            }
        }

        /// <summary>
        /// 选择分组后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_buttonBar_GroupSelected(object sender, EventArgs e)
        {
            // GroupSelected carries no payload, so the original EventArgs and sender pass straight
            // through. Subscribers read the new selection from SelectedGroup.
            if (this.GroupSelected != null)
            {
                this.GroupSelected(sender, e);
            }
        }

        /// <summary>
        /// 项单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_buttonBar_ItemClick(object sender, ItemEventArgs e)
        {
            // Maps the clicked Janus item to its UIButtonBarItem through Tag. When e.Item is null
            // or its Tag holds another type, subscribers receive ButtonBarItemEventArgs with a
            // null item.
            if (this.ItemClick != null)
            {
                UIButtonBarItem item = null;
                if (e.Item != null)
                {
                    item = e.Item.Tag as UIButtonBarItem;
                }
                this.ItemClick(sender, new ButtonBarItemEventArgs(item));
            }
        }

        /// <summary>
        /// 项修改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_buttonBar_ItemRenamed(object sender, ItemEventArgs e)
        {
            // Same mapping as ItemClick. The event is raised with the wrapper for the renamed
            // item, or with null when the Janus item has no wrapper in its Tag.
            if (this.ItemRenamed != null)
            {
                UIButtonBarItem item = null;
                if (e.Item != null)
                {
                    item = e.Item.Tag as UIButtonBarItem;
                }
                this.ItemRenamed(sender, new ButtonBarItemEventArgs(item));
            } 
        }

        /// <summary>
        /// 选择项前事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_buttonBar_SelectingItem(object sender, ItemCancelEventArgs e)
        {
            // A cancelable relay. The wrapper args start with the inner bar's current Cancel
            // value, subscribers may change it, and the result is copied back so the Janus control
            // honours the veto.
            if (this.SelectingItem != null)
            {
                UIButtonBarItem item = null;
                if (e.Item != null)
                {
                    item = e.Item.Tag as UIButtonBarItem;
                }
                // Passing e.Cancel in, rather than false, keeps a cancel already set upstream. A
                // subscriber has to clear it explicitly to allow the selection.
                ButtonBarItemCancelEventArgs arg = new ButtonBarItemCancelEventArgs(item, e.Cancel);
                this.SelectingItem(sender, arg);
                // Without this copy-back, setting Cancel on the wrapper args would have no effect
                // on the inner selection. When nobody subscribes, this line is skipped and
                // e.Cancel is left untouched.
                e.Cancel = arg.Cancel;
            }
        }

        /// <summary>
        /// 选择分组前事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_buttonBar_SelectingGroup(object sender, GroupCancelEventArgs e)
        {
            // Group counterpart of the SelectingItem relay. Subscribers see the group about to be
            // selected as a wrapper, or null, and can cancel the selection through the shared
            // Cancel flag.
            if (this.SelectingGroup != null)
            {
                UIButtonBarGroup group = null;
                if (e.Group != null)
                {
                    group = e.Group.Tag as UIButtonBarGroup;
                }
                ButtonBarGroupCancelEventArgs arg = new ButtonBarGroupCancelEventArgs(group, e.Cancel);
                this.SelectingGroup(sender, arg);
                // Writing the flag back is what lets a SelectingGroup subscriber stop the inner
                // bar from switching groups.
                e.Cancel = arg.Cancel;
            }
        }

        #endregion

        #region 属性

        /// <summary>
        /// Gives other classes in this assembly direct access to the Janus control. It is null at
        /// design time, so callers must handle that case.
        /// </summary>
        internal ButtonBar InternelObject
        {
            get
            {
                return this.m_buttonBar;
            }
        }

        /// <summary>
        /// <para type="description">指示用户是否可拖动分组从而改变 ButtonBar 中的分组位置</para>
        /// <para xml:lang="en">Indicates whether the user can drag groups to change their position in the ButtonBar.</para>
        /// </summary>
        [DefaultValue(true)]
        [Description("Indicates whether the user can drag groups to change their position in the ButtonBar.")]
        [Category("Behavior")]
        public bool AllowDragGroups
        {
            // The read-through pattern used by every pass-through property: when the inner bar
            // exists, its current value is copied into the field and returned. A change made on
            // the Janus control itself is therefore seen here, and the field ends up holding the
            // last value that was read.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_allowDragGroups = this.m_buttonBar.AllowDragGroups;
                }
                return this.m_allowDragGroups;
            }
            // Setters write to the inner bar when it exists and always to the field, so a value
            // set at design time or before Initialize is still reported by the getter. Values are
            // passed through without validation; range checks, if any, are left to the Janus
            // control.
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.AllowDragGroups = value;
                }
                this.m_allowDragGroups = value;
            }
        }

        /// <summary>
        /// 指定用于绘制按钮组控件中的分组和项目的透明度级别。
        /// </summary>
        /// <remarks>-1表示未定义级别。
        /// 否则，设置此属性将按钮设设计为值，控制着除背景外，所有的按钮栏控件将以此设定的透明度呈现。
        /// （高级图表和分组，而非背景、工具提示、项或分组的透明度应该根据每个元件特定的 FormatStyle 属性来设置）。
        /// 有效值：-1 到 255。默认值为-1。</remarks>
        [DefaultValue(-1)]
        [Description("Specifies the level of alpha (transparency) used to draw the objects in the ButtonBar control.")]
        [Category("Appearance")]
        public int Alpha
        {
            // At design time this returns the cached value, -1 until something is assigned. At run
            // time it returns whatever the inner bar holds.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_alpha = this.m_buttonBar.Alpha;
                }
                return this.m_alpha;
            }

            // The value goes to the inner bar unchanged, so an out-of-range value is handled by
            // the Janus control, not here.
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.Alpha = value;
                }
                this.m_alpha = value;
            }
        }

        /// <summary>
        /// Internal, so it is hidden from the designer's property grid despite its Category and
        /// Description attributes. It follows the same read-through and write-both pattern as the
        /// public properties.
        /// </summary>
        [Category("Appearance")]
        [Description("Specifies the level of alpha to use in the ButtonBar control.")]
        internal AlphaMode AlphaMode
        {
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_alphaMode = this.m_buttonBar.AlphaMode;
                }
                return this.m_alphaMode;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.AlphaMode = value;
                }
                this.m_alphaMode = value;
            }
        }

        /// <summary>
        /// Internal pass-through of the inner bar's background alpha mode, with the field as
        /// fallback when no inner bar exists.
        /// </summary>
        [Category("Appearance")]
        [Description("Specifies the level of alpha (transparency) to use in the background.")]
        internal AlphaMode BackColorAlphaMode
        {
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_backColorAlphaMode = this.m_buttonBar.BackColorAlphaMode;
                }
                return this.m_backColorAlphaMode;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.BackColorAlphaMode = value;
                }
                this.m_backColorAlphaMode = value;
            }
        }

        /// <summary>
        /// Determines how the background image of the ButtonBar is drawn.
        /// </summary>
        [Description("Specifies how the background image of the ButtonBar is drawn.")]
        [Category("Appearance")]
        public ButtonBarImageDrawMode BackgroundImageDrawMode
        {
            // Has no DefaultValue attribute, so the designer serializes whatever value it reads.
            // The field starts at the enum's zero value.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_backgroundImageDrawMode = this.m_buttonBar.BackgroundImageDrawMode;
                }
                return this.m_backgroundImageDrawMode;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.BackgroundImageDrawMode = value;
                }
                this.m_backgroundImageDrawMode = value;
            }
        }

        /// <summary>
        /// The color that blends with the BackColor and BackColorGradient properties of the ButtonBarFormatStyle 
        /// when its Blend or BlendGradient properties are not zero.
        /// </summary>
        [Category("Appearance")]
        [Description("The color that blends with the BackColor and BackColorGradient properties of the ButtonBarFormatStyle when its Blend or BlendGradient properties are not zero.")]
        public Color BlendColor
        {
            // The field starts at Color.White. That is what design-time callers see until a value
            // is assigned.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_blendColor = this.m_buttonBar.BlendColor;
                }
                return this.m_blendColor;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.BlendColor = value;
                }
                this.m_blendColor = value;
            }
        }

        /// <summary>
        /// Internal pass-through for the inner bar's border style. It uses the Janus enum rather
        /// than the Windows Forms BorderStyle type.
        /// </summary>
        [Category("Appearance")]
        [Description("The ButtonBar's border style.")]
        internal ButtonBarBorderStyle BorderStyle
        {
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_borderStyle = this.m_buttonBar.BorderStyle;
                }
                return this.m_borderStyle;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.BorderStyle = value;
                }
                this.m_borderStyle = value;
            }
        }

        /// <summary>
        /// Indicates the name of the ColorScheme in the VisualStyleManager that defines the appearance of the control.
        /// </summary>
        [DefaultValue("")]
        [Description("Indicates the name of the ColorScheme in the VisualStyleManager that defines the appearance of the control.")]
        [Category("Appearance")]
        public string ColorScheme
        {
            // The name is forwarded as given; looking up the scheme is left to the inner bar. The
            // field is not initialized, so it is null at design time until a value is set.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_colorScheme = this.m_buttonBar.ColorScheme;
                }
                return this.m_colorScheme;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.ColorScheme = value;
                }
                this.m_colorScheme = value;
            }
        }

        /// <summary>
        /// Indicates the default percentage of the BlendColor to use with the ButtonBarFormatStyle objects associated with this ButtonBar.
        /// </summary>
        [DefaultValue(0f)]
        [Category("Appearance")]
        [Description("Indicates the default percentage of the BlendColor to use with the ButtonBarFormatStyle objects associated with this ButtonBar.")]
        public float DefaultBlend
        {
            // The blend percentage passes straight through, so no clamping is done here.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_defaultBlend = this.m_buttonBar.DefaultBlend;
                }
                return this.m_defaultBlend;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.DefaultBlend = value;
                }
                this.m_defaultBlend = value;
            }
        }

        /// <summary>
        /// 指定将显示在分组中的图像的默认索引值。
        /// </summary>
        /// <remarks>
        /// 属性的老版本设计。请使用DefaultGroupImageKey属性。
        /// 指定为 -1 时，此属性不产生任何影响。
        /// </remarks>
        [DefaultValue(-1)]
        [Category("Appearance")]
        [TypeConverter(typeof(ImageIndexConverter))]
        [Description("Specifies the default index value of the image displayed in the groups.")]
        public int DefaultGroupImageIndex
        {
            // -1 means no default group image. Combined with ImageIndexConverter, the designer
            // shows this as a choice from the bar's image lists.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_defaultGroupImageIndex = this.m_buttonBar.DefaultGroupImageIndex;
                }
                return this.m_defaultGroupImageIndex;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.DefaultGroupImageIndex = value;
                }
                this.m_defaultGroupImageIndex = value;
            }
        }

        /// <summary>
        /// Specifies the default key accessor for the image in the ImageList 
        /// displayed in the groups.
        /// </summary>
        [DefaultValue("")]
        [Description("Specifies the default key accessor for the image in the ImageList  displayed in the groups.")]
        [Category("Appearance")]
        [TypeConverter(typeof(ImageKeyConverter))]
        public string DefaultGroupImageKey
        {
            // The string key is stored and forwarded as-is. String.Empty is the unset state
            // declared by the DefaultValue attribute.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_defaultGroupImageKey = this.m_buttonBar.DefaultGroupImageKey;
                }
                return this.m_defaultGroupImageKey;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.DefaultGroupImageKey = value;
                }
                this.m_defaultGroupImageKey = value;
            }
        }

        /// <summary>
        /// Specifies the default image list index value of the image displayed by the items when thy are in large icons view.
        /// </summary>
        [DefaultValue(-1)]
        [Category("Appearance")]
        [TypeConverter(typeof(ImageIndexConverter))]
        [Description("Specifies the default image list index value of the image displayed by the items when thy are in large icons view.")]
        public int DefaultItemLargeImageIndex
        {
            // Same -1 convention as DefaultGroupImageIndex, applied to items shown in large-icon
            // view.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_defaultItemLargeImageIndex = this.m_buttonBar.DefaultItemLargeImageIndex;
                }
                return this.m_defaultItemLargeImageIndex;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.DefaultItemLargeImageIndex = value;
                }
                this.m_defaultItemLargeImageIndex = value;
            }
        }

        /// <summary>
        /// Specifies the default key accessor for the image in the ImageList 
        /// displayed by the items when thy are in large icons view.
        /// </summary>
        [DefaultValue("")]
        [Category("Appearance")]
        [TypeConverter(typeof(ImageKeyConverter))]
        [Description("Specifies the default key accessor for the image in the ImageList displayed by the items when thy are in large icons view.")]
        public string DefaultItemLargeImageKey
        {
            // Key counterpart of DefaultItemLargeImageIndex. String.Empty is the unset state.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_defaultItemLargeImageKey = this.m_buttonBar.DefaultItemLargeImageKey;
                }
                return this.m_defaultItemLargeImageKey;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.DefaultItemLargeImageKey = value;
                }
                this.m_defaultItemLargeImageKey = value;
            }
        }

        /// <summary>
        /// Specifies the default image list index value of the image displayed by the items when thy are in  small icons view.
        /// </summary>
        [DefaultValue(-1)]
        [Category("Appearance")]
        [TypeConverter(typeof(ImageIndexConverter))]
        [Description("Specifies the default image list index value of the image displayed by the items when thy are in small icons view.")]
        public int DefaultItemSmallImageIndex
        {
            // Same -1 convention, applied to items shown in small-icon view.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_defaultItemSmallImageIndex = this.m_buttonBar.DefaultItemSmallImageIndex;
                }
                return this.m_defaultItemSmallImageIndex;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.DefaultItemSmallImageIndex = value;
                }
                this.m_defaultItemSmallImageIndex = value;
            }
        }

        /// <summary>
        /// Specifies the default key accessor for the image in the ImageList 
        /// displayed by the items when thy are in small icons view.
        /// </summary>
        [DefaultValue("")]
        [Category("Appearance")]
        [TypeConverter(typeof(ImageKeyConverter))]
        [Description("Specifies the default key accessor for the image in the ImageList displayed by the items when thy are in small icons view.")]
        public string DefaultItemSmallImageKey
        {
            // Key counterpart of DefaultItemSmallImageIndex. String.Empty is the unset state.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_defaultItemSmallImageKey = this.m_buttonBar.DefaultItemSmallImageKey;
                }
                return this.m_defaultItemSmallImageKey;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.DefaultItemSmallImageKey = value;
                }
                this.m_defaultItemSmallImageKey = value;
            }
        }


        /// <summary>
        /// Has no DefaultValue attribute even though the field starts at DragMode.Automatic, so the
        /// designer serializes the value it reads.
        /// </summary>
        [Category("Behavior")]
        public DragMode DragMode
        {
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_dragMode = this.m_buttonBar.DragMode;
                }
                return this.m_dragMode;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.DragMode = value;
                }
                this.m_dragMode = value;
            }
        }

        /// <summary>
        /// Specifies how the drop target will be represented in a drag operation.
        /// </summary>
        [Description("Specifies how the drop target will be represented in a drag operation.")]
        [Category("Behavior")]
        public ButtonBarDragStyle DragStyle
        {
            // Passes through how the drop target is shown during a drag. DropLineColor supplies
            // the color when a line is drawn.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_dragStyle = this.m_buttonBar.DragStyle;
                }
                return this.m_dragStyle;   
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.DragStyle = value;
                }
                this.m_dragStyle = value;
            }
        }

        /// <summary>
        /// Specifies the color of the line indicating the drop target.
        /// </summary>
        [Category("Appearance")]
        [Description("Specifies the color of the line indicating the drop target.")]
        public Color DropLineColor
        {
            // The field starts at Color.Red, which is what is reported while no inner bar exists.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_dropLineColor = this.m_buttonBar.DropLineColor;
                }
                return this.m_dropLineColor;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.DropLineColor = value;
                }
                this.m_dropLineColor = value;
            }
        }

        /// <summary>
        /// The color of the border of the control and headers when its border style is flat.
        /// </summary>
        [Description("The color of the border of the control and headers when its border style is flat.")]
        [Category("Appearance")]
        public Color FlatBorderColor
        {
            // The field starts at SystemColors.ControlDark, the same color the design-time border
            // pen uses.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_flatBorderColor = this.m_buttonBar.FlatBorderColor;
                }
                return this.m_flatBorderColor;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.FlatBorderColor = value;
                }
                this.m_flatBorderColor = value;
            }
        }

        [Category("Appearance")]
        [Description("Specifyies the level of alpha (transparency) to use in the foreground.")]
        internal AlphaMode ForeColorAlphaMode
        {
            // Internal foreground counterpart of BackColorAlphaMode, following the same
            // read-through and write-both pattern.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_foreColorAlphaMode = this.m_buttonBar.ForeColorAlphaMode;
                }
                return this.m_foreColorAlphaMode;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.ForeColorAlphaMode = value;
                }
                this.m_foreColorAlphaMode = value;
            }
        }

        /// <summary>
        /// Determines the appearance of the groups' headers in the ButtonBar.
        /// </summary>
        [Description("Determines the appearance of the groups' headers in the ButtonBar.")]
        [Category("Appearance")]
        public ButtonBarGroupAppearance GroupAppearance
        {
            // The existing remarks on HeaderGroupVisible tie that property to this appearance, so
            // changing this value can make HeaderGroupVisible ineffective.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_groupAppearance = this.m_buttonBar.GroupAppearance;
                }
                return this.m_groupAppearance;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.GroupAppearance = value;
                }
                this.m_groupAppearance = value;
            }
        }

        /// <summary>
        /// Returns the collection built in Initialize, with no read-through. It is null at design
        /// time, and it is hidden from the property grid, so groups are managed only from code.
        /// </summary>
        [Browsable(false)]
        public UIButtonBarGroupCollection Groups
        {
            get
            {
                return this.m_groups;
            }
        }

        /// <summary>
        /// 获取或设置指示分组的标头是否可见的值。
        /// </summary>
        /// <remarks>
        /// 设置为 true（默认）以显示分组的标头。此属性仅在分组外观为默认值或 Classic 时才可使用。
        /// 设置为 false 以隐藏标头。与此属性关联的标头中的任意图像都将被隐藏。
        /// 此属性仅在 GroupAppearance 属性设置为 Standard 或 Classic 时才可用。
        /// </remarks>
        [Category("Appearance")]
        [DefaultValue(true)]
        [Description("Gets or sets a value indicating whether the header of the groups are visible.")]
        public bool HeaderGroupVisible
        {
            // Forwarded as-is. Whether the inner bar acts on it depends on GroupAppearance, as the
            // remarks above describe.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_headerGroupVisible = this.m_buttonBar.HeaderGroupVisible;
                }
                return this.m_headerGroupVisible;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.HeaderGroupVisible = value;
                }
                this.m_headerGroupVisible = value;
            }
        }

        /// <summary>
        /// Indicates the appearance of the ButtonBarItem objects in the ButtonBar control.
        /// </summary>
        [Description("Indicates the appearance of the ButtonBarItem objects in the ButtonBar control.")]
        [Category("Appearance")]
        public ButtonBarItemAppearance ItemAppearance
        {
            // Forwarded as-is; no extra handling is done here when the appearance changes.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_itemAppearance = this.m_buttonBar.ItemAppearance;
                }
                return this.m_itemAppearance;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.ItemAppearance = value;
                }
                this.m_itemAppearance = value;
            }
        }

        /// <summary>
        /// Indicates if the ButtonBarItem appears sunken while its selected.
        /// </summary>
        [DefaultValue(true)]
        [Description("Indicates if the ButtonBarItem appears sunken while its selected.")]
        [Category("Behavior")]
        public bool KeepSelection
        {
            // The field defaults to true, matching the DefaultValue attribute.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_keepSelection = this.m_buttonBar.KeepSelection;
                }
                return this.m_keepSelection;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.KeepSelection = value;
                }
                this.m_keepSelection = value;
            }
        }

        /// <summary>
        /// 当在大图标视图下绘制 ButtonBarItem 时，将指定要使用的 Image 对象。
        /// </summary>
        [Category("Appearance")]
        [DefaultValue("")]
        [Description("The ImageList that contains the Image objects to use when displaying ButtonBarItems as large icons in the ButtonBar.")]
        public ImageList LargeImageList
        {
            // The getter returns the inner bar's current list when one exists, so it reflects what
            // the Janus control holds rather than the last object assigned here. A null list is
            // forwarded like any other value.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_largeImageList = this.m_buttonBar.LargeImageList;
                }
                return this.m_largeImageList;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.LargeImageList = value;
                }
                this.m_largeImageList = value;
            }
        }

        /// <summary>
        /// 确定在大图标视图下绘制项目时图像将具有的大小
        /// </summary>
        [Description("Determines the size that images will have when drawing an item in large icons view.")]
        [Localizable(true)]
        [Category("Appearance")]
        public Size LargeImageSize
        {
            // Size.Empty is reported until a size is set or read back from the inner bar.
            // Localizable lets each culture's resources carry its own size.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_largeImageSize = this.m_buttonBar.LargeImageSize;
                }
                return this.m_largeImageSize;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.LargeImageSize = value;
                }
                this.m_largeImageSize = value;
            }
        }

        /// <summary>
        /// Specifies the orientation of the ButtonBar control.
        /// </summary>
        [Description("Specifies the orientation of the ButtonBar control.")]
        [Category("Behavior")]
        public ButtonBarOrientation Orientation
        {
            // Has no DefaultValue attribute. The field starts at the enum's zero value.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_orientation = this.m_buttonBar.Orientation;
                }
                return this.m_orientation;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.Orientation = value;
                }
                this.m_orientation = value;
            }
        }


        /// <summary>
        /// Indicates the location of the scroll buttons in the ButtonBar.
        /// </summary>
        [Description("Indicates the location of the scroll buttons in the ButtonBar.")]
        [Category("Behavior")]
        public ButtonBarScrollLocation ScrollLocation
        {
            // The field starts at ItemsLevel, which is what design-time callers see.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_scrollLocation = this.m_buttonBar.ScrollLocation;
                }
                return this.m_scrollLocation;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.ScrollLocation = value;
                }
                this.m_scrollLocation = value;
            }
        }

        /// <summary>
        /// The ButtonBarGroup object currently selected.
        /// </summary>
        [Browsable(false)]
        [Description("The ButtonBarGroup object currently selected.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UIButtonBarGroup SelectedGroup
        {
            // There is no backing field, so the result is always derived from the inner bar. It is
            // null at design time, when nothing is selected, or when the selected Janus group's
            // Tag is not a UIButtonBarGroup.
            get
            {
                UIButtonBarGroup group = null;
                if (this.m_buttonBar != null && this.m_buttonBar.SelectedGroup != null)
                {
                    group = this.m_buttonBar.SelectedGroup.Tag as UIButtonBarGroup;
                }

                return group;
            }
            set
            {
                // Assigning null clears the inner selection. Any other wrapper is unwrapped
                // through InternalObject. At design time the assignment is silently dropped
                // because nothing stores it.
                if (this.m_buttonBar != null)
                {
                    Janus.Windows.ButtonBar.ButtonBarGroup group = null;
                    if (value != null)
                    {
                        group = value.InternalObject;
                    }
                    this.m_buttonBar.SelectedGroup = group;
                }
            }
        }

        /// <summary>
        /// The ButtonBarItem object currently selected.
        /// </summary>
        [Browsable(false)]
        [Description("The ButtonBarItem object currently selected.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UIButtonBarItem SelectedItem
        {
            // Same derivation as SelectedGroup, applied to items: the Janus SelectedItem is mapped
            // back through Tag, and null is returned in every case where no wrapper can be found.
            get
            {
                UIButtonBarItem item = null;
                if (this.m_buttonBar != null && this.m_buttonBar.SelectedItem != null)
                {
                    item = this.m_buttonBar.SelectedItem.Tag as UIButtonBarItem;
                }
                return item;
            }
            set
            {
                // Null clears the selection, and a wrapper is unwrapped through InternalObject.
                // Nothing is stored when the inner bar does not exist.
                if (this.m_buttonBar != null)
                {
                    Janus.Windows.ButtonBar.ButtonBarItem item = null;
                    if (value != null)
                    {
                        item = value.InternalObject;
                    }
                    this.m_buttonBar.SelectedItem = item;
                }
            }
        }

        /// <summary>
        /// Specifies which part of the ButtonBarItem objects will be selected when the mouse pointer moves over them.
        /// </summary>
        [Description("Specifies which part of the ButtonBarItem objects will be selected when the mouse pointer moves over them.")]
        [Category("Appearance")]
        public SelectionArea SelectionArea
        {
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_selectionArea = this.m_buttonBar.SelectionArea;
                }
                return this.m_selectionArea;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.SelectionArea = value;
                }
                this.m_selectionArea = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the application settings key for the current instance of the control.
        /// </summary>
        [Description("Gets or sets the value of the application settings key for the current instance of the control.")]
        internal string SettingsKey
        {
            // Internal pass-through of the application settings key. String.Empty is the initial
            // value.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_settingsKey = this.m_buttonBar.SettingsKey;
                }
                return this.m_settingsKey;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.SettingsKey = value;
                }
                this.m_settingsKey = value;
            }
        }

        /// <summary>
        /// Indicates whether the image of the items should be painted with a shadow when the mouse hovers over them.
        /// </summary>
        [Category("Behavior")]
        [Description("Indicates whether the image of the items should be painted with a shadow when the mouse hovers over them.")]
        [DefaultValue(false)]
        public bool ShadowOnHover
        {
            // Defaults to false, matching the DefaultValue attribute.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_shadowOnHover = this.m_buttonBar.ShadowOnHover;
                }
                return this.m_shadowOnHover;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.ShadowOnHover = value;
                }
                this.m_shadowOnHover = value;
            }
        }

        /// <summary>
        /// 指示鼠标经过组或项目时是否显示 ToolTip。
        /// </summary>
        [DefaultValue(true)]
        [Description("Indicates whether a ToolTip is shown when the mouse passes over a group or item.")]
        [Category("Behavior")]
        public bool ShowToolTips
        {
            // Defaults to true, matching the DefaultValue attribute.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_showToolTips = this.m_buttonBar.ShowToolTips;
                }
                return this.m_showToolTips;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.ShowToolTips = value;
                }
                this.m_showToolTips = value;
            }
        }

        /// <summary>
        /// 指定 ButtonBar 控件从中检索小图标值的 ImageList 控件。
        /// </summary>
        [Category("Appearance")]
        [Description("The ImageList that contains the Image objects used by the ButtonBarGroup objects and ButtonBarItem objects with small icons.")]
        [DefaultValue("")]
        public ImageList SmallImageList
        {
            // Same read-through as LargeImageList. The getter reports the inner bar's current
            // list, which is the source for group images and small item icons.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_smallImageList = this.m_buttonBar.SmallImageList;
                }
                return this.m_smallImageList;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.SmallImageList = value;
                }
                this.m_smallImageList = value;
            }
        }

        /// <summary>
        /// 确定在小图标视图下绘制分组或项目时图像将具有的大小
        /// </summary>
        [Category("Appearance")]
        [Description("Determines the size that images will have when drawing a group or an item in small icons view.")]
        [Localizable(true)]
        public Size SmallImageSize
        {
            // Size.Empty until set. Localizable like LargeImageSize.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_smallImageSize = this.m_buttonBar.SmallImageSize;
                }
                return this.m_smallImageSize;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.SmallImageSize = value;
                }
                this.m_smallImageSize = value;
            }
        }

        [Description("Specifies whether the text rendering should be compatible with previous release of Windows Forms.")]
        internal bool UseCompatibleTextRendering
        {
            // Internal pass-through that keeps the inner bar's text rendering mode, with the field
            // as fallback when no inner bar exists.
            get
            {
                if (this.m_buttonBar != null)
                {
                    this.m_useCompatibleTextRendering = this.m_buttonBar.UseCompatibleTextRendering;
                }
                return this.m_useCompatibleTextRendering;
            }
            set
            {
                if (this.m_buttonBar != null)
                {
                    this.m_buttonBar.UseCompatibleTextRendering = value;
                }
                this.m_useCompatibleTextRendering = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值指示是否在控件的文本中包括连字符号 (&)。
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(true)]
        [Description("Indicates whether an ampersand (&) is included in the text of the control.")]
        internal new bool UseMnemonic
        {
            // Declared with new, so it hides the base member. Unlike the other properties it has
            // no backing field and no null check: it goes straight to m_buttonBar, which therefore
            // must have been created by Initialize.
            get
            {
                return this.m_buttonBar.UseMnemonic;
            }
            set
            {
                this.m_buttonBar.UseMnemonic = value;
            }
        }
        #endregion

        #region 事件

        /// <summary>
        /// Event fired when the user clicks on a ButtonBarGroup.
        /// </summary>
        [Description("Event fired when the user clicks on a ButtonBarGroup.")]
        public event ButtonBarGroupEventHandler GroupClick;

        /// <summary>
        /// Event fired when the user renamed a ButtonBarGroup.
        /// </summary>
        [Description("Event fired when the user renamed a ButtonBarGroup.")]
        public event ButtonBarGroupEventHandler GroupRenamed;

        /// <summary>
        /// Event fired when a new ButtonBarGroup is selected by either a programmatic modification or user interaction.
        /// </summary>
        [Description("Event fired when a new ButtonBarGroup is selected by either a programmatic modification or user interaction.")]
        public event EventHandler GroupSelected;

        /// <summary>
        /// Event fired when the user clicks on a ButtonBarItem.
        /// </summary>
        [Description("Event fired when the user clicks on a ButtonBarItem.")]
        public event ButtonBarItemEventHandler ItemClick;

        /// <summary>
        /// Event fired when the user renamed a ButtonBarItem.
        /// </summary>
        [Description("Event fired when the user renamed a ButtonBarItem.")]
        public event ButtonBarItemEventHandler ItemRenamed;

        /// <summary>
        /// Event fired when a new ButtonBarItem is selected by either a programmatic modification or user interaction.
        /// </summary>
        [Description("Event fired when a new ButtonBarItem is selected by either a programmatic modification or user interaction.")]
        public event EventHandler ItemSelected;

        /// <summary>
        /// Event fired when a new ButtonBarGroup is about to be selected by either a programmatic modification or user interaction.
        /// </summary>
        [Description("Event fired when a new ButtonBarGroup is about to be selected by either a programmatic modification or user interaction.")]
        public event ButtonBarGroupCancelEventHandler SelectingGroup;

        /// <summary>
        /// Event fired when a new ButtonBarItem is about to be selected by either a programmatic modification or user interaction.
        /// </summary>
        [Description("Event fired when a new ButtonBarItem is about to be selected by either a programmatic modification or user interaction.")]
        public event ButtonBarItemCancelEventHandler SelectingItem;

        #endregion

        #region 方法

        /// <summary>
        /// The inner bar is disposed explicitly before the base call. base.Dispose then raises this
        /// control's Disposed event, which detaches the theme subscription in _ButtonBar_Disposed.
        /// At design time m_buttonBar is null, so only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.m_buttonBar != null)
            {
                this.m_buttonBar.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Unwraps the item and lets the inner bar scroll it into view. It needs a non-null item
        /// and a created inner bar, because both are dereferenced without checks.
        /// </summary>
        public void EnsureVisible(UIButtonBarItem item)
        {
            this.m_buttonBar.EnsureVisible(item.InternalObject);
        }

        /// <summary>
        /// Calls the inner bar's parameterless overload and maps the Janus group back through Tag.
        /// It returns null when no group is found or the group has no wrapper.
        /// </summary>
        public UIButtonBarGroup GetGroupFromPoint()
        {
            UIButtonBarGroup group = null;
            Janus.Windows.ButtonBar.ButtonBarGroup bbGroup = this.m_buttonBar.GetGroupFromPoint();
            if (bbGroup != null)
            {
                group = bbGroup.Tag as UIButtonBarGroup;
            }
            return group;
        }

        /// <summary>
        /// Same mapping as the parameterless overload, for a caller-supplied point.
        /// </summary>
        public UIButtonBarGroup GetGroupFromPoint(Point point)
        {
            UIButtonBarGroup group = null;
            Janus.Windows.ButtonBar.ButtonBarGroup bbGroup = this.m_buttonBar.GetGroupFromPoint(point);
            if (bbGroup != null)
            {
                group = bbGroup.Tag as UIButtonBarGroup;
            }
            return group;
        }

        /// <summary>
        /// 检索位于指定位置的组。
        /// </summary>
        [Description("Retrieves the group located at the specified location.")]
        public UIButtonBarGroup GetGroupFromPoint(int x, int y)
        {
            // Coordinate form of the Point overload, with the same null result when there is no
            // group or no wrapper.
            UIButtonBarGroup group = null;
            Janus.Windows.ButtonBar.ButtonBarGroup bbGroup = this.m_buttonBar.GetGroupFromPoint(x, y);
            if (bbGroup != null)
            {
                group = bbGroup.Tag as UIButtonBarGroup;
            }
            return group;
        }


        /// <summary>
        /// 检索位于指定位置的项。
        /// </summary>
        public UIButtonBarItem GetItemFromPoint()
        {
            // Calls the inner bar's parameterless lookup and maps the item back through Tag. It
            // returns null when nothing is found or the item's Tag is not a UIButtonBarItem.
            UIButtonBarItem item = null;
            Janus.Windows.ButtonBar.ButtonBarItem bbItem = this.m_buttonBar.GetItemFromPoint();
            if (bbItem != null)
            {
                item = bbItem.Tag as UIButtonBarItem;
            }
            return item;
        }

        /// <summary>
        /// 检索位于指定位置的项。
        /// </summary>
        public UIButtonBarItem GetItemFromPoint(Point point)
        {
            // Same Tag mapping as the parameterless overload, for the given point.
            UIButtonBarItem item = null;
            Janus.Windows.ButtonBar.ButtonBarItem bbItem = this.m_buttonBar.GetItemFromPoint(point);
            if (bbItem != null)
            {
                item = bbItem.Tag as UIButtonBarItem;
            }
            return item;
        }

        /// <summary>
        /// 检索位于指定位置的项。
        /// </summary>
        public UIButtonBarItem GetItemFromPoint(int x, int y)
        {
            // Coordinate form of the Point overload, with the same null handling.
            UIButtonBarItem item = null;
            Janus.Windows.ButtonBar.ButtonBarItem bbItem = this.m_buttonBar.GetItemFromPoint(x, y);
            if (bbItem != null)
            {
                item = bbItem.Tag as UIButtonBarItem;
            }
            return item;
        }

        /// <summary>
        /// 返回按钮组控件内的自定义命中测试的结果。
        /// </summary>
        public ButtonBarHitTest HitTest()
        {
            // Unlike the lookups above, the HitTest overloads return the Janus result type
            // unchanged, with no wrapping.
            return this.m_buttonBar.HitTest();
        }

        /// <summary>
        /// 返回按钮组控件内的自定义命中测试的结果。
        /// </summary>
        public ButtonBarHitTest HitTest(Point point)
        {
            // Forwards the point unchanged and returns the Janus result as-is.
            return this.m_buttonBar.HitTest(point);
        }

        /// <summary>
        /// 返回按钮组控件内的自定义命中测试的结果。
        /// </summary>
        public ButtonBarHitTest HitTest(int x, int y)
        {
            // Coordinate form of the Point overload, also returned unwrapped.
            return this.m_buttonBar.HitTest(x, y);
        }

        /// <summary>
        /// Unwraps the group and passes it to the inner bar's rename. The inner bar then raises
        /// GroupRenamed, which is relayed by m_buttonBar_GroupRenamed. It needs a non-null group.
        /// </summary>
        public void RenameGroup(UIButtonBarGroup group)
        {
            this.m_buttonBar.RenameGroup(group.InternalObject);
        }

        /// <summary>
        /// Item counterpart of RenameGroup. ItemRenamed reaches subscribers through
        /// m_buttonBar_ItemRenamed.
        /// </summary>
        public void RenameItem(UIButtonBarItem item)
        {
            this.m_buttonBar.RenameItem(item.InternalObject);
        }

        /// <summary>
        /// Hands the Janus style enum straight to the inner bar. No cached field records it, so
        /// there is nothing to replay at design time.
        /// </summary>
        public void SetButtonBarStyle(ButtonBarStyle style)
        {
            this.m_buttonBar.SetButtonBarStyle(style);
        }
        #endregion

        #region 资源回收时实现的动作
        /// <summary>
        /// Hooked to this control's Disposed event in Initialize. Removing the handler from the
        /// static toolkit event keeps a disposed control from receiving theme changes and from
        /// being kept alive by that event.
        /// </summary>
        void _ButtonBar_Disposed(object sender, EventArgs e)
        {
            // A new delegate instance still removes the original handler, because delegate
            // equality compares the target object and the method.
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(this._Toolkit_ThemeStyleChangedEvent);
        }
        #endregion

        #region 相关事件

        /// <summary>
        /// Maps the clicked Janus group to its wrapper through Tag and raises GroupClick with it,
        /// or with null when there is no group or no wrapper. Nothing is allocated when there are
        /// no subscribers.
        /// </summary>
        void buttonBar_GroupClick(object sender, GroupEventArgs e)
        {
            if (this.GroupClick != null)
            {
                UIButtonBarGroup group = null;
                if (e.Group != null)
                {
                    group = e.Group.Tag as UIButtonBarGroup;
                }
                this.GroupClick(sender, new ButtonBarGroupEventArgs(group));
            }
        }

        #endregion

        #region 于主题样式改变相关的动作

        /// <summary>
        /// 响应主题改变的函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void _Toolkit_ThemeStyleChangedEvent(object sender, ThemeStyleChangedEventArgs args)
        {
            // Called whenever the toolkit's theme style changes, after construction. It applies
            // the new style through the same method Initialize uses for the starting style.
            this.ChangeThemeStyle(args.ThemeStyle);
        }
        #endregion

        #region 自定义方法

        /// <summary>
        /// 响应主题样式改变的函数
        /// </summary>
        /// <param name="theme"></param>
        private void ChangeThemeStyle(ThemeStyle theme)
        {
            // For the DotNet inner-area style the custom office color is cleared to Color.Empty.
            // For any other style it takes the renderer color from the theme's panel style. Only
            // OfficeCustomColor changes; the Custom scheme and Office2007 style set in Initialize
            // stay as they are.
            if (theme.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.DotNet)
            {
                this.m_buttonBar.OfficeCustomColor = Color.Empty;
            }
            else
            {
                this.m_buttonBar.OfficeCustomColor = theme.PanelStyle.ControlRenderer.RenderColor;
            }
        }
        #endregion
        /// <summary>
        /// Payload-free relay like GroupSelected: the sender and EventArgs pass through unchanged,
        /// and subscribers read SelectedItem to find out what was selected.
        /// </summary>
        void buttonBar_ItemSelected(object sender, EventArgs e)
        {
            if (this.ItemSelected != null)
            {
                this.ItemSelected(sender, e);
            }
        }
    }
}
