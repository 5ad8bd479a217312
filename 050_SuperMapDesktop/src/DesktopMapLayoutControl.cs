/*
 * A map layout control that adds a few things to MapLayoutControl: a stored custom element type,
 * redeclared LayoutAction and MapAction properties, and two internal events. The redeclared action
 * setters pass a value to the base control only when it differs from the current one. Other code
 * in the assembly raises the zoom-ratio-range and center events through the Send methods, because
 * nothing in this class raises them itself. The designer container is created in
 * InitializeComponent, which the constructor calls, and released in Dispose.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Layout;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// SuperMap.Desktop.DesktopMapLayoutControl 类初始化新实例。
    /// 这个控件结合了LayoutControl和MapControl组合起来的一个控件
    /// </summary>
    public class DesktopMapLayoutControl : SuperMap.UI.MapLayoutControl
    {
        /// <summary>
        /// Created in InitializeComponent and disposed only on the managed path of Dispose, when
        /// disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region WorkFrame component designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary>
        /// Only stored and returned here. Nothing in this class reads it.
        /// </summary>
        private CustomElementType m_customElementType;
        /// <summary>
        /// 自定义构件通道类型
        /// </summary>
        internal CustomElementType CustomElementType
        {
            get
            {
                return m_customElementType;
            }
            set
            {
                m_customElementType = value;
            }
        }
        /// <summary>
        /// 用户对布局视图进行操作的动作
        /// </summary>
        public new SuperMap.UI.Action LayoutAction
        {
            get
            {
                return base.LayoutAction;
            }
            // Compares with the current base value first, so assigning the same action again never
            // reaches the base setter.
            set
            {
                if (base.LayoutAction != value)
                {
                    base.LayoutAction = value;
                }
            }
        }
        /// <summary>
        /// 用户对地图窗口进行操作的动作。
        /// </summary>
        public new SuperMap.UI.Action MapAction
        {
            get
            {
                return base.MapAction;
            }
            // Uses the same rule as LayoutAction: the base setter runs only for a different
            // action.
            set
            {
                if (base.MapAction != value)
                {
                    base.MapAction = value;
                }
            }
        }
        /// <summary>
        /// 构造函数，创建SuperMap.Desktop.DesktopMapLayoutControl的实例。
        /// </summary>
        public DesktopMapLayoutControl()
        {
            // Must run first so that components exists before Dispose can release it.
            InitializeComponent();
        }

        #region LayoutZoomRatioRangeChanged
        /// <summary>
        /// 视角比例尺范围发生变化
        /// </summary>
        internal event LayoutZoomRatioRangeChangedHandler LayoutZoomRatioRangeChanged;
        /// <summary>
        /// 发送LayoutZoomRatioRangeChanged通知
        /// </summary>
        /// <param name="maxZoomRatio"></param>
        /// <param name="minZoomRatio"></param>
        internal void SendLayoutZoomRatioRangeChanged(double maxZoomRatio, double minZoomRatio)
        {
            // The sender passed to handlers is null, and the maximum and minimum go into the args
            // as given, with no check that max is at least min. Any exception from a handler is
            // swallowed, so the caller continues even if a subscriber fails.
            try
            {
                if (LayoutZoomRatioRangeChanged != null)
                    LayoutZoomRatioRangeChanged(null, new LayoutZoomRatioRangeChangedArgs(maxZoomRatio, minZoomRatio));
            }
            catch { }
        }
        /// <summary>
        /// 视角比例尺中心点发生变化
        /// </summary>
        internal new event System.EventHandler LayoutCenterChanged;
        /// <summary>
        /// 发送视角比例尺中心点发生变化
        /// </summary>
        internal void SendCenterChangedEvent()
        {
            // This event hides the base member, so subscribing through this type gets only what
            // SendCenterChangedEvent raises. Handlers receive this control as the sender. Unlike
            // the zoom-range sender, exceptions from handlers here reach the caller.
            if (LayoutCenterChanged != null)
                LayoutCenterChanged(this, new System.EventArgs());
        }

        #endregion
        /// <summary>
        /// LayoutZoomRatioRangeChanged事件处理委托
        /// </summary>
        public delegate void LayoutZoomRatioRangeChangedHandler(object sender, LayoutZoomRatioRangeChangedArgs e);
        /// <summary>
        /// LayoutZoomRatioRangeChanged事件
        /// </summary>
        public class LayoutZoomRatioRangeChangedArgs : System.EventArgs
        {
            /// <summary>
            /// Set once in the constructor and exposed only through getters, so the args are
            /// read-only to handlers.
            /// </summary>
            private double m_maxZoomRatio;
            private double m_minZoomRatio;
            /// <summary>
            /// The constructor is internal, so only this assembly can create these args.
            /// </summary>
            internal LayoutZoomRatioRangeChangedArgs(double maxZoomRatio, double minZoomRatio)
            {
                m_maxZoomRatio = maxZoomRatio;
                m_minZoomRatio = minZoomRatio;
            }
            /// <summary>
            /// 视角比例尺最大值
            /// </summary>
            public double MaxZoomRatio
            {
                get
                {
                    return m_maxZoomRatio;
                }
            }
            /// <summary>
            /// 视角比例尺最小值
            /// </summary>
            public double MinZoomRatio
            {
                get
                {
                    return m_minZoomRatio;
                }
            }
        }
    }
}
