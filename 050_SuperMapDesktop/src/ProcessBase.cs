/*
 * Represents one node of a process flow chart: it holds the node's identity, geometry, caption and
 * images, its processing state and progress, its predecessor and child nodes, and its parameter
 * list, and it paints itself onto a canvas Graphics. Painting goes through Draw, which resizes the
 * node and then draws the highlight, image, caption, group thumbnails, progress overlay and state
 * icons. DrawThumbnailString and DrawErrorInfo then draw tooltips and rely on state that Draw
 * leaves behind, such as the name of the hovered child. The State setter keeps the attached
 * control panel's Enable flag in step with the state, Run hands execution to that panel, and the
 * predecessor checks let a caller decide when this node may run or must be marked failed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 流程节点基类
    /// </summary>
    internal class ProcessBase : IProcess, IDisposable
    {
        #region 构造函数

        /// <summary>
        /// 默认的构造函数
        /// </summary>
        public ProcessBase()
        {
            // Initialize runs after the ID is assigned and does not touch it, so the allocated ID
            // survives initialization.
            m_ID = Application.ActiveApplication.ProcessManager.AvailableNodeID;//新建节点自动生成一个ID
            Initialize();
        }

        /// <summary>
        /// 指定处理的类型
        /// </summary>
        /// <param name="processType"></param>
        public ProcessBase(string processType)
        {
            // The ID is allocated as in the default constructor, and the process type is set
            // before Initialize, which leaves it unchanged.
            m_ID = Application.ActiveApplication.ProcessManager.AvailableNodeID;
            m_processType = processType;
            Initialize();
        }

        #endregion

        #region 公共属性

        /// <summary>
        /// 获取节点ID
        /// </summary>
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        /// <summary>
        /// 获取节点在画布上的坐标
        /// </summary>
        public Point NodeLocation
        {
            get
            {
                return m_location;
            }
            set
            {
                m_location = value;
            }
        }

        /// <summary>
        /// 获取节点的大小
        /// </summary>
        public Size NodeSize
        {
            get
            {
                return m_size;
            }
            set
            {
                m_size = value;
            }
        }

        /// <summary>
        /// 获取节点类型
        /// </summary>
        public NodeType NodeType
        {
            get
            {
                return m_nodeType;
            }
            set
            {
                m_nodeType = value;
                // Link nodes shrink to 2×2 here, and Draw never resizes them because it only
                // paints Common and Group nodes. Draw resets those two types to 40×40 (or 56×56)
                // on every paint, so a size set from outside does not last for them.
                if (value == NodeType.Link)
                {
                    m_size = new Size(2, 2);
                }
            }
        }

        /// <summary>
        /// 获取或设置节点的加工类型
        /// </summary>
        public string ProcessType
        {
            get
            {
                return m_processType;
            }
            set
            {
                m_processType = value;
            }
        }

        /// <summary>
        /// 获取或设置节点文本的字体
        /// </summary>
        public Font NodeFont
        {
            get
            {
                return m_nodeFont;
            }
            set
            {
                m_nodeFont = value;
            }
        }

        /// <summary>
        /// 获取节点的坐和大小
        /// </summary>
        public Rectangle NodeRect
        {
            get
            {
                // Built fresh from the location and size on each read, so it follows the size Draw
                // last chose; a node at (100,100) with the default size gives (100,100,40,40).
                return new Rectangle(m_location, m_size);
            }
        }

        /// <summary>
        /// 获取或设置节点名称
        /// </summary>
        public string NodeText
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

        /// <summary>
        /// 获取或设置节点的填充图片
        /// </summary>
        public Image FillImage
        {
            get
            {
                return m_fillImage;
            }
            set
            {
                m_fillImage = value;
            }
        }

        /// <summary>
        /// 获取或设置帮助提示的文本
        /// </summary>
        public string HelpText
        {
            get
            {
                return m_helpText;
            }
            set
            {
                m_helpText = value;
            }
        }

        /// <summary>
        /// 获取或设置错误文本
        /// </summary>
        public string ErrorText
        {
            get
            {
                return m_errorText;
            }
            set
            {
                m_errorText = value;
            }
        }

        /// <summary>
        /// 获取或设置帮助提示的图片
        /// </summary>
        public Image HelpImage
        {
            get
            {
                return m_helpImage;
            }
            set
            {
                m_helpImage = value;
            }
        }

        /// <summary>
        /// 是否当前节点处于被激活状态
        /// </summary>
        public bool IsActive
        {
            get
            {
                return m_isActive;
            }
            set
            {
                m_isActive = value;
            }
        }

        /// <summary>
        /// 获取或设置指向加工节点自身的控制界面
        /// </summary>
        public IControlProcess ControlProcess
        {
            get
            {
                return m_controlProcess;
            }
            set
            {
                m_controlProcess = value;
            }
        }

        /// <summary>
        /// 获取当前节点的前置节点的集合
        /// </summary>
        public List<IProcess> PreProcessNodes
        {
            get
            {
                // The list is created with the field and has no setter, so it is never null;
                // predecessors are added through AddPreProcessNode or through this reference.
                return m_preProcessNodes;
            }
        }

        /// <summary>
        /// 获取或设置当前节点的加工进度
        /// </summary>
        public int ProgressValue
        {
            get
            {
                return m_progressValue;
            }
            set
            {
                // Draw treats this as a percentage of the progress bar width and picks the label
                // position from it.
                m_progressValue = value;
            }
        }

        /// <summary>
        /// 获取或设置用来说明当前节点能不能执行
        /// </summary>
        public bool CanExecute
        {
            get
            {
                // IsPreProcessNodesReady checks this flag on each predecessor; Initialize sets it
                // to true for every new node.
                return m_canExecute;
            }
            set
            {
                m_canExecute = value;
            }
        }

        /// <summary>
        /// 获取或设置节点的背景颜色
        /// </summary>
        public Color NodeBackColor
        {
            get
            {
                return m_nodeBackColor;
            }
            set
            {
                m_nodeBackColor = value;
            }
        }

        /// <summary>
        /// 获取或设置是否绘制ToolTip
        /// </summary>
        public bool IsDrawToolTip
        {
            get
            {
                return m_isDrawToolTip;
            }
            set
            {
                m_isDrawToolTip = value;
            }
        }

        /// <summary>
        /// 获取或设置当前节点的父，父为组合节点
        /// </summary>
        public IProcess GroupProcess
        {
            get
            {
                return m_groupProcess;
            }
            set
            {
                m_groupProcess = value;
            }
        }

        /// <summary>
        /// 获取并添加当前组合节点的成员节点
        /// </summary>
        public List<IProcess> ChildProcesses
        {
            get
            {
                // Created with the field like the predecessor list; Draw shows at most the first
                // nine children as thumbnails.
                return m_childProcesses;
            }
        }

        /// <summary>
        /// 获取或设置当前节点加工处理状态，可直接决定当前节点处理逻辑
        /// </summary>
        public State State
        {
            get
            {
                return m_state;
            }
            set
            {
                // The panel's Enable flag changes before m_state does, and only when a panel is
                // attached; any state other than Ready turns the panel back on.
                // IsPreProcessNodesFinished writes m_state directly, so that path skips this
                // logic.
                if (value == State.Ready)
                {
                    m_progressValue = 0;//这种处理方式虽不舒服，但可以快速的解决问题
                    //节点取消执行或节点未执行时，将节点参数控制界面的可用状态设置为false
                    if (m_controlProcess != null)
                    {
                        m_controlProcess.Enable = false;
                    }
                }
                else
                {
                    if (m_controlProcess != null)
                    {
                        m_controlProcess.Enable = true;
                    }
                }
                m_state = value;
            }
        }

        /// <summary>
        /// 获取或设置节点的程序集名称
        /// </summary>
        public string AssemblyName
        {
            get
            {
                return m_assemblyName;
            }
            set
            {
                m_assemblyName = value;
            }
        }

        /// <summary>
        /// 获取或设置节点的类名
        /// </summary>
        public string ClassName
        {
            get
            {
                return m_className;
            }
            set
            {
                m_className = value;
            }
        }

        /// <summary>
        /// 获取当前节点的加工参数（配置）的状态，只读属性
        /// </summary>
        public bool IsReady
        {
            get
            {
                // Without a control panel the node is never ready; otherwise readiness is whatever
                // the panel reports about its parameters.
                return ControlProcess != null && ControlProcess.IsReady;
            }
        }

        /// <summary>
        /// 获取当前节点的所有加工参数
        /// </summary>
        public List<NodeParameter> NodeParameters
        {
            get
            {
                return m_nodeParameters;
            }
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 绘制节点，区分不同的状态下绘制不同的节点显示
        /// </summary>
        /// <param name="g"></param>
        /// <param name="mouseLocation"></param>
        public void Draw(Graphics g, Point mouseLocation)
        {
            // Any exception during painting is written with its stack trace to the application
            // output and swallowed, so a failing node does not stop the rest of the canvas from
            // being painted.
            try
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                m_graphics = g;

                if (m_nodeType == NodeType.Common || m_nodeType == NodeType.Group)
                {
                    // Common and Group nodes draw nothing until a font is assigned, because the
                    // caption and every status text use it.
                    if (m_nodeFont != null)
                    {

                        //如果鼠标位置靠近当前节点
                        bool isMouseOn = GetMarkRect().Contains(mouseLocation);

                        //更改节点大小
                        int h = 12;
                        // The hover test uses GetMarkRect, which is 5 px larger than the node on
                        // each side. The size is reset on each paint; a hovered or active Group
                        // grows to 56×56 and its thumbnail cell size h goes from 12 to 16, so the
                        // 3×16+2 = 50 px grid fits inside the larger node.
                        NodeSize = new Size(40, 40);
                        if (isMouseOn)
                        {
                            // On hover a Common node gets a light gray rounded frame on the mark
                            // rectangle, while a Group node only grows.
                            if (m_nodeType == NodeType.Common)
                            {
                                Color color = Color.FromArgb(230, 230, 230);
                                Brush markBrush = new SolidBrush(color);
                                Pen markPen = new Pen(Color.SkyBlue);
                                g.FillPath(markBrush, CreateRoundedRectanglePath(GetMarkRect(), 5));
                                g.DrawPath(markPen, CreateRoundedRectanglePath(GetMarkRect(), 5));
                                markBrush.Dispose();
                                markPen.Dispose();
                            }
                            else if (m_nodeType == NodeType.Group)
                            {
                                NodeSize = new Size(56, 56);
                                h = 16;

                            }
                        }

                        //鼠标点击选中时
                        if (m_isActive)
                        {
                            // Selection enlarges a Group the same way hover does, then paints a
                            // translucent blue frame over any hover frame, so an active node looks
                            // selected whether or not the mouse is on it.
                            if (m_nodeType == NodeType.Group)
                            {
                                NodeSize = new Size(56, 56);
                                h = 16;
                            }

                            Color color = Color.FromArgb(30, Color.Blue);
                            Brush markBrush = new SolidBrush(color);
                            Pen markPen = new Pen(Color.SteelBlue, 1.5f);

                            g.FillPath(markBrush, CreateRoundedRectanglePath(GetMarkRect(), 5));
                            g.DrawPath(markPen, CreateRoundedRectanglePath(GetMarkRect(), 5));
                            markBrush.Dispose();
                            markPen.Dispose();
                        }

                        SizeF textsize;
                        textsize = new SizeF();
                        //填充绘制节点图片
                        if (m_fillImage != null)
                        {
                            // The fill image is stretched to the node rectangle, whose size has
                            // just been set above.
                            g.DrawImage(m_fillImage, NodeRect);
                        }

                        //绘制节点名称
                        textsize = g.MeasureString(m_text, m_nodeFont);
                        PointF textPoint;
                        textPoint = new PointF();
                        // The caption is centred under the node by shifting left by half the width
                        // difference; with X=100, node width 40 and text width 60 it starts at 100
                        // − 10 = 90. It sits 8 px below a highlighted node and 5 px below
                        // otherwise.
                        if (m_isActive || isMouseOn)
                        {
                            textPoint = new PointF(m_location.X - (textsize.Width - m_size.Width) / 2, NodeRect.Bottom + 8);
                        }
                        else
                        {
                            textPoint = new PointF(m_location.X - (textsize.Width - m_size.Width) / 2, NodeRect.Bottom + 5);
                        }
                        SolidBrush textBrush = new SolidBrush(Color.Black);
                        // Active nodes show their caption in blue instead of black.
                        if (m_isActive)
                        {
                            textBrush.Color = Color.Blue;
                        }
                        g.DrawString(m_text, m_nodeFont, textBrush, textPoint);
                        textBrush.Dispose();

                        //绘制组合子节点
                        if (m_nodeType == NodeType.Group)
                        {

                            int interval = 0;
                            int intervalTemp = 1;
                            if (isMouseOn || m_isActive)
                            {
                                intervalTemp = 3;
                            }
                            // Thumbnails start 1 px inside the node, or 3 px inside when the
                            // enlarged group is hovered or active.
                            int startX = NodeLocation.X + intervalTemp;
                            int startY = NodeLocation.Y + intervalTemp;

                            // Cleared on every paint so the child-name tip disappears once the
                            // mouse leaves the thumbnails; DrawThumbnailString must therefore be
                            // called after Draw with the same mouse position.
                            m_thumbnailText = string.Empty;
                            foreach (IProcess pro in ChildProcesses)
                            {
                                // interval counts children from 1 and chooses a cell of a 3×3 grid
                                // in row order, with h-sized cells and 1 px gaps; with h=12 the
                                // third child lands at startX + 2×13 = startX + 26, and the fourth
                                // starts the second row at startY + 13.
                                interval++;
                                if (interval == 1)
                                {
                                    m_thumbnailRect = new Rectangle(startX, startY, h, h);
                                }
                                else if (interval == 2)
                                {
                                    m_thumbnailRect = new Rectangle(startX + 1 + h, startY, h, h);
                                }
                                else if (interval == 3)
                                {
                                    m_thumbnailRect = new Rectangle(startX + 2 * (h + 1), startY, h, h);
                                }
                                else if (interval == 4)
                                {
                                    m_thumbnailRect = new Rectangle(startX, startY + 1 + h, h, h);
                                }
                                else if (interval == 5)
                                {
                                    m_thumbnailRect = new Rectangle(startX + 1 + h, startY + 1 + h, h, h);
                                }
                                else if (interval == 6)
                                {
                                    m_thumbnailRect = new Rectangle(startX + 2 * (h + 1), startY + 1 + h, h, h);
                                }
                                else if (interval == 7)
                                {
                                    m_thumbnailRect = new Rectangle(startX, startY + 2 * (h + 1), h, h);
                                }
                                else if (interval == 8)
                                {
                                    m_thumbnailRect = new Rectangle(startX + 1 + h, startY + 2 * (h + 1), h, h);
                                }
                                else if (interval == 9)
                                {
                                    m_thumbnailRect = new Rectangle(startX + 2 * (h + 1), startY + 2 * (h + 1), h, h);
                                }
                                // The loop stops at the tenth child, so at most nine thumbnails
                                // are drawn.
                                if (interval > 9)
                                {
                                    break;
                                }

                                // Each child's FillImage is scaled into its grid cell.
                                g.DrawImage(pro.FillImage, m_thumbnailRect);
                                // Only while the group is hovered but not selected does the
                                // thumbnail under the mouse get a red outline, become active and
                                // put its name in m_thumbnailText, and the other children are
                                // deactivated. While the group is selected, the children's
                                // IsActive flags stay as they were.
                                if (isMouseOn && !m_isActive)
                                {
                                    if (m_thumbnailRect.Contains(mouseLocation))
                                    {
                                        Pen thumbnailPen = new Pen(Color.Red);
                                        g.DrawPath(thumbnailPen, CreateRoundedRectanglePath(m_thumbnailRect, 2));
                                        pro.IsActive = true;
                                        m_thumbnailText = pro.NodeText;
                                    }
                                    else
                                    {
                                        pro.IsActive = false;
                                    }
                                }

                            }
                        }

                        //对节点的处理过程状态进行绘制
                        if (m_state == State.Execute)//处于执行过程
                        {

                            //半透明遮罩
                            g.FillPath(new SolidBrush(Color.FromArgb(150, Color.Gray)), CreateRoundedRectanglePath(NodeRect, 5));

                            //进度条
                            Color sliderColor = Color.FromArgb(200, 50, 100, 255);
                            Brush sliderBrush = new SolidBrush(sliderColor);
                            Brush sliderBkBrush = new SolidBrush(Color.FromArgb(255, 0, 0, 0));
                            // The bar is the node width less 3 px on each side, 6 px tall and 26
                            // px below the node's top; the Height − 2 given here is replaced
                            // straight after.
                            Rectangle sliderRect = new Rectangle(m_location.X + 3, m_location.Y, m_size.Width - 6, m_size.Height - 2);
                            sliderRect.Height = 6;
                            sliderRect.Offset(0, 26);
                            g.FillPath(sliderBkBrush, CreateRoundedRectanglePath(sliderRect, 2));

                            // The filled length uses integer math: a 40 px node at 50 % gives (34
                            // × 50) / 100 = 17 px. Fills of 1 px or less are skipped, so for a 40
                            // px node, progress from 0 to 5 shows only the dark track.
                            int possRect = (m_size.Width - 6) * m_progressValue / 100;
                            if (possRect > 1)
                            {
                                sliderRect.Width = possRect;
                                g.FillPath(sliderBrush, CreateRoundedRectanglePath(sliderRect, 2));

                                // A 3 px white-to-transparent gradient over the top of the fill
                                // gives it a highlight.
                                Rectangle Rect = sliderRect;
                                Rect.Height = 3;
                                GraphicsPath path = CreateRoundedRectanglePath(Rect, 2);
                                LinearGradientBrush brush = new LinearGradientBrush
                                    (Rect, Color.FromArgb(255, Color.White), Color.FromArgb(50, Color.White), LinearGradientMode.Vertical);
                                g.FillPath(brush, path);
                                brush.Dispose();
                                sliderBkBrush.Dispose();
                            }

                            //进度文本

                            string processValueText = m_progressValue.ToString() + "%";
                            // The percentage starts at X+10. Progress 0 shows the waiting string
                            // at X+2 instead, 11–99 move to X+8 and 100 to X+5, so longer texts
                            // stay roughly centred; 1–10 keep X+10.
                            Point processValuePoint = new Point(m_location.X + 10, m_location.Y + 12);
                            if (m_progressValue == 0)
                            {
                                processValueText = CoreResources.String_Waiting;
                                processValuePoint = new Point(m_location.X + 2, m_location.Y + 12);
                            }
                            if (m_progressValue > 10 && m_progressValue < 100)
                            {
                                processValuePoint = new Point(m_location.X + 8, m_location.Y + 12);
                            }
                            else if (m_progressValue == 100)
                            {
                                processValuePoint = new Point(m_location.X + 5, m_location.Y + 12);
                            }
                            Brush processTextBrush = new SolidBrush(Color.White);
                            g.DrawString(processValueText, m_nodeFont, processTextBrush, processValuePoint);
                            processTextBrush.Dispose();
                            sliderBrush.Dispose();

                        }
                        else if (m_state == State.Ready)
                        {
                            // Ready nodes get the same gray mask, showing the ready string instead
                            // of progress.
                            Brush maskBrush = new SolidBrush(Color.FromArgb(150, Color.Gray));
                            g.FillPath(maskBrush, CreateRoundedRectanglePath(NodeRect, 5));

                            Brush readyTextBrush = new SolidBrush(Color.White);
                            string processText = CoreResources.String_Ready;
                            Point processValuePoint = new Point(m_location.X + 2, m_location.Y + 12);
                            g.DrawString(processText, m_nodeFont, readyTextBrush, processValuePoint);
                            maskBrush.Dispose();
                            readyTextBrush.Dispose();
                        }

                        //对节点的加工状态进行绘制
                        if (m_state != State.None)
                        {
                            // The status icon is 14×14 in the top-right corner, reaching 6 px past
                            // the node's right edge. Error draws its own icon at once, one pixel
                            // further left and up; Ready, Success and Fail go through stateImage;
                            // Execute matches no branch and gets no icon.
                            Rectangle stateRect = new Rectangle(m_location.X + m_size.Width - 8, m_location.Y, 14, 14);
                            Image stateImage = null;
                            if (m_state == State.Ready)
                            {
                                stateImage = CoreResources.Image_Ready14;
                            }
                            if (m_state == State.Error)
                            {
                                Rectangle rect = new Rectangle(m_location.X + m_size.Width - 9, m_location.Y - 1, 14, 14);
                                Image iamge = null;
                                {
                                    iamge = CoreResources.Image_ParametersError;
                                }
                                if (iamge != null)
                                {
                                    g.DrawImage(iamge, rect);
                                }
                            }
                            else if (m_state == State.Success)
                            {
                                stateImage = CoreResources.Image_Success14;
                            }
                            else if (m_state == State.Fail)
                            {
                                stateImage = CoreResources.Image_Fail14;
                            }
                            if (stateImage != null)
                            {
                                g.DrawImage(stateImage, stateRect);
                            }
                        }

                        //绘制帮助图标
                        if (isMouseOn && m_state != State.Execute && this.NodeType == NodeType.Common)
                        {
                            // The help icon appears only on a hovered Common node that is not
                            // executing; in the Error or Fail state it moves 16 px left so it does
                            // not cover the status icon in the corner.
                            Rectangle stateRect = new Rectangle(m_location.X + m_size.Width - 9, m_location.Y - 1, 16, 16);
                            if (m_state == State.Error || m_state == State.Fail)
                            {
                                stateRect = new Rectangle(m_location.X + m_size.Width - 25, m_location.Y - 1, 16, 16);
                            }
                            Image stateImage = null;
                            {
                                stateImage = CoreResources.Image_Help;
                            }
                            if (stateImage != null && m_state != State.Execute)
                            {
                                g.DrawImage(stateImage, stateRect);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 绘制组合节点中鼠标所在子节点的名称提示
        /// </summary>
        /// <param name="g"></param>
        /// <param name="mouseLocation"></param>
        public void DrawThumbnailString(Graphics g, Point mouseLocation)
        {
            // Shown only while the mouse is inside the node itself, not the larger mark area, and
            // only if the last Draw recorded a hovered child name. The box is the text size plus 4
            // px, placed 8 px right of and 18 px below the cursor.
            if (NodeRect.Contains(mouseLocation) && !m_thumbnailText.Equals(string.Empty))
            {
                SizeF textsize;
                textsize = new SizeF();
                textsize = g.MeasureString(m_thumbnailText, m_nodeFont);
                PointF textPoint;
                textPoint = new PointF();
                Brush tipBrush = new SolidBrush(Color.FromArgb(180, Color.White));
                Rectangle textRec = new Rectangle(mouseLocation.X + 8, mouseLocation.Y + 18, (int)textsize.Width + 4, (int)textsize.Height + 4);
                textPoint = new PointF(textRec.X + 3, textRec.Y + 3);
                g.FillPath(tipBrush, CreateRoundedRectanglePath(textRec, 2));
                g.DrawPath(new Pen(Color.LightGray), CreateRoundedRectanglePath(textRec, 2));
                g.DrawString(m_thumbnailText, m_nodeFont, new SolidBrush(Color.Black), textPoint);
            }
        }

        /// <summary>
        /// 绘制节点的出错信息，当节点处于选中状态时
        /// </summary>
        /// <param name="g"></param>
        /// <param name="mouseLocation"></param>
        public void DrawErrorInfo(Graphics g, Point mouseLocation)
        {
            // This hot spot is the same 16×16 rectangle where Draw puts the help icon in its
            // normal position.
            Rectangle stateRect = new Rectangle(m_location.X + m_size.Width - 9, m_location.Y - 1, 16, 16);

            //如果鼠标位置靠近节点出错的感叹媚
            bool isMouseOn = GetMarkRect().Contains(mouseLocation);
            // The tip needs all of these: a hovered Common node that is not executing, the mouse
            // on that corner spot, and non-empty m_errorInfo.
            if (isMouseOn && m_nodeType == NodeType.Common && m_state != State.Execute && stateRect.Contains(mouseLocation)
                && !m_errorInfo.Equals(string.Empty))
            {
                // A fixed 200×165 box opens 10 px right of and 20 px below the cursor, and the
                // text wraps inside bounds inset 10 px from its top-left corner.
                int tipWidth = 200;
                int tipHeight = 165;
                Rectangle textRec = new Rectangle(mouseLocation.X + 10, mouseLocation.Y + 20, tipWidth, tipHeight);
                RectangleF textBounds = new RectangleF(textRec.X + 10, textRec.Y + 10, tipWidth - 10, tipHeight - 10);
                LinearGradientBrush brush = new LinearGradientBrush(textRec,
                 Color.White, Color.FromArgb(230, 230, 230), LinearGradientMode.Vertical);
                g.FillPath(brush, CreateRoundedRectanglePath(textRec, 5));
                g.DrawPath(new Pen(Color.FromArgb(127, Color.Gray)), CreateRoundedRectanglePath(textRec, 5));
                g.DrawString(m_errorInfo, m_nodeFont, new SolidBrush(Color.FromArgb(76, 76, 76)), textBounds);
            }
        }

        /// <summary>
        /// 当前节点开始加工
        /// </summary>
        public void Run()
        {
            // Progress is cleared before the panel starts, so a paint in the Execute state shows
            // the waiting text rather than an old percentage. ControlProcess must be assigned, or
            // this call throws NullReferenceException.
            m_progressValue = 0;
            ControlProcess.Run();
        }

        /// <summary>
        /// 根据名称获取到对应的节点参数
        /// </summary>
        /// <param name="paraName"></param>
        /// <returns></returns>
        public NodeParameter GetNodeParameter(string paraName)
        {
            // A linear, case-sensitive ordinal match on Caption that returns the first matching
            // parameter, or null when none matches or the list is empty.
            NodeParameter _nodePara = null;
            foreach (NodeParameter nodePar in m_nodeParameters)
            {
                if (nodePar.Caption.Equals(paraName))
                {
                    _nodePara = nodePar;
                    break;
                }
            }
            return _nodePara;
        }

        /// <summary>
        /// 根据名称获取到对应的节点参数
        /// </summary>
        /// <param name="paraName"></param>
        /// <returns></returns>
        public NodeParameter GetLinkNodeParameter(string paraName)
        {
            // Searches the same parameter list by Caption, exactly as GetNodeParameter does.
            NodeParameter _nodePara = null;
            foreach (NodeParameter nodePar in m_nodeParameters)
            {
                if (nodePar.Caption.Equals(paraName))
                {
                    _nodePara = nodePar;
                    break;
                }
            }
            return _nodePara;
        }

        /// <summary>
        /// 为当前图表节点添加前置节点
        /// </summary>
        /// <param name="processNode"></param>
        public void AddPreProcessNode(IProcess processNode)
        {
            // There is no duplicate check, so adding the same node twice stores it twice.
            if (m_preProcessNodes != null)
            {
                m_preProcessNodes.Add(processNode);
            }
        }

        /// <summary>
        /// 检查当前节点所有的前置节点是否已经满足该节点的加工条件，即可以执行该节点
        /// </summary>
        /// <returns></returns>
        public bool IsPreProcessNodesReady()
        {
            // True only if every predecessor can execute and is in Ready or Error; an empty list
            // gives true. The loop keeps running after a miss, but the result cannot turn true
            // again.
            bool bl = true;
            foreach (IProcess procNode in m_preProcessNodes)
            {
                if (!procNode.CanExecute || (procNode.State != State.Ready && procNode.State != State.Error))
                {
                    bl = false;
                }
            }
            return bl;
        }

        /// <summary>
        /// 检查当前图表所有前置节点是否已经加工完成，即处在成功、失败等的最终加工结果，在此期间调节点已不允许调整加工参数
        /// </summary>
        /// <returns></returns>
        public bool IsPreProcessNodesFinished()
        {
            // Success, Fail, Error and None count as finished, and any other state makes the
            // result false; an empty list gives true.
            bool bl = true;
            foreach (IProcess procNode in m_preProcessNodes)
            {
                if (procNode.State == State.Success || procNode.State == State.Fail || procNode.State == State.Error || procNode.State == State.None)
                {
                    if (procNode.State == State.Fail)
                    {
                        // A failed predecessor marks this node Fail even when other predecessors
                        // are unfinished. The field is written directly, so the State setter's
                        // panel handling does not run.
                        m_state = State.Fail;
                    }
                }
                else
                {
                    bl = false;
                }
            }
            return bl;
        }

        /// <summary>
        /// 设置一个初始大小为能够良好的绘制控制界面
        /// </summary>
        public Size OriginalControlSize
        {
            get
            {
                // A new fixed 300×300 size is returned on every read, independent of the node.
                return new Size(300, 300);
            }
        }

        #endregion

        #region 加工步骤处理事件

        /// <summary>
        /// 加工步骤的处理
        /// </summary>
        public event SteppedEventHandler Stepped;

        /// <summary>
        /// 发送步骤处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void SendStepped(object sender, SteppedEventArgs e)
        {
            // Raised only when there are subscribers, and the caller's sender is passed through
            // instead of this node.
            if (Stepped != null)
            {
                Stepped(sender, e);
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 根据一个矩形和角度生成一个指定矩形外一个角度的GraphicsPath对象，主要是为实现圆角矩形服务，由节点绘制提供服务
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="cornerRadius"></param>
        /// <returns></returns>
        protected GraphicsPath CreateRoundedRectanglePath(Rectangle rect, int cornerRadius)
        {
            // Builds a clockwise outline from quarter arcs of diameter 2×cornerRadius, starting at
            // the top-left at 180°, joined by straight edges and closed by CloseFigure. For rect
            // (0,0,40,40) and radius 5, the arcs sit in the 10×10 squares at (0,0), (30,0),
            // (30,30) and (0,30).
            GraphicsPath roundedRect = new GraphicsPath();
            roundedRect.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
            roundedRect.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            roundedRect.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
            roundedRect.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);
            roundedRect.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
            roundedRect.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);
            roundedRect.CloseFigure();
            return roundedRect;
        }

        /// <summary>
        /// 获取动态提示框的坐标
        /// </summary>
        /// <returns></returns>
        private Rectangle GetMarkRect()
        {
            // The node rectangle grown 5 px on every side serves as both the hover hit area and
            // the highlight frame; a 40×40 node at (100,100) gives (95,95,50,50).
            Rectangle markRect = new Rectangle(m_location, m_size);
            int x = markRect.Left - 5;
            int y = markRect.Top - 5;
            int w = markRect.Width + 10;
            int h = markRect.Height + 10;
            return new Rectangle(x, y, w, h);
        }

        /// <summary>
        /// 为当前节点节点加工管理类所有属性赋予初值
        /// </summary>
        private void Initialize()
        {
            // The location starts at (-1,-1) until a caller places the node.
            m_location = new Point(-1, -1);
            m_size = new Size(40, 40); ;
            m_thumbnailRect = new Rectangle();
            m_text = "";
            m_isActive = false;
            m_progressValue = 0;
            m_helpText = "";
            // The error text comes from resources, while the error info starts empty, and
            // DrawErrorInfo shows nothing while it stays empty.
            m_errorText = CoreResources.String_Process_ErrorText;
            m_errorInfo = "";
            m_thumbnailText = "";

            m_nodeParameters = new List<NodeParameter>();

            m_nodeType = NodeType.Common;//默认初始化为普通节点
            m_canExecute = true;
            m_graphics = null;
            m_controlProcess = null;
            m_groupProcess = null;
            // A 500 ms Windows Forms timer is created and wired to m_timer_Tick but is not started
            // here.
            m_timer = new Timer();
            m_timer.Interval = 500;
            m_timer.Tick += new EventHandler(m_timer_Tick);
        }

        private void m_timer_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Only the fill image is released. Because FillImage is assigned from outside, an
                // image shared with other nodes becomes unusable for them too. Failures are
                // logged, not thrown.
                if (m_fillImage != null)
                {
                    m_fillImage.Dispose();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 字段

        private int m_ID;
        private Point m_location;
        private Size m_size;
        /// <summary>
        /// A scratch rectangle reused for each child thumbnail while Draw runs.
        /// </summary>
        private Rectangle m_thumbnailRect;
        private string m_text;
        private Color m_nodeBackColor;
        private Image m_fillImage;
        private List<IProcess> m_preProcessNodes = new List<IProcess>();
        private bool m_isActive;
        private State m_state;
        private int m_progressValue;
        /// <summary>
        /// The name of the child thumbnail under the mouse during the last Draw, or empty.
        /// </summary>
        private string m_thumbnailText;
        private List<NodeParameter> m_nodeParameters;
        private bool m_isDrawToolTip;
        private bool m_canExecute;
        private NodeType m_nodeType;
        private string m_processType;
        private Font m_nodeFont;
        private string m_helpText;
        private string m_errorText;
        private Image m_helpImage;
        private string m_errorInfo;

        private Timer m_timer;
        private Graphics m_graphics;

        private string m_assemblyName;
        private string m_className;

        private IControlProcess m_controlProcess;
        private List<IProcess> m_childProcesses = new List<IProcess>();
        private IProcess m_groupProcess;

        #endregion

    }

}
