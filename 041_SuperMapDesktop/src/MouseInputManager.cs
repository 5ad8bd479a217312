using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 鼠标输入绘制参数：启用时在鼠标旁以提示的方式显示当前的参数值
    /// </summary>
    internal class MouseInputManager
    {
        private Control m_containControl;
        private IGeometryDrawingManager m_drawingManager;
        private ParameterInputMethod m_inputMethod;
        private ToolTip m_toolTip;
        private bool m_isEnable;

        public MouseInputManager(Control containControl, IGeometryDrawingManager drawingManager)
        {
            this.m_containControl = containControl;
            this.m_drawingManager = drawingManager;
            this.m_toolTip = new ToolTip();
            // The tip goes when the mouse leaves the map, also onto the tip itself, so the map keeps the moves and clicks there.
            containControl.MouseLeave += (sender, e) => this.m_toolTip.Hide(containControl);
        }

        internal bool IsEnable
        {
            get
            {
                return this.m_isEnable;
            }
        }

        internal void EnableMouseInput(ParameterInputMethod inputMethod)
        {
            this.m_inputMethod = inputMethod;
            this.m_isEnable = true;
        }

        internal void DisEnableMouseInput()
        {
            this.m_isEnable = false;
            if (this.m_containControl != null)
            {
                this.m_toolTip.Hide(this.m_containControl);
            }
        }

        /// <summary>
        /// 在鼠标旁显示输入方式的提示和当前点的坐标
        /// </summary>
        internal void SetInputValue(GeometryDrawingParameter parameter)
        {
            if (!this.m_isEnable || this.m_containControl == null || parameter == null)
            {
                return;
            }
            // The tip shows the parameter as the input manager fills it for the input the drawing asks: none for a drawing that
            // asks no parameter (None, as the point tool does) or a parameter that holds no point.
            if (this.m_inputMethod == null || this.m_inputMethod.ParameterType == DrawingParameterType.None || parameter.Point2D == SuperMap.Data.Point2D.Empty)
            {
                this.m_toolTip.Hide(this.m_containControl);
                return;
            }
            string tipText = string.Format("X: {0}\r\nY: {1}", parameter.Point2D.X, parameter.Point2D.Y);
            if (this.m_inputMethod != null && !string.IsNullOrEmpty(this.m_inputMethod.Tips))
            {
                tipText = this.m_inputMethod.Tips + "\r\n" + tipText;
            }
            Point location = this.m_containControl.PointToClient(Control.MousePosition);
            this.m_toolTip.Show(tipText, this.m_containControl, location.X + 16, location.Y + 16);
        }
    }
}
