/*
 * Exposes localized strings from the embedded resource table SuperMap.IS.WebControls.Resources as
 * static read-only properties of the internal Resources class. The first read of any string
 * property goes through ResourceManager, which builds one System.Resources.ResourceManager bound
 * to this assembly and keeps it in a static field that every later read reuses. Each property
 * passes its own fixed key, together with the shared resourceCulture, to GetString. Setting
 * Culture therefore redirects all lookups at once, while leaving it null lets each calling
 * thread's CurrentUICulture decide. No string is cached per property, so every read repeats the
 * lookup.
 */
namespace SuperMap.IS.WebControls
{

    using System.Diagnostics;


    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), DebuggerNonUserCode, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {

        /// <summary>
        /// Starts out null and is filled on the first ResourceManager read; from then on it is kept
        /// for the life of the process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Passed to every GetString call below; while it is null, each lookup uses the calling
        /// thread's CurrentUICulture at the moment of the call.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // There is no lock here, so concurrent first reads can each construct a manager;
                // the last assignment is the one that stays in the field.
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    // The base name has to match the embedded resources' manifest name, and
                    // typeof(Resources).Assembly ties lookups to this assembly and its satellite
                    // assemblies; if the name does not match, the first GetString call throws
                    // MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SuperMap.IS.WebControls.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                // Later reads skip construction and return the same instance, which also caches
                // the resource sets it has already loaded.
                return resourceMan;
            }
        }

        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                // A null value here means that no culture has been pinned.
                return resourceCulture;
            }
            set
            {
                // The field is static, so an assignment changes the lookups made by every thread
                // and every property from the next read on; assigning null restores per-thread
                // culture.
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   查找类似 指定其实例的地图服务控件的ID。 的本地化字符串。
        /// </summary>
        internal static string BaseControl_Des_MapControlID
        {
            get
            {
                // The literal key, not the property name, selects the entry and is matched
                // case-sensitively; renaming the property leaves the lookup unchanged, but editing
                // the literal needs a resource entry with the same name.
                return ResourceManager.GetString("BaseControl_Des_MapControlID", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 MapControlID是非法ID,必须指定一个存在于Page对象中的地图服务控件的ID, 实例化BaseControl类 的本地化字符串。
        /// </summary>
        internal static string BaseControl_Des_MapIDError
        {
            get
            {
                // For example, with resourceCulture null and a thread whose UI culture is fr-FR,
                // the lookup tries fr-FR, then fr, then the neutral table, and takes the first one
                // that holds this key.
                return ResourceManager.GetString("BaseControl_Des_MapIDError", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 创建控件失败 的本地化字符串。
        /// </summary>
        internal static string BaseControlDesigner_Des_designerError
        {
            get
            {
                // If no table in the culture chain holds this key, GetString returns null rather
                // than throwing, so callers receive null text.
                return ResourceManager.GetString("BaseControlDesigner_Des_designerError", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 设置或获取工具激活时的图像 URL 的本地化字符串。
        /// </summary>
        internal static string BaseToolControl_Des_ActiveImageUrl
        {
            get
            {
                // If the neutral resource table itself cannot be found in the assembly, this call
                // throws MissingManifestResourceException instead of returning null.
                return ResourceManager.GetString("BaseToolControl_Des_ActiveImageUrl", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 设置或获取工具激活时在客户端显示的鼠标图标路径 的本地化字符串。
        /// </summary>
        internal static string BaseToolControl_Des_CursorUrl
        {
            get
            {
                // If the entry under this key holds a non-string object, GetString throws
                // InvalidOperationException.
                return ResourceManager.GetString("BaseToolControl_Des_CursorUrl", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置处于未激活状态下的工具图标的 URL 的本地化字符串。
        /// </summary>
        internal static string BaseToolControl_Des_InactiveImageUrl
        {
            get
            {
                // This key is separate from the active-image entry above; each is looked up on its
                // own, so a culture can localize one while the other falls back to neutral text.
                return ResourceManager.GetString("BaseToolControl_Des_InactiveImageUrl", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个 MapControl 的控件的ID 的本地化字符串。
        /// </summary>
        internal static string BaseToolControl_Des_MapControlID
        {
            get
            {
                // This key is distinct from BaseControl_Des_MapControlID and from the other
                // MapControlID keys further down, so the description for each control kind is
                // stored and changed independently.
                return ResourceManager.GetString("BaseToolControl_Des_MapControlID", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 BusyFlag控件的图片高度 的本地化字符串。
        /// </summary>
        internal static string BusyFlag_Des_ImageHeight
        {
            get
            {
                // Only the descriptive text is returned; no height value is read or checked here.
                return ResourceManager.GetString("BusyFlag_Des_ImageHeight", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 BusyFlag控件的图片的位置(使用绝对路径或者相对路径). 请保证在Page里BusyFlag控件之前已注册有使用前缀cc1进行注册. 否则BusyFlag控件将无法使用此图片进行渲染. 的本地化字符串。
        /// </summary>
        internal static string BusyFlag_Des_ImageUrl
        {
            get
            {
                // Resource sets that the shared manager has already loaded are reused, so repeated
                // reads of this property do not reload the resource data.
                return ResourceManager.GetString("BusyFlag_Des_ImageUrl", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 BusyFlag控件的图片的宽度 的本地化字符串。
        /// </summary>
        internal static string BusyFlag_Des_ImageWidth
        {
            get
            {
                // Whichever property is read first in the process triggers creation of the shared
                // manager; this one is no different.
                return ResourceManager.GetString("BusyFlag_Des_ImageWidth", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 动作 的本地化字符串。
        /// </summary>
        internal static string Category_Action
        {
            get
            {
                // This key carries a Category_ prefix rather than a control prefix, but the value
                // is fetched the same way, with the shared culture.
                return ResourceManager.GetString("Category_Action", resourceCulture);
            }
        }

        /// <summary>
        ///   查找 cur 或 ani 等格式的鼠标图片，或者任意格式的网络图片的本地化字符串。
        /// 鼠标图片类型包括cur，ani 或 其余图片类型 的本地化字符串。
        /// </summary>
        internal static string CursorUrlEditor_Des_Caption
        {
            get
            {
                // This caption pairs with CursorUrlEditor_Des_Filter below; the two keys are read
                // independently, so their texts can come from different tables in the culture
                // chain.
                return ResourceManager.GetString("CursorUrlEditor_Des_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 Cursor file (*.cur;*.ani)|*.cur;*.ani|All files (*.*)|*.* 的本地化字符串。
        /// 鼠标图片类型：
        ///cur，
        ///ani， 
        ///网络图片：
        ///jpg，
        ///png，
        ///gif，
        ///bmp 的本地化字符串。
        /// </summary>
        internal static string CursorUrlEditor_Des_Filter
        {
            get
            {
                // The summary shows description|pattern pairs such as "Cursor file
                // (*.cur;*.ani)|*.cur;*.ani", the layout that a file dialog's Filter property
                // takes. If the stored value is assigned to such a Filter, the segments must
                // alternate label and ;-separated patterns, or the assignment throws
                // ArgumentException; this getter itself checks nothing.
                return ResourceManager.GetString("CursorUrlEditor_Des_Filter", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 CustomDivCollection初始化元素时出错, 请重新初始化它。 的本地化字符串。
        /// </summary>
        internal static string CustomDivCollection_Des_error
        {
            get
            {
                // The text is fetched on demand, so a Culture change made just before the read
                // shows up in the result.
                return ResourceManager.GetString("CustomDivCollection_Des_error", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 呈现网页控件, “{0}”; {1} 的本地化字符串。
        /// </summary>
        internal static string DesignerUtility_Des_controlnull
        {
            get
            {
                // The summary shows {0} and {1}. If the stored text keeps them, string.Format over
                // it needs at least two arguments, and fewer throw FormatException.
                // OverviewControl_Des_error has the same summary but is a separate key.
                return ResourceManager.GetString("DesignerUtility_Des_controlnull", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 未能上载网页控件;
        /// 路径为空或客户端不支持写入文件 的本地化字符串。
        /// </summary>
        internal static string DesignerUtility_Des_GetPathError
        {
            get
            {
                // The summary spans two lines; any line break in the stored value is returned as
                // part of the string.
                return ResourceManager.GetString("DesignerUtility_Des_GetPathError", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 无法确定该应用程序的路径。 的本地化字符串。
        /// </summary>
        internal static string DesignerUtility_Des_PathError
        {
            get
            {
                // All DesignerUtility_ keys live in the same single resource table as the others;
                // there is no separate manager per control class.
                return ResourceManager.GetString("DesignerUtility_Des_PathError", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 无法在磁盘上保存 js 脚本文件。 的本地化字符串。
        /// </summary>
        internal static string DesignerUtility_Des_ScriptFileError
        {
            get
            {
                // The key is resolved against resourceCulture as it is at the moment of this read,
                // not as it was when the manager was created.
                return ResourceManager.GetString("DesignerUtility_Des_ScriptFileError", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 无法创建将要存在的脚本文件的子目录。 的本地化字符串。
        /// </summary>
        internal static string DesignerUtility_Des_subDirError
        {
            get
            {
                // The lookup is by exact key, so this literal and
                // DesignerUtility_Des_ScriptFileError must each match their own entries letter for
                // letter, including case.
                return ResourceManager.GetString("DesignerUtility_Des_subDirError", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 程序意外终止(使用 WebFormsDocumentService.GetService() 检索可能的服务失败)：{0}，{1}，{2}，堆栈跟踪： {3}。 的本地化字符串。
        /// </summary>
        internal static string DesignerUtility_Des_webFormsDocSrv
        {
            get
            {
                // The summary shows four placeholders, {0} to {3}. If the stored text keeps them,
                // string.Format over it needs four arguments, and passing only three throws
                // FormatException when it reaches {3}.
                return ResourceManager.GetString("DesignerUtility_Des_webFormsDocSrv", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值，用户根据此值判断ImagehHandler是否可用。 的本地化字符串。
        /// </summary>
        internal static string ImageHandler_Enabled
        {
            get
            {
                // The ImageHandler keys leave out the _Des_ segment used by most other keys; the
                // literal is used exactly as written.
                return ResourceManager.GetString("ImageHandler_Enabled", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获得或设置图片格式。 的本地化字符串。
        /// </summary>
        internal static string ImageHandler_ImageFormat
        {
            get
            {
                // Only a description is returned; no image format is parsed or checked here.
                return ResourceManager.GetString("ImageHandler_ImageFormat", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置保存缓存图片的虚拟路径。 的本地化字符串。
        /// </summary>
        internal static string ImageHandler_Path
        {
            get
            {
                // ImageHandler_Path, ImageHandler_PhysicalPath and ImageHandler_WebPath are three
                // separate entries, each fetched on its own.
                return ResourceManager.GetString("ImageHandler_Path", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取保存缓存图片的物理路径。 的本地化字符串。
        /// </summary>
        internal static string ImageHandler_PhysicalPath
        {
            get
            {
                return ResourceManager.GetString("ImageHandler_PhysicalPath", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值，用户根据此值判断ImagehHandler是否清理以前缓存的图片数据。 的本地化字符串。
        /// </summary>
        internal static string ImageHandler_RemoveCachedData
        {
            get
            {
                // A null result here means that no table in the chain defines this key, not that
                // the description is empty.
                return ResourceManager.GetString("ImageHandler_RemoveCachedData", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值，用户根据此值判断ImageHandler是否将缓存图片保存到本地。 的本地化字符串。
        /// </summary>
        internal static string ImageHandler_SaveToLocal
        {
            get
            {
                // The value comes from the same cached manager as every other property, so no new
                // ResourceManager is created per read.
                return ResourceManager.GetString("ImageHandler_SaveToLocal", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置保存缓存图片的 Web 路径。 的本地化字符串。
        /// </summary>
        internal static string ImageHandler_WebPath
        {
            get
            {
                // This key is independent of ImageHandler_PhysicalPath; changing one entry leaves
                // the other's text as it is.
                return ResourceManager.GetString("ImageHandler_WebPath", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置按钮CSS类样式 的本地化字符串。
        /// </summary>
        internal static string LayerControl_Des_ButtonCssClass
        {
            get
            {
                // Only descriptive text is returned; no CSS class value is produced or validated
                // here.
                return ResourceManager.GetString("LayerControl_Des_ButtonCssClass", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置复选框的CSS类样式 的本地化字符串。
        /// </summary>
        internal static string LayerControl_Des_CheckBoxCssClass
        {
            get
            {
                return ResourceManager.GetString("LayerControl_Des_CheckBoxCssClass", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值，用于设置表头的背景色。 的本地化字符串。
        /// </summary>
        internal static string LayerControl_Des_HeaderBackColor
        {
            get
            {
                // The header back color, font and fore color keys are read separately with the
                // same culture; a culture that lacks one of them falls back to neutral text for
                // that key alone.
                return ResourceManager.GetString("LayerControl_Des_HeaderBackColor", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值，用于设置头部字体设置。 的本地化字符串。
        /// </summary>
        internal static string LayerControl_Des_HeaderFont
        {
            get
            {
                return ResourceManager.GetString("LayerControl_Des_HeaderFont", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值，用于设置表头的前景色。 的本地化字符串。
        /// </summary>
        internal static string LayerControl_Des_HeaderForeColor
        {
            get
            {
                // No Color object is produced; the result is only a string.
                return ResourceManager.GetString("LayerControl_Des_HeaderForeColor", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置表格中每行的背景颜色。 的本地化字符串。
        /// </summary>
        internal static string LayerControl_Des_ItemBackColor
        {
            get
            {
                return ResourceManager.GetString("LayerControl_Des_ItemBackColor", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值，用于设置表格内容的文本外观属性，包括字体设置。 的本地化字符串。
        /// </summary>
        internal static string LayerControl_Des_ItemFont
        {
            get
            {
                // The lookup uses resourceCulture, not the culture of any control; only Culture or
                // the thread's UI culture changes which text is returned.
                return ResourceManager.GetString("LayerControl_Des_ItemFont", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置表格中每行的颜色。 的本地化字符串。
        /// </summary>
        internal static string LayerControl_Des_ItemForeColor
        {
            get
            {
                return ResourceManager.GetString("LayerControl_Des_ItemForeColor", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值，用于头部中图层名文本，默认值为&quot;图层名&quot;。 的本地化字符串。
        /// </summary>
        internal static string LayerControl_Des_LayerNameText
        {
            // This getter follows the same pattern, calling GetString with the shared
            // resourceCulture; the entity encoding appears only in the XML summary.
            get
            {
                // The stored text includes quoted default values, encoded as &quot; in the XML
                // comment above.
                return ResourceManager.GetString("LayerControl_Des_LayerNameText", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置超出图层控件指定宽度的图层名是否截取。 的本地化字符串。
        /// </summary>
        internal static string LayerControl_Des_OverFlowEnabled
        {
            get
            {
                // If the current culture's table lacks this key but a parent table has it, the
                // parent's text is returned without error.
                return ResourceManager.GetString("LayerControl_Des_OverFlowEnabled", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置表头中可查属性列的文本， 默认值为&quot;可查&quot;。 的本地化字符串。
        /// </summary>
        internal static string LayerControl_Des_QueryableEnabled
        {
            get
            {
                // Reads a different key from LayerControl_Des_QueryableText below, although both
                // summaries concern the queryable column; each returns its own stored text.
                return ResourceManager.GetString("LayerControl_Des_QueryableEnabled", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置查询属性头列的文本。 的本地化字符串。
        /// </summary>
        internal static string LayerControl_Des_QueryableText
        {
            get
            {
                return ResourceManager.GetString("LayerControl_Des_QueryableText", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值，用于设置是否允许显示查询属性按钮。 的本地化字符串。
        /// </summary>
        internal static string LayerControl_Des_QuickSubmitEnabled
        {
            get
            {
                // Only a description is returned; whether any button is shown is not decided here.
                return ResourceManager.GetString("LayerControl_Des_QuickSubmitEnabled", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置重置按钮的文本。 的本地化字符串。
        /// </summary>
        internal static string LayerControl_Des_ResetButtonText
        {
            get
            {
                // Each button text key, reset and submit, is a separate entry, so localizing one
                // leaves the other unaffected.
                return ResourceManager.GetString("LayerControl_Des_ResetButtonText", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取头部中各个列之间的分隔符。 的本地化字符串。
        /// </summary>
        internal static string LayerControl_Des_Separator
        {
            get
            {
                // The stored string is returned as is, so any spacing inside the separator entry
                // is kept.
                return ResourceManager.GetString("LayerControl_Des_Separator", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值，用于确定查询属性提交按钮的文本。 的本地化字符串。
        /// </summary>
        internal static string LayerControl_Des_SubmitButtonText
        {
            get
            {
                return ResourceManager.GetString("LayerControl_Des_SubmitButtonText", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值，用于设置是否允许显示可见列。 的本地化字符串。
        /// </summary>
        internal static string LayerControl_Des_VisibleEnabled
        {
            get
            {
                // This key is independent of LayerControl_Des_VisibleText below; changing one
                // entry does not change the other.
                return ResourceManager.GetString("LayerControl_Des_VisibleEnabled", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置表头中可见属性列的文本。 的本地化字符串。
        /// </summary>
        internal static string LayerControl_Des_VisibleText
        {
            get
            {
                return ResourceManager.GetString("LayerControl_Des_VisibleText", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 Caption or ToolTipText must be in the same LayerItem Setting。 的本地化字符串。
        /// </summary>
        internal static string LayerItemCollection_Add_Execption
        {
            get
            {
                // The lookup uses the key exactly as spelled here; an entry spelled any other way
                // is not found, and null is returned.
                return ResourceManager.GetString("LayerItemCollection_Add_Execption", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值，用于判断ImagehHandler是否可用。 的本地化字符串。
        /// </summary>
        internal static string LegendControl_Des_ImageHandlerEnabled
        {
            get
            {
                // This key is distinct from MapControl_Des_ImageHandlerEnabled and
                // OverviewControl_Des_ImageHandlerEnable; each control's description is stored
                // separately.
                return ResourceManager.GetString("LegendControl_Des_ImageHandlerEnabled", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值用于指定地图坐标系单位。 的本地化字符串。
        /// </summary>
        internal static string LegendControl_Des_IsNeedTitle
        {
            get
            {
                return ResourceManager.GetString("LegendControl_Des_IsNeedTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值，用于指示图例显示在当前页面上。 的本地化字符串。
        /// </summary>
        internal static string LegendControl_Des_IsShowInCurrentPage
        {
            get
            {
                // The result depends only on the key and the culture; no page state is consulted.
                return ResourceManager.GetString("LegendControl_Des_IsShowInCurrentPage", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置的图层集。 的本地化字符串。
        /// </summary>
        internal static string LegendControl_Des_LayerNames
        {
            get
            {
                return ResourceManager.GetString("LegendControl_Des_LayerNames", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置图例图片的URL。 的本地化字符串。
        /// </summary>
        internal static string LegendControl_Des_LegendUrl
        {
            get
            {
                // Only text is returned; no URL is built or checked here.
                return ResourceManager.GetString("LegendControl_Des_LegendUrl", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个Image用于指定地图控件。 的本地化字符串。
        /// </summary>
        internal static string LegendControl_Des_MapControlID
        {
            get
            {
                // This is one more per-control MapControlID description, looked up under its own
                // key.
                return ResourceManager.GetString("LegendControl_Des_MapControlID", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 配置动作参数的XML。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_ActionParams
        {
            get
            {
                // Only the description of the XML setting is returned; no XML is read or parsed
                // here.
                return ResourceManager.GetString("MapControl_Des_ActionParams", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置地图服务管理器服务的IP地址。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_Addr
        {
            get
            {
                // Only a description string is returned; no address value is stored or validated
                // here.
                return ResourceManager.GetString("MapControl_Des_Addr", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 成功获取面积后触发的事件。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_AreaMeasured
        {
            get
            {
                // The measuring and measured keys for area, and those for distance below, are four
                // separate entries, each read on its own.
                return ResourceManager.GetString("MapControl_Des_AreaMeasured", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取面积之前触发的事件。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_AreaMeasuring
        {
            get
            {
                return ResourceManager.GetString("MapControl_Des_AreaMeasuring", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值用于指示地图是否正在载入或刷新。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_BusyFlag
        {
            get
            {
                return ResourceManager.GetString("MapControl_Des_BusyFlag", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置地图控件是否使用缓存图片。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_CachedMapSetting
        {
            get
            {
                // This key is separate from MapControl_Des_UseCachedMap further down; each returns
                // its own stored text.
                return ResourceManager.GetString("MapControl_Des_CachedMapSetting", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 查找最近设施前触发的事件。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_ClosestFacilityFinding
        {
            get
            {
                return ResourceManager.GetString("MapControl_Des_ClosestFacilityFinding", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 成功找到最近设施后触发的事件。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_ClosestFacilityFound
        {
            get
            {
                // The finding and found keys are separate entries; a culture can define one and
                // fall back to neutral text for the other.
                return ResourceManager.GetString("MapControl_Des_ClosestFacilityFound", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 成功获取距离后触发的事件。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_DistanceMeasured
        {
            get
            {
                return ResourceManager.GetString("MapControl_Des_DistanceMeasured", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取距离之前触发的事件。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_DistanceMeasuring
        {
            get
            {
                return ResourceManager.GetString("MapControl_Des_DistanceMeasuring", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取当前客户端的servlet轮询心跳的时间间隔,有效范围[5,60],单位秒 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_Frequency
        {
            get
            {
                // The range in the summary, [5,60], appears only in the stored description; this
                // getter enforces no range.
                return ResourceManager.GetString("MapControl_Des_Frequency", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取查询结果列表的最大记录数（为了保证不影响发布速度与视图，此属性只是用于结果列表条数不超过此限制，最大次数为8次）。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_HistoryLength
        {
            get
            {
                // The limit in the summary is descriptive text only; nothing here counts or limits
                // records.
                return ResourceManager.GetString("MapControl_Des_HistoryLength", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置ImageHandler实例。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_ImageHandler
        {
            get
            {
                return ResourceManager.GetString("MapControl_Des_ImageHandler", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值，此值用于判断ImageHandler是否启用。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_ImageHandlerEnabled
        {
            get
            {
                // This getter is independent of MapControl_Des_ImageHandler above, although both
                // relate to the same handler; each key is looked up on its own.
                return ResourceManager.GetString("MapControl_Des_ImageHandlerEnabled", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置地图服务返回的地图结果的图片格式。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_ImageReturnType
        {
            get
            {
                return ResourceManager.GetString("MapControl_Des_ImageReturnType", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 图层的查询属性改变后触发的事件。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_LayerQueryableChanged
        {
            get
            {
                // The queryable-changed and visible-changed keys below are separate entries, each
                // fetched on demand.
                return ResourceManager.GetString("MapControl_Des_LayerQueryableChanged", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 图层的可见性改变后触发的事件。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_LayerVisibleChanged
        {
            get
            {
                return ResourceManager.GetString("MapControl_Des_LayerVisibleChanged", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 第一次初始化地图时才会触发的事件。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_MapFirstInit
        {
            get
            {
                // The value is read afresh on every access; nothing records whether this text has
                // been read before.
                return ResourceManager.GetString("MapControl_Des_MapFirstInit", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取要发布或监视的地图名称 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_MapName
        {
            get
            {
                return ResourceManager.GetString("MapControl_Des_MapName", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取的地图名称是没有找到的。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_MapNameError
        {
            get
            {
                // The returned text is a message string only; no map name is checked here.
                return ResourceManager.GetString("MapControl_Des_MapNameError", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或指定发布地图的MAPSERVER. 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_MapServer
        {
            get
            {
                return ResourceManager.GetString("MapControl_Des_MapServer", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 切换地图名称后触发的事件。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_MapSwitched
        {
            get
            {
                // Like every getter here, this one returns null if no table in the culture chain
                // defines the key.
                return ResourceManager.GetString("MapControl_Des_MapSwitched", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置用户需要显示地图信息的地址 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_MapUrl
        {
            get
            {
                return ResourceManager.GetString("MapControl_Des_MapUrl", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取最大显示级别，此值为地图的分辨率和比例尺的比值。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_MaxScale
        {
            get
            {
                // MaxScale and MinScale are separate keys; neither getter computes or compares a
                // scale value.
                return ResourceManager.GetString("MapControl_Des_MaxScale", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取最小显示级别，此值为地图的分辨率和比例尺的比值。不设置时为显示原始地图。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_MinScale
        {
            get
            {
                return ResourceManager.GetString("MapControl_Des_MinScale", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 进行路径分析前触发的事件。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_PathFinding
        {
            get
            {
                // The PathFinding and PathFound keys are separate entries, each read with the
                // shared culture.
                return ResourceManager.GetString("MapControl_Des_PathFinding", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 成功找到路径分析结果后触发的事件。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_PathFound
        {
            get
            {
                return ResourceManager.GetString("MapControl_Des_PathFound", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值用于指定查询整数。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_PointTolerance
        {
            get
            {
                // Only a description is returned; no tolerance value is applied here.
                return ResourceManager.GetString("MapControl_Des_PointTolerance", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置地图服务管理器服务的端口地址。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_Port
        {
            get
            {
                // This is paired with MapControl_Des_Addr above, but the two are separate entries,
                // each resolved on its own.
                return ResourceManager.GetString("MapControl_Des_Port", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 完成地图查询后触发的事件。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_QueryCompleted
        {
            get
            {
                return ResourceManager.GetString("MapControl_Des_QueryCompleted", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 进行地图查询之前触发的事件。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_Querying
        {
            get
            {
                // The Querying and QueryCompleted keys are independent; each returns its own
                // stored string.
                return ResourceManager.GetString("MapControl_Des_Querying", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置是否启用快速漫游模式。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_QuickPan
        {
            get
            {
                return ResourceManager.GetString("MapControl_Des_QuickPan", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置是否在图片上显示快速漫游模式的使用介绍。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_QuickPan_Description
        {
            get
            {
                // The QuickPan keys share a prefix but are four separate entries, so each can be
                // localized independently.
                return ResourceManager.GetString("MapControl_Des_QuickPan_Description", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值指示快速漫游模式是否可用。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_QuickPan_Enabled
        {
            get
            {
                return ResourceManager.GetString("MapControl_Des_QuickPan_Enabled", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置在快速漫游模式中从原始范围的拖动范围。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_QuickPan_Range
        {
            get
            {
                // Only the description is returned; no range value is read or applied here.
                return ResourceManager.GetString("MapControl_Des_QuickPan_Range", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置地图控件是否表达缓存图片。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_UseCachedMap
        {
            get
            {
                return ResourceManager.GetString("MapControl_Des_UseCachedMap", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 释放地图可视范围后触发的事件。 的本地化字符串。
        /// </summary>
        internal static string MapControl_Des_ViewBoundsChanged
        {
            get
            {
                // This is resolved with the same shared culture as the event descriptions above.
                return ResourceManager.GetString("MapControl_Des_ViewBoundsChanged", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 ClearMap 的本地化字符串。
        /// </summary>
        internal static string MapControlDesigner_Verbs_ClearMap
        {
            get
            {
                // The three MapControlDesigner_Verbs_ keys are separate entries; each returns
                // whatever text its table stores at the time of the read.
                return ResourceManager.GetString("MapControlDesigner_Verbs_ClearMap", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 LoadMap 的本地化字符串。
        /// </summary>
        internal static string MapControlDesigner_Verbs_LoadMap
        {
            get
            {
                return ResourceManager.GetString("MapControlDesigner_Verbs_LoadMap", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 RefreshMap 的本地化字符串。
        /// </summary>
        internal static string MapControlDesigner_Verbs_RefreshMap
        {
            get
            {
                return ResourceManager.GetString("MapControlDesigner_Verbs_RefreshMap", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 put the relative path of image file here, image file should be put under [resource]/resource/images directory, default value is 手型标识图.tif 的本地化字符串。
        /// </summary>
        internal static string MapControlEditor_Des_Argument
        {
            get
            {
                // The summary mentions an image file name, but this getter only returns text and
                // touches no file.
                return ResourceManager.GetString("MapControlEditor_Des_Argument", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 试图创建无效的 System.Web.UI.WebControls.Label。 的本地化字符串。
        /// </summary>
        internal static string MapControlLicenseProvider_InvalidLicense
        {
            get
            {
                // Only a message string is returned; no license is checked here.
                return ResourceManager.GetString("MapControlLicenseProvider_InvalidLicense", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置打印图片地址 的本地化字符串。
        /// </summary>
        internal static string MapPrintControl_Des_Intro
        {
            get
            {
                return ResourceManager.GetString("MapPrintControl_Des_Intro", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 设置true表示只打印图片,设置false表示带地图工具打印。 的本地化字符串。
        /// </summary>
        internal static string MapPrintControl_Des_IsShowImageOnly
        {
            get
            {
                // Only the description is returned; the true/false choice it mentions is not read
                // here.
                return ResourceManager.GetString("MapPrintControl_Des_IsShowImageOnly", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个用于指定地图控件的ID。 的本地化字符串。
        /// </summary>
        internal static string MapPrintControl_Des_MapControlClientID
        {
            get
            {
                // This key differs from MapPrintControl_Des_MapControlID below and from
                // MapPrintControl_Des_MapctrlID, and each is matched case-sensitively as written.
                return ResourceManager.GetString("MapPrintControl_Des_MapControlClientID", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 指定地图控件的ID。 的本地化字符串。
        /// </summary>
        internal static string MapPrintControl_Des_MapControlID
        {
            get
            {
                return ResourceManager.GetString("MapPrintControl_Des_MapControlID", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值，用于指定地图打印页面的地址。 的本地化字符串。
        /// </summary>
        internal static string MapPrintControl_Des_MapControlPage
        {
            get
            {
                return ResourceManager.GetString("MapPrintControl_Des_MapControlPage", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 设置MapPrintControl控件要使用的MapControl控件的ID 的本地化字符串。
        /// </summary>
        internal static string MapPrintControl_Des_MapctrlID
        {
            get
            {
                // MapPrintControl_Des_MapctrlID and MapPrintControl_Des_MapControlID differ only
                // in spelling and case, and case-sensitive matching keeps them as distinct
                // entries.
                return ResourceManager.GetString("MapPrintControl_Des_MapctrlID", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置MapPrintControl控件要打开的图片地址 的本地化字符串。
        /// </summary>
        internal static string MapPrintControl_Des_MapCtrlPage
        {
            get
            {
                return ResourceManager.GetString("MapPrintControl_Des_MapCtrlPage", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 {0}服务器连接失败。 的本地化字符串。
        /// </summary>
        internal static string MapPrintControl_Des_serconnect
        {
            get
            {
                // The summary shows a single {0}; if the stored text keeps it, string.Format with
                // one argument fills it, and a call with no arguments throws FormatException.
                return ResourceManager.GetString("MapPrintControl_Des_serconnect", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置打印时的副标题 的本地化字符串。
        /// </summary>
        internal static string MapPrintControl_Des_Subtitle
        {
            get
            {
                return ResourceManager.GetString("MapPrintControl_Des_Subtitle", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 设置或获取打印时的标题。 的本地化字符串。
        /// </summary>
        internal static string MapPrintControl_Des_Title
        {
            get
            {
                // The Title and Subtitle keys are separate entries, each fetched independently.
                return ResourceManager.GetString("MapPrintControl_Des_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 比例尺 的本地化字符串。
        /// </summary>
        internal static string MapPrintControl_Text_Scale
        {
            get
            {
                // This key uses a _Text_ segment instead of _Des_, but it is looked up the same
                // way.
                return ResourceManager.GetString("MapPrintControl_Text_Scale", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 创建MapPrintControl控件时参数不能为null 的本地化字符串。
        /// </summary>
        internal static string MapPrintControlDesigner_Des_error
        {
            get
            {
                // Only the message text is returned; no argument is checked for null here.
                return ResourceManager.GetString("MapPrintControlDesigner_Des_error", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 MapControlPanel控件的MapServerID属性值vie无法找到合法的MapServer. 的本地化字符串。
        /// </summary>
        internal static string MapServerConverter_Des_invalidMapServer
        {
            get
            {
                // Only the message string is returned; this getter does not look up any MapServer.
                return ResourceManager.GetString("MapServerConverter_Des_invalidMapServer", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 指定其实例的OneClick工具控件的Id. 的本地化字符串。
        /// </summary>
        internal static string OneClickToolControl_Des_MapControlID
        {
            get
            {
                return ResourceManager.GetString("OneClickToolControl_Des_MapControlID", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 呈现网页控件, “{0}”; {1} 的本地化字符串。
        /// </summary>
        internal static string OverviewControl_Des_error
        {
            get
            {
                // The summary text matches DesignerUtility_Des_controlnull, but the lookup uses
                // its own key, so editing one entry leaves the other unchanged; the same
                // two-argument formatting rule applies if the placeholders are kept.
                return ResourceManager.GetString("OverviewControl_Des_error", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取ImageHandler是否可用。 的本地化字符串。
        /// </summary>
        internal static string OverviewControl_Des_ImageHandlerEnable
        {
            get
            {
                // The key ends in ImageHandlerEnable, without a trailing d, and must match its
                // entry exactly as written.
                return ResourceManager.GetString("OverviewControl_Des_ImageHandlerEnable", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置当前视图标识边框的颜色。 的本地化字符串。
        /// </summary>
        internal static string OverviewControl_Des_IndexBoxBorderColor
        {
            get
            {
                return ResourceManager.GetString("OverviewControl_Des_IndexBoxBorderColor", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置当前视图标识边框的样式。 的本地化字符串。
        /// </summary>
        internal static string OverviewControl_Des_IndexBoxBorderStyle
        {
            get
            {
                // The IndexBox keys for color, style and width are three separate entries, each
                // resolved with the shared culture.
                return ResourceManager.GetString("OverviewControl_Des_IndexBoxBorderStyle", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置当前视图标识边框的宽度。 的本地化字符串。
        /// </summary>
        internal static string OverviewControl_Des_IndexBoxBorderWidth
        {
            get
            {
                return ResourceManager.GetString("OverviewControl_Des_IndexBoxBorderWidth", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 释放地图当前视图标识边框后触发的事件。 的本地化字符串。
        /// </summary>
        internal static string OverviewControl_Des_IndexChanged
        {
            get
            {
                // The text is fetched on each access; changing Culture between two reads can
                // return two different strings.
                return ResourceManager.GetString("OverviewControl_Des_IndexChanged", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取当前视图标识边框的显示地图名称。 的本地化字符串。
        /// </summary>
        internal static string OverviewControl_Des_MapName
        {
            get
            {
                return ResourceManager.GetString("OverviewControl_Des_MapName", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值用于判断是否允许当前视图超出概览控件范围。 的本地化字符串。
        /// </summary>
        internal static string OverviewControl_Des_OutBounds
        {
            get
            {
                // Only descriptive text is returned; no bounds are checked here.
                return ResourceManager.GetString("OverviewControl_Des_OutBounds", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 组件属性MapCtrlID值无法找到合法的MapControl对象. 的本地化字符串。
        /// </summary>
        internal static string PrintToolControl_Des_invalidMapCtrlID
        {
            get
            {
                return ResourceManager.GetString("PrintToolControl_Des_invalidMapCtrlID", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 组件属性printToPage值无法找到合法的ID 的本地化字符串。
        /// </summary>
        internal static string PrintToolControl_Des_invalidPrintToPage
        {
            get
            {
                // This key is separate from PrintToolControl_Des_invalidMapCtrlID above; each
                // message is stored on its own.
                return ResourceManager.GetString("PrintToolControl_Des_invalidPrintToPage", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置一个值用于指定地图控件。 的本地化字符串。
        /// </summary>
        internal static string PrintToolControl_Des_MapControlID
        {
            get
            {
                return ResourceManager.GetString("PrintToolControl_Des_MapControlID", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置用于显示地图打印页面的链接。 的本地化字符串。
        /// </summary>
        internal static string PrintToolControl_Des_PrintToPage
        {
            get
            {
                // Only a description is returned; no link is built here.
                return ResourceManager.GetString("PrintToolControl_Des_PrintToPage", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 设置PrintToolControl控件要使用的MapControl控件的Id. 的本地化字符串。
        /// </summary>
        internal static string PrintToolControl_Des_setMapCtrlID
        {
            get
            {
                return ResourceManager.GetString("PrintToolControl_Des_setMapCtrlID", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 获取或设置快速漫游模式不启用时的替代地图服务地址 的本地化字符串。
        /// </summary>
        internal static string QuickPanConverter_Des_Argument
        {
            get
            {
                // The key carries a Converter prefix but is looked up like any other, with the
                // shared culture.
                return ResourceManager.GetString("QuickPanConverter_Des_Argument", resourceCulture);
            }
        }

        /// <summary>
        ///   查找类似 指定其实例的ToolBar控件的Id. 的本地化字符串。
        /// </summary>
        internal static string ToolbarControl_Des_MapControlID
        {
            get
            {
                // This is the last of the per-control MapControlID description keys; like the
                // rest, it returns null when no table in the culture chain defines it.
                return ResourceManager.GetString("ToolbarControl_Des_MapControlID", resourceCulture);
            }
        }
    }
}
