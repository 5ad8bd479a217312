/*
 * Supports the design-time side of the map web controls. It locates a MapControl among the
 * components sited on the design surface and copies embedded script, style, image and cursor
 * resources into folders beside the current web form. It also sets control properties inside an
 * undoable designer transaction, keeps controlID+property pairs in a .resx file, registers the
 * HTTP handlers in Web.config, and reads Visual Studio project properties through EnvDTE by
 * reflection. The file-copy methods share one path: GetWebAppItemPhysicalPath turns the designer's
 * DocumentUrl into the page's physical path, a sibling folder is derived from it, and
 * ExtractResourceStreamToFile writes the resource only when no file exists yet. The resx helpers
 * work as a group: SavePropsToRes rewrites the whole file, GetPropsFromRes creates it first when
 * it is missing, and DeletePropsFromRes saves null values over the keys. Nearly every method reads
 * component.Site, so the component must be sited.
 */
namespace SuperMap.IS.AjaxControls.Design
{
    using SuperMap.IS.Web;
    using SuperMap.IS.Ajax;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Web.UI;
    using System.Web.UI.Design;
    using System.Web;
    using SuperMap;
    using System.Collections.Generic;
    using System.Resources.Tools;
    using Microsoft.Win32;

    /// <summary>
    /// 设计时辅助方法
    /// </summary>
    internal static class DesignerUtility
    {
        #region 组成组件的方法

