/*
 * Reads workflow process definitions from a plugin's UI XML and keeps the shared workflow state:
 * the process nodes, their saved default locations, node parameters and the map from incoming to
 * outgoing parameter IDs. LoadProcesses walks each processGroup under the first processes element.
 * LoadProcess builds a node for the group and for every process inside it, links each child to its
 * group, and registers each node with the active application's process manager. Lookups by ID or
 * type return the first match, or null.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Reflection;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 插件过程管理类型
	/// </summary>
	internal class ProcessManager
	{
		private List<IProcess> m_processNodes;
		/// <summary>
		/// Default node positions that InitializeLocations restores. Nodes without an entry keep
		/// the position they have.
		/// </summary>
		private Dictionary<IProcess, Point> m_nodeLocations;
		private List<NodeParameter> m_parameters;
		/// <summary>
		/// Key is the ID of an incoming parameter, and value is the ID of the outgoing parameter
		/// that feeds it.
		/// </summary>
		private Dictionary<int, int> m_transferParas;

		/// <summary>
		/// 工作流程中所有的节点集合
		/// </summary>
		internal List<IProcess> ProcessNodes
		{
			get
			{
				return m_processNodes;
			}
		}

		/// <summary>
		/// 为节点而用，可用的节点的ID
		/// </summary>
		public int AvailableNodeID
		{
			get
			{
				// The result is one more than the largest node ID. For example, IDs 3 and 7 give
				// 8, and an empty list gives 1. Because the scan starts at 0, IDs of zero or below
				// never raise the result.
				int maxId = 0;
				foreach (IProcess node in m_processNodes)
				{
					if (node.ID > maxId)
					{
						maxId = node.ID;
					}
				}
				return maxId + 1;
			}
		}

		/// <summary>
		/// 当前工作流程中所有的参数集合
		/// </summary>
		public List<NodeParameter> Parameters
		{
			get
			{
				return m_parameters;
			}
		}

		/// <summary>
		/// 工作流程中参数传递的关系容器
		/// </summary>
		public Dictionary<int, int> TransferParas
		{
			get
			{
				return m_transferParas;
			}
		}

		/// <summary>
		/// 加载工作流程设计文件
		/// </summary>
		/// <param name="pluginInfo">插件信息</param>
		public void LoadProcesses(PluginInfo pluginInfo)
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml(pluginInfo.UIDefinition);
			XmlNodeList processesNodes = document.GetElementsByTagName("processes");
			// Only the first processes element is read; when there is none, processesNodes[0] is null and
			// nothing loads.
			XmlElement processesNode = processesNodes[0] as XmlElement;
			if (processesNode != null)
			{
				foreach (XmlNode node in processesNode.ChildNodes)
				{
					// Only processGroup elements directly under processes are handled, and within
					// a group only its process children. Deeper elements and other element names
					// are not loaded.
					if (node is XmlElement && node.LocalName.Equals("processGroup"))
					{
						IProcess groupProcess = this.LoadProcess(node as XmlElement);
						foreach (XmlNode childNode in node.ChildNodes)
						{
							if (childNode is XmlElement && childNode.LocalName.Equals("process"))
							{
								IProcess process = this.LoadProcess(childNode as XmlElement);
								process.GroupProcess = groupProcess;
								groupProcess.ChildProcesses.Add(process);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 初始化工作流程
		/// </summary>
		public void InitializeProcessNodes()
		{
			// Each node loses its control process and returns to the None state before the default
			// locations are restored.
			foreach (IProcess node in this.m_processNodes)
			{
				node.ControlProcess = null;
				node.State = State.None;
			}
			this.InitializeLocations();
		}

		/// <summary>
		/// 初始化节点位置，供恢复默认布局使用。
		/// </summary>
		public void InitializeLocations()
		{
			foreach (IProcess node in this.m_processNodes)
			{
				if (this.m_nodeLocations.ContainsKey(node))
				{
					node.NodeLocation = this.m_nodeLocations[node];
				}
			}
		}

		/// <summary>
		/// 根据节点ID获取节点
		/// </summary>
		/// <param name="id">节点ID</param>
		/// <returns>找到的节点，没有则返回 null</returns>
		internal IProcess GetProcessNodeByID(int id)
		{
			IProcess nodeResult = null;

			try
			{
				// Any exception, for example the list changing during enumeration, is swallowed
				// and the method returns null.
				foreach (IProcess node in this.m_processNodes)
				{
					if (node.ID == id)
					{
						nodeResult = node;
						break;
					}
				}
			}
			catch
			{
				
			}

			return nodeResult;
		}

		internal IProcess GetProcessNodeByType(string processType)
		{
			IProcess nodeResult = null;

			try
			{
				foreach (IProcess node in this.m_processNodes)
				{
					// A node whose ProcessType is null throws here. The catch then ends the whole
					// search with null, even if a later node would match.
					if (node.ProcessType.Equals(processType))
					{
						nodeResult = node;
						break;
					}
				}
			}
			catch
			{

			}

			return nodeResult;
		}

		/// <summary>
		/// 创建过程控制类实例
		/// </summary>
		/// <param name="assemblyName">程序集文件名</param>
		/// <param name="className">类名称</param>
		/// <returns>过程控制类实例</returns>
		internal IControlProcess CreateControlProcess(string assemblyName, string className)
		{
			IControlProcess controlProcess = null;

			Assembly process = null;

			// A null or empty assembly name gives null. A load failure from Assembly.LoadFrom is
			// not caught, so it reaches the caller. A class that cannot be found, or that does not
			// implement IControlProcess, yields null.
			if (assemblyName != null && assemblyName.Length != 0)
			{
				//加入对此函数的调用，如果路径是绝对路径就返回绝对路径，
				//如果是相对路径，就返回相对路径使用应用程序的安装目录进
				//行计算的绝对路径。
				assemblyName = PathWrap.GetFullPathName(assemblyName);

                process = Assembly.LoadFrom(assemblyName);
                controlProcess = process.CreateInstance(className) as IControlProcess;
                
			}
			
			return controlProcess;
		}

		/// <summary>
		/// 根据参数ID获取参数
		/// </summary>
		/// <param name="id">参数ID</param>
		/// <returns>找到的参数，没有则返回 null</returns>
		public NodeParameter GetParameterByID(int id)
		{
			NodeParameter nodeParameterResult = null;

			try
			{
				foreach (NodeParameter nodeParameter in m_parameters)
				{
					if (nodeParameter.ID == id)
					{
						nodeParameterResult = nodeParameter;
						break;
					}
				}
			}
			catch
			{
				
			}
			
			return nodeParameterResult;
		}

		/// <summary>
		/// 根据节点参数ID获取节点参数传递关系的传出参数。
		/// </summary>
		/// <param name="id">节点参数ID</param>
		/// <returns>节点参数传递关系</returns>
		public NodeParameter GetTransferParaByID(int id)
		{
			NodeParameter paraResult = null;

			try
			{
				// Two lookups are needed: the map gives the outgoing parameter's ID, and the
				// parameter list gives the object with that ID. For example, an entry 5→2 returns
				// the parameter whose ID is 2. If no such parameter exists, the result is null.
				if (TransferParas.ContainsKey(id))
				{
					foreach (NodeParameter paraTemp in m_parameters)
					{
						if (paraTemp.ID == TransferParas[id])
						{
							paraResult = paraTemp;
							break;
						}
					}
				}
			}
			catch
			{
				
			}
			
			return paraResult;
		}

		/// <summary>
		/// 添加参数
		/// </summary>
		/// <param name="nodeParameter">要添加的参数</param>
		public void AddParameter(NodeParameter nodeParameter)
		{
			if (nodeParameter != null)
			{
				m_parameters.Add(nodeParameter);
			}
		}

		/// <summary>
		/// 添加节点参数传递关系
		/// </summary>
		/// <param name="key">键：传入参数ID</param>
		/// <param name="value">值：传出参数ID</param>
		public void AddTransferParas(int key, int value)
		{
			// A key that is already present is ignored, so the first mapping recorded for an
			// incoming parameter is kept.
			if (m_transferParas != null && !m_transferParas.ContainsKey(key))
			{
				m_transferParas.Add(key, value);
			}
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public ProcessManager()
		{
			m_processNodes = new List<IProcess>();
			m_nodeLocations = new Dictionary<IProcess, Point>();
			m_parameters = new List<NodeParameter>();
			m_transferParas = new Dictionary<int, int>();
		}

		/// <summary>
		/// 加载工作流程
		/// </summary>
		/// <param name="processInfo">过程节点的配置元素</param>
		/// <returns>加载得到的过程节点</returns>
		private IProcess LoadProcess(XmlElement processInfo)
		{
			// XmlElement.GetAttribute returns an empty string for a missing attribute. A missing
			// or unknown nodeType, nodeState or isActive therefore leaves that property at the
			// value ProcessBase starts with.
			IProcess nodeResult = new ProcessBase();

			// 过程类型
			string processType = processInfo.GetAttribute("processType");
			nodeResult.ProcessType = processType;

			// 显示文本
			string nodeText = processInfo.GetAttribute("nodeText");
			nodeResult.NodeText = nodeText;

			// 程序集文件名
			string assemblyName = processInfo.GetAttribute("assemblyName");
			nodeResult.AssemblyName = assemblyName;

			// 类名称
			string className = processInfo.GetAttribute("className");
			nodeResult.ClassName = className;

			// 节点类型
			string nodeType = processInfo.GetAttribute("nodeType");
			if (nodeType.Equals("Common"))
			{
				nodeResult.NodeType = NodeType.Common;
			}
			else if (nodeType.Equals("Group"))
			{
				nodeResult.NodeType = NodeType.Group;
			}
			else if (nodeType.Equals("Link"))
			{
				nodeResult.NodeType = NodeType.Link;
			}
			else if (nodeType.Equals("Start"))
			{
				nodeResult.NodeType = NodeType.Start;
			}
			else if (nodeType.Equals("End"))
			{
				nodeResult.NodeType = NodeType.End;
			}

			// 节点状态
			string nodeState = processInfo.GetAttribute("nodeState");
			if (nodeState.Equals("None"))
			{
				nodeResult.State = State.None;
			}
			else if (nodeState.Equals("Ready"))
			{
				nodeResult.State = State.Ready;
			}
			else if (nodeState.Equals("Success"))
			{
				nodeResult.State = State.Success;
			}
			else if (nodeState.Equals("Fail"))
			{
				nodeResult.State = State.Fail;
			}
			else if (nodeState.Equals("Execute"))
			{
				nodeResult.State = State.Execute;
			}
			else if (nodeState.Equals("Error"))
			{
				nodeResult.State = State.Error;
			}

			string isActive = processInfo.GetAttribute("isActive");
			if (isActive == "true")
			{
				nodeResult.IsActive = true;
			}
			else if (isActive == "false")
			{
				nodeResult.IsActive = false;
			}

			// 背景图片
			string fillImage = PathWrap.GetFullPathName(processInfo.GetAttribute("fillImage"));
			// A non-empty resolved path is loaded as a bitmap. If that file cannot be opened, the
			// Bitmap constructor throws, and nothing here catches it, so the error ends
			// LoadProcesses.
			if (fillImage != "")
			{
				nodeResult.FillImage = new Bitmap(fillImage);
			}

			// 帮助显示文字
			string helpText = processInfo.GetAttribute("helpText");
			nodeResult.HelpText = helpText;

			// 帮助图片
			string helpImage = PathWrap.GetFullPathName(processInfo.GetAttribute("helpImage"));
			if (helpImage != "")
			{
				nodeResult.HelpImage = new Bitmap(helpImage);
			}
			
			// The node goes into the active application's manager and not necessarily into this
			// instance's list. The two are the same only when this object is that manager.
			Application.ActiveApplication.ProcessManager.ProcessNodes.Add(nodeResult);

			return nodeResult;
		}
	}
}
