using System;
using System.Windows.Forms;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// A check box on the status bar; a change of its state runs its action.
    /// </summary>
    internal class _CheckBoxStatusBar : Janus.Windows.EditControls.UICheckBox, ICheckBox, IBaseItem
    {
        private ICtrlAction m_ctrlAction;
        private int m_index;
        private IRibbonTip m_tip;

        internal _CheckBoxStatusBar()
        {
            this.AutoSize = true;
            this.CheckStateChanged += new EventHandler(_CheckBoxStatusBar_CheckStateChanged);
        }

        private void _CheckBoxStatusBar_CheckStateChanged(object sender, EventArgs e)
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
        /// Reads id, label, index, checkState ("true" checks it, in any case) and width (kept only
        /// when positive).
        /// </summary>
        internal static _CheckBoxStatusBar FromXml(XmlElement itemNode)
        {
            _CheckBoxStatusBar checkBox = new _CheckBoxStatusBar();
            checkBox.Name = itemNode.GetAttribute("id");
            checkBox.Text = itemNode.GetAttribute("label");
            checkBox.Index = SuperMap.Desktop.UI.CommonToolkit.ConvertStringToInt(itemNode.GetAttribute("index"));
            checkBox.CheckState = itemNode.GetAttribute("checkState").ToLower().Equals("true") ? CheckState.Checked : CheckState.Unchecked;
            int width;
            if (int.TryParse(itemNode.GetAttribute("width"), out width) && width > 0)
            {
                checkBox.AutoSize = false;
                checkBox.Width = width;
            }
            return checkBox;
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