        /// <summary>
        /// 获得设计时的MapControl
        /// </summary>
        /// <param name="component"></param>
        /// <param name="mapControlID"></param>
        /// <returns></returns>
        internal static MapControl GetMapControlAtDesignTime(System.Web.UI.Control component, string mapControlID)
        {
            // Without a Site the component is not on a design surface, so there is no container to
            // search and null is returned.
            if (component.Site == null)
            {
                return null;
            }

            // Walks every component of the designer container in the container's order; the cast
            // below requires each of them to be a web Control.
            IEnumerator enu = component.Site.Container.Components.GetEnumerator();
            MapControl map = null;
            System.Web.UI.Control item;
            try
            {
                while (enu.MoveNext())
                {
                    item = (System.Web.UI.Control)enu.Current;
                    if (item is MapControl)
                    {
                        //找到地图控件,并返回
                        map = item as MapControl;
                        // An empty or null ID selects the first MapControl in container order. For
                        // example, with Map1 before Map2, an empty ID returns Map1 and "Map2"
                        // returns Map2.
                        if (mapControlID ==  null || mapControlID.Length == 0)//根本没有写给MapControle赋值，就给第一个地图控件赋值
                        {
                            return map;
                        }

                        // The ID comparison is an exact, case-sensitive string match.
                        if (map.ID == mapControlID)
                        {
                            return map;
                        }
                    }
                }
            }
            finally
            {
                // The enumerator is disposed manually when it supports IDisposable, which is what
                // a foreach loop would do, and this runs even when a cast throws.
                IDisposable disposable = enu as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            //还没有找到
            return null;
        }

        /// <summary>
        /// create scripts/XXX.js
        /// </summary>
        /// <param name="rootDesigner">WebFormsRootDesigner对象</param>
        /// <param name="control">控件</param>
        /// <param name="filename">js文件名</param>
        /// <returns>true or false</returns>
        internal static bool CreateScriptFile(WebFormsRootDesigner rootDesigner, IComponent control, string filename)
        {
            // The argument checks sit outside the try block, so these exceptions reach the caller
            // and are not turned into a false result.
            if (filename == null || filename.Length == 0)
            {
                throw new ArgumentException(Resources.DesignerUtility_Des_ScriptFileError, "filename");
            }

            if (control == null)
            {
                throw new ArgumentNullException(Resources.DesignerUtility_Des_controlnull);
            }

            try
            {
                string webAppScriptDirPath = string.Empty;
                // Resolves the physical path of the page being designed. An empty result means
                // there is no IWebApplication or project item, and the call is then treated as
                // having nothing to do.
                webAppScriptDirPath = GetWebAppItemPhysicalPath(control, rootDesigner.DocumentUrl);
                if (webAppScriptDirPath == null || webAppScriptDirPath.Length == 0)
                {
                    // Returns true rather than false, so callers see success when no web project
                    // is available.
                    return true;
                }
                // GetDirectoryName strips the page file name. For a page at
                // C:\Site\Pages\Default.aspx this gives C:\Site\Pages\.\scripts, and the "."
                // segment resolves to the page's own folder.
                string scriptDirName = Path.Combine(Path.GetDirectoryName(webAppScriptDirPath) , @".\scripts");

                // With filename "MapControl" the target becomes
                // C:\Site\Pages\.\scripts\MapControl.js.
                string scriptFileName = scriptDirName + "\\" + filename + ".js";

                if (!Directory.Exists(scriptDirName))
                {
                    Directory.CreateDirectory(scriptDirName);
                }

                // An existing script is never overwritten, so edits made to the copied file
                // survive later design sessions.
                if (File.Exists(scriptFileName))
                {
                    return true;
                }

                // The resource is looked up in the assembly of the control's concrete type, under
                // that type's namespace followed by "scripts.<filename>.js". Rewrite is false, so
                // the file is opened with CreateNew.
                return ExtractResourceStreamToFile(control.GetType(), scriptFileName, "scripts." + filename + ".js", false);
            }
            catch (Exception)
            {
                // Any IO, path or security failure after validation, including a missing Site, is
                // reported only as false.
                return false;
            }
        }

        /// <summary>
        /// create style/XXX.css
        /// </summary>
        /// <param name="rootDesigner"></param>
        /// <param name="control"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        internal static bool CreateStyleFile(WebFormsRootDesigner rootDesigner, IComponent control, string fileName)
        {
            // Uses the same validation as CreateScriptFile; these exceptions also escape the try
            // block.
            if (fileName == null || fileName.Length == 0)
            {
                throw new ArgumentException(Resources.DesignerUtility_Des_ScriptFileError, "filename");
            }

            if (control == null)
            {
                throw new ArgumentNullException(Resources.DesignerUtility_Des_controlnull);
            }

            try
            {
                string webAppStyleDirPath = string.Empty;
                webAppStyleDirPath = GetWebAppItemPhysicalPath(control, rootDesigner.DocumentUrl);
                if (webAppStyleDirPath == null || webAppStyleDirPath.Length == 0)
                {
                    return true;
                }

                // Same derivation as the script path, but using the styles folder next to the page
                // and the .css extension. For example, fileName "Map" gives <page
                // folder>\.\styles\Map.css.
                string styleDirName = Path.Combine(Path.GetDirectoryName(webAppStyleDirPath) , @".\styles" );

                string styleFileName = styleDirName + "\\" + fileName + ".css";

                //创建目录和XXX.css文件
                if (!Directory.Exists(styleDirName))
                {
                    Directory.CreateDirectory(styleDirName);
                }

                // An existing stylesheet is kept as it is and counts as success.
                if (File.Exists(styleFileName))
                {
                    return true;
                }

                // The embedded name is "styles.<fileName>.css" under the control type's namespace;
                // a missing resource yields false.
                return ExtractResourceStreamToFile(control.GetType(), styleFileName, "styles." + fileName + ".css", false);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 在设计器事务中更新控件属性
        /// </summary>
        /// <param name="control"></param>
        /// <param name="props"></param>
        /// <param name="values"></param>
        /// <param name="transactionName"></param>
        /// <returns></returns>
        internal static bool UpdateProps(System.Web.UI.Control control, string[] props, object[] values, string transactionName)
        {
            // Invalid input returns false instead of throwing. The two arrays must be non-empty
            // and equal in length, because values[i] is assigned to props[i].
            if (control == null || props == null || values == null || props.Length < 1 || values.Length < 1 || props.Length != values.Length)
            {
                return false;
            }
            // The Site acts as the service provider. When it is null, no transaction or change
            // notification is used and the properties are set directly.
            IServiceProvider serviceProvider = control.Site;

            IComponentChangeService componentChangeService = null;

            DesignerTransaction designerTransaction = null;

            bool allSet = false;

            PropertyDescriptor[] propertyDescriptors = new PropertyDescriptor[props.Length];

            for (int i = 0; i < props.Length; i++)
            {
                // The property name is matched case-sensitively by the descriptor collection.
                // Unknown names leave a null slot that is skipped later, so they are ignored
                // silently and do not cause a false result.
                PropertyDescriptor pd = TypeDescriptor.GetProperties(control)[props[i]];

                if (pd != null)
                {
                    propertyDescriptors[i] = pd;
                }
            }

            try
            {
                if (serviceProvider != null)
                {
                    IDesignerHost designerHost = (IDesignerHost)serviceProvider.GetService(typeof(IDesignerHost));

                    // All property sets are grouped into one designer transaction named
                    // transactionName, so they undo as one step.
                    designerTransaction = designerHost.CreateTransaction(transactionName);

                    componentChangeService = (IComponentChangeService)serviceProvider.GetService(typeof(IComponentChangeService));

                    if (componentChangeService != null)
                    {
                        try
                        {
                            // Announces the change before any property is set, which lets source
                            // control check the file out. A cancelled checkout returns false, and
                            // the finally block then cancels the transaction because allSet is still
                            // false.
                            componentChangeService.OnComponentChanging(control, null);
                        }
                        catch (CheckoutException ex)
                        {
                            // CheckoutException.Canceled is a shared instance, so this reference
                            // comparison detects a user-cancelled checkout; any other checkout
                            // failure is rethrown.
                            if (ex == CheckoutException.Canceled)
                            {
                                return false;
                            }

                            throw ex;
                        }
                    }
                }

                try
                {
                    // Values are applied in array order, which matters when one property's setter
                    // depends on another set earlier.
                    for (int i = 0; i < propertyDescriptors.Length; i++)
                    {
                        if (propertyDescriptors[i] !=  null)
                        {
                            propertyDescriptors[i].SetValue(control, values[i]);
                        }
                    }

                    // allSet is set only after every SetValue succeeded. If one throws,
                    // OnComponentChanged is not raised, the transaction is cancelled, and the
                    // exception propagates.
                    allSet = true;
                }
                finally
                {
                    // The null member argument reports a change to the whole component rather than
                    // to a single property.
                    if (allSet && componentChangeService != null)
                    {
                        componentChangeService.OnComponentChanged(control, null, null, null);
                    }
                }
            }
            finally
            {
                if (designerTransaction != null)
                {
                    // The transaction is committed only when every set succeeded; otherwise Cancel
                    // rolls back any changes made inside it.
                    if (allSet != false)
                    {
                        designerTransaction.Commit();
                    }
                    else
                    {
                        designerTransaction.Cancel();
                    }
                }
            }

            // True is also returned when some names matched no property, or when there was no Site
            // and no transaction.
            return true;
        }

        /// <summary>
        /// 在设计器事务中更新控件属性
        /// </summary>
        /// <param name="control"></param>
        /// <param name="props"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        internal static bool UpdateProps(System.Web.UI.Control control, string[] props, object[] values)
        {
            // UniqueID is read before any null check, so control must be non-null here. For
            // example, UniqueID "MapControl1" gives the transaction name "Update MapControl1".
            string transactionName = string.Format ("Update {0}", control.UniqueID);
            return UpdateProps(control, props, values, transactionName);
        }

        /// <summary>
        /// 在设计器事务中更新控件属性
        /// </summary>
        /// <param name="control"></param>
        /// <param name="prop"></param>
        /// <param name="newValue"></param>
        /// <param name="transactionName"></param>
        /// <returns></returns>
        internal static bool UpdateProps(System.Web.UI.Control control, string prop, object newValue, string transactionName)
        {
            // Wraps the single property and value into one-element arrays so they pass the length
            // checks of the array overload.
            return UpdateProps(control, new string[] { prop }, new object[] { newValue }, transactionName);
        }

        /// <summary>
        /// 在设计器事务中更新控件属性
        /// </summary>
        /// <param name="control"></param>
        /// <param name="prop"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        internal static bool UpdateProps(System.Web.UI.Control control, string prop, object newValue)
        {
            // Builds the same default transaction name as the array overload, so control must
            // again be non-null.
            string transactionName = string.Format("Update {0}", control.UniqueID);
            return UpdateProps(control, prop, newValue, transactionName);
        }

        /// <summary>
        /// 保存属性到资源文件中，使用覆盖或在原始文件添加保存等方式　controlID+prop
        /// </summary>
        /// <param name="resxFileFullName">资源文件完整绝对路径　包括资源文件名及后缀</param>
        /// <param name="controlID">控件小组件名字</param>
        /// <param name="props">小组件属性数组</param>
        /// <param name="values">属性数组对应的值</param>
        /// <returns></returns>
        internal static bool SavePropsToRes(string resxFileFullName, string controlID, string[] props, object[] values)
        {
            // Keys are controlID and property name joined with no separator. For example,
            // "Layout1" and "Width" give "Layout1Width".
            if (resxFileFullName == null || resxFileFullName.Length == 0 || controlID == null || controlID.Length == 0 || props == null)
            {
                return false;
            }

            if (props.Length != values.Length)
            {
                return false;
            }

            if (resxFileFullName == null || resxFileFullName.Length == 0)
            {
                return false;
            }

            ResXResourceReader resxReader = null;

            // These parallel lists hold every existing entry in file order, so the file can be
            // rewritten in full afterwards.
            ArrayList keyList = new ArrayList();
            ArrayList valueList = new ArrayList();

            try
            {
                // A missing file is swallowed here, and the file is then written holding only the
                // new properties. An existing file that cannot be read is left untouched.
                resxReader = new ResXResourceReader(resxFileFullName);
                foreach (DictionaryEntry keyValue in resxReader)
                {
                    keyList.Add(keyValue.Key);
                    valueList.Add(keyValue.Value);
                }
            }
            catch
            {
                if (File.Exists(resxFileFullName))
                {
                    return false;
                }
            }
            finally
            {
                if (resxReader != null)
                {
                    // The reader is closed before the writer opens the same path; otherwise the
                    // file would still be held.
                    resxReader.Close();
                }
            }

            //判断是否要覆盖原始属性值
            for (int i = 0; i < props.Length; i++)
            {
                // For each property, existing entries with the same composed key are dropped so
                // the new value replaces them. The key comparison is case-sensitive.
                for (int j = 0; j < keyList.Count; j++)
                {
                    if (controlID + props[i] == keyList[j].ToString())
                    {
                        //覆盖原始属性
                        keyList.RemoveAt(j);
                        valueList.RemoveAt(j);
                    }
                }
            }

            ResXResourceWriter resxWriter = null;
            try
            {
                // The writer recreates the file from scratch; only the entries kept in the lists
                // and the new ones end up in it.
                resxWriter = new ResXResourceWriter(resxFileFullName);

                //添加原始属性
                IEnumerator keysEnu = keyList.GetEnumerator();
                IEnumerator valuesEnu = valueList.GetEnumerator();
                // Kept entries are written first, in their original order, and new or replaced
                // keys follow them. For example, a file holding A1X=1 and A1Y=2, saved with X=5
                // for A1, becomes A1Y=2 followed by A1X=5.
                while (keysEnu.MoveNext() && valuesEnu.MoveNext())
                {
                    resxWriter.AddResource(keysEnu.Current.ToString(), valuesEnu.Current);
                }

                for (int i = 0; i < props.Length; i++)
                {
                    // A value may be null; DeletePropsFromRes relies on this to write a null entry
                    // under the key, so the key itself stays in the file.
                    resxWriter.AddResource(controlID + props[i], values[i]);
                }

                // Generate writes the XML content; Close in the finally block runs on both success
                // and failure.
                resxWriter.Generate();

                return true;
            }
            catch (Exception)
            {
                // Any failure while writing is reported as false; no exception reaches the caller.
                return false;
            }
            finally
            {
                if (resxWriter != null)
                {
                    resxWriter.Close();
                }
            }
        }

        /// <summary>
        /// 保存属性到资源文件中，使用覆盖或在原始文件添加保存等方式　controlID+prop
        /// </summary>
        /// <param name="resxFileFullName">资源文件完整绝对路径　包括资源文件名及后缀</param>
        /// <param name="controlID">控件小组件名字</param>
        /// <param name="prop">小组件单个属性</param>
        /// <param name="propValue">属性对应的值</param>
        /// <returns></returns>
        internal static bool SavePropsToRes(string resxFileFullName, string controlID, string prop, object propValue)
        {
            return SavePropsToRes(resxFileFullName, controlID, new string[] { prop }, new object[] { propValue });
        }

        /// <summary>
        /// 从资源文件中读取出属性和属性值对
        /// </summary>
        /// <param name="resxFileFullName">资源文件完整绝对路径　包括资源文件名及后缀</param>
        /// <param name="controlID">控件小组件名字</param>
        /// <param name="props">小组件属性数组</param>
        /// <returns></returns>
        internal static object[] GetPropsFromRes(string resxFileFullName, string controlID, string[] props)
        {
            if (controlID == null || controlID.Length == 0 || props == null)
            {
                return null;
            }

            if (resxFileFullName == null || resxFileFullName.Length == 0)
            {
                return null;
            }

            //如果文件不存在直接创建
            if (!File.Exists(resxFileFullName))
            {
                // Splitting n-1 spaces on whitespace yields n empty strings. For example, 3
                // properties give "  ", which splits into three "" values, so the length check in
                // SavePropsToRes passes. props must hold at least one name here, because a count
                // of -1 makes the string constructor throw. The save result is ignored; a failed
                // creation shows up as a read failure below.
                SavePropsToRes(resxFileFullName, controlID, props, new string(' ', props.Length - 1).Split());
            }

            // Entries that are not found keep their default null.
            object[] values = new object[props.Length];

            ResXResourceReader resxReader = null;

            try
            {
                resxReader = new ResXResourceReader(resxFileFullName);

                IDictionaryEnumerator dicEnu = resxReader.GetEnumerator();

                int i = 0;

                // Every entry in the file is scanned. If the file holds the same key twice, the
                // later entry overwrites the earlier one in values.
                while (dicEnu.MoveNext())
                {
                    i = 0;

                    for (; i < props.Length; i++)
                    {
                        // The break means a property name listed twice in props only fills its
                        // first index; the second index stays null.
                        if (dicEnu.Key.ToString() == controlID + props[i])
                        {
                            //获得
                            values[i] = dicEnu.Value;
                            break;
                        }
                    }
                }

                return values;
            }
            catch (Exception)
            {
                // A read failure returns null rather than a partly filled array.
                return null;
            }
            finally
            {
                if (resxReader != null)
                {
                    resxReader.Close();
                }
            }
        }

        /// <summary>
        /// 从资源文件中读取出属性和属性值对
        /// </summary>
        /// <param name="resxFileFullName">资源文件完整绝对路径　包括资源文件名及后缀</param>
        /// <param name="controlID">控件小组件名字</param>
        /// <param name="prop">小组件单个属性</param>
        /// <returns></returns>
        internal static object GetPropsFromRes(string resxFileFullName, string controlID, string prop)
        {
            // Both a missing key and a failed read end in null, so callers cannot tell the two
            // apart.
            object[] values = GetPropsFromRes(resxFileFullName, controlID, new string[] { prop });

            if (values != null)
            {
                return values[0];
            }

            return null;
        }

        /// <summary>
        /// 删除资源文件中指定的属性
        /// </summary>
        /// <param name="resxFileFullName">资源文件完整绝对路径　包括资源文件名及后缀</param>
        /// <param name="controlID"></param>
        /// <param name="props"></param>
        /// <returns></returns>
        internal static bool DeletePropsFromRes(string resxFileFullName, string controlID, string[] props)
        {
            if (props == null)
            {
                return false;
            }

            // The new array is all nulls, so saving it replaces each key's value with null rather
            // than removing the key.
            object[] values = new object[props.Length];

            return SavePropsToRes(resxFileFullName, controlID, props, values);
        }

        /// <summary>
        /// 删除资源文件中指定的属性
        /// </summary>
        /// <param name="resxFileFullName">资源文件完整绝对路径　包括资源文件名及后缀</param>
        /// <param name="controlID">控件布局ID</param>
        /// <param name="prop">布局资源文件资源属性</param>
        /// <returns></returns>
        internal static bool DeletePropsFromRes(string resxFileFullName, string controlID, string prop)
        {
            return DeletePropsFromRes(resxFileFullName, controlID, new string[] { prop });
        }

        /// <summary>
        /// 创建图片文件　如无文件则创建;创建图片同级目录images
        /// </summary>
        /// <param name="rootDesigner"></param>
        /// <param name="control"></param>
        /// <param name="imageName"></param>
        /// <returns></returns>
        internal static bool CreateImageFile(WebFormsRootDesigner rootDesigner, System.Web.UI.Control control, string imageName)
        {
            // The resource is looked up as "images.<imageName>" and copied into an images folder
            // beside the page.
            string resourceDir = "images";
            return CreateStreamFile(rootDesigner, control, resourceDir, imageName, "images");
        }

        internal static bool CreateToolImageFile(WebFormsRootDesigner rootDesigner, System.Web.UI.Control control)
        {
            bool r = false;
            // The file name is derived from the control's type name. For example,
            // ZoomInToolControl gives "btn_ZoomIn.gif". A type name without "ToolControl" gets no
            // .gif extension.
            string imageName = "btn_" + control.GetType().Name.Replace("ToolControl", ".gif");
            // The resource is looked up as "ToolControls.images.<imageName>" under the control
            // type's namespace, and the file goes to the images folder beside the page.
            r = CreateStreamFile(rootDesigner, control, "ToolControls.images", imageName, "images");

            if (control is BaseMultiClicksToolControl)
            {
                // Multi-click tools also need a pressed-state image, such as "btn_ZoomIn_on.gif".
                // The && skips this copy when the first one failed.
                string imageName2 = imageName.Replace(".gif", "_on.gif");
                r = r && CreateStreamFile(rootDesigner, control, "ToolControls.images", imageName2, "images");

            }
            return r;
        }

        internal static bool CreateToolCursorFile(WebFormsRootDesigner rootDesigner, System.Web.UI.Control control)
        {
            if (control is BaseMultiClicksToolControl)
            {
                // CursorUrl must be non-null. Every "images/" segment is removed, so
                // "images/zoom.cur" becomes "zoom.cur", which is both the resource suffix and the
                // target file name.
                string cursorUrl = (control as BaseMultiClicksToolControl).CursorUrl;
                cursorUrl = cursorUrl.Replace("images/", string.Empty);
                return CreateStreamFile(rootDesigner, control, "ToolControls.images", cursorUrl, "images");
            }
            // Other tool types have no cursor to copy, and the method reports false for them.
            return false;
        }

        /// <summary>
        /// Generalises the script and style copy: resourceDir selects the embedded resource folder
        /// and subDir selects the disk folder next to the page.
        /// </summary>
        private static bool CreateStreamFile(WebFormsRootDesigner rootDesigner, System.Web.UI.Control control,
            string resourceDir, string fileName, string subDir)
        {
            // Validation throws before the try block, so argument errors are not turned into a
            // false result.
            if (fileName == null || fileName.Length == 0)
            {
                throw new ArgumentException(Resources.DesignerUtility_Des_ScriptFileError, "fileName");
            }

            if (subDir == null || subDir.Length == 0)
            {
                throw new ArgumentException(Resources.DesignerUtility_Des_subDirError, "subDir");
            }

            if (control == null)
            {
                throw new ArgumentNullException(Resources.DesignerUtility_Des_controlnull);
            }

            // A non-empty resourceDir gets a trailing dot so it can prefix the file name, for
            // example "images" plus "logo.gif" gives "images.logo.gif". An empty one adds nothing.
            if (resourceDir == null || resourceDir.Length == 0)
            {
                resourceDir = string.Empty;
            }
            else
            {
                resourceDir = resourceDir + ".";
            }

            try
            {
                string webAppDirPath = string.Empty;

                webAppDirPath = GetWebAppItemPhysicalPath(control, rootDesigner.DocumentUrl);

                if (webAppDirPath == null || webAppDirPath.Length == 0)
                {
                    // As in the other copy methods, the lack of a web project counts as success.
                    return true;
                }

                string webAppParentDirName = Path.GetDirectoryName(webAppDirPath);

                // For a page at C:\Site\Default.aspx with subDir "images", the folder becomes
                // C:\Site\.\\images. Windows path normalization treats the "." segment and the
                // doubled separator as C:\Site\images.
                webAppParentDirName = Path.Combine(webAppParentDirName, @".\");

                webAppParentDirName = webAppParentDirName + "\\" + subDir;

                string imageFileName = webAppParentDirName + "\\" + fileName;

                if (!Directory.Exists(webAppParentDirName))
                {
                    Directory.CreateDirectory(webAppParentDirName);
                }

                // An existing file is left alone and reported as success, so customised images are
                // kept.
                if (File.Exists(imageFileName))
                {
                    return true;
                }

                return ExtractResourceStreamToFile(control.GetType(), imageFileName, resourceDir + fileName, false);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 将程序集资源中的流抽取出放置到磁盘上
        /// </summary>
        /// <param name="type"></param>
        /// <param name="fileName"></param>
        /// <param name="resourceName"></param>
        /// <param name="rewrite"></param>
        /// <returns></returns>
        private static bool ExtractResourceStreamToFile(Type type, string fileName, string resourceName, bool rewrite)
        {
            try
            {
                // When rewrite is false, an existing file is never touched and the result is
                // false.
                if (!rewrite && File.Exists(fileName))
                {
                    return false;
                }

                // The manifest resource name is the type's namespace, a dot, and resourceName,
                // looked up in the type's own assembly. For example, namespace N with
                // "images.logo.gif" gives "N.images.logo.gif".
                Stream resourceStream = type.Assembly.GetManifestResourceStream(type.Namespace + "." + resourceName);
                if (resourceStream == null)
                {
                    // A missing resource returns false before any file is created.
                    return false;
                }

                Stream fileStream = null;
                // Create truncates an existing file; CreateNew throws if the file appeared in the
                // meantime, and the catch block turns that into false.
                if (rewrite)
                {
                    fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                }
                else
                {
                    fileStream = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                }

                byte[] buff = new Byte[4096];

                int writenum = 0;
                // Copies the resource in 4096-byte chunks until Read returns 0 at the end of the
                // stream.
                while (0 < (writenum = resourceStream.Read(buff, 0, buff.Length)))
                {
                    fileStream.Write(buff, 0, writenum);
                }

                fileStream.Close();

                return true;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// 为web项目添加必须参数
        /// </summary>
        /// <param name="control">控件</param>
        /// <returns></returns>
        internal static bool UpdateWebConfig(System.Web.UI.Control control)
        {
            if (control == null)
            {
                return false;
            }

            // control must be sited, because the root path is read through control.Site. An empty
            // path means no web project, which counts as success.
            string webAppRootPath = GetWebAppRootPhysicalPath(control);
            if (webAppRootPath == null || webAppRootPath.Length == 0)
            {
                return true;
            }

            // For example, a root of C:\Site gives C:\Site\Web.Config.
            string configFilePath = webAppRootPath + "\\Web.Config";
            return UpdateWebConfig(configFilePath);
        }

        /// <summary>
        /// 为web项目添加必须参数
        /// </summary>
        /// <param name="configFilePath">Web.config的完整路径</param>
        /// <returns></returns>
        internal static bool UpdateWebConfig(string configFilePath)
        {
            // A missing config file is not created, and the call still reports success.
            if (!File.Exists(configFilePath))
            {
                return true;
            }

            bool needUpdate = false;
            XmlDocument doc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities referenced by the
            // file. Load errors are not caught and reach the caller.
            doc.XmlResolver = null;
            doc.Load(configFilePath);

            // The first system.web element anywhere in the document is used, so the file must
            // contain one.
            XmlNodeList nodeList = doc.GetElementsByTagName("system.web");
            XmlNode webNode = nodeList.Item(0);
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            // A prefix is bound to system.web's own namespace URI, which may be empty. Unprefixed
            // XPath names would not match elements in a default namespace, so this works for both
            // kinds of file.
            nsmgr.AddNamespace("systemWeb", webNode.NamespaceURI);
            // The "//" axis searches the whole document, so an httpHandlers element anywhere, for
            // example under a location element, counts as present.
            XmlNode httpHandlersNode = doc.SelectSingleNode("//systemWeb:httpHandlers", nsmgr);
            if (httpHandlersNode == null)//不存在该节点时创建
            {
                needUpdate = true;
                // The new element is created in the same namespace as system.web so it fits the
                // existing document.
                httpHandlersNode = doc.CreateElement("httpHandlers", webNode.NamespaceURI);
                webNode.AppendChild(httpHandlersNode);
            }

            //查找httpHandlers中是否存在"add path='ImageHandler.ashx'"
            XmlNode addNode = httpHandlersNode.SelectSingleNode("systemWeb:add[@path='ImageHandler.ashx']", nsmgr);
            if (addNode == null)//不存在该节点时创建
            {
                needUpdate = true;
                addNode = doc.CreateElement("add", webNode.NamespaceURI);

                XmlAttribute verbAttr = doc.CreateAttribute("verb");
                verbAttr.Value = "*";
                addNode.Attributes.Append(verbAttr);

                XmlAttribute pathAttr = doc.CreateAttribute("path");
                pathAttr.Value = "ImageHandler.ashx";
                addNode.Attributes.Append(pathAttr);

                XmlAttribute typeAttr = doc.CreateAttribute("type");
                Type t = typeof(ImageHandler);
                // The assembly-qualified name includes version, culture and public key token, so
                // the handler entry points at this control assembly.
                typeAttr.Value = t.AssemblyQualifiedName;
                addNode.Attributes.Append(typeAttr);

                httpHandlersNode.AppendChild(addNode);
            }

            //查找httpHandlers中是否存在"add path = 'common.ashx'"
            addNode = httpHandlersNode.SelectSingleNode("systemWeb:add[@path='common.ashx']", nsmgr);
            if (addNode == null)//不存在该节点时创建
            {
                needUpdate = true;
                addNode = doc.CreateElement("add", webNode.NamespaceURI);

                XmlAttribute verbAttr = doc.CreateAttribute("verb");
                verbAttr.Value = "*";
                addNode.Attributes.Append(verbAttr);
                XmlAttribute pathAttr = doc.CreateAttribute("path");
                pathAttr.Value = "common.ashx";
                addNode.Attributes.Append(pathAttr);

                XmlAttribute typeAttr = doc.CreateAttribute("type");
                Type t = typeof(CommonHandler);
                typeAttr.Value = t.AssemblyQualifiedName;
                addNode.Attributes.Append(typeAttr);

                httpHandlersNode.AppendChild(addNode);
            }

            //查找httpHandlers中是否存在"add path = 'path.ashx'"
            addNode = httpHandlersNode.SelectSingleNode("systemWeb:add[@path='path.ashx']", nsmgr);
            if (addNode == null)//不存在该节点时创建
            {
                needUpdate = true;
                addNode = doc.CreateElement("add", webNode.NamespaceURI);

                XmlAttribute verbAttr = doc.CreateAttribute("verb");
                verbAttr.Value = "*";
                addNode.Attributes.Append(verbAttr);
                XmlAttribute pathAttr = doc.CreateAttribute("path");
                pathAttr.Value = "path.ashx";
                addNode.Attributes.Append(pathAttr);

                XmlAttribute typeAttr = doc.CreateAttribute("type");
                Type t = typeof(PathHandler);
                typeAttr.Value = t.AssemblyQualifiedName;
                addNode.Attributes.Append(typeAttr);

                httpHandlersNode.AppendChild(addNode);
            }

            //查找httpHandlers中是否存在"add path = 'map.ashx'"
            addNode = httpHandlersNode.SelectSingleNode("systemWeb:add[@path='map.ashx']", nsmgr);
            if (addNode == null)//不存在该节点时创建
            {
                needUpdate = true;
                addNode = doc.CreateElement("add", webNode.NamespaceURI);

                XmlAttribute verbAttr = doc.CreateAttribute("verb");
                verbAttr.Value = "*";
                addNode.Attributes.Append(verbAttr);

                XmlAttribute pathAttr = doc.CreateAttribute("path");
                pathAttr.Value = "map.ashx";
                addNode.Attributes.Append(pathAttr);

                XmlAttribute typeAttr = doc.CreateAttribute("type");
                Type t = typeof(MapHandler);
                typeAttr.Value = t.AssemblyQualifiedName;
                addNode.Attributes.Append(typeAttr);

                httpHandlersNode.AppendChild(addNode);
            }

            //查找httpHandlers中是否存在"add path = 'edit.ashx'"
            addNode = httpHandlersNode.SelectSingleNode("systemWeb:add[@path='edit.ashx']", nsmgr);
            if (addNode == null)//不存在该节点时创建
            {
                needUpdate = true;
                addNode = doc.CreateElement("add", webNode.NamespaceURI);

                XmlAttribute verbAttr = doc.CreateAttribute("verb");
                verbAttr.Value = "*";
                addNode.Attributes.Append(verbAttr);
                XmlAttribute pathAttr = doc.CreateAttribute("path");
                pathAttr.Value = "edit.ashx";
                addNode.Attributes.Append(pathAttr);

                XmlAttribute typeAttr = doc.CreateAttribute("type");
                Type t = typeof(EditHandler);
                typeAttr.Value = t.AssemblyQualifiedName;
                addNode.Attributes.Append(typeAttr);

                httpHandlersNode.AppendChild(addNode);
            }

            //查找httpHandlers中是否存在"add path = 'query.ashx'"
            addNode = httpHandlersNode.SelectSingleNode("systemWeb:add[@path='query.ashx']", nsmgr);
            if (addNode == null)//不存在该节点时创建
            {
                needUpdate = true;
                addNode = doc.CreateElement("add", webNode.NamespaceURI);

                XmlAttribute verbAttr = doc.CreateAttribute("verb");
                verbAttr.Value = "*";
                addNode.Attributes.Append(verbAttr);

                XmlAttribute pathAttr = doc.CreateAttribute("path");
                pathAttr.Value = "query.ashx";
                addNode.Attributes.Append(pathAttr);

                XmlAttribute typeAttr = doc.CreateAttribute("type");
                Type t = typeof(QueryHandler);
                typeAttr.Value = t.AssemblyQualifiedName;
                addNode.Attributes.Append(typeAttr);

                httpHandlersNode.AppendChild(addNode);
            }

            // system.webServer serves the integrated pipeline. When it is missing, it is added
            // under the first configuration element, which must exist.
            XmlNodeList webServerNodeList = doc.GetElementsByTagName("system.webServer");
            XmlNode webServerNode = null;
            if (webServerNodeList == null || webServerNodeList.Count <= 0)
            {
                webServerNode = doc.CreateElement("system.webServer");
                XmlNodeList configurationNodeList = doc.GetElementsByTagName("configuration");

                configurationNodeList[0].AppendChild(webServerNode);
            }
            else
            {
                webServerNode = webServerNodeList.Item(0);
            }

            XmlNamespaceManager nsmgr1 = new XmlNamespaceManager(doc.NameTable);
            // A second prefix is bound to system.webServer's namespace so the XPath queries below
            // match elements in that section.
            nsmgr1.AddNamespace("systemWebServer", webServerNode.NamespaceURI);

            // validateIntegratedModeConfiguration="false" keeps integrated mode from rejecting the
            // classic system.web handler entries registered above.
            XmlNode validationNode = doc.SelectSingleNode("//systemWebServer:validation", nsmgr1);
            if (validationNode == null)
            {
                needUpdate = true;
                validationNode = doc.CreateElement("validation", webServerNode.NamespaceURI);

                XmlAttribute verbAttr = doc.CreateAttribute("validateIntegratedModeConfiguration");
                verbAttr.Value = "false";
                validationNode.Attributes.Append(verbAttr);

                webServerNode.AppendChild(validationNode);
            }
            else
            {
                // This branch also sets needUpdate, even when the value is already "false".
                needUpdate = true;
                if (validationNode.Attributes["validateIntegratedModeConfiguration"] != null)
                {
                    validationNode.Attributes["validateIntegratedModeConfiguration"].Value = "false";
                }
                else
                {
                    XmlAttribute verbAttr = doc.CreateAttribute("validateIntegratedModeConfiguration");
                    verbAttr.Value = "false";
                    validationNode.Attributes.Append(verbAttr);
                }
            }

            // The handlers section under system.webServer holds the integrated-mode copies of the
            // six handlers.
            XmlNode handlersNode = doc.SelectSingleNode("//systemWebServer:handlers", nsmgr1);
            if (handlersNode == null)//不存在该节点时创建
            {
                needUpdate = true;
                handlersNode = doc.CreateElement("handlers", webServerNode.NamespaceURI);
                webServerNode.AppendChild(handlersNode);
            }

            //查找handlers中是否存在"add path='ImageHandler.ashx'"
            XmlNode addNodeWebServer = handlersNode.SelectSingleNode("systemWebServer:add[@path='ImageHandler.ashx']", nsmgr1);
            // Integrated-mode entries also carry a name attribute, which must be unique within
            // handlers, and preCondition="integratedMode", so they apply only to that pipeline.
            if (addNodeWebServer == null)//不存在该节点时创建
            {
                needUpdate = true;
                addNodeWebServer = doc.CreateElement("add", webServerNode.NamespaceURI);

                //节点属性
                XmlAttribute nameAttr = doc.CreateAttribute("name");
                nameAttr.Value = "ImageHandler";
                addNodeWebServer.Attributes.Append(nameAttr);

                XmlAttribute verbAttr = doc.CreateAttribute("verb");
                verbAttr.Value = "*";
                addNodeWebServer.Attributes.Append(verbAttr);

                XmlAttribute pathAttr = doc.CreateAttribute("path");
                pathAttr.Value = "ImageHandler.ashx";
                addNodeWebServer.Attributes.Append(pathAttr);

                XmlAttribute typeAttr = doc.CreateAttribute("type");
                Type t = typeof(ImageHandler);
                typeAttr.Value = t.AssemblyQualifiedName;
                addNodeWebServer.Attributes.Append(typeAttr);

                XmlAttribute preConditionAttr = doc.CreateAttribute("preCondition");
                preConditionAttr.Value = "integratedMode";
                addNodeWebServer.Attributes.Append(preConditionAttr);

                handlersNode.AppendChild(addNodeWebServer);
            }

            //查找handlers中是否存在"add path = 'common.ashx'"
            addNodeWebServer = handlersNode.SelectSingleNode("systemWebServer:add[@path='common.ashx']", nsmgr1);
            if (addNodeWebServer == null)//不存在该节点时创建
            {
                needUpdate = true;
                addNodeWebServer = doc.CreateElement("add", webServerNode.NamespaceURI);

                //节点属性
                XmlAttribute nameAttr = doc.CreateAttribute("name");
                nameAttr.Value = "common";
                addNodeWebServer.Attributes.Append(nameAttr);

                XmlAttribute verbAttr = doc.CreateAttribute("verb");
                verbAttr.Value = "*";
                addNodeWebServer.Attributes.Append(verbAttr);
                XmlAttribute pathAttr = doc.CreateAttribute("path");
                pathAttr.Value = "common.ashx";
                addNodeWebServer.Attributes.Append(pathAttr);

                XmlAttribute typeAttr = doc.CreateAttribute("type");
                Type t = typeof(CommonHandler);
                typeAttr.Value = t.AssemblyQualifiedName;
                addNodeWebServer.Attributes.Append(typeAttr);

                XmlAttribute preConditionAttr = doc.CreateAttribute("preCondition");
                preConditionAttr.Value = "integratedMode";
                addNodeWebServer.Attributes.Append(preConditionAttr);

                handlersNode.AppendChild(addNodeWebServer);
            }

            //查找handlers中是否存在"add path = 'path.ashx'"
            addNodeWebServer = handlersNode.SelectSingleNode("systemWebServer:add[@path='path.ashx']", nsmgr1);
            if (addNodeWebServer == null)//不存在该节点时创建
            {
                needUpdate = true;
                addNodeWebServer = doc.CreateElement("add", webServerNode.NamespaceURI);
                
                XmlAttribute nameAttr = doc.CreateAttribute("name");
                nameAttr.Value = "path";
                addNodeWebServer.Attributes.Append(nameAttr);
                
                XmlAttribute verbAttr = doc.CreateAttribute("verb");
                verbAttr.Value = "*";
                addNodeWebServer.Attributes.Append(verbAttr);
                XmlAttribute pathAttr = doc.CreateAttribute("path");
                pathAttr.Value = "path.ashx";
                addNodeWebServer.Attributes.Append(pathAttr);

                XmlAttribute typeAttr = doc.CreateAttribute("type");
                Type t = typeof(PathHandler);
                typeAttr.Value = t.AssemblyQualifiedName;
                addNodeWebServer.Attributes.Append(typeAttr);

                XmlAttribute preConditionAttr = doc.CreateAttribute("preCondition");
                preConditionAttr.Value = "integratedMode";
                addNodeWebServer.Attributes.Append(preConditionAttr);

                handlersNode.AppendChild(addNodeWebServer);
            }

            //查找handlers中是否存在"add path='map.ashx'"
            addNodeWebServer = handlersNode.SelectSingleNode("systemWebServer:add[@path='map.ashx']", nsmgr1);
            if (addNodeWebServer == null)//不存在该节点时创建
            {
                needUpdate = true;
                addNodeWebServer = doc.CreateElement("add", webServerNode.NamespaceURI);

                XmlAttribute nameAttr = doc.CreateAttribute("name");
                nameAttr.Value = "map";
                addNodeWebServer.Attributes.Append(nameAttr);
                
                XmlAttribute verbAttr = doc.CreateAttribute("verb");
                verbAttr.Value = "*";
                addNodeWebServer.Attributes.Append(verbAttr);
                
                XmlAttribute pathAttr = doc.CreateAttribute("path");
                pathAttr.Value = "map.ashx";
                addNodeWebServer.Attributes.Append(pathAttr);

                XmlAttribute typeAttr = doc.CreateAttribute("type");
                Type t = typeof(MapHandler);
                typeAttr.Value = t.AssemblyQualifiedName;
                addNodeWebServer.Attributes.Append(typeAttr);

                XmlAttribute preConditionAttr = doc.CreateAttribute("preCondition");
                preConditionAttr.Value = "integratedMode";
                addNodeWebServer.Attributes.Append(preConditionAttr);

                handlersNode.AppendChild(addNodeWebServer);
            }

            //查找handlers中是否存在"add path = 'edit.ashx'"
            addNodeWebServer = handlersNode.SelectSingleNode("systemWebServer:add[@path='edit.ashx']", nsmgr1);
            if (addNodeWebServer == null)//不存在该节点时创建
            {
                needUpdate = true;
                addNodeWebServer = doc.CreateElement("add", webServerNode.NamespaceURI);

                //节点属性
                XmlAttribute nameAttr = doc.CreateAttribute("name");
                nameAttr.Value = "edit";
                addNodeWebServer.Attributes.Append(nameAttr);

                XmlAttribute verbAttr = doc.CreateAttribute("verb");
                verbAttr.Value = "*";
                addNodeWebServer.Attributes.Append(verbAttr);
                XmlAttribute pathAttr = doc.CreateAttribute("path");
                pathAttr.Value = "edit.ashx";
                addNodeWebServer.Attributes.Append(pathAttr);
                
                XmlAttribute typeAttr = doc.CreateAttribute("type");
                Type t = typeof(EditHandler);
                typeAttr.Value = t.AssemblyQualifiedName;
                addNodeWebServer.Attributes.Append(typeAttr);

                XmlAttribute preConditionAttr = doc.CreateAttribute("preCondition");
                preConditionAttr.Value = "integratedMode";
                addNodeWebServer.Attributes.Append(preConditionAttr);

                handlersNode.AppendChild(addNodeWebServer);
            }

            //查找handlers中是否存在"add path = 'query.ashx'"
            addNodeWebServer = handlersNode.SelectSingleNode("systemWebServer:add[@path='query.ashx']", nsmgr1);
            if (addNodeWebServer == null)//不存在该节点时创建
            {
                needUpdate = true;
                addNodeWebServer = doc.CreateElement("add", webServerNode.NamespaceURI);

                //节点属性
                XmlAttribute nameAttr = doc.CreateAttribute("name");
                nameAttr.Value = "query";
                addNodeWebServer.Attributes.Append(nameAttr);

                XmlAttribute verbAttr = doc.CreateAttribute("verb");
                verbAttr.Value = "*";
                addNodeWebServer.Attributes.Append(verbAttr);

                XmlAttribute pathAttr = doc.CreateAttribute("path");
                pathAttr.Value = "query.ashx";
                addNodeWebServer.Attributes.Append(pathAttr);

                XmlAttribute typeAttr = doc.CreateAttribute("type");
                Type t = typeof(QueryHandler);
                typeAttr.Value = t.AssemblyQualifiedName;
                addNodeWebServer.Attributes.Append(typeAttr);

                XmlAttribute preConditionAttr = doc.CreateAttribute("preCondition");
                preConditionAttr.Value = "integratedMode";
                addNodeWebServer.Attributes.Append(preConditionAttr);

                handlersNode.AppendChild(addNodeWebServer);
            }

            // Both validation branches set needUpdate, so by this point it is always true and the
            // file is saved whenever execution reaches here.
            if (needUpdate)
            {
                // Saving rewrites the whole file from the DOM, so whitespace that was not
                // preserved on load can change.
                doc.Save(configFilePath);
            }

            // True covers the cases where nothing was added, as well as where the file was saved.
            return true;
        }

        /// <summary>
        /// 获得目前web项目根目录的物理地址
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        internal static string GetWebAppRootPhysicalPath(IComponent control)
        {
            //获得web项目根项的路径
            IWebApplication iWebApp = (IWebApplication)control.Site.GetService(typeof(IWebApplication));

            if (iWebApp == null)
            {
                return String.Empty;
            }

            IProjectItem iProjectItem = iWebApp.RootProjectItem;
            if (iProjectItem == null)
            {
                return String.Empty;
            }

            string webConfigFilePath = iProjectItem.PhysicalPath;

            return webConfigFilePath;
        }

        /// <summary>
        /// 获得web项目的物理地址
        /// </summary>
        /// <param name="control"></param>
        /// <param name="appRelativeUrl"></param>
        /// <returns></returns>
        internal static string GetWebAppItemPhysicalPath(IComponent control, string appRelativeUrl)
        {
            //获得指定项目项的路径
            IWebApplication iWebApp = (IWebApplication)control.Site.GetService(typeof(IWebApplication));

            if (iWebApp == null)
            {
                return String.Empty;
            }

            // The callers pass the designer's DocumentUrl, so the result is the physical file path
            // of the page being designed; the callers take its directory.
            IProjectItem iProjectItem = iWebApp.GetProjectItemFromUrl(appRelativeUrl);
            if (iProjectItem == null)
            {
                // An empty string, not null, signals that no project item matches; the callers
                // check for both.
                return String.Empty;
            }

            string webConfigFilePath = iProjectItem.PhysicalPath;

            return webConfigFilePath;
        }

        /// <summary>
        /// 获得当前项目的属性值
        /// </summary>
        /// <param name="control"></param>
        /// <param name="itemName"></param>
        /// <returns></returns>
        internal static string GetCurrentWebProjectItemValue(IComponent control, string itemName)
        {
            //Web项目应用程序相对路径， 如"\\Index.aspx"
            string webFormUrl = GetWebFormUrl(control);

            //获得解决方案DTE对象
            Type dteType = System.Type.GetType("EnvDTE._DTE, EnvDTE");
            object targetObj = control.Site.GetService(dteType);
            if (targetObj == null)
                return null;

            //Solution 属性
            PropertyInfo info = dteType.GetProperty("Solution");
            object solutionObj = info.GetValue(targetObj, null);
            if (solutionObj == null)
                return null;

            Type solutionType = System.Type.GetType("EnvDTE._Solution, EnvDTE");
            info = solutionType.GetProperty("Count");
            // Solution.Count is the number of projects, and an empty solution returns null.
            int count = (int)info.GetValue(solutionObj, null);

            if (count <= 0)
                return null;

            //EnvDTE.Projects 所有项目集合
            info = solutionType.GetProperty("Projects");
            object collectionObj = info.GetValue(solutionObj, null);

            Type pToolType = System.Type.GetType("EnvDTE.Projects, EnvDTE");
            info = pToolType.GetProperty("Count");
            int pCount = (int)info.GetValue(collectionObj, null);

            MethodInfo midertoProj = pToolType.GetMethod("Item");

            object objProject = null;
            ArrayList plist = new ArrayList();

            // EnvDTE collections are 1-based, which is why Item is called with i + 1.
            for (int i = 0; i < pCount; i++)
            {
                objProject = midertoProj.Invoke(collectionObj, new object[] { i + 1 });  //Projects.Item(1);
                // Flattens each top-level project and its nested sub-projects into plist,
                // depth-first.
                ReverseProjectsNew(objProject,plist);
            }

            string innerValue = string.Empty;  //结果

            Type projectType = System.Type.GetType("EnvDTE.Project, EnvDTE");

            info = projectType.GetProperty("Properties");
            Type pTranType = System.Type.GetType("EnvDTE.Properties, EnvDTE");
            midertoProj = pTranType.GetMethod("Item");

            
            Type ptTranType = System.Type.GetType("EnvDTE.Property, EnvDTE");
            PropertyInfo prop = ptTranType.GetProperty("Value");
            for (int i = 0; i < plist.Count; i++)
            {
                object prt = plist[i];
                object prtQurey = info.GetValue(prt, null);
                object row;
                if (prtQurey != null)
                {
                        try
                        {
                            // The project's own URL is read from the "openedurl" property, with
                            // "url" as a fallback. Item throws for a name the project does not
                            // define, and projects with neither property are skipped.
                            row = midertoProj.Invoke(prtQurey, new object[] { "openedurl" });
                        }
                        catch (Exception)
                        {
                            try
                            {
                                row = midertoProj.Invoke(prtQurey, new object[] { "url" });
                            }
                            catch (Exception)
                            {
                                continue;
                            }
                        }

                        if (row != null)
                        {
                            //找到了路径
                            string projectUrl = (string)prop.GetValue(row, null);
                            // Backslashes become forward slashes. The project whose URL occurs
                            // anywhere in the form's URL is taken as the page's project, for
                            // example "/Demo/" inside ".../Demo/Default.aspx".
                            projectUrl = projectUrl.Replace("\\", "/");
                            if (webFormUrl.IndexOf(projectUrl) >= 0)  //产品文件路径
                            {
                                // Only this cast uses the compile-time EnvDTE type; the rest of
                                // the method uses reflection.
                                EnvDTE.Properties properties = (EnvDTE.Properties) prtQurey;

                                // Property indices 1 through Count-1 are examined.
                                for (int j = 1; j < properties.Count; j++)
                                {
                                    // Names are lowercased with the invariant culture and matched
                                    // by substring, so itemName must be lowercase. For example,
                                    // "path" matches both "fullpath" and "localpath".
                                    string pName = properties.Item(j).Name.ToString().ToLower(CultureInfo.InvariantCulture);

                                    if (pName.Contains(itemName))
                                    {
                                        string value = properties.Item(j).Value != null ? properties.Item(j).Value.ToString() : string.Empty;
                                        // Empty values are skipped, and a later non-empty match
                                        // overwrites an earlier one, across properties and across
                                        // every matching project.
                                        if (value != string.Empty)
                                        {
                                            innerValue = value;
                                        }
                                    }
                                }
                            }
                        }
                }
            }

            // An empty string means no project or property matched; null comes only from the early
            // exits.
            return innerValue;
        }

        /// <summary>
        /// Adds the project, then recurses into each of its items' SubProject, so nested projects
        /// such as those in solution folders are listed depth-first after their parent.
        /// </summary>
        private static void ReverseProjectsNew(object objProject,ArrayList list)
        {
            if (objProject == null)
            {
                // Ordinary project items have no SubProject, which gives null here and ends that
                // branch of the recursion.
                return;
            }

            list.Add(objProject);
            Type projectType = System.Type.GetType("EnvDTE.Project, EnvDTE");

            PropertyInfo info = projectType.GetProperty("ProjectItems");
            object pToolColObj = info.GetValue(objProject, null);

            Type ptTranType = System.Type.GetType("EnvDTE.ProjectItems, EnvDTE");
            info = ptTranType.GetProperty("Count");
            int ptTran = (int)info.GetValue(pToolColObj, null);

            MethodInfo midertoProj = ptTranType.GetMethod("Item");

            Type pptTranType = System.Type.GetType("EnvDTE.ProjectItem, EnvDTE");

            for (int j = 0; j < ptTran; j++)
            {
                // ProjectItems.Item is 1-based, which is why the index is j + 1.
                object row = midertoProj.Invoke(pToolColObj, new object[] { j + 1 });
                info = pptTranType.GetProperty("SubProject");
                object pt = info.GetValue(row, null);

                ReverseProjectsNew(pt,list);
            }
        }

        internal static string GetWebFormUrl(IComponent control)
        {
            // A null control, or a missing IWebFormsDocumentService, makes the method return null.
            // A non-null control must still be sited, because its Site serves as the provider.
            if(control == null)
            {
                return null;
            }

            IServiceProvider sp = control.Site;

            IWebFormsDocumentService iWebFormsDocService = sp.GetService(typeof(IWebFormsDocumentService)) as IWebFormsDocumentService;
            if (iWebFormsDocService == null)
            {
                return null;
            }

            // DocumentUrl is the URL of the form open in the designer;
            // GetCurrentWebProjectItemValue matches project URLs against it.
            string webFormUrl = iWebFormsDocService.DocumentUrl;

            return webFormUrl;
        }

        #endregion
    }
}
