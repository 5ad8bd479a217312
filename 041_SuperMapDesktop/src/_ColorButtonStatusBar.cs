using System;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// A colour button on the status bar; a newly picked colour runs its action.
    /// </summary>
    internal class _ColorButtonStatusBar : SuperMap.UI.ColorButton, IColorButton, IBaseItem
    {
        private ICtrlAction m_ctrlAction;
        private int m_index;
        private IRibbonTip m_tip;

        internal _ColorButtonStatusBar()
        {
            this.ColorChanged += new EventHandler(_ColorButtonStatusBar_ColorChanged);
        }

        private void _ColorButtonStatusBar_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ctrlAction != null)
                {
                    this.m_ctrlAction.Run();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Reads id, label, index and width (kept only when positive).
        /// </summary>
        internal static _ColorButtonStatusBar FromXml(XmlElement itemNode)
        {
            _ColorButtonStatusBar colorButton = new _ColorButtonStatusBar();
            colorButton.Name = itemNode.GetAttribute("id");
            colorButton.Text = itemNode.GetAttribute("label");
            colorButton.Index = SuperMap.Desktop.UI.CommonToolkit.ConvertStringToInt(itemNode.GetAttribute("index"));
            int width;
            if (int.TryParse(itemNode.GetAttribute("width"), out width) && width > 0)
            {
                colorButton.Width = width;
            }
            return colorButton;
        }

        public ICtrlAction CtrlAction
        {
            get { return this.m_ctrlAction; }
            set { this.m_ctrlAction = value; }
        }

        public string ID
        {
            get { return this.Name; }
        }

        public int Index
        {
            get { return this.m_index; }
            set { this.m_index = value; }
        }

        public IBaseItem RibbonContainer
        {
            get { return null; }
        }

        public IRibbonTip Tip
        {
            get { return this.m_tip; }
            set { this.m_tip = value; }
        }
        // Where the item stands on the screen.
        public System.Drawing.Rectangle DesktopBounds
        {
            get { return this.RectangleToScreen(this.ClientRectangle); }
        }
    }
}
