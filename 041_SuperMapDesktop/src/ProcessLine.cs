/*
 * Models one connector between two process nodes in a diagram, together with the drawing state for
 * that connector. Callers place the line by calling the AdjustFromPoint and AdjustToPoint
 * overloads, which clip the endpoints to the borders of the output and input node rectangles. Draw
 * then strokes the line, blue when IsReady finds both ends ready and grey otherwise. IsReady works
 * from two things: the states of the logic nodes attached through OutputLogicNode and
 * AddInputLogicNodes, and the parameter transfer map kept by the active application's
 * ProcessManager. OutputNode and InputNode must both be set before Draw, because Draw reads their
 * NodeType without a null check.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using SuperMap.Desktop;

    /// <summary>
    /// 节点连线的组成类
    /// </summary>
    internal class ProcessLine
    {
        /// <summary>
        /// 用于输出的节点
        /// </summary>
        private IProcess m_outputNode;

        /// <summary>
        /// 用于输入的节点
        /// </summary>
        private IProcess m_inputNode;

        /// <summary>
        /// 输出的逻辑节点（节点数据接口或者数据节点）
        /// </summary>
        private IProcess m_outputLogicNode;

        /// <summary>
        /// 输入的逻辑节点（算法接口或者展示模块）
        /// </summary>
        private List<IProcess> m_inputLogicNodes;

        /// <summary>
        /// 供保存的参数
        /// </summary>
        private Dictionary<NodeParameter, NodeParameter> m_dicParameters;

        /// <summary>
        /// 画笔
        /// </summary>
        private Pen pen;

        /// <summary>
        /// Line endpoints in diagram coordinates; they start at (-1,-1) until an Adjust method or
        /// the setters place them.
        /// </summary>
        private Point m_fromPoint;
        private Point m_toPoint;
        private bool m_isArrowLine; //是否为箭头线
        private bool m_isChildLine; //是否为输出、结果数据连线
        private bool m_isDash; //是否为虚线

        /// <summary>
        /// The container is stored and handed back through the ProcessContainer property; nothing
        /// in this class reads it.
        /// </summary>
        private ProcessContainer m_processContainer; //记录父容器

        /// <summary>
        /// 流程连线实例
        /// </summary>
        public ProcessLine(ProcessContainer processContainer)
        {
            // Defaults: an arrow line, solid, not a child line.
            this.m_fromPoint = new Point(-1, -1);
            this.m_toPoint = new Point(-1, -1);
            this.m_dicParameters = new Dictionary<NodeParameter, NodeParameter>();
            this.m_isArrowLine = true;
            this.m_isDash = false;
            this.m_isChildLine = false;

            this.m_inputLogicNodes = new List<IProcess>();
            // One pen is reused by every Draw call; its starting light grey matches the not-ready
            // colour.
            this.pen = new Pen(Color.LightGray, 2);

            this.m_processContainer = processContainer;
        }

        /// <summary>
        /// 输出的逻辑节点
        /// </summary>
        public IProcess OutputLogicNode
        {
            get{ return this.m_outputLogicNode; }
            set { this.m_outputLogicNode = value; }
        }

        /// <summary>
        /// 添加输入节点
        /// </summary>
        /// <param name="inputNode"></param>
        public void AddInputLogicNodes(IProcess inputNode)
        {
            // Appends without a duplicate check, so the same node can be listed more than once.
            this.m_inputLogicNodes.Add(inputNode);
        }

        /// <summary>
        /// 输出节点
        /// </summary>
        public IProcess OutputNode
        {
            get { return this.m_outputNode; }
            set { this.m_outputNode = value; }
        }

        /// <summary>
        /// 输入节点
        /// </summary>
        public IProcess InputNode
        {
            get { return this.m_inputNode; }
            set { this.m_inputNode = value; }
        }

        public ProcessContainer ProcessContainer
        {
            get { return this.m_processContainer; }
            set { this.m_processContainer = value; }
        }

        public Dictionary<NodeParameter, NodeParameter> DicParameters
        {
            get { return this.m_dicParameters; }
            // The setter replaces the whole dictionary, so existing references to the old one no
            // longer follow this line.
            set { this.m_dicParameters = value; }
        }

        //属性
        public Point FromPoint
        {
            get { return this.m_fromPoint; }
            set { this.m_fromPoint = value; }
        }
        public Point ToPoint
        {
            get { return this.m_toPoint; }
            set { this.m_toPoint = value; }
        }
        public bool IsArrowLine
        {
            get { return this.m_isArrowLine; }
            set { this.m_isArrowLine = value; }
        }
        public bool IsDash
        {
            get { return this.m_isDash; }
            set { this.m_isDash = value; }
        }
        public bool IsChildLine
        {
            get { return this.m_isChildLine; }
            set { this.m_isChildLine = value; }
        }

        /// <summary>
        /// 判断输入节点是否已经存在
        /// </summary>
        /// <param name="id">节点ID</param>
        /// <returns></returns>
        private bool InputLogicNodeContain(int id)
        {
            // Linear scan that stops at the first node whose ID matches; an empty list gives
            // false.
            bool contained = false;

            foreach (IProcess inputLogicNode in this.m_inputLogicNodes)
            {
                if (inputLogicNode.ID == id)
                {
                    contained = true;
                    break;
                }
            }

            return contained;
        }

        /// <summary>
        /// 表示当前的连线是否处于就绪状态
        /// </summary>
        /// <returns>是否处于就绪状态</returns>
        private bool IsReady()
        {
            // The line counts as ready only when both its output side and at least one input side
            // are ready.
            bool canReady = false;
            bool outputLogicNodeReady = false;
            bool inputLogicNodeReady = false;

            if (this.m_outputLogicNode != null)
            {
                // The output side also accepts ReadyAndTrue, but input nodes further down accept
                // only Ready and ReadyAndRun.
                if (this.m_outputLogicNode.State == State.Ready || this.m_outputLogicNode.State == State.ReadyAndRun || this.m_outputLogicNode.State == State.ReadyAndTrue)
                {
                    outputLogicNodeReady = true;
                }
            }

            // Inputs are checked one at a time, and the loop stops at the first input that
            // qualifies.
            foreach (IProcess input in this.m_inputLogicNodes)
            {
                if (input.State == State.Ready || input.State == State.ReadyAndRun)
                {
                    bool ready = true;

                    foreach (int key in Application.ActiveApplication.ProcessManager.TransferParas.Keys)
                    {//来自于输出的参数个数需要=传入参数的个数，否则视为就绪状态
                        NodeParameter inputPara = Application.ActiveApplication.ProcessManager.GetParameterByID(key);
                        NodeParameter outputPara = Application.ActiveApplication.ProcessManager.GetParameterByID(Application.ActiveApplication.ProcessManager.TransferParas[key]);

                        // m_outputLogicNode is checked for null before it is dereferenced here
                        // whenever an input is in a ready state.
                        if (this.m_outputLogicNode != null && outputPara.ProcessNode.ID == this.m_outputLogicNode.ID && inputPara.ProcessNode.ID == input.ID)
                        {
                            ready = false;
                            if (inputPara.GiveUpPassOn)
                            {
                                ready = true;
                                break;
                            }
                        }
                    }

                    inputLogicNodeReady = !ready;

                    if (inputLogicNodeReady)
                    {
                        break;
                    }
                }
            }

            // Example: output node in ReadyAndTrue, input node in Ready, and one transfer pair
            // linking them without GiveUpPassOn; the result is true and Draw uses the blue pen.
            canReady = outputLogicNodeReady && inputLogicNodeReady;
            return canReady;
        }

        /// <summary>
        /// 绘制连线
        /// </summary>
        /// <param name="g">图形</param>
        public void Draw(Graphics g)
        {
            // The colour is chosen again on every draw, so a change in node state shows up on the
            // next repaint.
            if (this.IsReady())
            {
                this.pen.Color = Color.DeepSkyBlue;
            }
            else
            {
                this.pen.Color = Color.LightGray;
            }

            g.SmoothingMode = SmoothingMode.AntiAlias;

            if (this.m_isArrowLine)
            {
                // The cap is a V shape of two strokes from the tip back to (±2,-4). GDI+ places it
                // at the line end and scales it with the pen width.
                GraphicsPath path = new GraphicsPath();
                path.AddLine(new Point(0, 0), new Point(2, -4));
                path.AddLine(new Point(0, 0), new Point(-2, -4));

                // A null fill path together with a stroke path gives an open arrowhead drawn as
                // strokes rather than a filled triangle.
                CustomLineCap cap = new CustomLineCap(null, path);
                cap.WidthScale = 1f;
                cap.SetStrokeCaps(LineCap.Round, LineCap.Round);

                this.pen.StartCap = LineCap.Flat;

                this.pen.CustomEndCap = cap;

                if (this.m_isDash)
                {
                    this.pen.DashStyle = DashStyle.Custom;
                    // Custom dash pattern: 2 units drawn, 2 units skipped.
                    this.pen.DashPattern = new float[] { 2, 2 };
                }

                g.DrawLine(this.pen, this.m_fromPoint, this.m_toPoint);

                // The path and cap are disposed after DrawLine; the pen still has the cap assigned
                // as its CustomEndCap.
                path.Dispose();
                cap.Dispose();
            }
            else
            {
                if (this.m_isDash)
                {
                    this.pen.DashStyle = DashStyle.Custom;
                    this.pen.DashPattern = new float[] { 2, 2 };
                }

                g.DrawLine(this.pen, this.m_fromPoint, this.m_toPoint);
            }

            //参数节点的绘制
            SolidBrush brush = new SolidBrush(this.pen.Color);
            // Data-type nodes at either end are filled with the line's current colour, so they
            // show the same ready or not-ready state as the line.
            if (this.m_outputNode.NodeType == NodeType.Data)
            {
                g.FillRectangle(brush, this.m_outputNode.NodeRect);
            }
            if (this.m_inputNode.NodeType == NodeType.Data)
            {
                g.FillRectangle(brush, this.m_inputNode.NodeRect);
            }
        }

        /// <summary>
        /// Moves m_fromPoint onto the border of the rectangle (X,Y,width,height), on the side
        /// facing the reference point. If the vertical distance from the centre is larger, the
        /// point goes on the top or bottom edge; otherwise, ties included, on the left or right
        /// edge.
        /// </summary>
        private void AdjustFromPoint(Point point, int X, int Y, int width, int height)
        {
            Point pt1 = point; //引用点
            Point pt2 = new Point(X + width / 2, Y + height / 2);

            // Example: rect (0,0,100,40) has centre (50,20). For reference (80,140), |120| > |30|,
            // so a = (-30*50)/120, which truncates to -12.
            if (Math.Abs(pt1.Y - pt2.Y) > Math.Abs(pt1.X - pt2.X))
            {
                // This check avoids dividing by zero. The offset is scaled by half the width, and
                // integer division truncates toward zero.
                if (pt1.Y != pt2.Y)
                {
                    int a = (pt2.X - pt1.X) * ((int)width / 2) / (pt1.Y - pt2.Y);

                    // System nodes put the bottom exit 20 pixels below the rectangle and Data
                    // nodes put it on the edge. Continuing the example, System gives (62,60) and
                    // Data gives (62,40). For a node of any other type below the rectangle, the
                    // point is left unchanged.
                    if (pt1.Y > (Y + height) && this.OutputNode.NodeType == NodeType.System)
                    {
                        this.m_fromPoint = new Point(pt2.X - a, Y + height + 20);
                    }
                    else if (pt1.Y > (Y + height) && this.OutputNode.NodeType == NodeType.Data)
                    {
                        this.m_fromPoint = new Point(pt2.X - a, Y + height);
                    }
                    else if (pt1.Y < Y)
                    {
                        this.m_fromPoint = new Point(pt2.X + a, Y);
                    }
                }
            }
            else
            {
                if (pt1.X != pt2.X)
                {
                    // Same idea for the side edges: the offset is the vertical distance scaled by
                    // half the height over the horizontal distance. A reference between X and
                    // X+width changes nothing.
                    int b = (pt2.Y - pt1.Y) * ((int)height / 2) / (pt1.X - pt2.X);
                    if (pt1.X > (X + width))
                    {
                        this.m_fromPoint = new Point(X + width, pt2.Y - b);
                    }
                    else if (pt1.X < X)
                    {
                        this.m_fromPoint = new Point(X, pt2.Y + b);
                    }
                }
            }
        }

        /// <summary>
        /// Works like AdjustFromPoint above for m_toPoint, without the 20-pixel System offset; the
        /// bottom exit always sits on the edge.
        /// </summary>
        private void AdjustToPoint(Point point, int X, int Y, int width, int height)
        {
            Point pt1 = point; //引用点
            Point pt2 = new Point(X + width / 2, Y + height / 2);

            if (Math.Abs(pt1.Y - pt2.Y) > Math.Abs(pt1.X - pt2.X))
            {
                if (pt1.Y != pt2.Y)
                {
                    int a = (pt2.X - pt1.X) * ((int)width / 2) / (pt1.Y - pt2.Y);
                    if (pt1.Y > (Y + height))
                    {
                        this.m_toPoint = new Point(pt2.X - a, Y + height);
                    }
                    else if (pt1.Y < Y)
                    {
                        this.m_toPoint = new Point(pt2.X + a, Y);
                    }
                }
            }
            else
            {
                if (pt1.X != pt2.X)
                {
                    int b = (pt2.Y - pt1.Y) * ((int)height / 2) / (pt1.X - pt2.X);
                    if (pt1.X > (X + width))
                    {
                        this.m_toPoint = new Point(X + width, pt2.Y - b);
                    }
                    else if (pt1.X < X)
                    {
                        this.m_toPoint = new Point(X, pt2.Y + b);
                    }
                }
            }
        }

        /// <summary>
        /// 调整来源
        /// </summary>
        /// <param name="point"></param>
        public void AdjustFromPoint(Point point)
        {
            // Uses the node's location and size; if there is no output node, this does nothing.
            if (this.OutputNode != null)
            {
                int x = this.OutputNode.NodeLocation.X;
                int y = this.OutputNode.NodeLocation.Y;
                int width = this.OutputNode.NodeSize.Width;
                int height = this.OutputNode.NodeSize.Height;

                this.AdjustFromPoint(point, x, y, width, height);
            }
        }

        public void AdjustFromPoint(Point point, Point mouseLocation)
        {
            if (this.OutputNode != null)
            {
                int x = this.OutputNode.NodeLocation.X;
                int y = this.OutputNode.NodeLocation.Y;
                int width = this.OutputNode.NodeSize.Width;
                int height = this.OutputNode.NodeSize.Height;
                // While the node is active or the mouse is over its highlight mark, the line stops
                // at the mark's border instead of the node's.
                Rectangle markRect = this.GetMarkRect(this.OutputNode.NodeRect);
                if (this.OutputNode.IsActive || markRect.Contains(mouseLocation))
                {
                    x = markRect.Left;
                    y = markRect.Top;
                    width = markRect.Width;
                    height = markRect.Height;
                }

                this.AdjustFromPoint(point, x, y, width, height);
            }
        }

        private Rectangle GetMarkRect(Rectangle rect)
        {
            // Grows the rectangle by 5 pixels on every side; for example (10,10,100,40) becomes
            // (5,5,110,50).
            return new Rectangle(rect.Left - 5, rect.Top - 5, rect.Width + 10, rect.Height + 10);
        }

        /// <summary>
        /// 调整终点
        /// </summary>
        /// <param name="point"></param>
        public void AdjustToPoint(Point point)
        {
            // If there is no input node, this does nothing and m_toPoint keeps its previous value.
            if (this.InputNode != null)
            {
                int x = this.InputNode.NodeLocation.X;
                int y = this.InputNode.NodeLocation.Y;
                int width = this.InputNode.NodeSize.Width;
                int height = this.InputNode.NodeSize.Height;

                this.AdjustToPoint(point, x, y, width, height);
            }
        }

        public void AdjustToPoint(Point point, Point mouseLocation)
        {
            if (this.InputNode != null)
            {
                int x = this.InputNode.NodeLocation.X;
                int y = this.InputNode.NodeLocation.Y;
                int width = this.InputNode.NodeSize.Width;
                int height = this.InputNode.NodeSize.Height;
                // The mouse test uses the node rectangle grown by 5 pixels, the same as for the
                // output end.
                Rectangle markRect = this.GetMarkRect(this.InputNode.NodeRect);
                if (this.InputNode.IsActive || markRect.Contains(mouseLocation))
                {
                    x = markRect.Left;
                    y = markRect.Top;
                    width = markRect.Width;
                    height = markRect.Height;
                }

                this.AdjustToPoint(point, x, y, width, height);
            }
        }
    }
}
