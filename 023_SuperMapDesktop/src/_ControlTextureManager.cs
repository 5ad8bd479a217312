/*
 * Lets the user edit the side and top textures of the selected 3D layers in a scene window. The
 * Layer3Ds setter is the entry point. SetControlsEnabled sorts the given layers into a side list
 * and a top list, and when the selection changes in a way that matters, FillControls loads field
 * names, InitialControls shows the current settings and SetCheckBoxEnabled updates the keep-ratio
 * boxes. Each combo and checkbox handler checks the user's input and remembers the last accepted
 * value. It then passes the value to a Set method, which writes it to every layer in the matching
 * list, calls UpdateData on each one and refreshes the scene once. m_isInitialControls is raised
 * while the controls are being loaded, so the handlers skip writing back to the layers during that
 * time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    public partial class _ControlTextureManager : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary>
        /// Builds the designer controls, swaps in the localized texts, creates the two layer lists
        /// and disables every texture combo until a qualifying layer arrives through Layer3Ds. It
        /// then keeps the scene window and fills the two repeat-mode combos. Those combos keep
        /// their items for the life of the control, because FillControls never clears them.
        /// </summary>
        public _ControlTextureManager(IFormScene formScene)
        {
            // InitializeComponent has to run first, because every later call here reads or writes
            // controls that it creates.
            this.InitializeComponent();
            // Overwrites the placeholder texts that the designer assigned, so the labels show
            // resource strings instead of control names.
            this.InitialResources();

            // The lists exist from construction onward, so SetControlsEnabled can always Clear
            // them and the Set methods can iterate them, even though both start empty.
            this.m_sideEnabledLayers = new List<Layer3D>();
            this.m_topEnabledLayers = new List<Layer3D>();

            // Both groups start disabled. The checkboxes are not touched here; SetCheckBoxEnabled
            // later disables them because the tiling combos are disabled.
            this.SetSideEnabled(false);
            this.SetTopEnabled(false);

            // The scene window may be null. RefreshScene checks for that before it touches the
            // scene.
            this.m_currentScene = formScene;

            // Item order matters: index 0 is repeat-times and index 1 is real-size.
            // InitialControls and both repeat-mode handlers map SelectedIndex to TextureRepeatMode
            // by these positions.
            this.m_comboBoxSideRepeatMode.Items.Add(SuperMap.Desktop.Properties.RealspaceViewResources.String_TextureRepeatMode_RepeatTimes);
            this.m_comboBoxSideRepeatMode.Items.Add(SuperMap.Desktop.Properties.RealspaceViewResources.String_TextureRepeatMode_RealSize);

            // Uses the same two items in the same order as the side combo, so one index-to-mode
            // mapping serves both groups.
            this.m_comboBoxTopRepeatMode.Items.Add(SuperMap.Desktop.Properties.RealspaceViewResources.String_TextureRepeatMode_RepeatTimes);
            this.m_comboBoxTopRepeatMode.Items.Add(SuperMap.Desktop.Properties.RealspaceViewResources.String_TextureRepeatMode_RealSize);
        }

        /// <summary>
        /// 初始化界面的中英文资源
        /// </summary>
        private void InitialResources()
        {
            // The side and top groups use the same resource strings for their file, mode and
            // tiling labels. The tiling labels start with the repeat-times wording, and the
            // repeat-mode handlers switch them to the real-size wording when index 1 is chosen.
            this.m_groupBoxSideTexture.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlTextureManager_Side;
            this.m_labelSideTextureFile.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlTextureManager_TextureFile;
            this.m_labelSideRepeatMode.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlTextureManager_RepeatMode;
            this.m_labelSideTilingU.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlTextureManager_RepeatTimeTilingU;
            this.m_labelSideTilingV.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DTexture_RepeatTimesTilingV;

            this.m_groupBoxTopTeture.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlTextureManager_Top;
            this.m_labelTopTextureFile.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlTextureManager_TextureFile;
            this.m_labelTopRepeatMode.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlTextureManager_RepeatMode;
            this.m_labelTopTilingU.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlTextureManager_RepeatTimeTilingU;
            this.m_labelTopTilingV.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DTexture_RepeatTimesTilingV;

            // Both checkboxes use one shared resource string, because the group box already says
            // whether it applies to the side or the top.
            this.m_checkBoxKeepSideUVScale.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlTextureManager_KeepUVScale;
            this.m_checkBoxKeepTopUVScale.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlTextureManager_KeepUVScale;
        }

        /// <summary>
        /// 设置侧面纹理控件可用性
        /// </summary>
        private void SetSideEnabled(bool enabled)
        {
            // Each Enabled property is written only when it actually changes. The checkbox is left
            // alone here; SetCheckBoxEnabled reads the tiling combos' Enabled state to decide the
            // checkbox's state.
            if (this.m_comboBoxSideTextureFile.Enabled != enabled)
                this.m_comboBoxSideTextureFile.Enabled = enabled;

            if (this.m_comboBoxSideRepeatMode.Enabled != enabled)
                this.m_comboBoxSideRepeatMode.Enabled = enabled;

            if (this.m_comboBoxSideTilingU.Enabled != enabled)
                this.m_comboBoxSideTilingU.Enabled = enabled;

            if (this.m_comboBoxSideTilingV.Enabled != enabled)
                this.m_comboBoxSideTilingV.Enabled = enabled;
        }

        /// <summary>
        /// 设置顶面纹理控件可用性
        /// </summary>
        private void SetTopEnabled(bool enabled)
        {
            // The top-face version of SetSideEnabled. It covers the same four combos and writes
            // them in the same order.
            if (this.m_comboBoxTopTextureFile.Enabled != enabled)
                this.m_comboBoxTopTextureFile.Enabled = enabled;

            if (this.m_comboBoxTopRepeatMode.Enabled != enabled)
                this.m_comboBoxTopRepeatMode.Enabled = enabled;

            if (this.m_comboBoxTopTilingU.Enabled != enabled)
                this.m_comboBoxTopTilingU.Enabled = enabled;

            if (this.m_comboBoxTopTilingV.Enabled != enabled)
                this.m_comboBoxTopTilingV.Enabled = enabled;
        }

        /// <summary>
        /// Holds the side checkbox's Checked value from the moment it was last disabled, so that
        /// re-enabling it restores the user's choice. It starts as true, so the first re-enable
        /// leaves the box checked.
        /// </summary>
        private bool m_preCheckBoxSideChecked = true;
        /// <summary>
        /// The top-face counterpart of m_preCheckBoxSideChecked.
        /// </summary>
        private bool m_preCheckBoxTopChecked = true;
        /// <summary>
        /// 设置之前保持宽高比的状态
        /// </summary>
        private void SetCheckBoxEnabled()
        {
            // Keeping the ratio only makes sense when both U and V hold typed numbers. Once
            // FillControls has run, the tiling items are field names only, so Items.Contains being
            // true means that a field is chosen. An empty text or a disabled combo also blocks the
            // checkbox.
            string uText = this.m_comboBoxSideTilingU.Text;
            string vText = this.m_comboBoxSideTilingV.Text;
            //横纵尺寸错误时，不能保持宽高比
            if (this.m_comboBoxSideTilingU.Items.Contains(uText) ||
                this.m_comboBoxSideTilingV.Items.Contains(vText) ||
                this.m_comboBoxSideTilingU.Text == string.Empty ||
                this.m_comboBoxSideTilingV.Text == string.Empty ||
                !this.m_comboBoxSideTilingU.Enabled ||
                !this.m_comboBoxSideTilingV.Enabled)
            {
                // This acts only on the change from enabled to disabled. The current Checked value
                // is saved before it is cleared; if the two steps were swapped, the saved value
                // would always be false.
                if (this.m_checkBoxKeepSideUVScale.Enabled)
                {
                    this.m_preCheckBoxSideChecked = this.m_checkBoxKeepSideUVScale.Checked;//记录之前的状态
                    this.m_checkBoxKeepSideUVScale.Checked = false;
                    this.m_checkBoxKeepSideUVScale.Enabled = false;
                }
            }
            else
            {
                // Enabled is set before Checked. When CheckedChanged fires, it sees Enabled and
                // Checked both true and recomputes the ratio from the current texts. For example,
                // U "4" and V "2" give a ratio of 2.
                if (!this.m_checkBoxKeepSideUVScale.Enabled)
                {
                    this.m_checkBoxKeepSideUVScale.Enabled = true;
                    this.m_checkBoxKeepSideUVScale.Checked = this.m_preCheckBoxSideChecked;//恢复之前的状态
                }
            }

            // Applies the same checks to the top pair, using its own saved state and checkbox.
            string topUText = this.m_comboBoxTopTilingU.Text;
            string topVText = this.m_comboBoxTopTilingV.Text;
            //横纵尺寸错误时，不能保持宽高比
            if (this.m_comboBoxTopTilingU.Items.Contains(topUText) ||
                this.m_comboBoxTopTilingV.Items.Contains(topVText) ||
                this.m_comboBoxTopTilingU.Text == string.Empty ||
                this.m_comboBoxTopTilingV.Text == string.Empty ||
                !this.m_comboBoxTopTilingU.Enabled ||
                !this.m_comboBoxTopTilingV.Enabled)
            {
                if (this.m_checkBoxKeepTopUVScale.Enabled)
                {
                    this.m_preCheckBoxTopChecked = this.m_checkBoxKeepTopUVScale.Checked;//记录之前的状态
                    this.m_checkBoxKeepTopUVScale.Checked = false;
                    this.m_checkBoxKeepTopUVScale.Enabled = false;
                }
            }
            else
            {
                if (!this.m_checkBoxKeepTopUVScale.Enabled)
                {
                    this.m_checkBoxKeepTopUVScale.Enabled = true;
                    this.m_checkBoxKeepTopUVScale.Checked = this.m_preCheckBoxTopChecked;//恢复之前的状态
                }
            }
        }

        /// <summary>
        /// 设置控件可用性
        /// </summary>
        private void SetControlsEnabled(Layer3D[] layers)
        {
            // Both lists are rebuilt from scratch on every call, so a layer that no longer
            // qualifies, for example after its altitude mode changed to NONE, drops out.
            this.m_sideEnabledLayers.Clear();
            this.m_topEnabledLayers.Clear();
            // With a null or empty array, both lists stay empty and the last two calls disable
            // every texture combo.
            if (layers != null && layers.Length > 0)
            {
                foreach (Layer3D layer in layers)
                {
                    // A dataset layer qualifies when its setting is vector and its dataset is not
                    // Point, PointZ, Text or TOPOREGIONZ.
                    if (layer.Type == Layer3DType.Dataset)
                    {
                        Layer3DDataset layer3DDataset = layer as Layer3DDataset;
                        // The null check on AdditionalSetting comes first, so a layer without a
                        // setting is skipped before its Type is read.
                        if (layer3DDataset.AdditionalSetting != null && layer3DDataset.AdditionalSetting.Type == Layer3DSettingType.VECTOR &&
                           layer3DDataset.Dataset.Type != DatasetType.Point &&
                           layer3DDataset.Dataset.Type != DatasetType.PointZ &&
                           layer3DDataset.Dataset.Type != DatasetType.Text &&
                           layer3DDataset.Dataset.Type != DatasetType.TOPOREGIONZ)
                        {
                            // The setting type was checked just above, so this cast yields a
                            // vector setting.
                            Layer3DSettingVector setting = layer3DDataset.AdditionalSetting as Layer3DSettingVector;
                            // Layers whose altitude mode is NONE go into neither list.
                            if (setting.Style.AltitudeMode != AltitudeMode.NONE)
                            {
                                // Every qualifying dataset layer gets side textures. Line, LineZ
                                // and LineM datasets are kept out of the top list, so their
                                // top-face combos stay disabled when only lines are selected.
                                this.m_sideEnabledLayers.Add(layer);
                                if (layer3DDataset.Dataset.Type != DatasetType.Line &&
                                    layer3DDataset.Dataset.Type != DatasetType.LineZ &&
                                    layer3DDataset.Dataset.Type != DatasetType.LineM)
                                    this.m_topEnabledLayers.Add(layer);
                            }
                        }
                    }
                    else if (layer.Type == Layer3DType.VectorFile)
                    {
                        // A vector file layer qualifies when it is not CAD data and its altitude
                        // mode is not NONE. Such a layer goes into both lists.
                        Layer3DVectorFile layerVectorFile = layer as Layer3DVectorFile;
                        if (layerVectorFile.DataType != Layer3DVectorFileDataType.CAD && layerVectorFile.Style.AltitudeMode != AltitudeMode.NONE)
                        {
                            this.m_sideEnabledLayers.Add(layer);
                            this.m_topEnabledLayers.Add(layer);
                        }
                    }
                }
            }
            // Each group is enabled as soon as at least one layer qualifies for it. Mixed
            // selections can therefore have side editing on and top editing off.
            this.SetSideEnabled(this.m_sideEnabledLayers.Count > 0);
            this.SetTopEnabled(this.m_topEnabledLayers.Count > 0);
        }

        /// <summary>
        /// 填充控件
        /// </summary>
        private void FillControls()
        {
            // Clears the six field-based combos. The repeat-mode combos are not cleared, because
            // their two items are fixed.
            this.m_comboBoxSideTextureFile.Items.Clear();
            this.m_comboBoxSideTilingU.Items.Clear();
            this.m_comboBoxSideTilingV.Items.Clear();
            this.m_comboBoxTopTextureFile.Items.Clear();
            this.m_comboBoxTopTilingU.Items.Clear();
            this.m_comboBoxTopTilingV.Items.Clear();

            // The empty entry always sits at index 0. Choosing it takes the clearing branch in the
            // texture-file handlers.
            this.m_comboBoxSideTextureFile.Items.Add(string.Empty);
            this.m_comboBoxTopTextureFile.Items.Add(string.Empty);

            // Field names are listed only for a single layer. With several layers, the file combo
            // offers just the empty entry and the select-files entry, and the tiling combos stay
            // free-text only.
            if (this.m_sideEnabledLayers.Count == 1)
            {
                // SetControlsEnabled only admits Dataset and VectorFile layers, so one of the two
                // branches below always assigns fieldInfos.
                FieldInfos fieldInfos = null;
                Layer3D layer = this.m_sideEnabledLayers[0];
                if (layer != null && layer.Type == Layer3DType.Dataset)
                {
                    Layer3DDataset layerDataset = layer as Layer3DDataset;
                    fieldInfos = (layerDataset.Dataset as DatasetVector).FieldInfos;
                }
                else if (layer != null && layer.Type == Layer3DType.VectorFile)
                {
                    Layer3DVectorFile layerFileVector = layer as Layer3DVectorFile;
                    fieldInfos = layerFileVector.GetFieldInfos();
                }
                // System fields are skipped. Text fields become texture-file choices. Fields that
                // _Toolkit.IsNumericField accepts are added to both the U and the V combo, so the
                // two lists match.
                foreach (FieldInfo fieldInfo in fieldInfos)
                {
                    if (!fieldInfo.IsSystemField && fieldInfo.Type == FieldType.Text)
                        this.m_comboBoxSideTextureFile.Items.Add(fieldInfo.Name);
                    if (!fieldInfo.IsSystemField && _Toolkit.IsNumericField(fieldInfo))
                    {
                        this.m_comboBoxSideTilingU.Items.Add(fieldInfo.Name);
                        this.m_comboBoxSideTilingV.Items.Add(fieldInfo.Name);
                    }
                }
            }

            // The select-files entry is placed after all field names. At most one path entry is
            // added later, after it, so the item layout is: empty, text fields, select-files, then
            // an optional path entry.
            this.m_comboBoxSideTextureFile.Items.Add(SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlTextureManager_SelectFiles);

            // Fills the top combos the same way as the side combos, using the single top-list
            // layer.
            if (this.m_topEnabledLayers.Count == 1)
            {
                FieldInfos fieldInfos = null;
                Layer3D layer = this.m_topEnabledLayers[0];
                if (layer != null && layer.Type == Layer3DType.Dataset)
                {
                    Layer3DDataset layerDataset = layer as Layer3DDataset;
                    fieldInfos = (layerDataset.Dataset as DatasetVector).FieldInfos;
                }
                else if (layer != null && layer.Type == Layer3DType.VectorFile)
                {
                    Layer3DVectorFile layerFileVector = layer as Layer3DVectorFile;
                    fieldInfos = layerFileVector.GetFieldInfos();
                }
                foreach (FieldInfo fieldInfo in fieldInfos)
                {
                    if (!fieldInfo.IsSystemField && fieldInfo.Type == FieldType.Text)
                        this.m_comboBoxTopTextureFile.Items.Add(fieldInfo.Name);
                    if (!fieldInfo.IsSystemField && _Toolkit.IsNumericField(fieldInfo))
                    {
                        this.m_comboBoxTopTilingU.Items.Add(fieldInfo.Name);
                        this.m_comboBoxTopTilingV.Items.Add(fieldInfo.Name);
                    }
                }
            }

            // The top combo ends with the same select-files entry, which the top handler also
            // recognizes by its text.
            this.m_comboBoxTopTextureFile.Items.Add(SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlTextureManager_SelectFiles);
        }

        /// <summary>
        /// Set to true while InitialControls assigns selections and texts. Every combo handler
        /// returns early while it is true, so loading the current state does not write anything
        /// back to the layers.
        /// </summary>
        private bool m_isInitialControls;
        /// <summary>
        /// 初始化侧面和顶面纹理控件
        /// </summary>
        private void InitialControls()
        {
            // Raised before any combo is touched. The finally block lowers it again.
            this.m_isInitialControls = true;

            Layer3D layer = null;
            Layer3DSettingVector setting = null;
            try
            {
                // With exactly one layer, its own settings are shown. With several layers, fixed
                // defaults are shown instead.
                if (this.m_sideEnabledLayers.Count == 1)
                {
                    layer = this.m_sideEnabledLayers[0];
                    setting = this.GetLayer3DSettingVector(layer);
                    if (setting != null)
                    {
                        // Explicit texture files take precedence over a texture field. The files
                        // are joined into one ';'-terminated text, added as the last item after
                        // select-files and selected, which matches the layout the side handler
                        // expects for its path-entry branch.
                        if (setting.Style.SideTextureFiles != null && setting.Style.SideTextureFiles.Length > 0 &&
                            GetFileNamesText(setting.Style.SideTextureFiles) != string.Empty)
                        {
                            string fileNamesText = GetFileNamesText(setting.Style.SideTextureFiles);
                            this.m_comboBoxSideTextureFile.Items.Insert(this.m_comboBoxSideTextureFile.Items.Count, fileNamesText);
                            this.m_comboBoxSideTextureFile.SelectedItem = fileNamesText;
                        }
                        else if (setting.SideTextureField != string.Empty && this.m_comboBoxSideTextureFile.Items.Contains(setting.SideTextureField))
                            this.m_comboBoxSideTextureFile.SelectedItem = setting.SideTextureField;
                        // An empty TilingUField means a typed number is in use, so the style value
                        // is shown as text. Otherwise the field is selected only if it is in the
                        // list; if it is not, the text stays empty.
                        if (setting.TilingUField != string.Empty)
                        {
                            if (this.m_comboBoxSideTilingU.Items.Contains(setting.TilingUField))
                                this.m_comboBoxSideTilingU.SelectedItem = setting.TilingUField;
                        }
                        else
                            this.m_comboBoxSideTilingU.Text = setting.Style.TilingU.ToString();
                        // Loads V the same way as U, using TilingVField or, when that field is
                        // empty, Style.TilingV.
                        if (setting.TilingVField != string.Empty)
                        {
                            if (this.m_comboBoxSideTilingV.Items.Contains(setting.TilingVField))
                                this.m_comboBoxSideTilingV.SelectedItem = setting.TilingVField;
                        }
                        else
                            this.m_comboBoxSideTilingV.Text = setting.Style.TilingV.ToString();
                        // Real-size maps to index 1 and repeat-times to index 0. Any other mode
                        // leaves the selection as it was.
                        if (setting.Style.TextureRepeatMode == TextureRepeatMode.UI_REALSIZE)
                            this.m_comboBoxSideRepeatMode.SelectedIndex = 1;
                        else if (setting.Style.TextureRepeatMode == TextureRepeatMode.UI_REPEATTIMES)
                            this.m_comboBoxSideRepeatMode.SelectedIndex = 0;
                    }
                }
                else if(this.m_sideEnabledLayers.Count > 1)
                {
                    // With several layers, no single layer's values are shown. The control shows
                    // repeat-times with U and V both "1", and nothing is written to the layers
                    // until the user edits a value.
                    this.m_comboBoxSideRepeatMode.SelectedIndex = 0;
                    this.m_comboBoxSideTilingU.Text = "1";
                    this.m_comboBoxSideTilingV.Text = "1";
                }
                // The shown texts become the fallback for rejected input. Each text's type is
                // UseField if it names a listed field and UserDefine otherwise.
                this.m_preSideTilingU = this.m_comboBoxSideTilingU.Text;
                this.m_preSideTilingUType = this.m_comboBoxSideTilingU.Items.Contains(this.m_preSideTilingU) ? TextureParameterType.UseField : TextureParameterType.UserDefine;
                this.m_preSideTilingV = this.m_comboBoxSideTilingV.Text;
                this.m_preSideTilingVType = this.m_comboBoxSideTilingV.Items.Contains(this.m_preSideTilingV) ? TextureParameterType.UseField : TextureParameterType.UserDefine;

                // Seeds the keep-ratio value. For example, U "4" and V "2" give a ratio of 2. If
                // either text is not a number or is zero, the previous ratio stays, which is 0
                // before any is computed.
                double uScale = 0;
                double vScale = 0;
                if (double.TryParse(this.m_comboBoxSideTilingU.Text, out uScale) &&
                    double.TryParse(this.m_comboBoxSideTilingV.Text, out vScale) &&
                    uScale != 0 && vScale != 0)
                {
                    this.m_sideUVScale = uScale / vScale;
                }

                // The top face stores one TopTextureFile string instead of an array, so it is
                // shown and selected as is, without joining.
                if (this.m_topEnabledLayers.Count == 1)
                {
                    layer = this.m_topEnabledLayers[0];
                    setting = this.GetLayer3DSettingVector(layer);
                    if (setting != null)
                    {
                        if (!string.IsNullOrEmpty(setting.Style.TopTextureFile))
                        {
                            this.m_comboBoxTopTextureFile.Items.Insert(this.m_comboBoxTopTextureFile.Items.Count, setting.Style.TopTextureFile);
                            this.m_comboBoxTopTextureFile.SelectedItem = setting.Style.TopTextureFile;
                        }
                        else if (setting.TopTextureField != string.Empty && this.m_comboBoxTopTextureFile.Items.Contains(setting.TopTextureField))
                            this.m_comboBoxTopTextureFile.SelectedItem = setting.TopTextureField;
                        // TopTilingUField is handled like the side field: select the field if it
                        // is listed, otherwise show Style.TopTilingU.
                        if (setting.TopTilingUField != string.Empty)
                        {
                            if (this.m_comboBoxTopTilingU.Items.Contains(setting.TopTilingUField))
                                this.m_comboBoxTopTilingU.SelectedItem = setting.TopTilingUField;
                        }
                        else
                            this.m_comboBoxTopTilingU.Text = setting.Style.TopTilingU.ToString();
                        // TopTilingV is handled the same way as TopTilingU.
                        if (setting.TopTilingVField != string.Empty)
                        {
                            if (this.m_comboBoxTopTilingV.Items.Contains(setting.TopTilingVField))
                                this.m_comboBoxTopTilingV.SelectedItem = setting.TopTilingVField;
                        }
                        else
                            this.m_comboBoxTopTilingV.Text = setting.Style.TopTilingV.ToString();
                        // Maps TopTextureRepeatMode onto the combo indices the same way as the
                        // side mode: real-size goes to index 1 and repeat-times to index 0.
                        if (setting.Style.TopTextureRepeatMode == TextureRepeatMode.UI_REALSIZE)
                            this.m_comboBoxTopRepeatMode.SelectedIndex = 1;
                        else if (setting.Style.TopTextureRepeatMode == TextureRepeatMode.UI_REPEATTIMES)
                            this.m_comboBoxTopRepeatMode.SelectedIndex = 0;
                    }
                }
                else if(this.m_topEnabledLayers.Count > 1)
                {
                    // Multiple top layers get the same fixed defaults as multiple side layers.
                    this.m_comboBoxTopRepeatMode.SelectedIndex = 0;
                    this.m_comboBoxTopTilingU.Text = "1";
                    this.m_comboBoxTopTilingV.Text = "1";
                }
                // Seeds the top fallback texts and types, using the same rule as the side pair.
                this.m_preTopTilingU = this.m_comboBoxTopTilingU.Text;
                this.m_preTopTilingUType = this.m_comboBoxTopTilingU.Items.Contains(this.m_preTopTilingU) ? TextureParameterType.UseField : TextureParameterType.UserDefine;
                this.m_preTopTilingV = this.m_comboBoxTopTilingV.Text;
                this.m_preTopTilingVType = this.m_comboBoxTopTilingV.Items.Contains(this.m_preTopTilingV) ? TextureParameterType.UseField : TextureParameterType.UserDefine;

                // Reuses uScale and vScale for the top pair. A zero or non-numeric value leaves
                // the previous m_topUVScale in place.
                if (double.TryParse(this.m_comboBoxTopTilingU.Text, out uScale) &&
                    double.TryParse(this.m_comboBoxTopTilingV.Text, out vScale) &&
                    uScale != 0 && vScale != 0)
                {
                    this.m_topUVScale = uScale / vScale;
                }
            }
            catch
            { }
            finally
            {
                // This runs even if loading threw an exception, so the handlers are never left
                // silenced.
                this.m_isInitialControls = false;
            }
        }
        // 纹理文件相关
        private void m_comboBoxSideTextureFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns while InitialControls is loading the combos, so showing the current setting
            // is not applied back to the layers.
            if (this.m_isInitialControls)
                return;

            // Handles four cases by the selected item: select-files opens a dialog, the empty
            // entry clears the textures, the last item is a stored path list, and anything else is
            // a field name. After FillControls the combo always has at least two items.
            if (this.m_comboBoxSideTextureFile.Items.Count > 0)
            {
                // fileNames stays null and type stays UseField unless a branch below sets them.
                // When the dialog is cancelled, SetSideTextureFiles matches neither of its
                // branches and only refreshes the scene.
                string[] fileNames = null;
                TextureParameterType type = TextureParameterType.UseField;
                if (this.m_comboBoxSideTextureFile.SelectedItem.ToString().Equals(SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlTextureManager_SelectFiles))
                {
                    // Allows multiple files, because the side face takes an array of texture
                    // files.
                    OpenFileDialog fileDialog = new OpenFileDialog();
                    fileDialog.Title = SuperMap.Desktop.Properties.RealspaceViewResources.String_SceneImageOverlay;
                    fileDialog.Filter = SuperMap.Desktop.Properties.RealspaceViewResources.String_SceneScreenPictureFileFilter;
                    fileDialog.Multiselect = true;
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        fileNames = fileDialog.FileNames;
                        // For example, picking "a.png" and "b.png" gives "a.png;b.png;".
                        string fileNamesText = GetFileNamesText(fileNames);
                        bool isSameText = false;
                        // If the same joined text is already listed, it is selected with the
                        // handler detached, so this selection does not re-enter the handler. The
                        // dialog's file names are still applied below.
                        foreach (object item in this.m_comboBoxSideTextureFile.Items)
                        {
                            if (item.ToString().Equals(fileNamesText))
                            {
                                this.m_comboBoxSideTextureFile.SelectedIndexChanged -= m_comboBoxSideTextureFile_SelectedIndexChanged;
                                this.m_comboBoxSideTextureFile.SelectedItem = item;
                                this.m_comboBoxSideTextureFile.SelectedIndexChanged += m_comboBoxSideTextureFile_SelectedIndexChanged;
                                isSameText = true;
                                break;
                            }
                        }
                        if (!isSameText)
                        {
                            // If the last item is still select-files, the joined text is appended
                            // after it. Otherwise the earlier path entry in the last slot is
                            // replaced, so only one path entry is ever kept.
                            int count = this.m_comboBoxSideTextureFile.Items.Count;
                            if (this.m_comboBoxSideTextureFile.Items[count - 1].ToString() == SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlTextureManager_SelectFiles)
                                this.m_comboBoxSideTextureFile.Items.Insert(this.m_comboBoxSideTextureFile.Items.Count, fileNamesText);
                            else
                                this.m_comboBoxSideTextureFile.Items[count - 1] = fileNamesText;
                            // Setting SelectedIndex to a new value raises SelectedIndexChanged
                            // while this handler is still running. That nested call takes the
                            // last-item branch with the split text before this call applies the
                            // dialog's names.
                            this.m_comboBoxSideTextureFile.SelectedIndex = this.m_comboBoxSideTextureFile.Items.Count - 1;
                        }
                        // Dialog files are typed values, so SetSideTextureFiles clears
                        // SideTextureField and writes the array into the style.
                        type = TextureParameterType.UserDefine;
                    }
                }
                else if (this.m_comboBoxSideTextureFile.SelectedItem.ToString() == string.Empty)
                {
                    this.m_comboBoxSideTextureFile.UserText = string.Empty;
                    // A null array with UserDefine sends SetSideTextureFiles into its clearing
                    // branch, which empties both the field and the files.
                    type = TextureParameterType.UserDefine;
                    fileNames = null;
                }
                else if (this.m_comboBoxSideTextureFile.SelectedIndex == this.m_comboBoxSideTextureFile.Items.Count - 1)
                {
                    // This branch is reached when the select-files entry is not last, meaning the
                    // selected last item is the stored path list.
                    type = TextureParameterType.UserDefine;
                    // Turns the stored ';'-joined text back into separate paths before applying
                    // them.
                    fileNames = this.ConvertStringToPath(this.m_comboBoxSideTextureFile.Text);
                }
                else
                {
                    this.m_comboBoxSideTextureFile.UserText = string.Empty;
                    // A text-field name is passed as a one-element array with type UseField.
                    // SetSideTextureFiles then stores element 0 as SideTextureField.
                    fileNames = new string[] { this.m_comboBoxSideTextureFile.Text };
                }
                // The side counterpart of SetTopTextureFiles. Every branch above ends here, so the
                // scene is refreshed after each selection.
                this.SetSideTextureFiles(fileNames, type);
            }
        }

        /// <summary>
        /// 将字符串转换成字符串数组
        /// </summary>
        private string[] ConvertStringToPath(string fileNamesText)
        {
            // Splits on ';' only. For "a.png;b.png;" the result is {"a.png", "b.png", ""}, with a
            // trailing empty element. A null argument throws inside the try block, gets logged,
            // and the method returns null.
            string[] filePaths = null;
            try
            {
                filePaths = fileNamesText.Split(new char[] { ';' });
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return filePaths;
        }

        /// <summary>
        /// 获取图层的Setting对象
        /// </summary>
        private Layer3DSettingVector GetLayer3DSettingVector(Layer3D layer)
        {
            // Returns null for a null layer, for other layer types, or when the layer's
            // AdditionalSetting is not a Layer3DSettingVector, because of the 'as' casts. Any
            // exception is logged and also gives null.
            Layer3DSettingVector setting = null;
            try
            {
                if (layer != null)
                {
                    if (layer.Type == Layer3DType.Dataset)
                        setting = (layer as Layer3DDataset).AdditionalSetting as Layer3DSettingVector;
                    else if (layer.Type == Layer3DType.VectorFile)
                        setting = (layer as Layer3DVectorFile).AdditionalSetting as Layer3DSettingVector;
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return setting;
        }

        /// <summary>
        /// 设置侧面纹理文件路径
        /// </summary>
        private void SetSideTextureFiles(string[] fileNames, TextureParameterType type)
        {
            // Applies files or a field to every side layer. Nothing is written when the array is
            // empty or when no side layer exists.
            if (fileNames != null && fileNames.Length > 0 && this.m_sideEnabledLayers.Count > 0)
            {
                Layer3DSettingVector setting = null;
                foreach (Layer3D layer in this.m_sideEnabledLayers)
                {
                    setting = this.GetLayer3DSettingVector(layer);
                    // Typed files clear the field first. The style's array is replaced only when
                    // its contents differ, as IsTheSameArray compares them.
                    if (type == TextureParameterType.UserDefine)
                    {
                        setting.SideTextureField = string.Empty;
                        if (!this.IsTheSameArray(setting.Style.SideTextureFiles, fileNames))
                            setting.Style.SideTextureFiles = fileNames;
                    }
                    else
                        setting.SideTextureField = fileNames[0];
                    // UpdateData is called on each layer right after its setting changes. The
                    // scene refresh happens only once, after the loop.
                    layer.UpdateData();
                }
            }
            else if (fileNames == null && type == TextureParameterType.UserDefine)
            {
                Layer3DSettingVector setting = null;
                foreach (Layer3D layer in this.m_sideEnabledLayers)
                {
                    setting = this.GetLayer3DSettingVector(layer);
                    setting.SideTextureField = string.Empty;
                    setting.Style.SideTextureFiles = new string[] { };
                    layer.UpdateData();
                }
            }
            // The scene is refreshed on every call, even when no branch wrote anything.
            this.RefreshScene();
        }

        /// <summary>
        /// 判断是否是相同的数组
        /// </summary>
        private bool IsTheSameArray(string[] srcString, string[] desString)
        {
            // Compares element by element with ordinal string equality, and order matters:
            // {"a","b"} against {"b","a"} gives false. A null argument throws, is logged, and
            // returns false, so a missing current array counts as different.
            bool isSameArray = false;
            try
            {
                if (srcString.Length == desString.Length)
                {
                    isSameArray = true;
                    for (int i = 0; i < srcString.Length; i++)
                    {
                        if (srcString[i] != desString[i])
                        {
                            isSameArray = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return isSameArray;
        }

        /// <summary>
        /// 获取文件组成的字符串。
        /// </summary>
        private string GetFileNamesText(string[] fileNames)
        {
            // Appends ';' after each non-empty name, including the last one. For example,
            // {"a.png", "", "b.png"} gives "a.png;b.png;". A null or empty array, or one holding
            // only empty names, gives an empty string, which InitialControls treats as no files.
            string fileNamesText = string.Empty;
            if (fileNames != null && fileNames.Length > 0)
            {
                foreach (string fileName in fileNames)
                {
                    if (!string.IsNullOrEmpty(fileName))
                        fileNamesText += fileName + ";";
                }
            }
            return fileNamesText;
        }

        /// <summary>
        /// Top-face handler. Unlike the side handler, it works with a single path string instead of
        /// an array.
        /// </summary>
        private void m_comboBoxTopTextureFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_isInitialControls)
                return;

            if (this.m_comboBoxSideTextureFile.Items.Count > 0)
            {
                // fileName stays null and type stays UseField unless a branch below assigns them.
                string fileName = null;
                TextureParameterType type = TextureParameterType.UseField;
                if (this.m_comboBoxTopTextureFile.SelectedItem.ToString().Equals(SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlTextureManager_SelectFiles))
                {
                    OpenFileDialog fileDialog = new OpenFileDialog();
                    fileDialog.Title = SuperMap.Desktop.Properties.RealspaceViewResources.String_SceneImageOverlay;
                    fileDialog.Filter = SuperMap.Desktop.Properties.RealspaceViewResources.String_SceneScreenPictureFileFilter;
                    // Single selection only, because the top style holds one TopTextureFile.
                    fileDialog.Multiselect = false;
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        fileName = fileDialog.FileName;
                        // The type is set as soon as the dialog returns OK. The dialog's path is
                        // compared directly with the items, without joining.
                        type = TextureParameterType.UserDefine;
                        bool isSameText = false;
                        foreach (object item in this.m_comboBoxTopTextureFile.Items)
                        {
                            if (item.ToString().Equals(fileName))
                            {
                                this.m_comboBoxTopTextureFile.SelectedIndexChanged -= m_comboBoxTopTextureFile_SelectedIndexChanged;
                                this.m_comboBoxTopTextureFile.SelectedItem = item;
                                this.m_comboBoxTopTextureFile.SelectedIndexChanged += m_comboBoxTopTextureFile_SelectedIndexChanged;
                                isSameText = true;
                                break;
                            }
                        }
                        if (!isSameText)
                        {
                            // Uses the same append-or-replace rule as the side combo, so at most
                            // one path entry follows select-files.
                            int count = this.m_comboBoxTopTextureFile.Items.Count;
                            if (this.m_comboBoxTopTextureFile.Items[count - 1].ToString() == SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlTextureManager_SelectFiles)
                                this.m_comboBoxTopTextureFile.Items.Insert(this.m_comboBoxTopTextureFile.Items.Count, fileName);
                            else
                                this.m_comboBoxTopTextureFile.Items[count - 1] = fileName;
                            // As on the side, a change of index re-enters this handler through the
                            // last-item branch, which applies the selected path.
                            this.m_comboBoxTopTextureFile.SelectedIndex = this.m_comboBoxTopTextureFile.Items.Count - 1;
                        }
                    }
                }
                else if (this.m_comboBoxTopTextureFile.SelectedItem.ToString() == string.Empty)
                {
                    // An empty name with UserDefine makes SetTopTextureFiles clear both
                    // TopTextureField and TopTextureFile.
                    fileName = string.Empty;
                    type = TextureParameterType.UserDefine;
                    this.m_comboBoxTopTextureFile.UserText = string.Empty;
                }
                else if (this.m_comboBoxTopTextureFile.SelectedIndex == this.m_comboBoxTopTextureFile.Items.Count - 1)
                {
                    type = TextureParameterType.UserDefine;
                    // The last item is the stored path and is used as it is, since a top path
                    // needs no splitting.
                    fileName = this.m_comboBoxTopTextureFile.SelectedItem.ToString();
                }
                else
                {
                    this.m_comboBoxTopTextureFile.UserText = string.Empty;
                    // A field name keeps type UseField, so SetTopTextureFiles writes it to
                    // TopTextureField.
                    fileName = this.m_comboBoxTopTextureFile.Text;
                }
                this.SetTopTextureFiles(fileName, type);
            }
        }

        /// <summary>
        /// 设置顶面的纹理文件
        /// </summary>
        private void SetTopTextureFiles(string fileName, TextureParameterType type)
        {
            
            // A non-empty name is applied to every top layer. Unlike the side version, the field
            // branch also empties TopTextureFile, so only one of the two stays set.
            if (fileName != string.Empty && this.m_topEnabledLayers.Count > 0)
            {
                Layer3DSettingVector setting = null;
                foreach (Layer3D layer in this.m_topEnabledLayers)
                {
                    setting = this.GetLayer3DSettingVector(layer);
                    if (type == TextureParameterType.UserDefine)
                    {
                        setting.TopTextureField = string.Empty;
                        // The style's file is written only when it differs from the current one.
                        if (setting.Style.TopTextureFile != fileName)
                            setting.Style.TopTextureFile = fileName;
                    }
                    else
                    {
                        setting.Style.TopTextureFile = string.Empty;
                        setting.TopTextureField = fileName;
                    }
                    layer.UpdateData();
                }
            }
            else if (type == TextureParameterType.UserDefine)
            {
                // An empty name with UserDefine clears both the field and the file on every top
                // layer.
                Layer3DSettingVector setting = null;
                foreach (Layer3D layer in this.m_topEnabledLayers)
                {
                    setting = this.GetLayer3DSettingVector(layer);
                    setting.TopTextureField = string.Empty;
                    setting.Style.TopTextureFile = string.Empty;
                    layer.UpdateData();
                }
            }
            // The refresh runs on every call, whichever branch was taken.
            this.RefreshScene();
        }

        //纹理重复方式
        private void m_comboBoxSideRepeatMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored during InitialControls, so showing the stored mode does not trigger a change
            // to V.
            if (this.m_isInitialControls)
                return;

            Layer3DSettingVector setting = null;
            // A single layer's setting is used to convert V only when there is exactly one side
            // layer and both tiling combos are enabled. Otherwise only the mode is written.
            if (this.m_comboBoxSideTilingU.Enabled && this.m_comboBoxSideTilingV.Enabled && this.m_sideEnabledLayers.Count == 1)
                setting = this.GetLayer3DSettingVector(this.m_sideEnabledLayers[0]);
            TextureRepeatMode repeatMode = TextureRepeatMode.UI_REPEATTIMES;
            // Index 0 is repeat-times and index 1 is real-size, matching the order set in the
            // constructor. The labels change along with the mode.
            if (this.m_comboBoxSideRepeatMode.SelectedIndex == 0)
            {
                repeatMode = TextureRepeatMode.UI_REPEATTIMES;
                this.m_labelSideTilingU.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlTextureManager_RepeatTimeTilingU;
                this.m_labelSideTilingV.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DTexture_RepeatTimesTilingV;
                // This applies only when both V and the extended height are typed values. Both
                // branches replace TilingV with ExtendedHeight / TilingV, so switching back and
                // forth toggles between a count and a size. For example, height 30 with V 10 gives
                // 3, and switching back gives 30 / 3 = 10.
                if (setting != null && setting.ExtendedHeightField == string.Empty && setting.TilingVField == string.Empty)
                {
                    setting.Style.TilingV = setting.Style.ExtendedHeight / setting.Style.TilingV;
                    // Writing the text raises the V TextChanged handler, which writes the value to
                    // the side layers and may adjust U through the kept ratio.
                    this.m_comboBoxSideTilingV.Text = setting.Style.TilingV.ToString();
                }
            }
            else if (this.m_comboBoxSideRepeatMode.SelectedIndex == 1)
            {
                repeatMode = TextureRepeatMode.UI_REALSIZE;
                this.m_labelSideTilingU.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlTextureManager_RealSizeTilingU;
                this.m_labelSideTilingV.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DTexture_RealSizeTilingV;
                if (setting != null && setting.ExtendedHeightField == string.Empty && setting.TilingVField == string.Empty)
                {
                    setting.Style.TilingV = setting.Style.ExtendedHeight / setting.Style.TilingV;
                    this.m_comboBoxSideTilingV.Text = setting.Style.TilingV.ToString();
                }
            }
            // The mode is applied after V has been converted. Even if the index matched neither
            // item, repeat-times is written as the default.
            this.SetSideTextureRepeatMode(repeatMode);
        }

        /// <summary>
        ///  设置侧面纹理重复方式
        /// </summary>
        private void SetSideTextureRepeatMode(TextureRepeatMode repeatMode)
        {
            // Writes the same mode to every side layer, even when the controls show only the first
            // layer's values.
            if (this.m_sideEnabledLayers.Count > 0)
            {
                Layer3DSettingVector setting = null;
                foreach (Layer3D layer in this.m_sideEnabledLayers)
                {
                    setting = this.GetLayer3DSettingVector(layer);
                    setting.Style.TextureRepeatMode = repeatMode;
                    layer.UpdateData();
                }
            }
            
            // The refresh runs even when there are no side layers.
            this.RefreshScene();
        }

        /// <summary>
        /// Top-face counterpart of the side repeat-mode handler. It resets U to a fixed value
        /// instead of converting V.
        /// </summary>
        private void m_comboBoxTopRepeatMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_isInitialControls)
                return;

            // A setting is read only for a single top layer with both top tiling combos enabled.
            Layer3DSettingVector setting = null;
            if (this.m_comboBoxTopTilingU.Enabled && this.m_comboBoxTopTilingV.Enabled && this.m_topEnabledLayers.Count == 1)
                setting = this.GetLayer3DSettingVector(this.m_topEnabledLayers[0]);
            TextureRepeatMode repeatMode = TextureRepeatMode.UI_REPEATTIMES;
            if (this.m_comboBoxTopRepeatMode.SelectedIndex == 0)
            {
                repeatMode = TextureRepeatMode.UI_REPEATTIMES;
                this.m_labelTopTilingU.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlTextureManager_RepeatTimeTilingU;
                this.m_labelTopTilingV.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DTexture_RepeatTimesTilingV;
                // When U is a typed value, repeat-times resets TopTilingU to 1. The new text
                // raises the TopTilingU handler, which writes it to every top layer.
                if (setting != null && setting.TopTilingUField == string.Empty)
                {
                    setting.Style.TopTilingU = 1;
                    this.m_comboBoxTopTilingU.Text = setting.Style.TopTilingU.ToString();
                }
            }
            else if (this.m_comboBoxTopRepeatMode.SelectedIndex == 1)
            {
                repeatMode = TextureRepeatMode.UI_REALSIZE;
                this.m_labelTopTilingU.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_ControlTextureManager_RealSizeTilingU;
                this.m_labelTopTilingV.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Theme3DTexture_RealSizeTilingV;
                // Real-size resets a typed TopTilingU to 15. V is left unchanged by both modes.
                if (setting != null && setting.TopTilingUField == string.Empty)
                {
                    setting.Style.TopTilingU = 15;
                    this.m_comboBoxTopTilingU.Text = setting.Style.TopTilingU.ToString();
                }
            }
            // Every top layer gets the mode, whichever branch ran.
            this.SetTopTextureRepeatMode(repeatMode);
        }

        /// <summary>
        ///  设置顶面纹理重复方式
        /// </summary>
        private void SetTopTextureRepeatMode(TextureRepeatMode repeatMode)
        {
            // Writes TopTextureRepeatMode to every top layer and calls UpdateData on each one.
            if (this.m_topEnabledLayers.Count > 0)
            {
                Layer3DSettingVector setting = null;
                foreach (Layer3D layer in this.m_topEnabledLayers)
                {
                    setting = this.GetLayer3DSettingVector(layer);
                    setting.Style.TopTextureRepeatMode = repeatMode;
                    layer.UpdateData();
                }
            }
            
            // Refreshes the scene whether or not any layer was changed.
            this.RefreshScene();
        }

        //纹理的重复次数
        private string m_preSideTilingU = string.Empty;
        /// <summary>
        /// These hold the last accepted text for each tiling combo, or the text InitialControls
        /// loaded from the selected layers. A rejected entry reverts to it.
        /// </summary>
        private string m_preTopTilingU = string.Empty;
        /// <summary>
        /// Stays empty until InitialControls runs. Falling back to an empty text makes
        /// SetSideTextureTilingV skip writing to the layers, because it ignores empty text.
        /// </summary>
        private string m_preSideTilingV = string.Empty;
        private string m_preTopTilingV = string.Empty;

        /// <summary>
        /// Validates the side U text in three ways: a listed field name, a non-negative number, or
        /// anything else. Accepted input updates the fallback, and rejected input reverts to it.
        /// </summary>
        private void m_comboBoxSideTilingU_TextChanged(object sender, EventArgs e)
        {
            if (this.m_isInitialControls)
                return;

            string tilingUText = string.Empty;
            TextureParameterType type = TextureParameterType.UseField;
            // A text that names a listed numeric field is applied as a field binding and becomes
            // the new fallback.
            if (this.m_comboBoxSideTilingU.Items.Contains(this.m_comboBoxSideTilingU.Text))
            {
                type = TextureParameterType.UseField;
                tilingUText = this.m_comboBoxSideTilingU.Text;
                this.m_preSideTilingU = tilingUText;
                this.m_preSideTilingUType = type;
            }
            else
            {
                bool isWrong = false;
                double result = 0;
                // A non-negative number is applied as a typed value.
                if (double.TryParse(this.m_comboBoxSideTilingU.Text, out result))
                {
                    if (result >= 0)
                    {
                        type = TextureParameterType.UserDefine;
                        tilingUText = this.m_comboBoxSideTilingU.Text;
                        this.m_preSideTilingU = tilingUText;
                        this.m_preSideTilingUType = type;

                        // With the ratio kept, V becomes U divided by the ratio. For example, a
                        // ratio of 2 and U "6" give V "3". Setting V runs the V handler, which
                        // writes V to the layers.
                        if (this.m_checkBoxKeepSideUVScale.Enabled && this.m_checkBoxKeepSideUVScale.Checked)
                        {
                            double vResult = result / this.m_sideUVScale;
                            this.m_comboBoxSideTilingV.Text = vResult.ToString();
                        }
                    }
                    else
                        isWrong = true;
                }
                else if (this.m_comboBoxSideTilingU.Text != string.Empty)
                    isWrong = true;
                // On rejection, the old text is restored with this handler detached to avoid
                // recursion, and the old value is applied to the layers again.
                if (isWrong)
                {
                    type = this.m_preSideTilingUType;
                    tilingUText = this.m_preSideTilingU;
                    this.m_comboBoxSideTilingU.TextChanged -= this.m_comboBoxSideTilingU_TextChanged;
                    this.m_comboBoxSideTilingU.Text = this.m_preSideTilingU;
                    this.m_comboBoxSideTilingU.TextChanged += this.m_comboBoxSideTilingU_TextChanged;
                }
            }
            // The value is applied first. The checkbox is updated afterwards, because its state
            // depends on the final texts.
            this.SetSideTextureTilingU(tilingUText, type);
            this.SetCheckBoxEnabled();
        }

        /// <summary>
        /// 设置侧面纹理的横向重复
        /// </summary>
        private void SetSideTextureTilingU(string tilingUText, TextureParameterType type)
        {
            // Empty text writes nothing. A field sets TilingUField. A number clears the field and
            // sets TilingU, and a failed parse leaves TilingU as it was.
            if (this.m_sideEnabledLayers.Count > 0 && tilingUText != string.Empty)
            {
                Layer3DSettingVector setting = null;
                foreach (Layer3D layer in this.m_sideEnabledLayers)
                {
                    setting = this.GetLayer3DSettingVector(layer);
                    if (type == TextureParameterType.UseField)
                        setting.TilingUField = tilingUText;
                    else if (type == TextureParameterType.UserDefine)
                    {
                        setting.TilingUField = string.Empty;
                        double result = 1;
                        if (double.TryParse(tilingUText, out result))
                            setting.Style.TilingU = result;
                    }
                    // UpdateData runs for each side layer, whether a field or a number was
                    // written.
                    layer.UpdateData();
                }
            }
            this.RefreshScene();
        }

        /// <summary>
        /// Top-face counterpart of the side U handler. It uses the top ratio, fallback and
        /// checkbox.
        /// </summary>
        private void m_comboBoxTopTilingU_TextChanged(object sender, EventArgs e)
        {
            if (this.m_isInitialControls)
                return;

            string tilingUText = string.Empty;
            TextureParameterType type = TextureParameterType.UseField;
            // A listed field name is accepted as is and becomes the top U fallback.
            if (this.m_comboBoxTopTilingU.Items.Contains(this.m_comboBoxTopTilingU.Text))
            {
                type = TextureParameterType.UseField;
                tilingUText = this.m_comboBoxTopTilingU.Text;
                this.m_preTopTilingU = tilingUText;
                this.m_preTopTilingUType = type;
            }
            else
            {
                bool isWrong = false;
                double result = 0;
                // A non-negative number is accepted. With the ratio kept, V becomes U divided by
                // m_topUVScale.
                if (double.TryParse(this.m_comboBoxTopTilingU.Text, out result))
                {
                    if (result >= 0)
                    {
                        type = TextureParameterType.UserDefine;
                        tilingUText = this.m_comboBoxTopTilingU.Text;
                        this.m_preTopTilingU = tilingUText;
                        this.m_preTopTilingUType = type;

                        if (this.m_checkBoxKeepTopUVScale.Enabled && this.m_checkBoxKeepTopUVScale.Checked)
                        {
                            double vResult = result / this.m_topUVScale;
                            this.m_comboBoxTopTilingV.Text = vResult.ToString();
                        }
                    }
                    else
                        isWrong = true;
                }
                else if (this.m_comboBoxTopTilingU.Text != string.Empty)
                    isWrong = true;
                // A negative number or an unparsable non-empty text reverts to the stored top U
                // text, with this handler detached while the text is reset.
                if (isWrong)
                {
                    type = this.m_preTopTilingUType;
                    tilingUText = this.m_preTopTilingU;
                    this.m_comboBoxTopTilingU.TextChanged -= this.m_comboBoxTopTilingU_TextChanged;
                    this.m_comboBoxTopTilingU.Text = this.m_preTopTilingU;
                    this.m_comboBoxTopTilingU.TextChanged += this.m_comboBoxTopTilingU_TextChanged;
                }
            }
            // Applies the value to the top layers and then re-checks both keep-ratio boxes.
            this.SetTopTextureTilingU(tilingUText, type);
            this.SetCheckBoxEnabled();
        }

        /// <summary>
        /// 设置顶面纹理的横向重复
        /// </summary>
        private void SetTopTextureTilingU(string tilingUText, TextureParameterType type)
        {
            // Empty text writes nothing. Otherwise each top layer gets either TopTilingUField or a
            // parsed TopTilingU.
            if (this.m_topEnabledLayers.Count > 0 && tilingUText != string.Empty)
            {
                Layer3DSettingVector setting = null;
                foreach (Layer3D layer in this.m_topEnabledLayers)
                {
                    setting = this.GetLayer3DSettingVector(layer);
                    if (type == TextureParameterType.UseField)
                        setting.TopTilingUField = tilingUText;
                    else if (type == TextureParameterType.UserDefine)
                    {
                        setting.TopTilingUField = string.Empty;
                        double result = 1;
                        if (double.TryParse(tilingUText, out result))
                            setting.Style.TopTilingU = result;
                    }
                    // UpdateData is called for each top layer, and RefreshScene once after the
                    // loop.
                    layer.UpdateData();
                }
            }
            this.RefreshScene();
        }

        /// <summary>
        /// Side V handler. It mirrors the U handler, but the kept ratio multiplies instead of
        /// divides.
        /// </summary>
        private void m_comboBoxSideTilingV_TextChanged(object sender, EventArgs e)
        {
            if (this.m_isInitialControls)
                return;

            string tilingVText = string.Empty;
            TextureParameterType type = TextureParameterType.UseField;
            // A listed field name is accepted and stored as the side V fallback.
            if (this.m_comboBoxSideTilingV.Items.Contains(this.m_comboBoxSideTilingV.Text))
            {
                type = TextureParameterType.UseField;
                tilingVText = this.m_comboBoxSideTilingV.Text;
                this.m_preSideTilingV = tilingVText;
                this.m_preSideTilingVType = type;
            }
            else
            {
                bool isWrong = false;
                double result = 0;
                if (double.TryParse(this.m_comboBoxSideTilingV.Text, out result))
                {
                    if (result >= 0)
                    {
                        type = TextureParameterType.UserDefine;
                        tilingVText = this.m_comboBoxSideTilingV.Text;
                        this.m_preSideTilingV = tilingVText;
                        this.m_preSideTilingVType = type;

                        // With the ratio kept, U becomes the ratio times V. For example, a ratio
                        // of 2 and V "5" give U "10". Setting U runs the U handler in turn.
                        if (this.m_checkBoxKeepSideUVScale.Enabled && this.m_checkBoxKeepSideUVScale.Checked)
                        {
                            double uResult = this.m_sideUVScale * result;
                            this.m_comboBoxSideTilingU.Text = uResult.ToString();
                        }
                    }
                    else
                        isWrong = true;
                }
                else if (this.m_comboBoxSideTilingV.Text != string.Empty)
                    isWrong = true;
                // Restores the previous V text with this handler detached, and reapplies the
                // previous value.
                if (isWrong)
                {
                    type = this.m_preSideTilingVType;
                    tilingVText = this.m_preSideTilingV;
                    this.m_comboBoxSideTilingV.TextChanged -= this.m_comboBoxSideTilingV_TextChanged;
                    this.m_comboBoxSideTilingV.Text = this.m_preSideTilingV;
                    this.m_comboBoxSideTilingV.TextChanged += this.m_comboBoxSideTilingV_TextChanged;
                }
            }
            // The checkbox check runs after the value is applied, as in the U handler.
            this.SetSideTextureTilingV(tilingVText, type);
            this.SetCheckBoxEnabled();
        }

        /// <summary>
        /// 设置侧面纹理的纵向重复
        /// </summary>
        private void SetSideTextureTilingV(string tilingVText, TextureParameterType type)
        {
            // Empty text writes nothing. A field sets TilingVField. A number clears the field and
            // sets TilingV.
            if (this.m_sideEnabledLayers.Count > 0 && tilingVText != string.Empty)
            {
                Layer3DSettingVector setting = null;
                foreach (Layer3D layer in this.m_sideEnabledLayers)
                {
                    setting = this.GetLayer3DSettingVector(layer);
                    if (type == TextureParameterType.UseField)
                        setting.TilingVField = tilingVText;
                    else if (type == TextureParameterType.UserDefine)
                    {
                        setting.TilingVField = string.Empty;
                        double result = 1;
                        if (double.TryParse(tilingVText, out result))
                            setting.Style.TilingV = result;
                    }
                    // Each side layer is updated right after its own setting is written.
                    layer.UpdateData();
                }
            }
            this.RefreshScene();
        }

        /// <summary>
        /// Top V handler. It uses m_topUVScale, so U becomes the ratio times V when the box is
        /// checked.
        /// </summary>
        private void m_comboBoxTopTilingV_TextChanged(object sender, EventArgs e)
        {
            if (this.m_isInitialControls)
                return;

            string tilingVText = string.Empty;
            TextureParameterType type = TextureParameterType.UseField;
            // A listed field name is accepted and stored as the top V fallback.
            if (this.m_comboBoxTopTilingV.Items.Contains(this.m_comboBoxTopTilingV.Text))
            {
                type = TextureParameterType.UseField;
                tilingVText = this.m_comboBoxTopTilingV.Text;
                this.m_preTopTilingV = tilingVText;
                this.m_preTopTilingVType = type;
            }
            else
            {
                bool isWrong = false;
                double result = 0;
                // Negative numbers and unparsable non-empty text are rejected. Empty text is left
                // as it is and writes nothing.
                if (double.TryParse(this.m_comboBoxTopTilingV.Text, out result))
                {
                    if (result >= 0)
                    {
                        type = TextureParameterType.UserDefine;
                        tilingVText = this.m_comboBoxTopTilingV.Text;
                        this.m_preTopTilingV = tilingVText;
                        this.m_preTopTilingVType = type;

                        if (this.m_checkBoxKeepTopUVScale.Enabled && this.m_checkBoxKeepTopUVScale.Checked)
                        {
                            double uResult = this.m_topUVScale * result;
                            this.m_comboBoxTopTilingU.Text = uResult.ToString();
                        }
                    }
                    else
                        isWrong = true;
                }
                else if (this.m_comboBoxTopTilingV.Text != string.Empty)
                    isWrong = true;
                // Restores the top V fallback with the handler detached, then reapplies it.
                if (isWrong)
                {
                    type = this.m_preTopTilingVType;
                    tilingVText = this.m_preTopTilingV;
                    this.m_comboBoxTopTilingV.TextChanged -= this.m_comboBoxTopTilingV_TextChanged;
                    this.m_comboBoxTopTilingV.Text = this.m_preTopTilingV;
                    this.m_comboBoxTopTilingV.TextChanged += this.m_comboBoxTopTilingV_TextChanged;
                }
            }
            // Applies the value to the top layers and then re-checks the keep-ratio boxes.
            this.SetTopTextureTilingV(tilingVText, type);
            this.SetCheckBoxEnabled();
        }

        /// <summary>
        /// 设置顶面纹理的纵向重复
        /// </summary>
        private void SetTopTextureTilingV(string tilingVText, TextureParameterType type)
        {
            // Writes TopTilingVField, or a parsed TopTilingV, to every top layer. Empty text is
            // skipped.
            if (this.m_topEnabledLayers.Count > 0 && tilingVText != string.Empty)
            {
                Layer3DSettingVector setting = null;
                foreach (Layer3D layer in this.m_topEnabledLayers)
                {
                    setting = this.GetLayer3DSettingVector(layer);
                    if (type == TextureParameterType.UseField)
                        setting.TopTilingVField = tilingVText;
                    else if (type == TextureParameterType.UserDefine)
                    {
                        setting.TopTilingVField = string.Empty;
                        double result = 1;
                        if (double.TryParse(tilingVText, out result))
                            setting.Style.TopTilingV = result;
                    }
                    // The same UpdateData-then-refresh order as the other Set methods.
                    layer.UpdateData();
                }
            }
            this.RefreshScene();
        }

        //保持宽高比
        private void m_checkBoxKeepSideUVScale_CheckedChanged(object sender, EventArgs e)
        {
            // Captures the ratio at the moment the box is checked while enabled. For example, U
            // "3" and V "4" give 0.75. Unchecking keeps the old ratio, which the handlers ignore
            // because they test Checked.
            if (this.m_checkBoxKeepSideUVScale.Enabled && this.m_checkBoxKeepSideUVScale.Checked)
            {
                double uScale = 0;
                double vScale = 0;
                if (double.TryParse(this.m_comboBoxSideTilingU.Text, out uScale) &&
                    double.TryParse(this.m_comboBoxSideTilingV.Text, out vScale) &&
                    uScale != 0 && vScale != 0)
                {
                    // The ratio is stored as U / V. The U handler divides by it and the V handler
                    // multiplies by it.
                    this.m_sideUVScale = uScale / vScale;
                }
            }
        }

        private void m_checkBoxKeepTopUVScale_CheckedChanged(object sender, EventArgs e)
        {
            // Same capture for the top pair. Zero or non-numeric texts keep the previous
            // m_topUVScale.
            if (this.m_checkBoxKeepTopUVScale.Enabled && this.m_checkBoxKeepTopUVScale.Checked)
            {
                double topUScale = 0;
                double topVScale = 0;
                if (double.TryParse(this.m_comboBoxTopTilingU.Text, out topUScale) &&
                    double.TryParse(this.m_comboBoxTopTilingV.Text, out topVScale) &&
                    topUScale != 0 && topVScale != 0)
                {
                    this.m_topUVScale = topUScale / topVScale;
                }
            }
        }

        /// <summary>
        /// 刷新场景
        /// </summary>
        private void RefreshScene()
        {
            // Without a scene window, this does nothing, so the Set methods can call it
            // unconditionally.
            if (this.m_currentScene != null)
            {
                this.m_currentScene.SceneControl.Scene.Refresh();
            }
        }

        #region 参数区
        /// <summary>
        /// The side U/V ratio used by the keep-ratio logic. It is 0 until InitialControls or the
        /// checkbox handler computes it from two non-zero numbers.
        /// </summary>
        private double m_sideUVScale;
        /// <summary>
        /// The top U/V ratio. It is set the same way, from the top tiling texts.
        /// </summary>
        private double m_topUVScale;
        private SuperMap.Realspace.Layer3D[] m_layer3Ds;
        /// <summary>
        /// Assigning this property is the entry point. SetControlsEnabled always runs, but the
        /// combos are refilled and reloaded only when the selection changes in a way that matters.
        /// </summary>
        public SuperMap.Realspace.Layer3D[] Layer3Ds
        {
            get
            {
                return this.m_layer3Ds;
            }
            set
            {
                // A refill happens when either array is null, when one single layer is replaced by
                // another, when the same single dataset layer's altitude mode changed, or when the
                // count moves to or from one. For example, [A,B] to [C,D] only re-enables the
                // controls, without a refill.
                bool isReFill = false;
                if (this.m_layer3Ds == null || value == null)
                    isReFill = true;
                else if (this.m_layer3Ds.Length == 1 && value.Length == 1)
                {
                    // Compares references, so the same layer passed again skips the refill unless
                    // its altitude mode changed.
                    if (this.m_layer3Ds[0] != value[0])
                        isReFill = true;
                    else if (value[0].Type == Layer3DType.Dataset)
                    {
                        // For a single dataset layer that stays selected, only the altitude mode
                        // is checked. Layers with other setting or dataset types never trigger a
                        // refill on this path.
                        Layer3DDataset layer3DDataset = value[0] as Layer3DDataset; 
                        if (layer3DDataset.AdditionalSetting != null && layer3DDataset.AdditionalSetting.Type == Layer3DSettingType.VECTOR 
                            && layer3DDataset.Dataset.Type != DatasetType.Point && layer3DDataset.Dataset.Type != DatasetType.PointZ 
                            && layer3DDataset.Dataset.Type != DatasetType.TOPOREGIONZ)
                        {
                            Layer3DSettingVector vecterSetting = layer3DDataset.AdditionalSetting as Layer3DSettingVector;
                            if (vecterSetting.Style.AltitudeMode != this.m_activeLayerAltitudeMode)
                                isReFill = true;
                            // The mode is stored for the next comparison. It is updated only on
                            // this single-layer path.
                            this.m_activeLayerAltitudeMode = vecterSetting.Style.AltitudeMode;
                        }
                    }
                }
                else if (this.m_layer3Ds.Length == 1 || value.Length == 1)
                    isReFill = true;
                // The new array is stored before SetControlsEnabled reads it.
                this.m_layer3Ds = value;
               
                // Enablement is recomputed on every assignment, even without a refill.
                this.SetControlsEnabled(this.m_layer3Ds);
                if (isReFill)
                {
                    // This order is required: FillControls lists the fields that InitialControls
                    // checks with Items.Contains, and SetCheckBoxEnabled reads the texts that
                    // InitialControls sets.
                    this.FillControls();
                    this.InitialControls();
                    this.SetCheckBoxEnabled();
                }
            }
        }

        //当前场景窗口
        private IFormScene m_currentScene;
        //当前关联对象的高度模式
        private AltitudeMode m_activeLayerAltitudeMode;
        //用户操作
        private TextureParameterType m_preSideTilingUType;
        /// <summary>
        /// Type that goes with m_preTopTilingU, recording whether the fallback text is a field name
        /// or a typed number.
        /// </summary>
        private TextureParameterType m_preTopTilingUType;
        /// <summary>
        /// Type for the side V fallback, restored along with m_preSideTilingV on rejected input.
        /// </summary>
        private TextureParameterType m_preSideTilingVType;
        /// <summary>
        /// Type for the top V fallback. Like the other three, it holds the enum's default value
        /// until InitialControls sets it.
        /// </summary>
        private TextureParameterType m_preTopTilingVType;

        //侧面可用的图层
        private List<Layer3D> m_sideEnabledLayers;

        //顶面可用的图层
        private List<Layer3D> m_topEnabledLayers;

        #endregion
    }
}
