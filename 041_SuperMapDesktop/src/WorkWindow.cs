/*
 * Holds one work window: its status panel (caption, icon, close button) plus the process nodes and
 * connecting lines shown in it. DrawRectStatus sizes the panel from the caption width and sets
 * RectStatus, which in turn places the close button rectangle. Node IDs for data nodes come from
 * AvailableNodeID when they are added. Three dictionaries keyed by node keep saved positions and
 * texts. CheckNodesLocation and ViewFullPage move nodes back to the current or the original saved
 * positions.
 */
namespace SuperMap.Desktop
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using SuperMap.Desktop;

    /// <summary>
    /// 代表 RibbonControl 下的一个 WorkWindow。
    /// </summary>
    internal class WorkWindow
    {
        /// <summary>
        /// 工作窗体的标题。
        /// </summary>
        private string m_caption;

        /// <summary>
        /// The parent form's Font is used both to measure and to draw the caption.
        /// </summary>
        private Form m_parentForm;

        private bool m_isActive;
        private Icon m_icon;
        private System.Drawing.Image m_closeBlack;
        private System.Drawing.Image m_closeGray;
        private Rectangle m_rectStatus;
        private Rectangle m_rectClose;
        /// <summary>
        /// These three flags control how DrawRectStatus paints the panel border and which close
        /// image it shows.
        /// </summary>
        private bool m_isDrawMark;
        private bool m_isDrawGrayClose;
        private bool m_isDrawBlackClose;
        private bool m_isToolBox;
        private List<IProcess> m_visiableProcessNodes; //用于保存视界中的节点集合
        /// <summary>
        /// Lines are only stored here; removing a node does not remove the lines attached to it.
        /// </summary>
        private List<ProcessLine> m_processLines; //用于保存各节点的连线信息
        private Dictionary<IProcess, Point> m_nodeOriginalLocations; //用于记录节点的初始位置（用于恢复自动整理之前）
        private Dictionary<IProcess, Point> m_nodeLocations; //用于记录节点的位置（用于重整之后的位置恢复）
        private Dictionary<IProcess, string> m_nodeTexts; //用于记录节点的文本

        /// <summary>
        /// 初始化 WorkWindow 类的新实例。
        /// </summary>
        /// <param name="parentForm">父窗体。</param>
        public WorkWindow(Form parentForm)
        {
            this.m_parentForm = parentForm;
            this.m_caption = "";
            this.m_icon = null;
            this.m_isActive = false;
            this.m_isToolBox = false;
            this.m_isDrawMark = false;
            this.m_isDrawGrayClose = false;
            this.m_isDrawBlackClose = false;
            this.m_visiableProcessNodes = new List<IProcess>();
            this.m_processLines = new List<ProcessLine>();
            this.m_nodeLocations = new Dictionary<IProcess, Point>();
            this.m_nodeOriginalLocations = new Dictionary<IProcess, Point>();
            this.m_nodeTexts = new Dictionary<IProcess, string>();

            // RectStatus starts empty, so RectClose stays empty until RectStatus is first set.
            this.m_closeBlack = SuperMap.Desktop.Properties.CoreResources.Image_CloseBlack;
            this.m_closeGray = SuperMap.Desktop.Properties.CoreResources.Image_CloseGray;
        }

        /// <summary>
        /// 获取或设置工作窗体的标题。
        /// </summary>
        public string Caption
        {
            get
            {
                return this.m_caption;
            }
            set
            {
                this.m_caption = value;
            }
        }

        /// <summary>
        /// 获取或设置是否为激活状态。
        /// </summary>
        public bool IsActive
        {
            get
            {
                return this.m_isActive;
            }
            set
            {
                this.m_isActive = value;
            }
        }

        public bool IsDrawMark
        {
            get
            {
                return this.m_isDrawMark;
            }
            set
            {
                this.m_isDrawMark = value;
            }
        }

        public bool IsDrawGrayClose
        {
            get
            {
                return this.m_isDrawGrayClose;
            }
            set
            {
                this.m_isDrawGrayClose = value;
            }
        }

        public bool IsDrawBlackClose
        {
            get
            {
                return this.m_isDrawBlackClose;
            }
            set
            {
                this.m_isDrawBlackClose = value;
            }
        }

        /// <summary>
        /// 获取或设置是否为工具箱。
        /// </summary>
        public bool IsToolBox
        {
            get
            {
                return this.m_isToolBox;
            }
            set
            {
                this.m_isToolBox = value;
            }
        }

        /// <summary>
        /// 是否存在备用的可运行节点
        /// </summary>
        public bool HasReadyProcessNode
        {
            get
            {
                // Only System nodes in exactly State.Ready count; ReadyAndRun and data nodes do
                // not.
                bool state = false;

                foreach (IProcess node in this.m_visiableProcessNodes)
                {
                    if (node.NodeType == NodeType.System && node.State == State.Ready)
                    {
                        state = true;
                        break;
                    }
                }

                return state;
            }
        }

        /// <summary>
        /// 在当前视图或视界中的节点  
        /// </summary>
        public List<IProcess> VisiableProcessNodes
        {
            get
            {
                return this.m_visiableProcessNodes;
            }
        }

        /// <summary>
        /// 存储流程线
        /// </summary>
        public List<ProcessLine> ProcessLines
        {
            get
            {
                return this.m_processLines;
            }
        }

        /// <summary>
        /// 可用的节点ID
        /// </summary>
        public int AvailableNodeID
        {
            get
            {
                // The count starts at 10000, so IDs below it are ignored. An empty window gives
                // 10001; nodes with IDs 5 and 10020 give 10021.
                int id = 10000;
                foreach (IProcess process in this.m_visiableProcessNodes)
                {
                    if (process.ID > id)
                    {
                        id = process.ID;
                    }
                }
                return id + 1;
            }
        }

        /// <summary>
        /// 窗体的图标
        /// </summary>
        public Icon Icon
        {
            get
            {
                return this.m_icon;
            }
            set
            {
                this.m_icon = value;
            }
        }

        /// <summary>
        /// 状态面板的位置
        /// </summary>
        public Rectangle RectStatus
        {
            get
            {
                return this.m_rectStatus;
            }
            set
            {
                this.m_rectStatus = value;
                // The close box is 16×16, placed 21 pixels in from the right edge and 5 down from
                // the top. Status (0,0,100,25) gives close (79,5,16,16).
                this.m_rectClose = new Rectangle(this.m_rectStatus.X + this.m_rectStatus.Width - 21, this.m_rectStatus.Y + 5, 16, 16);
            }
        }

        /// <summary>
        /// 状态面板中关闭按钮的位置
        /// </summary>
        public Rectangle RectClose
        {
            get
            {
                return this.m_rectClose;
            }
        }

        /// <summary>
        /// 向工作窗口中的集合添加节点
        /// </summary>
        /// <param name="process"></param>
        public void AddProcessNode(IProcess process)
        {
            if (process != null)
            {
                // A data node's own ID is overwritten with the next free ID. System nodes keep the
                // ID they already have.
                if (process.NodeType == NodeType.Data)
                {
                    process.ID = this.AvailableNodeID;
                }

                bool canAdd = true;
                // If another node already has this ID, the new node is silently dropped and its
                // State is left unchanged.
                foreach (IProcess node in this.m_visiableProcessNodes)
                {
                    if (node.ID == process.ID)
                    {
                        canAdd = false;
                        break;
                    }
                }

                if (canAdd)
                {
                    // Newly added nodes always start in State.Lose.
                    process.State = State.Lose;
                    this.m_visiableProcessNodes.Add(process);
                }
            }
        }

        public void RemoveProcessNode(IProcess process)
        {
            if (process != null)
            {
                // Only the node list is changed; its saved locations, texts and lines are kept.
                this.m_visiableProcessNodes.Remove(process);
            }
        }

        /// <summary>
        /// 添加流程连线
        /// </summary>
        /// <param name="processLine"></param>
        public void AddProcessLine(ProcessLine processLine)
        {
            if (processLine != null)
            {
                this.m_processLines.Add(processLine);
            }
        }

        /// <summary>
        /// 保存节点的初始位置
        /// </summary>
        /// <param name="process"></param>
        public void SaveOriginalNodeLocation(IProcess process)
        {
            // Insert or overwrite, taking the node's current location at this moment. A null
            // process throws, because Dictionary does not accept null keys.
            if (!this.m_nodeOriginalLocations.ContainsKey(process))
            {
                this.m_nodeOriginalLocations.Add(process, process.NodeLocation);
            }
            else
            {
                this.m_nodeOriginalLocations[process] = process.NodeLocation;
            }
        }

        /// <summary>
        /// 保存节点的当前位置
        /// </summary>
        /// <param name="process"></param>
        public void SaveNodeLocation(IProcess process, Point location)
        {
            // Unlike SaveOriginalNodeLocation, this stores the location passed in, not the node's
            // own location.
            if (!this.m_nodeLocations.ContainsKey(process))
            {
                this.m_nodeLocations.Add(process, location);
            }
            else
            {
                this.m_nodeLocations[process] = location;
            }
        }

        /// <summary>
        /// 保存节点文本
        /// </summary>
        /// <param name="process"></param>
        /// <param name="text"></param>
        public void SaveNodeText(IProcess process, string text)
        {
            if (!this.m_nodeTexts.ContainsKey(process))
            {
                this.m_nodeTexts.Add(process, text);
            }
            else
            {
                this.m_nodeTexts[process] = text;
            }
        }

        /// <summary>
        /// 调整位置
        /// </summary>
        public void CheckNodesLocation()
        {
            // Nodes with no saved location are recorded where they are now; nodes with a saved
            // location are moved back to it. The first call therefore only takes a snapshot.
            foreach (IProcess node in this.m_visiableProcessNodes)
            {
                if (!this.m_nodeLocations.ContainsKey(node))
                {
                    this.m_nodeLocations.Add(node, node.NodeLocation);
                }
                else
                {
                    node.NodeLocation = this.m_nodeLocations[node];
                }
            }
        }

        /// <summary>
        /// 绘制WorkWindow的状态面板
        /// </summary>
        public void DrawRectStatus(Graphics g)
        {
            // The panel width is 47 pixels plus the caption width: 5 for the icon margin, then the
            // caption starting at 26, with the rest left for the close button. The height is fixed
            // at 25.
            int x = (int)g.MeasureString(this.m_caption, this.m_parentForm.Font).Width;//获取工作窗体文本的长度
            // Setting the property rather than the field also moves RectClose to the new right
            // edge.
            this.RectStatus = new Rectangle(this.RectStatus.X, this.RectStatus.Y, 47 + x, 25);
            GraphicsPath gp = _Toolkit.CreateRoundedRectanglePath(this.RectStatus, 4);

            // The default fill is fully transparent white with grey text. Active uses a 150-alpha
            // fill, dark blue text and a sky-blue border. Mark alone uses a 50-alpha fill and a
            // border, and keeps the grey text.
            SolidBrush brush = new SolidBrush(Color.FromArgb(0, 255, 255, 255));
            SolidBrush textBrush = new SolidBrush(Color.FromArgb(127, 127, 127));

            if (this.IsActive)
            {
                brush = new SolidBrush(Color.FromArgb(150, 255, 255, 255));
                textBrush = new SolidBrush(Color.DarkBlue);
                Pen P = new Pen(Color.SkyBlue);

                g.DrawPath(P, gp);

                P.Dispose();
            }
            else if (this.IsDrawMark)
            {
                brush = new SolidBrush(Color.FromArgb(50, 255, 255, 255));
                Pen p = new Pen(Color.SkyBlue);

                g.DrawPath(p, gp);

                p.Dispose();
            }

            // The fill is painted after the border, so the border shows through only as much as
            // the translucent fill allows.
            g.FillPath(brush, gp);

            if (this.m_icon != null)
            {
                g.DrawIcon(this.m_icon, this.RectStatus.X + 5, this.RectStatus.Y + 5);
            }

            //绘制标题
            PointF pointF = new PointF(this.RectStatus.X + 26, this.RectStatus.Y + 7);
            g.DrawString(this.Caption, this.m_parentForm.Font, textBrush, pointF);

            // If both flags are set, the grey image wins. A missing resource image skips drawing
            // the close button.
            if (this.IsDrawGrayClose && this.m_closeGray != null)
            {
                g.DrawImage(this.m_closeGray, this.m_rectClose);
            }
            else if (this.IsDrawBlackClose && this.m_closeBlack != null)
            {
                g.DrawImage(this.m_closeBlack, this.m_rectClose);
            }

            brush.Dispose();
            textBrush.Dispose();
        }

        /// <summary>
        /// 整体视界的展现
        /// </summary>
        public void ViewFullPage()
        {
            // Nodes without an original position keep where they are. The current-location
            // dictionary is not updated, so a later CheckNodesLocation moves them back.
            foreach (IProcess node in this.m_visiableProcessNodes)
            {
                if (this.m_nodeOriginalLocations.ContainsKey(node))
                {
                    node.NodeLocation = this.m_nodeOriginalLocations[node];
                }
            }
        }
    }
}
