using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Reflection;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;
using System.Text;
using System.Diagnostics;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    internal partial class CommonToolkit
    {
        #region 工具类

        #region Xml 操作类
        /// <summary>
        /// Xml 操作的工具类
        /// </summary>
        internal static partial class XmlWrap
        {
            /// <summary>
            /// 从SuperMap.xml文件中读取节点值
            /// </summary>
            /// <param name="nodeName"></param>
            /// <param name="attribute"></param>
            /// <returns></returns>
            internal static string GetSuperMapXmlValue(string nodeName, string attribute)
            {
                // Stays null unless a matching entry is found, so a missing file, section or key
                // all yield null; if an exception occurs, whatever was assigned before the failure
                // is returned.
                string strResult = null;
                try
                {
                    string fullPath = CommonToolkit.PathWrap.GetFullPathName("SuperMap.xml");

                    //创建XML对象
                    XmlDocument doc = new XmlDocument();
                    // Setting XmlResolver to null stops XmlDocument from resolving external
                    // resources such as DTDs or external entities while loading.
                    doc.XmlResolver = null;

                    // After loading, doc.ChildNodes[1] is taken as the root, so the file must have
                    // one top-level node, typically the XML declaration, before the root element;
                    // without it the indexer returns null and the loop throws into the catch.
                    doc.Load(fullPath);

                    // SuperMap xml节点
                    XmlNode root = doc.ChildNodes[1];

                    //遍历子节点
                    foreach (XmlNode child in root.ChildNodes)
                    {
                        // Section and key names match case-insensitively under the current
                        // culture. The break below leaves only the inner loop, so the outer loop
                        // keeps scanning, and if several sections share the name, the value from
                        // the last one containing the key is returned.
                        if (child.LocalName.Equals(nodeName, StringComparison.CurrentCultureIgnoreCase))
                        {
                            foreach (XmlNode node in child.ChildNodes)
                            {
                                if (node.LocalName.Equals(attribute, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    // The value is the key element's first child, normally its
                                    // text node; for <Key>abc</Key> the result is "abc". An
                                    // element with no child makes FirstChild null and the call
                                    // throws, ending in the catch.
                                    strResult = node.FirstChild.Value.ToString();
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the stack trace is written to the application output; the caller sees
                    // nothing but the returned value.
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return strResult;
            }

            /// <summary>
            /// 向SuperMap.xml文件中写入关于的节点值
            /// </summary>
            /// <param name="nodeName"></param>
            /// <param name="attribute"></param>
            /// <param name="value"></param>
            internal static void SetSuperMapXmlValue(string nodeName, string attribute, string value)
            {
                // Uses the same second-top-level-node root and case-insensitive matching as
                // GetSuperMapXmlValue; every section with a matching name gets its key updated,
                // not only the first.
                try
                {
                    string fullPath = CommonToolkit.PathWrap.GetFullPathName("SuperMap.xml");

                    //创建XML对象
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;

                    doc.Load(fullPath);

                    // SuperMap xml节点
                    XmlNode root = doc.ChildNodes[1];

                    //遍历子节点
                    foreach (XmlNode child in root.ChildNodes)
                    {
                        if (child.LocalName.Equals(nodeName, StringComparison.CurrentCultureIgnoreCase))
                        {
                            foreach (XmlNode node in child.ChildNodes)
                            {
                                if (node.LocalName.Equals(attribute, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    // Overwrites the existing text child; a key element with no
                                    // child throws here, and since Save comes after the loop, the
                                    // file on disk is then left untouched. When no key matches,
                                    // the document is still saved back unchanged.
                                    node.FirstChild.Value = value;
                                    break;
                                }
                            }
                        }
                    }

                    // 写入到xml文件
                    doc.Save(fullPath);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }
        #endregion

        #region Form 操作类
        /// <summary>
        /// Form 操作的工具类
        /// </summary>
        internal static class FormWrap
        {
            /// <summary>
            /// Single dialog shared by all InitSymbolDialog callers; it lives until the workspace
            /// closes, when Workspace_Closed disposes it and clears this field so the next call
            /// builds a fresh one.
            /// </summary>
            private static SymbolDialog m_symbolDialog;

            /// <summary>
            /// 发送新建窗口消息
            /// </summary>
            /// <param name="newWindowType"></param>
            /// <returns></returns>
            internal static System.Windows.Forms.Form SendNewWindowEvent(NewWindowType newWindowType)
            {
                System.Windows.Forms.Form form = null;
                try
                {
                    // The handler is expected to create the window and store it in NewForm, which
                    // is read back after Invoke; with no subscriber, or if a handler throws, null
                    // is returned.
                    if (CommonToolkit.NewWindowEvent != null)
                    {
                        // Param is left null here; the other overload lets the caller pass a
                        // prepared args object carrying a parameter.
                        NewWindowEventArgs e = new NewWindowEventArgs(newWindowType, null);
                        CommonToolkit.NewWindowEvent.Invoke(null, e);
                        form = e.NewForm;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return form;
            }

            /// <summary>
            /// 向主界面发送创建新窗口事件
            /// </summary>
            internal static System.Windows.Forms.Form SendNewWindowEvent(NewWindowEventArgs args)
            {
                System.Windows.Forms.Form form = null;
                try
                {
                    // A null args object is treated like having no subscriber: nothing is raised
                    // and null is returned. The caller keeps the args object and can read any
                    // other values the handler set on it.
                    if (CommonToolkit.NewWindowEvent != null && args != null)
                    {
                        CommonToolkit.NewWindowEvent.Invoke(null, args);
                        form = args.NewForm;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return form;
            }

            /// <summary>
            /// 所有窗口的状态
            /// </summary>
            /// <param name="bNeedSave"></param>
            internal static void SetWindowsNeedSaveState(bool bNeedSave)
            {
                // Sets the flag on each form in FormManager by index; if an access throws, the
                // loop stops and later forms keep their previous NeedSave value.
                try
                {
                    // 将当前打开的窗口全部保存
                    for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; ++i)
                    {
                        IForm form = Application.ActiveApplication.MainForm.FormManager[i];
                        form.NeedSave = bNeedSave;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }

            /// <summary>
            /// 保存所有窗口
            /// </summary>
            /// <returns></returns>
            internal static bool SaveAllOpenedWindows()
            {
                bool bResult = false;
                try
                {
                    // GlobalParameters.ShowFormClosingInfo is passed straight to SaveAll; the
                    // result is false both when SaveAll reports failure and when it throws.
                    bResult = Application.ActiveApplication.MainForm.FormManager.SaveAll(GlobalParameters.ShowFormClosingInfo);
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return bResult;
            }

            /// <summary>
            /// 创建一个符号设置窗口
            /// </summary>
            /// <param name="resource">设置的符号库</param>
            /// <param name="symbolType">符号库类型</param>
            /// <param name="style">符号的风格</param>
            /// <param name="useApplyButton">是否使用应用按钮</param>
            /// <returns></returns>
            internal static SymbolDialog InitSymbolDialog(SuperMap.Data.Resources resource, SymbolType symbolType, object style, bool useApplyButton)
            {
                // symbolDialog is only assigned after every setup step succeeds, so an exception
                // midway returns null even though the cached m_symbolDialog may already carry some
                // of the new settings.
                SymbolDialog symbolDialog = null;
                try
                {
                    // First use creates the shared dialog and subscribes Workspace_Closed once;
                    // that handler unsubscribes itself, so the first call after each workspace
                    // close creates and subscribes again.
                    if (m_symbolDialog == null)
                    {
                        m_symbolDialog = new SymbolDialog();
                        Application.ActiveApplication.Workspace.Closed += new WorkspaceClosedEventHandler(Workspace_Closed);
                    }
                    m_symbolDialog.UseApplyButton = useApplyButton;
                    m_symbolDialog.Resources = resource;
                    // This default is replaced below: once the style is inspected, the type of the
                    // symbol the style refers to takes precedence over symbolType when that symbol
                    // is found.
                    m_symbolDialog.Type = symbolType; //设置默认显示的符号类型
                    Symbol symbol = null;
                    // For a GeoStyle or GeoStyle3D the style goes into the matching dialog
                    // property, and symbolType picks which library (fill, line or marker, 2D and
                    // 3D alike) is searched with the style's corresponding symbol ID. Any other
                    // object, including null, gives the dialog a new GeoStyle and no lookup.
                    if (style is GeoStyle)
                    {
                        m_symbolDialog.Style = style as GeoStyle;
                        if (symbolType == SymbolType.Fill || symbolType == SymbolType.Fill3D)
                        {
                            symbol = resource.FillLibrary.FindSymbol((style as GeoStyle).FillSymbolID);
                        }
                        else if (symbolType == SymbolType.Line || symbolType == SymbolType.Line3D)
                        {
                            symbol = resource.LineLibrary.FindSymbol((style as GeoStyle).LineSymbolID);
                        }
                        else if (symbolType == SymbolType.Marker || symbolType == SymbolType.Marker3D)
                        {
                            symbol = resource.MarkerLibrary.FindSymbol((style as GeoStyle).MarkerSymbolID);
                        }
                    }
                    else if (style is GeoStyle3D)
                    {
                        m_symbolDialog.Style3D = style as GeoStyle3D;
                        if (symbolType == SymbolType.Fill || symbolType == SymbolType.Fill3D)
                        {
                            symbol = resource.FillLibrary.FindSymbol((style as GeoStyle3D).FillSymbolID);
                        }
                        else if (symbolType == SymbolType.Line || symbolType == SymbolType.Line3D)
                        {
                            symbol = resource.LineLibrary.FindSymbol((style as GeoStyle3D).LineSymbolID);
                        }
                        else if (symbolType == SymbolType.Marker || symbolType == SymbolType.Marker3D)
                        {
                            symbol = resource.MarkerLibrary.FindSymbol((style as GeoStyle3D).MarkerSymbolID);
                        }
                    }
                    else
                    {
                        m_symbolDialog.Style = new GeoStyle();
                    }
                    // Example: symbolType Line with a GeoStyle whose LineSymbolID is found in
                    // resource.LineLibrary sets Type to that symbol's own Type; if the ID is not
                    // found, or symbolType is none of the six checked values, Type stays
                    // symbolType.
                    if (symbol != null)
                    {
                        m_symbolDialog.Type = symbol.Type;
                    }
                    else
                    {
                        m_symbolDialog.Type = symbolType;
                    }
                    symbolDialog = m_symbolDialog;
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return symbolDialog;
            }

            private static void Workspace_Closed(object sender, WorkspaceClosedEventArgs args)
            {
                try
                {
                    // Removing with a new delegate instance works because delegates to the same
                    // static method compare equal, so the subscription made in InitSymbolDialog is
                    // the one removed.
                    args.Workspace.Closed -= new WorkspaceClosedEventHandler(Workspace_Closed);
                    if (m_symbolDialog != null)
                    {
                        // Disposing and clearing the field means the next InitSymbolDialog call
                        // builds a new dialog; a reference returned earlier now points to a
                        // disposed dialog.
                        m_symbolDialog.Dispose();
                        m_symbolDialog = null;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }


        /// <summary>
        /// 发送新建窗口的参数类
        /// </summary>
        internal class NewWindowEventArgs : System.EventArgs
        {
            private System.Windows.Forms.Form m_newForm;
            private NewWindowType m_newWindowType;
            /// <summary>
            /// Not set by the constructor, so Param is null until a caller assigns it before
            /// raising the event.
            /// </summary>
            private Object m_param;

            internal NewWindowEventArgs(NewWindowType newWindowType, System.Windows.Forms.Form form)
            {
                this.m_newWindowType = newWindowType;
                this.m_newForm = form;
            }

            /// <summary>
            /// 新建窗口
            /// </summary>
            internal System.Windows.Forms.Form NewForm
            {
                get
                {
                    return this.m_newForm;
                }
                set
                {
                    this.m_newForm = value;
                }
            }

            /// <summary>
            /// 窗口类型
            /// </summary>
            internal NewWindowType NewWindowType
            {
                get
                {
                    return this.m_newWindowType;
                }
            }

            /// <summary>
            /// 创建窗口的参数
            /// </summary>
            internal Object Param
            {
                get
                {
                    return this.m_param;
                }
                set
                {
                    this.m_param = value;
                }
            }
        }
        #endregion

        #region Assembly 操作类
        /// <summary>
        /// Assembly 操作的工具类
        /// </summary>
        internal static class AssemblyWrap
        {

            // SuperMap二进制程序集的公钥
            private const string g_strDesktopPublicKeyToken = "7cd7dcc384397b6e";

            // SuperMap测试用的二进制程序集的公钥
            private const string g_strTestPublicKeyToken = "23d8e753f5ab9fa4";

            /// <summary>
            /// 判断是否是SuperMap的二进制程序集
            /// </summary>
            /// <param name="strFullName"></param>
            /// <returns></returns>
            internal static bool IsSuperMapAssembly(string strFullName)
            {
                bool bResult = false;
                try
                {
                    string[] strSymbol = strFullName.Split(",".ToCharArray());
                    foreach (string strValue in strSymbol)
                    {
                        // TrimStart with an empty character array trims white space, so "
                        // PublicKeyToken=null" becomes "PublicKeyToken=null".
                        string strTemp = strValue.TrimStart("".ToCharArray());
                        if (strTemp.StartsWith("PublicKeyToken"))
                        {
                            // Only the first part starting with PublicKeyToken is examined; the
                            // break below ends the scan whether or not it matched. A token of
                            // null, as in the example above, matches neither constant and gives
                            // false.
                            string strPublicKeyToken = strTemp.Replace("PublicKeyToken=", "");
                            // string.Equals compares ordinally and case-sensitively against the
                            // two stored tokens, so a token differing only in letter case is not
                            // accepted.
                            if (strPublicKeyToken.Equals(g_strDesktopPublicKeyToken) || strPublicKeyToken.Equals(g_strTestPublicKeyToken))
                            {
                                bResult = true;
                            }
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A null full name throws at Split and ends here, returning false.
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return bResult;
            }

            /// <summary>
            /// 判断是否是SuperMap的二进制程序集
            /// </summary>
            /// <param name="info"></param>
            /// <returns></returns>
            internal static bool IsSuperMapAssembly(PluginInfo info)
            {
                bool bResult = false;
                try
                {
                    // The plugin's assembly name is resolved through PathWrap; a file that does
                    // not exist returns false without loading anything.
                    string assemblyFullPath = CommonToolkit.PathWrap.GetFullPathName(info.AssemblyName);
                    if (File.Exists(assemblyFullPath))
                    {
                        // Assembly.LoadFrom loads the file into the running process only to read
                        // its full name, and the assembly stays loaded afterwards; a file that is
                        // not a valid assembly throws and yields false.
                        Assembly assembly = Assembly.LoadFrom(assemblyFullPath);
                        bResult = IsSuperMapAssembly(assembly.FullName);
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return bResult;
            }
        }
        #endregion

        #region 编码类型的工具类
        /// <summary>
        /// 编码类型名称和值的对应
        /// </summary>
        internal static class EncodeTypeWrap
        {
            // 编码类型的对应关系
            private static Dictionary<EncodeType, string> m_encodeTypes = null;

            /// <summary>
            /// The static constructor fills the table before any member of the class runs, so
            /// FindType and FindName can rely on m_encodeTypes being non-null.
            /// </summary>
            static EncodeTypeWrap()
            {
                Initialize();
            }

            private static void Initialize()
            {
                // The null check makes Initialize idempotent; as it is only called from the static
                // constructor here, the table is built once.
                if (m_encodeTypes != null)
                {
                    return;
                }
                // Capacity 10 matches the ten entries added; the resource strings are read once
                // here, so the display names reflect the culture in effect when the class is first
                // used.
                m_encodeTypes = new Dictionary<EncodeType, string>(10);
                m_encodeTypes.Add(EncodeType.None, Resources.String_EncodeType_None);
                m_encodeTypes.Add(EncodeType.Byte, Resources.String_EncodeType_Byte);
                m_encodeTypes.Add(EncodeType.Int16, Resources.String_EncodeType_Int16);
                m_encodeTypes.Add(EncodeType.Int24, Resources.String_EncodeType_Int24);
                m_encodeTypes.Add(EncodeType.Int32, Resources.String_EncodeType_Int32);
                m_encodeTypes.Add(EncodeType.DCT, Resources.String_EncodeType_DCT);
                m_encodeTypes.Add(EncodeType.SGL, Resources.String_EncodeType_SGL);
                m_encodeTypes.Add(EncodeType.LZW, Resources.String_EncodeType_LZW);
                m_encodeTypes.Add(EncodeType.PNG, Resources.String_EncodeType_PNG);
                m_encodeTypes.Add(EncodeType.Compound, Resources.String_EncodeType_Compound);
            }

            /// <summary>
            /// 根据编码类型的字符串名称查找值
            /// </summary>
            /// <param name="typeName"></param>
            /// <returns></returns>
            public static EncodeType FindType(string typeName)
            {
                EncodeType encodeType = EncodeType.None;
                try
                {
                    // Linear search over the display names with case-sensitive ordinal comparison;
                    // an unknown name, or null, returns EncodeType.None, which looks the same as a
                    // real match on the None name.
                    foreach (KeyValuePair<EncodeType, string> kvp in m_encodeTypes)
                    {
                        if (kvp.Value.Equals(typeName))
                        {
                            encodeType = kvp.Key;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return encodeType;
            }

            /// <summary>
            /// 根据编码类型查找它的名称
            /// </summary>
            /// <param name="type"></param>
            /// <returns></returns>
            public static string FindName(EncodeType type)
            {
                string typeName = string.Empty;
                try
                {
                    // TryGetValue sets typeName to null on a miss, so the fallback replaces it
                    // with the None display name; any type not in the table, such as an integer
                    // cast to EncodeType, prints as None.
                    if (!m_encodeTypes.TryGetValue(type, out typeName))
                    {
                        typeName = Resources.String_EncodeType_None;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return typeName;
            }

            /// <summary>
            /// 判断编码类型是否有效
            /// </summary>
            /// <param name="type"></param>
            /// <returns></returns>
            public static bool IsValidType(EncodeType type)
            {
                // Uses Enum.IsDefined and does not consult the name table, so it answers only
                // whether the value is a declared member of EncodeType.
                return Enum.IsDefined(typeof(EncodeType), type);
            }
        }
        #endregion

        #region 工作空间操作类
        /// <summary>
        /// 工作空间操作类
        /// </summary>
        internal static class WorkspaceWrap
        {
            // 是否在主窗体关闭之后保存工作空间
            private static bool m_saveWorkspaceAfterMainFormClose = true;

            /// <summary>
            /// 工作空间，退出主窗口时，判断是否要保存工作空间
            /// </summary>
            internal static bool SaveWorkspaceAfterMainFormClose
            {
                // Starts true; this class only stores and returns the flag.
                get
                {
                    return m_saveWorkspaceAfterMainFormClose;
                }
                set
                {
                    m_saveWorkspaceAfterMainFormClose = value;
                }
            }

            /// <summary>
            /// 判断当前工作空间是否为只读状态
            /// </summary>
            /// <returns></returns>
            internal static bool IsWorkspaceReadonly()
            {
                // Server holds the workspace connection string; only when it names an existing
                // file is that file's read-only attribute checked, so a Server that is not an
                // existing file path returns false.
                string strConnectionInfo = Application.ActiveApplication.Workspace.ConnectionInfo.Server;
                bool bResult = false;
                // 首先通过工作空间连接串属性来判断
                if (File.Exists(strConnectionInfo))
                {
                    FileInfo fi = new FileInfo(strConnectionInfo);
                    bResult = fi.IsReadOnly;
                }
                // A true result always shows a modal message box before returning, so callers get
                // the warning as a side effect of the check; the method has no try/catch, so
                // exceptions propagate to the caller.
                if (bResult)
                {
                    // 提醒用户资源文件是只读的
                    string strMsg = CoreResources.String_workspaceReadonly;
                    MessageBox.Show(strMsg, CoreResources.String_workspaceReadonlyTitle);
                }
                return bResult;
            }

            /// <summary>
            /// 判断工作空间是否被修改过
            /// </summary>
            /// <returns></returns>
            internal static bool IsWorkspaceModified()
            {
                bool bModified = false;
                try
                {
                    // 先检查工作空间
                    bModified = Application.ActiveApplication.Workspace.IsModified;
                    // When the workspace flag is false, open windows are checked in FormManager
                    // order; the first modified map, modified layout, or any scene window at all
                    // ends the scan with true.
                    if (!bModified)
                    {
                        // 浏览所有打开的窗口
                        for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                        {
                            IForm form = Application.ActiveApplication.MainForm.FormManager[i];
                            if (form != null)
                            {
                                // Each null check in the chain guards the next property access, so
                                // a map window without a control or map counts as unmodified.
                                if (form is IFormMap && (form as IFormMap).MapControl != null && (form as IFormMap).MapControl.Map != null && (form as IFormMap).MapControl.Map.IsModified)
                                {
                                    bModified = true;
                                    break;
                                }
                                else if (form is IFormLayout && (form as IFormLayout).MapLayoutControl != null && (form as IFormLayout).MapLayoutControl.MapLayout != null && (form as IFormLayout).MapLayoutControl.MapLayout.IsModified)
                                {
                                    bModified = true;
                                    break;
                                }
                                else if (form is IFormScene)
                                {
                                    // 如果打开Scene窗口，也认为工作空间被修改过
                                    // 使用Scene是不是修改过的属性会比较麻烦
                                    // 如果要判断Scene是不是改过，需要获得ActiveSpace,然后获得ElementContainer的ElementCount
                                    bModified = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception leaves the result false, because every path that sets true
                    // stops checking immediately afterwards.
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return bModified;
            }

            /// <summary>
            /// 判断工作空间的连接信息是否有效
            /// </summary>
            /// <param name="workspaceConnectionInfo"></param>
            /// <returns></returns>
            internal static bool IsConenctionInfoValid(WorkspaceConnectionInfo workspaceConnectionInfo)
            {
                bool bRes = false;
                try
                {
                    if (workspaceConnectionInfo != null)
                    {
                        // A connection counts as valid when Server is non-empty; a null info gives
                        // false, and a null Server throws here, is logged, and also gives false.
                        bRes = (workspaceConnectionInfo.Server.Length != 0);
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return bRes;
            }

            /// <summary>
            /// 关闭工作空间
            /// </summary>
            internal static bool CloseWorkspace()
            {
                // Starts true and is set false when the user declines the memory-datasource
                // prompt, picks Cancel, windows fail to close in the save or unmodified paths, or
                // saving returns false.
                bool bResult = true;
                try
                {
                    // 关闭工作空间
                    DialogResult result = DialogResult.OK;
                    bool bExit = false;
                    bool bClosed = true;

                    // Memory datasources are handled first; their names are joined with the
                    // ideographic comma for the prompt, e.g. ["a","b","c"] gives "a、b、c".
                    if (CommonToolkit.DatasourceWrap.IsContianMemoryDatasource(Application.ActiveApplication.Workspace))
                    {
                        string[] datasourceNames = CommonToolkit.DatasourceWrap.GetMemoryDatasources(Application.ActiveApplication.Workspace);
                        string message = string.Empty;
                        for (int k = 0; k < datasourceNames.Length - 1; k++)
                        {
                            message = message + datasourceNames[k] + "、";
                        }
                        message += datasourceNames[datasourceNames.Length - 1];
                        // With the prompt enabled, only a Yes answer closes the memory datasources
                        // and continues; any other answer sets bClosed false, which skips
                        // everything below and returns false. With the prompt disabled they are
                        // closed silently.
                        if (GlobalParameters.ShowWorkspaceClosingMemory)
                        {
                            string strForm = string.Format(Resources.String_Message_CloseMemoryDatasource, message);
                            _FormShowWorkspaceCloseMemoryTip tip = new _FormShowWorkspaceCloseMemoryTip(strForm);
                            if (tip.ShowDialog() == DialogResult.Yes)
                            {
                                CommonToolkit.DatasourceWrap.CloseMemoryDatasource();
                            }
                            else
                            {
                                bClosed = false;
                            }
                        }
                        else
                        {
                            CommonToolkit.DatasourceWrap.CloseMemoryDatasource();
                        }
                    }
                    if (bClosed)
                    {
                        // On every path below, the workspace itself is closed only after
                        // FormManager.CloseAll returns true, so windows are always shut before the
                        // workspace.
                        if (WorkspaceWrap.IsWorkspaceModified())
                        {
                            // 如果不提示直接关闭工作空间
                            if (GlobalParameters.ShowWorkspaceClosingInfo)
                            {
                                // Yes sets bExit and takes the save path below, No closes windows
                                // with CloseAll(false) and then the workspace, and Cancel returns
                                // false leaving everything open. With the prompt disabled, bExit
                                // is set so changes are saved without asking.
                                result = MessageBox.Show(CoreResources.String_SaveWorkspacePrompt, CoreResources.String_SaveWorkspace, MessageBoxButtons.YesNoCancel);
                                if (result == DialogResult.No)
                                {
                                    // 不保存工作空间
                                    if (Application.ActiveApplication.MainForm.FormManager.CloseAll(false))
                                    {
                                        // FunctionStart and FunctionSuccess through UserInfoManage
                                        // bracket the Close call; if Close throws, FunctionSuccess
                                        // is skipped and the catch logs with the same FunctionID.
                                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CloseWorkspace);
                                        Application.ActiveApplication.Workspace.Close();
                                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CloseWorkspace);
                                    }
                                }
                                else if (result == DialogResult.Yes)
                                {
                                    bExit = true;
                                }
                                else if (result == DialogResult.Cancel)
                                {
                                    bResult = false;
                                }
                            }
                            else
                            {
                                bExit = true;
                            }

                            if (bExit)
                            {
                                // Here CloseAll is called with true, unlike the No branch; if it
                                // returns false, bResult becomes false and the workspace stays
                                // open.
                                if (Application.ActiveApplication.MainForm.FormManager.CloseAll(true))
                                {
                                    // 保存资源文件
                                    if (WorkspaceWrap.IsWorkspaceReadonly())
                                    {
                                        // 只读的文件则不保存
                                        bResult = WorkspaceWrap.SendSaveWorkspaceEvent(true, true, true, null);
                                    }
                                    else
                                    {
                                        // 先为了解决加载第三方三维数据源带来的问题
                                        if (Application.ActiveApplication.Workspace.Type == WorkspaceType.Default)
                                        {
                                            bResult = WorkspaceWrap.SendSaveWorkspaceEvent(true, true, true, null);
                                        }
                                        else if (!Application.ActiveApplication.Workspace.Save())
                                        {
                                            // Reached only when Workspace.Save returns false for a
                                            // workspace that is neither read-only nor Default
                                            // type; the save event's result then replaces bResult.
                                            bResult = WorkspaceWrap.SendSaveWorkspaceEvent(true, true, true, null);
                                        }
                                    }
                                    // bResult holds the save outcome: a successful direct
                                    // Workspace.Save leaves it true, otherwise it is whatever the
                                    // save event returned; only true lets the workspace close.
                                    if (bResult)
                                    {
                                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CloseWorkspace);
                                        Application.ActiveApplication.Workspace.Close();
                                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CloseWorkspace);
                                    }
                                }
                                else
                                {
                                    bResult = false;
                                }
                            }
                        }
                        else
                        {
                            // 如果没有修改工作空间,保存工作空间先关闭所有的窗口
                            if (Application.ActiveApplication.MainForm.FormManager.CloseAll(true))
                            {
                                // When nothing is modified, windows are still closed with
                                // CloseAll(true) before the workspace, and a false from CloseAll
                                // returns false.
                                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CloseWorkspace);
                                Application.ActiveApplication.Workspace.Close();
                                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CloseWorkspace);
                            }
                            else
                            {
                                // 关闭窗口不成功
                                bResult = false;
                            }
                        }
                    }
                    else
                    {
                        bResult = false;
                    }
                }
                catch (Exception ex)
                {
                    // This overload logs the exception object with the function ID; bResult keeps
                    // the value it had when the exception occurred, which may still be true.
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CloseWorkspace);
                }
                return bResult;
            }

            /// <summary>
            /// 发送保存工作空间或关闭工作空间的消息
            /// </summary>
            /// <param name="bSaveCurrentWorkspace"></param>
            /// <param name="bCloseAllOpenedWindows"></param>
            /// <param name="bCloseWorkspace"></param>
            /// <param name="info"></param>
            /// <returns></returns>
            internal static bool SendSaveWorkspaceEvent(bool bSaveCurrentWorkspace, bool bCloseAllOpenedWindows, bool bCloseWorkspace, WorkspaceConnectionInfo info)
            {
                bool bResult = true;
                try
                {
                    // With no subscriber the result is true, and when the handler throws it is
                    // false. A handler signals failure by setting Handled to false.
                    if (CommonToolkit.SaveWorkspaceEvent != null)
                    {
                        // The args start with Handled true, so a subscriber that never touches
                        // Handled reports success; the flags and connection info are passed
                        // through unchanged for the handler to act on.
                        SaveWorkspaceEventArgs e = new SaveWorkspaceEventArgs(
                            bSaveCurrentWorkspace,
                            bCloseAllOpenedWindows,
                            bCloseWorkspace,
                            info);
                        CommonToolkit.SaveWorkspaceEvent.Invoke(null, e);
                        bResult = e.Handled;
                    }
                }
                catch
                {
                    // The exception is swallowed without logging; only the false result shows that
                    // a handler failed.
                    bResult = false;
                }
                return bResult;
            }

            /// <summary>
            /// 获取工作空间的版本名称
            /// </summary>
            /// <param name="version"></param>
            /// <returns></returns>
            internal static string GetWorkspaceVersionName(WorkspaceVersion version)
            {
                string workspaceVersion = string.Empty;
                try
                {
                    // Versions are compared as integers; any version other than UGC60 and UGC70
                    // returns an empty string, as does any exception.
                    if ((int)version == (int)WorkspaceVersion.UGC60)
                    {
                        workspaceVersion = CoreResources.String_WorkspaceVersion_UGC60;
                    }
                    else if ((int)version == (int)WorkspaceVersion.UGC70)
                    {
                        workspaceVersion = CoreResources.String_WorkspaceVersion_UGC70;
                    }
                }
                catch
                {
                }
                return workspaceVersion;
            }
        }
        #endregion

        #region 发送保存工作空间消息的参数类
        /// <summary>
        /// 发送保存工作空间或关闭工作空间的参数类
        /// </summary>
        internal class SaveWorkspaceEventArgs : System.EventArgs
        {
            private bool m_bSaveCurrentWorkspace;
            private bool m_bCloseAllOpenedWindows;
            private bool m_bCloseWorkspace;
            private WorkspaceConnectionInfo m_info;
            /// <summary>
            /// Defaults to true; a handler clears it to report failure, and SendSaveWorkspaceEvent
            /// returns its final value.
            /// </summary>
            private bool m_handled = true;

            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="bSaveCurrentWorkspace"></param>
            /// <param name="bCloseAllOpenedWindows"></param>
            /// <param name="bCloseWorkspace"></param>
            /// <param name="info"></param>
            internal SaveWorkspaceEventArgs(
                bool bSaveCurrentWorkspace,
                bool bCloseAllOpenedWindows,
                bool bCloseWorkspace,
                WorkspaceConnectionInfo info)
            {
                // The three flags and the connection info are fixed at construction and exposed
                // read-only; only Handled can change afterwards.
                this.m_bSaveCurrentWorkspace = bSaveCurrentWorkspace;
                this.m_bCloseAllOpenedWindows = bCloseAllOpenedWindows;
                this.m_bCloseWorkspace = bCloseWorkspace;
                this.m_info = info;
            }

            /// <summary>
            /// 参数判断是否需要保存当前工作空间
            /// </summary>
            internal bool SaveCurrentWorkspace
            {
                get
                {
                    return this.m_bSaveCurrentWorkspace;
                }
            }

            /// <summary>
            /// 参数判断是否要关闭所有窗口
            /// </summary>
            internal bool CloseAllOpenedWindows
            {
                get
                {
                    return this.m_bCloseAllOpenedWindows;
                }
            }

            /// <summary>
            /// 参数判断是否要关闭工作空间
            /// </summary>
            internal bool CloseWorkspace
            {
                get
                {
                    return m_bCloseWorkspace;
                }
            }

            /// <summary>
            /// 参数表示新的工作空间
            /// </summary>
            internal WorkspaceConnectionInfo NewWorkspaceConnectionInfo
            {
                get
                {
                    return this.m_info;
                }
            }

            /// <summary>
            /// 返回消息是否已经被处理过
            /// </summary>
            internal bool Handled
            {
                get
                {
                    return this.m_handled;
                }
                set
                {
                    this.m_handled = value;
                }
            }
        }
        #endregion

        #region 场景操作类
        /// <summary>
        /// 场景操作的工具类
        /// </summary>
        internal static class SceneWrap
        {
            // 地球的平均半径
            private const double EarthRadius = 6378137.0;

            /// <summary>
            /// 获得可用的场景名称
            /// </summary>
            /// <param name="sceneName"></param>
            /// <param name="bNewWindow"></param>
            /// <returns></returns>
            internal static string GetAvailableSceneName(string sceneName, bool bNewWindow)
            {
                // An empty base name is replaced by the scenes caption resource; a null name
                // throws, since this method has no try/catch.
                if (sceneName.Length == 0)
                {
                    sceneName = CoreResources.String_WorkspaceNodeCaptionScenes;
                }
                string name = string.Empty;
                List<string> existsNames = new List<string>();

                string strLower = string.Empty;

                // 转化为小写,忽略大小写
                for (int i = 0; i < Application.ActiveApplication.Workspace.Scenes.Count; i++)
                {
                    // Names are lowercased so the uniqueness check ignores case, e.g. an existing
                    // "Scene" blocks "scene".
                    existsNames.Add(Application.ActiveApplication.Workspace.Scenes[i].ToLower());
                }
                for (int i = 0; i < Application.ActiveApplication.MainForm.FormManager.Count; i++)
                {
                    IForm form = Application.ActiveApplication.MainForm.FormManager[i];
                    if (form is IFormScene)
                    {
                        // Each scene window's caption is treated as a taken name as well, compared
                        // in lower case like the workspace scene names and added only once.
                        strLower = ((form as System.Windows.Forms.Form).Text).ToLower();
                        if (!existsNames.Contains(strLower))
                        {
                            // 如果打开的窗口是以原始默认名称结尾，并且是新建窗口,捕获新建窗口的情况
                            if (!(strLower.EndsWith(sceneName.ToLower()) && bNewWindow))
                            {
                                existsNames.Add(strLower);
                            }
                        }
                    }
                }

                strLower = sceneName.ToLower();
                if (!existsNames.Contains(strLower))
                {
                    name = sceneName;
                }
                else
                {
                    // Suffixes start at 1 and count up until a free name is found. Example: base
                    // "Scene" with "scene" and "scene1" taken tries "Scene1", then returns
                    // "Scene2"; the base keeps its original casing.
                    int nSeria = 1;
                    while (true)
                    {
                        name = string.Format("{0}{1}", sceneName, nSeria);
                        strLower = name.ToLower();
                        if (!existsNames.Contains(strLower))
                        {
                            break;
                        }
                        nSeria++;
                    }
                }
                return name;
            }

            /// <summary>
            /// 删除场景
            /// </summary>
            /// <param name="strSceneNames"></param>
            internal static void DeleteScenes(string[] strSceneNames)
            {
                try
                {
                    // FunctionRun is recorded before the confirmation, so it is logged even if the
                    // user cancels; FunctionStart and FunctionSuccess are recorded only for a
                    // confirmed delete.
                    Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DeleteScenes);
                    string strWarning = CoreResources.String_SceneDelete_Confirm;
                    // One name is quoted in the warning; any other count, including zero, uses the
                    // multi-scene text with the count.
                    if (strSceneNames.Length == 1)
                    {
                        strWarning += "\r\n" + string.Format(CoreResources.String_SceneDelete_Confirm_One, strSceneNames[0]);
                    }
                    else
                    {
                        strWarning += "\r\n" + string.Format(CoreResources.String_SceneDelete_Confirm_Multi, strSceneNames.Length);
                    }
                    if (MessageBox.Show(strWarning, CoreResources.String_SceneDelete, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DeleteScenes);
                        foreach (string strName in strSceneNames)
                        {
                            // Scenes are removed by name one at a time and the return value of
                            // Remove is not checked; an exception stops the loop, leaves earlier
                            // removals in place and skips FunctionSuccess.
                            Application.ActiveApplication.Workspace.Scenes.Remove(strName);
                        }
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DeleteScenes);
                    }
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DeleteScenes);
                }
            }

            /// <summary>
            /// 在飞行时间内，将场景定位到目标对象
            /// </summary>
            /// <param name="scene"></param>
            /// <param name="geometry"></param>
            /// <param name="timeSpan"></param>
            internal static void FlyToObject(Scene scene, Geometry geometry, int timeSpan)
            {
                if (scene != null && geometry != null)
                {
                    //point geometry的bounds(left,top,right,bottom)一模一样，导致飞过去拉近的结果很大，所以需要特殊处理
                    if (geometry.Bounds.Width == 0 && geometry.Bounds.Height == 0)
                    {
                        // Only longitude, latitude and altitude are changed; the camera's other
                        // settings, such as tilt, keep the values read from scene.Camera, and the
                        // point's X and Y are written as they are, whatever their coordinate
                        // system.
                        Camera camera = scene.Camera;//获取场景相机
                        camera.Longitude = geometry.InnerPoint.X;//设置相机经度值为点的X坐标
                        camera.Latitude = geometry.InnerPoint.Y;//设置相机纬度值为点的Y坐标
                        camera.Altitude = 1000;//设置相机高度值
                        scene.Fly(camera, timeSpan);
                    }
                    else
                    {
                        // Geometries with an extent use EnsureVisible on their bounds with the
                        // same duration; a null scene or geometry does nothing at all.
                        scene.EnsureVisible(geometry.Bounds, timeSpan);
                    }
                }
            }

            /// <summary>
            /// 将场景定位到目标对象
            /// </summary>
            /// <param name="scene"></param>
            /// <param name="geometry"></param>
            internal static void FlyToObject(Scene scene, Geometry geometry)
            {
                // Same as the timed overload but calls Fly and EnsureVisible without a duration
                // argument.
                if (scene != null && geometry != null)
                {
                    //point geometry的bounds(left,top,right,bottom)一模一样，导致飞过去拉近的结果很大，所以需要特殊处理
                    if (geometry.Bounds.Width == 0 && geometry.Bounds.Height == 0)
                    {
                        Camera camera = scene.Camera;//获取场景相机
                        camera.Longitude = geometry.InnerPoint.X;//设置相机经度值为点的X坐标
                        camera.Latitude = geometry.InnerPoint.Y;//设置相机纬度值为点的Y坐标
                        camera.Altitude = 1000;//设置相机高度值
                        scene.Fly(camera);
                    }
                    else
                    {
                        scene.EnsureVisible(geometry.Bounds);
                    }
                }
            }

            /// <summary>
            /// 计算场景在当前视角下( 不论4、9视图)当前可视区域的地理范围(西、南、东、北)
            /// </summary>
            /// <param name="scene"></param>
            /// <returns></returns>
            internal static Rectangle2D CalculateSceneViewBounds(Scene scene)
            {
                // The rectangle is built from the camera's longitude and latitude plus a square
                // size in degrees, so the extent depends only on altitude and tilt, not on window
                // shape.
                Point2D point2D = new Point2D(scene.Camera.Longitude, scene.Camera.Latitude);
                double tilt = scene.Camera.Tilt;
                double altitude = scene.Camera.Altitude;
                if (tilt > 0)
                {
                    // With a positive tilt the altitude is divided by cos(tilt), turning it into
                    // the slant distance along the view; tilt 60 gives cos 0.5 and doubles the
                    // distance.
                    altitude = scene.Camera.Altitude / (Math.Cos(tilt * Math.PI / 180.0));
                }
                Size2D size = new Size2D(0.0, 0.0);
                // The two branches meet at a distance of EarthRadius: there the far branch gives h
                // = EarthRadius and 120 degrees, and in the near branch the 30-degree ray just
                // grazes the sphere, also giving 120 degrees.
                if (altitude >= EarthRadius)
                {
                    // Far view: the size grows linearly with distance, averaged with EarthRadius;
                    // a distance of 3 * EarthRadius gives h = 2 * EarthRadius and 240 degrees each
                    // way.
                    double h = (altitude + EarthRadius) / 2;
                    double width = 120.0 * h / EarthRadius;
                    double heigth = 120.0 * h / EarthRadius;
                    size = new Size2D(width, heigth);
                }
                else
                {
                    // Near view: tanJ is tan(30 degrees), using 3.1415926 for pi. The quadratic in
                    // cos describes a ray 30 degrees off the view axis from a distance of
                    // EarthRadius + altitude meeting the sphere; its root is the cosine of the
                    // Earth-centre angle at that point.
                    double tanJ = Math.Tan(60 * 3.1415926 / 180 / 2);
                    double a = (Math.Pow(tanJ, 2) + 1) * Math.Pow(EarthRadius, 2);
                    double b = -2 * (EarthRadius + altitude) * EarthRadius * Math.Pow(tanJ, 2);
                    double c = (Math.Pow(tanJ, 2)) * (Math.Pow((EarthRadius + altitude), 2)) - (Math.Pow(EarthRadius, 2));
                    // The + root is the larger cosine, i.e. the nearer hit. Below EarthRadius the
                    // discriminant is non-negative because EarthRadius / (EarthRadius + altitude)
                    // exceeds sin 30 degrees, so Sqrt gets no negative input.
                    double tempCos = (-b + Math.Sqrt((Math.Pow(b, 2)) - 4 * a * c)) / 2 / a;
                    // Acos gives the half-angle in radians; len is the arc across both sides, and
                    // angle converts it to degrees, so angle is twice the half-angle. At altitude
                    // 0, tempCos is 1 and the size is 0 degrees.
                    double cos = Math.Acos(tempCos);
                    double len = 2 * cos * EarthRadius;
                    double angle = len / Math.PI / EarthRadius * 180;
                    size = new Size2D(angle, angle);
                }
                return new Rectangle2D(point2D, size);
            }
        }
        #endregion
        #region 图层操作类
        /// <summary>
        /// 图层操作的工具类
        /// </summary>
        internal static partial class LayerWrap
        {
            /// <summary>
            /// 获取图层的视图范围
            /// </summary>
            /// <param name="map"></param>
            /// <param name="layer"></param>
            /// <returns></returns>
            internal static Rectangle2D GetLayerBounds(Map map, Layer layer)
            {
                // Stays Empty when the filtered query returns null, and that Empty value still
                // passes through the corner and padding steps below.
                Rectangle2D bounds = Rectangle2D.Empty;
                try
                {
                    Recordset recordset = null;

                    // Without an attribute filter the whole dataset's bounds are used; with one,
                    // the layer's display filter is run as a query and the matching records'
                    // bounds are taken, which needs the dataset to be a DatasetVector for the
                    // cast.
                    if (layer.DisplayFilter.AttributeFilter.Equals(string.Empty))
                    {
                        bounds = layer.Dataset.Bounds;
                    }
                    else
                    {
                        // 需要查询之后才知道是否有符合过滤条件的地物,如果没有符合过滤条件的地物则为Empty
                        recordset = ((DatasetVector)layer.Dataset).Query(layer.DisplayFilter);
                        if (recordset != null)
                        {
                            // The recordset is disposed as soon as its bounds are read, since only
                            // the rectangle is needed.
                            bounds = recordset.Bounds;
                            // 关闭记录集
                            recordset.Dispose();
                        }
                    }

                    //由维度转成GeoRegion，然后先投影成地图坐标系、再通过GeoRegion得到Bounds .
                    Point2Ds pnts = new Point2Ds();
                    // The four corners plus the first corner again form a closed ring, so the
                    // rectangle can be reprojected as a region and its new extent read back.
                    pnts.Add(new Point2D(bounds.Left, bounds.Top));
                    pnts.Add(new Point2D(bounds.Right, bounds.Top));
                    pnts.Add(new Point2D(bounds.Right, bounds.Bottom));
                    pnts.Add(new Point2D(bounds.Left, bounds.Bottom));
                    pnts.Add(new Point2D(bounds.Left, bounds.Top));
                    GeoRegion geoRegion = new GeoRegion(pnts);

                    try
                    {
                        // Only with dynamic projection is the region converted from the dataset's
                        // coordinate system to the map's; if the conversion throws, it is logged
                        // and the unconverted corners are used.
                        if (map.IsDynamicProjection)
                        {
                            //需要先投影，再获得Bounds
                            CoordSysTranslator.Convert(geoRegion, layer.Dataset.PrjCoordSys, map.PrjCoordSys, new CoordSysTransParameter(), CoordSysTransMethod.PositionVector);
                        }
                    }
                    catch (Exception ex)
                    {
                        Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MapLayerViewEntire);
                    }


                    // The region is disposed once its bounds have been read.
                    bounds = geoRegion.Bounds;
                    geoRegion.Dispose();

                    // Pads each side by 1/26 of the size: an extent 2600 units wide gains 100 on
                    // the left and right, ending 2800 wide, and the height is treated the same
                    // way.
                    double widthX = bounds.Width / 26.0;
                    double heightY = bounds.Height / 26.0;
                    bounds = new Rectangle2D(bounds.Left - widthX, bounds.Bottom - heightY, bounds.Right + widthX, bounds.Top + heightY);

                }
                catch (Exception ex)
                {
                    // Other failures, such as a null layer or map, log the stack trace and return
                    // the bounds held at that point.
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return bounds;
            }
        }
        #endregion

        #endregion
    }
}
