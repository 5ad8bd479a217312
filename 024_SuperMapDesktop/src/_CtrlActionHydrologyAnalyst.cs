using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CtrlActionHydrologyAnalyst : CtrlAction
    {
        private FormProcessContainer form;

        /// <summary>
        /// 加载过程化工具的区域范围
        /// </summary>
        private Rectangle m_processRect;

        private IProcess m_formFillSink;//填洼
        private IProcess m_formFlowDirection;//流向
        private IProcess m_formFlowAccumulation;//流量
        private IProcess m_formFlowLength;//流长
        private IProcess m_formBasin;//流域
        private IProcess m_formPourPoint;//出水点
        private IProcess m_formWatershed;//分水岭
        private IProcess m_formGetStream;//栅格提取河网
        private IProcess m_formStreamLink;//河道分级
        private IProcess m_formStreamOrder;//河网分级
        private IProcess m_formStreamToLine;//河网追踪
        /// <summary>
        /// UDB数据结果进行流向提取的“link”走向节点
        /// </summary>
        private IProcess m_linkNode1;

        /// <summary>
        /// UDB数据结果进行流向提取的“link”走向节点
        /// </summary>
        private IProcess m_linkNode2;

        /// <summary>
        /// UDB数据结果进行流向提取的“link”走向节点
        /// </summary>
        private IProcess m_linkNode3;

        /// <summary>
        /// UDB数据结果进行流向提取的“link”走向节点
        /// </summary>
        private IProcess m_linkNode4;
        /// <summary>
        /// UDB数据结果进行流向提取的“link”走向节点
        /// </summary>
        private IProcess m_linkNode5;
        /// <summary>
        /// UDB数据结果进行流向提取的“link”走向节点
        /// </summary>
        private IProcess m_linkNode6;
        /// <summary>
        /// UDB数据结果进行流向提取的“link”走向节点
        /// </summary>
        private IProcess m_linkNode7;

        /// <summary>
        /// UDB数据结果进行流向提取的“link”走向节点
        /// </summary>
        private IProcess m_linkNode8;

        /// <summary>
        /// 活动的填洼->流向
        /// </summary>
        private ProcessLine m_arrowFillSinkToDirection;

        /// <summary>
        /// 活动的link1->流长提取
        /// </summary>
        private ProcessLine m_arrowNode1ToLength;

        /// <summary>
        /// 活动的link2->流量提取
        /// </summary>
        private ProcessLine m_arrowNode2ToAccum;

        /// <summary>
        /// 活动的link5->流域
        /// </summary>
        private ProcessLine m_arrowNode5ToBasin;

        /// <summary>
        /// 活动的link4->分水岭
        /// </summary>
        private ProcessLine m_arrowNode4ToWatershed;

        /// <summary>
        /// 活动的link3->出水点
        /// </summary>
        private ProcessLine m_arrowNode3ToPourPoint;

        /// <summary>
        /// 活动的link6->河网分级
        /// </summary>
        private ProcessLine m_arrowNode6ToStreamOrder;
        /// <summary>
        /// 活动的link7->河网追踪
        /// </summary>
        private ProcessLine m_arrowNode7ToStreamToLine;

        /// <summary>
        /// 活动的link8->河道分级
        /// </summary>
        private ProcessLine m_arrowNode8ToStreamLink;

        /// <summary>
        /// 活动的流量提取->出水点
        /// </summary>
        private ProcessLine m_arrowAccumToPourPoint;

        /// <summary>
        /// 活动的出水点->分水岭
        /// </summary>
        private ProcessLine m_arrowPourPointToWatershed;
        /// <summary>
        /// 活动的流量提取->栅格河网提取
        /// </summary>
        private ProcessLine m_arrowAccumToGetStream;

        /// <summary>
        /// 活动的link1->2栅格流向链接->流长
        /// </summary>
        private ProcessLine m_linkLine1to2;

        /// <summary>
        /// 活动的link2->3栅格流向链接->出水点
        /// </summary>
        private ProcessLine m_linkLine2to3;

        /// <summary>
        /// 活动的link3->4栅格流向链接->分水岭
        /// </summary>
        private ProcessLine m_linkLine3to4;

        /// <summary>
        /// 活动的link4->5栅格流向链接->流域
        /// </summary>
        private ProcessLine m_linkLine4to5;

        /// <summary>
        /// 活动的link6->7栅格河网链接->河网顺序
        /// </summary>
        private ProcessLine m_linkLine6to7;

        /// <summary>
        /// 活动的link7->8栅格河网链接->河道分级
        /// </summary>
        private ProcessLine m_linkLine7to8;

        /// <summary>
        /// 活动的方向->link2链接
        /// </summary>
        private ProcessLine m_linkLineDirectionTo2;

        /// <summary>
        /// 活动的栅格河网提取->link7
        /// </summary>
        private ProcessLine m_linkLineGetStreamTo7;

        public _CtrlActionHydrologyAnalyst()
        {
        }

        public override void Run()
        {
            try
            {
                // The container form is fetched on each Run and kept in a field. Enable uses that
                // field to hide the form later.
                form = FormProcessContainer.GetFormProcessContainer();
                // Nothing is built unless the process manager already holds nodes. AddCommonNode
                // only places nodes that come from that list.
                if (form != null && Application.ActiveApplication.ProcessManager.ProcessNodes.Count > 0)
                {
                    // All node coordinates in this class are offsets from this region's Left (100)
                    // and Top (40).
                    m_processRect = new Rectangle(100, 40, 392, 332);

                    // Lines are created fresh on every Run. They are only configured and added
                    // when the work window is new, as checked below.
                    m_arrowFillSinkToDirection = new ProcessLine(form.ProcessContainer);
                    m_arrowNode1ToLength = new ProcessLine(form.ProcessContainer);
                    m_arrowNode2ToAccum = new ProcessLine(form.ProcessContainer);
                    m_arrowNode3ToPourPoint = new ProcessLine(form.ProcessContainer);
                    m_arrowNode4ToWatershed = new ProcessLine(form.ProcessContainer);
                    m_arrowNode5ToBasin = new ProcessLine(form.ProcessContainer);
                    m_arrowNode6ToStreamOrder = new ProcessLine(form.ProcessContainer);
                    m_arrowNode7ToStreamToLine = new ProcessLine(form.ProcessContainer);
                    m_arrowNode8ToStreamLink = new ProcessLine(form.ProcessContainer);
                    m_arrowAccumToPourPoint = new ProcessLine(form.ProcessContainer);
                    m_arrowPourPointToWatershed = new ProcessLine(form.ProcessContainer);
                    m_arrowAccumToGetStream = new ProcessLine(form.ProcessContainer);

                    // Connector lines have arrowheads turned off here. AddLinkLine does not set
                    // this again.
                    m_linkLine1to2 = new ProcessLine(form.ProcessContainer);
                    m_linkLine1to2.IsArrowLine = false;
                    m_linkLine2to3 = new ProcessLine(form.ProcessContainer);
                    m_linkLine2to3.IsArrowLine = false;
                    m_linkLine3to4 = new ProcessLine(form.ProcessContainer);
                    m_linkLine3to4.IsArrowLine = false;
                    m_linkLine4to5 = new ProcessLine(form.ProcessContainer);
                    m_linkLine4to5.IsArrowLine = false;
                    m_linkLine6to7 = new ProcessLine(form.ProcessContainer);
                    m_linkLine6to7.IsArrowLine = false;
                    m_linkLine7to8 = new ProcessLine(form.ProcessContainer);
                    m_linkLine7to8.IsArrowLine = false;
                    m_linkLineDirectionTo2 = new ProcessLine(form.ProcessContainer);
                    m_linkLineDirectionTo2.IsArrowLine = false;
                    m_linkLineGetStreamTo7 = new ProcessLine(form.ProcessContainer);
                    m_linkLineGetStreamTo7.IsArrowLine = false;

                    //判断当前UI界面中是否有添加过步骤
                    WorkWindow todoLog = new WorkWindow(form);

                    todoLog.Caption = HydrologyAnalystResources.String_HydrologAnalyst;
                    todoLog.Icon = HydrologyAnalystResources.Icon_HydrologyAnalystHead;
                    todoLog.IsActive = true;

                    // Nodes and lines are added only the first time. Without this check, a repeat
                    // Run would place a second copy of every node and line on the same canvas.
                    if (!form.IsWorkWindowExsit(todoLog))
                    {
                        form.AddWorkWindow(todoLog);

                        //Add the process nodes whose type is THIS_IS_PROCESS
                        AddCommonNode();
                        //Add the structure nodes
                        AddLinkNode();

                        //加载活动箭头线
                        AddArrowLine();

                        //加载节点串接线，以显示分析过程层次
                        AddLinkLine();
                    }

                    //To check The node's location is legal or not
                    form.ActiveWorkWindow.CheckNodesLocation();

                    //Redraw the process node in panel
                    form.ProcessContainer.Draw();

                    form.Show();
                }

                // This runs even when the block above was skipped. It brings an existing form to
                // the front.
                if (!form.Actived)
                {
                    form.Activate();
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to the output window, not the message. Run never
                // rethrows.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The command is available only while the workspace has at least one data source. When
        /// none are open, an already shown form is hidden.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;

            // Any exception leaves enable at false, so the command shows as unavailable.
            try
            {
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
                if (form != null && !enable)
                {
                    form.Hide();
                }
            }
            catch
            {
                // ignored
            }

            return enable;
        }

        /// <summary>
        /// 添加THIS_IS_PROCESS节点
        /// </summary>
        private void AddCommonNode()
        {
            // Nodes are matched by ProcessType and wired to earlier steps through fields set in
            // this same loop. The manager's list must therefore yield FillSink before
            // FlowDirection, FlowDirection before the steps that read it, FlowAccumulation before
            // PourPoint and GetStream, PourPoint before Watershed, and GetStream before the three
            // stream steps. If a later step comes first, AddPreProcessNode gets whatever the field
            // holds at that moment. A ProcessType matching none of the branches is only
            // deactivated and is never placed on the canvas.
            foreach (IProcess formBase in Application.ActiveApplication.ProcessManager.ProcessNodes)
            {
                // Every manager node is deactivated first. Only FillSink is switched back on
                // below, so the chain starts with that single step active.
                formBase.IsActive = false;
                // Matching is exact and case-sensitive through string.Equals.
                if (formBase.ProcessType.Equals("FillSink"))
                {
                    m_formFillSink = formBase;
                    // With the region at (100, 40), FillSink sits at (200, 40). FlowDirection is
                    // placed 80 below it, at (200, 120).
                    m_formFillSink.NodeLocation = new Point(m_processRect.Left + 100, m_processRect.Top);
                    m_formFillSink.IsActive = true;
                    form.AddProcessNode(m_formFillSink);
                    form.ActiveWorkWindow.SaveOriginalNodeLocation(m_formFillSink);
                    
                }
                else if (formBase.ProcessType.Equals("FlowDirection"))
                {
                    m_formFlowDirection = formBase;
                    m_formFlowDirection.NodeLocation = new Point(m_processRect.Left + 100, m_processRect.Top + 80);
                    // FillSink is the only upstream step of FlowDirection. FlowDirection in turn
                    // feeds every later step, directly or through link nodes.
                    m_formFlowDirection.AddPreProcessNode(m_formFillSink);
                    form.AddProcessNode(m_formFlowDirection);
                    form.ActiveWorkWindow.SaveOriginalNodeLocation(m_formFlowDirection);
                }
                else if (formBase.ProcessType.Equals("FlowAccumulation"))
                {
                    m_formFlowAccumulation = formBase;
                    // The analysis row is at Top + 180, which is y = 220. X steps by 100 from
                    // Left: FlowLength is at 100, Accumulation at 200, PourPoint at 300, Watershed
                    // at 400 and Basin at 500.
                    m_formFlowAccumulation.NodeLocation = new Point(m_processRect.Left + 100, m_processRect.Top + 180);
                    m_formFlowAccumulation.AddPreProcessNode(m_formFlowDirection);
                    form.AddProcessNode(m_formFlowAccumulation);
                    form.ActiveWorkWindow.SaveOriginalNodeLocation(m_formFlowAccumulation);
                }
                else if (formBase.ProcessType.Equals("FlowLength"))
                {
                    m_formFlowLength = formBase;
                    // FlowLength takes direction only. It sits in the leftmost column under link
                    // 1.
                    m_formFlowLength.NodeLocation = new Point(m_processRect.Left, m_processRect.Top + 180);
                    m_formFlowLength.AddPreProcessNode(m_formFlowDirection);
                    form.AddProcessNode(m_formFlowLength);
                    form.ActiveWorkWindow.SaveOriginalNodeLocation(m_formFlowLength);
                }
                else if (formBase.ProcessType.Equals("Basin"))
                {
                    m_formBasin = formBase;
                    // Basin takes direction only. It sits in the rightmost column under link 5.
                    m_formBasin.NodeLocation = new Point(m_processRect.Left + 400, m_processRect.Top + 180);
                    m_formBasin.AddPreProcessNode(m_formFlowDirection);
                    form.AddProcessNode(m_formBasin);
                    form.ActiveWorkWindow.SaveOriginalNodeLocation(m_formBasin);
                }
                else if (formBase.ProcessType.Equals("PourPoint"))
                {
                    m_formPourPoint = formBase;
                    m_formPourPoint.NodeLocation = new Point(m_processRect.Left + 200, m_processRect.Top + 180);
                    // PourPoint takes two upstream steps, direction and accumulation. The
                    // accumulation arrow drawn later matches this second dependency.
                    m_formPourPoint.AddPreProcessNode(m_formFlowDirection);
                    m_formPourPoint.AddPreProcessNode(m_formFlowAccumulation);
                    form.AddProcessNode(m_formPourPoint);
                    form.ActiveWorkWindow.SaveOriginalNodeLocation(m_formPourPoint);
                }
                else if (formBase.ProcessType.Equals("Watershed"))
                {
                    m_formWatershed = formBase;
                    m_formWatershed.NodeLocation = new Point(m_processRect.Left + 300, m_processRect.Top + 180);
                    m_formWatershed.AddPreProcessNode(m_formFlowDirection);
                    // Watershed depends on PourPoint as well as direction. This pairs with the
                    // dashed PourPoint-to-Watershed arrow.
                    m_formWatershed.AddPreProcessNode(m_formPourPoint);
                    form.AddProcessNode(m_formWatershed);
                    form.ActiveWorkWindow.SaveOriginalNodeLocation(m_formWatershed);
                }
                else if (formBase.ProcessType.Equals("GetStream"))
                {
                    m_formGetStream = formBase;
                    // GetStream is at (200, 300), between the analysis row and the stream row. The
                    // stream row is at Top + 360, which is y = 400.
                    m_formGetStream.NodeLocation = new Point(m_processRect.Left + 100, m_processRect.Top + 260);
                    m_formGetStream.AddPreProcessNode(m_formFlowAccumulation);
                    form.AddProcessNode(m_formGetStream);
                    form.ActiveWorkWindow.SaveOriginalNodeLocation(m_formGetStream);
                }
                else if (formBase.ProcessType.Equals("StreamLink"))
                {
                    m_formStreamLink = formBase;
                    m_formStreamLink.NodeLocation = new Point(m_processRect.Left + 200, m_processRect.Top + 360);
                    // Each stream step depends on both the direction raster and the extracted
                    // stream raster. All three stream steps are registered the same way.
                    m_formStreamLink.AddPreProcessNode(m_formFlowDirection);
                    m_formStreamLink.AddPreProcessNode(m_formGetStream);
                    form.AddProcessNode(m_formStreamLink);
                    form.ActiveWorkWindow.SaveOriginalNodeLocation(m_formStreamLink);
                }
                else if (formBase.ProcessType.Equals("StreamOrder"))
                {
                    m_formStreamOrder = formBase;
                    // StreamOrder, StreamToLine and StreamLink sit at x = 100, 200 and 300, under
                    // links 6, 7 and 8.
                    m_formStreamOrder.NodeLocation = new Point(m_processRect.Left, m_processRect.Top + 360);
                    m_formStreamOrder.AddPreProcessNode(m_formFlowDirection);
                    m_formStreamOrder.AddPreProcessNode(m_formGetStream);
                    form.AddProcessNode(m_formStreamOrder);
                    form.ActiveWorkWindow.SaveOriginalNodeLocation(m_formStreamOrder);
                }
                else if (formBase.ProcessType.Equals("StreamToLine"))
                {
                    m_formStreamToLine = formBase;
                    m_formStreamToLine.NodeLocation = new Point(m_processRect.Left + 100, m_processRect.Top + 360);
                    m_formStreamToLine.AddPreProcessNode(m_formFlowDirection);
                    m_formStreamToLine.AddPreProcessNode(m_formGetStream);
                    form.AddProcessNode(m_formStreamToLine);
                    form.ActiveWorkWindow.SaveOriginalNodeLocation(m_formStreamToLine);
                }
            }
        }

        /// <summary>
        /// 添加八个link node节点，link node节点串起整个UDB模拟分析过程；其中link 1 to 2，2 to 3， 3 to 4，4 to 5，6 to 7，7 to 8节点之间需要有连线
        /// </summary>
        private void AddLinkNode()
        {
            // Link nodes are plain ProcessBase instances, not taken from the manager. Their
            // NodeType marks them as connectors, not runnable steps.
            m_linkNode1 = new ProcessBase();
            m_linkNode1.NodeType = NodeType.THIS_IS_PROCESS_LINK;
            // Link nodes 1 to 5 sit at y = Top + 155 = 195, which is 25 above the analysis row.
            // Their X is each analysis column plus 19, for example 100 + 19 = 119 for link 1.
            // Nodes 6 to 8 repeat this at y = 375, above the stream row.
            m_linkNode1.NodeLocation = new Point(m_processRect.Left + 19, m_processRect.Top + 155);
            form.AddProcessNode(m_linkNode1);
            // The original location is recorded for every node so the work window can compare
            // against it or restore it later. Connector nodes get this too.
            form.ActiveWorkWindow.SaveOriginalNodeLocation(m_linkNode1);

            m_linkNode2 = new ProcessBase();
            m_linkNode2.NodeType = NodeType.THIS_IS_PROCESS_LINK;
            m_linkNode2.NodeLocation = new Point(m_processRect.Left + 119, m_processRect.Top + 155);
            form.AddProcessNode(m_linkNode2);
            form.ActiveWorkWindow.SaveOriginalNodeLocation(m_linkNode2);

            m_linkNode3 = new ProcessBase();
            m_linkNode3.NodeType = NodeType.THIS_IS_PROCESS_LINK;
            m_linkNode3.NodeLocation = new Point(m_processRect.Left + 219, m_processRect.Top + 155);
            form.AddProcessNode(m_linkNode3);
            form.ActiveWorkWindow.SaveOriginalNodeLocation(m_linkNode3);

            m_linkNode4 = new ProcessBase();
            m_linkNode4.NodeType = NodeType.THIS_IS_PROCESS_LINK;
            m_linkNode4.NodeLocation = new Point(m_processRect.Left + 319, m_processRect.Top + 155);
            form.AddProcessNode(m_linkNode4);
            form.ActiveWorkWindow.SaveOriginalNodeLocation(m_linkNode4);

            m_linkNode5 = new ProcessBase();
            m_linkNode5.NodeType = NodeType.THIS_IS_PROCESS_LINK;
            m_linkNode5.NodeLocation = new Point(m_processRect.Left + 419, m_processRect.Top + 155);
            form.AddProcessNode(m_linkNode5);
            form.ActiveWorkWindow.SaveOriginalNodeLocation(m_linkNode5);

            // Links 6, 7 and 8 serve the stream row only. They are strung to each other and not to
            // links 1 to 5.
            m_linkNode6 = new ProcessBase();
            m_linkNode6.NodeType = NodeType.THIS_IS_PROCESS_LINK;
            m_linkNode6.NodeLocation = new Point(m_processRect.Left + 19, m_processRect.Top + 335);
            form.AddProcessNode(m_linkNode6);
            form.ActiveWorkWindow.SaveOriginalNodeLocation(m_linkNode6);

            m_linkNode7 = new ProcessBase();
            m_linkNode7.NodeType = NodeType.THIS_IS_PROCESS_LINK;
            m_linkNode7.NodeLocation = new Point(m_processRect.Left + 119, m_processRect.Top + 335);
            form.AddProcessNode(m_linkNode7);
            form.ActiveWorkWindow.SaveOriginalNodeLocation(m_linkNode7);

            m_linkNode8 = new ProcessBase();
            m_linkNode8.NodeType = NodeType.THIS_IS_PROCESS_LINK;
            m_linkNode8.NodeLocation = new Point(m_processRect.Left + 219, m_processRect.Top + 335);
            form.AddProcessNode(m_linkNode8);
            form.ActiveWorkWindow.SaveOriginalNodeLocation(m_linkNode8);
        }

        /// <summary>
        /// 添加活动箭头线
        /// </summary>
        private void AddArrowLine()
        {
            // Each block checks its line for null. The lines are always constructed in Run before
            // this method is called.
            if (m_arrowFillSinkToDirection != null)
            {
                //填洼->方向
                m_arrowFillSinkToDirection.OutputNode = m_formFillSink;
                m_arrowFillSinkToDirection.InputNode = m_formFlowDirection;
                //The output logic node may be stand for one or more input logic nodes
                m_arrowFillSinkToDirection.OutputLogicNode = m_formFillSink;
                m_arrowFillSinkToDirection.AddInputLogicNodes(m_formFlowDirection);
                //Adjust the point of the process line, to make the adjusted line just reside between the output and input node, rather than in process node itself
                m_arrowFillSinkToDirection.AdjustFromPoint(new Point(m_formFlowDirection.NodeLocation.X + m_formFlowDirection.NodeSize.Width / 2, m_formFlowDirection.NodeLocation.Y + m_formFlowDirection.NodeSize.Height / 2));
                m_arrowFillSinkToDirection.AdjustToPoint(new Point(m_formFillSink.NodeLocation.X + m_formFillSink.NodeSize.Width / 2, m_formFillSink.NodeLocation.Y + m_formFillSink.NodeSize.Height / 2));

                // The line is added to the active work window, which is the one AddWorkWindow just
                // registered.
                form.ActiveWorkWindow.AddProcessLine(m_arrowFillSinkToDirection); 
            }
            if (m_arrowNode2ToAccum != null)
            {
                //链接二->累积
                m_arrowNode2ToAccum.OutputNode = m_linkNode2;
                m_arrowNode2ToAccum.InputNode = m_formFlowAccumulation;
                //The output logic node may be stand for one or more input logic nodes
                m_arrowNode2ToAccum.OutputLogicNode = m_formFlowDirection;
                m_arrowNode2ToAccum.AddInputLogicNodes(m_formFlowAccumulation);
                //Adjust the point of the process line, to make the adjusted line just reside between the output and input node, rather than in process node itself
                m_arrowNode2ToAccum.AdjustFromPoint(new Point(m_formFlowAccumulation.NodeLocation.X + m_formFlowAccumulation.NodeSize.Width / 2, m_formFlowAccumulation.NodeLocation.Y + m_formFlowAccumulation.NodeSize.Height / 2));
                m_arrowNode2ToAccum.AdjustToPoint(new Point(m_linkNode2.NodeLocation.X + m_linkNode2.NodeSize.Width / 2, m_linkNode2.NodeLocation.Y + m_linkNode2.NodeSize.Height / 2));

                form.ActiveWorkWindow.AddProcessLine(m_arrowNode2ToAccum); 
            }
            if (m_arrowNode1ToLength != null)
            {
                //链接一->流长
                m_arrowNode1ToLength.OutputNode = m_linkNode1;
                m_arrowNode1ToLength.InputNode = m_formFlowLength;
                //The output logic node may be stand for one or more input logic nodes
                m_arrowNode1ToLength.OutputLogicNode = m_formFlowDirection;
                m_arrowNode1ToLength.AddInputLogicNodes(m_formFlowLength);
                //Adjust the point of the process line, to make the adjusted line just reside between the output and input node, rather than in process node itself
                m_arrowNode1ToLength.AdjustFromPoint(new Point(m_formFlowLength.NodeLocation.X + m_formFlowLength.NodeSize.Width / 2, m_formFlowLength.NodeLocation.Y + m_formFlowLength.NodeSize.Height / 2));
                m_arrowNode1ToLength.AdjustToPoint(new Point(m_linkNode1.NodeLocation.X + m_linkNode1.NodeSize.Width / 2, m_linkNode1.NodeLocation.Y + m_linkNode1.NodeSize.Height / 2));

                form.ActiveWorkWindow.AddProcessLine(m_arrowNode1ToLength); 
            }
            if (m_arrowNode4ToWatershed != null)
            {
                //链接四->分水岭
                m_arrowNode4ToWatershed.OutputNode = m_linkNode4;
                m_arrowNode4ToWatershed.InputNode = m_formWatershed;
                //The output logic node may be stand for one or more input logic nodes
                m_arrowNode4ToWatershed.OutputLogicNode = m_formFlowDirection;
                m_arrowNode4ToWatershed.AddInputLogicNodes(m_formWatershed);
                //Adjust the point of the process line, to make the adjusted line just reside between the output and input node, rather than in process node itself
                m_arrowNode4ToWatershed.AdjustFromPoint(new Point(m_formWatershed.NodeLocation.X + m_formWatershed.NodeSize.Width / 2, m_formWatershed.NodeLocation.Y + m_formWatershed.NodeSize.Height / 2));
                m_arrowNode4ToWatershed.AdjustToPoint(new Point(m_linkNode4.NodeLocation.X + m_linkNode4.NodeSize.Width / 2, m_linkNode4.NodeLocation.Y + m_linkNode4.NodeSize.Height / 2));

                form.ActiveWorkWindow.AddProcessLine(m_arrowNode4ToWatershed); 
            }
            if (m_arrowNode5ToBasin != null)
            {
                //链接五->流域
                m_arrowNode5ToBasin.OutputNode = m_linkNode5;
                m_arrowNode5ToBasin.InputNode = m_formBasin;
                //The output logic node may be stand for one or more input logic nodes
                m_arrowNode5ToBasin.OutputLogicNode = m_formFlowDirection;
                m_arrowNode5ToBasin.AddInputLogicNodes(m_formBasin);
                //Adjust the point of the process line, to make the adjusted line just reside between the output and input node, rather than in process node itself
                m_arrowNode5ToBasin.AdjustFromPoint(new Point(m_formBasin.NodeLocation.X + m_formBasin.NodeSize.Width / 2, m_formBasin.NodeLocation.Y + m_formBasin.NodeSize.Height / 2));
                m_arrowNode5ToBasin.AdjustToPoint(new Point(m_linkNode5.NodeLocation.X + m_linkNode5.NodeSize.Width / 2, m_linkNode5.NodeLocation.Y + m_linkNode5.NodeSize.Height / 2));

                form.ActiveWorkWindow.AddProcessLine(m_arrowNode5ToBasin); 
            }
            if (m_arrowNode3ToPourPoint != null)
            {
                //链接三->出水点
                m_arrowNode3ToPourPoint.OutputNode = m_linkNode3;
                m_arrowNode3ToPourPoint.InputNode = m_formPourPoint;
                //The output logic node may be stand for one or more input logic nodes
                m_arrowNode3ToPourPoint.OutputLogicNode = m_formFlowDirection;
                m_arrowNode3ToPourPoint.AddInputLogicNodes(m_formPourPoint);
                //Adjust the point of the process line, to make the adjusted line just reside between the output and input node, rather than in process node itself
                m_arrowNode3ToPourPoint.AdjustFromPoint(new Point(m_formPourPoint.NodeLocation.X + m_formPourPoint.NodeSize.Width / 2, m_formPourPoint.NodeLocation.Y + m_formPourPoint.NodeSize.Height / 2));
                m_arrowNode3ToPourPoint.AdjustToPoint(new Point(m_linkNode3.NodeLocation.X + m_linkNode3.NodeSize.Width / 2, m_linkNode3.NodeLocation.Y + m_linkNode3.NodeSize.Height / 2));

                form.ActiveWorkWindow.AddProcessLine(m_arrowNode3ToPourPoint); 
            }
            if (m_arrowNode8ToStreamLink != null)
            {
                //链接八->河道链接
                m_arrowNode8ToStreamLink.OutputNode = m_linkNode8;
                m_arrowNode8ToStreamLink.InputNode = m_formStreamLink;
                //The output logic node may be stand for one or more input logic nodes
                m_arrowNode8ToStreamLink.OutputLogicNode = m_formGetStream;
                m_arrowNode8ToStreamLink.AddInputLogicNodes(m_formStreamLink);
                //Adjust the point of the process line, to make the adjusted line just reside between the output and input node, rather than in process node itself
                m_arrowNode8ToStreamLink.AdjustFromPoint(new Point(m_formStreamLink.NodeLocation.X + m_formStreamLink.NodeSize.Width / 2, m_formStreamLink.NodeLocation.Y + m_formStreamLink.NodeSize.Height / 2));
                m_arrowNode8ToStreamLink.AdjustToPoint(new Point(m_linkNode8.NodeLocation.X + m_linkNode8.NodeSize.Width / 2, m_linkNode8.NodeLocation.Y + m_linkNode8.NodeSize.Height / 2));

                form.ActiveWorkWindow.AddProcessLine(m_arrowNode8ToStreamLink); 
            }
            if (m_arrowNode6ToStreamOrder != null)
            {
                //链接六->河道顺序
                m_arrowNode6ToStreamOrder.OutputNode = m_linkNode6;
                m_arrowNode6ToStreamOrder.InputNode = m_formStreamOrder;
                //The output logic node may be stand for one or more input logic nodes
                m_arrowNode6ToStreamOrder.OutputLogicNode = m_formGetStream;
                m_arrowNode6ToStreamOrder.AddInputLogicNodes(m_formStreamOrder);
                //Adjust the point of the process line, to make the adjusted line just reside between the output and input node, rather than in process node itself
                m_arrowNode6ToStreamOrder.AdjustFromPoint(new Point(m_formStreamOrder.NodeLocation.X + m_formStreamOrder.NodeSize.Width / 2, m_formStreamOrder.NodeLocation.Y + m_formStreamOrder.NodeSize.Height / 2));
                m_arrowNode6ToStreamOrder.AdjustToPoint(new Point(m_linkNode6.NodeLocation.X + m_linkNode6.NodeSize.Width / 2, m_linkNode6.NodeLocation.Y + m_linkNode6.NodeSize.Height / 2));

                form.ActiveWorkWindow.AddProcessLine(m_arrowNode6ToStreamOrder); 
            }
            if (m_arrowNode7ToStreamToLine != null)
            {
                //链接七->河网追踪
                m_arrowNode7ToStreamToLine.OutputNode = m_linkNode7;
                m_arrowNode7ToStreamToLine.InputNode = m_formStreamToLine;
                //The output logic node may be stand for one or more input logic nodes
                m_arrowNode7ToStreamToLine.OutputLogicNode = m_formGetStream;
                m_arrowNode7ToStreamToLine.AddInputLogicNodes(m_formStreamToLine);
                //Adjust the point of the process line, to make the adjusted line just reside between the output and input node, rather than in process node itself
                m_arrowNode7ToStreamToLine.AdjustFromPoint(new Point(m_formStreamToLine.NodeLocation.X + m_formStreamToLine.NodeSize.Width / 2, m_formStreamToLine.NodeLocation.Y + m_formStreamToLine.NodeSize.Height / 2));
                m_arrowNode7ToStreamToLine.AdjustToPoint(new Point(m_linkNode7.NodeLocation.X + m_linkNode7.NodeSize.Width / 2, m_linkNode7.NodeLocation.Y + m_linkNode7.NodeSize.Height / 2));

                form.ActiveWorkWindow.AddProcessLine(m_arrowNode7ToStreamToLine); 
            }

            //连接累积到出水点
            if (m_arrowAccumToPourPoint != null)
            {
                // This arrow runs directly between two process nodes, so the drawn endpoints and
                // the logical endpoints coincide.
                m_arrowAccumToPourPoint.OutputNode = m_formFlowAccumulation;
                m_arrowAccumToPourPoint.InputNode = m_formPourPoint;
                //The output logic node may be stand for one or more input logic nodes
                m_arrowAccumToPourPoint.OutputLogicNode = m_formFlowAccumulation;
                m_arrowAccumToPourPoint.AddInputLogicNodes(m_formPourPoint);
                //Adjust the point of the process line, to make the adjusted line just reside between the output and input node, rather than in process node itself
                m_arrowAccumToPourPoint.AdjustFromPoint(new Point(m_formPourPoint.NodeLocation.X + m_formPourPoint.NodeSize.Width / 2, m_formPourPoint.NodeLocation.Y + m_formPourPoint.NodeSize.Height / 2));
                m_arrowAccumToPourPoint.AdjustToPoint(new Point(m_formFlowAccumulation.NodeLocation.X + m_formFlowAccumulation.NodeSize.Width / 2, m_formFlowAccumulation.NodeLocation.Y + m_formFlowAccumulation.NodeSize.Height / 2));

                form.ActiveWorkWindow.AddProcessLine(m_arrowAccumToPourPoint); 
            }
            //连接出水点到分水岭
            if (m_arrowPourPointToWatershed != null)
            {
                //连接出水点到分水岭虚线
                m_arrowPourPointToWatershed.IsDash = true;
                m_arrowPourPointToWatershed.OutputNode = m_formPourPoint;
                m_arrowPourPointToWatershed.InputNode = m_formWatershed;
                //The output logic node may be stand for one or more input logic nodes
                m_arrowPourPointToWatershed.OutputLogicNode = m_formPourPoint;
                m_arrowPourPointToWatershed.AddInputLogicNodes(m_formWatershed);
                //Adjust the point of the process line, to make the adjusted line just reside between the output and input node, rather than in process node itself
                m_arrowPourPointToWatershed.AdjustFromPoint(new Point(m_formWatershed.NodeLocation.X + m_formWatershed.NodeSize.Width / 2, m_formWatershed.NodeLocation.Y + m_formWatershed.NodeSize.Height / 2));
                m_arrowPourPointToWatershed.AdjustToPoint(new Point(m_formPourPoint.NodeLocation.X + m_formPourPoint.NodeSize.Width / 2, m_formPourPoint.NodeLocation.Y + m_formPourPoint.NodeSize.Height / 2));

                form.ActiveWorkWindow.AddProcessLine(m_arrowPourPointToWatershed); 
            }
            //连接累积到栅格提取河网
            if (m_arrowAccumToGetStream != null)
            {
                // This arrow takes accumulation down to stream extraction. It is the only link
                // between the analysis row and the stream part of the workflow.
                m_arrowAccumToGetStream.OutputNode = m_formFlowAccumulation;
                m_arrowAccumToGetStream.InputNode = m_formGetStream;
                //The output logic node may be stand for one or more input logic nodes
                m_arrowAccumToGetStream.OutputLogicNode = m_formFlowAccumulation;
                m_arrowAccumToGetStream.AddInputLogicNodes(m_formGetStream);
                //Adjust the point of the process line, to make the adjusted line just reside between the output and input node, rather than in process node itself
                m_arrowAccumToGetStream.AdjustFromPoint(new Point(m_formGetStream.NodeLocation.X + m_formGetStream.NodeSize.Width / 2, m_formGetStream.NodeLocation.Y + m_formGetStream.NodeSize.Height / 2));
                m_arrowAccumToGetStream.AdjustToPoint(new Point(m_formFlowAccumulation.NodeLocation.X + m_formFlowAccumulation.NodeSize.Width / 2, m_formFlowAccumulation.NodeLocation.Y + m_formFlowAccumulation.NodeSize.Height / 2));

                form.ActiveWorkWindow.AddProcessLine(m_arrowAccumToGetStream); 
            }
        }

        /// <summary>
        /// 添加节点串接线
        /// </summary>
        private void AddLinkLine()
        {
            // Link lines were built with IsArrowLine off in Run. They draw the connector spine
            // without arrowheads.
            if (m_linkLine1to2 != null)
            {
                //链接1->2
                m_linkLine1to2.OutputNode = m_linkNode1;
                // Spine segments go in ascending order, so link 1 outputs to link 2, and so on up
                // to link 5.
                m_linkLine1to2.InputNode = m_linkNode2;
                //The output logic node may be stand for one or more input logic nodes
                m_linkLine1to2.OutputLogicNode = m_formFlowDirection;
                // The logical inputs of each spine segment are the steps reached through it.
                // Segment 1-2 carries FlowLength. Segment 2-3 carries PourPoint, Watershed and
                // Basin. Segment 3-4 carries Watershed and Basin. Segment 4-5 carries Basin.
                m_linkLine1to2.AddInputLogicNodes(m_formFlowLength);
                //Adjust the point of the process line, to make the adjusted line just reside between the output and input node, rather than in process node itself
                m_linkLine1to2.AdjustFromPoint(new Point(m_linkNode2.NodeLocation.X + m_linkNode2.NodeSize.Width / 2, m_linkNode2.NodeLocation.Y + m_linkNode2.NodeSize.Height / 2));
                m_linkLine1to2.AdjustToPoint(new Point(m_linkNode1.NodeLocation.X + m_linkNode1.NodeSize.Width / 2, m_linkNode1.NodeLocation.Y + m_linkNode1.NodeSize.Height / 2));

                form.ActiveWorkWindow.AddProcessLine(m_linkLine1to2); 
            }
            if (m_linkLine2to3 != null)
            {
                //链接2->3
                m_linkLine2to3.OutputNode = m_linkNode2;
                m_linkLine2to3.InputNode = m_linkNode3;
                //The output logic node may be stand for one or more input logic nodes
                m_linkLine2to3.OutputLogicNode = m_formFlowDirection;
                m_linkLine2to3.AddInputLogicNodes(m_formPourPoint);
                m_linkLine2to3.AddInputLogicNodes(m_formWatershed);
                m_linkLine2to3.AddInputLogicNodes(m_formBasin);
                //Adjust the point of the process line, to make the adjusted line just reside between the output and input node, rather than in process node itself
                m_linkLine2to3.AdjustFromPoint(new Point(m_linkNode3.NodeLocation.X + m_linkNode3.NodeSize.Width / 2, m_linkNode3.NodeLocation.Y + m_linkNode3.NodeSize.Height / 2));
                m_linkLine2to3.AdjustToPoint(new Point(m_linkNode2.NodeLocation.X + m_linkNode2.NodeSize.Width / 2, m_linkNode2.NodeLocation.Y + m_linkNode2.NodeSize.Height / 2));

                form.ActiveWorkWindow.AddProcessLine(m_linkLine2to3); 
            }
            if (m_linkLine3to4 != null)
            {
                //链接3->4
                m_linkLine3to4.OutputNode = m_linkNode3;
                m_linkLine3to4.InputNode = m_linkNode4;
                //The output logic node may be stand for one or more input logic nodes
                m_linkLine3to4.OutputLogicNode = m_formFlowDirection;
                m_linkLine3to4.AddInputLogicNodes(m_formWatershed);
                m_linkLine3to4.AddInputLogicNodes(m_formBasin);
                //Adjust the point of the process line, to make the adjusted line just reside between the output and input node, rather than in process node itself
                m_linkLine3to4.AdjustFromPoint(new Point(m_linkNode4.NodeLocation.X + m_linkNode4.NodeSize.Width / 2, m_linkNode4.NodeLocation.Y + m_linkNode4.NodeSize.Height / 2));
                m_linkLine3to4.AdjustToPoint(new Point(m_linkNode3.NodeLocation.X + m_linkNode3.NodeSize.Width / 2, m_linkNode3.NodeLocation.Y + m_linkNode3.NodeSize.Height / 2));

                form.ActiveWorkWindow.AddProcessLine(m_linkLine3to4); 
            }
            if (m_linkLine4to5 != null)
            {
                //链接4->5
                m_linkLine4to5.OutputNode = m_linkNode4;
                m_linkLine4to5.InputNode = m_linkNode5;
                //The output logic node may be stand for one or more input logic nodes
                m_linkLine4to5.OutputLogicNode = m_formFlowDirection;
                m_linkLine4to5.AddInputLogicNodes(m_formBasin);
                //Adjust the point of the process line, to make the adjusted line just reside between the output and input node, rather than in process node itself
                m_linkLine4to5.AdjustFromPoint(new Point(m_linkNode5.NodeLocation.X + m_linkNode5.NodeSize.Width / 2, m_linkNode5.NodeLocation.Y + m_linkNode5.NodeSize.Height / 2));
                m_linkLine4to5.AdjustToPoint(new Point(m_linkNode4.NodeLocation.X + m_linkNode4.NodeSize.Width / 2, m_linkNode4.NodeLocation.Y + m_linkNode4.NodeSize.Height / 2));

                form.ActiveWorkWindow.AddProcessLine(m_linkLine4to5); 
            }
            if (m_linkLine6to7 != null)
            {
                //链接6->7
                m_linkLine6to7.OutputNode = m_linkNode6;
                // The stream spine runs 6 to 7 to 8. GetStream joins it at 7, the middle node.
                m_linkLine6to7.InputNode = m_linkNode7;
                //The output logic node may be stand for one or more input logic nodes
                m_linkLine6to7.OutputLogicNode = m_formGetStream;
                m_linkLine6to7.AddInputLogicNodes(m_formStreamOrder);
                //Adjust the point of the process line, to make the adjusted line just reside between the output and input node, rather than in process node itself
                m_linkLine6to7.AdjustFromPoint(new Point(m_linkNode7.NodeLocation.X + m_linkNode7.NodeSize.Width / 2, m_linkNode7.NodeLocation.Y + m_linkNode7.NodeSize.Height / 2));
                m_linkLine6to7.AdjustToPoint(new Point(m_linkNode6.NodeLocation.X + m_linkNode6.NodeSize.Width / 2, m_linkNode6.NodeLocation.Y + m_linkNode6.NodeSize.Height / 2));

                form.ActiveWorkWindow.AddProcessLine(m_linkLine6to7); 
            }
            if (m_linkLine7to8 != null)
            {
                //链接7->8
                m_linkLine7to8.OutputNode = m_linkNode7;
                m_linkLine7to8.InputNode = m_linkNode8;
                //The output logic node may be stand for one or more input logic nodes
                m_linkLine7to8.OutputLogicNode = m_formGetStream;
                m_linkLine7to8.AddInputLogicNodes(m_formStreamLink);
                //Adjust the point of the process line, to make the adjusted line just reside between the output and input node, rather than in process node itself
                m_linkLine7to8.AdjustFromPoint(new Point(m_linkNode8.NodeLocation.X + m_linkNode8.NodeSize.Width / 2, m_linkNode8.NodeLocation.Y + m_linkNode8.NodeSize.Height / 2));
                m_linkLine7to8.AdjustToPoint(new Point(m_linkNode7.NodeLocation.X + m_linkNode7.NodeSize.Width / 2, m_linkNode7.NodeLocation.Y + m_linkNode7.NodeSize.Height / 2));

                form.ActiveWorkWindow.AddProcessLine(m_linkLine7to8); 
            }

            //连接方向节点到 link2 节点
            if (m_linkLineDirectionTo2 != null)
            {
                // This line joins FlowDirection to link 2, the hub of the spine. It lists every
                // direction consumer on the analysis row: length, accumulation, pour point,
                // watershed and basin.
                m_linkLineDirectionTo2.OutputNode = m_formFlowDirection;
                m_linkLineDirectionTo2.InputNode = m_linkNode2;
                //The output logic node may be stand for one or more input logic nodes
                m_linkLineDirectionTo2.OutputLogicNode = m_formFlowDirection;
                m_linkLineDirectionTo2.AddInputLogicNodes(m_formFlowLength);
                m_linkLineDirectionTo2.AddInputLogicNodes(m_formFlowAccumulation);
                m_linkLineDirectionTo2.AddInputLogicNodes(m_formPourPoint);
                m_linkLineDirectionTo2.AddInputLogicNodes(m_formWatershed);
                m_linkLineDirectionTo2.AddInputLogicNodes(m_formBasin);
                //Adjust the point of the process line, to make the adjusted line just reside between the output and input node, rather than in process node itself
                m_linkLineDirectionTo2.AdjustFromPoint(new Point(m_linkNode2.NodeLocation.X + m_linkNode2.NodeSize.Width / 2, m_linkNode2.NodeLocation.Y + m_linkNode2.NodeSize.Height / 2));
                m_linkLineDirectionTo2.AdjustToPoint(new Point(m_formFlowDirection.NodeLocation.X + m_formFlowDirection.NodeSize.Width / 2, m_formFlowDirection.NodeLocation.Y + m_formFlowDirection.NodeSize.Height / 2));

                form.ActiveWorkWindow.AddProcessLine(m_linkLineDirectionTo2); 
            }

            //连接栅格河网提取到link7
            if (m_linkLineGetStreamTo7 != null)
            {
                // GetStream feeds link 7, the middle of the stream spine. It lists all three
                // stream steps as logical inputs.
                m_linkLineGetStreamTo7.OutputNode = m_formGetStream;
                m_linkLineGetStreamTo7.InputNode = m_linkNode7;
                //The output logic node may be stand for one or more input logic nodes
                m_linkLineGetStreamTo7.OutputLogicNode = m_formGetStream;
                m_linkLineGetStreamTo7.AddInputLogicNodes(m_formStreamLink);
                m_linkLineGetStreamTo7.AddInputLogicNodes(m_formStreamOrder);
                m_linkLineGetStreamTo7.AddInputLogicNodes(m_formStreamToLine);
                //Adjust the point of the process line, to make the adjusted line just reside between the output and input node, rather than in process node itself
                m_linkLineGetStreamTo7.AdjustFromPoint(new Point(m_linkNode7.NodeLocation.X + m_linkNode7.NodeSize.Width / 2, m_linkNode7.NodeLocation.Y + m_linkNode7.NodeSize.Height / 2));
                m_linkLineGetStreamTo7.AdjustToPoint(new Point(m_formGetStream.NodeLocation.X + m_formGetStream.NodeSize.Width / 2, m_formGetStream.NodeLocation.Y + m_formGetStream.NodeSize.Height / 2));

                form.ActiveWorkWindow.AddProcessLine(m_linkLineGetStreamTo7); 
            }


        }
    }
}
