/*
 * Attaches registered context menus to a control by reflection. The XML registered for objectID in
 * ControlContextMenus lists one element per menu under its first node. Each element's full name
 * selects the menu from the main form's ContextMenuManager, and the text after its last dot names
 * the property on targetObject that receives it. Errors for a single element are swallowed so the
 * rest are still applied; any other exception is written to the application output with its stack
 * trace.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;

namespace SuperMap.Desktop
{
    internal class _CreateContextMenus
    {
        /// <summary>
        /// 设置菜单栏的DockBar
        /// </summary>
        internal static void SetDockBarContextMenus(object targetObject, string objectID)
        {
            try
            {
                if (targetObject != null && targetObject.GetType() != null && Application.ActiveApplication.ControlContextMenus.ContainsKey(objectID))
                {
                    XmlDocument xmlDoc = Application.ActiveApplication.ControlContextMenus[objectID];
                    for (int i = 0; i < xmlDoc.ChildNodes[0].ChildNodes.Count; i++)
                    {
                        XmlNode xnChild = xmlDoc.ChildNodes[0].ChildNodes[i] as XmlNode;
                        if (xnChild is XmlElement)
                        {
                            string memberName = string.Empty;
                            // For "Grid.ContextMenuStrip" the member is "ContextMenuStrip"; a name
                            // ending in a dot yields an empty member and is skipped.
                            int parentIndex = xnChild.Name.LastIndexOf(".");
                            if (xnChild.Name.Contains("."))
                            {
                                if (parentIndex != xnChild.Name.Length - 1)
                                {
                                    memberName = xnChild.Name.Substring(parentIndex + 1);
                                }
                            }
                            else
                            {
                                memberName = xnChild.Name;
                            }
                            if (!string.IsNullOrEmpty(memberName))
                            {
                                Type classType = targetObject.GetType();

                                try
                                {
                                    IContextMenu menu = Application.ActiveApplication.MainForm.ContextMenuManager[xnChild.Name];
                                    if (menu != null)
                                    {
                                        // SetProperty combined with both public and non-public
                                        // instance flags lets non-public properties be set as
                                        // well.
                                        classType.InvokeMember(memberName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.SetProperty, null, targetObject, new object[] { menu });
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                return;
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
