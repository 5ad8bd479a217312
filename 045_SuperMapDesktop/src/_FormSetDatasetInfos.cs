/*
 * Lets the user opt in to up to five dataset settings: target datasource, type to create, encode
 * type, charset and add-to-map mode. Each setting is a checkbox paired with a combo box. The
 * public properties report a combo's text only while its checkbox is checked, and an empty string
 * otherwise. The two controls keep each other in step: picking an item checks the box, and
 * checking a box with nothing picked selects the first item. Lists are filled in the Load handler,
 * the create-type list is owner-drawn with an icon per entry, and the OK and Cancel buttons set
 * DialogResult for the caller to read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using ComboBox = System.Windows.Forms.ComboBox;
using Resources = SuperMap.Desktop.Properties.Resources;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
    public class _FormSetDatasetInfos : UIForm
    {
        /// <summary>
        /// Released by Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ComboBoxDatasource m_comboBoxDatasource;
        /// <summary>
        /// Each UICheckBox below gates the combo box beside it; the matching property reads the
        /// combo only while the box is checked.
        /// </summary>
        private UIComboBox m_comboBoxCreateType;
        private UIComboBox m_comboBox_AddToMap;
        private UICheckBox m_checkBoxDesDatasource;
        private UICheckBox m_checkBoxDatasetType;
        private UICheckBox m_checkBoxEncodeType;
        private UICheckBox m_checkBoxAddToMap;
        private UIComboBox m_comboBoxEncodeType;
        /// <summary>
        /// Drawn as a 1-pixel-high strip in the ButtonShadow color across the form, separating the
        /// setting rows from the OK and Cancel buttons.
        /// </summary>
        private PictureBox m_pictureBox;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UIComboBox m_comboBoxcharSet;
        private UICheckBox m_checkBoxcharSet;

        /// <summary>
        /// Replaces the designer texts with resource strings, so the labels set in
        /// InitializeComponent are only placeholders. Load and DrawItem are subscribed here rather
        /// than in InitializeComponent.
        /// </summary>
        public _FormSetDatasetInfos()
        {
            InitializeComponent();
            Text = DataEditorResources.String_FormSetDatasetInfos;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            // The add-to-map label is the resource text with a colon appended.
            this.m_checkBoxAddToMap.Text = DataEditorResources.String_DataGridViewComboBoxColumn_Name + ":";
            this.m_checkBoxEncodeType.Text = Resources.String_Label_EncodeType;
            this.m_checkBoxDatasetType.Text = CoreResources.String_Control_CreateType;
            this.m_checkBoxDesDatasource.Text = Resources.String_Label_TargetDatasource;
            this.m_checkBoxcharSet.Text = DataEditorResources.String_Charset;
            this.Load += new EventHandler(_FormSetDatasetInfos_Load);
            // Owner drawing must be switched on for the DrawItem handler to run; without it the
            // create-type list would show plain text with no icons.
            this.m_comboBoxCreateType.DrawMode = DrawMode.OwnerDrawFixed;
            this.m_comboBoxCreateType.DrawItem += new DrawItemEventHandler(m_comboBoxCreateType_DrawItem);
        }

        /// <summary>
        /// Returns the datasource combo's Text, not a datasource object, and only when the box is
        /// checked. If the box is checked but nothing is selected, the combo's Text is returned as
        /// it stands.
        /// </summary>
        public string DesDatasourceAlias
        {
            get
            {
                string result = string.Empty;
                if (this.m_checkBoxDesDatasource.Checked)
                {
                    result = this.m_comboBoxDatasource.Text;
                }
                return result;
            }
        }

        /// <summary>
        /// Yields the combo's Text, not the NewDatasetType held in the selected item's Data, so
        /// callers work with a string.
        /// </summary>
        public string DatasetTypeName
        {
            get
            {
                string result = string.Empty;
                if (this.m_checkBoxDatasetType.Checked)
                {
                    result = this.m_comboBoxCreateType.Text;
                }
                return result;
            }
        }

        /// <summary>
        /// An empty string means the user left encoding unset; a checked box gives the combo's Text
        /// rather than the EncodeType value.
        /// </summary>
        public string EncodeTypeName
        {
            get
            {
                string result = string.Empty;
                if (this.m_checkBoxEncodeType.Checked)
                {
                    result = this.m_comboBoxEncodeType.Text;
                }
                return result;
            }
        }

        /// <summary>
        /// Add-to-map entries are plain strings from GetModeName, so a checked box returns one of
        /// those resource texts.
        /// </summary>
        public string AddToMapModeName
        {
            get
            {
                string result = string.Empty;
                if (this.m_checkBoxAddToMap.Checked)
                {
                    result = this.m_comboBox_AddToMap.Text;
                }
                return result;
            }
        }
        /// <summary>
        /// Charset entries are the strings from CharsetWrap.GetCharsetName, so the result is one of
        /// those names, or an empty string when the box is unchecked.
        /// </summary>
        public string charSetName
        {
            get
            {
                string result = string.Empty;
                if (this.m_checkBoxcharSet.Checked)
                {
                    result = this.m_comboBoxcharSet.Text;
                }
                return result;
            }
        }
        #region 控件事件

        /// <summary>
        /// Paints one row of the create-type list: the background, then a square icon chosen from
        /// the item's NewDatasetType, then the item name. Any exception during drawing is
        /// swallowed, leaving whatever was already painted for that row.
        /// </summary>
        private void m_comboBoxCreateType_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                // Fills the background first so that e.BackColor, which is the highlight color for
                // the selected row, shows behind the icon and text.
                e.Graphics.FillRectangle(new SolidBrush(e.BackColor), e.Bounds);
                // Data holds the NewDatasetType that the item was created with in the Load
                // handler.
                ComboBoxItem item = this.m_comboBoxCreateType.Items[e.Index] as ComboBoxItem;
                if (item != null && item.Data != null)
                {
                    Image image = null;
                    // 模板数据集有特殊处理
                    if ((NewDatasetType)item.Data == NewDatasetType.Template)
                    {
                        image = CoreResources.Image_DatasetTemplate;
                    }
                    else
                    {
                        // Other types are mapped to the SDK DatasetType, turned into an image key
                        // by WorkspaceManagerImageList, and looked up in the controls' resource
                        // manager.
                        string key = WorkspaceManagerImageList.GetImageKeyDataset(GetDatasetType((NewDatasetType)item.Data), 0);
                        image = UI.Properties.ControlsResources.ResourceManager.GetObject(key) as Image;
                    }

                    // The icon is a square whose side equals the row height, placed at the row's
                    // top-left corner; for a 16-pixel row at X 0 it covers X 0 to 16.
                    Rectangle rect = new Rectangle();
                    rect.Location = new Point(e.Bounds.Location.X, e.Bounds.Location.Y);
                    rect.Width = e.Bounds.Height;
                    rect.Height = e.Bounds.Height;
                    e.Graphics.DrawImage(image, rect);

                    // Text starts 2 pixels right of the icon and 2 pixels below the row top, so in
                    // that 16-pixel example it is drawn at X 18.
                    TextRenderer.DrawText(e.Graphics, item.Name, e.Font, new Point(rect.Right + 2, e.Bounds.Top + 2), e.ForeColor);

                    // Widens the drop-down to 7 pixels per character plus 20, and the width only
                    // ever grows. From the initial 150 set in InitializeComponent, an 18-character
                    // name needs 146 and changes nothing, while a 19-character name needs 153 and
                    // widens the list.
                    if (this.m_comboBoxCreateType.DropDownWidth < item.Name.Length * 7 + 20)
                    {
                        this.m_comboBoxCreateType.DropDownWidth = item.Name.Length * 7 + 20;
                    }
                }
                else
                {
                    // Entries without Data are drawn as text only, starting 2 pixels from the
                    // list's left edge with no space kept for an icon.
                    TextRenderer.DrawText(e.Graphics, item.Name, e.Font, new Point(2, e.Bounds.Top + 2), e.ForeColor);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Fills the encode, create-type, add-to-map and charset lists in a fixed order; the
        /// datasource list is not touched here. The order matters because the CheckedChanged
        /// handlers select index 0, so the defaults become None, Point, the not-add-to-map text and
        /// OEM. Any exception silently stops the filling of the remaining lists.
        /// </summary>
        private void _FormSetDatasetInfos_Load(object sender, EventArgs e)
        {
            try
            {
                ComboBoxItem item = null;
                #region 编码方式

                // 编码方式
                item = new ComboBoxItem(EncodeType.None, Resources.String_EncodeType_None);
                this.m_comboBoxEncodeType.Items.Add(item);
                item = new ComboBoxItem(EncodeType.Byte, Resources.String_EncodeType_Byte);
                this.m_comboBoxEncodeType.Items.Add(item);
                item = new ComboBoxItem(EncodeType.Int16, Resources.String_EncodeType_Int16);
                this.m_comboBoxEncodeType.Items.Add(item);
                item = new ComboBoxItem(EncodeType.Int24, Resources.String_EncodeType_Int24);
                this.m_comboBoxEncodeType.Items.Add(item);
                item = new ComboBoxItem(EncodeType.Int32, Resources.String_EncodeType_Int32);
                this.m_comboBoxEncodeType.Items.Add(item);

                #endregion

                #region 新建数据集
                // 新建数据集
                item = new ComboBoxItem(NewDatasetType.Point, GetNameByType(NewDatasetType.Point));
                this.m_comboBoxCreateType.Items.Add(item);
                item = new ComboBoxItem(NewDatasetType.Line, GetNameByType(NewDatasetType.Line));
                this.m_comboBoxCreateType.Items.Add(item);
                item = new ComboBoxItem(NewDatasetType.Region, GetNameByType(NewDatasetType.Region));
                this.m_comboBoxCreateType.Items.Add(item);
                item = new ComboBoxItem(NewDatasetType.Text, GetNameByType(NewDatasetType.Text));
                this.m_comboBoxCreateType.Items.Add(item);
                item = new ComboBoxItem(NewDatasetType.CAD, GetNameByType(NewDatasetType.CAD));
                this.m_comboBoxCreateType.Items.Add(item);
                item = new ComboBoxItem(NewDatasetType.Tabular, GetNameByType(NewDatasetType.Tabular));
                this.m_comboBoxCreateType.Items.Add(item);

                item = new ComboBoxItem(NewDatasetType.Point3D, GetNameByType(NewDatasetType.Point3D));
                this.m_comboBoxCreateType.Items.Add(item);

                item = new ComboBoxItem(NewDatasetType.Line3D, GetNameByType(NewDatasetType.Line3D));
                this.m_comboBoxCreateType.Items.Add(item);

                item = new ComboBoxItem(NewDatasetType.Region3D, GetNameByType(NewDatasetType.Region3D));
                this.m_comboBoxCreateType.Items.Add(item);
                

                #endregion
                #region 添加到地图
                // Add-to-map entries are plain strings, unlike the ComboBoxItem entries of the
                // encode and create-type lists.
                this.m_comboBox_AddToMap.Items.Add(GetModeName(WndHandleMode.NoneWnd));
                this.m_comboBox_AddToMap.Items.Add(GetModeName(WndHandleMode.NewWnd));
                // The current-map option is added only when Application.ActiveForm is an IFormMap
                // at load time, so the list holds two or three entries and index 2 exists only in
                // that case.
                if (Application.ActiveForm is IFormMap)
                {
                    this.m_comboBox_AddToMap.Items.Add(GetModeName(WndHandleMode.CurrentWnd));
                }
                #endregion
                #region 编码方式
                // 编码方式
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.OEM));
                // The charset list holds 29 names in this order after OEM; none is selected until
                // the user picks one or checks the box.
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.EastEurope));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.Thai));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.Russian));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.Baltic));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.Arabic));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.Hebrew));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.Vietnamese));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.Turkish));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.Greek));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.ChineseBIG5));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.GB18030));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.Johab));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.Hangeul));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.ShiftJIS));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.MAC));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.Symbol));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.Default));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.ANSI));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.UTF8));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.UTF7));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.Windows1252));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.Korean));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.Unicode));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.Cyrillic));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.XIA5));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.XIA5German));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.XIA5Swedish));
                this.m_comboBoxcharSet.Items.Add(CharsetWrap.GetCharsetName(Charset.XIA5Norwegian));

                Workspace workspace = Application.ActiveApplication.Workspace;

                #endregion
            }
            catch
            { }
        }

        /// <summary>
        /// Maps a NewDatasetType to its resource label; a value outside the ten listed cases leaves
        /// the result as an empty string.
        /// </summary>
        private string GetNameByType(NewDatasetType datasetType)
        {
            string result = string.Empty;
            try
            {
                switch (datasetType)
                {
                    case NewDatasetType.Point:
                        result = Resources.String_DatasetType_Point;
                        break;
                    case NewDatasetType.Line:
                        result = Resources.String_DatasetType_Line;
                        break;
                    case NewDatasetType.Region:
                        result = Resources.String_DatasetType_Region;
                        break;
                    case NewDatasetType.Text:
                        result = Resources.String_DatasetType_Text;
                        break;
                    case NewDatasetType.CAD:
                        result = Resources.String_DatasetType_CAD;
                        break;
                    case NewDatasetType.Tabular:
                        result = Resources.String_DatasetType_Tabular;
                        break;
                    case NewDatasetType.Template:
                        result = Resources.String_DatasetType_Template;
                        break;
                    case NewDatasetType.Point3D:
                        result = Resources.String_DatasetType_Point3D;
                        break;
                    case NewDatasetType.Line3D:
                        result = Resources.String_DatasetType_Line3D;
                        break;
                    case NewDatasetType.Region3D:
                        result = Resources.String_DatasetType_Region3D;
                        break;
                }
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// Maps a WndHandleMode to its label; any value other than NewWnd and CurrentWnd, including
        /// NoneWnd, yields the not-add-to-map text.
        /// </summary>
        private string GetModeName(WndHandleMode mode)
        {
            string result = string.Empty;
            try
            {
                switch (mode)
                {
                    case WndHandleMode.NoneWnd:
                        result = CoreResources.String_UnAddToMap;
                        break;
                    case WndHandleMode.NewWnd:
                        result = CoreResources.String_AddToNewMap;
                        break;
                    case WndHandleMode.CurrentWnd:
                        result = CoreResources.String_AddToCurrentMap;
                        break;
                    default:
                        result = CoreResources.String_UnAddToMap;
                        break;
                }
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// Translates the dialog's NewDatasetType to the SDK DatasetType used for icon keys;
        /// unmatched values fall back to DatasetType.Point and so get the point icon.
        /// </summary>
        private DatasetType GetDatasetType(NewDatasetType type)
        {
            DatasetType result = DatasetType.Point;
            try
            {
                switch (type)
                {
                    case NewDatasetType.Point:
                        result = DatasetType.Point;
                        break;
                    case NewDatasetType.Line:
                        result = DatasetType.Line;
                        break;
                    case NewDatasetType.Region:
                        result = DatasetType.Region;
                        break;
                    case NewDatasetType.Text:
                        result = DatasetType.Text;
                        break;
                    case NewDatasetType.CAD:
                        result = DatasetType.CAD;
                        break;
                    case NewDatasetType.Tabular:
                        result = DatasetType.Tabular;
                        break;
                    case NewDatasetType.Template:
                        result = DatasetType.Template;
                        break;
                    case NewDatasetType.Point3D:
                        result = DatasetType.Point3D;
                        break;
                    case NewDatasetType.Line3D:
                        result = DatasetType.Line3D;
                        break;
                    case NewDatasetType.Region3D:
                        result = DatasetType.Region3D;
                        break;
                }
            }
            catch
            { }
            return result;
        }

        /// <summary>
        /// Choosing a datasource ticks its checkbox, so a selection counts without a separate
        /// click. When the box is already checked, setting Checked to true again raises no
        /// CheckedChanged, so the two handlers do not loop.
        /// </summary>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_checkBoxDesDatasource.Checked = true;
            }
            catch
            { }
        }

        private void m_comboBoxCreateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_checkBoxDatasetType.Checked = true;
            }
            catch
            { }
        }

        private void m_comboBoxEncodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_checkBoxEncodeType.Checked = true;
            }
            catch
            { }
        }

        private void m_comboBox_AddToMap_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_checkBoxAddToMap.Checked = true;
            }
            catch
            { }
        }

        /// <summary>
        /// Setting DialogResult on a modally shown form closes it; pressing Enter also reaches this
        /// handler through AcceptButton.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The button also has DialogResult Cancel set in InitializeComponent and is the form's
        /// CancelButton, so Esc closes the dialog with the same result.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Checking the box with nothing selected picks the first datasource. That raises
        /// SelectedIndexChanged, which sets Checked to true again without a further event. If the
        /// list is empty, setting index 0 throws, and the catch leaves the box checked with no
        /// selection.
        /// </summary>
        private void m_checkBoxDesDatasource_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxDesDatasource.Checked && this.m_comboBoxDatasource.SelectedIndex < 0)
                {
                    this.m_comboBoxDatasource.SelectedIndex = 0;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Same rule as the datasource pair; index 0 here is the Point entry.
        /// </summary>
        private void m_checkBoxDatasetType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxDatasetType.Checked && this.m_comboBoxCreateType.SelectedIndex < 0)
                {
                    this.m_comboBoxCreateType.SelectedIndex = 0;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Index 0 is the EncodeType.None entry, so ticking the box alone reports the None entry's
        /// text rather than an empty string.
        /// </summary>
        private void m_checkBoxEncodeType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxEncodeType.Checked && this.m_comboBoxEncodeType.SelectedIndex < 0)
                {
                    this.m_comboBoxEncodeType.SelectedIndex = 0;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Index 0 is the not-add-to-map entry, which is present whatever the active form is.
        /// </summary>
        private void m_checkBoxAddToMap_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxAddToMap.Checked && this.m_comboBox_AddToMap.SelectedIndex < 0)
                {
                    this.m_comboBox_AddToMap.SelectedIndex = 0;
                }
            }
            catch
            { }
        }

        private void m_comboBoxcharSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_checkBoxcharSet.Checked = true;
            }
            catch
            { }
        }

        /// <summary>
        /// Index 0 is the OEM charset name.
        /// </summary>
        private void m_checkBoxcharSet_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxcharSet.Checked && this.m_comboBoxcharSet.SelectedIndex < 0)
                {
                    this.m_comboBoxcharSet.SelectedIndex = 0;
                }
            }
            catch
            { }
        }
        #endregion

        /// <summary>
        /// Releases the components container when present, then the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls. Combos sit at Y 12, 40, 66, 92 and 118, each with its
        /// checkbox two pixels lower; the combos are anchored top-right, and the buttons and
        /// separator are anchored to the bottom. The SelectedIndexChanged, CheckedChanged and Click
        /// handlers are wired here. The charset pair has TabIndex 20 and 21, so it follows the
        /// buttons in tab order.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_comboBoxDatasource = new ComboBoxDatasource();
            this.m_comboBoxCreateType = new UIComboBox();
            this.m_comboBox_AddToMap = new UIComboBox();
            this.m_checkBoxDesDatasource = new UICheckBox();
            this.m_checkBoxDatasetType = new UICheckBox();
            this.m_checkBoxEncodeType = new UICheckBox();
            this.m_checkBoxAddToMap = new UICheckBox();
            this.m_comboBoxEncodeType = new UIComboBox();
            this.m_pictureBox = new PictureBox();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_comboBoxcharSet = new UIComboBox();
            this.m_checkBoxcharSet = new UICheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_comboBoxDatasource.BackColor = SystemColors.Control;
            this.m_comboBoxDatasource.DrawMode = DrawMode.Normal;
            this.m_comboBoxDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.DropDownWidth = 150;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.IncludeReadOnly = false;
            this.m_comboBoxDatasource.Location = new Point(120, 12);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.SelectedDatasource = null;
            this.m_comboBoxDatasource.Size = new Size(179, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_comboBoxCreateType
            // 
            this.m_comboBoxCreateType.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_comboBoxCreateType.BackColor = SystemColors.Control;
            this.m_comboBoxCreateType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxCreateType.DropDownWidth = 150;
            this.m_comboBoxCreateType.FormattingEnabled = true;
            this.m_comboBoxCreateType.Location = new Point(120, 40);
            this.m_comboBoxCreateType.Name = "m_comboBoxCreateType";
            this.m_comboBoxCreateType.Size = new Size(179, 20);
            this.m_comboBoxCreateType.TabIndex = 3;
            this.m_comboBoxCreateType.SelectedIndexChanged += new EventHandler(this.m_comboBoxCreateType_SelectedIndexChanged);
            // 
            // m_comboBox_AddToMap
            // 
            this.m_comboBox_AddToMap.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_comboBox_AddToMap.BackColor = SystemColors.Control;
            this.m_comboBox_AddToMap.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBox_AddToMap.FormattingEnabled = true;
            this.m_comboBox_AddToMap.Location = new Point(120, 118);
            this.m_comboBox_AddToMap.Name = "m_comboBox_AddToMap";
            this.m_comboBox_AddToMap.Size = new Size(179, 20);
            this.m_comboBox_AddToMap.TabIndex = 7;
            this.m_comboBox_AddToMap.SelectedIndexChanged += new EventHandler(this.m_comboBox_AddToMap_SelectedIndexChanged);
            // 
            // m_checkBoxDesDatasource
            // 
            this.m_checkBoxDesDatasource.AutoSize = true;
            this.m_checkBoxDesDatasource.BackColor = Color.Transparent;
            this.m_checkBoxDesDatasource.Location = new Point(12, 14);
            this.m_checkBoxDesDatasource.Name = "m_checkBoxDesDatasource";
            this.m_checkBoxDesDatasource.Size = new Size(102, 16);
            this.m_checkBoxDesDatasource.TabIndex = 0;
            this.m_checkBoxDesDatasource.Text = "DesDatasource";
            this.m_checkBoxDesDatasource.UseVisualStyleBackColor = true;
            this.m_checkBoxDesDatasource.CheckedChanged += new EventHandler(this.m_checkBoxDesDatasource_CheckedChanged);
            // 
            // m_checkBoxDatasetType
            // 
            this.m_checkBoxDatasetType.AutoSize = true;
            this.m_checkBoxDatasetType.BackColor = Color.Transparent;
            this.m_checkBoxDatasetType.Location = new Point(12, 42);
            this.m_checkBoxDatasetType.Name = "m_checkBoxDatasetType";
            this.m_checkBoxDatasetType.Size = new Size(90, 16);
            this.m_checkBoxDatasetType.TabIndex = 2;
            this.m_checkBoxDatasetType.Text = "DatasetType";
            this.m_checkBoxDatasetType.UseVisualStyleBackColor = true;
            this.m_checkBoxDatasetType.CheckedChanged += new EventHandler(this.m_checkBoxDatasetType_CheckedChanged);
            // 
            // m_checkBoxEncodeType
            // 
            this.m_checkBoxEncodeType.AutoSize = true;
            this.m_checkBoxEncodeType.BackColor = Color.Transparent;
            this.m_checkBoxEncodeType.Location = new Point(12, 68);
            this.m_checkBoxEncodeType.Name = "m_checkBoxEncodeType";
            this.m_checkBoxEncodeType.Size = new Size(84, 16);
            this.m_checkBoxEncodeType.TabIndex = 4;
            this.m_checkBoxEncodeType.Text = "EncodeType";
            this.m_checkBoxEncodeType.UseVisualStyleBackColor = true;
            this.m_checkBoxEncodeType.CheckedChanged += new EventHandler(this.m_checkBoxEncodeType_CheckedChanged);
            // 
            // m_checkBoxAddToMap
            // 
            this.m_checkBoxAddToMap.AutoSize = true;
            this.m_checkBoxAddToMap.BackColor = Color.Transparent;
            this.m_checkBoxAddToMap.Location = new Point(12, 120);
            this.m_checkBoxAddToMap.Name = "m_checkBoxAddToMap";
            this.m_checkBoxAddToMap.Size = new Size(72, 16);
            this.m_checkBoxAddToMap.TabIndex = 6;
            this.m_checkBoxAddToMap.Text = "AddToMap";
            this.m_checkBoxAddToMap.UseVisualStyleBackColor = true;
            this.m_checkBoxAddToMap.CheckedChanged += new EventHandler(this.m_checkBoxAddToMap_CheckedChanged);
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_comboBoxEncodeType.BackColor = SystemColors.Control;
            this.m_comboBoxEncodeType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxEncodeType.DropDownWidth = 150;
            this.m_comboBoxEncodeType.FormattingEnabled = true;
            this.m_comboBoxEncodeType.Location = new Point(120, 66);
            this.m_comboBoxEncodeType.Name = "m_comboBoxEncodeType";
            this.m_comboBoxEncodeType.Size = new Size(179, 20);
            this.m_comboBoxEncodeType.TabIndex = 5;
            this.m_comboBoxEncodeType.SelectedIndexChanged += new EventHandler(this.m_comboBoxEncodeType_SelectedIndexChanged);
            // 
            // m_pictureBox
            // 
            this.m_pictureBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_pictureBox.BackColor = SystemColors.ButtonShadow;
            this.m_pictureBox.Location = new Point(7, 145);
            this.m_pictureBox.Name = "m_pictureBox";
            this.m_pictureBox.Size = new Size(296, 1);
            this.m_pictureBox.TabIndex = 19;
            this.m_pictureBox.TabStop = false;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonOK.Location = new Point(143, 152);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new Size(75, 23);
            this.m_buttonOK.TabIndex = 8;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(224, 152);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new Size(75, 23);
            this.m_buttonCancel.TabIndex = 9;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new EventHandler(this.m_buttonCancel_Click);
            // 
            // m_comboBoxcharSet
            // 
            this.m_comboBoxcharSet.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_comboBoxcharSet.BackColor = SystemColors.Control;
            this.m_comboBoxcharSet.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxcharSet.DropDownWidth = 150;
            this.m_comboBoxcharSet.FormattingEnabled = true;
            this.m_comboBoxcharSet.Location = new Point(120, 92);
            this.m_comboBoxcharSet.Name = "m_comboBoxcharSet";
            this.m_comboBoxcharSet.Size = new Size(179, 20);
            this.m_comboBoxcharSet.TabIndex = 21;
            this.m_comboBoxcharSet.SelectedIndexChanged += new EventHandler(this.m_comboBoxcharSet_SelectedIndexChanged);
            // 
            // m_checkBoxcharSet
            // 
            this.m_checkBoxcharSet.AutoSize = true;
            this.m_checkBoxcharSet.BackColor = Color.Transparent;
            this.m_checkBoxcharSet.Location = new Point(12, 94);
            this.m_checkBoxcharSet.Name = "m_checkBoxcharSet";
            this.m_checkBoxcharSet.Size = new Size(66, 16);
            this.m_checkBoxcharSet.TabIndex = 20;
            this.m_checkBoxcharSet.Text = "charSet";
            this.m_checkBoxcharSet.UseVisualStyleBackColor = true;
            this.m_checkBoxcharSet.CheckedChanged += new EventHandler(this.m_checkBoxcharSet_CheckedChanged);
            // 
            // _FormSetDatasetInfos
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(311, 187);
            this.Controls.Add(this.m_comboBoxcharSet);
            this.Controls.Add(this.m_checkBoxcharSet);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_pictureBox);
            this.Controls.Add(this.m_comboBoxEncodeType);
            this.Controls.Add(this.m_checkBoxAddToMap);
            this.Controls.Add(this.m_checkBoxEncodeType);
            this.Controls.Add(this.m_checkBoxDatasetType);
            this.Controls.Add(this.m_checkBoxDesDatasource);
            this.Controls.Add(this.m_comboBox_AddToMap);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_comboBoxCreateType);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(317, 190);
            this.Name = "_FormSetDatasetInfos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FormSetDatasetInfos";
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
