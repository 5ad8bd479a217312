/*
 * Provides design-time helpers for the web controls. Most of them first find where the current web
 * form lives on disk: they read the form URL from IWebFormsDocumentService, then match it against
 * the OpenedURL and FullPath properties of every Visual Studio project, which are read late-bound
 * through EnvDTE reflection. On that path they copy embedded script, image and cursor resources
 * into folders beside the form. They also keep per-control property values in a ".smres" resx file
 * named after the form, and patch Web.Config with the image handler and page settings. Control
 * properties are changed inside a designer transaction with component-change notifications.
 */
using System;
using System.Collections;
using System.Configuration;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Windows.Forms.Design;
using System.Xml;
using SuperMap.IS.WebControls;
using SuperMap.IS.WebControls.Utility;

using System.Web.UI;
using System.Web.UI.Design;

namespace SuperMap.IS.WebControls.Design
{
    /// <summary>
    /// 运行时设计器类型提供的工具方法类
    /// 在运行时添加、设置、获取文件、属性
    /// </summary>
    internal static class DesignerUtility
    {

        /// <summary>
        /// 在Designer中获取MapControl。
        /// 
        /// 匹配mapControlID属性值或ID值中的一个。
        /// </summary>
        /// <param name="component"></param>
        /// <param name="mapControlID"></param>
        /// <returns></returns>
        internal static MapControl GetMapControlAtDesignTime(IComponent component, string mapControlID)
        {
            // A component that is not sited, for example one created outside a designer, has no
            // container to search.
            if (component.Site == null)
                return null;

            // The first matching MapControl in container order wins, so duplicate IDs resolve to
            // whichever control comes first.
            foreach (IComponent control in (component.Site.Container.Components))
            {
                if (control is MapControl)
                {
                    MapControl ctlMap = control as MapControl;
                    // When no ID is given, any MapControl is accepted.
                    if (mapControlID == null || mapControlID.Length == 0)
                        return ctlMap;
                    else
                        if (ctlMap.ID == mapControlID)
                            return ctlMap;
                }
            }

            return null;
        }
        
        /// <summary>
        /// 返回对象在运行时设计环境中的路径
        /// </summary>
        /// <param name="control">运行时设计器的对象</param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        internal static string GetPathAtDesignTime(IComponent control, string filePath)
        {
            // The result is the web form's folder, optionally extended by a relative path. For
            // example, "images/a.gif" with the form in "C:\site" becomes "C:\site\images\a.gif".
            string pathWebForm = GetCurrentWebFormPath(control);
            string sPath = null;
            if (filePath == null || filePath.Length == 0)
            {
                sPath = pathWebForm;
            }
            else
            {
                // A doubled backslash or any colon marks a UNC, drive or scheme path, and these
                // are refused because the result must stay under the form's folder.
                if (filePath.IndexOf(@"\\") >= 0 || filePath.IndexOf(':') >= 0)
                {
                    throw (new ApplicationException(WebControlUtility.TextResources.GetString
                                                            ("DesignerUtility_Des_PathError")));
                }
                // Forward slashes are turned into backslashes so that URL-style relative paths can
                // be used.
                filePath = filePath.Replace('/', '\\');

                // One leading separator is stripped, because Path.Combine would treat a rooted
                // second argument as the whole result.
                if (filePath[0] != '\\')
                {
                    sPath = Path.Combine(pathWebForm, filePath);
                }
                else
                {
                    sPath = Path.Combine(pathWebForm, filePath.Substring(1));
                }
            }


            return sPath;
        }

        /// <summary>
        /// 返回运行时设计环境中的路径
        /// </summary>
        /// <param name="control">运行时设计器的对象</param>
        /// <returns></returns>
        internal static string GetPathAtDesignTime(IComponent control)
        {
            return GetPathAtDesignTime(control, null);
        }

        /// <summary>
        /// 返回当前Web窗体在Web服务器上的完整路径
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        internal static string GetWebFormUrl(IComponent control)
        {
            // A null control yields null rather than an exception.
            if (control == null)
            {
                return null;
            }
            IServiceProvider siteProvider = control.Site;

            // This service exists only inside a Web Forms designer host; without it the method
            // throws instead of returning null.
            IWebFormsDocumentService service = siteProvider.GetService(typeof(IWebFormsDocumentService)) as IWebFormsDocumentService;
            if (service == null)
            {
                throw new ConfigurationException(
                    WebControlUtility.TextResources.GetString("DesignerUtility_Des_webFormsDocSrv"));
            }

            string webFormUrl = service.DocumentUrl;

            return webFormUrl;
        }

        /// <summary>
        /// 返回当前Web窗体名称
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        internal static string GetWebFormName(IComponent control)
        {
            if (control == null)
            {
                return null;
            }

            string webFormUrl = GetWebFormUrl(control);
            if (webFormUrl == null)
            {
                return null;
            }
            string webFormCs = webFormUrl.Substring(webFormUrl.LastIndexOf('/') + 1);
            if (webFormCs == null)
            {
                return null;
            }

            // Strips the extension, so "Default.aspx" becomes "Default". The caller uses this as
            // the base name of the ".smres" file.
            string webFormName = webFormCs.Substring(0, webFormCs.LastIndexOf('.'));

            return webFormName;
        }

        /// <summary>
        /// 返回当前控件(control)所在的原始位置（不被拷贝前的位置）
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        internal static string GetAssemblyOrginalPath(Control control)
        {
            IServiceProvider siteProvider = control.Site;
            Type type = control.GetType();
            // The type resolution service reports where the assembly was originally loaded from.
            // That path can differ from the shadow-copied location of the running assembly.
            ITypeResolutionService service = siteProvider.GetService(typeof(ITypeResolutionService)) as ITypeResolutionService;
            string path = Path.GetDirectoryName(service.GetPathOfAssembly(type.Assembly.GetName()));
            return path;
        }

