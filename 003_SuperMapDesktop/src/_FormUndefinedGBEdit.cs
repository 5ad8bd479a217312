/*
 * Lets the user give names, feature classes and symbols to GB codes whose GB06 field is still
 * empty in the given datasets, then writes them into the feature dictionary and display standard
 * XML documents and fills the GB06 field. LoadData runs DoLoadData under a progress form.
 * DoLoadData queries each dataset for distinct codes and merges them into grid rows, one row per
 * GB code, symbol type and data scale, and each row's Tag holds the list of items it stands for.
 * The OK handler writes the XML, updates the fields and records applied symbol IDs in
 * m_addedSymbolIDs. OnClosed then removes from the symbol libraries each row's NewSymbolID that
 * was not recorded. Datasets must be set and LoadData called before the form is shown, because the
 * Load handler enables OK from the row count at that moment.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    public partial class _FormUndefinedGBEdit : UIForm
    {
        /// <summary>
        /// Symbol ID that marks an item still holding the shared default symbol. Before such a
        /// symbol is edited or applied, CopySymbol puts a copy into the library under the item's
        /// NewSymbolID, so later changes work on the copy rather than on the symbol with this ID.
        /// </summary>
        private const int m_defaultSymbolID = 100;
        /// <summary>
        /// Display text per symbol type, shown in the FeatureType column. InitializeSymbolTypes
        /// fills it for Marker, Line and Fill only.
        /// </summary>
        private Dictionary<SymbolType, string> m_symbolTypes;
        /// <summary>
        /// Geometry type name per symbol type. It is written as the geometry type attribute of
        /// display-standard Feature elements, and its first letter ends the generated feature name.
        /// </summary>
        private Dictionary<SymbolType, string> m_geometryType;
        /// <summary>
        /// Symbol column width taken right after InitializeComponent. GetStyleImage uses it as the
        /// bitmap width for every preview.
        /// </summary>
        private int m_columnSymbolWidth;
        /// <summary>
        /// IDs of symbols whose rows OK applied. OnClosed keeps these in the libraries and removes
        /// the NewSymbolID of every other row.
        /// </summary>
        private List<int> m_addedSymbolIDs;
        /// <summary>
        /// Progress form created by LoadData. UpdateProgress reports to it and reads its cancel
        /// state.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;
        /// <summary>
        /// Set by UpdateProgress when the progress form is missing or was cancelled. DoLoadData
        /// resets it at the start, checks it before each dataset and returns false when it is set.
        /// </summary>
        private bool m_isCancel;
        /// <summary>
        /// Datasets searched for undefined codes. The array starts empty and the setter ignores
        /// null, so LoadData returns false until a non-empty array is set.
        /// </summary>
        private MappingDataset[] m_datasets;

        /// <summary>
        /// InitializeComponent has to run first, because the following steps set texts and combo
        /// items on the designer's controls and read the symbol column width. Only the Load handler
        /// is attached here; the other handlers are attached when the form loads.
        /// </summary>
        public _FormUndefinedGBEdit()
        {
            InitializeComponent();
            InitializeSymbolTypes();
            InitializeResource();
            m_datasets = new MappingDataset[0];
            m_addedSymbolIDs = new List<int>();
            m_columnSymbolWidth = m_columnSymbol.Width;
            // Grid and button handlers are attached in the Load handler. Rows that LoadData fills
            // before the form is shown therefore do not raise CellValueChanged into the
            // propagation logic.
            this.Load += new EventHandler(_FormUndefinedGBEdit_Load);
            
        }

        /// <summary>
        /// Builds both symbol type maps. If reading a resource string fails, the error is logged
        /// and the maps stay partly filled.
        /// </summary>
        private void InitializeSymbolTypes()
        {
            try
            {
                m_symbolTypes = new Dictionary<SymbolType, string>();
                m_geometryType = new Dictionary<SymbolType, string>();
                m_symbolTypes.Add(SymbolType.Marker, Properties.AutoMapMakingResources.String_SymbolType_Marker);
                m_symbolTypes.Add(SymbolType.Line, Properties.AutoMapMakingResources.String_SymbolType_Line);
                m_symbolTypes.Add(SymbolType.Fill, Properties.AutoMapMakingResources.String_SymbolType_Fill);
                m_geometryType.Add(SymbolType.Marker, "Point");
                m_geometryType.Add(SymbolType.Line,"Line");
                m_geometryType.Add(SymbolType.Fill,"Region");
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Sends the percentage value and message to the progress form, titled with this form's
        /// text.
        /// </summary>
        private void UpdateProgress(int value, string message)
        {
            try
            {
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(this.Text, message, value, TimeSpan.Zero);
                }
                // A missing progress form is treated the same as a cancel, so DoLoadData stops
                // before its next dataset in both cases.
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    m_isCancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Attaches the grid and button handlers and enables OK only when LoadData has already
        /// produced at least one row. The designer disables user-added rows, so the row count
        /// cannot grow here.
        /// </summary>
        private void _FormUndefinedGBEdit_Load(object sender, EventArgs e)
        {
            try
            {
                this.m_dataGridView.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridView_CellValueChanged);
                m_dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(m_dataGridView_CellMouseClick);
                m_dataGridView.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(m_dataGridView_CellMouseDoubleClick);
                this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
                this.m_buttonCancel.Click += new EventHandler(m_buttonCancel_Click);
                this.m_buttonOK.Enabled = m_dataGridView.RowCount > 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// On a right click, the clicked row is selected first unless it is already selected. This
        /// lets the Edit and Import items, which act on SelectedRows[0], work on the row under the
        /// cursor.
        /// </summary>
        private void m_dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (e.RowIndex >= 0 && !m_dataGridView.Rows[e.RowIndex].Selected)
                    {
                        m_dataGridView.ClearSelection();
                        m_dataGridView.Rows[e.RowIndex].Selected = true;
                    }
                    // The menu appears only over data cells of the symbol column. Header clicks
                    // have RowIndex -1 and are ignored.
                    if (e.RowIndex >= 0 && e.ColumnIndex == this.m_columnSymbol.Index)
                    {
                        m_contextMenuStripSymbol.Show(Cursor.Position);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// A left double-click on a data cell of the symbol column opens the editor. The editor
        /// acts on SelectedRows[0], which with FullRowSelect is the clicked row.
        /// </summary>
        private void m_dataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == m_columnSymbol.Index && e.RowIndex >= 0 && e.Button == MouseButtons.Left)
                {
                    ShowSymbolEditDialog();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs however the form closes, including after OK. For each row it reads the first item's
        /// NewSymbolID. Unless OK recorded that ID as applied, it removes the ID from the library
        /// of the row's symbol type, discarding copies made by edit or import that were never
        /// applied. An exception stops the loop for the remaining rows, but base.OnClosed still
        /// runs.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            try
            {
                for (int i = 0; i < m_dataGridView.RowCount; i++)
                {
                    // AddNewRow sets every row's Tag to a list holding one item, and later code
                    // only appends to it, so index 0 always exists.
                    MappingUndefinedFeatureItem item = (m_dataGridView.Rows[i].Tag as List<MappingUndefinedFeatureItem>)[0];
                    if (!m_addedSymbolIDs.Contains(item.NewSymbolID))
                    {
                        SymbolLibrary symbolLibrary = GetSymbolLibrary(item.Symbol.Type);
                        symbolLibrary.Remove(item.NewSymbolID);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            base.OnClosed(e);
        }

        private Size GetStyleCellSize()
        {
            Size styleCellSize = Size.Empty;
            try
            {
                int height = 23;
                int width = m_columnSymbol.Width;
                if (m_dataGridView.RowCount > 0)
                {
                    width = m_dataGridView.Rows[0].Height;
                }
                this.Size = new Size(width, height);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return styleCellSize;
        }

        /// <summary>
        /// Renders a preview of the symbol into a new bitmap. The width is the symbol column width
        /// captured at construction. The height is the first row's height, or 23 pixels when the
        /// grid is empty. A symbol with a negative ID gets no bitmap and null is returned. The cell
        /// that receives the bitmap keeps it; edit and import dispose the old cell image before
        /// replacing it.
        /// </summary>
        private Bitmap GetStyleImage(Symbol symbol)
        {
            Bitmap styleBitmap = null;
            try
            {
                int height = 23;
                int width = m_columnSymbolWidth;
                if (m_dataGridView.RowCount > 0)
                {
                    height = m_dataGridView.Rows[0].Height;
                }
                if (symbol.ID >= 0)
                {
                    styleBitmap = new Bitmap(width, height);
                    SuperMap.Data.Geometry geometry = null;
                    if (symbol.Type == SymbolType.Marker)
                    {
                        // Marker: one point at the centre. Both divisions are integer, so a 100 by
                        // 23 bitmap gives (50, 11).
                        geometry = new GeoPoint(width / 2, height / 2);
                    }
                    else if (symbol.Type == SymbolType.Line)
                    {
                        // Line: a horizontal line at mid-height, inset 20 pixels from each side.
                        // For width 100 and height 23 it runs from (20, 11) to (80, 11).
                        Point2Ds pnts = new Point2Ds();
                        pnts.Add(new Point2D(20, height / 2));
                        pnts.Add(new Point2D(width - 20, height / 2));
                        geometry = new GeoLine(pnts);
                    }
                    else if (symbol.Type == SymbolType.Fill)
                    {
                        // Fill: a rectangle inset 20 pixels horizontally that covers 20% to 80% of
                        // the height. For height 23 that is y from 4.6 to 18.4.
                        Point2Ds pnts = new Point2Ds();
                        pnts.Add(new Point2D(20, height * 0.2));
                        pnts.Add(new Point2D(width - 20, height * 0.2));
                        pnts.Add(new Point2D(width - 20, height * 0.8));
                        pnts.Add(new Point2D(20, height * 0.8));
                        geometry = new GeoRegion(pnts);
                    }
                    if (geometry != null)
                    {
                        // Markers are drawn through a GeoStyle with a 3 by 3 marker size and the
                        // workspace resources. Line and fill symbols draw themselves straight onto
                        // the bitmap.
                        if (geometry.Type == GeometryType.GeoPoint)
                        {
                            GeoStyle geoStyle = new GeoStyle();
                            geoStyle.SetSymbolMarker(symbol as SymbolMarker);
                            geoStyle.MarkerSize = new Size2D(3, 3);
                            geometry.Style = geoStyle;
                            // The Graphics wraps the bitmap and is disposed once the point is
                            // drawn; the bitmap itself is returned.
                            Graphics g = Graphics.FromImage(styleBitmap);
                            Toolkit.Draw(geometry, Application.ActiveApplication.Workspace.Resources, g);
                            g.Dispose();
                        }
                        else
                        {
                            symbol.Draw(styleBitmap, geometry);
                        }
                        geometry.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return styleBitmap;
        }

        /// <summary>
        /// Applies the rows in several steps. It checks names and builds lookup tables from the two
        /// XML documents. For each row it adds or updates a code entry and a display-standard GB
        /// entry per display scale grade. It then fills the datasets' GB06 field and saves both
        /// documents. DialogResult is set to OK whenever the name check passes, which closes the
        /// dialog and triggers the symbol cleanup in OnClosed.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                bool isValid = true;
                // The check stops at the first row whose first item has no name. Answering OK to
                // the prompt continues with isValid still true, and the apply loop below skips
                // rows without a name. Cancel leaves the dialog open and changes nothing.
                for (int i = 0; i < m_dataGridView.RowCount; i++)
                {
                    List<MappingUndefinedFeatureItem> featureItems = m_dataGridView.Rows[i].Tag as List<MappingUndefinedFeatureItem>;
                    if (string.IsNullOrEmpty(featureItems[0].Name))
                    {
                        if (System.Windows.Forms.MessageBox.Show(Properties.AutoMapMakingResources.String_MSG_SkipNoNameRecords, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.OKCancel) != DialogResult.Cancel)
                        {
                            break;
                        }
                        isValid = false;
                        break;
                    }
                }
                if (isValid)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SmartMapping_AttributeApply);
                    XmlElement featureDictionaryRoot = CommonToolkit.MappingSpecificationWrap.FeatureDictionay.DocumentElement;
                    XmlElement displayStandardRoot = CommonToolkit.MappingSpecificationWrap.EmapDisplayStandard.DocumentElement;
                    // Both documents need at least one child under the root. Otherwise nothing is
                    // written, but the dialog still closes with OK.
                    if (featureDictionaryRoot.ChildNodes.Count > 0 && displayStandardRoot.ChildNodes.Count > 0)
                    {
                        // Maps each feature type to the first dictionary element whose class name
                        // attribute resolves to it. Elements that resolve to Undefined, and later
                        // duplicates, are ignored.
                        Dictionary<FeatureType, XmlElement> featureCodeElements = new Dictionary<FeatureType, XmlElement>(10);
                        int k;
                        XmlElement featureCodeElement;
                        FeatureType featureType;
                        for (k = 0; k < featureDictionaryRoot.ChildNodes.Count; k++)
                        {
                            if (featureDictionaryRoot.ChildNodes[k].NodeType == XmlNodeType.Element)
                            {
                                featureCodeElement = featureDictionaryRoot.ChildNodes[k] as XmlElement;
                                featureType = FeatureTypeWrap.GetFeatureType(featureCodeElement.GetAttribute(MappingWizardData.AttributeClassName));
                                if (featureType != FeatureType.Undefined && !featureCodeElements.ContainsKey(featureType))
                                {
                                    featureCodeElements.Add(featureType, featureCodeElement);
                                }
                            }
                        }
                        // Display standard elements are keyed by their child index plus one,
                        // counting every child node. If the children are element, comment,
                        // element, the keys are 1 and 3. The grades from GetDisplayScaleGrade are
                        // looked up against these keys.
                        Dictionary<int, XmlElement> displayScaleElements = new Dictionary<int, XmlElement>(20);
                        int displayScale;
                        for (displayScale = 0; displayScale < displayStandardRoot.ChildNodes.Count; displayScale++)
                        {
                            if (displayStandardRoot.ChildNodes[displayScale].NodeType == XmlNodeType.Element && !displayScaleElements.ContainsKey(displayScale + 1))
                            {
                                displayScaleElements.Add(displayScale + 1, displayStandardRoot.ChildNodes[displayScale] as XmlElement);
                            }
                        }
                        // Each flag is set when any row writes to its document. Both must be set
                        // for the documents to be saved.
                        bool isCodeSpecificationValid = false;
                        bool isDisplaySpecificationValid = false;
                        for (int j = 0; j < m_dataGridView.RowCount; j++)
                        {
                            bool isCodeItemValid = false;
                            bool isGBItemValid = false;
                            List<MappingUndefinedFeatureItem> items = m_dataGridView.Rows[j].Tag as List<MappingUndefinedFeatureItem>;
                            MappingUndefinedFeatureItem item = items[0];
                            // Only rows that have a name and a feature type present in the
                            // dictionary are applied. The others keep their undefined status.
                            if (!string.IsNullOrEmpty(item.Name) && featureCodeElements.ContainsKey(item.FeatureType))
                            {
                                XmlElement featureCodeElement2 = featureCodeElements[item.FeatureType];
                                XmlElement featureCodeCoFeatureElement = null;
                                XmlElement FeatureGBElement = null;
                                // Custom codes go under a CoFeature child whose class name is the
                                // custom label. That child is created on first use and appended to
                                // the feature type's element.
                                featureCodeCoFeatureElement = FindChildElement(featureCodeElement2, MappingWizardData.NodeNameCoFeature, MappingWizardData.AttributeClassName, Properties.AutoMapMakingResources.String_Custom);
                                if (featureCodeCoFeatureElement == null)
                                {
                                    featureCodeCoFeatureElement = featureCodeElement2.OwnerDocument.CreateElement(MappingWizardData.NodeNameCoFeature);
                                    featureCodeCoFeatureElement.SetAttribute(MappingWizardData.AttributeClassName, Properties.AutoMapMakingResources.String_Custom);
                                    featureCodeElement2.AppendChild(featureCodeCoFeatureElement);
                                }
                                string GBNames;
                                string gbName;
                                // A 6-digit GB is matched on the GB06 attribute using item.GB06.
                                // Any other length is matched on the GB92 attribute using GB
                                // itself, so a 5-digit code such as 21010 is looked up as GB92 =
                                // 21010.
                                if (item.GB.ToString().Length == 6)
                                {
                                    gbName = MappingWizardData.AttributeGB06Name;
                                    GBNames = item.GB06.ToString();
                                }
                                else
                                {
                                    gbName = MappingWizardData.AttributeGB92Name;
                                    GBNames = item.GB.ToString();
                                }
                                FeatureGBElement = FindChildElement(featureCodeCoFeatureElement, MappingWizardData.NodeNameCoFeature, gbName, GBNames);
                                // GetNewFeatureElement returns null unless GB has 5 or 6 digits.
                                // In that case nothing is appended, and the display loop below is
                                // skipped because FeatureGBElement stays null.
                                if (FeatureGBElement == null)
                                {
                                    FeatureGBElement = GetNewFeatureElement(item);
                                    if (FeatureGBElement != null)
                                    {
                                        featureCodeCoFeatureElement.AppendChild(FeatureGBElement);
                                        isCodeItemValid = true;
                                        isCodeSpecificationValid = true;
                                    }
                                }
                                else
                                {
                                    // An existing entry has GB06 and its name rewritten. The GB92
                                    // attribute is rewritten only for a 5-digit code.
                                    FeatureGBElement.SetAttribute(MappingWizardData.AttributeGB06Name, item.GB06.ToString()); ;
                                    if (GBNames.Length == 5)
                                    {
                                        FeatureGBElement.SetAttribute(MappingWizardData.AttributeGB92Name, GBNames);
                                    }
                                    FeatureGBElement.SetAttribute(MappingWizardData.AttributeClassName, item.Name);
                                    isCodeItemValid = true;
                                    isCodeSpecificationValid = true;
                                }
                                // The code is added to every display scale grade that the
                                // dataset's data scale maps to. A grade that has no element is
                                // skipped.
                                int[] displayScales = _PluginAutoMapMaking.GetDisplayScaleGrade((int)item.MappingDataset.MappingDatasource.DataScale);
                                // The loop condition skips all grades when no code entry was found
                                // or created.
                                for (int k2 = 0; FeatureGBElement != null && k2 < displayScales.Length; k2++)
                                {
                                    if (!displayScaleElements.ContainsKey(displayScales[k2]))
                                    {
                                        continue;
                                    }
                                    // From here on, featureCodeElement2 is reused for the
                                    // display-standard grade element and no longer refers to the
                                    // dictionary element.
                                    featureCodeElement2 = displayScaleElements[displayScales[k2]];
                                    // The Features container under the grade is created on first
                                    // use.
                                    XmlElement featuresElement = FindChildElement(featureCodeElement2, MappingWizardData.NodeNameFeatures);
                                    if (featuresElement == null)
                                    {
                                        featuresElement = featureCodeElement2.OwnerDocument.CreateElement(MappingWizardData.NodeNameFeatures);
                                        featureCodeElement2.AppendChild(featuresElement);
                                    }
                                    string geometryType = m_geometryType[item.Symbol.Type];
                                    // The match requires both the feature type number and the
                                    // geometry type that m_geometryType gives for the row's symbol
                                    // type.
                                    XmlElement featureElement = FindChildElement(featuresElement, MappingWizardData.NodeNameFeature, MappingWizardData.AttributeClass, ((int)item.FeatureType).ToString(), MappingWizardData.AttributeGeometryType, geometryType);
                                    XmlElement featureGBElement = null;
                                    if (featureElement == null)
                                    {
                                        featureElement = featureCodeElement2.OwnerDocument.CreateElement(MappingWizardData.NodeNameFeature);
                                        featureElement.SetAttribute(MappingWizardData.AttributeClass, ((int)item.FeatureType).ToString());
                                        featureElement.SetAttribute(MappingWizardData.AttributeGeometryType, geometryType);
                                        // The new feature name joins the grade, the feature type
                                        // name and the first letter of the geometry type. Grade 2
                                        // with a Line symbol gives L2_<type name>_L.
                                        featureElement.SetAttribute(MappingWizardData.AttributeFeatureName,
                                            string.Format("L{0}_{1}_{2}", displayScales[k2], FeatureTypeWrap.GetFeatureTypeName(item.FeatureType), geometryType[0]));
                                        featuresElement.AppendChild(featureElement);
                                    }
                                    else
                                    {
                                        // In an existing Feature, a GB child matches only if its
                                        // GB ID equals the code entry's GB06 attribute and its
                                        // name equals the item's name. A changed name therefore
                                        // leads to a new GB element.
                                        featureGBElement = FindChildElement(featureElement, MappingWizardData.NodeNameGB
                                            , MappingWizardData.AttributeGBID, FeatureGBElement.GetAttribute(MappingWizardData.AttributeGB06Name)
                                            , MappingWizardData.AttributeName, item.Name);
                                    }
                                    // A newly created Feature has no GB child yet, so
                                    // featureGBElement is still null here and a new one is built.
                                    if (featureGBElement == null)
                                    {
                                        featureGBElement = GetNewFeatureGBElement(item);
                                        if (featureGBElement != null)
                                        {
                                            featureElement.AppendChild(featureGBElement);
                                            isGBItemValid = true;
                                            isDisplaySpecificationValid = true;
                                        }
                                    }
                                    else
                                    {
                                        featureGBElement.SetAttribute(MappingWizardData.AttributeGBID, item.GB06.ToString());
                                        featureGBElement.SetAttribute(MappingWizardData.AttributeName, item.Name);
                                        isGBItemValid = true;
                                        isDisplaySpecificationValid = true;
                                    }
                                }

                                // Symbol and field changes happen only when the row wrote a code
                                // entry and at least one GB entry.
                                if (isCodeItemValid)
                                {
                                    if (isGBItemValid)
                                    {
                                        // A row still using the default symbol gets its own copy
                                        // under NewSymbolID, named after the default symbol,
                                        // before its ID is recorded.
                                        if (item.Symbol.ID == m_defaultSymbolID)
                                        {
                                            item.Symbol = CopySymbol(item.Symbol, item.NewSymbolID, item.Symbol.Name);

                                        }
                                        // Recording the ID stops OnClosed from removing this
                                        // symbol from the library.
                                        m_addedSymbolIDs.Add(item.Symbol.ID);
                                        for (int l = 0; l < items.Count; l++)
                                        {
                                            // For each dataset item in the row, GB06 is computed
                                            // from that dataset's GB field for records whose
                                            // default GB field equals the item's code. The code is
                                            // then dropped from the dataset's cached undefined
                                            // list, so a later LoadData no longer shows it.
                                            items[l].MappingDataset.Dataset.UpdateField(MappingWizardData.DefaultGB06FieldName
                                                , GetUpdateFieldExpression(items[l].MappingDataset.MappingDatasource.GBType, items[l].MappingDataset.GBField)
                                                , String.Format("{0} = {1}", MappingWizardData.DefaultGBFieldName, items[l].GB));
                                            items[l].MappingDataset.UndefinedIDs.Remove(items[l].GB);
                                        }
                                    }
                                }
                            }
                        }
                        // Both documents are saved only when each one received at least one write
                        // in this pass.
                        if (isCodeSpecificationValid)
                        {
                            if (isDisplaySpecificationValid)
                            {
                                CommonToolkit.MappingSpecificationWrap.FeatureDictionay.Save(CommonToolkit.MappingSpecificationWrap.PathFeatureDic);
                                CommonToolkit.MappingSpecificationWrap.EmapDisplayStandard.Save(CommonToolkit.MappingSpecificationWrap.PathDisplayDic);
                            }
                        }
                    }
                    // Reached whenever the name check passed, even when no row was written.
                    this.DialogResult = DialogResult.OK;
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SmartMapping_AttributeApply);
                }
            }
            catch (Exception ex)
            {
                // The failure is reported against the apply function ID, and the dialog stays
                // open.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SmartMapping_AttributeApply);
            }
        }

        /// <summary>
        /// The designer already sets DialogResult to Cancel on this button. Closing runs OnClosed,
        /// which discards symbols that were not applied.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns the first child element named childName whose attributes match every name/value
        /// pair in pairs. Names and values are compared case-insensitively in the current culture.
        /// An odd number of strings returns null. With no pairs, the first child with that name is
        /// returned. A missing attribute reads as an empty string, so it matches only an empty
        /// expected value. For example, pairs ("a", "1", "b", "x") need a="1" and b="x" on the same
        /// child.
        /// </summary>
        private XmlElement FindChildElement(XmlElement parent, string childName, params string[] pairs)
        {
            XmlElement element = null;
            try
            {
                if (pairs.Length % 2 == 0)
                {
                    for (int i = 0; i < parent.ChildNodes.Count; i++)
                    {
                        if (parent.ChildNodes[i].NodeType == XmlNodeType.Element &&
                            string.Equals(parent.ChildNodes[i].Name, childName, StringComparison.CurrentCultureIgnoreCase))
                        {
                            XmlElement child = parent.ChildNodes[i] as XmlElement;
                            element = child;
                            if (pairs.Length > 0)
                            {
                                for (int j = 0; j < pairs.Length; j += 2)
                                {
                                    // The first mismatching pair rejects this child, and the
                                    // search moves on to the next sibling.
                                    if (!string.Equals(child.GetAttribute(pairs[j]), pairs[j + 1], StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        element = null;
                                        break;
                                    }
                                }
                            }
                            if (element != null)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return element;
        }

        /// <summary>
        /// Builds the field expression that derives the GB06 value from a GB field. For GB1992 the
        /// code is split four digits from the right; with integer division, 21010 gives 2 * 1000000
        /// + 1010 * 10 = 2010100. Other GB types are multiplied by ten, so 210100 gives 2101000.
        /// </summary>
        private string GetUpdateFieldExpression(GBType gbType, string GBField)
        {
            string expression = string.Empty;
            try
            {
                if (gbType == GBType.GB1992)
                {
                    expression = string.Format("{0} / 10000 * 1000000 + {0} % 10000 * 10",GBField);
                }
                else
                {
                    expression = string.Format("{0} * 10",GBField);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return expression;
        }

        /// <summary>
        /// Builds a new dictionary code entry for a 5- or 6-digit GB. The entry holds GB06 and the
        /// name, plus GB92 for 5 digits only. Any other length gives null.
        /// </summary>
        private XmlElement GetNewFeatureElement(MappingUndefinedFeatureItem item)
        {
            XmlElement element = null;
            // 要素编码
            if (item.GB.ToString().Length == 5 || item.GB.ToString().Length == 6)
            {
                // 对应特征代码（92）的要素编码
                element = CommonToolkit.MappingSpecificationWrap.FeatureDictionay.CreateElement(MappingWizardData.NodeNameCoFeature);
                element.SetAttribute(MappingWizardData.AttributeGB06Name, item.GB06.ToString());
                if (item.GB.ToString().Length == 5)
                {
                    element.SetAttribute(MappingWizardData.AttributeGB92Name, item.GB.ToString());
                }
                element.SetAttribute(MappingWizardData.AttributeClassName, item.Name);
            }
            return element;
        }

        /// <summary>
        /// Builds a display-standard GB entry whose ID is GB06 and whose name is the item name,
        /// again only for a 5- or 6-digit GB. Otherwise it returns null, which leaves isGBItemValid
        /// false.
        /// </summary>
        private XmlElement GetNewFeatureGBElement(MappingUndefinedFeatureItem item)
        {
            XmlElement element = null;
            // 要素编码
            if (item.GB.ToString().Length == 5 || item.GB.ToString().Length == 6)
            {
                // 对应表达标准（92）的要素编码
                element = CommonToolkit.MappingSpecificationWrap.EmapDisplayStandard.CreateElement(MappingWizardData.NodeNameGB);
                element.SetAttribute(MappingWizardData.AttributeGBID, item.GB06.ToString());
                element.SetAttribute(MappingWizardData.AttributeName, item.Name);
            }
            return element;
        }

        /// <summary>
        /// Returns the workspace marker, line or fill library for the type. Any other type gives
        /// null.
        /// </summary>
        internal static SymbolLibrary GetSymbolLibrary(SymbolType symbolType)
        {
            SymbolLibrary symbolLibrary = null;
            try
            {
                if (symbolType == SymbolType.Marker)
                {
                    symbolLibrary = Application.ActiveApplication.Workspace.Resources.MarkerLibrary;
                }
                else if (symbolType == SymbolType.Line)
                {
                    symbolLibrary = Application.ActiveApplication.Workspace.Resources.LineLibrary;
                }
                else if (symbolType == SymbolType.Fill)
                {
                    symbolLibrary = Application.ActiveApplication.Workspace.Resources.FillLibrary;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return symbolLibrary;
        }

        /// <summary>
        /// Copies an edited name or feature class to every row with the same GB value, whatever its
        /// data scale or symbol type, and to every item in those rows' lists. The edited row is
        /// included because its own GB matches.
        /// </summary>
        private void m_dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == m_columnFeatureName.Index || e.ColumnIndex == m_columnFeatureClass.Index)
            {
                try
                {
                    // The handler detaches itself while it writes the other rows' cells, because
                    // each write would raise CellValueChanged again. The finally block reattaches
                    // it even when an error occurs.
                    this.m_dataGridView.CellValueChanged -= new DataGridViewCellEventHandler(m_dataGridView_CellValueChanged);
                    if (e.ColumnIndex == m_columnFeatureName.Index)
                    {
                        for (int i = 0; i < m_dataGridView.RowCount; i++)
                        {
                            if ((int)m_dataGridView[m_columnGB.Index, i].Value == (int)m_dataGridView[m_columnGB.Index, e.RowIndex].Value)
                            {
                                List<MappingUndefinedFeatureItem> featureItems = m_dataGridView.Rows[i].Tag as List<MappingUndefinedFeatureItem>;
                                string name = (string)m_dataGridView[e.ColumnIndex, e.RowIndex].Value;
                                for (int j = 0; j < featureItems.Count; j++)
                                {
                                    featureItems[j].Name = name;
                                }
                                m_dataGridView[e.ColumnIndex, i].Value = m_dataGridView[e.ColumnIndex, e.RowIndex].Value;
                            }
                        }
                    }
                    else if (e.ColumnIndex == m_columnFeatureClass.Index)
                    {
                        for (int i = 0; i < m_dataGridView.RowCount; i++)
                        {
                            if ((int)m_dataGridView[m_columnGB.Index, i].Value == (int)m_dataGridView[m_columnGB.Index, e.RowIndex].Value)
                            {
                                List<MappingUndefinedFeatureItem> featureItems = m_dataGridView.Rows[i].Tag as List<MappingUndefinedFeatureItem>;
                                // The combo shows feature type names, so the chosen text is turned
                                // back into a FeatureType. The OK handler uses it to find the
                                // dictionary element.
                                FeatureType featureType = FeatureTypeWrap.GetFeatureType(m_dataGridView[e.ColumnIndex, e.RowIndex].Value.ToString());
                                for (int j = 0; j < featureItems.Count; j++)
                                {
                                    featureItems[j].FeatureType = featureType;
                                }
                                m_dataGridView[e.ColumnIndex, i].Value = m_dataGridView[e.ColumnIndex, e.RowIndex].Value;
                            }
                        }
                    }
                }
                finally
                {
                    this.m_dataGridView.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridView_CellValueChanged);
                }
            }
        }

        private bool IsItemExist(MappingUndefinedFeatureItem item)
        {
            bool exist = false;
            try
            {
                for (int i = 0; i < m_dataGridView.RowCount; i++)
                {
                    MappingUndefinedFeatureItem theItem = m_dataGridView.Rows[i].Tag as MappingUndefinedFeatureItem;
                    if (theItem.GB == item.GB &&
                        theItem.Symbol.Type == item.Symbol.Type &&
                        theItem.MappingDataset.MappingDatasource.DataScale == item.MappingDataset.MappingDatasource.DataScale)
                    {
                        exist = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return exist;
        }

        /// <summary>
        /// Runs under the progress form. For each dataset not yet searched, it queries only the GB
        /// field, grouped so that each distinct code whose GB06 field is null comes back once. It
        /// caches those codes in UndefinedIDs and marks the dataset as searched. Datasets searched
        /// before reuse the cache without a query. Each code becomes an item that joins an existing
        /// row with the same GB, symbol type and data scale, or else starts a new row. It returns
        /// false on cancel, on an exception, or when there are no datasets.
        /// </summary>
        private bool DoLoadData()
        {
            bool result = false;
            m_isCancel = false;
            try
            {
                if (m_datasets.Length > 0)
                {
                    MappingDataset md = null;
                    for (int k = 0; k < m_datasets.Length; k++)
                    {
                        if (m_isCancel)
                        {
                            break;
                        }
                        md = m_datasets[k];
                        if (md.IsUndefinedIDSearched == false)
                        {
                            // Clearing first keeps a search that failed earlier, and so was never
                            // marked searched, from leaving its codes twice in the cache.
                            md.UndefinedIDs.Clear();
                            QueryParameter param = new QueryParameter();
                            param.CursorType = CursorType.Static;
                            param.HasGeometry = false;
                            // Records that already hold a GB06 value are left out.
                            param.AttributeFilter = String.Format("{0}.{1} is null", md.Dataset.Name, MappingWizardData.DefaultGB06FieldName);
                            param.ResultFields = new string[] { String.Format("{0}.{1}", md.Dataset.Name, md.GBField) };
                            param.GroupBy = new string[] { String.Format("{0}.{1}", md.Dataset.Name, md.GBField) };
                            using (Recordset recordset = md.Dataset.Query(param))
                            {
                                if (recordset.RecordCount > 0)
                                {
                                    int index = 0;
                                    while (!recordset.IsEOF)
                                    {
                                        // The query has a single result field, so index 0 is the
                                        // GB field. Null values are skipped.
                                        object value = recordset.GetFieldValue(index);
                                        if (value != null)
                                        {
                                            int undefinedID = (int)value;
                                            md.UndefinedIDs.Add(undefinedID);
                                            MappingUndefinedFeatureItem item = new MappingUndefinedFeatureItem(md, undefinedID);

                                            // Rows are compared by their first item in a linear
                                            // search, so each new item costs one pass over the
                                            // grid.
                                            DataGridViewRow existRow = null;
                                            for (int i = 0; i < m_dataGridView.RowCount; i++)
                                            {
                                                MappingUndefinedFeatureItem theItem = (m_dataGridView.Rows[i].Tag as List<MappingUndefinedFeatureItem>)[0];
                                                if (theItem.GB == item.GB &&
                                                    theItem.Symbol.Type == item.Symbol.Type &&
                                                    theItem.MappingDataset.MappingDatasource.DataScale == item.MappingDataset.MappingDatasource.DataScale)
                                                {
                                                    existRow = m_dataGridView.Rows[i];
                                                    break;
                                                }
                                            } 

                                            if (existRow != null)
                                            {
                                                (existRow.Tag as List<MappingUndefinedFeatureItem>).Add(item);
                                            }
                                            else
                                            {
                                                // New rows go through InvokeAddNewRow because this
                                                // loop may run on a thread other than the grid's.
                                                InvokeAddNewRow(item);
                                            }
                                        }
                                        recordset.MoveNext();
                                    }
                                }
                            }
                            // Set only after the whole recordset is read. A cancel is seen only
                            // between datasets, never partway through one.
                            md.IsUndefinedIDSearched = true;
                        }
                        else
                        {
                            // Cached path: the same row merging runs on the stored codes without
                            // querying the dataset.
                            for (int l = 0; l < md.UndefinedIDs.Count; l++)
                            {
                                int undefinedID = md.UndefinedIDs[l];
                                MappingUndefinedFeatureItem item = new MappingUndefinedFeatureItem(md, undefinedID);

                                DataGridViewRow existRow = null;
                                for (int i = 0; i < m_dataGridView.RowCount; i++)
                                {
                                    MappingUndefinedFeatureItem theItem = (m_dataGridView.Rows[i].Tag as List<MappingUndefinedFeatureItem>)[0];
                                    if (theItem.GB == item.GB &&
                                        theItem.Symbol.Type == item.Symbol.Type &&
                                        theItem.MappingDataset.MappingDatasource.DataScale == item.MappingDataset.MappingDatasource.DataScale)
                                    {
                                        existRow = m_dataGridView.Rows[i];
                                        break;
                                    }
                                }
                                if (existRow != null)
                                {
                                    (existRow.Tag as List<MappingUndefinedFeatureItem>).Add(item);
                                }
                                else
                                {
                                    InvokeAddNewRow(item);
                                }
                            }
                        }
                        // Reports the share of datasets done, so 3 of 4 gives 75. The same call
                        // picks up a cancel request.
                        UpdateProgress((int)(((double)(k + 1) / (double)m_datasets.Length) * 100), "正在查找未匹配GB记录...");
                    } 
                    result = !m_isCancel;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// Callers use this before showing the form. With no datasets it returns false without
        /// creating a progress form. Otherwise it returns what the progress form's DoWork gives
        /// back for DoLoadData.
        /// </summary>
        public bool LoadData()
        {
            bool result = false;
            try
            {
                if (m_datasets.Length > 0)
                {
                    m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<bool>(Text, true);
                    result = m_progressForm.DoWork(DoLoadData);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// Adds one grid row whose Tag is a new list holding only this item. DoLoadData appends
        /// later items with the same key to that list. The name cell is not filled here.
        /// </summary>
        private void AddNewRow(MappingUndefinedFeatureItem item)
        {
            try
            {
                int index = m_dataGridView.Rows.Add();
                DataGridViewRow row = m_dataGridView.Rows[index];
                row.Tag = new List<MappingUndefinedFeatureItem>() { item };
                row.Cells[m_columnGB.Index].Value = item.GB;
                row.Cells[m_columnFeatureType.Index].Value = m_symbolTypes[item.Symbol.Type];
                row.Cells[m_columnDataScale.Index].Value = MappingDataScalesWrap.GetDataScaleName(item.MappingDataset.MappingDatasource.DataScale);
                row.Cells[m_columnFeatureClass.Index].Value = FeatureTypeWrap.GetFeatureTypeName(item.FeatureType);
                row.Cells[m_columnSymbol.Index].Value = GetStyleImage(item.Symbol);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs AddNewRow on the grid's thread with a blocking Invoke when needed, so the row
        /// exists before DoLoadData searches the rows for the next item.
        /// </summary>
        private void InvokeAddNewRow(MappingUndefinedFeatureItem item)
        {
            try
            {
                if (m_dataGridView.InvokeRequired)
                {
                    m_dataGridView.Invoke(new Action<MappingUndefinedFeatureItem>(AddNewRow), item);
                }
                else
                {
                    AddNewRow(item);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }




        /// <summary>
        /// Replaces the designer texts with resource strings and fills the feature class combo with
        /// every feature type name except Undefined.
        /// </summary>
        private void InitializeResource()
        {
            try
            {
                this.Text = Properties.AutoMapMakingResources.String_Form_UndefinedGBEdit;
                m_columnDataScale.HeaderText = Properties.AutoMapMakingResources.String_Column_DataScale;
                m_columnGB.HeaderText = Properties.AutoMapMakingResources.String_Column_Feature;
                m_columnFeatureClass.HeaderText = Properties.AutoMapMakingResources.String_Column_FeatureClass;
                m_columnFeatureName.HeaderText = Properties.AutoMapMakingResources.String_Column_FeatureName;
                m_columnFeatureType.HeaderText = Properties.AutoMapMakingResources.String_Column_FeatureType;
                m_columnSymbol.HeaderText = Properties.AutoMapMakingResources.String_Column_Symbol;
                m_buttonOK.Text = Properties.Resources.String_Button_OK;
                m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
                m_toolStripMenuItemEdit.Text = Properties.AutoMapMakingResources.String_Button_Edit;
                m_toolStripMenuItemImport.Text = Properties.AutoMapMakingResources.String_Button_Import;
                foreach (KeyValuePair<FeatureType, string> item in FeatureTypeWrap.FeatureTypes)
                {
                    if (item.Key != FeatureType.Undefined)
                    {
                        m_columnFeatureClass.Items.Add(item.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Setting null is ignored and keeps the previous array. The value must be set before
        /// LoadData.
        /// </summary>
        internal MappingDataset[] Datasets
        {
            get
            {
                return m_datasets;
            }
            set
            {
                if (value != null)
                {
                    m_datasets = value;
                }
            }
        }
        /// <summary>
        /// Menu path to the same editor that a double-click on a symbol cell opens.
        /// </summary>
        private void m_toolStripMenuItemEdit_Click(object sender, EventArgs e)
        {
            try
            {
                ShowSymbolEditDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Adds the symbol to its type's library and fetches the stored entry by the ID the library
        /// returns. It then changes that entry's ID to id and its name to name. If the library call
        /// throws before the lookup, null is returned and the error is logged.
        /// </summary>
        private Symbol CopySymbol(Symbol symbol, int id, string name)
        {
            Symbol tempSymbol = null;
            try
            {
                SymbolLibrary symbolLibrary = GetSymbolLibrary(symbol.Type);
                int symbolID = symbolLibrary.Add(symbol);
                tempSymbol = symbolLibrary.FindSymbol(symbolID);
                SuperMap.Desktop.UI.CommonToolkit.SymbolLibraryWrap.SetSymbolID(tempSymbol, id);
                tempSymbol.Name = name;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return tempSymbol;
        }

        /// <summary>
        /// Edits the symbol of the first selected row. A default symbol is first copied into the
        /// library under the row's NewSymbolID, named with that ID, so the editor works on the
        /// copy. This copy is made even if the editor is then cancelled, and OnClosed removes it
        /// unless OK applies the row.
        /// </summary>
        private void ShowSymbolEditDialog()
        {
            try
            {
                if (m_dataGridView.SelectedRows.Count > 0)
                {
                    List<MappingUndefinedFeatureItem> featureItems = m_dataGridView.SelectedRows[0].Tag as List<MappingUndefinedFeatureItem>;
                    MappingUndefinedFeatureItem item = featureItems[0];
                    if (item.Symbol != null)
                    {
                        if (item.Symbol.ID == m_defaultSymbolID)
                        {
                            item.Symbol = CopySymbol(item.Symbol, item.NewSymbolID, item.NewSymbolID.ToString());
                        }
                        Symbol symbol = SymbolEditDialog.ShowDialog(item.Symbol, Application.ActiveApplication.Workspace.Resources);
                        if (symbol != null)
                        {
                            // The returned symbol gets the row's NewSymbolID and is shared by
                            // every item of the row, so OK and OnClosed find it under that ID.
                            SuperMap.Desktop.UI.CommonToolkit.SymbolLibraryWrap.SetSymbolID(symbol, item.NewSymbolID);
                            for (int l = 0; l < featureItems.Count; l++)
                            {
                                featureItems[l].Symbol = symbol;
                            }
                            DataGridViewCell cell = m_dataGridView.SelectedRows[0].Cells[m_columnSymbol.Index];
                            // The old preview is disposed before the new bitmap replaces it in the
                            // cell.
                            Image oldImage = cell.Value as Image;
                            if (oldImage != null)
                            {
                                oldImage.Dispose();
                            }
                            cell.Value = GetStyleImage(featureItems[0].Symbol);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Imports a symbol of the row's type. When several symbols are chosen, only the first is
        /// used. The imported symbol takes the row's NewSymbolID and the source symbol's name, and
        /// every item of the row then shares it. The preview cell is rebuilt the same way as after
        /// an edit.
        /// </summary>
        private void ShowSymbolImportDialog()
        {
            try
            {
                if (m_dataGridView.SelectedRows.Count > 0)
                {
                    List<MappingUndefinedFeatureItem> featureItems = m_dataGridView.SelectedRows[0].Tag as List<MappingUndefinedFeatureItem>;
                    Symbol[] symbols = SuperMap.Desktop.UI.CommonToolkit.SymbolLibraryWrap.GetImportSymbols(featureItems[0].Symbol.Type);
                    if (symbols.Length > 0)
                    {
                        SymbolLibrary sl = GetSymbolLibrary(featureItems[0].Symbol.Type);
                        Symbol tempSymbol = SuperMap.Desktop.UI.CommonToolkit.SymbolLibraryWrap.ImportSymbol(symbols[0]);
                        SuperMap.Desktop.UI.CommonToolkit.SymbolLibraryWrap.SetSymbolID(tempSymbol, featureItems[0].NewSymbolID);
                        tempSymbol.Name = symbols[0].Name;
                        for (int l = 0; l < featureItems.Count; l++)
                        {
                            featureItems[l].Symbol = tempSymbol;
                        }
                        DataGridViewCell cell = m_dataGridView.SelectedRows[0].Cells[m_columnSymbol.Index];
                        Image oldImage = cell.Value as Image;
                        if (oldImage != null)
                        {
                            oldImage.Dispose();
                        }
                        cell.Value = GetStyleImage(featureItems[0].Symbol);
                    }

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Menu path to the import flow for the selected row.
        /// </summary>
        private void m_toolStripMenuItemImport_Click(object sender, EventArgs e)
        {
            try
            {
                ShowSymbolImportDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
