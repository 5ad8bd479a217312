/*
 * Drives a map theme template command. The three-argument constructor attaches a template gallery
 * to the caller's drop-down button and listens to it through weak event handlers. Clicking a
 * gallery item turns its text into an XML file path under the theme type's template folder. That
 * template is then applied to the first active layer of the active map, either by loading it into
 * that layer's existing theme of the same type or by building a new theme layer from it, and its
 * field expressions are checked against the layer's vector data. The sub button opens a template
 * manager dialog, Enable reports whether a suitable layer is active, and Check mirrors the
 * gallery's visibility.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using System.Drawing;

namespace SuperMap.Desktop
{
    internal class _CtrlActionThemeTemplate : CtrlAction
    {
        /// <summary>
        /// Theme type this command serves; it picks the template folder, the gallery title, the
        /// function ID and which kind of layer counts as suitable.
        /// </summary>
        private ThemeType m_themeType;
        /// <summary>
        /// Template folder for m_themeType; only the three-argument constructor sets it, and while
        /// it is empty the sub button opens nothing.
        /// </summary>
        private string m_strFilePathRoot = String.Empty;
        /// <summary>
        /// Gallery title stored by GetSuitableTitle and reused as the template manager's caption.
        /// </summary>
        private string m_strTitle = String.Empty;
        private IThemeTemplateGallery m_themeTemplateGallery = null;
        /// <summary>
        /// These fields keep the handler delegates referenced for the action's lifetime, separate
        /// from the wrapper objects subscribed to the gallery events.
        /// </summary>
        private EventHandler<ItemClickedEventArgs> WeakTEventDelegate;
        private EventHandler WeakEventDelegate;
        // <summary>
        // 构造函数 
        // </summary>
        public _CtrlActionThemeTemplate(SuperMap.Mapping.ThemeType themeType)
        {
            // This constructor builds no gallery and subscribes to nothing, so
            // m_themeTemplateGallery stays null and Check returns Unchecked.
            this.m_themeType = themeType; 
        }
        // <summary>
        // 构造函数 
        // </summary>
        public _CtrlActionThemeTemplate(SuperMap.Mapping.ThemeType themeType, IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
             this.m_themeType = themeType;
            // The folder must be known before RegisterEvents runs, because RegisterEvents hands it
            // to the gallery factory.
            this.m_strFilePathRoot = _ThemeToolkit.GetTemplateFilePathRoot(themeType);
            RegisterEvents();
        }

        private void RegisterEvents()
        {
            try
            {
                // The caller is treated as a drop-down button, and the gallery is created on it.
                IButtonDropDown buttonDropDown = base.Caller as IButtonDropDown;
                string title = GetSuitableTitle();
                m_themeTemplateGallery = ThemeTemplateGalleryManager.CreateThemeTemplateGallery(buttonDropDown, this.m_strFilePathRoot, title);
                
                WeakTEventDelegate = m_themeTemplateGallery_ItemClicked;
                // RemoveDelegateCode gives the wrapper a way to detach itself from the gallery's
                // ItemClicked event.
                m_themeTemplateGallery.ItemClicked += new TWeakEventHandler<ItemClickedEventArgs>(WeakTEventDelegate) { RemoveDelegateCode = delegate(EventHandler<ItemClickedEventArgs> weakEventHandler) { m_themeTemplateGallery.ItemClicked -= weakEventHandler; } };

                WeakEventDelegate = new System.EventHandler(m_themeTemplateGallery_SubButtonClick);
                m_themeTemplateGallery.SubButtonClick += new WeakEventHandler(WeakEventDelegate) { RemoveDelegateCode = delegate(EventHandler weakEventHandler) { m_themeTemplateGallery.SubButtonClick -= weakEventHandler; } };
            }
            catch (Exception ex)
            {
                // Any failure while creating or subscribing is only logged, which leaves the
                // action without a working gallery.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.undefine);
            }
        }


        /// <summary>
        /// 根据专题图类型
        /// 返回合适的标题
        /// </summary>
        /// <returns></returns>
        private string GetSuitableTitle()
        {
            try
            {
                // Types not listed leave m_strTitle unchanged, and it is empty the first time.
                switch (m_themeType) 
                {
                    case ThemeType.Unique:
                        m_strTitle = MapViewResources.String_ThemeUniqueTemplateTitle;
                        break;
                    case ThemeType.Range:
                        m_strTitle = MapViewResources.String_ThemeRangeTemplateTitle;
                        break;
                    case ThemeType.Label:
                        m_strTitle = MapViewResources.String_ThemeLabelTemplateTitle;
                        break;
                    case ThemeType.Graph:
                        m_strTitle = MapViewResources.String_ThemeGraphTemplateTitle;
                        break;
                    case ThemeType.GraduatedSymbol:
                        m_strTitle = MapViewResources.String_ThemeGraduatedSymbolTemplateTitle;
                        break;
                    case ThemeType.Dot:
                        m_strTitle = MapViewResources.String_ThemeDotDensityTemplateTitle;
                        break;
                    case ThemeType.Parameter:
                        m_strTitle = MapViewResources.String_ThemeCustomTemplateTitle;
                        break;
                    case ThemeType.GridUnique:
                        m_strTitle = MapViewResources.String_ThemeGridUniqueTemplateTitle;
                        break;
                    case ThemeType.GridRange:
                        m_strTitle = MapViewResources.String_ThemeGridRangeTemplateTitle;
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return m_strTitle;
        }
        /// <summary>
        /// 单击模版时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_themeTemplateGallery_ItemClicked(object sender, ItemClickedEventArgs e)
        {
            try
            {
                // Records that this theme's template function was run before the file is opened.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunID);
                string strFilePath = e.Text;
                string strFilePathRoot = _ThemeToolkit.GetTemplateFilePathRoot(m_themeType);
                // Example: item text Ocean becomes the template folder, the platform separator (a
                // backslash on Windows), Ocean, then .xml, so the item text must be the file name
                // without its extension.
                strFilePath = strFilePathRoot + Path.DirectorySeparatorChar + strFilePath + ".xml";
                OpenThemeTemplateFile(strFilePath);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        ///  子按钮，即修改专题图模版按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_themeTemplateGallery_SubButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Without a template folder there is nothing to manage, so the click does nothing.
                if (m_strFilePathRoot != string.Empty)
                {
                    _FormTemplateManager form = new _FormTemplateManager();
                    form.TemplateFolderPath = m_strFilePathRoot;
                    // Thumbnails in the manager are shown at 64 by 48 pixels.
                    form.ImageSize = new System.Drawing.Size(64, 48);
                    form.FormText = m_strTitle;

                    form.IsVisibleAppoint = true;
                    form.ShowDialog();
                }
            }
            catch
            {
            }
        }

        #region 主题模版命令的FunctionID
        // <summary>
        // 获得对应命令的功能ID
        // </summary>
        private FunctionID FunID
        {
            get
            {
                // Starts at default(FunctionID) and stays there for any theme type outside the
                // nine listed cases.
                FunctionID funid = default(FunctionID);
                try 
                {
                    switch (this.m_themeType)
                    {
                        case ThemeType.Unique:
                            funid = FunctionID.themeUniqueTemplates;
                            break;
                        case ThemeType.Range:
                            funid = FunctionID.themeRangeTemplates;
                            break;
                        case ThemeType.Label:
                            funid = FunctionID.themeLabelTemplates;
                            break;
                        case ThemeType.Graph:
                            funid = FunctionID.themeGraphTemplates;
                            break;
                        case ThemeType.GraduatedSymbol:
                            funid = FunctionID.themeGraduatedSymbolTemplates;
                            break;
                        case ThemeType.Dot:
                            funid = FunctionID.themeDotDensityTemplates;
                            break;
                        case ThemeType.Parameter:
                            funid = FunctionID.themeCustomTemplates;
                            break;
                        case ThemeType.GridUnique:
                            funid = FunctionID.themeGridUniqueTemplates;
                            break;
                        case ThemeType.GridRange:
                            funid = FunctionID.themeGridRangeTemplates;
                            break;
                    }

                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return funid;
            }
        }

        #endregion 

         //<summary>
         //根据当前窗口中Layers及图层类型[Web数据集除外]，
         //查找遍历后，得到专题图对应栅格型数据集
         //</summary>
        // <returns></returns>
        private Layer GetFirstDatasetGridFromActiveLayers()
        {
            Layer layer = null;
            try
            {
                // If the active form is not a map, formMap is null and the resulting exception is
                // swallowed, so the method returns null.
                IFormMap formMap = Application.ActiveForm as IFormMap ;
                Layer[] activeLayers = formMap.ActiveLayers;
                foreach (Layer activeLayer in activeLayers)
                {
                    // Stops at the first active layer whose dataset is a grid, following the order
                    // of ActiveLayers.
                    if (activeLayer.Dataset != null && activeLayer.Dataset is DatasetGrid)
                    {
                        layer = activeLayer;
                        break;
                    }
                }
            }
            catch
            {
            }
            return layer;
        }
        /// <summary>
        /// 打开对应的专题图模版
        /// 1.读取模板文件中的xml字符串。
        /// 2.取当前窗口的第一个活动图层，
        ///   如果其专题图类型和该模板一致，则更新该专题图为XML相应的专题图；
        ///   如果该图层没有专题图，则添加一个和模板相匹配的专题图，并显示专题图属性表
        /// </summary>
        /// <param name="templateFilePath"></param>
        private void OpenThemeTemplateFile(string templateFilePath)
        {
            StreamReader sr = null;
            try
            {
                // A null path or a missing file makes the whole method do nothing.
                if (templateFilePath != null && File.Exists(templateFilePath))
                {
                    sr = new StreamReader(templateFilePath);
                    FormMap formMapCurrent = Application.ActiveForm as FormMap;
                    // The template is applied to ActiveLayers[0]; this value is replaced below
                    // whenever any layer is active.
                    Layer layerFirst = GetFirstProperDataset();
                    string xmlString = sr.ReadToEnd();
                    Layer layerNew = null;
                    // With no active layers, nothing is applied.
                    if (formMapCurrent.ActiveLayers.Length > 0)
                    {
                        layerFirst = formMapCurrent.ActiveLayers[0];
                        if (layerFirst != null)
                        {
                            //将模板内容加载到原专题图中
                            if (layerFirst.Theme != null && layerFirst.Theme.Type == this.m_themeType)
                            {
                                // Case one: the layer already has a theme of this type, so the XML
                                // is loaded into that theme in place.
                                Application.ActiveApplication.UserInfoManage.FunctionStart(FunID);
                                Theme theme = layerFirst.Theme;
                                // FromXML reports success; on false the attempt is recorded as
                                // failed and nothing is refreshed.
                                bool bResult = theme.FromXML(xmlString);

                                //更新图层树LayerNode
                                if (bResult)
                                {
                                    // The layer's node in the layers tree is refreshed so it
                                    // reflects the new theme contents.
                                    LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();

                                    LayersTreeNodeLayer layersTreeNodeData = layersTree.FindNode(layerFirst) as LayersTreeNodeLayer;
                                    if (layersTreeNodeData != null)
                                    {
                                        layersTree.RefreshNode(layersTreeNodeData);
                                    }
                                    _ThemeToolkit.ShowThemeProperty(formMapCurrent, layerFirst, FunID);
                                    formMapCurrent.MapControl.Map.Refresh();
                                    // The validation result is not used on this path; an invalid
                                    // expression still shows its own message and records its own
                                    // failure.
                                    InputThemeXMLResult(theme, layerFirst, FunID);
                                    _ThemeToolkit.UpdateControl(layerFirst);
                                }
                                else
                                {
                                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunID);
                                }
                            }
                            else if (layerFirst.Theme == null)
                            {
                                // Case two: the layer has no theme, so a new theme of this type is
                                // built from the XML. A layer whose theme has a different type
                                // matches neither case and is left untouched.
                                Application.ActiveApplication.UserInfoManage.FunctionStart(FunID);
                                Theme theme = _ThemeToolkit.MakeTheme(this.m_themeType);
                                theme.FromXML(xmlString);
                            if (theme != null)
                                {
                                    // The new theme is passed with layerFirst to
                                    // ArrayNewThemeLayer, and the property panel is opened for the
                                    // layer it returns.
                                    layerNew = _ThemeToolkit.ArrayNewThemeLayer(formMapCurrent.MapControl.Map, layerFirst, theme, FunID);
                                    _ThemeToolkit.ShowThemeProperty(formMapCurrent, layerNew);
                                    formMapCurrent.MapControl.Map.Refresh();
                                    // Success is recorded only when every expression passes
                                    // validation against the source layer's data.
                                    if (InputThemeXMLResult(theme, layerFirst, FunID))
                                    {
                                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunID);
                                    }
                                }
                                else
                                {
                                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunID);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged with this command's function ID.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunID);
            }
            // Closing happens after the catch, so the reader is released whether or not applying
            // the template threw.
            if (sr != null)
            {
                sr.Close();
            }
        }

        #region 检查模版格网专题图

        // <summary>
        // 获得专题图表达式
        // </summary>
        // <param name="theme"></param>
        // <param name="themeType"></param>
        // <returns></returns>
        private string ThemeExpression(SuperMap.Mapping.Theme theme, SuperMap.Mapping.ThemeType themeType)
        {
            // Graph, Parameter and grid theme types fall to the default case and yield the empty
            // string.
            string expression = string.Empty;
            try
            {
                if (theme != null)
                {
                    switch (themeType)
                    {
                        case ThemeType.Unique:
                            // If the theme is not of the matching class, the cast yields null, the
                            // property access throws, and the catch leaves expression empty.
                            ThemeUnique themeUnique = theme as ThemeUnique;
                            expression = themeUnique.UniqueExpression;
                            break;
                        case ThemeType.Range:
                            ThemeRange themeRange = theme as ThemeRange;
                            expression = themeRange.RangeExpression;
                            break;
                        case ThemeType.Label:
                            ThemeLabel themeLabel = theme as ThemeLabel;
                            expression = themeLabel.LabelExpression;
                            break;
                        case ThemeType.GraduatedSymbol:
                            ThemeGraduatedSymbol themeGraduatedSymbol = theme as ThemeGraduatedSymbol;
                            expression = themeGraduatedSymbol.Expression;
                            break;
                        case ThemeType.Dot:
                            ThemeDotDensity themeDotDensity = theme as ThemeDotDensity;
                            expression = themeDotDensity.DotExpression;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return expression;
        }
        // <summary>
        // 获得统计专题图的表达式数组
        // </summary>
        // <param name="theme"></param>
        // <returns></returns>
        private List<string> ThemeGraphExpression(SuperMap.Mapping.Theme theme)
        {
            // Holds one expression per graph item, in item order.
            List<string> listExpression = new List<string>();
            try
            {

                // A theme that is not a ThemeGraph makes the loop throw on its first access; the
                // exception is logged and the empty list is returned.
                ThemeGraph themeGraph = theme as ThemeGraph;
                for (int i = 0; i < themeGraph.Count; i++)
                {
                    listExpression.Add(themeGraph[i].GraphExpression);
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return listExpression;
        }

        // <summary>
        // 检查专题图的表达式在图层数据集中是否有效
        // </summary>
        // <param name="theme"></param>
        // <param name="layer"></param>
        // <param name="funID"></param>
        private bool InputThemeXMLResult(SuperMap.Mapping.Theme theme, SuperMap.Mapping.Layer layer, FunctionID funID)
        {
            bool isValid = true;
            try
            {
                // Grid themes are not validated and always count as valid.
                if (theme.Type != ThemeType.GridRange && theme.Type != ThemeType.GridUnique)
                {
                    List<string> listExpression = new List<string>();
                    if (theme.Type != ThemeType.Graph)
                    {
                        string expression = ThemeExpression(theme, theme.Type);
                        // An empty expression is not added to the list, so such a theme passes.
                        if (expression != string.Empty)
                        {
                            listExpression.Add(expression);
                        }
                    }
                    else
                    {
                        listExpression = ThemeGraphExpression(theme);
                    }
                    // Only vector datasets are checked; any other dataset leaves isValid true.
                    if (layer.Dataset is DatasetVector)
                    {
                        // Join items are passed to each query so that expressions naming fields of
                        // joined tables can be resolved.
                        JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(layer);
                        foreach (string expression in listExpression)
                        {
                            DatasetVector datasetVector = layer.Dataset as DatasetVector;
                            // Example: a graph theme with expressions A and B where B fails stops
                            // at B, records the failure, shows the message once and returns false.
                            bool isExist = ExpressionIsExist(datasetVector, expression, joinItems);
                            if (!isExist)
                            {
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunID);

                                MessageBox.Show(MapViewResources.String_ThemeExpressionIsExist,
                                    SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle());

                                isValid = false;
                                break;
                            }
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // An exception is logged and the current isValid is returned, so a failure before
                // any check counts as valid.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunID);
            }
            return isValid;
        }

        // <summary>
        // 表达式是否存在
        // </summary>
        // <param name="datasetVector"></param>
        // <param name="expression"></param>
        // <param name="joinItems"></param>
        // <returns></returns>
        private bool ExpressionIsExist(DatasetVector datasetVector, string expression, JoinItems joinItems)
        {
            bool isExist = true;
            Recordset recordset = null;

            try
            {
                // The query asks only for the expression as a result field, with no geometry, so
                // it returns records only when the dataset can evaluate that expression.
                QueryParameter queryParameter = new QueryParameter();
                queryParameter.CursorType = CursorType.Static;
                queryParameter.HasGeometry = false;
                queryParameter.ResultFields = new string[] { expression };
                queryParameter.JoinItems = joinItems;

                recordset = datasetVector.Query(queryParameter);
                // Zero records also count as missing, so an empty dataset fails validation even
                // for a real field.
                if (recordset == null || recordset.RecordCount == 0)
                {
                    isExist = false;
                }
            }
            catch (Exception ex)
            {
                // A query that throws leaves isExist true, so the expression is treated as
                // present.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // The recordset is released after the try so it is freed on both the normal and the
            // exception path.
            CommonToolkit.ReleaseRecordset(ref recordset);
            return isExist;
        }

	#endregion

        /// <summary>
        /// Run does nothing; the command works through the gallery events subscribed in
        /// RegisterEvents.
        /// </summary>
        public override void Run()
        {
        }


        private Layer GetFirstRegionDatasetFromActiveLayers()
        {
            Layer layer = null;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                Layer[] activeLayers = formMap.ActiveLayers;
                foreach (Layer activeLayer in activeLayers)
                {
                    // Only vector datasets of region type qualify; GetFirstProperDataset uses this
                    // for dot density themes.
                    if (activeLayer.Dataset != null && activeLayer.Dataset is DatasetVector && activeLayer.Dataset.Type == DatasetType.Region)
                    {
                        layer = activeLayer;
                        break;
                    }
                }
            }
            catch
            { 
            }
            return layer;
        }

        // <summary>
        // 查找合适的图层
        // 矢量专题图查找合适的矢量图层
        // 栅格专题图查找合适的栅格图层
        // 标记专题图查找合适的标记图层
        // </summary>
        // <returns></returns>
        private Layer GetFirstProperDataset()
        {
            Layer layer = null;
            try
            {
                // Grid themes need a grid layer, dot density themes need a region layer, label
                // themes use the label-layer lookup, and every other type takes the first vector
                // layer.
                if (this.m_themeType == ThemeType.GridRange || this.m_themeType == ThemeType.GridUnique)
                {
                    layer = GetFirstDatasetGridFromActiveLayers();
                }
                else if (this.m_themeType == ThemeType.Dot)
                {
                    layer = GetFirstRegionDatasetFromActiveLayers();
                }
                else
                {
                    layer = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLayers(Application.ActiveForm as IFormMap);
                    if (this.m_themeType == ThemeType.Label)
                    {
                        layer = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLabelLayers(Application.ActiveForm as IFormMap);
                    }
                    else
                    {
                        layer = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLayers(Application.ActiveForm as IFormMap);
                    }
                }
            }
            catch
            {
            }
            return layer;
        }
 
        // <summary>
        // 按钮是否处于可用状态
        // </summary>
        // <returns></returns>
        public override bool Enable()
        {
            bool canEnable = false;
            try
            {
                // The button is enabled only when GetFirstProperDataset finds a layer of the kind
                // this theme type needs; any exception leaves it disabled.
                canEnable = GetFirstProperDataset() != null;
            }
            catch 
            { 
            }
            return canEnable;
        }

        // <summary>
        // 按钮是否处于选中状态
        // </summary>
        // <returns></returns>
        public override System.Windows.Forms.CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                // Checked while the gallery is shown; a null gallery keeps it Unchecked.
                if (m_themeTemplateGallery != null && m_themeTemplateGallery.Visible)
                {
                    checkState = CheckState.Checked;
                }
            }
            catch
            { 
            }
            return checkState;
        }

    }
}