        /// <summary>
        /// 在运行时项目中将指定的脚本文件拷贝到本项目中
        /// </summary>
        /// <param name="control">运行时设计器的对象</param>
        /// <param name="fileName">脚本文件名称(不包括扩展名)</param>
        /// <returns></returns>
        internal static bool CreateScriptFile(IComponent control, string fileName)
        {
            //判断是否为空
            if (fileName == null || fileName.Length == 0)
            {
                // Both arguments are checked before any file work, so bad input throws instead of
                // returning false.
                throw new ArgumentException(
                    WebControlUtility.TextResources.GetString("DesignerUtility_Des_ScriptFileError"),
                    "fileName");
            }
            if (control == null)
            {
                throw new ArgumentNullException(
                    WebControlUtility.TextResources.GetString("DesignerUtility_Des_controlnull"));
            }

            try
            {
                //设计器工作路径 ---- Web Form所在的路径
                string sDesignPath = GetPathAtDesignTime(control);

                // When no form folder can be found, for example because the form is outside any
                // web project, nothing is copied and the call still counts as a success.
                if (sDesignPath == null || sDesignPath.Length == 0)
                {
                    return true;
                }

                // Scripts go to a "scripts" subfolder of the form's folder, and the file is named
                // after the resource.
                sDesignPath += @"\scripts";

                string sResourceName = sDesignPath + @"\" + fileName + ".js";

                //控件所在的程序集
                Type type = control.GetType();

                //如果目录不存在,建立目录
                if (!Directory.Exists(sDesignPath))
                {
                    Directory.CreateDirectory(sDesignPath);
                }

                //如果文件已经存在
                if (File.Exists(sResourceName))
                {
                    return true;
                }
                // The embedded resource is looked up as "<control type's
                // namespace>.scripts.<fileName>.js" in the control's assembly. An existing file
                // was already handled above, so this call never overwrites one.
                return ExtractResourceStreamToFile(type, sResourceName, "scripts." + fileName + ".js", false);
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// 运行时更新控件的指定属性。
        /// -该方法支持带格式的属性的更新。格式化属性是一种类型转换，如FontFamily属性类型为String，
        /// 而Font属性的类型为Font，可以看成FontFamily的一种格式化属性。格式化属性可以提供与其他
        /// 数据类型相关的更新属性。
        /// </summary>
        /// <param name="control">更新的控件</param>
        /// <param name="props">属性</param>
        /// <param name="values">值</param>
        /// <param name="transactionName">事务名称 </param>
        /// <returns></returns>
        internal static bool UpdateProps(Control control, string[] props, object[] values, String transactionName)
        {
            // The two arrays must be non-empty and of equal length, because values are matched to
            // names by position.
            if (control == null || props == null || values == null ||
                props.Length < 1 || values.Length < 1 || props.Length != values.Length)
            {
                return false;
            }

            IServiceProvider provider1 = control.Site;
            IComponentChangeService service = null;
            DesignerTransaction transaction = null;
            bool valuesSet = false;

            PropertyDescriptor[] pdcs = new PropertyDescriptor[props.Length];

            // Names that the control does not expose leave a null descriptor. These are skipped
            // when setting values, and the call still returns true.
            for (int i = 0; i < props.Length; i++)
            {
                PropertyDescriptor pd = TypeDescriptor.GetProperties(control)[props[i]];
                if (pd != null)
                {
                    pdcs[i] = pd;
                }
            }


            try
            {
                if (provider1 != null)
                {
                    IDesignerHost host1 = (IDesignerHost)
                                          provider1.GetService(typeof(IDesignerHost));
                    // The transaction groups all property changes into one undoable designer
                    // action, named by the caller or by the overloads below.
                    transaction = host1.CreateTransaction(transactionName);
                    service = (IComponentChangeService)provider1.GetService(typeof(IComponentChangeService));
                    if (service != null)
                    {
                        try
                        {
                            // Announcing the change before it happens lets the host refuse it. A
                            // cancelled checkout returns false, and the finally block then cancels
                            // the transaction because no values were set.
                            service.OnComponentChanging(control, null);
                        }
                        catch (CheckoutException exception1)
                        {
                            if (exception1 == CheckoutException.Canceled)
                            {
                                return false;
                            }
                            // Other checkout failures are rethrown after the transaction is
                            // cancelled.
                            throw exception1;
                        }
                    }
                }

                try
                {
                    for (int j = 0; j < pdcs.Length; j++)
                    {
                        if (pdcs[j] != null)
                        {
                            // Each value is set through its property descriptor, so type
                            // converters and change events on the descriptor apply.
                            pdcs[j].SetValue(control, values[j]);
                        }
                    }
                    // This flag is set only when every SetValue returned normally. It decides both
                    // the change notification and whether the transaction commits.
                    valuesSet = true;
                }
                finally
                {
                    // The changed notification is sent only after a complete update. An exception
                    // midway skips it and falls through to cancelling the transaction.
                    if (valuesSet && (service != null))
                    {
                        service.OnComponentChanged(control, null, null, null);
                    }
                }
            }
            finally
            {
                // With no site, no transaction exists and the values are simply set directly.
                if (transaction != null)
                {
                    if (valuesSet)
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Cancel();
                    }
                }
            }


            return true;
        }

        /// <summary>
        /// 运行时更新控件的指定属性。
        /// </summary>
        /// <param name="control">更新的控件</param>
        /// <param name="props">属性</param>
        /// <param name="values">值</param>
        /// <returns></returns>
        internal static bool UpdateProps(Control control, string[] props, object[] values)
        {
            // The default transaction name is "Update " followed by the control's UniqueID.
            return UpdateProps(control, props, values, "Update " + control.UniqueID);
        }

        /// <summary>
        /// 运行时更新控件的指定属性。
        /// </summary>
        /// <param name="control">更新的控件</param>
        /// <param name="prop">属性</param>
        /// <param name="newValue">新的值</param>
        /// <param name="transactionName">事务名称</param>
        /// <returns></returns>
        internal static bool UpdateProps(Control control, string prop, object newValue, string transactionName)
        {
            // Wraps a single property and value into one-element arrays for the array version.
            return UpdateProps(control, new string[] { prop }, new object[] { newValue }, transactionName);
        }

        /// <summary>
        /// 运行时更新控件的指定属性
        /// </summary>
        /// <param name="control">更新的控件</param>
        /// <param name="prop">属性</param>
        /// <param name="newValue">新的值</param>
        /// <returns></returns>
        internal static bool UpdateProps(Control control, string prop, Object newValue)
        {
            return UpdateProps(control, prop, newValue, "Update " + control.UniqueID);
        }

        /// <summary>
        /// 将指定的属性序列化并写到Web Form相关联的资源文件中
        /// 如果该Web字符中没有资源文件，创建资源文件
        /// </summary>
        /// <param name=" resxFileFullName">资源文件的完整路径</param>
        /// <param name="controlID">属性所属的控件的ID</param>
        /// <param name="props">属性列表</param>
        /// <param name="values">属性值列表</param>
        /// <returns></returns>
        internal static bool SavePropsToRes(string resxFileFullName, string controlID, string[] props, object[] values)
        {
            // The resx path, control ID and property names are required. Failure is reported as
            // false, not as an exception.
            if (resxFileFullName == null || resxFileFullName.Length == 0 ||
               controlID == null || controlID.Length == 0 || props == null)

            {
                return false;
            }

            // Names and values are paired by position, so their counts must agree.
            if (props.Length != values.Length)
            {
                return false;
            }

            if (resxFileFullName == null || resxFileFullName.Length == 0)
            {
                return false;
            }

            ResXResourceReader reader = null;
            ArrayList listKeys = new ArrayList();
            ArrayList listValues = new ArrayList();
            try
            {
                //读出来使  关键字 / 属性 这样的形式
                reader = new ResXResourceReader(resxFileFullName);
                // Every existing entry is loaded into memory, because ResXResourceWriter rewrites
                // the whole file.
                foreach (DictionaryEntry entry in reader)
                {
                    listKeys.Add(entry.Key);
                    listValues.Add(entry.Value);
                }
            }
            catch
            {
                // A read failure is tolerated only when the file does not exist yet. In that case
                // the lists stay empty and a new file is created below. A file that exists but
                // cannot be read aborts the save.
                if (File.Exists(resxFileFullName))
                {
                    return false;
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            //写入前，删除已经存在的属性和值。
            for (int i = 0; i < props.Length; i++)
            {
                for (int j = 0; j < listKeys.Count; j++)
                {
                    // Keys are the control ID and the property name joined with no separator. For
                    // example, "Map1" and "Center" give "Map1Center". Old entries for the
                    // properties being written are dropped so they are not duplicated.
                    if (controlID + props[i] == listKeys[j].ToString())
                    {
                        listKeys.RemoveAt(j);
                        listValues.RemoveAt(j);
                    }
                }
            }

            //写入资源文件.原先存在的都一起写入
            ResXResourceWriter writer = null;

            try
            {
                // Opening the writer on the same path replaces the file when Generate runs.
                writer = new ResXResourceWriter(resxFileFullName);

                IEnumerator enumKeys = listKeys.GetEnumerator();
                IEnumerator enumValues = listValues.GetEnumerator();

                // Existing entries are written back first, in their original order.
                while (enumKeys.MoveNext() && enumValues.MoveNext())
                {
                    writer.AddResource(enumKeys.Current.ToString(), enumValues.Current);
                }

                //写入到ResXDataNode
                for (int i = 0; i < props.Length; i++)
                {
                    // New values follow the kept entries. A null value is written as a null entry,
                    // which is how DeletePropsFromRes clears a property.
                    writer.AddResource(controlID + props[i], values[i]);
                }

                //输出到文件
                writer.Generate();
            }
            catch (Exception)
            {
                // Any failure while writing returns false, and the finally block still closes the
                // writer.
                return false;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// 将指定的属性序列化并写到Web Form相关联的资源文件中
        /// </summary>
        /// <param name="resxFileFullName">资源文件的完整路径</param>
        /// <param name="controlID">属性所属的控件的ID</param>
        /// <param name="prop">属性名</param>
        /// <param name="propValue">属性值</param>
        /// <returns></returns>
        internal static bool SavePropsToRes(string resxFileFullName, string controlID, string prop, object propValue)
        {
            return SavePropsToRes(resxFileFullName, controlID, new string[] { prop }, new object[] { propValue });
        }

        /// <summary>
        /// 将指定的属性序列化并写到Web Form相关联的资源文件中
        /// </summary>
        /// <param name="control"></param>
        /// <param name="props"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        internal static bool SavePropsToRes(IComponent control, string[] props, object[] values)
        {
            // The file lives beside the web form and shares its name. For example,
            // "C:\site\Default.aspx" gives "C:\site\Default.smres". The control is assumed to be a
            // web Control so that its ID can be read.
            string resxFileFullName = GetPathAtDesignTime(control) + @"\" + GetWebFormName(control) + ".smres";
            string controlID = ((Control)control).ID;
            return SavePropsToRes(resxFileFullName, controlID, props, values);
        }

        /// <summary>
        /// 将指定的属性序列化并写到Web Form相关联的资源文件中
        /// </summary>
        /// <param name="control"></param>
        /// <param name="prop"></param>
        /// <param name="propValue"></param>
        /// <returns></returns>
        internal static bool SavePropsToRes(IComponent control, string prop, object propValue)
        {
            return SavePropsToRes(control, new string[] { prop }, new object[] { propValue });
        }

        /// <summary>
        /// 从Web Form相关联的资源文件中获取指定属性的值.读取失败时返回null
        /// </summary>
        /// <param name="control"></param>
        /// <param name="props"></param>
        internal static object[] GetPropsFromRes(IComponent control, string[] props)
        {
            if (control == null || props == null)
            {
                return null;
            }

            string controlID = ((Control)control).ID;
            // Uses the same path as SavePropsToRes so that reads and writes meet on the same file.
            string resxFileFullName = GetPathAtDesignTime(control) + @"\" + GetWebFormName(control) + ".smres";

            if (resxFileFullName == null || resxFileFullName.Length == 0)
            {
                return null;
            }

            if (!File.Exists(resxFileFullName))
            {
                // When the file is missing, it is first created with an empty string for each
                // property. Splitting n−1 spaces on whitespace gives n empty strings; for three
                // properties, "  " splits into three.
                SavePropsToRes(control, props, ((new String(' ', props.Length - 1)).Split()));
            }

            // Results line up with the requested names by index, and any property without an entry
            // stays null.
            object[] objValues = new object[props.Length];

            ResXResourceReader reader = null;
            try
            {
                reader = new ResXResourceReader(resxFileFullName);

                IDictionaryEnumerator direnume = reader.GetEnumerator();

                int idx = 0;
                while (direnume.MoveNext())
                {
                    // Each entry is compared against every requested name, and the first name that
                    // matches takes the value. If the file holds the same key twice, the later
                    // entry wins.
                    for (idx = 0; idx < props.Length; idx++)
                    {
                        if (direnume.Key.ToString() == controlID + props[idx])
                        {
                            objValues[idx] = direnume.Value;
                            break;

                        }
                    }
                }
                return objValues;
            }
            catch (Exception)
            {
                // Any failure opening or reading the file returns null for the whole batch.
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// 从Web Form相关联的资源文件中获取指定属性的值.读取失败时返回null
        /// </summary>
        /// <param name="control"></param>
        /// <param name="prop"></param>
        /// <returns></returns>
        internal static object GetPropsFromRes(IComponent control, string prop)
        {
            // Returns the single value, or null if reading failed or the property has no entry.
            object[] objRet = GetPropsFromRes(control, new string[] { prop });
            if (objRet != null)
            {
                return objRet[0];
            }
            return null;
        }

        /// <summary>
        /// 删除资源文件中指定的一批属性的值
        /// </summary>
        /// <param name=" control"></param>
        /// <param name="props"></param>
        /// <returns></returns>
        internal static bool DeletePropsFromRes(IComponent control, string[] props)
        {
            if (props == null)
            {
                return false;
            }
            object[] objValues = new object[props.Length];
            // Deleting means writing null over each key. The keys stay in the file with null
            // values rather than being removed.
            return SavePropsToRes(control, props, objValues);
        }

        /// <summary>
        /// 删除资源文件中指定的属性的值
        /// </summary>
        /// <param name="control"></param>
        /// <param name="prop"></param>
        /// <returns></returns>
        internal static bool DeletePropsFromRes(IComponent control, string prop)
        {
            return DeletePropsFromRes(control, new string[] { prop });
        }

        /// <summary>
        /// 创建图片文件
        /// </summary>
        /// <param name="control"></param>
        /// <param name="imageName"></param>
        /// <returns></returns>
        internal static bool CreateImageFile(IComponent control, string imageName)
        {
            //设计器工作路径 ---- Web Form所在的路径
            return CreateStreamFile(control, "images", imageName, "images");
        }

        /// <summary>
        /// 创建工具控件中使用的图片
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        internal static bool CreateToolImageFile(IComponent control)
        {
            bool bRet = false;
            // The image name comes from the control's type name, with "ToolControl" replaced by
            // ".gif". For example, "ZoomInToolControl" becomes "btn_ZoomIn.gif".
            string strImgName = "btn_" + control.GetType().Name.Replace("ToolControl", ".gif");
            // The resource is read from "<namespace>.ToolControls.images.<name>" and written to
            // the form's "images" folder.
            bRet = CreateStreamFile(control, "ToolControls.images", strImgName, "images");
            if (control is BaseMultiClicksToolControl)
            {
                //导入按下图片
                string strImgOnName = strImgName.Replace(".gif", "_on.gif");
                // Multi-click tools also get a pressed-state image, such as "btn_ZoomIn_on.gif".
                // Because of the &&, it is tried only when the first image succeeded.
                bRet = bRet && CreateStreamFile(control, "ToolControls.images", strImgOnName, "images");
            }

            return bRet;
        }

        /// <summary>
        /// 创建工具控件中使用的鼠标
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        internal static bool CreateToolCursorFile(IComponent control)
        {
            BaseMultiClicksToolControl baseToolControl = control as BaseMultiClicksToolControl;
            if (baseToolControl != null)
            {
                // The cursor file name is built from the tool's ActionName. For example,
                // ActionName "Pan" gives "cur_Pan.cur".
                string strCurName = "cur_" + baseToolControl.ActionName + ".cur";

                //创建文件
                return CreateStreamFile(control, "ToolControls.images", strCurName, "images");
            }
            // Other controls have no cursor, and the method reports false for them.
            return false;
        }

        /// <summary>
        /// 从指定的URL返回一个图片对象
        /// </summary>
        /// <param name="imageUrl">图片文件的URL</param>
        /// <returns></returns>
        internal static Image GetImageFromUrl(string imageUrl)
        {
            if (imageUrl == null || imageUrl.Length == 0)
            {
                return null;
            }

            // The image is downloaded over the URL, so the address must be reachable from the
            // designer machine.
            WebClient cilent = new WebClient();
            try
            {
                //从url获取图片 
                Stream stream = cilent.OpenRead(imageUrl);

                // Any download or decode failure gives null. Callers must expect null as well as
                // an image.
                return Image.FromStream(stream, true);
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static bool UpdateWebConfig(IComponent control)
        {
            if (control == null)
            {
                return false;
            }

            // The project's physical folder is found through the Visual Studio automation objects.
            string pathProject = GetCurrentProjectPath(control);
            if (pathProject == null || pathProject.Length == 0)
            {
                // Outside a recognised web project there is no config to update, and that is not
                // treated as a failure.
                return true;
            }
            string cfgFilePath = pathProject + @"\Web.Config";
            return UpdateWebConfig(cfgFilePath);

        }

        internal static bool UpdateWebConfig(string configFilePath)
        {
            // A missing Web.Config is left alone and counts as success; the method never creates
            // one.
            if (!File.Exists(configFilePath))
            {
                return true;
            }

            bool bModified = false;
            //xml code string --- XmlDocument object
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, loading the config does not fetch any external DTD or entity.
            xmlDoc.XmlResolver = null;

            xmlDoc.Load(configFilePath);
            // The first system.web element is taken as the place to add missing sections.
            XmlNodeList lst = xmlDoc.GetElementsByTagName("system.web");
            XmlNode nodeSystemWeb = lst.Item(0);

            XmlNamespaceManager nsManager = new XmlNamespaceManager(xmlDoc.NameTable);
            // The prefix is bound to whatever namespace system.web uses, so the XPath queries
            // below work whether or not the config declares a default namespace.
            nsManager.AddNamespace("systemWeb", nodeSystemWeb.NamespaceURI);
            XmlNode nodeHttpHanlders = xmlDoc.SelectSingleNode("//systemWeb:httpHandlers", nsManager);

            // Each missing piece sets bModified. This makes the method idempotent: a config that
            // is already complete is not rewritten.
            if (nodeHttpHanlders == null)
            {
                bModified = true;
                nodeHttpHanlders = xmlDoc.CreateElement("httpHandlers", nodeSystemWeb.NamespaceURI);
                nodeSystemWeb.AppendChild(nodeHttpHanlders);
            }

            // The handler counts as registered when an add element for "ImageHandler.ashx" exists,
            // whatever its type attribute says.
            XmlNode nodeImageHandler = nodeHttpHanlders.SelectSingleNode("systemWeb:add[@path='" + "ImageHandler.ashx" + "']", nsManager);
            XmlAttribute attrib;
            Type type;
            if (nodeImageHandler == null)
            {
                bModified = true;
                nodeImageHandler = xmlDoc.CreateElement("add", nodeSystemWeb.NamespaceURI);

                //增加verb属性
                attrib = xmlDoc.CreateAttribute("verb");
                attrib.Value = "*";
                nodeImageHandler.Attributes.Append(attrib);

                //增加path属性
                attrib = xmlDoc.CreateAttribute("path");
                attrib.Value = "ImageHandler.ashx";
                nodeImageHandler.Attributes.Append(attrib);

                //增加type属性
                attrib = xmlDoc.CreateAttribute("type");
                type = typeof(SuperMap.IS.Web.ImageHandler);
                // The assembly-qualified name ties the handler entry to the exact assembly version
                // that the designer has loaded.
                attrib.Value = type.AssemblyQualifiedName;
                nodeImageHandler.Attributes.Append(attrib);

                nodeHttpHanlders.AppendChild(nodeImageHandler);
            }

            XmlNode nodePages = xmlDoc.SelectSingleNode("//systemWeb:pages", nsManager);
            if (nodePages == null)
            {
                bModified = true;
                nodePages = xmlDoc.CreateElement("pages", nodeSystemWeb.NamespaceURI);
                nodeSystemWeb.AppendChild(nodePages);
            }

            // smartNavigation is added only when it is absent. An existing value, even "false", is
            // left as it is.
            XmlAttribute attrib1 = nodePages.Attributes["smartNavigation"];
            if (attrib1 == null)
            {
                bModified = true;
                attrib1 = xmlDoc.CreateAttribute("smartNavigation");
                attrib1.Value = "true";
                nodePages.Attributes.Append(attrib1);
            }
            if (bModified)
            {
                // The file is written only when something was added.
                xmlDoc.Save(configFilePath);
            }
            return true;
        }

        /// <summary>
        /// These are the names of EnvDTE project properties: the project's URL and its physical
        /// folder.
        /// </summary>
        private static readonly string s_ItemUrl = "OpenedURL";
        private static readonly string s_ItemPath = "FullPath";

        /// <summary>
        /// 获取当前Web项目属性
        /// </summary>
        /// <param name="control"></param>
        /// <param name="itemName">FullPath   or  OpenedURL</param>
        /// <returns>不是以"\"结尾 形如这样:"D:\Program Files\Microsoft Visual Studio .NET 2003\SmartDevices\SDK\SmartPhone\SmartView\" 或 "http://localhost/SmartViewWeb"</returns>
        internal static string GetCurrentWebProjectItemValue(IComponent control, string itemName)
        {
            // This is the form's absolute URL. A project matches when this URL contains the
            // project's OpenedURL.
            string webFormUrl = GetWebFormUrl(control);// http://xx/DTEDesigner.aspx

            //通过DTE访问
            Type typ = Type.GetType("EnvDTE._DTE, EnvDTE");
            // All EnvDTE access is late-bound through reflection, so the assembly needs no
            // compile-time reference to it. Without the DTE service, for example outside Visual
            // Studio, the result is null.
            object DTE = control.Site.GetService(typ);
            if (DTE == null)
            {
                return null;
            }

            //DTE.Solution
            PropertyInfo pinfo = typ.GetProperty("Solution");
            object Solution = pinfo.GetValue(DTE, null);

            if (Solution == null)
            {
                return null;
            }

            Type type_Solution = Type.GetType("EnvDTE._Solution, EnvDTE");

            //Solution.Count
            pinfo = type_Solution.GetProperty("Count");
            // An empty solution also yields null, whereas no matching project yields an empty
            // string.
            int iSolutionCount = (int)pinfo.GetValue(Solution, null);

            //Solution.Count!=0
            if (iSolutionCount <= 0)
            {
                return null;
            }

            //Solution.Projects
            pinfo = type_Solution.GetProperty("Projects");
            object PropertysProject = pinfo.GetValue(Solution, null);

            Type type_Projects = Type.GetType("EnvDTE.Projects, EnvDTE");
            //Solution.Projects.Count
            pinfo = type_Projects.GetProperty("Count");
            int iProjectsCount = (int)pinfo.GetValue(PropertysProject, null);


            //Solution.Projects.Item(i)  
            MethodInfo minfo = type_Projects.GetMethod("Item");
            object project = null;
            ArrayList listProjects = new ArrayList();
            // EnvDTE collections are indexed from 1, hence i + 1.
            for (int i = 0; i < iProjectsCount; i++)
            {
                project = minfo.Invoke(PropertysProject, new object[] { i + 1 });
                // Nested projects are flattened into one list so that projects inside solution
                // folders are searched too.
                ReverseProjectsNew(project, listProjects);
            }

            string sFileName = string.Empty;
            Type type_Project = Type.GetType("EnvDTE.Project, EnvDTE");
            pinfo = type_Project.GetProperty("Properties");
            Type type_Property = Type.GetType("EnvDTE.Properties, EnvDTE");
            minfo = type_Property.GetMethod("Item");
            Type type_Property2 = Type.GetType("EnvDTE.Property, EnvDTE");
            // These reflection handles are resolved once and reused for every project in the loop.
            PropertyInfo pinfo2 = type_Property2.GetProperty("Value");

            for (int i = 0; i < listProjects.Count; i++)
            {
                //1. 遍历所有项目
                object wProject = listProjects[i];
                object wProperties = pinfo.GetValue(wProject, null);
                if (wProperties != null)
                {
                    //2.遍历每个项目的全部属性,查找是否存在属性OpenedURL
                    object wProperty = null;
                    // Projects without an OpenedURL property throw here. Those are skipped as
                    // non-web projects.
                    try
                    {
                        //属性OpenedURL 读的出来,但FullPath读不出来 抛出异常
                        wProperty = minfo.Invoke(wProperties, new object[] { s_ItemUrl });//This is an Indexed Property
                    }
                    catch (Exception)
                    {
                    }


                    if (wProperty != null)
                    {
                        //3.获取属性值,如果当前Web窗体的URL存在于某个Web项目中，获取其FullPath属性值
                        string webFormUrlPath = (string)pinfo2.GetValue(wProperty, null);

                        if (webFormUrl.IndexOf(webFormUrlPath) >= 0)
                        {
                            // The requested property (FullPath or OpenedURL) is read from the
                            // matched project. If it is missing, the search ends and the result
                            // stays empty.
                            wProperty = minfo.Invoke(wProperties, new object[] { itemName });//This is an Indexed Property
                            if (wProperty == null)
                            {
                                break;
                            }
                            sFileName = (string)pinfo2.GetValue(wProperty, null);
                            break;
                        }
                    }
                }
            }

            // This is an empty string when no project matched.
            return sFileName;
        }

        /// <summary>
        /// Solution --> Projects --> Items的结构如下,使用本算法,递归遍历
        /// |-Solution############################
        ///        |-Projects#################
        ///               ########1. Items    
        ///               ########2. ProjectItems  
        ///                        |-Project1     
        ///                               ########1. Items 
        ///                               ########2. ProjectItems
        ///                                          |-Project2
        ///                                                  ########1. Items 
        ///                                                  ########2. ProjectItems   
        /// </summary>
        /// <param name="objProject"></param>
        /// <param name="list"></param>
        private static void ReverseProjectsNew(object objProject, ArrayList list)
        {
            // Project items that are not subprojects give a null SubProject, which ends the
            // recursion for that branch.
            if (objProject == null)
            {
                return;
            }
            // Projects are listed depth first, each parent before its nested projects.
            list.Add(objProject);

            //Project
            Type typ = Type.GetType("EnvDTE.Project, EnvDTE");
            PropertyInfo pinfo = typ.GetProperty("ProjectItems");
            //Project.ProjectItems
            object objProjectItems = pinfo.GetValue(objProject, null);

            //ProjectItems.Count
            Type type_ProjectItems = Type.GetType("EnvDTE.ProjectItems, EnvDTE");
            pinfo = type_ProjectItems.GetProperty("Count");
            int iProjectItemsCount = (int)pinfo.GetValue(objProjectItems, null);

            //ProjectItems.Item --> ProjectItem
            MethodInfo minfo = type_ProjectItems.GetMethod("Item");

            Type type_ProjectItem = Type.GetType("EnvDTE.ProjectItem, EnvDTE");
            // Each item is visited by its 1-based index, and its SubProject, if any, is walked
            // recursively.
            for (int i = 0; i < iProjectItemsCount; i++)
            {
                //ProjectItem.SubProject
                object objProjectItem = minfo.Invoke(objProjectItems, new object[] { i + 1 });

                pinfo = type_ProjectItem.GetProperty("SubProject");
                object sssSubProject = pinfo.GetValue(objProjectItem, null);
                ReverseProjectsNew(sssSubProject, list);
            }
        }

        /// <summary>
        /// 获取当前Web项目的物理路径
        /// </summary>
        /// <param name="control"></param>
        /// <returns>不是以"\"结尾 形如这样:"D:\Program Files\Microsoft Visual Studio .NET 2003\SmartDevices\SDK\SmartPhone\SmartView\"</returns>
        internal static string GetCurrentProjectPath(IComponent control)
        {
            // Returns the physical folder of the web project that contains the current form.
            return GetCurrentWebProjectItemValue(control, s_ItemPath);
        }

        /// <summary>
        /// 获取当前Web窗体的物理路径
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        internal static string GetCurrentWebFormPath(IComponent control)
        {
            string webProjectPath = string.Empty;
            // Both lookups walk the whole solution again through the automation objects.
            webProjectPath = GetCurrentWebProjectItemValue(control, s_ItemPath);
            string webProjectUrl = GetCurrentWebProjectItemValue(control, s_ItemUrl);

            string webFormUrl = GetWebFormUrl(control);

            string webProjectUrl1 = webProjectUrl;
            // A single trailing slash or backslash is trimmed so the project URL compares equal to
            // the form's folder URL.
            if (webProjectUrl1 != null && (webProjectUrl1.EndsWith("/") || webProjectUrl1.EndsWith("\\")))
            {
                webProjectUrl1 = webProjectUrl1.Remove(webProjectUrl1.Length - 1, 1);
            }

            string webFormUrl1 = webFormUrl.Substring(0, webFormUrl.LastIndexOf("/"));
            // A form at the project root lives directly in the project folder.
            if (webProjectUrl1 == webFormUrl1)
            {
                return webProjectPath;
            }

            string prefix = "file:///";
            if (string.IsNullOrEmpty(webProjectUrl1) && webFormUrl1.StartsWith(prefix))
            {
                int length = prefix.Length;
                return webFormUrl1.Substring(length, webFormUrl1.Length - length).Replace("/", "\\");
            }

            // With no project URL and a non-file form URL, the project folder is the best answer
            // available.
            if (string.IsNullOrEmpty(webProjectUrl1))
            {
                return webProjectPath;
            }

            //例如 web窗体的URL="http://localhost/aa/bb/DesignMapTrackingTask.aspx" 
            //    undeploy目的路径="http://localhost/aa"
            //则相应的子目录的物理路径="subDir"
            string subDir = webFormUrl1.Replace(webProjectUrl1, string.Empty);

            // The URL remainder is appended as a relative folder. Project path "D:\web\aa" plus
            // "/bb" gives "D:\web\aa\bb", which relies on FullPath having no trailing backslash.
            webProjectPath += subDir.Replace(@"/", "\\");
            return webProjectPath;
        }

        /// <summary>
        /// 以文件流的形式创建文件
        /// </summary>
        /// <param name="control">运行时设计器的对象</param>
        /// <param name="resourceDir">资源目录</param>
        /// <param name="fileName">文件名称(包括扩展名)</param>
        /// <param name="subDir"></param>
        /// <returns>创建成功则返回真，否则返回假。</returns>
        private static bool CreateStreamFile(IComponent control, string resourceDir, string fileName, string subDir)
        {
            //判断是否为空
            if (fileName == null || fileName.Length == 0)
            {
                // Argument errors throw; all later failures come back as false.
                throw new ArgumentException(
                    WebControlUtility.TextResources.GetString("DesignerUtility_Des_ScriptFileError"), "fileName");
            }
            if (subDir == null || subDir.Length == 0)
            {
                throw new ArgumentException(
                    WebControlUtility.TextResources.GetString("DesignerUtility_Des_subDirError"), "subDir");
            }
            if (control == null)
            {
                throw new ArgumentNullException(
                    WebControlUtility.TextResources.GetString("DesignerUtility_Des_controlnull"));
            }
            if (resourceDir == null || resourceDir.Length == 0)
            {
                resourceDir = string.Empty;
            }
            else
            {
                // The folder becomes a dotted prefix of the manifest resource name. For example,
                // "ToolControls.images" and "a.gif" give "ToolControls.images.a.gif", which is
                // then prefixed with the control type's namespace.
                resourceDir = resourceDir + ".";
            }
            try
            {
                //设计器工作路径 ---- Web Form所在的路径
                string sDesignPath = GetPathAtDesignTime(control);

                //判断目录是否为空
                if (sDesignPath == null || sDesignPath.Length == 0)
                {
                    // Without a known form folder there is nothing to copy, and the call is
                    // treated as success.
                    return true;
                }

                // The file goes into a subfolder of the form's folder, such as "images".
                sDesignPath = sDesignPath + @"\" + subDir;

                //资源文件:嵌入在运行时设计器所在的程序集
                string sResourceName = sDesignPath + @"\" + fileName;


                if (!Directory.Exists(sDesignPath))
                {
                    Directory.CreateDirectory(sDesignPath);
                }



                //如果文件已经存在，不拷贝
                if (File.Exists(sResourceName))
                {
                    // An existing file is kept, so files the user has edited are not overwritten.
                    // It still counts as success.
                    return true;
                }

                //控件所在的程序集
                Type type = control.GetType();

                //如果文件不已经存在
                return ExtractResourceStreamToFile(type, sResourceName, resourceDir + fileName, false);
            }
            catch (Exception)
            {
                // Any I/O or lookup failure is reported as false.
                return false;
            }
        }

        /// <summary>
        /// 将指定类型的程序集中的资源文件转换为同名的(扩展名可以不同)物理文件，拷贝到用户机器上
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="fileName">要获取的文件的完整路径(扩展名也包括在内)</param>
        /// <param name="resourceName">资源的名称(扩展名也包括在内)</param>
        /// <param name="rewrite">是否重写，当目的文件存在时</param>
        /// <returns>创建成功则返回真，否则返回假。</returns>
        private static bool ExtractResourceStreamToFile(Type type, string fileName, string resourceName, bool rewrite)
        {
            try
            {
                // Without rewrite, an existing target is reported as false rather than success.
                if (!rewrite && File.Exists(fileName))
                {
                    return false;
                }

                //资源文件:嵌入在运行时设计器所在的程序集
                Stream streamResource = type.Assembly.GetManifestResourceStream(type.Namespace + "." + resourceName);

                //资源文件物理拷贝.该资源文件可能事先被嵌入到本项目中,需要将该嵌入的资源抽取出来 
                if (streamResource == null)
                {
                    //如果程序集中不存在该资源，则不进行替换
                    return false;
                }

                Stream strem = null;

                // Create truncates an existing file. CreateNew throws if a file has appeared
                // meanwhile, and that exception is caught below as false.
                if (rewrite) //重写
                {
                    strem = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                }
                else //不重写
                {
                    strem = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                }

                // The resource is copied in 4096-byte chunks until Read returns 0.
                byte[] buffer = new byte[4096];

                int length;
                while ((length = streamResource.Read(buffer, 0, buffer.Length)) > 0)
                {
                    strem.Write(buffer, 0, length);
                }

                //关闭文件
                strem.Close();

                // A resource that cannot be found leaves no file and returns false earlier;
                // reaching here means the bytes were written.
                return true;
            }
            catch
            {
                return false;
            }
        }
    }


    /// <summary>
    /// A URL picker for cursor files. Its dialog caption and file filter come from the text
    /// resources.
    /// </summary>
    public class CursorUrlEditor : UrlEditor
    {
        protected override string Caption
        {
            get
            {
                return WebControlUtility.TextResources.GetString("CursorUrlEditor_Des_Caption");
            }
        }

        protected override string Filter
        {
            get
            {
                return WebControlUtility.TextResources.GetString("CursorUrlEditor_Des_Filter");
            }
        }
    }

    /// <summary>
    /// 忙碌标志图片URL的编辑器
    /// </summary>
    public class BusyFlagImageUrlEditor : ImageUrlEditor
    {
        /// <summary>
        /// Opens the URL builder for a BusyFlag image. When the user picks a URL, it also downloads
        /// the image to set the flag's pixel width and height.
        /// </summary>
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context,
                                         IServiceProvider provider, object value)
        {

            if (provider != null)
            {
                IWindowsFormsEditorService edSvc =
                    (IWindowsFormsEditorService)
                    provider.GetService(typeof(IWindowsFormsEditorService));

                if (edSvc != null)
                {
                    // context.Instance is cast to BusyFlag without a check, so this editor is
                    // meant only for properties of a BusyFlag.
                    BusyFlag flag = (BusyFlag)context.Instance;
                    string url = (string)value;
                    string caption = this.Caption;
                    string filter = this.Filter;

                    IComponent component = null;
                    // The component for UrlBuilder comes from the selected instance. With a
                    // multiple selection it is the first selected object; otherwise it is the
                    // control that owns the flag.
                    if (context.Instance is IComponent)
                    {
                        component = (IComponent)context.Instance;
                    }
                    else
                    {
                        if (context.Instance is object[])
                        {
                            object[] objsAttr = (object[])context.Instance;
                            if (objsAttr[0] is System.ComponentModel.IComponent)
                            {
                                component = (IComponent)objsAttr[0];
                            }
                        }
                        else
                        {
                            component = flag.Control;
                        }
                    }

                    // This shows the URL dialog. A null result means the user cancelled, and the
                    // original value is returned unchanged.
                    string relative = UrlBuilder.BuildUrl(component, null, url, caption, filter, this.Options);

                    if (relative != null)
                    {
                        value = relative;

                        //获取图片的宽度和高度
                        try
                        {
                            string strWebUrl = string.Empty; //允许URL为相对路径的情况

                            // An absolute http URL is used as it is.
                            if (relative.StartsWith("http://"))
                            {
                                strWebUrl = "";
                            }
                            else if (relative.StartsWith("/"))
                            {
                                // A site-rooted URL is resolved against the local web server.
                                strWebUrl = "http://localhost";
                            }
                            else
                            {
                                string strWebFormUrl = DesignerUtility.GetWebFormUrl(component);
                                if (strWebFormUrl != null && strWebFormUrl.Length > 0)
                                {
                                    strWebUrl = strWebFormUrl.Substring(0, strWebFormUrl.LastIndexOf("/") + 1);
                                }
                            }

                            Image image = DesignerUtility.GetImageFromUrl(strWebUrl + relative);
                            // If the download fails, image is null and the exception is swallowed,
                            // so the size is left as it was. Unit built from an int is in pixels.
                            flag.ImageWidth = new System.Web.UI.WebControls.Unit(image.Width);
                            flag.ImageHeight = new System.Web.UI.WebControls.Unit(image.Height);
                        }
                        catch
                        {

                        }
                    }
                }
            }


            return value;
        }
    }
}
