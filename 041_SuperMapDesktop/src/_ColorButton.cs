using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Ribbon;

namespace SuperMap.Desktop
{
    /// <summary>
    /// A ribbon button that lets the user pick a colour and then runs its action, which reads the
    /// colour through IColorButton.
    /// </summary>
    internal class _ColorButton : ButtonCommand, IColorButton, IBaseItem
    {
        private XMLRibbonColorButton m_xmlRibbonCommand;
        private IBaseItem m_container;
        private int m_index;
        private IRibbonTip m_tip;

        internal _ColorButton(XMLRibbonColorButton xmlRibbonCommand, IBaseItem container)
        {
            this.m_xmlRibbonCommand = xmlRibbonCommand;
            this.m_container = container;
            this.Key = xmlRibbonCommand.Key;
            this.Text = xmlRibbonCommand.Label;
            this.Visible = xmlRibbonCommand.Visible;
            if (!string.IsNullOrEmpty(xmlRibbonCommand.ImageFile) && xmlRibbonCommand.Image == null)
            {
                xmlRibbonCommand.LoadImage();
            }
            this.Image = xmlRibbonCommand.Image;
            if (!string.IsNullOrEmpty(xmlRibbonCommand.ImageFile) && xmlRibbonCommand.LargeImage == null)
            {
                xmlRibbonCommand.LoadLargeImage();
            }
            this.LargeImage = xmlRibbonCommand.LargeImage;
            this.Style = xmlRibbonCommand.Style;
            this.SizeStyle = (Janus.Windows.Ribbon.CommandSizeMode)(SizeStyle)xmlRibbonCommand.SizeMode;
            this.Click += new CommandEventHandler(_ColorButton_Click);
            // The action is built last, so it receives the button with its state set.
            xmlRibbonCommand.BuildCtrlAction(this);
        }

        /// <summary>
        /// The action runs only when the user takes a colour; a cancelled dialog changes nothing.
        /// </summary>
        private void _ColorButton_Click(object sender, CommandEventArgs e)
        {
            try
            {
                using (ColorDialog dialog = new ColorDialog())
                {
                    dialog.Color = this.Color;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        this.Color = dialog.Color;
                        if (this.CtrlAction != null)
                        {
                            this.CtrlAction.Run();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public Color Color { get; set; }

        public ICtrlAction CtrlAction
        {
            get { return this.m_xmlRibbonCommand.CtrlAction; }
            set { this.m_xmlRibbonCommand.CtrlAction = value; }
        }

        public string ID
        {
            get { return this.Key; }
        }

        public int Index
        {
            get { return this.m_index; }
            set { this.m_index = value; }
        }

        public IBaseItem RibbonContainer
        {
            get { return this.m_container; }
        }

        public IRibbonTip Tip
        {
            get { return this.m_tip; }
            set { this.m_tip = value; }
        }
        // Where the button stands on the screen: its ribbon bounds in screen coordinates, empty without a ribbon.
        public System.Drawing.Rectangle DesktopBounds
        {
            get
            {
                if (this.Ribbon == null)
                {
                    return System.Drawing.Rectangle.Empty;
                }
                System.Drawing.Point point = this.Ribbon.PointToScreen(this.Bounds.Location);
                return new System.Drawing.Rectangle(point, this.Bounds.Size);
            }
        }
    }
}
