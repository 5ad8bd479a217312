/*
 * Binds a panel of searchable drop-downs to the string expression properties of a Theme3DCustom
 * (fill, line, marker and altitude) and writes the user's choice back into the theme. Assigning
 * Theme calls UpdateControl, which enables each group by dataset type and refills every drop-down
 * with matching field names plus one trailing "expression" entry. Edits arrive by three routes:
 * SelectedIndexChanged (acted on only while the box has focus), the Enter key, and Validated. All
 * three map the drop-down's Name to a property name through m_settingDictionary and then read or
 * write that property by reflection. When GlobalParameters.ThemeInstantRefresh is on, each edit is
 * applied at once and the scene is redrawn. Otherwise only NeedUpDateTheme is raised, and
 * UpdateTheme3D later copies the text of every drop-down into the theme in one pass.
 */
using System;
using System.Collections.Generic;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using System.Reflection;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维自定义专题图的其他属性设置界面
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    internal partial class _ThemeCustom3DOtherSettingControl : _ThemeCustom3DSettingControlBase
    {
        #region 定义变量及获取或设置属性

        /// <summary>
        /// Holds null until the Theme setter receives a Theme3DCustom. The `as` cast yields null
        /// for any other Theme3D subtype, and then every null-guarded method below does nothing.
        /// </summary>
        private Theme3DCustom m_theme = null; // 当前专题图对象
        private IFormScene m_formScene = null; // 三维场景窗口
        /// <summary>
        /// Set to true by SetThemePropertyValue when instant refresh is off. Cleared by
        /// UpdateTheme3D and by each change that is applied immediately.
        /// </summary>
        private bool m_isNeedUpDateTheme = false; // 是否需要更新专题图
        /// <summary>
        /// Keys are the Name strings given in InitializeComponent, such as "m_comboBoxFillMode".
        /// Values must match public property names of Theme3DCustom exactly, because they are
        /// resolved with Type.GetProperty. If either side of a pair is renamed,
        /// GetSettingPropertyName or the reflection lookup no longer finds a match, and edits in
        /// that box stop reaching the theme.
        /// </summary>
        private Dictionary<string, string> m_settingDictionary; // 界面上的控件与专题图属性的对应关系
        private FieldType[] m_fieldTypesInt;
        /// <summary>
        /// Numeric filter, used both for the field lists of twelve drop-downs and for the SQL
        /// dialog of every property except the marker file.
        /// </summary>
        private FieldType[] m_fieldTypesNum;
        /// <summary>
        /// Text filter, applied only where the property is MarkerFileExpression.
        /// </summary>
        private FieldType[] m_fieldTypesText;

        /// <summary>
        /// Used as a one-shot timer: Start is called after a selection is handled, and the Tick
        /// handler stops it before doing anything else.
        /// </summary>
        private System.Windows.Forms.Timer m_timer;
        private UIComboBox m_currentComboBox; // 当前发生了变化的下拉框，专题图刷新之后恢复它的原始输入内容
        private string m_currentPropertyValue; // 当前发生了变化的下拉框对应的当前属性的值

        /// <summary>
        /// 获取或设置专题图是否需要更新
        /// </summary>
        public override bool NeedUpDateTheme
        {
            get
            {
                return m_isNeedUpDateTheme;
            }
            set
            {
                m_isNeedUpDateTheme = value;
            }
        }

        /// <summary>
        /// 获取或设置三维场景窗口
        /// </summary>
        internal override IFormScene FormScene
        {
            get
            {
                return m_formScene;
            }
            set
            {
                m_formScene = value;
            }
        }

        /// <summary>
        /// 获取或设置三维专题图对象
        /// </summary>
        internal override Theme3D Theme
        {
            get
            {
                return m_theme;
            }
            set
            {
                // A null assignment is ignored, so the previous theme and the current control
                // state stay as they are.
                if (value != null)
                {
                    m_theme = value as Theme3DCustom;
                    this.UpdateControl();
                }
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public _ThemeCustom3DOtherSettingControl()
        {
            // Order matters here. Controls and their Names must exist before
            // InitializeSettingDictionary reads Name. The dictionary must be filled before any
            // registered handler can look a box up in it.
            InitializeComponent();
            InitializeResources();
            InitializeSettingDictionary();
            RegisterEvents();
            this.HScroll = false;
            this.VScroll = true;
            // Created but not started. Only ComboBoxSelectedIndexChanged starts it, after storing
            // the box and the value that the tick will write back.
            this.m_timer = new System.Windows.Forms.Timer();
            this.m_timer.Interval = 30;
            this.m_timer.Tick += new EventHandler(m_timer_Tick);
            m_currentPropertyValue = string.Empty;

            // Not read by any method in this class; the field lists come from m_fieldTypesNum and
            // m_fieldTypesText.
            this.m_fieldTypesInt = new FieldType[]{ FieldType.Int16,
													FieldType.Int32,
													FieldType.Int64};
            this.m_fieldTypesNum = new FieldType[]{FieldType.Int16,
													FieldType.Int32,
													FieldType.Int64,
													FieldType.Single,
													FieldType.Double };
            this.m_fieldTypesText = new FieldType[]{FieldType.Text,
													FieldType.WText};
        }

        // 更新专题图
        internal override void UpdateTheme3D()
        {
            try
            {
                // All thirteen drop-downs are copied word for word, including empty text, whether
                // or not each one changed. This is the deferred counterpart of
                // SetThemePropertyValue when instant refresh is off.
                if (m_theme != null)
                {
                    m_theme.FillSymbolIDExpression = this.m_comboBoxFillSymbolID.Text;
                    m_theme.FillForeColorExpression = this.m_comboBoxFillForeColor.Text;
                    m_theme.FillModeExpression = this.m_comboBoxFillMode.Text;

                    m_theme.LineSymbolIDExpression = this.m_comboBoxLineSymbolID.Text;
                    m_theme.LineColorExpression = this.m_comboBoxLineColor.Text;
                    m_theme.LineWidthExpression = this.m_comboBoxLineWidth.Text;

                    m_theme.MarkerSymbolIDExpression = this.m_comboBoxMarkerSymbolID.Text;
                    m_theme.MarkerColorExpression = this.m_comboBoxMarkerColor.Text;
                    m_theme.MarkerFileExpression = this.m_comboBoxMarkerFilePath.Text;
                    m_theme.MarkerScaleExpression = this.m_comboBoxMarkerScale.Text;
                    m_theme.AltitudeModeExpression = this.m_comboBoxAltitudeMode.Text;
                    m_theme.BottomAltitudeExpression = this.m_comboBoxBottomAltitude.Text;
                    m_theme.ExtendedHeightExpression = this.m_comboBoxExtendedHeight.Text;

                    // 刷新场景
                    this.RefreshScene();
                }
                // Cleared even when m_theme is null, so a pending-update flag never outlives a
                // call to this method.
                m_isNeedUpDateTheme = false;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs one interval after ComboBoxSelectedIndexChanged returns. It then puts the accepted
        /// expression into the remembered box, so the selection change can finish before the box
        /// text is overwritten.
        /// </summary>
        void m_timer_Tick(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Timer timer = sender as System.Windows.Forms.Timer;
                if (timer != null)
                {
                    // Stopping first keeps the timer from firing again, so each Start produces
                    // exactly one write-back.
                    timer.Stop();
                    if (this.m_currentComboBox != null)
                    {
                        // For example, after the SQL dialog returns "Height * 2", the box shows
                        // "Height * 2" instead of the localized expression entry that was
                        // selected. Both stored fields are then reset, so a later tick with no
                        // pending box does nothing.
                        this.m_currentComboBox.Text = this.m_currentPropertyValue;
                        this.m_currentComboBox = null;
                        this.m_currentPropertyValue = string.Empty;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        // 下拉框的键盘事件
        void m_comboBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return commits the typed text. Other keys just edit the box until focus
                // leaves and Validated fires.
                if (e.KeyCode == Keys.Return)
                {
                    ComboBoxSetPropertyValue(sender as UIComboBox);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        // 下拉框的验证事件
        void m_comboBox_Validated(object sender, EventArgs e)
        {
            try
            {
                // Commits typed text when focus leaves the box. ComboBoxSetPropertyValue skips the
                // write when the text already equals the theme's value.
                ComboBoxSetPropertyValue(sender as UIComboBox);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 事件处理方法

        // 填充符号编码表达式下拉框
        private void m_comboBoxFillSymbolID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Focused test ignores selection changes made by code while the box lacks focus,
            // such as the refill in AddComboboxItems. Such changes are not written back into the
            // theme.
            if (this.m_comboBoxFillSymbolID.Focused)
            {
                try
                {
                    // Both events are detached while the shared routine sets Text and may show a
                    // modal dialog. This keeps those actions from re-entering this handler or
                    // committing the placeholder text through Validated. The finally block
                    // re-attaches both events even if the routine throws.
                    this.m_comboBoxFillSymbolID.SelectedIndexChanged -= m_comboBoxFillSymbolID_SelectedIndexChanged;
                    this.m_comboBoxFillSymbolID.Validated -= m_comboBox_Validated;
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxFillSymbolID);
                }
                finally
                {
                    this.m_comboBoxFillSymbolID.SelectedIndexChanged += m_comboBoxFillSymbolID_SelectedIndexChanged;
                    this.m_comboBoxFillSymbolID.Validated += m_comboBox_Validated;
                }
            }
        }

        // 填充前景色表达式下拉框
        private void m_comboBoxFillForeColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same guard and detach/re-attach pattern as the fill symbol handler, applied to the
            // fill fore-colour box.
            if (this.m_comboBoxFillForeColor.Focused)
            {
                try
                {
                    this.m_comboBoxFillForeColor.SelectedIndexChanged -= m_comboBoxFillForeColor_SelectedIndexChanged;
                    this.m_comboBoxFillForeColor.Validated -= m_comboBox_Validated;
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxFillForeColor);
                }
                finally
                {
                    this.m_comboBoxFillForeColor.SelectedIndexChanged += m_comboBoxFillForeColor_SelectedIndexChanged;
                    this.m_comboBoxFillForeColor.Validated += m_comboBox_Validated;
                }
            }
        }

        // 填充模式表达式下拉框
        private void m_comboBoxFillMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern, for the fill mode box.
            if (this.m_comboBoxFillMode.Focused)
            {
                try
                {
                    this.m_comboBoxFillMode.SelectedIndexChanged -= m_comboBoxFillMode_SelectedIndexChanged;
                    this.m_comboBoxFillMode.Validated -= m_comboBox_Validated;
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxFillMode);
                }
                finally
                {
                    this.m_comboBoxFillMode.SelectedIndexChanged += m_comboBoxFillMode_SelectedIndexChanged;
                    this.m_comboBoxFillMode.Validated += m_comboBox_Validated;
                }
            }
        }

        // 线符号编码表达式下拉框
        private void m_comboBoxLineSymbolID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern, for the line symbol box. The -= and += calls match the delegates added
            // in RegisterEvents because delegate equality compares method and target.
            if (this.m_comboBoxLineSymbolID.Focused)
            {
                try
                {
                    this.m_comboBoxLineSymbolID.SelectedIndexChanged -= m_comboBoxLineSymbolID_SelectedIndexChanged;
                    this.m_comboBoxLineSymbolID.Validated -= m_comboBox_Validated;
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxLineSymbolID);
                }
                finally
                {
                    this.m_comboBoxLineSymbolID.SelectedIndexChanged += m_comboBoxLineSymbolID_SelectedIndexChanged;
                    this.m_comboBoxLineSymbolID.Validated += m_comboBox_Validated;
                }
            }
        }

        // 线颜色表达式下拉框
        private void m_comboBoxLineColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_comboBoxLineColor.Focused)
            {
                try
                {
                    this.m_comboBoxLineColor.SelectedIndexChanged -= m_comboBoxLineColor_SelectedIndexChanged;
                    this.m_comboBoxLineColor.Validated -= m_comboBox_Validated;
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxLineColor);
                }
                finally
                {
                    this.m_comboBoxLineColor.SelectedIndexChanged += m_comboBoxLineColor_SelectedIndexChanged;
                    this.m_comboBoxLineColor.Validated += m_comboBox_Validated;
                }
            }
        }

        // 线宽表达式下拉框
        private void m_comboBoxLineWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern, for the line width box.
            if (this.m_comboBoxLineWidth.Focused)
            {
                try
                {
                    this.m_comboBoxLineWidth.SelectedIndexChanged -= m_comboBoxLineWidth_SelectedIndexChanged;
                    this.m_comboBoxLineWidth.Validated -= m_comboBox_Validated;
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxLineWidth);
                }
                finally
                {
                    this.m_comboBoxLineWidth.SelectedIndexChanged += m_comboBoxLineWidth_SelectedIndexChanged;
                    this.m_comboBoxLineWidth.Validated += m_comboBox_Validated;
                }
            }
        }

        // 点符号编码表达式下拉框
        private void m_comboBoxMarkerSymbolID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern, for the marker symbol box.
            if (this.m_comboBoxMarkerSymbolID.Focused)
            {
                try
                {
                    this.m_comboBoxMarkerSymbolID.SelectedIndexChanged -= m_comboBoxMarkerSymbolID_SelectedIndexChanged;
                    this.m_comboBoxMarkerSymbolID.Validated -= m_comboBox_Validated;
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxMarkerSymbolID);
                }
                finally
                {
                    this.m_comboBoxMarkerSymbolID.SelectedIndexChanged += m_comboBoxMarkerSymbolID_SelectedIndexChanged;
                    this.m_comboBoxMarkerSymbolID.Validated += m_comboBox_Validated;
                }
            }
        }

        // 点颜色表达式下拉框
        private void m_comboBoxMarkerColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_comboBoxMarkerColor.Focused)
            {
                try
                {
                    this.m_comboBoxMarkerColor.SelectedIndexChanged -= m_comboBoxMarkerColor_SelectedIndexChanged;
                    this.m_comboBoxMarkerColor.Validated -= m_comboBox_Validated;
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxMarkerColor);
                }
                finally
                {
                    this.m_comboBoxMarkerColor.SelectedIndexChanged += m_comboBoxMarkerColor_SelectedIndexChanged;
                    this.m_comboBoxMarkerColor.Validated += m_comboBox_Validated;
                }
            }
        }

        // 点文件路径表达式下拉框
        private void m_comboBoxMarkerFilePath_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern, for the marker file box. Its SQL dialog is filtered to text fields by
            // GetFilterFieldTypes.
            if (this.m_comboBoxMarkerFilePath.Focused)
            {
                try
                {
                    this.m_comboBoxMarkerFilePath.SelectedIndexChanged -= m_comboBoxMarkerFilePath_SelectedIndexChanged;
                    this.m_comboBoxMarkerFilePath.Validated -= m_comboBox_Validated;
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxMarkerFilePath);
                }
                finally
                {
                    this.m_comboBoxMarkerFilePath.SelectedIndexChanged += m_comboBoxMarkerFilePath_SelectedIndexChanged;
                    this.m_comboBoxMarkerFilePath.Validated += m_comboBox_Validated;
                }
            }
        }

        /// <summary>
        /// Handles a focused selection change in the marker scale box. Uses the same detach,
        /// process and re-attach sequence as the other drop-downs.
        /// </summary>
        private void m_comboBoxMarkerScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_comboBoxMarkerScale.Focused)
            {
                try
                {
                    this.m_comboBoxMarkerScale.SelectedIndexChanged -= m_comboBoxMarkerScale_SelectedIndexChanged;
                    this.m_comboBoxMarkerScale.Validated -= m_comboBox_Validated;
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxMarkerScale);
                }
                finally
                {
                    this.m_comboBoxMarkerScale.SelectedIndexChanged += m_comboBoxMarkerScale_SelectedIndexChanged;
                    this.m_comboBoxMarkerScale.Validated += m_comboBox_Validated;
                }
            }
        }

        /// <summary>
        /// Handles a focused selection change in the altitude mode box. The altitude group starts
        /// hidden in the designer, but UpdateControl still sets its Enabled state.
        /// </summary>
        private void m_comboBoxAltitudeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_comboBoxAltitudeMode.Focused)
            {
                try
                {
                    this.m_comboBoxAltitudeMode.SelectedIndexChanged -= m_comboBoxAltitudeMode_SelectedIndexChanged;
                    this.m_comboBoxAltitudeMode.Validated -= m_comboBox_Validated;
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxAltitudeMode);
                }
                finally
                {
                    this.m_comboBoxAltitudeMode.SelectedIndexChanged += m_comboBoxAltitudeMode_SelectedIndexChanged;
                    this.m_comboBoxAltitudeMode.Validated += m_comboBox_Validated;
                }
            }
        }

        /// <summary>
        /// Handles a focused selection change in the bottom altitude box, with the same event
        /// detach/re-attach protection.
        /// </summary>
        private void m_comboBoxBottomAltitude_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_comboBoxBottomAltitude.Focused)
            {
                try
                {
                    this.m_comboBoxBottomAltitude.SelectedIndexChanged -= m_comboBoxBottomAltitude_SelectedIndexChanged;
                    this.m_comboBoxBottomAltitude.Validated -= m_comboBox_Validated;
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxBottomAltitude);
                }
                finally
                {
                    this.m_comboBoxBottomAltitude.SelectedIndexChanged += m_comboBoxBottomAltitude_SelectedIndexChanged;
                    this.m_comboBoxBottomAltitude.Validated += m_comboBox_Validated;
                }
            }
        }

        /// <summary>
        /// Handles a focused selection change in the extended height box, with the same event
        /// detach/re-attach protection.
        /// </summary>
        private void m_comboBoxExtendedHeight_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_comboBoxExtendedHeight.Focused)
            {
                try
                {
                    this.m_comboBoxExtendedHeight.SelectedIndexChanged -= m_comboBoxExtendedHeight_SelectedIndexChanged;
                    this.m_comboBoxExtendedHeight.Validated -= m_comboBox_Validated;
                    this.ComboBoxSelectedIndexChanged(this.m_comboBoxExtendedHeight);
                }
                finally
                {
                    this.m_comboBoxExtendedHeight.SelectedIndexChanged += m_comboBoxExtendedHeight_SelectedIndexChanged;
                    this.m_comboBoxExtendedHeight.Validated += m_comboBox_Validated;
                }
            }
        }

        // 点文件显示设置按钮
        private void m_buttonMarkerFileDisplaySetting_Click(object sender, EventArgs e)
        {
            // Opens the marker advance dialog on the live theme and scene, so the dialog can
            // change the theme while it is open. The seven billboard, rotation and scale
            // expressions are saved first. They are put back only if the dialog closes with
            // anything other than OK.
            try
            {
                if (m_theme != null)
                {
                    // 备份数据
                    string billboardMode = m_theme.BillboardModeExpression;
                    string markerRotateX = m_theme.Marker3DRotateXExpression;
                    string markerRotateY = m_theme.Marker3DRotateYExpression;
                    string markerRotateZ = m_theme.Marker3DRotateZExpression;
                    string markerScaleX = m_theme.Marker3DScaleXExpression;
                    string markerScaleY = m_theme.Marker3DScaleYExpression;
                    string markerScaleZ = m_theme.Marker3DScaleZExpression;
                    // The pending-update flag is saved along with the expressions, so a rollback
                    // can also undo any flag change made while the dialog was open.
                    bool isNeedUpDateTheme = m_isNeedUpDateTheme;

                    // The dialog receives the same theme object rather than a copy. That is why
                    // the local backups, not the dialog, are used to undo cancelled changes.
                    _FormMarkerAdvanceSetting formMarkerAdvanceSetting3D = new _FormMarkerAdvanceSetting(m_theme, m_formScene);
                    DialogResult result = formMarkerAdvanceSetting3D.ShowDialog();
                    if (result != DialogResult.OK)
                    {
                        // 数据恢复原样
                        m_theme.BillboardModeExpression = billboardMode;
                        m_theme.Marker3DRotateXExpression = markerRotateX;
                        m_theme.Marker3DRotateYExpression = markerRotateY;
                        m_theme.Marker3DRotateZExpression = markerRotateZ;
                        m_theme.Marker3DScaleXExpression = markerScaleX;
                        m_theme.Marker3DScaleYExpression = markerScaleY;
                        m_theme.Marker3DScaleZExpression = markerScaleZ;
                        // Redraws the scene so that it matches the restored expressions and no
                        // longer shows what the dialog previewed.
                        this.RefreshScene();
                        // The flag is restored after the rollback because the theme again matches
                        // the state before the dialog.
                        m_isNeedUpDateTheme = isNeedUpDateTheme;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 其它方法
        /// <summary>
        /// Replaces the designer's placeholder captions with localized resource strings. Only Text
        /// is changed, never Name, so the control-to-property mapping is unaffected.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // 初始化资源
                this.m_groupBoxFill.Text = RealspaceViewResources.String_GroupBox_Fill;
                this.m_groupBoxLine.Text = RealspaceViewResources.String_GroupBox_Line;
                this.m_groupBoxMarker.Text = RealspaceViewResources.String_GroupBox_Marker;
                this.m_groupBoxAltitude.Text=RealspaceViewResources.String_GroupBox_Altitude;

                this.m_labelFillSymbolID.Text = RealspaceViewResources.String_Label_FillSymbolID;
                this.m_labelFillForeColor.Text = RealspaceViewResources.String_Label_FillForeColor;
                this.m_labelFillMode.Text = RealspaceViewResources.String_Label_FillMode;
                this.m_labelLineSymbolID.Text = RealspaceViewResources.String_Label_LineSymbolID;
                this.m_labelLineColor.Text = RealspaceViewResources.String_Label_LineColor;
                this.m_labelLineWidth.Text = RealspaceViewResources.String_Label_LineWidth;
                this.m_labelMarkerSymbolID.Text = RealspaceViewResources.String_Label_MarkerSymbolID;
                this.m_labelMarkerColor.Text = RealspaceViewResources.String_Label_MarkerColor;
                this.m_labelMarkerFilePath.Text = RealspaceViewResources.String_Label_MarkerFilePath;
                this.m_labelMarkerScale.Text = RealspaceViewResources.String_Label_MarkerScale;
                this.m_labelMarker3DAdvance.Text = RealspaceViewResources.String_Label_Marker3DAdvance;
                // The advance button gets a fixed ellipsis caption rather than a resource string.
                this.m_buttonMarker3DAdvance.Text = "...";
                this.m_labelAltitudeMode.Text=RealspaceViewResources.String_labelAltitudeMode;
                this.m_labelBottomAltitude.Text = RealspaceViewResources.String_Theme3DTexture_BottomAltitude;
                this.m_labelExtendedHeight.Text = RealspaceViewResources.String_Theme3DTexture_ExtendedHeight;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        // 事件注册
        private void RegisterEvents()
        {
            // Each of the thirteen drop-downs gets its own SelectedIndexChanged handler plus the
            // shared KeyDown and Validated handlers. A box added later needs all three events
            // here, an entry in m_settingDictionary, and a line in UpdateTheme3D and
            // UpdateComboBoxes.
            this.m_comboBoxFillSymbolID.SelectedIndexChanged += new EventHandler(m_comboBoxFillSymbolID_SelectedIndexChanged);
            this.m_comboBoxFillSymbolID.KeyDown += new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxFillSymbolID.Validated += new EventHandler(m_comboBox_Validated);

            this.m_comboBoxFillForeColor.SelectedIndexChanged += new EventHandler(m_comboBoxFillForeColor_SelectedIndexChanged);
            this.m_comboBoxFillForeColor.KeyDown += new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxFillForeColor.Validated += new EventHandler(m_comboBox_Validated);

            this.m_comboBoxFillMode.SelectedIndexChanged += new EventHandler(m_comboBoxFillMode_SelectedIndexChanged);
            this.m_comboBoxFillMode.KeyDown += new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxFillMode.Validated += new EventHandler(m_comboBox_Validated);

            this.m_comboBoxLineSymbolID.SelectedIndexChanged += new EventHandler(m_comboBoxLineSymbolID_SelectedIndexChanged);
            this.m_comboBoxLineSymbolID.KeyDown+=new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxLineSymbolID.Validated += new EventHandler(m_comboBox_Validated);

            this.m_comboBoxLineColor.SelectedIndexChanged += new EventHandler(m_comboBoxLineColor_SelectedIndexChanged);
            this.m_comboBoxLineColor.KeyDown +=new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxLineColor.Validated += new EventHandler(m_comboBox_Validated);

            this.m_comboBoxLineWidth.SelectedIndexChanged += new EventHandler(m_comboBoxLineWidth_SelectedIndexChanged);
            this.m_comboBoxLineWidth.KeyDown+=new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxLineWidth.Validated += new EventHandler(m_comboBox_Validated);

            this.m_comboBoxMarkerSymbolID.SelectedIndexChanged += new EventHandler(m_comboBoxMarkerSymbolID_SelectedIndexChanged);
            this.m_comboBoxMarkerSymbolID.KeyDown += new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxMarkerSymbolID.Validated += new EventHandler(m_comboBox_Validated);

            this.m_comboBoxMarkerColor.SelectedIndexChanged += new EventHandler(m_comboBoxMarkerColor_SelectedIndexChanged);
            this.m_comboBoxMarkerColor.KeyDown += new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxMarkerColor.Validated += new EventHandler(m_comboBox_Validated);

            this.m_comboBoxMarkerFilePath.SelectedIndexChanged += new EventHandler(m_comboBoxMarkerFilePath_SelectedIndexChanged);
            this.m_comboBoxMarkerFilePath.KeyDown += new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxMarkerFilePath.Validated += new EventHandler(m_comboBox_Validated);

            this.m_comboBoxMarkerScale.SelectedIndexChanged += new EventHandler(m_comboBoxMarkerScale_SelectedIndexChanged);
            this.m_comboBoxMarkerScale.KeyDown += new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxMarkerScale.Validated += new EventHandler(m_comboBox_Validated);

            this.m_comboBoxAltitudeMode.SelectedIndexChanged += new EventHandler(m_comboBoxAltitudeMode_SelectedIndexChanged);
            this.m_comboBoxAltitudeMode.KeyDown +=new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxAltitudeMode.Validated += new EventHandler(m_comboBox_Validated);

            this.m_comboBoxBottomAltitude.SelectedIndexChanged += new EventHandler(m_comboBoxBottomAltitude_SelectedIndexChanged);
            this.m_comboBoxBottomAltitude.KeyDown += new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxBottomAltitude.Validated += new EventHandler(m_comboBox_Validated);

            this.m_comboBoxExtendedHeight.SelectedIndexChanged += new EventHandler(m_comboBoxExtendedHeight_SelectedIndexChanged);
            this.m_comboBoxExtendedHeight.KeyDown += new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxExtendedHeight.Validated += new EventHandler(m_comboBox_Validated);
          

            // The button is the only way into the marker advance dialog; no drop-down feeds those
            // seven expressions.
            this.m_buttonMarker3DAdvance.Click += new EventHandler(m_buttonMarkerFileDisplaySetting_Click);
         
        }

        // 初始化界面上控件与专题图属性之间的对应关系
        private void InitializeSettingDictionary()
        {
            try
            {
                // 初始化界面上控件与专题图属性之间的对应关系
                if (m_settingDictionary == null)
                {
                    // The dictionary is created lazily, so the method also works if the field was
                    // already set.
                    m_settingDictionary = new Dictionary<string, string>();
                }
                // Dictionary.Add throws on a repeated key, so every mapped box needs a distinct
                // Name. An exception here is logged by the catch and leaves every later pair
                // unmapped.
                m_settingDictionary.Add(this.m_comboBoxFillSymbolID.Name, "FillSymbolIDExpression");
                m_settingDictionary.Add(this.m_comboBoxFillForeColor.Name, "FillForeColorExpression");
                m_settingDictionary.Add(this.m_comboBoxFillMode.Name, "FillModeExpression");

                m_settingDictionary.Add(this.m_comboBoxLineSymbolID.Name, "LineSymbolIDExpression");
                m_settingDictionary.Add(this.m_comboBoxLineColor.Name, "LineColorExpression");
                m_settingDictionary.Add(this.m_comboBoxLineWidth.Name, "LineWidthExpression");

                m_settingDictionary.Add(this.m_comboBoxMarkerSymbolID.Name, "MarkerSymbolIDExpression");
                m_settingDictionary.Add(this.m_comboBoxMarkerColor.Name, "MarkerColorExpression");
                m_settingDictionary.Add(this.m_comboBoxMarkerFilePath.Name, "MarkerFileExpression");
                m_settingDictionary.Add(this.m_comboBoxMarkerScale.Name, "MarkerScaleExpression");
                // The three altitude boxes map to their properties like the others, even though
                // their group starts hidden.
                m_settingDictionary.Add(this.m_comboBoxAltitudeMode.Name, "AltitudeModeExpression");
                m_settingDictionary.Add(this.m_comboBoxBottomAltitude.Name, "BottomAltitudeExpression");
                m_settingDictionary.Add(this.m_comboBoxExtendedHeight.Name, "ExtendedHeightExpression");
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        // 根据当前专题图对象更新界面控件
        private void UpdateControl()
        {
            // Enables groups by dataset type. Region and Region3D enable fill and line; Line,
            // Line3D, Network and Network3D enable line only; Point and Point3D enable marker
            // only; CAD enables all three. Any non-null dataset also enables altitude. A null
            // dataset, including when m_theme is null, disables all four groups.
            try
            {
                // 根据数据集类型设置控件是否可用
                Dataset dataset = null;
                bool isLineSettingValid = false;
                bool isFillSettingValid = false;
                bool isMarkerSettingValid = false;
                bool isAltitudeSettingValid = false;
                if (m_theme != null)
                {
                    dataset = this.m_theme.ThemeDataLayer3D.Dataset;
                }
                if (dataset != null)
                {
                    if (dataset.Type == DatasetType.Region || dataset.Type == DatasetType.Region3D || dataset.Type == DatasetType.CAD)
                    {
                        isFillSettingValid = true;
                        isLineSettingValid = true;
                    }
                    if (dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Line3D || dataset.Type == DatasetType.CAD || dataset.Type == DatasetType.Network || dataset.Type == DatasetType.Network3D)
                    {
                        isLineSettingValid = true;
                    }
                    if (dataset.Type == DatasetType.Point || dataset.Type == DatasetType.Point3D || dataset.Type == DatasetType.CAD)
                    {
                        isMarkerSettingValid = true;
                    }
                    isAltitudeSettingValid = true;
                }
                this.m_groupBoxFill.Enabled = isFillSettingValid;
                this.m_groupBoxLine.Enabled = isLineSettingValid;
                this.m_groupBoxMarker.Enabled = isMarkerSettingValid;
                this.m_groupBoxAltitude.Enabled = isAltitudeSettingValid;
                // The `as` cast gives null for a dataset that is not vector. UpdateComboBoxes then
                // fills each box with only the expression entry and keeps the theme's current
                // text.
                this.UpdateComboBoxes(dataset as DatasetVector);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加下拉框选项
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="items"></param>
        /// <param name="selectedItem"></param>
        private void AddComboboxItems(ComboBoxSearch comboBox, string[] items, string selectedItem)
        {
            try
            {
                // Rebuilds the item list in a fixed order: field names first, then the localized
                // expression entry last. Text is then set to the theme's current expression even
                // if that text is not among the items. Example: items ["Height","Width"] and
                // selectedItem "Height*2" give the list Height, Width, <expression>, with
                // "Height*2" shown in the box. A null box or null items leaves the box untouched.
                if (comboBox != null && items != null)
                {
                    comboBox.Items.Clear();
                    comboBox.Items.AddRange(items);
                    string expression = RealspaceViewResources.String_Theme_Expression;
                    comboBox.Items.Add(expression);

                    // Runs while the box normally lacks focus, so the focus-guarded
                    // SelectedIndexChanged handlers ignore this assignment.
                    comboBox.Text = selectedItem;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新全部下拉框
        /// </summary>
        /// <param name="datasetVector">矢量数据集</param>
        public void UpdateComboBoxes(DatasetVector datasetVector)
        {
            try
            {
                // Returns without touching the boxes when no theme is set, so they keep whatever
                // lists they already had.
                if (m_theme != null)
                {
                    // Computed once and shared by the twelve non-file boxes. Stays an empty array,
                    // giving a list with only the expression entry, when there is no vector
                    // dataset.
                    string[] numericTypeFieldNames = new string[] { }; // 数值型字段
                    if (datasetVector != null)
                    {
                        // 更新数值型字段的表达式下拉框
                        numericTypeFieldNames = this.GetFilterFieldNames(datasetVector.FieldInfos, m_fieldTypesNum);
                    }
                    AddComboboxItems(this.m_comboBoxFillSymbolID, numericTypeFieldNames, m_theme.FillSymbolIDExpression);
                    AddComboboxItems(this.m_comboBoxFillForeColor, numericTypeFieldNames, m_theme.FillForeColorExpression);
                    AddComboboxItems(this.m_comboBoxFillMode, numericTypeFieldNames, m_theme.FillModeExpression);
                    AddComboboxItems(this.m_comboBoxLineSymbolID, numericTypeFieldNames, m_theme.LineSymbolIDExpression);
                    AddComboboxItems(this.m_comboBoxLineColor, numericTypeFieldNames, m_theme.LineColorExpression);
                    AddComboboxItems(this.m_comboBoxLineWidth, numericTypeFieldNames, m_theme.LineWidthExpression);
                    AddComboboxItems(this.m_comboBoxMarkerSymbolID, numericTypeFieldNames, m_theme.MarkerSymbolIDExpression);
                    AddComboboxItems(this.m_comboBoxMarkerColor, numericTypeFieldNames, m_theme.MarkerColorExpression);
                    AddComboboxItems(this.m_comboBoxAltitudeMode, numericTypeFieldNames, m_theme.AltitudeModeExpression);
                    AddComboboxItems(this.m_comboBoxBottomAltitude, numericTypeFieldNames,m_theme.BottomAltitudeExpression);
                    AddComboboxItems(this.m_comboBoxExtendedHeight, numericTypeFieldNames, m_theme.ExtendedHeightExpression);
                    AddComboboxItems(this.m_comboBoxMarkerScale, numericTypeFieldNames, m_theme.MarkerScaleExpression);

                    // 更新文本型字段的表达式下拉框
                    string[] textTypeFieldNames = new string[] { };
                    if (datasetVector != null)
                    {
                        // Only the marker file box lists text fields, in line with
                        // GetFilterFieldTypes choosing m_fieldTypesText for MarkerFileExpression.
                        textTypeFieldNames = this.GetFilterFieldNames(datasetVector.FieldInfos, m_fieldTypesText); // 文本型字段
                    }
                    AddComboboxItems(this.m_comboBoxMarkerFilePath, textTypeFieldNames, m_theme.MarkerFileExpression);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        // 获取符合特定类型的字段名数组
        private string[] GetFilterFieldNames(FieldInfos fieldInfos, FieldType[] filterTypes)
        {
            // Returns an empty array when fieldInfos is null or when an exception occurs.
            string[] fieldNames = new string[] { };
            try
            {
                // 获取符合特定类型的字段名
                if (fieldInfos != null)
                {
                    // A null filter returns every field name in dataset order.
                    if (filterTypes == null)
                    {
                        fieldNames = new string[fieldInfos.Count];
                        for (int i = 0; i < fieldInfos.Count; i++)
                        {
                            fieldNames[i] = fieldInfos[i].Name;
                        }
                    }
                    else
                    {
                        // Keeps dataset order. The break adds each field at most once, even if its
                        // type appears twice in the filter. Example: fields A:Int32, B:Text,
                        // C:Double with the numeric filter give [A, C].
                        List<string> filterFieldNames = new List<string>();
                        for (int i = 0; i < fieldInfos.Count; i++)
                        {
                            for (int j = 0; j < filterTypes.Length; j++)
                            {
                                if (filterTypes[j] == fieldInfos[i].Type)
                                {
                                    filterFieldNames.Add(fieldInfos[i].Name);
                                    break;
                                }
                            }
                        }
                        fieldNames = filterFieldNames.ToArray();
                        filterFieldNames.Clear();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return fieldNames;
        }

        // 获取控件对应的属性名称
        private string GetSettingPropertyName(UIComboBox comboBox)
        {
            // Returns an empty string for a null box or an unmapped Name. Both callers treat empty
            // as "ignore this edit".
            string propertyName = string.Empty;
            try
            {
                // 获取控件对应的属性名称
                if (comboBox != null && m_settingDictionary != null && m_settingDictionary.ContainsKey(comboBox.Name))
                {
                    propertyName = m_settingDictionary[comboBox.Name];
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return propertyName;
        }

        // 获取专题图的属性值
        private object GetThemePropertyValue(string propertyName)
        {
            // Reads a public instance property of Theme3DCustom by name. Returns null when there
            // is no theme, when the name does not match a property, or when the lookup throws.
            // Callers cast the result with `as string`, so a non-string property also arrives as
            // null.
            object propertyValue = null;
            try
            {
                if (m_theme != null)
                {
                    Type type = typeof(Theme3DCustom);
                    if (type != null)
                    {
                        PropertyInfo propertyInfo = type.GetProperty(propertyName);
                        if (propertyInfo != null)
                        {
                            propertyValue = propertyInfo.GetValue(m_theme, null);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return propertyValue;
        }

        // 设置专题图的属性值
        private void SetThemePropertyValue(string propertyName, object value)
        {
            try
            {
                // With instant refresh on, the value is written, the scene is redrawn and the flag
                // is cleared. With it off, nothing is written: the text stays only in the
                // drop-down until UpdateTheme3D copies every box into the theme.
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    if (m_theme != null)
                    {
                        Type type = typeof(Theme3DCustom);
                        if (type != null)
                        {
                            PropertyInfo propertyInfo = type.GetProperty(propertyName);
                            if (propertyInfo != null)
                            {
                                // An unknown property name skips this write, but the scene is
                                // still refreshed and the flag still cleared.
                                propertyInfo.SetValue(m_theme, value, null);
                            }
                        }
                        // 刷新场景
                        this.RefreshScene();
                        // Cleared here because the theme now matches the drop-downs, so no
                        // deferred UpdateTheme3D pass is needed for this edit.
                        m_isNeedUpDateTheme = false;
                    }
                }
                else
                {
                    m_isNeedUpDateTheme = true;
                }
            }
            catch
            {
            }
        }

        // 根据属性名称获取要筛选的字段类型
        private FieldType[] GetFilterFieldTypes(string propertyName)
        {
            // Defaults to numeric types. Only MarkerFileExpression switches to text, which keeps
            // the SQL dialog's field filter in line with the field lists built in
            // UpdateComboBoxes.
            FieldType[] types = this.m_fieldTypesNum;
            try
            {
                if (propertyName != null && propertyName.Equals("MarkerFileExpression"))
                {
                    types = this.m_fieldTypesText;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return types;
        }

        // 下拉框的SelectedIndexChanged事件
        private void ComboBoxSelectedIndexChanged(UIComboBox comboBox)
        {
            // Handles three cases. If the localized expression entry was picked, the SQL dialog is
            // opened. If the text differs from the theme's value, the new text is applied. If the
            // current value is null, nothing happens. Every path that accepts or keeps a value
            // stores the box and that value and then starts the timer, which writes the value back
            // after event processing.
            try
            {
                string propertyName = this.GetSettingPropertyName(comboBox);
                if (comboBox != null && !string.IsNullOrEmpty(propertyName))
                {
                    Recordset recordset = null;
                    try
                    {
                        string currentValue = this.GetThemePropertyValue(propertyName) as string;
                        // Any box text equal to the localized expression entry is taken as a
                        // request for the dialog, never as an expression to store.
                        if (comboBox.Text.Equals(RealspaceViewResources.String_Theme_Expression))
                        {
                            // Puts the theme's current expression back into the box at once, so
                            // the placeholder entry is not shown while the dialog is open.
                            comboBox.Text = currentValue;
                            // 显示SQL表达式对话框
                            recordset = CommonToolkit.RecordsetWrap.GetJoinRecordset(this.m_theme.ThemeDataLayer3D, true);
                            List<FieldType> filterTypes = new List<FieldType>();
                            filterTypes.AddRange(this.GetFilterFieldTypes(propertyName));
                            SQLExpressionForm sqlExpressionForm = new SQLExpressionForm(recordset, filterTypes);
                            // Seeds the dialog with the current expression, so the user edits the
                            // existing value rather than starting from empty.
                            sqlExpressionForm.SQLSentence = currentValue;
                            if (sqlExpressionForm.ShowDialog() == DialogResult.OK)
                            {
                                this.SetThemePropertyValue(propertyName, sqlExpressionForm.SQLSentence);

                                //由于当前专题图对象尚未更新，还不能将下拉框恢复至专题图刷新之前的状态
                                this.m_currentComboBox = comboBox;
                                this.m_currentPropertyValue = sqlExpressionForm.SQLSentence;
                                this.m_timer.Start();
                            }
                            else
                            {
                                // On cancel, the unchanged current value is still scheduled for
                                // write-back. This undoes any later change to the box text caused
                                // by the selection.
                                this.m_currentComboBox = comboBox;
                                this.m_currentPropertyValue = currentValue;
                                this.m_timer.Start();
                            }
                        }
                        else if (currentValue != null && !currentValue.ToLower().Equals(comboBox.Text.ToLower()))
                        {
                            this.SetThemePropertyValue(propertyName, comboBox.Text);
                            this.m_currentComboBox = comboBox;
                            this.m_currentPropertyValue = comboBox.Text;
                            this.m_timer.Start();
                        }
                    }
                    catch
                    {
                        // Any failure while reading, setting or showing the dialog clears the box
                        // text instead of being logged.
                        comboBox.Text = string.Empty;
                    }
                    finally
                    {
                       // Passed by ref so the helper can act on the variable itself. It runs
                       // whether or not the dialog branch created a recordset.
                       CommonToolkit.ReleaseRecordset(ref recordset);                        
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        // 用下拉框中的当前值设置专题图属性值
        private void ComboBoxSetPropertyValue(UIComboBox comboBox)
        {
            // Used by the Enter key and Validated for typed text. Unlike the selection path, the
            // check here is case-sensitive and no timer is started, because the box already shows
            // the value being committed.
            try
            {
                if (comboBox != null)
                {
                    string propertyName = this.GetSettingPropertyName(comboBox);
                    if (!string.IsNullOrEmpty(propertyName))
                    {
                        string propertyValue = this.GetThemePropertyValue(propertyName) as string;
                        // A null current value, such as from an unmatched or non-string property,
                        // counts as different from the box text, so the text is passed on to
                        // SetThemePropertyValue.
                        if (propertyValue != comboBox.Text)
                        {
                            this.SetThemePropertyValue(propertyName, comboBox.Text);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        // 刷新场景
        internal void RefreshScene()
        {
            // Reloads the layer's data from the theme and then redraws the scene. Each step is
            // skipped when its object is null. Called after each immediate change, by
            // UpdateTheme3D, and after a cancelled marker dialog.
            try
            {
                if (this.m_theme != null)
                {
                    this.m_theme.ThemeDataLayer3D.UpdateData();
                }

                if (this.m_formScene != null)
                {
                    (this.m_formScene.SceneControl).Scene.Refresh();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion
    }
}
