/*
 * Builds a themed ribbon check-box item and a status-bar separator panel for the desktop shell's
 * Janus-based UI, plus base types for grid headers that carry a draw style. _CheckBox puts a
 * _RibbonCheckBox into its base command through reflection. It takes label, check state,
 * visibility and width from an XMLRibbonCheckBox command or from an XML element, and runs its
 * control action on a left click. Both check-box classes apply the current theme when constructed,
 * follow the global theme-changed event, and unsubscribe again on disposal. _SeperatorStatusBar
 * styles its border and format styles from a theme's panel style. The header bases copy their draw
 * style when cloned and serialize it only when it is not Normal.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Generic;
using System.Drawing;
using Janus.Windows.UI;
using SuperMap.Desktop.UI;
using Janus.Windows.Ribbon;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Layout;
using System.Diagnostics;
using Janus.Windows.UI.StatusBar;
using FieldInfo = System.Reflection.FieldInfo;
using VisualStyle = Janus.Windows.UI.VisualStyle;
using OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Ribbon check-box command: check state and text are read from and written to CheckBox, ID
    /// maps onto Key, and action and custom property go to the XML command the item was built from.
    /// </summary>
    internal class _CheckBox : CheckBoxCommand, ICheckBox, IBaseItem, IChangeItemByXml, IRegisterTip
    {
        /// <summary>
        /// Command this item was built from; it stays null when the item comes from FromXml, which
        /// is why CheckBox_CheckedChanged tests it before use.
        /// </summary>
        XMLRibbonCheckBox m_xmlRibbonCommand = null;
        /// <summary>
        /// Re-entrancy guard, true only while CheckBox_CheckedChanged flips the check back, so the
        /// nested CheckedChanged raised by that flip does not flip it again.
        /// </summary>
        bool m_isSet = false;
        /// <summary>
        /// Position read from the "index" attribute in FromXml; this class does not use it
        /// otherwise.
        /// </summary>
        private int m_index;
        private Janus.Windows.EditControls.UICheckBox m_checkBox;

        public int Index
        {
            get { return this.m_index; }
            set { this.m_index = value; }
        }
        public CheckState CheckState
        {
            get { return this.CheckBox.CheckState; }
            set { this.CheckBox.CheckState = value; }
        }
        public string ID
        {
            get { return this.Key; }

            set
            {
                this.Key = value;
            }
        }

        public ICtrlAction CtrlAction
        {
            get { return this.m_xmlRibbonCommand.CtrlAction; }
            set { this.m_xmlRibbonCommand.CtrlAction = value; }
        }

        public string Text
        {
            get { return this.CheckBox.Text; }
            set { this.CheckBox.Text = value; }
        }

        IBaseItem m_container;
        public IBaseItem RibbonContainer
        {
            get { return this.m_container; }
            internal set { this.m_container = value; }
        }

        public new string CustomProperty
        {
            get { return this.m_xmlRibbonCommand.CustomProperty; }
            set { this.m_xmlRibbonCommand.CustomProperty = value; }
        }

        /// <summary>
        /// Bounds are relative to the Ribbon, so only the top-left corner is converted to screen
        /// coordinates and the size is kept; for example Bounds (10,5,80,22) on a ribbon whose
        /// client origin is at screen (100,200) gives (110,205,80,22). Empty when the item is on no
        /// ribbon.
        /// </summary>
        public Rectangle DesktopBounds
        {
            get
            {
                Rectangle rect = Rectangle.Empty;
                if (this.Ribbon != null)
                {
                    Rectangle bRect = this.Bounds;
                    Point p = this.Ribbon.PointToScreen(new Point(bRect.X, bRect.Y));
                    rect = new Rectangle(p.X, p.Y, bRect.Width, bRect.Height);
                }
                return rect;
            }
        }

        IRibbonTip m_tip;
        public IRibbonTip Tip
        {
            get { return this.m_tip; }
            set { this.m_tip = value; }
        }

        /// <summary>
        /// Returns the control created in SetInnerCheckBox, or null if the reflected field was not
        /// found.
        /// </summary>
        public override Control Control
        {
            get { return this.m_checkBox; }
        }

        ///<summary>
        ///通过XMLRibbonCommand创建一个RibbonCheckBox
        ///</summary>
        /// <param name="xmlRibbonCommand">XMLRibbonCommand对象</param>
        /// <param name="container">RibbonToolkit或XMLRibbonGroup对象</param>
        internal _CheckBox(XMLRibbonCheckBox xmlRibbonCommand, IBaseItem container)
        {
            m_xmlRibbonCommand = xmlRibbonCommand;
            this.m_container = container;
            // The inner control is injected before any handler is attached or any property is set.
            SetInnerCheckBox();
            this.CheckBox.MouseClick += new MouseEventHandler(CheckBox_MouseClick);
            this.CheckBox.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
            this.CheckBox.Disposed += new EventHandler(CheckBox_Disposed);
            this.CheckBox.EnabledChanged += new EventHandler(CheckBox_EnabledChanged);
            this.CheckBox.TextChanged += new EventHandler(CheckBox_TextChanged);
            this.CheckBox.ParentChanged += new EventHandler(CheckBox_ParentChanged);
            // Applies the theme that is current now, then follows later changes; CheckBox_Disposed
            // removes the subscription.
            if (CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
                this.ChangeThemeStyle(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(_Toolkit_ThemeStyleChangedEvent);
            this.ID = xmlRibbonCommand.Key;
            this.CheckBox.Text = this.m_xmlRibbonCommand.Label;
            this.CheckBox.CheckState = this.m_xmlRibbonCommand.CheckState;
            this.Visible = this.m_xmlRibbonCommand.Visible;

            // Width rule: a positive XML width overrides the control, otherwise the control's
            // current width is written back into the XML; for example XML width 0 and ControlWidth
            // 90 leave the XML with 90.
            if (m_xmlRibbonCommand.Width > 0)
                this.ControlWidth = m_xmlRibbonCommand.Width;
            else
                this.m_xmlRibbonCommand.Width = this.ControlWidth;
            // The action is built after key, state and width are set, and it receives this item.
            this.m_xmlRibbonCommand.BuildCtrlAction(this);
            _Button.SetScreenTip(this, m_xmlRibbonCommand);

        }
        /// <summary>
        /// Used by FromXml; wires the same handlers and theme as the XML constructor, but there is
        /// no XML command, so the caller fills ID, text, state and width.
        /// </summary>
        _CheckBox()
        {
            SetInnerCheckBox();
            this.CheckBox.MouseClick += new MouseEventHandler(CheckBox_MouseClick);
            this.CheckBox.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
            this.CheckBox.Disposed += new EventHandler(CheckBox_Disposed);
            this.CheckBox.EnabledChanged += new EventHandler(CheckBox_EnabledChanged);
            this.CheckBox.TextChanged += new EventHandler(CheckBox_TextChanged);
            this.CheckBox.ParentChanged += new EventHandler(CheckBox_ParentChanged);
            if (CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
                this.ChangeThemeStyle(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(_Toolkit_ThemeStyleChangedEvent);
        }

        /// <summary>
        /// Disposes the item image and the super-tip image and clears both references so a second
        /// Dispose skips them, then defers to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        /// Builds an item from an element's id, label, index, checkState, width, screen-tip and
        /// customProperty attributes. Any exception is written to the output window and the partly
        /// filled item is returned, or null if the constructor itself failed.
        /// </summary>
        internal static _CheckBox FromXml(XmlElement itemNode)
        {
            _CheckBox checkbox = null;
            try
            {
                checkbox = new _CheckBox();
                checkbox.ID = itemNode.GetAttribute("id");
                checkbox.Text = itemNode.GetAttribute("label");
                checkbox.Index = SuperMap.Desktop.UI.CommonToolkit.ConvertStringToInt(itemNode.GetAttribute("index"));
                // Compared after ToLower, so "True" or "TRUE" checks the box; any other value
                // leaves it unchecked.
                if (itemNode.GetAttribute("checkState").ToLower().Equals("true"))
                    checkbox.CheckState = CheckState.Checked;
                else
                    checkbox.CheckState = CheckState.Unchecked;
                int width = 0;
                // Convert.ToInt32 throws on a missing or non-numeric value; the exception is
                // swallowed and width stays 0, so the control keeps its current width.
                try
                {
                    width = Convert.ToInt32(itemNode.GetAttribute("width"));
                }
                catch
                {
                }
                if (width > 0)
                {
                    checkbox.ControlWidth = width;
                }
                _Button.SetScreenTip(checkbox, itemNode);
                checkbox.CustomProperty = itemNode.GetAttribute("customProperty");
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return checkbox;
        }

        /// <summary>
        /// Registers the super tip on CheckBox through the ribbon's tip component; a null ribbon
        /// makes this a no-op.
        /// </summary>
        public void RegisterScreenTip(Janus.Windows.Ribbon.Ribbon ribbon)
        {
            if (ribbon != null)
                ribbon.SuperTipComponent.SetSuperTip(this.CheckBox, this.SuperTipSettings);
        }

        /// <summary>
        /// Re-measures when the control moves to a new parent or its label changes, so the width
        /// follows the text.
        /// </summary>
        private void CheckBox_ParentChanged(object sender, EventArgs e)
        {
            this.ControlWidth = MeasureWidth();
        }

        private void CheckBox_TextChanged(object sender, EventArgs e)
        {
            this.ControlWidth = MeasureWidth();
        }

        /// <summary>
        /// Clears the fore colour first, so a disabled box falls back to the default; the theme's
        /// dark fore colour is restored only when enabled and a theme exists.
        /// </summary>
        private void CheckBox_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                this.CheckBox.FormatStyle.ForeColor = Color.Empty;
                if (this.CheckBox.Enabled && CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
                    this.CheckBox.FormatStyle.ForeColor = CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.RibbonStyle.ForeColorDark;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Removing a new delegate works because delegates compare equal on target and method, so
        /// this detaches the handler added in the constructor.
        /// </summary>
        private void CheckBox_Disposed(object sender, EventArgs e)
        {
            CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(_Toolkit_ThemeStyleChangedEvent);
        }

        void _Toolkit_ThemeStyleChangedEvent(object sender, ThemeStyleChangedEventArgs args)
        {
            this.ChangeThemeStyle(args.ThemeStyle);
        }


        /// <summary>
        /// 改变控件的主题样式
        /// </summary>
        /// <param name="themeStyle"></param>
        protected void ChangeThemeStyle(ThemeStyle themeStyle)
        {
            // Custom scheme tinted with the theme's ribbon back colour; fore colour follows the
            // same enabled rule as CheckBox_EnabledChanged, and the width is re-measured because
            // the measuring font comes from the main form's theme.
            this.CheckBox.OfficeColorScheme = OfficeColorScheme.Custom;
            this.CheckBox.OfficeCustomColor = themeStyle.RibbonStyle.BackColor;
            if (this.CheckBox.Enabled)
                this.CheckBox.FormatStyle.ForeColor = themeStyle.RibbonStyle.ForeColorDark;
            else
                this.CheckBox.FormatStyle.ForeColor = Color.Empty;
            this.ControlWidth = MeasureWidth();

        }


        /// <summary>
        /// Copies the inner control's state to the command. In design mode with an action, the
        /// check is flipped straight back, so clicks do not change the state: checking sets Checked
        /// true, the flip raises a nested event that sets Checked false and is skipped by m_isSet,
        /// and the box ends unchecked.
        /// </summary>
        void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_checkBox != null)
                this.Checked = this.m_checkBox.Checked;
            if (this.m_xmlRibbonCommand != null && this.m_xmlRibbonCommand.IsDesigning && this.CtrlAction != null && !this.m_isSet)
            {
                this.m_isSet = true;
                this.CheckBox.Checked = !this.CheckBox.Checked;
                this.m_isSet = false;
            }

        }

        /// <summary>
        /// Only the left button runs the action; CtrlActionRun is raised after Run returns, and any
        /// exception is logged rather than rethrown.
        /// </summary>
        void CheckBox_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (this.CtrlAction != null)
                    {
                        this.CtrlAction.Run();
                        if (this.CtrlActionRun != null)
                            this.CtrlActionRun(this, new EventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据当前实际的核心控件的字状宽度调整当前控件的宽度。
        /// </summary>
        private int MeasureWidth()
        {
            Graphics g = null;
            int width = this.CheckBox.Width;
            try
            {
                g = this.CheckBox.CreateGraphics();
                width = (int)g.MeasureString(this.Text, Application.ActiveApplication.MainForm.ThemeStyle.RibbonStyle.Font).Width +
                   Application.ActiveApplication.MainForm.ThemeStyle.RibbonStyle.Font.Height
                    + CheckBoxRenderer.GetGlyphSize(g, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal).Width;
            }
            catch
            {

            }
            finally
            {
                if (g != null)
                {
                    g.Dispose();
                }
            }
            return width;
        }

        #region RibbonCheckBx
        /// <summary>
        /// Looks up a non-public instance field named "a" declared on the direct base type and
        /// stores a configured _RibbonCheckBox in it and in m_checkBox. If the field is absent,
        /// m_checkBox stays null and nothing is injected; exceptions are logged.
        /// </summary>
        private void SetInnerCheckBox()
        {
            Type type = this.GetType();
            try
            {
                FieldInfo fi = type.BaseType.GetField("a", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.ExactBinding);
                if (fi != null)
                {
                    m_checkBox = new _RibbonCheckBox();
                    m_checkBox.ShowFocusRectangle = false;
                    // Enabled is copied once here; later changes to the command are not pushed by
                    // this method.
                    m_checkBox.Enabled = this.Enabled;
                    m_checkBox.BackColor = System.Drawing.Color.Transparent;
                    m_checkBox.VisualStyle = VisualStyle.Office2007;
                    // Fixed height of 22 with AutoSize off, so only ControlWidth changes size
                    // later.
                    m_checkBox.Height = 22;
                    m_checkBox.AutoSize = false;
                    fi.SetValue(this, m_checkBox);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region INewItem 成员

        /// <summary>
        /// Raised after the action has run, by CheckBox_MouseClick.
        /// </summary>
        public event EventHandler CtrlActionRun;

        #endregion

        #region IChangeItemByXml 成员

        void IChangeItemByXml.Remove()
        {
        }

        public XMLCommandBase XMLElements
        {
            get { return this.m_xmlRibbonCommand; }
        }

        /// <summary>
        /// Re-syncs the control from the XML command, assigning only values that differ so no
        /// needless change events fire. As in the constructor, a positive differing XML width wins;
        /// otherwise the control width is written back, for example XML 0 and control 80 make the
        /// XML 80.
        /// </summary>
        public void RefreshProperties()
        {
            try
            {
                if (this.CheckBox.Text != this.m_xmlRibbonCommand.Label)
                {
                    this.CheckBox.Text = this.m_xmlRibbonCommand.Label;
                }
                if (this.CheckBox.CheckState != this.m_xmlRibbonCommand.CheckState)
                {
                    this.CheckBox.CheckState = this.m_xmlRibbonCommand.CheckState;
                }
                if (this.Visible != this.m_xmlRibbonCommand.Visible)
                {
                    this.Visible = this.m_xmlRibbonCommand.Visible;
                }
                if (this.ControlWidth != this.m_xmlRibbonCommand.Width && this.m_xmlRibbonCommand.Width > 0)
                {
                    this.ControlWidth = m_xmlRibbonCommand.Width;
                }
                else
                {
                    this.m_xmlRibbonCommand.Width = this.ControlWidth;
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
        /// Explicit interface member forwarding to the item's own Visible.
        /// </summary>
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

        #endregion
    }

    /// <summary>
    /// Janus check box that follows the global theme and, after normal painting, draws its glyph
    /// again with the desktop's own renderer.
    /// </summary>
    internal class _RibbonCheckBox : Janus.Windows.EditControls.UICheckBox
    {
        public _RibbonCheckBox()
        {
            if (CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
                this.ChangeThemeStyle(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            // Subscribed here and removed in Dispose.
            CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(_Toolkit_ThemeStyleChangedEvent);
        }

        void _Toolkit_ThemeStyleChangedEvent(object sender, ThemeStyleChangedEventArgs args)
        {
            this.ChangeThemeStyle(args.ThemeStyle);
        }

        /// <summary>
        /// Base disposal runs first, then the theme handler is detached.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(_Toolkit_ThemeStyleChangedEvent);
        }

        /// <summary>
        /// 改变控件的主题样式
        /// </summary>
        /// <param name="themeStyle"></param>
        protected void ChangeThemeStyle(ThemeStyle themeStyle)
        {
            // OneNoteLike scheme tinted with the theme's back colour; the fore colour is set
            // whatever the enabled state.
            this.OfficeColorScheme = OfficeColorScheme.OneNoteLike;
            this.OfficeCustomColor = themeStyle.RibbonStyle.BackColor;
            this.ForeColor = themeStyle.RibbonStyle.ForeColorDark;
        }

        /// <summary>
        /// A failing base paint is swallowed and a repaint is requested. The glyph is then drawn at
        /// the left edge and centred vertically, for example height 22 and glyph 13 give y = 4 by
        /// integer division. This needs a current theme, because its back colour feeds the
        /// renderer.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            try
            {
                base.OnPaint(pevent);
            }
            catch
            {
                this.Invalidate();
            }
            System.Drawing.Size size = CheckBoxRenderer.GetGlyphSize(pevent.Graphics, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
            SuperMap.Desktop.UI.UIControlRenderer renderer =
                new SuperMap.Desktop.UI.UIControlRenderer(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.RibbonStyle.BackColor);
            renderer.PaintCheckBox(pevent.Graphics, new Rectangle(0, (this.Height - size.Height) / 2, size.Width, size.Height), this.CheckState,
                this.Focused, false, !this.Enabled);
        }
    }

    /// <summary>
    /// Thin status-bar panel used as a separator: 5 pixels wide at minimum, bordered,
    /// centre-aligned text. Its CtrlAction getter returns null and its Enabled getter returns true;
    /// both setters ignore the value.
    /// </summary>
    internal class _SeperatorStatusBar : UIStatusBarPanel, IUIItemBase, IBaseItem
    {
        int m_index;
        string m_id;
        IRibbonTip m_tip;
        string m_customProperty;

        IBaseItem m_container;

        internal _SeperatorStatusBar()
            : base()
        {
            this.Width = 5;
            this.MinWidth = 5;
            this.DrawBorder = true;
            this.PanelType = StatusBarPanelType.Text;
            this.Alignment = HorizontalAlignment.Center;
            // Click handling and background layout are wired only when the panel exposes a
            // control.
            if (this.Control != null)
            {
                this.Control.MouseClick += new MouseEventHandler(baseItem_Click);
                this.Control.BackgroundImageLayout = ImageLayout.Center;
            }
        }

        /// <summary>
        /// Border takes the panel's main colour; normal and hot format styles both take the
        /// inner-area style. A null style or panel style leaves the panel unchanged, and any
        /// exception is swallowed.
        /// </summary>
        public void OnChangeThemeStyle(ThemeStyle style)
        {
            try
            {
                if (style == null || style.PanelStyle == null)
                    return;
                UIInnerThemeStyle topInnerStyle = style.PanelStyle.InnerAreaStyle;
                this.BorderColor = style.PanelStyle.MainColor;
                CommonToolkit.ThemeStyleWrap.SetUIPanelInnerStyle(this.FormatStyle, topInnerStyle);
                CommonToolkit.ThemeStyleWrap.SetUIPanelInnerStyle(this.HotFormatStyle, topInnerStyle);
            }
            catch
            { }
        }

        public int Index
        {
            get
            {
                return this.m_index;
            }
            set
            {
                m_index = value;
            }
        }

        public string ID
        {
            get
            {
                return this.m_id;
            }
            set
            {
                this.m_id = value;
            }
        }

        public ICtrlAction CtrlAction
        {
            get
            {
                return null;
            }
            set
            {
                ;
            }
        }

        /// <summary>
        /// Returns Bounds as they are, without converting them to screen coordinates.
        /// </summary>
        public Rectangle DesktopBounds
        {
            get
            {
                return this.Bounds;
            }
        }


        public bool Enabled
        {
            get
            {
                return true;
            }
            set
            {

            }
        }
        public IRibbonTip Tip
        {
            get { return this.m_tip; }
            set { this.m_tip = value; }
        }

        public string CustomProperty
        {
            get
            {
                return this.m_customProperty;
            }
            set
            {
                this.m_customProperty = value;
            }
        }
        public IBaseItem RibbonContainer
        {
            get { return this.m_container; }
            internal set { this.m_container = value; }
        }

        #region INewItem 成员

        public event EventHandler CtrlActionRun;

        #endregion

        /// <summary>
        /// Reacts to any mouse button, unlike the check box, which filters to the left button;
        /// exceptions are logged.
        /// </summary>
        private void baseItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CtrlAction != null)
                {
                    this.CtrlAction.Run();
                    if (this.CtrlActionRun != null)
                        this.CtrlActionRun(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        #region IBaseItem 成员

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

        /// <summary>
        /// Explicit interface member forwarding to the panel's own Text.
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

namespace DevAge.Drawing.VisualElements
{
    /// <summary>
    /// Header base implementation.
    /// </summary>
    [Serializable]
    internal abstract class HeaderBase : BackgroundBase, IHeader
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HeaderBase"/> class.
        /// </summary>
        public HeaderBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HeaderBase"/> class as a clone of the provided one.
        /// </summary>
        /// <param name="other">The other instance used to create the clone.</param>
        public HeaderBase(HeaderBase other) : base(other)
        {
            // The base copy runs first, then the draw style is copied.
            this.Style = other.Style;
        }

        /// <summary>
        /// Normal is the default, which ShouldSerializeStyle relies on.
        /// </summary>
        private ControlDrawStyle mControlDrawStyle = ControlDrawStyle.Normal;
        /// <summary>
        /// Gets or sets the style.
        /// </summary>
        /// <value>The style.</value>
        public virtual ControlDrawStyle Style
        {
            get
            {
                return mControlDrawStyle;
            }
            set
            {
                mControlDrawStyle = value;
            }
        }
		/// <summary>
		///     This member supports the .NET Framework infrastructure and is not intended to be used directly from your
		///     code. Determines whether the Style should be serialized.
		/// </summary>
		/// <returns>true if the Style is not Normal</returns>
        protected virtual bool ShouldSerializeStyle()
        {
            // Follows the ShouldSerializeXxx convention of System.ComponentModel: the style is
            // persisted only when it differs from the Normal default.
            return this.Style != ControlDrawStyle.Normal;
        }
    }

    /// <summary>
    /// RowHeader base implementation.
    /// </summary>
    [Serializable]
    internal abstract class RowHeaderBase : HeaderBase, IRowHeader
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RowHeaderBase"/> class.
        /// </summary>
        public RowHeaderBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RowHeaderBase"/> class as a clone of the provided one.
        /// </summary>
        /// <param name="other">The other instance used to create the clone.</param>
        public RowHeaderBase(RowHeaderBase other) : base(other)
        {
        }
    }

    /// <summary>
    /// ColumnHeader base implementation.
    /// </summary>
    [Serializable]
    internal abstract class ColumnHeaderBase : HeaderBase, IColumnHeader
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnHeaderBase"/> class.
        /// </summary>
        public ColumnHeaderBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnHeaderBase"/> class as a clone of the provided one.
        /// </summary>
        /// <param name="other">The other instance used to create the clone.</param>
        public ColumnHeaderBase(ColumnHeaderBase other) : base(other)
        {
        }
    }
}
