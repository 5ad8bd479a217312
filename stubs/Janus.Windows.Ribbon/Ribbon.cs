// Stand-in for Janus.Windows.Ribbon.Ribbon: a ribbon docked at the top of its form: a strip with the start menu, the tabs, the quick-access commands and the help button, and below it the groups of the selected tab with their commands, whose clicks raise the commands' events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.Common;

namespace Janus.Windows.Ribbon
{

    public class Ribbon : Control, ISupportInitialize
    {
        private const int GroupsHeight = 96;
        // The groups' panel is taller by its scroll bar, which shows below the groups' captions when they are wider than the ribbon.
        private static readonly int PanelHeight = GroupsHeight + SystemInformation.HorizontalScrollBarHeight;
        private readonly ToolStrip m_tabStrip;
        private readonly FlowLayoutPanel m_groupsPanel;
        private readonly ToolStripDropDownButton m_backstageButton;
        private RibbonTab m_selectedTab;
        private bool m_minimized;
        private bool m_rebuildPending;
        private Control m_parent;

        public Ribbon()
        {
            Tabs = new RibbonTabCollection(this);
            ContextualTabs = new RibbonContextualTabCollection(this);
            QuickAccessCommands = new CommandCollection(this);
            BackstageCommands = new CommandCollection(this);
            BackstageMenu = new BackstageMenu(this);
            ControlBoxMenu = new ControlBoxMenu(this);
            HelpButton = new ButtonCommand();
            HelpButton.Owner = this;
            SuperTipComponent = new SuperTipComponent();
            BuiltInTexts = new Dictionary<RibbonBuiltInText, string>();
            TabStripHeight = 25;
            m_tabStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System };
            m_backstageButton = new ToolStripDropDownButton { ShowDropDownArrow = false };
            m_groupsPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
            Controls.Add(m_groupsPanel);
            Controls.Add(m_tabStrip);
            Dock = DockStyle.Top;
            Height = TabStripHeight + PanelHeight;
        }

        public event TabEventHandler SelectedTabChanged;

        public event TabCancelEventHandler ChangingSelectedTab;

        public event CancelEventHandler ControlBoxOpening;

        public RibbonTabCollection Tabs { get; private set; }

        public RibbonContextualTabCollection ContextualTabs { get; private set; }

        public CommandCollection QuickAccessCommands { get; private set; }

        public CommandCollection BackstageCommands { get; private set; }

        public BackstageMenu BackstageMenu { get; private set; }

        public string BackstageMenuData { get; set; }

        public ControlBoxMenu ControlBoxMenu { get; private set; }

        public ControlBoxMode ControlBoxMode { get; set; }

        public ButtonCommand HelpButton { get; private set; }

        public SuperTipComponent SuperTipComponent { get; private set; }

        public Dictionary<RibbonBuiltInText, string> BuiltInTexts { get; private set; }

        public bool EnableGlassEffect { get; set; }

        public int FirstTabOffset { get; set; }

        public int TabStripHeight { get; set; }

        public Color ForeColorDark { get; set; }

        public Color ForeColorLight { get; set; }

        public Font TitleBarFont { get; set; }

        public bool ShowQuickCustomizeMenu { get; set; }

        public VisualStyle VisualStyle { get; set; }

        public OfficeColorScheme OfficeColorScheme { get; set; }

        public Color OfficeCustomColor { get; set; }

        /// <summary>
        /// A minimized ribbon shows only its tab strip.
        /// </summary>
        public bool Minimized
        {
            get { return m_minimized; }
            set
            {
                m_minimized = value;
                m_groupsPanel.Visible = !value;
                Height = TabStripHeight + (value ? 0 : PanelHeight);
            }
        }

        /// <summary>
        /// The tab whose groups show. Setting it raises ChangingSelectedTab, which can refuse the
        /// change, then SelectedTabChanged.
        /// </summary>
        public RibbonTab SelectedTab
        {
            get { return m_selectedTab; }
            set
            {
                if (m_selectedTab == value)
                {
                    return;
                }
                TabCancelEventArgs changing = new TabCancelEventArgs(value);
                if (ChangingSelectedTab != null)
                {
                    ChangingSelectedTab(this, changing);
                }
                if (changing.Cancel)
                {
                    return;
                }
                RibbonTab previous = m_selectedTab;
                m_selectedTab = value;
                ContentChanged();
                if (SelectedTabChanged != null)
                {
                    SelectedTabChanged(this, new TabEventArgs(value, previous));
                }
            }
        }

