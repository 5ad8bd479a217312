using System;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// A whole-number up-down box on the status bar; a change of its value runs its action.
    /// </summary>
    internal class _IntegerUpDownStatusBar : Janus.Windows.GridEX.EditControls.IntegerUpDown, IIntegerUpDown, IBaseItem
    {
        private ICtrlAction m_ctrlAction;
        private int m_index;
        private IRibbonTip m_tip;

        internal _IntegerUpDownStatusBar()
        {
            this.ValueChanged += new EventHandler(_IntegerUpDownStatusBar_ValueChanged);
        }

        public void Initialize(int minValue, int maxValue, int value)
        {
            this.Minimum = minValue;
            this.Maximum = maxValue;
            this.Value = value;
        }

        private void _IntegerUpDownStatusBar_ValueChanged(object sender, EventArgs e)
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
        /// Reads id, index, width, minValue, maxValue, value and increment as the ribbon's up-down
        /// box does: a missing or bad number keeps the full int range, a value of 0 and a step of 1.
        /// </summary>
        internal static _IntegerUpDownStatusBar FromXml(XmlElement itemNode)
        {
            _IntegerUpDownStatusBar upDown = new _IntegerUpDownStatusBar();
            upDown.Name = itemNode.GetAttribute("id");
            upDown.Index = SuperMap.Desktop.UI.CommonToolkit.ConvertStringToInt(itemNode.GetAttribute("index"));
            int number;
            if (int.TryParse(itemNode.GetAttribute("width"), out number) && number > 0)
            {
                upDown.Width = number;
            }
            upDown.Minimum = int.TryParse(itemNode.GetAttribute("minValue"), out number) ? number : int.MinValue;
            upDown.Maximum = int.TryParse(itemNode.GetAttribute("maxValue"), out number) ? number : int.MaxValue;
            if (upDown.Maximum < upDown.Minimum)
            {
                upDown.Maximum = upDown.Minimum;
            }
            number = int.TryParse(itemNode.GetAttribute("value"), out number) ? number : 0;
            upDown.Value = Math.Max(upDown.Minimum, Math.Min(upDown.Maximum, number));
            if (int.TryParse(itemNode.GetAttribute("increment"), out number) && number > 0)
            {
                upDown.Increment = number;
            }
            return upDown;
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
        // Where the item is, as the other status bar items give it.
    }
}
