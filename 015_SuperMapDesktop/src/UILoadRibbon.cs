/*
 * Fills a Janus Ribbon from a WorkEnvironment's plugin information. The constructor empties the
 * ribbon and hooks tab selection. LoadWorkEnvironment then adds ordinary and contextual tabs from
 * the form-class dictionary, followed by the backstage commands from the start menu description. A
 * tab's content is built by _RibbonTab.Build in the ChangingSelectedTab handler, not while tabs
 * are added. The static helpers apply theme fonts and colours, turn a form class name into a title
 * and turn backstage XML items into commands; they need no instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SuperMap.Data;
using System.Diagnostics;
using Janus.Windows.Ribbon;
using Janus.Windows.Common;
using Janus.Windows.UI.Dock;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 根据导入的 xml 加载 ribbon
    /// </summary>
    internal class UILoadRibbon
    {
        /// <summary>
        /// The ribbon being filled. It is set once in the constructor and shared by all the load
        /// methods.
        /// </summary>
        private Ribbon m_ribbon;

        /// <summary>
        /// Initializes a new instance of the <see cref="UILoadRibbon"/> class.
        /// </summary>
        /// <param name="ribbon">The ribbon.</param>
        public UILoadRibbon(Ribbon ribbon)
        {
            m_ribbon = ribbon;
            //先清空
            m_ribbon.Tabs.Clear();
            // Both tab collections are emptied before loading, so tabs from an earlier load are
            // not kept alongside the new ones.
            m_ribbon.ContextualTabs.Clear();
            // Each _RibbonTab gets its content when it is about to be selected.
            m_ribbon.ChangingSelectedTab += new TabCancelEventHandler(m_ribbon_ChangingSelectedTab);
        }

        /// <summary>
        /// 加载工作环境
        /// </summary>
        /// <param name="workEnvironment">The work environment.</param>
        public void LoadWorkEnvironment(WorkEnvironment workEnvironment)
        {
            try
            {
                // Both loads share one try block, so an exception in LoadRibbon also skips
                // LoadStartMenu; only its stack trace reaches Output.
                LoadRibbon(workEnvironment);
                LoadStartMenu(workEnvironment);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置RibbonTab的样式
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="themeStyle"></param>
        public static void SetRibbonTabThemeStyle(RibbonTab tab, ThemeStyle themeStyle)
        {
            // Copies only the font flags and the foreground colour of the theme's ribbon tab
            // style.
            tab.ForegroundStyle.FontBold = themeStyle.RibbonStyle.RibbonTabStyle.FontBold;
            tab.ForegroundStyle.FontItalic = themeStyle.RibbonStyle.RibbonTabStyle.FontItalic;
            tab.ForegroundStyle.FontStrikeout = themeStyle.RibbonStyle.RibbonTabStyle.FontStrikeout;
            tab.ForegroundStyle.FontUnderline = themeStyle.RibbonStyle.RibbonTabStyle.FontUnderline;
            tab.ForegroundStyle.ForeColor = themeStyle.RibbonStyle.RibbonTabStyle.ForeColor;
        }

        /// <summary>
        /// 设置ContextualTab的样式
        /// </summary>
        /// <param name="contextualTab"></param>
        /// <param name="themeStyle"></param>
        public static void SetContextualTabThemeStyle(RibbonContextualTab contextualTab, ThemeStyle themeStyle)
        {
            // Contextual tabs take only the theme's contextual background colour.
            contextualTab.BackColor = themeStyle.RibbonStyle.RibbonTabStyle.ContextualTabBackColor;
        }
       
        /// <summary>
        /// 创建启动菜单的命令
        /// </summary>
        /// <param name="ribbon">The ribbon.</param>
        /// <param name="xmlItem">The XML item.</param>
        /// <returns></returns>
        public static CommandBase CreateStartMenuCommand(Ribbon ribbon, XMLCommandBase xmlItem)
        {
            // The result stays null for separators, for types not listed below and when
            // construction throws. LoadStartMenu skips a null result.
            CommandBase result = null;
            try
            {
                #region New
                // The dropdown type is tested before XMLRibbonButton, so an item that matched both
                // would still become a _BackstageTabButtonDropdown.
                if (xmlItem is XMLBackstageButtonDropdown)
                {
                    result = new _BackstageTabButtonDropdown(ribbon, xmlItem as XMLBackstageButtonDropdown, null);
                }
                else if (xmlItem is XMLRibbonButton)
                {
                    // The new button's Image is cleared right after creation, so backstage buttons
                    // show no picture.
                    result = new _Button(xmlItem as XMLRibbonButton, null);
                    (result as _Button).Image = null; 
                }
                else if (xmlItem is XMLRibbonSeparator)
                {
                }
                else if (xmlItem is XMLBackstageTab)
                {
                    result = new _BackstageTab(xmlItem as XMLBackstageTab, null);
                }

                #endregion
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// Gets the name of the form class.
        /// </summary>
        /// <param name="formClass">The form class.</param>
        public static string GetFormClassName(string formClass)
        {
            // Names not matched below are returned unchanged. Matching ignores case, so
            // "supermap.desktop.formmap" still gives String_FormClass_Map. A null formClass throws
            // in Equals; the exception is logged and null is returned.
            string result = formClass;
            try
            {
                if (formClass.Equals("SuperMap.Desktop.FormMap", StringComparison.CurrentCultureIgnoreCase))
                {
                    result = CustomizeResources.String_FormClass_Map;
                }
                else if (formClass.Equals("SuperMap.Desktop.FormLayout", StringComparison.CurrentCultureIgnoreCase))
                {
                    result = CustomizeResources.String_FormClass_Layout;
                }
                else if (formClass.Equals("SuperMap.Desktop.FormScene", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    result = CustomizeResources.String_FormClass_Scene;
                }
                else if (formClass.Equals("SuperMap.Desktop.FormSuperTabular", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    result = CustomizeResources.String_FormClass_Tabular;
                }
                else if (formClass.Equals("SuperMap.Desktop._FormTransformation", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    result = CustomizeResources.String_FormClass_Transformation;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        private void LoadRibbon(WorkEnvironment workEnvironment)
        {
            // Keys are full form class names. The empty-string key holds the tabs whose plugins
            // have no form class.
            Dictionary<string, XMLRibbonTabCollection> formClassTabDictionary = workEnvironment.PluginInfos.ApplicationRibbon.FormClassDictionary;

            if (formClassTabDictionary != null)
            {
                if (formClassTabDictionary.ContainsKey(string.Empty))
                {
                    // Tabs under the empty key become the ribbon's ordinary tabs, in list order.
                    for (int i = 0; i < formClassTabDictionary[string.Empty].Count; i++)
                    {
                        //没有formClass特性的插件在默认的ribbonTab中
                        XMLRibbonTab currentTabItem = formClassTabDictionary[string.Empty][i];
                        _RibbonTab ribbonTab = new _RibbonTab(currentTabItem);
                        //设置初始的Tab样式
                        SetRibbonTabThemeStyle(ribbonTab, CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
                        m_ribbon.Tabs.Add(ribbonTab);
                    }
                }

                // The empty key is skipped here, so each remaining key yields exactly one
                // contextual tab group.
                foreach (string formClassName in formClassTabDictionary.Keys)
                {
                    //formClass不为空字符串
                    if (!string.IsNullOrEmpty(formClassName))
                    {
                        //此处的formClassName为数据窗口的完整类名，根据formClassName中包含的内容设置contextTab的标题
                        string typeName = GetFormClassName(formClassName);
                        // The group is titled by GetFormClassName, while its Key keeps the full
                        // class name.
                        RibbonContextualTab contextualTab = new RibbonContextualTab(typeName);
                        //设置初始的Tab样式
                        SetContextualTabThemeStyle(contextualTab, CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);

                        contextualTab.Key = formClassName;

                        for (int i = 0; i < formClassTabDictionary[formClassName].Count; i++)
                        {
                            XMLRibbonTab currentTabItem = formClassTabDictionary[formClassName][i];
                            _RibbonTab ribbonTab = new _RibbonTab(currentTabItem);
                            //设置初始的Tab样式
                            SetRibbonTabThemeStyle(ribbonTab, CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
                            contextualTab.Tabs.Add(ribbonTab);
                        }

                        m_ribbon.ContextualTabs.Add(contextualTab);
                        // Tabs[0] requires the group to have at least one tab.
                        m_ribbon.SelectedTab = contextualTab.Tabs[0];
                    }
                }
            }

            if (m_ribbon.Tabs.Count > 0)
            {
                // When ordinary tabs exist, the first one is selected last and replaces any
                // contextual selection made in the loop.
                m_ribbon.SelectedTab = m_ribbon.Tabs[0];
            }
        }

        private void LoadStartMenu(WorkEnvironment workEnvironment)
        {
			//最近文件浏览菜单
			if (workEnvironment.PluginInfos.ApplicationStartMenu.RecentFileGroups.Count > 0)
			{
				// The recent-files page is added only when at least one recent file group exists,
				// and it precedes every other backstage command.
				CommandBase commandBase = new _BackstageTabRecentFiles(workEnvironment.PluginInfos.ApplicationStartMenu.RecentFileGroups);
				if (commandBase != null)
				{
					//初始化本节点及其子节点的内容
					(commandBase as _BackstageTabRecentFiles).Build();
					// Build fills the page before it is added. Visibility follows
					// IsRecentFileVisible, so the page can exist while hidden.
					commandBase.Visible = workEnvironment.PluginInfos.ApplicationStartMenu.IsRecentFileVisible;
					m_ribbon.BackstageMenu.Commands.Add(commandBase);
				}
			}

			foreach (XMLRibbonCommand xmlRibbonCommand in workEnvironment.PluginInfos.ApplicationStartMenu.BackstageItems)
			{
				// Null results, such as separators, are not added to the backstage menu.
				CommandBase commandBase = CreateStartMenuCommand(m_ribbon, xmlRibbonCommand);

				if (commandBase != null)
				{
					m_ribbon.BackstageMenu.Commands.Add(commandBase);
				}
			}
        }

        /// <summary>
        /// 切换选项卡时构建选项卡内容
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Janus.Windows.Ribbon.TabCancelEventArgs"/> instance containing the event data.</param>
        private void m_ribbon_ChangingSelectedTab(object sender, Janus.Windows.Ribbon.TabCancelEventArgs e)
        {
            // Tabs of any other type are selected without being built.
            if (e.Tab is _RibbonTab)
            {
                _RibbonTab tab = e.Tab as _RibbonTab;
                tab.Build();
            }
        }
    }
}
