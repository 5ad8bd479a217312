/*
 * Loads a vector layer's selectable, editable, snap and symbol-scaling flags, its minimum visible
 * geometry size, its representation field and its style into the page's controls, and writes them
 * back to the layer when Apply is clicked. Assigning Layer runs SetInfo, which fills the controls,
 * then has DrawLayerStyleButtonImage pick a symbol dialog for the dataset type and draw a style
 * preview, and finally disables Apply. Each change handler re-enables Apply. The style is edited
 * as a working copy in m_style through the symbol dialog and reaches the layer only on Apply.
 * Errors while loading, drawing, applying or running the dialog are caught and their stack trace
 * sent to the application output.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.UI.Controls;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Mapping;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    internal partial class VectorLayerPropertyTabPageControl : UIUserControl
    {
        private Layer m_layer;
        /// <summary>
        /// Assigning a layer reloads every control from it, so assigning the same layer again drops
        /// any edits not yet applied, including a style chosen in the dialog.
        /// </summary>
        public Layer Layer
        {
            get { return m_layer; }
            set
            {
                m_layer = value;
                SetInfo();
            }
        }

        /// <summary>
        /// Symbol dialog matching the dataset type, rebuilt on each preview redraw; it stays null
        /// for dataset types without a preview.
        /// </summary>
        private FormSymbolBase m_symbolForm;
        /// <summary>
        /// Working copy of the layer's style; Apply writes it to the layer only when it is not
        /// null.
        /// </summary>
        private GeoStyle m_style;

        public VectorLayerPropertyTabPageControl()
        {
            InitializeComponent();

            this.SelectableCheckBox.Text = MapViewResources.String_Selectable;
            this.EditableCheckBox.Text = MapViewResources.String_Editable;
            this.SnapCheckBox.Text = MapViewResources.String_Snapable;
            this.symbolScaleCheckBox.Text = MapViewResources.String_SacleSymbol;
            this.LayerStyleLab.Text = MapViewResources.String_LayerStyle;
            // The button shows the style as an image, so its text is cleared.
            this.LayerStyleButton.Text = String.Empty;
            this.MinVisibleGeometrySizeLab.Text = MapViewResources.String_MinVisibleGeometrySize;
            this.RepresentationFieldLab.Text = MapViewResources.String_RepresentationField;
            this.ApplyButton.Text = Resources.String_Button_Apply;
        }

        /// <summary>
        /// 设置图层信息
        /// </summary>
        private void SetInfo()
        {
            // Cleared first so that a style loaded for an earlier layer is not applied to this one
            // when the new dataset type gets no preview.
            this.m_style = null;
            try
            {
                this.SelectableCheckBox.Checked = this.m_layer.IsSelectable;
                this.EditableCheckBox.Checked = this.m_layer.IsEditable;
                this.SnapCheckBox.Checked = this.m_layer.IsSnapable;
                this.symbolScaleCheckBox.Checked = this.m_layer.IsSymbolScalable;
                this.MinVisibleGeometrySizeTextBox.Text = this.m_layer.MinVisibleGeometrySize.ToString();

                this.RepresentationFieldComboBox.Items.Clear();
                // The empty first entry lets the user choose no representation field.
                this.RepresentationFieldComboBox.Items.Add("");

                // If the dataset is not vector, the cast yields null, the loop throws, and the
                // rest of loading, including the preview, is skipped and logged.
                DatasetVector dataset = this.Layer.Dataset as DatasetVector;
                foreach (FieldInfo info in dataset.FieldInfos)
                {
                    // Only numeric and date-time fields are offered as representation fields.
                    if (info.Type == FieldType.Int16 || info.Type == FieldType.Int32 || info.Type == FieldType.Double || info.Type == FieldType.Double || info.Type == FieldType.Single || info.Type == FieldType.DateTime)
                    {
                        this.RepresentationFieldComboBox.Items.Add(info.Name);
                    }
                }
                this.RepresentationFieldComboBox.Text = this.Layer.RepresentationField;

                // False makes the preview reread the style from the layer instead of keeping
                // m_style.
                this.DrawLayerStyleButtonImage(false);
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Setting the controls above fires their change handlers, which enable Apply;
                // disabling it here, after them, leaves a freshly loaded page with nothing
                // pending, even if loading failed.
                this.ApplyButton.Enabled = false;
            }
        }

        /// <summary>
        /// 绘制风格按钮图片
        /// </summary>
        /// <param name="bySybolForm">窗体配置后会保存风格</param>
        private void DrawLayerStyleButtonImage(bool bySybolForm)
        {
            try
            {
                // Reset first so that dataset types without a case keep a disabled button with no
                // image and no dialog.
                this.m_symbolForm = null;
                this.LayerStyleButton.Enabled = false;
                this.LayerStyleButton.Image = null;

                if (this.m_layer.Dataset != null)
                {
                    switch (this.m_layer.Dataset.Type)
                    {
                        case DatasetType.Point:
                            this.LayerStyleButton.Enabled = true;

                            this.m_symbolForm = new FormSymbolMarker();
                            SymbolLibrary markerLibrary = this.m_layer.Dataset.Datasource.Workspace.Resources.MarkerLibrary;
                            this.m_symbolForm.SymbolLibrary = markerLibrary;

                            // After the dialog returns OK, m_style already holds the chosen style,
                            // so it is read from the layer only on a fresh load.
                            if (!bySybolForm)
                            {
                                this.m_style = (this.m_layer.AdditionalSetting as LayerSettingVector).Style.Clone();
                            }

                            // The clone means the symbol ID and size tweaks below affect only the
                            // preview; for example, a MarkerSymbolID of 0 previews symbol 1 while
                            // m_style keeps 0.
                            GeoStyle geoStyle = this.m_style.Clone();
                            if (geoStyle.MarkerSymbolID < 1)//规避空sym
                            {
                                geoStyle.MarkerSymbolID = 1;
                            }
                            geoStyle.MarkerSize = new Size2D(24, 24);
                            // The 24x24 marker is drawn at (32, 12), the centre of the 64x24
                            // preview.
                            Bitmap pointBmp = new Bitmap(64, 24);
                            Symbol pointSym = markerLibrary.FindSymbol(geoStyle.MarkerSymbolID);
                            if (pointSym != null)
                            {
                                pointSym.Draw(pointBmp, new Point2Ds(new Point2D(32, 12)), geoStyle);
                            }
                            this.LayerStyleButton.Image = pointBmp;
                            break;
                        case DatasetType.Line:
                        case DatasetType.Network:
                        case DatasetType.LineM:
                            this.LayerStyleButton.Enabled = true;

                            this.m_symbolForm = new FormSymbolLine();
                            SymbolLibrary lineLibrary = this.m_layer.Dataset.Datasource.Workspace.Resources.LineLibrary;
                            this.m_symbolForm.SymbolLibrary = lineLibrary;

                            if (!bySybolForm)
                            {
                                this.m_style = (this.m_layer.AdditionalSetting as LayerSettingVector).Style.Clone();
                            }

                            GeoStyle lineGeoStyle = this.m_style.Clone();
                            // For example, a LineSymbolID of 2 is previewed as symbol 8, while
                            // m_style keeps 2.
                            if (lineGeoStyle.LineSymbolID < 6)//规避空sym
                            {
                                lineGeoStyle.LineSymbolID += 6;
                            }
                            Bitmap lineBmp = new Bitmap(64, 24);
                            Symbol lineSym = lineLibrary.FindSymbol(lineGeoStyle.LineSymbolID);
                            // A horizontal stroke across the middle of the bitmap, 10 pixels in
                            // from each side.
                            Point2Ds lineP2Ds = new Point2Ds(new Point2D(10, 12), new Point2D(54, 12));
                            if (lineSym != null)
                            {
                                lineSym.Draw(lineBmp, lineP2Ds, lineGeoStyle);
                            }

                            this.LayerStyleButton.Image = lineBmp;
                            break;
                        case DatasetType.Region:
                            this.LayerStyleButton.Enabled = true;

                            // The fill dialog also receives the line library, and it is stored in
                            // m_symbolForm only after both libraries are set.
                            FormSymbolFill formSymbolFill = new FormSymbolFill();
                            SymbolLibrary fillLibrary = this.m_layer.Dataset.Datasource.Workspace.Resources.FillLibrary;
                            formSymbolFill.SymbolLibrary = fillLibrary;
                            formSymbolFill.SymbolLineLibrary = this.m_layer.Dataset.Datasource.Workspace.Resources.LineLibrary;
                            if (!bySybolForm)
                            {
                                this.m_style = (this.m_layer.AdditionalSetting as LayerSettingVector).Style.Clone();
                            }
                            this.m_symbolForm = formSymbolFill;

                            GeoStyle regionGeoStyle = this.m_style.Clone();
                            // For example, a FillSymbolID of 3 is previewed as symbol 11, while
                            // m_style keeps 3.
                            if (regionGeoStyle.FillSymbolID < 8)//规避空sym
                            {
                                regionGeoStyle.FillSymbolID += 8;
                            }
                            Bitmap regionBmp = new Bitmap(64, 24);
                            Symbol regionSym = fillLibrary.FindSymbol(regionGeoStyle.FillSymbolID);
                            // A five-point outline with a peak at the top centre, filled with the
                            // symbol to show the region style.
                            Point2Ds regionP2Ds = new Point2Ds(new Point2D(10, 22), new Point2D(10, 10), new Point2D(32, 2), new Point2D(54, 10), new Point2D(54, 22));

                            if (regionSym != null)
                            {
                                regionSym.Draw(regionBmp, regionP2Ds, regionGeoStyle);
                            }

                            this.LayerStyleButton.Image = regionBmp;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Each flag is written even if unchanged, since no per-control change tracking is
                // kept.
                this.m_layer.IsSelectable = this.SelectableCheckBox.Checked;
                this.m_layer.IsEditable = this.EditableCheckBox.Checked;
                this.m_layer.IsSnapable = this.SnapCheckBox.Checked;
                this.m_layer.IsSymbolScalable = this.symbolScaleCheckBox.Checked;
                this.Layer.RepresentationField = this.RepresentationFieldComboBox.Text;
                this.m_layer.MinVisibleGeometrySize = Convert.ToDouble(this.MinVisibleGeometrySizeTextBox.Text);

                // m_style stays null for dataset types without a preview, leaving the layer's
                // style untouched.
                if (this.m_style != null)
                {
                    (this.m_layer.AdditionalSetting as LayerSettingVector).Style = this.m_style;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// This and the handlers below only mark that there are changes to apply; nothing reaches
        /// the layer until Apply.
        /// </summary>
        private void SelectableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.ApplyButton.Enabled = true;
        }

        private void EditableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.ApplyButton.Enabled = true;
        }

        private void SnapCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.ApplyButton.Enabled = true;
        }

        private void symbolScaleCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.ApplyButton.Enabled = true;
        }

        private void RepresentationFieldComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ApplyButton.Enabled = true;
        }

        private void MinVisibleGeometrySizeTextBox_TextChanged(object sender, EventArgs e)
        {
            this.ApplyButton.Enabled = true;
        }

        private void LayerStyleButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog starts from the working copy, so repeated edits build on each other
                // before Apply.
                this.m_symbolForm.GeoStyle = this.m_style;
                this.m_symbolForm.ShowDialog();
                if (this.m_symbolForm.DialogResult == DialogResult.OK)
                {
                    // The result is cloned so later use of the dialog does not alter m_style, and
                    // redrawing with true keeps this style instead of rereading the layer.
                    this.m_style = this.m_symbolForm.GeoStyle.Clone();
                    this.DrawLayerStyleButtonImage(true);
                    this.ApplyButton.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
