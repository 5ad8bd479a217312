/*
 * Builds a ribbon box, a Janus CommandBox that groups commands, either from an XMLRibbonBox model
 * or from a raw XmlElement through FromXml. With a model, Key, BoxStyle, ItemsSpace and Visible
 * are copied when it is built, child commands are made with _RibbonGroup.BuildCommand, and
 * RefreshProperties copies the model's values back after it changes. The IBaseItem members map
 * onto CommandBox ones: ID to Key, Orientation to BoxStyle and ItemSpace to ItemsSpace.
 * CustomProperty lives in the model when there is one, and in a local field otherwise.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Janus.Windows.Ribbon;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
internal class _BoxItem : CommandBox, IBox, IBaseItem, IChangeItemByXml
{
    private XMLRibbonBox m_xmlRibbonBox;

    private int m_index;
	
    private string m_text;

    private IBaseItem m_container;

    private IRibbonTip m_tip;

    private string m_customProperty;
	
    public event EventHandler CtrlActionRun;

    /// <summary>
    /// Used by FromXml; no XML model is attached, so m_xmlRibbonBox stays null.
    /// </summary>
    private _BoxItem(string id)
        : base()
    {
        this.Key = id;
        this.Click += new CommandEventHandler(_BoxItem_Click);
    }

    public _BoxItem(XMLRibbonBox xmlRibbonBox, IBaseItem container)
    {
        this.m_xmlRibbonBox = xmlRibbonBox;
        this.m_container = container;
        this.Key = this.m_xmlRibbonBox.Key;
        this.BoxStyle = this.m_xmlRibbonBox.BoxStyle;
        this.ItemsSpace = this.m_xmlRibbonBox.ItemsSpace;
        this.Visible = this.m_xmlRibbonBox.Visible;

        CommandBase command;

        // Every XML command becomes a child command with this box as its container, added in the
        // order of the XML.
        foreach (XMLRibbonCommand xmlRibbonCommand in xmlRibbonBox.Items)
        {
            command = _RibbonGroup.BuildCommand(xmlRibbonCommand, this);
            this.Commands.Add(command);
        }

        this.Click += new CommandEventHandler(_BoxItem_Click);

    }

    private void _BoxItem_Click(object sender, CommandEventArgs e)
    {
        // The action runs only for a box built from a model in design mode that has a CtrlAction,
        // and CtrlActionRun is raised after the action runs.
        if (this.m_xmlRibbonBox != null && this.m_xmlRibbonBox.IsDesigning && this.CtrlAction != null)
        {
            this.CtrlAction.Run();
            if (this.CtrlActionRun != null)
            {
                this.CtrlActionRun(this, new EventArgs());
            }
        }
    }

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

    internal CommandCollection SubItems
    {
        get
        {
            return Commands;
        }
    }

    public string ID
    {
        get
        {
            return this.Key;
        }
        internal set
        {
            this.Key = value;
        }
    }

    public string Text
    {
        get
        {
            return m_text;
        }
        set
        {
            m_text = value;
        }
    }

    public IBaseItem RibbonContainer
    {
        get
        {
            return this.m_container;
        }
        internal set
        {
            this.m_container = value;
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
        }
    }

    /// <summary>
    /// 获取或设置指示该项的可见性参数。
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

    public string CustomProperty
    {
        get
        {
            // Items from FromXml have no model, so their value is kept in m_customProperty.
            if (this.m_xmlRibbonBox == null)
            {
                return this.m_customProperty;
            }
            return this.m_xmlRibbonBox.CustomProperty;
        }
        set
        {
            if (this.m_xmlRibbonBox == null)
            {
                this.m_customProperty = value;
                return;
            }
            this.m_xmlRibbonBox.CustomProperty = value;
        }
    }
    /// <summary>
    /// 获取项在桌面中的坐标——在整个操作系统中相对于桌面左上角的位置。
    /// </summary>
    public Rectangle DesktopBounds
    {
        get
        {
            // Returns Rectangle.Empty when the box is not on a Ribbon; otherwise it converts the
            // top-left corner from ribbon client coordinates to screen coordinates and keeps the
            // size.
            Rectangle rect = Rectangle.Empty;
            if (this.Ribbon != null)
            {
                Rectangle bounds = this.Bounds;
                Point pt = this.Ribbon.PointToScreen(new Point(bounds.X, bounds.Y));
                rect = new Rectangle(pt.X, pt.Y, bounds.Width, bounds.Height);
            }
            return rect;
        }
    }

    public Orientation Orientation
    {
        get
        {
            // Any BoxStyle other than Horizontal is reported as Vertical.
            Orientation orientation = Orientation.Vertical;
            if (this.BoxStyle == Janus.Windows.Ribbon.BoxStyle.Horizontal)
            {
                orientation = Orientation.Horizontal;
            }
            return orientation;
        }
        internal set
        {
            Janus.Windows.Ribbon.BoxStyle boxStyle = Janus.Windows.Ribbon.BoxStyle.Vertical;
            if (value == Orientation.Horizontal)
            {
                boxStyle = Janus.Windows.Ribbon.BoxStyle.Horizontal;
            }
            this.BoxStyle = boxStyle;
        }
    }

    public int ItemSpace
    {
        get
        {
            return this.ItemsSpace;
        }
        internal set
        {
            // Negative spacing is ignored and the current value is kept.
            if (value >= 0)
            {
                this.ItemsSpace = value;
            }
        }
    }

    /// <summary>
    /// Removal has no effect on this item.
    /// </summary>
    void IChangeItemByXml.Remove()
    {
    }

    #region IXMLElements 成员

    public XMLCommandBase XMLElements
    {
        get
        {
            return this.m_xmlRibbonBox;
        }
    }

    /// <summary>
    /// Copies only the values that differ from the model. On an item with no model the first access
    /// throws, and the stack trace is written to the application output.
    /// </summary>
    public void RefreshProperties()
    {
        try
        {
            if (this.Key != this.m_xmlRibbonBox.Key)
            {
                this.Key = this.m_xmlRibbonBox.Key;
            }
            if (this.BoxStyle != this.m_xmlRibbonBox.BoxStyle)
            {
                this.BoxStyle = this.m_xmlRibbonBox.BoxStyle;
            }
            if (this.ItemSpace != this.m_xmlRibbonBox.ItemsSpace)
            {
                this.ItemSpace = this.m_xmlRibbonBox.ItemsSpace;
            }
            if (this.Visible != this.m_xmlRibbonBox.Visible)
            {
                this.Visible = this.m_xmlRibbonBox.Visible;
            }
        }
        catch (System.Exception ex)
        {
            Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
        }
    }

    #endregion

    internal static _BoxItem FromXml(XmlElement xmlInfo)
    {
        // Reading an absent attribute with GetAttribute gives an empty string, and the id value is
        // used as Key, Name and ID.
        _BoxItem item = new _BoxItem(xmlInfo.GetAttribute("id"));
        try
        {
            item.Name = xmlInfo.GetAttribute("id");
            // Any layoutStyle other than exactly "vertical", including a missing one, gives a
            // horizontal box.
            if (xmlInfo.GetAttribute("layoutStyle").Equals("vertical"))
            {
                item.BoxStyle = Janus.Windows.Ribbon.BoxStyle.Vertical;
            }
            else
            {
                item.BoxStyle = Janus.Windows.Ribbon.BoxStyle.Horizontal;
            }
            // A spacing value that cannot be parsed is dropped here, so the default spacing stays
            // and the remaining attributes are still read.
            try
            {
                string itemSpace = xmlInfo.GetAttribute("itemSpace");
                if (itemSpace.Length != 0)
                {
                    item.ItemsSpace = Convert.ToInt32(itemSpace);
                }
            }
            catch
            {
            }
            item.ID = xmlInfo.GetAttribute("id");
            item.Text = xmlInfo.GetAttribute("label");

            item.Index = UI.CommonToolkit.ConvertStringToInt(xmlInfo.GetAttribute("index"));

            item.CustomProperty = xmlInfo.GetAttribute("customProperty");
        }
        catch (System.Exception ex)
        {
            // A failure while reading attributes is logged, and the partly filled item is still
            // returned.
            Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
        }

        return item;
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
    }

}
}