        /// <summary>
        /// The command shown at the point of the ribbon's client area, or null.
        /// </summary>
        public CommandBase GetCommandAt(Point point)
        {
            foreach (CommandBase command in ShownCommands())
            {
                if (command.Bounds.Contains(point))
                {
                    return command;
                }
            }
            return null;
        }

        /// <summary>
        /// The ribbon that shows a tab, group, command or collection: found by walking up its owners.
        /// </summary>
        internal static Ribbon Of(object owner)
        {
            for (int depth = 0; owner != null && depth < 64; depth++)
            {
                if (owner is Ribbon)
                {
                    return (Ribbon)owner;
                }
                if (owner is CommandBase)
                {
                    owner = ((CommandBase)owner).Owner;
                }
                else if (owner is RibbonTab)
                {
                    owner = ((RibbonTab)owner).Owner;
                }
                else if (owner is RibbonTabCollection)
                {
                    owner = ((RibbonTabCollection)owner).Owner;
                }
                else if (owner is RibbonContextualTab)
                {
                    return ((RibbonContextualTab)owner).Ribbon;
                }
                else
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Shows the tabs, groups and commands anew once the current message is handled.
        /// </summary>
        internal void ContentChanged()
        {
            if (m_rebuildPending)
            {
                return;
            }
            m_rebuildPending = true;
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(Rebuild));
            }
        }

        internal void HideBackstageMenu()
        {
            m_backstageButton.HideDropDown();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            m_rebuildPending = true;
            Rebuild();
        }

        // The ribbon spans its form above all else docked there (panels, status bar): Windows Forms lays docked controls
        // out from the back of the z-order, so the ribbon keeps itself at the back as controls join the form.
        protected override void OnParentChanged(EventArgs e)
        {
            if (m_parent != null)
            {
                m_parent.ControlAdded -= Parent_ControlAdded;
            }
            m_parent = Parent;
            if (m_parent != null)
            {
                m_parent.ControlAdded += Parent_ControlAdded;
                SendToBack();
            }
            base.OnParentChanged(e);
        }

