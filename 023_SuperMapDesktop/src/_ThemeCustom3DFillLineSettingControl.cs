/*
 * Lets a user pick a field name or an expression for each fill, line and altitude property of a
 * custom 3D theme, and writes those expressions back to the theme. When a theme is assigned, the
 * group boxes are enabled to suit the layer's dataset type, and all nine combo boxes are refilled
 * with the dataset's numeric field names plus a final expression entry. A user choice then flows
 * through a shared dictionary that maps each combo box name to a theme property name, and
 * reflection sets that property. With instant refresh on, the theme and scene update at once;
 * otherwise only a flag is raised, and a later UpdateTheme3D call copies every combo box text into
 * the theme. Text that must land in a combo box during its own selection event is held in two
 * fields and written by a one-shot timer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Works as a panel inside a theme settings host, which sets FormScene and Theme and calls
    /// UpdateTheme3D when NeedUpDateTheme is true.
    /// </summary>
    internal class _ThemeCustom3DFillLineSettingControl : _ThemeCustom3DSettingControlBase
    {
        private UIGroupBox m_groupBoxLine;
        private UILabel m_labelLineSymbolID;
        private UILabel m_labelLineColor;
        private UILabel m_labelLineWidth;
        private ComboBoxSearch m_comboBoxLineSymbolID;
        private ComboBoxSearch m_comboBoxLineWidth;
        private ComboBoxSearch m_comboBoxLineColor;
        private UIGroupBox m_groupBoxFill;
        private ComboBoxSearch m_comboBoxFillMode;
        private UILabel m_labelFillMode;
        private ComboBoxSearch m_comboBoxFillForeColor;
        private UILabel m_labelFillForeColor;
        private ComboBoxSearch m_comboBoxFillSymbolID;
        private UILabel m_labelFillSymbolID;
        /// <summary>
        /// The theme being edited; it is null when nothing is assigned or when the assigned Theme3D
        /// is not a Theme3DCustom.
        /// </summary>
        private SuperMap.Realspace.Theme3DCustom m_theme;
        private IFormScene m_formScene;
        /// <summary>
        /// Set when an edit was made while instant refresh was off, so the theme still lacks the
        /// combo box texts; cleared once the theme has been written.
        /// </summary>
        private bool m_isNeedUpDateTheme;
        /// <summary>
        /// Maps a combo box Name to the Theme3DCustom property it edits; filled by
        /// InitializeSettingDictionary and read by GetSettingPropertyName.
        /// </summary>
        private Dictionary<string, string> m_settingDictionary;
        /// <summary>
        /// Field type filters handed to GetFilterFieldNames and to the expression dialog.
        /// </summary>
        private FieldType[] m_fieldTypesInt;
        private FieldType[] m_fieldTypesNum;
        private FieldType[] m_fieldTypesText;
        /// <summary>
        /// One-shot timer that writes m_currentPropertyValue into m_currentComboBox once the
        /// current selection event has returned.
        /// </summary>
        private System.Windows.Forms.Timer m_timer;
        /// <summary>
        /// Combo box whose text is waiting to be written by the timer; null when nothing is
        /// pending.
        /// </summary>
        private UIComboBox m_currentComboBox;
        private string m_currentPropertyValue;
        private System.ComponentModel.IContainer components;
        private UIGroupBox m_groupBoxAltitude;
        private ComboBoxSearch m_comboBoxAltitudeMode;
        private UILabel m_labelAltitudeMode;
        private ComboBoxSearch m_comboBoxExtendedHeight;
        private ComboBoxSearch m_comboBoxBottomAltitude;
        private UILabel m_labelBottomAltitude;
        private UILabel m_labelExtendedHeight;

        /// <summary>
        /// Tells the host whether UpdateTheme3D still has to copy the combo box texts into the
        /// theme.
        /// </summary>
        public override bool NeedUpDateTheme
        {
            get
            {
                return this.m_isNeedUpDateTheme;
            }
            set
            {
                this.m_isNeedUpDateTheme = value;
            }
        }
        internal override IFormScene FormScene
        {
            get
            {
                return this.m_formScene;
            }
            set
            {
                this.m_formScene = value;
            }
        }
        /// <summary>
        /// Assigning null is ignored, so the old theme and the old combo box contents stay in
        /// place.
        /// </summary>
        internal override Theme3D Theme
        {
            get
            {
                return this.m_theme;
            }
            set
            {
                if (value != null)
                {
                    // The as cast yields null for any other theme type; UpdateControl then
                    // disables every group and leaves the combo boxes untouched.
                    this.m_theme = value as Theme3DCustom;
                    this.UpdateControl();
                }
            }
        }
        /// <summary>
        /// Order matters here: the designer controls must exist before resources, the name
        /// dictionary and the handlers reference them.
        /// </summary>
        public _ThemeCustom3DFillLineSettingControl()
        {
            this.InitializeComponent();
            this.InitializeResources();
            // The dictionary keys are the Name values given in InitializeComponent, so this has to
            // run after it.
            this.InitializeSettingDictionary();
            this.RegisterEvents();
            this.HScroll = false; this.VScroll = true;

            // A 30 ms interval is short enough that the deferred text appears almost at once, yet
            // the tick still runs only after the current event handler has returned.
            this.m_timer = new System.Windows.Forms.Timer();
            this.m_timer.Interval = 30;
            this.m_timer.Tick += new System.EventHandler(this.m_timer_Tick);
            this.m_currentPropertyValue = string.Empty;
            this.m_fieldTypesInt = new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64 };
            this.m_fieldTypesNum = new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64, FieldType.Single, FieldType.Double };
            this.m_fieldTypesText = new FieldType[] { FieldType.Text, FieldType.WText };
        }
        /// <summary>
        /// Copies the text of all nine combo boxes into the theme at once, changed or not, and then
        /// redraws the scene.
        /// </summary>
        internal override void UpdateTheme3D()
        {
            try
            {
                if (this.m_theme != null)
                {
                    this.m_theme.FillSymbolIDExpression = this.m_comboBoxFillSymbolID.Text;
                    this.m_theme.FillForeColorExpression = this.m_comboBoxFillForeColor.Text;
                    this.m_theme.FillModeExpression = this.m_comboBoxFillMode.Text;
                    this.m_theme.LineSymbolIDExpression = this.m_comboBoxLineSymbolID.Text;
                    this.m_theme.LineColorExpression = this.m_comboBoxLineColor.Text;
                    this.m_theme.LineWidthExpression = this.m_comboBoxLineWidth.Text;
                    this.m_theme.AltitudeModeExpression = this.m_comboBoxAltitudeMode.Text;
                    this.m_theme.BottomAltitudeExpression = this.m_comboBoxBottomAltitude.Text;
                    this.m_theme.ExtendedHeightExpression = this.m_comboBoxExtendedHeight.Text;
                    this.RefreshScene();
                }
                // The flag is cleared even when no theme is assigned, so the host stops asking for
                // an update in that case as well.
                this.m_isNeedUpDateTheme = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Stopping first makes each Start produce exactly one tick; the pending combo box and
        /// value are then cleared so a later tick has nothing to apply.
        /// </summary>
        private void m_timer_Tick(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Timer timer = sender as System.Windows.Forms.Timer;
                if (timer != null)
                {
                    timer.Stop();
                    if (this.m_currentComboBox != null)
                    {
                        this.m_currentComboBox.Text = this.m_currentPropertyValue;
                        this.m_currentComboBox = null;
                        this.m_currentPropertyValue = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Enter commits whatever text was typed, through the same path as leaving the control.
        /// </summary>
        private void m_comboBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    this.ComboBoxSetPropertyValue(sender as UIComboBox);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Raised when focus leaves a combo box after validation; a typed expression reaches the
        /// theme this way without pressing Enter.
        /// </summary>
        private void m_comboBox_Validated(object sender, EventArgs e)
        {
            try
            {
                this.ComboBoxSetPropertyValue(sender as UIComboBox);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Only a focused combo box is handled, so selection changes caused by code, such as the
        /// refill in AddComboboxItems, do not write to the theme.
        /// </summary>
        private void m_comboBoxFillSymbolID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_comboBoxFillSymbolID.Focused)
            {
                try
                {
                    // Both handlers are detached while the change is processed: setting Text would
                    // raise SelectedIndexChanged again, and the modal expression dialog moves
                    // focus, which would raise Validated and write a value before the dialog
                    // returns.
                    this.m_comboBoxFillSymbolID.SelectedIndexChanged -= new System.EventHandler(this.m_comboBoxFillSymbolID_SelectedIndexChanged);
                    this.m_comboBoxFillSymbolID.Validated -= new System.EventHandler(this.m_comboBox_Validated);
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxFillSymbolID);
                }
                finally
                {
                    // Reattached in finally, so an exception cannot leave the combo box deaf to
                    // later changes.
                    this.m_comboBoxFillSymbolID.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFillSymbolID_SelectedIndexChanged);
                    this.m_comboBoxFillSymbolID.Validated += new System.EventHandler(this.m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same detach, process, reattach pattern as the fill symbol handler, for the fill fore
        /// color property.
        /// </summary>
        private void m_comboBoxFillForeColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_comboBoxFillForeColor.Focused)
            {
                try
                {
                    this.m_comboBoxFillForeColor.SelectedIndexChanged -= new System.EventHandler(this.m_comboBoxFillForeColor_SelectedIndexChanged);
                    this.m_comboBoxFillForeColor.Validated -= new System.EventHandler(this.m_comboBox_Validated);
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxFillForeColor);
                }
                finally
                {
                    this.m_comboBoxFillForeColor.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFillForeColor_SelectedIndexChanged);
                    this.m_comboBoxFillForeColor.Validated += new System.EventHandler(this.m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same pattern, for the fill mode expression.
        /// </summary>
        private void m_comboBoxFillMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_comboBoxFillMode.Focused)
            {
                try
                {
                    this.m_comboBoxFillMode.SelectedIndexChanged -= new System.EventHandler(this.m_comboBoxFillMode_SelectedIndexChanged);
                    this.m_comboBoxFillMode.Validated -= new System.EventHandler(this.m_comboBox_Validated);
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxFillMode);
                }
                finally
                {
                    this.m_comboBoxFillMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFillMode_SelectedIndexChanged);
                    this.m_comboBoxFillMode.Validated += new System.EventHandler(this.m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same pattern, for the line symbol expression.
        /// </summary>
        private void m_comboBoxLineSymbolID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_comboBoxLineSymbolID.Focused)
            {
                try
                {
                    this.m_comboBoxLineSymbolID.SelectedIndexChanged -= new System.EventHandler(this.m_comboBoxLineSymbolID_SelectedIndexChanged);
                    this.m_comboBoxLineSymbolID.Validated -= new System.EventHandler(this.m_comboBox_Validated);
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxLineSymbolID);
                }
                finally
                {
                    this.m_comboBoxLineSymbolID.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLineSymbolID_SelectedIndexChanged);
                    this.m_comboBoxLineSymbolID.Validated += new System.EventHandler(this.m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same pattern, for the line color expression.
        /// </summary>
        private void m_comboBoxLineColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_comboBoxLineColor.Focused)
            {
                try
                {
                    this.m_comboBoxLineColor.SelectedIndexChanged -= new System.EventHandler(this.m_comboBoxLineColor_SelectedIndexChanged);
                    this.m_comboBoxLineColor.Validated -= new System.EventHandler(this.m_comboBox_Validated);
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxLineColor);
                }
                finally
                {
                    this.m_comboBoxLineColor.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLineColor_SelectedIndexChanged);
                    this.m_comboBoxLineColor.Validated += new System.EventHandler(this.m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same pattern, for the line width expression.
        /// </summary>
        private void m_comboBoxLineWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_comboBoxLineWidth.Focused)
            {
                try
                {
                    this.m_comboBoxLineWidth.SelectedIndexChanged -= new System.EventHandler(this.m_comboBoxLineWidth_SelectedIndexChanged);
                    this.m_comboBoxLineWidth.Validated -= new System.EventHandler(this.m_comboBox_Validated);
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxLineWidth);
                }
                finally
                {
                    this.m_comboBoxLineWidth.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLineWidth_SelectedIndexChanged);
                    this.m_comboBoxLineWidth.Validated += new System.EventHandler(this.m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same pattern, for the altitude mode expression.
        /// </summary>
        private void m_comboBoxAltitudeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_comboBoxAltitudeMode.Focused)
            {
                try
                {
                    this.m_comboBoxAltitudeMode.SelectedIndexChanged -= new System.EventHandler(this.m_comboBoxAltitudeMode_SelectedIndexChanged);
                    this.m_comboBoxAltitudeMode.Validated -= new System.EventHandler(this.m_comboBox_Validated);
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxAltitudeMode);
                }
                finally
                {
                    this.m_comboBoxAltitudeMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxAltitudeMode_SelectedIndexChanged);
                    this.m_comboBoxAltitudeMode.Validated += new System.EventHandler(this.m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same pattern, for the bottom altitude expression.
        /// </summary>
        private void m_comboBoxBottomAltitude_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_comboBoxBottomAltitude.Focused)
            {
                try
                {
                    this.m_comboBoxBottomAltitude.SelectedIndexChanged -= new System.EventHandler(this.m_comboBoxBottomAltitude_SelectedIndexChanged);
                    this.m_comboBoxBottomAltitude.Validated -= new System.EventHandler(this.m_comboBox_Validated);
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxBottomAltitude);
                }
                finally
                {
                    this.m_comboBoxBottomAltitude.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxBottomAltitude_SelectedIndexChanged);
                    this.m_comboBoxBottomAltitude.Validated += new System.EventHandler(this.m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same pattern, for the extended height expression.
        /// </summary>
        private void m_comboBoxExtendedHeight_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_comboBoxExtendedHeight.Focused)
            {
                try
                {
                    this.m_comboBoxExtendedHeight.SelectedIndexChanged -= new System.EventHandler(this.m_comboBoxExtendedHeight_SelectedIndexChanged);
                    this.m_comboBoxExtendedHeight.Validated -= new System.EventHandler(this.m_comboBox_Validated);
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxExtendedHeight);
                }
                finally
                {
                    this.m_comboBoxExtendedHeight.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxExtendedHeight_SelectedIndexChanged);
                    this.m_comboBoxExtendedHeight.Validated += new System.EventHandler(this.m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Replaces the design-time captions with localized resource strings.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.m_groupBoxFill.Text = RealspaceViewResources.String_GroupBox_Fill;
                this.m_groupBoxLine.Text = RealspaceViewResources.String_GroupBox_Line;
                this.m_groupBoxAltitude.Text = RealspaceViewResources.String_GroupBox_Altitude;

                this.m_labelFillSymbolID.Text = RealspaceViewResources.String_Label_FillSymbolID;
                this.m_labelFillForeColor.Text = RealspaceViewResources.String_Label_FillForeColor;
                this.m_labelFillMode.Text = RealspaceViewResources.String_Label_FillMode;

                this.m_labelLineSymbolID.Text = RealspaceViewResources.String_Label_LineSymbolID;
                this.m_labelLineColor.Text = RealspaceViewResources.String_Label_LineColor;
                this.m_labelLineWidth.Text = RealspaceViewResources.String_Label_LineWidth;
                
                m_labelAltitudeMode.Text = RealspaceViewResources.String_labelAltitudeMode;
                m_labelBottomAltitude.Text = RealspaceViewResources.String_Theme3DTexture_BottomAltitude;
                m_labelExtendedHeight.Text = RealspaceViewResources.String_Theme3DTexture_ExtendedHeight;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Every combo box gets three handlers: one for selection, which can open the expression
        /// dialog, and KeyDown and Validated, which both commit typed text through
        /// ComboBoxSetPropertyValue.
        /// </summary>
        private void RegisterEvents()
        {
            this.m_comboBoxFillSymbolID.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFillSymbolID_SelectedIndexChanged);
            this.m_comboBoxFillSymbolID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_comboBox_KeyDown);
            this.m_comboBoxFillSymbolID.Validated += new System.EventHandler(this.m_comboBox_Validated);

            this.m_comboBoxFillForeColor.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFillForeColor_SelectedIndexChanged);
            this.m_comboBoxFillForeColor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_comboBox_KeyDown);
            this.m_comboBoxFillForeColor.Validated += new System.EventHandler(this.m_comboBox_Validated);

            this.m_comboBoxFillMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFillMode_SelectedIndexChanged);
            this.m_comboBoxFillMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_comboBox_KeyDown);
            this.m_comboBoxFillMode.Validated += new System.EventHandler(this.m_comboBox_Validated);

            this.m_comboBoxLineSymbolID.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLineSymbolID_SelectedIndexChanged);
            this.m_comboBoxLineSymbolID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_comboBox_KeyDown);
            this.m_comboBoxLineSymbolID.Validated += new System.EventHandler(this.m_comboBox_Validated);

            this.m_comboBoxLineColor.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLineColor_SelectedIndexChanged);
            this.m_comboBoxLineColor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_comboBox_KeyDown);
            this.m_comboBoxLineColor.Validated += new System.EventHandler(this.m_comboBox_Validated);

            this.m_comboBoxLineWidth.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLineWidth_SelectedIndexChanged);
            this.m_comboBoxLineWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_comboBox_KeyDown);
            this.m_comboBoxLineWidth.Validated += new System.EventHandler(this.m_comboBox_Validated);

            this.m_comboBoxAltitudeMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxAltitudeMode_SelectedIndexChanged);
            this.m_comboBoxAltitudeMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_comboBox_KeyDown);
            this.m_comboBoxAltitudeMode.Validated += new System.EventHandler(this.m_comboBox_Validated);

            this.m_comboBoxBottomAltitude.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxBottomAltitude_SelectedIndexChanged);
            this.m_comboBoxBottomAltitude.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_comboBox_KeyDown);
            this.m_comboBoxBottomAltitude.Validated += new System.EventHandler(this.m_comboBox_Validated);

            this.m_comboBoxExtendedHeight.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxExtendedHeight_SelectedIndexChanged);
            this.m_comboBoxExtendedHeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_comboBox_KeyDown);
            this.m_comboBoxExtendedHeight.Validated += new System.EventHandler(this.m_comboBox_Validated);
        }

        /// <summary>
        /// The property names must match public properties of Theme3DCustom exactly, because
        /// GetThemePropertyValue and SetThemePropertyValue look them up by reflection.
        /// </summary>
        private void InitializeSettingDictionary()
        {
            try
            {
                if (this.m_settingDictionary == null)
                {
                    this.m_settingDictionary = new Dictionary<string, string>();
                }

                // Add throws on a duplicate key; the exception is logged and the entries after it
                // are not added, so a second call of this method adds nothing.
                this.m_settingDictionary.Add(this.m_comboBoxFillSymbolID.Name, "FillSymbolIDExpression");
                this.m_settingDictionary.Add(this.m_comboBoxFillForeColor.Name, "FillForeColorExpression");
                this.m_settingDictionary.Add(this.m_comboBoxFillMode.Name, "FillModeExpression");
                this.m_settingDictionary.Add(this.m_comboBoxLineSymbolID.Name, "LineSymbolIDExpression");
                this.m_settingDictionary.Add(this.m_comboBoxLineColor.Name, "LineColorExpression");
                this.m_settingDictionary.Add(this.m_comboBoxLineWidth.Name, "LineWidthExpression");
                this.m_settingDictionary.Add(this.m_comboBoxAltitudeMode.Name, "AltitudeModeExpression");
                this.m_settingDictionary.Add(this.m_comboBoxBottomAltitude.Name, "BottomAltitudeExpression");
                this.m_settingDictionary.Add(this.m_comboBoxExtendedHeight.Name, "ExtendedHeightExpression");
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Enables groups by dataset type: Region, Region3D and CAD enable fill and line; Line,
        /// Line3D, CAD and Network enable line; any non-null dataset enables altitude. For example,
        /// a Line dataset gives fill off, line on, altitude on, and a Point dataset gives only
        /// altitude.
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                Dataset dataset = null;
                bool isFillEnabled = false;
                bool isLineEnabled = false;
                bool isAltitudeEnable = false;
                // With no theme, dataset stays null, so all three groups are disabled.
                if (this.m_theme != null)
                {
                    dataset = this.m_theme.ThemeDataLayer3D.Dataset;
                }

                if (dataset != null)
                {
                    if (dataset.Type == DatasetType.Region || dataset.Type == DatasetType.Region3D || dataset.Type == DatasetType.CAD)
                    {
                        isFillEnabled = true;
                        isLineEnabled = true;
                    }

                    if (dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Line3D || dataset.Type == DatasetType.CAD ||
                        dataset.Type == DatasetType.Network)
                    {
                        isLineEnabled = true;
                    }
                    isAltitudeEnable = true;
                }

                this.m_groupBoxFill.Enabled = isFillEnabled;
                this.m_groupBoxLine.Enabled = isLineEnabled;
                // Only Enabled is changed here; the altitude group is created with Visible set to
                // false in InitializeComponent and stays hidden unless other code shows it.
                m_groupBoxAltitude.Enabled = isAltitudeEnable;

                // A dataset that is not a DatasetVector arrives as null, and the combo boxes then
                // list only the expression entry.
                this.UpdateComboBoxes(dataset as DatasetVector);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Rebuilds the item list as the given field names followed by one expression entry, then
        /// shows the theme's current expression as text. With items {"ID","Height"} the list
        /// becomes ID, Height, then the expression entry; with an empty array only the expression
        /// entry remains.
        /// </summary>
        private void AddComboboxItems(ComboBoxSearch comboBox, string[] items, string selectedItem)
        {
            try
            {
                // A null items array leaves the combo box as it was, text included.
                if (comboBox != null && items != null)
                {
                    comboBox.Items.Clear();
                    comboBox.Items.AddRange(items);
                    string expression = RealspaceViewResources.String_Theme_Expression;
                    comboBox.Items.Add(expression);
                    // Text is set rather than SelectedItem, so an expression that matches no item
                    // still shows.
                    comboBox.Text = selectedItem;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Does nothing without a theme; otherwise every combo box gets the same numeric field
        /// list, filled from m_fieldTypesNum.
        /// </summary>
        public void UpdateComboBoxes(DatasetVector datasetVector)
        {
            try
            {
                if (this.m_theme != null)
                {
                    // Starts empty so a null dataset still refreshes each combo box with just the
                    // expression entry and the current expression.
                    string[] arrFieldName = new string[0];
                    if (datasetVector != null)
                    {
                        arrFieldName = this.GetFilterFieldNames(datasetVector.FieldInfos, this.m_fieldTypesNum);
                    }
                    this.AddComboboxItems(this.m_comboBoxFillSymbolID, arrFieldName, this.m_theme.FillSymbolIDExpression);
                    this.AddComboboxItems(this.m_comboBoxFillForeColor, arrFieldName, this.m_theme.FillForeColorExpression);
                    this.AddComboboxItems(this.m_comboBoxFillMode, arrFieldName, this.m_theme.FillModeExpression);

                    this.AddComboboxItems(this.m_comboBoxLineSymbolID, arrFieldName, this.m_theme.LineSymbolIDExpression);
                    this.AddComboboxItems(this.m_comboBoxLineColor, arrFieldName, this.m_theme.LineColorExpression);
                    this.AddComboboxItems(this.m_comboBoxLineWidth, arrFieldName, this.m_theme.LineWidthExpression);

                    this.AddComboboxItems(m_comboBoxAltitudeMode, arrFieldName, this.m_theme.AltitudeModeExpression);
                    this.AddComboboxItems(m_comboBoxBottomAltitude, arrFieldName, this.m_theme.BottomAltitudeExpression);
                    this.AddComboboxItems(m_comboBoxExtendedHeight, arrFieldName, this.m_theme.ExtendedHeightExpression);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Returns field names in field order. A null filter returns every name; otherwise a name
        /// is kept when its type is in the filter. For fields ID (Int32), Name (Text), Height
        /// (Double) and the numeric filter, the result is {"ID","Height"}.
        /// </summary>
        private string[] GetFilterFieldNames(FieldInfos fieldInfos, FieldType[] filterTypes)
        {
            string[] arrName = new string[0];
            try
            {
                if (fieldInfos != null)
                {
                    if (filterTypes == null)
                    {
                        arrName = new string[fieldInfos.Count];
                        for (int index = 0; index < fieldInfos.Count; index++)
                        {
                            arrName[index] = fieldInfos[index].Name;
                        }
                    }
                    else
                    {
                        List<string> fieldNames = new List<string>();
                        for (int fieldInfosIndex = 0; fieldInfosIndex < fieldInfos.Count; fieldInfosIndex++)
                        {
                            for (int typesIndex = 0; typesIndex < filterTypes.Length; typesIndex++)
                            {
                                if (filterTypes[typesIndex] == fieldInfos[fieldInfosIndex].Type)
                                {
                                    fieldNames.Add(fieldInfos[fieldInfosIndex].Name);
                                    // Stops at the first matching type, so a field is added once
                                    // even if its type were listed twice in the filter.
                                    break;
                                }
                            }
                        }
                        // On an exception the method returns the empty array it started with, not
                        // a partial list.
                        arrName = fieldNames.ToArray();
                        fieldNames.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return arrName;
        }
        /// <summary>
        /// Returns an empty string for null, for an unknown combo box name, or before the
        /// dictionary exists; callers treat empty as "not a theme setting".
        /// </summary>
        private string GetSettingPropertyName(UIComboBox comboBox)
        {
            string propertyName = string.Empty;
            try
            {
                if (comboBox != null && this.m_settingDictionary != null && this.m_settingDictionary.ContainsKey(comboBox.Name))
                {
                    propertyName = this.m_settingDictionary[comboBox.Name];
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return propertyName;
        }

        /// <summary>
        /// Reads a Theme3DCustom property by name through reflection; returns null when no theme is
        /// set, the theme is disposed, the property is missing, or reading throws.
        /// </summary>
        private object GetThemePropertyValue(string propertyName)
        {
            object value = null;
            try
            {
                if (this.m_theme != null && !this.m_theme.IsDisposed)
                {
                    Type themeType = typeof(Theme3DCustom);
                    if (themeType != null)
                    {
                        System.Reflection.PropertyInfo propertyInfo = themeType.GetProperty(propertyName);
                        if (propertyInfo != null)
                        {
                            value = propertyInfo.GetValue(this.m_theme, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return value;
        }
        /// <summary>
        /// With instant refresh on, sets the named property by reflection, reloads the layer data
        /// and redraws the scene; with it off, only raises the flag so the host later calls
        /// UpdateTheme3D.
        /// </summary>
        private void SetThemePropertyValue(string propertyName, object value)
        {
            try
            {
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    if (this.m_theme != null)
                    {
                        Type themeType = typeof(Theme3DCustom);
                        if (themeType != null)
                        {
                            System.Reflection.PropertyInfo propertyInfo = themeType.GetProperty(propertyName);
                            if (propertyInfo != null)
                            {
                                propertyInfo.SetValue(this.m_theme, value, null);
                            }
                        }
                        // The scene is refreshed even when the property name did not resolve,
                        // which only redraws the unchanged theme.
                        this.RefreshScene();
                        this.m_isNeedUpDateTheme = false;
                    }
                }
                else
                {
                    this.m_isNeedUpDateTheme = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Chooses the field types offered by the expression dialog: text types for the property
        /// name checked below, numeric types for every other name.
        /// </summary>
        private FieldType[] GetFilterFieldTypes(string propertyName)
        {
            FieldType[] types = this.m_fieldTypesNum;
            try
            {
                if (propertyName != null && propertyName.Equals("MarkerFileExpression"))
                {
                    types = this.m_fieldTypesText;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return types;
        }

        /// <summary>
        /// Handles a selection change. Choosing the expression entry opens an SQL expression dialog
        /// seeded with the current theme value; choosing a field name writes it to the theme when
        /// it differs from the current value. In both cases the final text is queued for the timer,
        /// because text set during this event can be replaced by the combo box's own selection
        /// handling.
        /// </summary>
        private void ComboBoxSelectedIndexChanged(UIComboBox comboBox)
        {
            try
            {
                string propertyName = this.GetSettingPropertyName(comboBox);
                if (comboBox != null && !string.IsNullOrEmpty(propertyName))
                {
                    Recordset recordset = null;
                    try
                    {
                        // A property that is not a string, or that could not be read, gives null
                        // here.
                        string oldValue = this.GetThemePropertyValue(propertyName) as string;
                        if (comboBox.Text.Equals(RealspaceViewResources.String_Theme_Expression))
                        {
                            // Puts the old text back first, so the expression entry itself never
                            // remains as the combo box text, even while the dialog is open.
                            comboBox.Text = oldValue;
                            // The dialog needs a recordset over the layer's data to list fields
                            // and values; it is released in the finally block below.
                            recordset = CommonToolkit.RecordsetWrap.GetJoinRecordset(this.m_theme.ThemeDataLayer3D, true);
                            List<FieldType> types = new List<FieldType>();
                            types.AddRange(this.GetFilterFieldTypes(propertyName));
                            SQLExpressionForm form = new SQLExpressionForm(recordset, types);
                            form.SQLSentence = oldValue;
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                this.SetThemePropertyValue(propertyName, form.SQLSentence);
                                this.m_currentComboBox = comboBox;
                                this.m_currentPropertyValue = form.SQLSentence;
                                this.m_timer.Start();
                            }
                            else
                            {
                                this.m_currentComboBox = comboBox;
                                this.m_currentPropertyValue = oldValue;
                                this.m_timer.Start();
                            }
                        }
                        else if (oldValue != null && (!(oldValue.ToLower().Equals(comboBox.Text.ToLower()))))
                        {
                            this.SetThemePropertyValue(propertyName, comboBox.Text);
                            this.m_currentComboBox = comboBox;
                            this.m_currentPropertyValue = comboBox.Text;
                            this.m_timer.Start();
                        }
                    }
                    catch
                    {
                        comboBox.Text = string.Empty;
                    }
                    finally
                    {
                        // Runs on every path; recordset is still null when the dialog was not
                        // opened.
                        CommonToolkit.ReleaseRecordset(ref recordset);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Commits typed text on Enter or on Validated. Unlike the selection path this test is
        /// case-sensitive, so typing "height" over "Height" does write the new value.
        /// </summary>
        private void ComboBoxSetPropertyValue(UIComboBox comboBox)
        {
            try
            {
                if (comboBox != null)
                {
                    string propertyName = this.GetSettingPropertyName(comboBox);
                    if (!string.IsNullOrEmpty(propertyName))
                    {
                        string oldValue = this.GetThemePropertyValue(propertyName) as string;
                        if (oldValue != comboBox.Text)
                        {
                            this.SetThemePropertyValue(propertyName, comboBox.Text);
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
        /// Reloads the theme layer's data before redrawing the scene, so the redraw shows the new
        /// expressions; each step is skipped when its object is missing.
        /// </summary>
        internal void RefreshScene()
        {
            try
            {
                if (this.m_theme != null)
                {
                    this.m_theme.ThemeDataLayer3D.UpdateData();
                }
                if (this.m_formScene != null)
                {
                    this.m_formScene.SceneControl.Scene.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// Disposes the designer's component container, then lets the base class dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three group boxes, fill at top, line below it and altitude last, each holding
        /// three label and combo box pairs; the Name values set here are the keys used by
        /// InitializeSettingDictionary.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxLine = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxLineSymbolID = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelLineSymbolID = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxLineWidth = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_comboBoxLineColor = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelLineColor = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLineWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxFill = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxFillMode = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelFillMode = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxFillForeColor = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelFillForeColor = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxFillSymbolID = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelFillSymbolID = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxAltitude = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxAltitudeMode = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelAltitudeMode = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxExtendedHeight = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_comboBoxBottomAltitude = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelBottomAltitude = new SuperMap.Desktop.UI.UILabel();
            this.m_labelExtendedHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxLine.SuspendLayout();
            this.m_groupBoxFill.SuspendLayout();
            this.m_groupBoxAltitude.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxLine
            // 
            this.m_groupBoxLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxLine.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLine.Controls.Add(this.m_comboBoxLineSymbolID);
            this.m_groupBoxLine.Controls.Add(this.m_labelLineSymbolID);
            this.m_groupBoxLine.Controls.Add(this.m_comboBoxLineWidth);
            this.m_groupBoxLine.Controls.Add(this.m_comboBoxLineColor);
            this.m_groupBoxLine.Controls.Add(this.m_labelLineColor);
            this.m_groupBoxLine.Controls.Add(this.m_labelLineWidth);
            this.m_groupBoxLine.Location = new System.Drawing.Point(7, 103);
            this.m_groupBoxLine.Name = "m_groupBoxLine";
            this.m_groupBoxLine.Size = new System.Drawing.Size(253, 96);
            this.m_groupBoxLine.Text = "Line";
            this.m_groupBoxLine.TabIndex = 2;
            this.m_groupBoxLine.TabStop = false;
            // 
            // m_comboBoxLineSymbolID
            // 
            this.m_comboBoxLineSymbolID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLineSymbolID.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLineSymbolID.FormattingEnabled = true;
            this.m_comboBoxLineSymbolID.Location = new System.Drawing.Point(112, 15);
            this.m_comboBoxLineSymbolID.Name = "m_comboBoxLineSymbolID";
            this.m_comboBoxLineSymbolID.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxLineSymbolID.TabIndex = 1;
            // 
            // m_labelLineSymbolID
            // 
            this.m_labelLineSymbolID.AutoSize = true;
            this.m_labelLineSymbolID.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineSymbolID.Location = new System.Drawing.Point(11, 18);
            this.m_labelLineSymbolID.Name = "m_labelLineSymbolID";
            this.m_labelLineSymbolID.Size = new System.Drawing.Size(83, 12);
            this.m_labelLineSymbolID.TabIndex = 0;
            this.m_labelLineSymbolID.Text = "LineSymbolID:";
            // 
            // m_comboBoxLineWidth
            // 
            this.m_comboBoxLineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLineWidth.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLineWidth.FormattingEnabled = true;
            this.m_comboBoxLineWidth.Location = new System.Drawing.Point(112, 67);
            this.m_comboBoxLineWidth.Name = "m_comboBoxLineWidth";
            this.m_comboBoxLineWidth.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxLineWidth.TabIndex = 5;
            // 
            // m_comboBoxLineColor
            // 
            this.m_comboBoxLineColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLineColor.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLineColor.FormattingEnabled = true;
            this.m_comboBoxLineColor.Location = new System.Drawing.Point(112, 41);
            this.m_comboBoxLineColor.Name = "m_comboBoxLineColor";
            this.m_comboBoxLineColor.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxLineColor.TabIndex = 3;
            // 
            // m_labelLineColor
            // 
            this.m_labelLineColor.AutoSize = true;
            this.m_labelLineColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineColor.Location = new System.Drawing.Point(11, 45);
            this.m_labelLineColor.Name = "m_labelLineColor";
            this.m_labelLineColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelLineColor.TabIndex = 2;
            this.m_labelLineColor.Text = "LineColor:";
            // 
            // m_labelLineWidth
            // 
            this.m_labelLineWidth.AutoSize = true;
            this.m_labelLineWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineWidth.Location = new System.Drawing.Point(11, 70);
            this.m_labelLineWidth.Name = "m_labelLineWidth";
            this.m_labelLineWidth.Size = new System.Drawing.Size(65, 12);
            this.m_labelLineWidth.TabIndex = 4;
            this.m_labelLineWidth.Text = "LineWidth:";
            // 
            // m_groupBoxFill
            // 
            this.m_groupBoxFill.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxFill.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxFill.Controls.Add(this.m_comboBoxFillMode);
            this.m_groupBoxFill.Controls.Add(this.m_labelFillMode);
            this.m_groupBoxFill.Controls.Add(this.m_comboBoxFillForeColor);
            this.m_groupBoxFill.Controls.Add(this.m_labelFillForeColor);
            this.m_groupBoxFill.Controls.Add(this.m_comboBoxFillSymbolID);
            this.m_groupBoxFill.Controls.Add(this.m_labelFillSymbolID);
            this.m_groupBoxFill.Location = new System.Drawing.Point(7, 3);
            this.m_groupBoxFill.Name = "m_groupBoxFill";
            this.m_groupBoxFill.Size = new System.Drawing.Size(253, 94);
            this.m_groupBoxFill.Text = "Fill";
            this.m_groupBoxFill.TabIndex = 1;
            this.m_groupBoxFill.TabStop = false;
            // 
            // m_comboBoxFillMode
            // 
            this.m_comboBoxFillMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxFillMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFillMode.FormattingEnabled = true;
            this.m_comboBoxFillMode.Location = new System.Drawing.Point(112, 67);
            this.m_comboBoxFillMode.Name = "m_comboBoxFillMode";
            this.m_comboBoxFillMode.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxFillMode.TabIndex = 5;
            // 
            // m_labelFillMode
            // 
            this.m_labelFillMode.AutoSize = true;
            this.m_labelFillMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFillMode.Location = new System.Drawing.Point(11, 71);
            this.m_labelFillMode.Name = "m_labelFillMode";
            this.m_labelFillMode.Size = new System.Drawing.Size(59, 12);
            this.m_labelFillMode.TabIndex = 4;
            this.m_labelFillMode.Text = "FillMode:";
            // 
            // m_comboBoxFillForeColor
            // 
            this.m_comboBoxFillForeColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxFillForeColor.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFillForeColor.FormattingEnabled = true;
            this.m_comboBoxFillForeColor.Location = new System.Drawing.Point(112, 41);
            this.m_comboBoxFillForeColor.Name = "m_comboBoxFillForeColor";
            this.m_comboBoxFillForeColor.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxFillForeColor.TabIndex = 3;
            // 
            // m_labelFillForeColor
            // 
            this.m_labelFillForeColor.AutoSize = true;
            this.m_labelFillForeColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFillForeColor.Location = new System.Drawing.Point(11, 45);
            this.m_labelFillForeColor.Name = "m_labelFillForeColor";
            this.m_labelFillForeColor.Size = new System.Drawing.Size(89, 12);
            this.m_labelFillForeColor.TabIndex = 2;
            this.m_labelFillForeColor.Text = "FillForeColor:";
            // 
            // m_comboBoxFillSymbolID
            // 
            this.m_comboBoxFillSymbolID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxFillSymbolID.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFillSymbolID.FormattingEnabled = true;
            this.m_comboBoxFillSymbolID.Location = new System.Drawing.Point(112, 15);
            this.m_comboBoxFillSymbolID.Name = "m_comboBoxFillSymbolID";
            this.m_comboBoxFillSymbolID.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxFillSymbolID.TabIndex = 1;
            // 
            // m_labelFillSymbolID
            // 
            this.m_labelFillSymbolID.AutoSize = true;
            this.m_labelFillSymbolID.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFillSymbolID.Location = new System.Drawing.Point(11, 18);
            this.m_labelFillSymbolID.Name = "m_labelFillSymbolID";
            this.m_labelFillSymbolID.Size = new System.Drawing.Size(83, 12);
            this.m_labelFillSymbolID.TabIndex = 0;
            this.m_labelFillSymbolID.Text = "FillSymbolID:";
            // 
            // m_groupBoxAltitude
            // 
            this.m_groupBoxAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxAltitude.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxAltitude.Controls.Add(this.m_comboBoxAltitudeMode);
            this.m_groupBoxAltitude.Controls.Add(this.m_labelAltitudeMode);
            this.m_groupBoxAltitude.Controls.Add(this.m_comboBoxExtendedHeight);
            this.m_groupBoxAltitude.Controls.Add(this.m_comboBoxBottomAltitude);
            this.m_groupBoxAltitude.Controls.Add(this.m_labelBottomAltitude);
            this.m_groupBoxAltitude.Controls.Add(this.m_labelExtendedHeight);
            this.m_groupBoxAltitude.Location = new System.Drawing.Point(7, 205);
            this.m_groupBoxAltitude.Name = "m_groupBoxAltitude";
            this.m_groupBoxAltitude.Size = new System.Drawing.Size(253, 96);
            this.m_groupBoxAltitude.TabIndex = 4;
            this.m_groupBoxAltitude.TabStop = false;
            this.m_groupBoxAltitude.Text = "Altitude";
            this.m_groupBoxAltitude.Visible = false;
            // 
            // m_comboBoxAltitudeMode
            // 
            this.m_comboBoxAltitudeMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxAltitudeMode.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxAltitudeMode.FormattingEnabled = true;
            this.m_comboBoxAltitudeMode.Location = new System.Drawing.Point(112, 15);
            this.m_comboBoxAltitudeMode.Name = "m_comboBoxAltitudeMode";
            this.m_comboBoxAltitudeMode.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxAltitudeMode.TabIndex = 1;
            // 
            // m_labelAltitudeMode
            // 
            this.m_labelAltitudeMode.AutoSize = true;
            this.m_labelAltitudeMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAltitudeMode.Location = new System.Drawing.Point(11, 18);
            this.m_labelAltitudeMode.Name = "m_labelAltitudeMode";
            this.m_labelAltitudeMode.Size = new System.Drawing.Size(83, 12);
            this.m_labelAltitudeMode.TabIndex = 0;
            this.m_labelAltitudeMode.Text = "AltitudeMode:";
            // 
            // m_comboBoxExtendedHeight
            // 
            this.m_comboBoxExtendedHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxExtendedHeight.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxExtendedHeight.FormattingEnabled = true;
            this.m_comboBoxExtendedHeight.Location = new System.Drawing.Point(112, 67);
            this.m_comboBoxExtendedHeight.Name = "m_comboBoxExtendedHeight";
            this.m_comboBoxExtendedHeight.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxExtendedHeight.TabIndex = 5;
            // 
            // m_comboBoxBottomAltitude
            // 
            this.m_comboBoxBottomAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxBottomAltitude.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxBottomAltitude.FormattingEnabled = true;
            this.m_comboBoxBottomAltitude.Location = new System.Drawing.Point(112, 41);
            this.m_comboBoxBottomAltitude.Name = "m_comboBoxBottomAltitude";
            this.m_comboBoxBottomAltitude.Size = new System.Drawing.Size(135, 20);
            this.m_comboBoxBottomAltitude.TabIndex = 3;
            // 
            // m_labelBottomAltitude
            // 
            this.m_labelBottomAltitude.AutoSize = true;
            this.m_labelBottomAltitude.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBottomAltitude.Location = new System.Drawing.Point(11, 45);
            this.m_labelBottomAltitude.Name = "m_labelBottomAltitude";
            this.m_labelBottomAltitude.Size = new System.Drawing.Size(95, 12);
            this.m_labelBottomAltitude.TabIndex = 2;
            this.m_labelBottomAltitude.Text = "BottomAltitude:";
            // 
            // m_labelExtendedHeight
            // 
            this.m_labelExtendedHeight.AutoSize = true;
            this.m_labelExtendedHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelExtendedHeight.Location = new System.Drawing.Point(11, 71);
            this.m_labelExtendedHeight.Name = "m_labelExtendedHeight";
            this.m_labelExtendedHeight.Size = new System.Drawing.Size(95, 12);
            this.m_labelExtendedHeight.TabIndex = 4;
            this.m_labelExtendedHeight.Text = "ExtendedHeight:";
            // 
            // _ThemeCustom3DFillLineSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_groupBoxAltitude);
            this.Controls.Add(this.m_groupBoxLine);
            this.Controls.Add(this.m_groupBoxFill);
            this.Name = "_ThemeCustom3DFillLineSettingControl";
            this.Size = new System.Drawing.Size(268, 309);
            this.m_groupBoxLine.ResumeLayout(false);
            this.m_groupBoxLine.PerformLayout();
            this.m_groupBoxFill.ResumeLayout(false);
            this.m_groupBoxFill.PerformLayout();
            this.m_groupBoxAltitude.ResumeLayout(false);
            this.m_groupBoxAltitude.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
