using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
    internal partial class CommonToolkit
    {
        internal static class LayoutWrap
        {
            /// <summary>
            /// 获取一个地图布局名称。如果传入的名称已存在，则加上序号形成一个新的名称
            /// </summary>
            /// <param name="layoutName"></param>
            /// <returns></returns>
            internal static string GetAvailableLayoutName(string layoutName, bool bNewWindow)
            {
                string availableLayoutName = string.Empty;
                try
                {
                    if (layoutName.Length == 0)
                    {
                        layoutName = "Layout";
                    }
                    List<string> lstLayoutNames = new List<string>();
                    string lowerLayoutName = string.Empty;
                    //布局管理器中的布局
                    for (int i = 0; i < Application.ActiveApplication.Workspace.Layouts.Count; i++)
                    {
                        lstLayoutNames.Add(Application.ActiveApplication.Workspace.Layouts[i].ToLower());
                    }
                    //打开的地图布局
                    for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                    {
                        IForm formTempCurrent = Application.ActiveApplication.MainForm.FormManager[i];
                        if (formTempCurrent is IFormLayout)
                        {
                            lowerLayoutName = (formTempCurrent as IFormLayout).MapLayoutControl.MapLayout.Name.ToLower();
                            if (!lstLayoutNames.Contains(lowerLayoutName))
                            {
                                // When bNewWindow is true, names of open layout windows that end
                                // with the requested name are not treated as taken.
                                if (!(lowerLayoutName.EndsWith(layoutName.ToLower()) && bNewWindow))
                                {
                                    lstLayoutNames.Add(lowerLayoutName);
                                }
                            }
                        }
                    }

                    lowerLayoutName = layoutName.ToLower();
                    if (!lstLayoutNames.Contains(lowerLayoutName))
                    {
                        availableLayoutName = layoutName;
                    }
                    else
                    {
                        int index = 1;
                        // Ends as soon as a free name is found, because the set of taken names is
                        // finite.
                        do
                        {
                            availableLayoutName = string.Format("{0}{1}", layoutName, index);
                            lowerLayoutName = availableLayoutName.ToLower();
                            if (!lstLayoutNames.Contains(lowerLayoutName))
                            {
                                break;
                            }
                            index++;
                        }
                        while (true);
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

                return availableLayoutName;
            }

            /// <summary>
            /// Asks once for every name; Cancel leaves all layouts in place. An exception is logged
            /// and then thrown again.
            /// </summary>
            internal static void DeleteMapLayout(string[] strMapLatoutNames)
            {
                try
                {
                    string strQuestion = string.Empty;
                    // With one name, that name appears in the question; otherwise only the count
                    // does. An empty array still shows the question.
                    if (strMapLatoutNames.Length == 1)
                    {
                        strQuestion = Properties.CoreResources.String_LayoutDelete_Confirm;
                        strQuestion = strQuestion + "\r\n" + string.Format(Properties.CoreResources.String_OneLayoutDelete_Confirm, strMapLatoutNames[0]);
                    }
                    else
                    {
                        strQuestion = Properties.CoreResources.String_LayoutDelete_Confirm;
                        strQuestion = strQuestion + "\r\n" + string.Format(Properties.CoreResources.String_MultiLayoutDelete, strMapLatoutNames.Length);
                    }
                    
                    if (strQuestion != string.Empty &&
                        MessageBox.Show(strQuestion, Properties.CoreResources.String_LayoutDelete,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        // Start and success are reported around the whole batch, not around each
                        // layout.
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.LayoutDelete);
                        for (int i = 0; i < strMapLatoutNames.Length; i++)
                        {
                            Application.ActiveApplication.Workspace.Layouts.Remove(strMapLatoutNames[i]);
                        }
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LayoutDelete);
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                    throw ex;
                }
            }
        }
    }
}