        private void Parent_ControlAdded(object sender, ControlEventArgs e)
        {
            SendToBack();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && ControlBoxOpening != null)
            {
                ControlBoxOpening(this, new CancelEventArgs());
            }
            base.OnMouseDown(e);
        }

        private IEnumerable<RibbonTab> VisibleTabs()
        {
            foreach (RibbonTab tab in Tabs)
            {
                if (tab.Visible)
                {
                    yield return tab;
                }
            }
            foreach (RibbonContextualTab contextualTab in ContextualTabs)
            {
                if (!contextualTab.Visible)
                {
                    continue;
                }
                foreach (RibbonTab tab in contextualTab.Tabs)
                {
                    if (tab.Visible)
                    {
                        yield return tab;
                    }
                }
            }
        }

        private IEnumerable<CommandBase> ShownCommands()
        {
            List<CommandBase> commands = new List<CommandBase>();
            Action<CommandCollection> add = null;
            add = collection =>
            {
                foreach (CommandBase command in collection)
                {
                    commands.Add(command);
                    add(command.Commands);
                }
            };
            add(QuickAccessCommands);
            if (m_selectedTab != null)
            {
                foreach (RibbonGroup group in m_selectedTab.Groups)
                {
                    add(group.Commands);
                }
            }
            return commands;
        }

        private void Rebuild()
        {
            if (!m_rebuildPending || IsDisposed)
            {
                return;
            }
            m_rebuildPending = false;
            m_tabStrip.SuspendLayout();
            Discard(m_tabStrip.Items, m_backstageButton);
            m_tabStrip.Height = TabStripHeight;
            m_backstageButton.Text = BackstageMenu.Text;
            Discard(m_backstageButton.DropDownItems, null);
            foreach (CommandBase command in BackstageMenu.Commands)
            {
                AddItem(m_backstageButton.DropDownItems, command);
            }
            m_tabStrip.Items.Add(m_backstageButton);
            List<RibbonTab> tabs = new List<RibbonTab>(VisibleTabs());
            if (m_selectedTab != null && !tabs.Contains(m_selectedTab))
            {
                m_selectedTab = null;
            }
            if (m_selectedTab == null && tabs.Count > 0)
            {
                SelectedTab = tabs[0];
            }
            foreach (RibbonTab tab in tabs)
            {
                RibbonTab shown = tab;
                ToolStripButton button = new ToolStripButton(tab.Text, tab.Image) { Checked = tab == m_selectedTab, Enabled = tab.Enabled };
                if (!tab.ForegroundStyle.ForeColor.IsEmpty)
                {
                    button.ForeColor = tab.ForegroundStyle.ForeColor;
                }
                button.Font = tab.ForegroundStyle.Apply(m_tabStrip.Font);
                button.Click += (sender, e) => SelectedTab = shown;
                m_tabStrip.Items.Add(button);
            }
            foreach (CommandBase command in QuickAccessCommands)
            {
                ToolStripItem item = AddItem(m_tabStrip.Items, command);
                if (item != null)
                {
                    item.Alignment = ToolStripItemAlignment.Right;
                }
            }
            ToolStripItem help = AddItem(m_tabStrip.Items, HelpButton);
            help.Alignment = ToolStripItemAlignment.Right;
            help.Visible = HelpButton.Image != null;
            m_tabStrip.ResumeLayout();

            m_groupsPanel.SuspendLayout();
            List<Control> boxes = new List<Control>();
            foreach (Control box in m_groupsPanel.Controls)
            {
                boxes.Add(box);
            }
            m_groupsPanel.Controls.Clear();
            foreach (Control box in boxes)
            {
                foreach (Control strip in box.Controls)
                {
                    if (strip is ToolStrip)
                    {
                        Release(((ToolStrip)strip).Items);
                    }
                }
                box.Dispose();
            }
            if (m_selectedTab != null)
            {
                foreach (RibbonGroup group in m_selectedTab.Groups)
                {
                    if (group.Visible)
                    {
                        m_groupsPanel.Controls.Add(CreateGroup(group));
                    }
                }
            }
            m_groupsPanel.ResumeLayout();
        }

        /// <summary>
        /// Disposes the items shown before (but the one kept), once the commands' own controls are taken out of them.
        /// </summary>
        private static void Discard(ToolStripItemCollection items, ToolStripItem keep)
        {
            Release(items);
            List<ToolStripItem> shown = new List<ToolStripItem>();
            foreach (ToolStripItem item in items)
            {
                shown.Add(item);
            }
            items.Clear();
            foreach (ToolStripItem item in shown)
            {
                if (item != keep)
                {
                    item.Dispose();
                }
            }
        }

        /// <summary>
        /// Takes the items that host a command's control out of the shown items, so that disposing these leaves the
        /// control to its command.
        /// </summary>
        private static void Release(ToolStripItemCollection items)
        {
            for (int i = items.Count - 1; i >= 0; i--)
            {
                ToolStripDropDownItem dropDown = items[i] as ToolStripDropDownItem;
                if (items[i] is ToolStripControlHost)
                {
                    // Left undisposed: its finalizer would dispose the control too.
                    GC.SuppressFinalize(items[i]);
                    items.RemoveAt(i);
                }
                else if (dropDown != null && dropDown.HasDropDownItems)
                {
                    Release(dropDown.DropDownItems);
                }
            }
        }

        /// <summary>
        /// A group shows as a box with its commands in a tool strip and its text below them.
        /// </summary>
        private Control CreateGroup(RibbonGroup group)
        {
            Panel box = new Panel { Height = GroupsHeight - 8, BorderStyle = BorderStyle.FixedSingle, Margin = new Padding(2) };
            Label caption = new Label { Text = group.Text, Dock = DockStyle.Bottom, Height = 16, TextAlign = ContentAlignment.MiddleCenter };
            if (group.DialogButtonVisible)
            {
                caption.Cursor = Cursors.Hand;
                caption.Click += (sender, e) => group.OnDialogButtonClick();
            }
            ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System, LayoutStyle = ToolStripLayoutStyle.Flow };
            foreach (CommandBase command in group.Commands)
            {
                AddItem(strip.Items, command);
            }
            box.Controls.Add(strip);
            box.Controls.Add(caption);
            int width = 8;
            foreach (ToolStripItem item in strip.Items)
            {
                width += (item.AutoSize ? item.GetPreferredSize(Size.Empty) : item.Size).Width + 2;
            }
            box.Width = Math.Max(Math.Min(width, 600), TextRenderer.MeasureText(group.Text, Font).Width + 12);
            // Widened while a command's rows flow below the group (up to one row of them all), so that each one shows at least to its middle.
            for (strip.PerformLayout(); box.Width < width && strip.Items.Cast<ToolStripItem>().Any(item => item.Available && item.Bounds.Y + item.Height / 2 > strip.Height); strip.PerformLayout())
            {
                box.Width += 40;
            }
            return box;
        }

        /// <summary>
        /// Adds the tool strip item that shows the command; a box adds its commands instead.
        /// </summary>
        private ToolStripItem AddItem(ToolStripItemCollection items, CommandBase command)
        {
            if (command is CommandBox)
            {
                foreach (CommandBase child in command.Commands)
                {
                    AddItem(items, child);
                }
                return null;
            }
            ToolStripItem item = CreateItem(command);
            item.Visible = command.Visible;
            item.Enabled = command.Enabled;
            if (command.SuperTipSettings != null && !string.IsNullOrEmpty(command.SuperTipSettings.Text))
            {
                item.ToolTipText = command.SuperTipSettings.Text;
            }
            if (!command.ForegroundStyle.ForeColor.IsEmpty)
            {
                item.ForeColor = command.ForegroundStyle.ForeColor;
            }
            command.Item = item;
            items.Add(item);
            return item;
        }

        private ToolStripItem CreateItem(CommandBase command)
        {
            if (command is SeparatorCommand)
            {
                return new ToolStripSeparator();
            }
            ContainerControlCommand container = command as ContainerControlCommand;
            if (container != null && container.Control != null)
            {
                container.Control.Width = container.ControlWidth;
                // Sized by the control, which takes its command's width: Mono gives a hosted control no preferred width.
                return new ToolStripControlHost(container.Control) { AutoSize = false };
            }
            DropDownCommand dropDown = command as DropDownCommand;
            if (dropDown != null)
            {
                ToolStripDropDownItem button = dropDown.DropDownStyle == DropDownButtonStyle.DropDownButton ? (ToolStripDropDownItem)new ToolStripSplitButton() : new ToolStripDropDownButton();
                SetLook(button, command);
                Gallery gallery = command as Gallery;
                if (gallery != null)
                {
                    foreach (GalleryItem galleryItem in gallery.GalleryItems)
                    {
                        AddItem(button.DropDownItems, galleryItem);
                    }
                }
                foreach (CommandBase child in command.Commands)
                {
                    AddItem(button.DropDownItems, child);
                }
                button.DropDownOpening += (sender, e) =>
                {
                    if (!dropDown.OnDropDownOpening())
                    {
                        button.HideDropDown();
                    }
                };
                button.DropDownClosed += (sender, e) => dropDown.OnDropDownClosed();
                if (button is ToolStripSplitButton)
                {
                    ((ToolStripSplitButton)button).ButtonClick += (sender, e) => command.PerformClick();
                }
                return button;
            }
            ToolStripItem item;
            if (command is LabelCommand)
            {
                item = new ToolStripLabel();
            }
            else if (command.Commands.Count > 0 && !(command is GalleryItem))
            {
                ToolStripMenuItem menu = new ToolStripMenuItem();
                foreach (CommandBase child in command.Commands)
                {
                    AddItem(menu.DropDownItems, child);
                }
                item = menu;
            }
            else
            {
                item = new ToolStripButton { Checked = command.Checked };
            }
            SetLook(item, command);
            item.Click += (sender, e) => command.PerformClick();
            return item;
        }

        private static void SetLook(ToolStripItem item, CommandBase command)
        {
            item.Text = command.Text;
            Image image = command.SizeStyle == CommandSizeMode.Large || command.SizeStyle == CommandSizeMode.LargeIcon ? command.LargeImage ?? command.Image : command.Image ?? command.LargeImage;
            item.Image = image;
            switch (command.Style)
            {
                case CommandStyle.Image:
                case CommandStyle.ImageOnly:
                    item.DisplayStyle = image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
                    break;
                case CommandStyle.Text:
                case CommandStyle.TextOnly:
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    break;
                default:
                    item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    break;
            }
            if (command.SizeStyle == CommandSizeMode.Large || command.SizeStyle == CommandSizeMode.LargeIcon)
            {
                item.TextImageRelation = TextImageRelation.ImageAboveText;
                item.ImageScaling = ToolStripItemImageScaling.None;
            }
        }

        // A designer's initialisation: the layout waits until it ends (part 041's FormBase).
        public void BeginInit()
        {
            this.SuspendLayout();
        }

        public void EndInit()
        {
            this.ResumeLayout();
        }
    }
}
