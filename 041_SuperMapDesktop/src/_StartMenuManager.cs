/*
 * Fills the main form's ribbon backstage menu from a WorkEnvironment's start-menu settings, and
 * later finds the recent-files tab in that menu. Load sets whether the file tab is visible and
 * adds a recent-files tab only when recent file groups exist. It then turns each configured
 * backstage item into a ribbon command according to its XML type, and separators and unmatched
 * types add nothing. GetRecentFilesBackstageTab returns the first recent-files tab among the
 * menu's commands, so it returns null before Load has added one.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _StartMenuManager
	{
        internal _StartMenuManager()
        {

        }

		public bool Load(WorkEnvironment workEnvironment)
		{
            FormBase mainForm = Application.ActiveApplication.MainForm as FormBase;
            mainForm.IsFileTabVisible = workEnvironment.PluginInfos.ApplicationStartMenu.Visible;
            Janus.Windows.Ribbon.CommandBase command;

            if (workEnvironment.PluginInfos.ApplicationStartMenu.RecentFileGroups.Count > 0)
            {
                //添加最近使用的文件
                command = new _BackstageTabRecentFiles(workEnvironment.PluginInfos.ApplicationStartMenu.RecentFileGroups);
                if (command != null)
                {
                    (command as _BackstageTabRecentFiles).Build();
                    // The tab is built and added even when IsRecentFileVisible is false; it is
                    // only hidden.
                    command.Visible = workEnvironment.PluginInfos.ApplicationStartMenu.IsRecentFileVisible;
                    mainForm.Ribbon.BackstageMenu.Commands.Add(command);
                }
            }
            
            foreach (XMLRibbonCommand xmlCommand in workEnvironment.PluginInfos.ApplicationStartMenu.BackstageItems)
            {
                // The reset on each pass keeps a separator or unmatched item from adding the
                // previous item's command again.
                command = null;

                if (xmlCommand is XMLBackstageButtonDropdown)
                {
                    command = new _BackstageTabButtonDropdown(xmlCommand as XMLBackstageButtonDropdown, null);
                }
                else if (xmlCommand is XMLRibbonButton)
                {
                    // Backstage buttons are shown without an image.
                    command = new _Button(xmlCommand as XMLRibbonButton, null);
                    (command as _Button).Image = null;
                }
                else if (xmlCommand is XMLRibbonSeparator)
                {
                }
                else if (xmlCommand is XMLBackstageTab)
                {
                    //公共资源等菜单项
                    command = new _BackstageTab(xmlCommand as XMLBackstageTab, null);
                }

                if (command != null)
                    mainForm.Ribbon.BackstageMenu.Commands.Add(command);
            }


			// Every path that completes returns true.
			return true;
        }

        /// <summary>
        /// 获取最近文件Tab所对应的类
        /// </summary>
        /// <returns></returns>
        internal IBackstageTabRecentFile GetRecentFilesBackstageTab()
        {
            _BackstageTabRecentFiles recentFiles = null;
            try
            {
                FormBase mainForm = Application.ActiveApplication.MainForm as FormBase;
                foreach (Janus.Windows.Ribbon.CommandBase command in mainForm.Ribbon.BackstageMenu.Commands)
                {
                    if (command is _BackstageTabRecentFiles)
                    {
                        recentFiles = command as _BackstageTabRecentFiles;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is written as a stack trace to the application output instead of
                // being thrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return recentFiles;
        }
	}
}
