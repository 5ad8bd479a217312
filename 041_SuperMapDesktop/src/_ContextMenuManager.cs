/*
 * Keeps the application's context menus in the order they were added. Load builds one _ContextMenu
 * for each XML context menu in the work environment's plugin information. A string lookup returns
 * the first menu whose ID ends with the given text. The constructor also fills a static map from
 * internal form class names to public form IDs.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
	internal class _ContextMenuManager : IContextMenuManager, IDisposable
	{
		private List<IContextMenu> m_listContextMenu;
		/// <summary>
		/// The field is static but is created in the instance constructor. Every new manager
		/// therefore replaces the map that FormClassIDDict returns to all callers.
		/// </summary>
		private static Dictionary<string, string> m_formClassIDDict;
		#region 构造与析构
		internal _ContextMenuManager()
		{
			this.m_listContextMenu = new List<IContextMenu>();
			m_formClassIDDict = new Dictionary<string, string>();
			InitializeFormClassIDDict();
		}
		internal void Add(IContextMenu item)
		{
			this.m_listContextMenu.Add(item);
		}
		#endregion

		#region IContextMenuManager 成员
		public IContextMenu this[string id]
		{
			get
			{
				IContextMenu contextMenu = null;

				for (int i = 0; i < this.m_listContextMenu.Count; i++)
				{
					// This is a suffix match, and the first match in list order wins. For example,
					// id "Map" matches both "A.Map" and "B.LayerMap", whichever comes first. When
					// nothing matches, the indexer returns null.
					if (this.m_listContextMenu[i].ID.EndsWith(id))
					{
						contextMenu = this.m_listContextMenu[i];
						break;
					}
				}
				return contextMenu;
			}
		}

		public IContextMenu this[int index]
		{
			get
			{
				// An index outside 0 to Count-1 throws, as List indexing does.
				return this.m_listContextMenu[index];
			}
		}

		public int Count
		{
			get
			{
				return this.m_listContextMenu.Count;
			}
		}

		public bool Contains(IContextMenu item)
		{
			return this.m_listContextMenu.Contains(item);
		}
        internal void RemoveAt(int index)
        {
            this.m_listContextMenu.RemoveAt(index);
        }

        internal void RemoveAll()
        {
            this.m_listContextMenu.Clear();
        }
        #endregion

		internal static Dictionary<string, string> FormClassIDDict
		{
			get { return _ContextMenuManager.m_formClassIDDict; }
		}

		public bool Load(WorkEnvironment workEnvironment)
		{
			bool result = false;

			try
			{
				_ContextMenu tempContextMenu;
				// If an exception occurs partway through, the menus already added stay in the
				// list, and the stack trace is sent to the output window.
				foreach (XMLContextMenu xmlContextMenu in workEnvironment.PluginInfos.ApplicationContextMenus.ContextMenus)
				{
					tempContextMenu = new _ContextMenu(xmlContextMenu);
					this.Add(tempContextMenu);
				}

			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output (ex.StackTrace, InfoType.Exception);			}

			return result;
		}

		/// <summary>
		/// 初始化插件窗口的类名与ID的键值对
		/// </summary>
		private void InitializeFormClassIDDict()
		{
			m_formClassIDDict["SuperMap.Desktop._FormMap"] = "SuperMap.Desktop.FormMap";
			m_formClassIDDict["SuperMap.Desktop._FormScene"] = "SuperMap.Desktop.FormScene";
			m_formClassIDDict["SuperMap.Desktop._FormLayout"] = "SuperMap.Desktop.FormLayout";
			m_formClassIDDict["SuperMap.Desktop._FormTabular"] = "SuperMap.Desktop.FormSuperTabular";
		}

		public void Dispose()
		{
		}

        
    }

}
