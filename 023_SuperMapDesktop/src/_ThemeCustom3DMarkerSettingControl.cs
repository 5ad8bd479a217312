/*
 * Edits the fourteen string expression properties of a Theme3DCustom through search combo boxes,
 * one box per property, and pushes the changes into a 3D scene. Assigning Theme enables the group
 * boxes by dataset type and fills every box with field names plus a trailing Expression entry,
 * showing the theme's current value. A user change arrives through a selection change, Enter or
 * Validated. It is mapped from the control's Name to a property name through m_settingDictionary
 * and written by reflection when instant refresh is on. Otherwise only the NeedUpDateTheme flag is
 * raised, and UpdateTheme3D later copies every box's text at once. Choosing the Expression entry
 * opens an SQL expression dialog, and a 30 ms timer writes the resulting text back into the box
 * after the selection event has finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Marker通用属性表达式设置控件
    /// 目前是显示在Custom3DMarker符号专题图属性界面中
    /// </summary>
    internal partial class _ThemeCustom3DMarkerSettingControl : _ThemeCustom3DSettingControlBase
    {
        /// <summary>
        /// 当前专题图数据
        /// </summary>
        private SuperMap.Realspace.Theme3DCustom m_theme;

        /// <summary>
        /// 当前窗口
        /// </summary>
        private IFormScene m_formScene;

        /// <summary>
        /// 实时预览属性设置
        /// </summary>
        private bool m_isNeedUpDateTheme;

        /// <summary>
        /// 控件名与专题图属性名的对应关系
        /// </summary>
        private Dictionary<string, string> m_settingDictionary;

        private FieldType[] m_fieldTypesInt;
        /// <summary>
        /// Numeric field types offered in every box except the marker file box; GetFilterFieldTypes
        /// also hands this list to the expression dialog.
        /// </summary>
        private FieldType[] m_fieldTypesNum;
        /// <summary>
        /// Text field types, used only for MarkerFileExpression, both when filling that box and
        /// when filtering its expression dialog.
        /// </summary>
        private FieldType[] m_fieldTypesText;

        /// <summary>
        /// One-shot use of a Forms timer: each Tick stops it before writing, so a single Start
        /// yields a single deferred write of m_currentPropertyValue into m_currentComboBox.
        /// </summary>
        private Timer m_timer;
        /// <summary>
        /// Box awaiting a deferred text write; set together with m_currentPropertyValue just before
        /// m_timer.Start, and reset to null once the tick has written it.
        /// </summary>
        private UI.UIComboBox m_currentComboBox;
        /// <summary>
        /// Text the tick writes back; reset to empty after use so a stale value is not written into
        /// a later box.
        /// </summary>
        private string m_currentPropertyValue;

        /// <summary>
        /// True while box edits have not reached the theme: SetThemePropertyValue raises it when
        /// instant refresh is off, and UpdateTheme3D or an instant write clears it.
        /// </summary>
        public override bool NeedUpDateTheme
        {
            get { return m_isNeedUpDateTheme; }
            set { m_isNeedUpDateTheme = value; }
        }

        /// <summary>
        /// 当前场景窗口
        /// </summary>
        internal override IFormScene FormScene
        {
            get
            {
                return m_formScene;
            }
            set
            {
                // Only RefreshScene reads this; while it is null the theme layer is still updated
                // but no scene is redrawn.
                m_formScene = value;
            }
        }

        /// <summary>
        /// 专题图数据
        /// </summary>
        internal override Realspace.Theme3D Theme
        {
            get
            {
                return m_theme;
            }
            set
            {
                // A null assignment is ignored and leaves the previous theme and box contents in
                // place.
                if (value != null)
                {
                    // The cast yields null for a theme that is not a Theme3DCustom; UpdateControl
                    // then disables both group boxes and leaves the boxes unfilled.
                    m_theme = value as SuperMap.Realspace.Theme3DCustom;
                    // Text assigned while filling the boxes reaches the selection handlers only if
                    // that box has focus, because each handler checks Focused first.
                    UpdateControl();
                }
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public _ThemeCustom3DMarkerSettingControl()
        {
            // The layout must exist before resources, the dictionary and event wiring touch the
            // controls; the dictionary keys are the Name values the layout code assigns.
            InitializeComponent();
            InitializeResources();
            InitializeSettingDictionary();
            RegisterEvents();

            // AutoScroll is on in the layout; only the vertical bar is kept for the stacked group
            // boxes.
            this.HScroll = false;
            this.VScroll = true;

            // 注册Timer事件
            m_timer = new Timer();
            // 30 ms looks immediate to the user but runs the write from a later message, after the
            // combo box has finished the selection change that scheduled it.
            m_timer.Interval = 30;
            m_timer.Tick += new EventHandler(m_timer_Tick);

            m_currentPropertyValue = string.Empty;
            m_fieldTypesInt = new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64 };
            // The numeric list holds the three integer types plus Single and Double; the text list
            // holds Text and WText.
            m_fieldTypesNum =  new FieldType[] { FieldType.Int16, FieldType.Int32, FieldType.Int64, FieldType.Single, FieldType.Double};
            m_fieldTypesText = new FieldType[] { FieldType.Text, FieldType.WText};
        }

        /// <summary>
        /// 更新3D专题图
        /// </summary>
        internal override void UpdateTheme3D()
        {
            try
            {
                if (m_theme != null)
                {
                    // Copies every box's text as it stands, which is the batch path when instant
                    // refresh is off: SetThemePropertyValue then only flags the change, so the
                    // pending values live in the boxes' Text.
                    m_theme.MarkerSymbolIDExpression = m_comboBoxMarkerSymbolID.Text;
                    m_theme.MarkerColorExpression = m_comboBoxMarkerColor.Text;
                    m_theme.MarkerFileExpression = m_comboBoxMarkerFilePath.Text;
                    m_theme.MarkerScaleExpression = m_comboBoxMarkerScale.Text;

                    m_theme.AltitudeModeExpression = m_comboBoxAltitudeMode.Text;
                    m_theme.BottomAltitudeExpression = m_comboBoxBottomAltitude.Text;
                    m_theme.ExtendedHeightExpression = m_comboBoxExtendedHeight.Text;

                    m_theme.BillboardModeExpression = m_comboBoxBillboardMode.Text;

                    m_theme.Marker3DRotateXExpression = m_comboBoxRotateX.Text;
                    m_theme.Marker3DRotateYExpression = m_comboBoxRotateY.Text;
                    m_theme.Marker3DRotateZExpression = m_comboBoxRotateZ.Text;

                    m_theme.Marker3DScaleXExpression = m_comboBoxScaleX.Text;
                    m_theme.Marker3DScaleYExpression = m_comboBoxScaleY.Text;
                    m_theme.Marker3DScaleZExpression = m_comboBoxScaleZ.Text;

                    // One UpdateData and one scene refresh cover all fourteen writes.
                    RefreshScene();
                }
                // Cleared even when no theme is set, so the flag does not stay raised with nothing
                // to apply.
                m_isNeedUpDateTheme = false;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_timer_Tick(object sender, EventArgs e)
        {
            try
            {
                Timer timer = sender as Timer;
                if (timer != null)
                {
                    // Stopping first keeps the repeating timer to a single tick per Start.
                    timer.Stop();
                    if (m_currentComboBox != null)
                    {
                        // Runs after the selection handler has returned and re-attached its
                        // events, so the box ends up showing the chosen, edited or restored
                        // expression instead of the Expression item.
                        m_currentComboBox.Text = m_currentPropertyValue;
                        m_currentComboBox = null;
                        m_currentPropertyValue = string.Empty;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter commits typed text at once; other keys leave the commit to Validated when
                // focus leaves the box.
                if (e.KeyCode == Keys.Enter)
                {
                    ComboBoxSetPropertyValue(sender as UI.UIComboBox);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBox_Validated(object sender, EventArgs e)
        {
            try
            {
                // Validated fires once focus has left the box, so typed text that never produced a
                // selection change is still committed.
                ComboBoxSetPropertyValue(sender as UI.UIComboBox);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxMarkerSymbolID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Focused test limits handling to changes made while the user is in the box, so
            // filling the lists from UpdateComboBoxes does not write back to the theme.
            if (m_comboBoxMarkerSymbolID.Focused)
            {
                try
                {
                    // Both handlers are detached while ComboBoxSelectedIndexChanged runs, because
                    // it sets Text and may open a modal dialog; otherwise the Text change could
                    // re-enter this handler and the focus moving to the dialog could commit the
                    // placeholder text through Validated.
                    m_comboBoxMarkerSymbolID.SelectedIndexChanged -= new EventHandler(m_comboBoxMarkerSymbolID_SelectedIndexChanged);
                    m_comboBoxMarkerSymbolID.Validated -= new EventHandler(m_comboBox_Validated);
                    ComboBoxSelectedIndexChanged(m_comboBoxMarkerSymbolID);
                }
                finally
                {
                    // Re-attached in finally so an exception cannot leave the box without its
                    // selection and focus-loss handlers.
                    m_comboBoxMarkerSymbolID.SelectedIndexChanged += new EventHandler(m_comboBoxMarkerSymbolID_SelectedIndexChanged);
                    m_comboBoxMarkerSymbolID.Validated += new EventHandler(m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same guarded detach, handle and re-attach pattern as the symbol ID handler; this box
        /// maps to MarkerColorExpression.
        /// </summary>
        private void m_comboBoxMarkerColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_comboBoxMarkerColor.Focused)
            {
                try
                {
                    m_comboBoxMarkerColor.SelectedIndexChanged -= new EventHandler(m_comboBoxMarkerColor_SelectedIndexChanged);
                    m_comboBoxMarkerColor.Validated -= new EventHandler(m_comboBox_Validated);
                    ComboBoxSelectedIndexChanged(m_comboBoxMarkerColor);
                }
                finally
                {
                    m_comboBoxMarkerColor.SelectedIndexChanged += new EventHandler(m_comboBoxMarkerColor_SelectedIndexChanged);
                    m_comboBoxMarkerColor.Validated += new EventHandler(m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same guarded pattern; this box maps to MarkerFileExpression and is the only one whose
        /// lists use text fields.
        /// </summary>
        private void m_comboBoxMarkerFilePath_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_comboBoxMarkerFilePath.Focused)
            {
                try
                {
                    m_comboBoxMarkerFilePath.SelectedIndexChanged -= new EventHandler(m_comboBoxMarkerFilePath_SelectedIndexChanged);
                    m_comboBoxMarkerFilePath.Validated -= new EventHandler(m_comboBox_Validated);
                    ComboBoxSelectedIndexChanged(m_comboBoxMarkerFilePath);
                }
                finally
                {
                    m_comboBoxMarkerFilePath.SelectedIndexChanged += new EventHandler(m_comboBoxMarkerFilePath_SelectedIndexChanged);
                    m_comboBoxMarkerFilePath.Validated += new EventHandler(m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same guarded pattern; this box maps to MarkerScaleExpression.
        /// </summary>
        private void m_comboBoxMarkerScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_comboBoxMarkerScale.Focused)
            {
                try
                {
                    m_comboBoxMarkerScale.SelectedIndexChanged -= new EventHandler(m_comboBoxMarkerScale_SelectedIndexChanged);
                    m_comboBoxMarkerScale.Validated -= new EventHandler(m_comboBox_Validated);
                    ComboBoxSelectedIndexChanged(m_comboBoxMarkerScale);
                }
                finally
                {
                    m_comboBoxMarkerScale.SelectedIndexChanged += new EventHandler(m_comboBoxMarkerScale_SelectedIndexChanged);
                    m_comboBoxMarkerScale.Validated += new EventHandler(m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same guarded pattern; this box maps to AltitudeModeExpression.
        /// </summary>
        private void m_comboBoxAltitudeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_comboBoxAltitudeMode.Focused)
            {
                try
                {
                    m_comboBoxAltitudeMode.SelectedIndexChanged -= new EventHandler(m_comboBoxAltitudeMode_SelectedIndexChanged);
                    m_comboBoxAltitudeMode.Validated -= new EventHandler(m_comboBox_Validated);
                    ComboBoxSelectedIndexChanged(m_comboBoxAltitudeMode);
                }
                finally
                {
                    m_comboBoxAltitudeMode.SelectedIndexChanged += new EventHandler(m_comboBoxAltitudeMode_SelectedIndexChanged);
                    m_comboBoxAltitudeMode.Validated += new EventHandler(m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same guarded pattern; this box maps to BottomAltitudeExpression.
        /// </summary>
        private void m_comboBoxBottomAltitude_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_comboBoxBottomAltitude.Focused)
            {
                try
                {
                    m_comboBoxBottomAltitude.SelectedIndexChanged -= new EventHandler(m_comboBoxBottomAltitude_SelectedIndexChanged);
                    m_comboBoxBottomAltitude.Validated -= new EventHandler(m_comboBox_Validated);
                    ComboBoxSelectedIndexChanged(m_comboBoxBottomAltitude);
                }
                finally
                {
                    m_comboBoxBottomAltitude.SelectedIndexChanged += new EventHandler(m_comboBoxBottomAltitude_SelectedIndexChanged);
                    m_comboBoxBottomAltitude.Validated += new EventHandler(m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same guarded pattern; this box maps to ExtendedHeightExpression.
        /// </summary>
        private void m_comboBoxExtendedHeight_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_comboBoxExtendedHeight.Focused)
            {
                try
                {
                    m_comboBoxExtendedHeight.SelectedIndexChanged -= new EventHandler(m_comboBoxExtendedHeight_SelectedIndexChanged);
                    m_comboBoxExtendedHeight.Validated -= new EventHandler(m_comboBox_Validated);
                    ComboBoxSelectedIndexChanged(m_comboBoxExtendedHeight);
                }
                finally
                {
                    m_comboBoxExtendedHeight.SelectedIndexChanged += new EventHandler(m_comboBoxExtendedHeight_SelectedIndexChanged);
                    m_comboBoxExtendedHeight.Validated += new EventHandler(m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same guarded pattern; this box maps to BillboardModeExpression.
        /// </summary>
        private void m_comboBoxBillboardMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_comboBoxBillboardMode.Focused)
            {
                try
                {
                    m_comboBoxBillboardMode.SelectedIndexChanged -= new EventHandler(m_comboBoxBillboardMode_SelectedIndexChanged);
                    m_comboBoxBillboardMode.Validated -= new EventHandler(m_comboBox_Validated);
                    ComboBoxSelectedIndexChanged(m_comboBoxBillboardMode);
                }
                finally
                {
                    m_comboBoxBillboardMode.SelectedIndexChanged += new EventHandler(m_comboBoxBillboardMode_SelectedIndexChanged);
                    m_comboBoxBillboardMode.Validated += new EventHandler(m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same guarded pattern; this box maps to Marker3DRotateXExpression.
        /// </summary>
        private void m_comboBoxRotateX_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_comboBoxRotateX.Focused)
            {
                try
                {
                    m_comboBoxRotateX.SelectedIndexChanged -= new EventHandler(m_comboBoxRotateX_SelectedIndexChanged);
                    m_comboBoxRotateX.Validated -= new EventHandler(m_comboBox_Validated);
                    ComboBoxSelectedIndexChanged(m_comboBoxRotateX);
                }
                finally
                {
                    m_comboBoxRotateX.SelectedIndexChanged += new EventHandler(m_comboBoxRotateX_SelectedIndexChanged);
                    m_comboBoxRotateX.Validated += new EventHandler(m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same guarded pattern; this box maps to Marker3DRotateYExpression.
        /// </summary>
        private void m_comboBoxRotateY_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_comboBoxRotateY.Focused)
            {
                try
                {
                    m_comboBoxRotateY.SelectedIndexChanged -= new EventHandler(m_comboBoxRotateY_SelectedIndexChanged);
                    m_comboBoxRotateY.Validated -= new EventHandler(m_comboBox_Validated);
                    ComboBoxSelectedIndexChanged(m_comboBoxRotateY);
                }
                finally
                {
                    m_comboBoxRotateY.SelectedIndexChanged += new EventHandler(m_comboBoxRotateY_SelectedIndexChanged);
                    m_comboBoxRotateY.Validated += new EventHandler(m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same guarded pattern; this box maps to Marker3DRotateZExpression.
        /// </summary>
        private void m_comboBoxRotateZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_comboBoxRotateZ.Focused)
            {
                try
                {
                    m_comboBoxRotateZ.SelectedIndexChanged -= new EventHandler(m_comboBoxRotateZ_SelectedIndexChanged);
                    m_comboBoxRotateZ.Validated -= new EventHandler(m_comboBox_Validated);
                    ComboBoxSelectedIndexChanged(m_comboBoxRotateZ);
                }
                finally
                {
                    m_comboBoxRotateZ.SelectedIndexChanged += new EventHandler(m_comboBoxRotateZ_SelectedIndexChanged);
                    m_comboBoxRotateZ.Validated += new EventHandler(m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same guarded pattern; this box maps to Marker3DScaleXExpression.
        /// </summary>
        private void m_comboBoxScaleX_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_comboBoxScaleX.Focused)
            {
                try
                {
                    m_comboBoxScaleX.SelectedIndexChanged -= new EventHandler(m_comboBoxScaleX_SelectedIndexChanged);
                    m_comboBoxScaleX.Validated -= new EventHandler(m_comboBox_Validated);
                    ComboBoxSelectedIndexChanged(m_comboBoxScaleX);
                }
                finally
                {
                    m_comboBoxScaleX.SelectedIndexChanged += new EventHandler(m_comboBoxScaleX_SelectedIndexChanged);
                    m_comboBoxScaleX.Validated += new EventHandler(m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same guarded pattern; this box maps to Marker3DScaleYExpression.
        /// </summary>
        private void m_comboBoxScaleY_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_comboBoxScaleY.Focused)
            {
                try
                {
                    m_comboBoxScaleY.SelectedIndexChanged -= new EventHandler(m_comboBoxScaleY_SelectedIndexChanged);
                    m_comboBoxScaleY.Validated -= new EventHandler(m_comboBox_Validated);
                    ComboBoxSelectedIndexChanged(m_comboBoxScaleY);
                }
                finally
                {
                    m_comboBoxScaleY.SelectedIndexChanged += new EventHandler(m_comboBoxScaleY_SelectedIndexChanged);
                    m_comboBoxScaleY.Validated += new EventHandler(m_comboBox_Validated);
                }
            }
        }

        /// <summary>
        /// Same guarded pattern; this box maps to Marker3DScaleZExpression.
        /// </summary>
        private void m_comboBoxScaleZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_comboBoxScaleZ.Focused)
            {
                try
                {
                    m_comboBoxScaleZ.SelectedIndexChanged -= new EventHandler(m_comboBoxScaleZ_SelectedIndexChanged);
                    m_comboBoxScaleZ.Validated -= new EventHandler(m_comboBox_Validated);
                    ComboBoxSelectedIndexChanged(m_comboBoxScaleZ);
                }
                finally
                {
                    m_comboBoxScaleZ.SelectedIndexChanged += new EventHandler(m_comboBoxScaleZ_SelectedIndexChanged);
                    m_comboBoxScaleZ.Validated += new EventHandler(m_comboBox_Validated);
                }
            }
        }

        #region 内部方法

        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // Replaces the layout's placeholder texts with localized resource strings; the X,
                // Y and Z axis labels keep their layout text. A failing resource stops the
                // remaining assignments, which then keep their layout text too.
                this.m_groupBoxMarker.Text = Properties.RealspaceViewResources.String_GroupBox_Marker;

                this.m_groupBoxAltitude.Text = Properties.RealspaceViewResources.String_GroupBox_Altitude;

                this.m_labelMarkerSymbolID.Text = Properties.RealspaceViewResources.String_Label_MarkerSymbolID;
                this.m_labelMarkerColor.Text = Properties.RealspaceViewResources.String_Label_MarkerColor;
                this.m_labelMarkerFilePath.Text = Properties.RealspaceViewResources.String_Label_MarkerFilePath;
                this.m_labelMarkerScale.Text = Properties.RealspaceViewResources.String_Label_MarkerScale;

                this.m_labelAltitudeMode.Text = Properties.RealspaceViewResources.String_labelAltitudeMode;
                this.m_labelBottomAltitude.Text = Properties.RealspaceViewResources.String_Theme3DTexture_BottomAltitude;
                this.m_labelExtendedHeight.Text = Properties.RealspaceViewResources.String_Theme3DTexture_ExtendedHeight;

                this.m_groupBoxRotation.Text = Properties.RealspaceViewResources.String_GroupBox_MarkerRotate;

                this.m_groupBoxScale.Text = Properties.RealspaceViewResources.String_GroupBox_MarkerScale;

                this.m_labelBillboardMode.Text = Properties.RealspaceViewResources.String_Label_BillboardMode;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvents()
        {
            // Each box gets its own SelectedIndexChanged handler but shares the KeyDown and
            // Validated handlers; the per-box handler must be the same method it detaches and
            // re-attaches, or the subscriptions would not cancel out.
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
            this.m_comboBoxAltitudeMode.KeyDown += new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxAltitudeMode.Validated += new EventHandler(m_comboBox_Validated);

            this.m_comboBoxBottomAltitude.SelectedIndexChanged += new EventHandler(m_comboBoxBottomAltitude_SelectedIndexChanged);
            this.m_comboBoxBottomAltitude.KeyDown += new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxBottomAltitude.Validated += new EventHandler(m_comboBox_Validated);

            this.m_comboBoxExtendedHeight.SelectedIndexChanged += new EventHandler(m_comboBoxExtendedHeight_SelectedIndexChanged);
            this.m_comboBoxExtendedHeight.KeyDown += new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxExtendedHeight.Validated += new EventHandler(m_comboBox_Validated);

            this.m_comboBoxBillboardMode.SelectedIndexChanged += new EventHandler(m_comboBoxBillboardMode_SelectedIndexChanged);
            this.m_comboBoxBillboardMode.KeyDown += new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxBillboardMode.Validated += new EventHandler(m_comboBox_Validated);

            this.m_comboBoxRotateY.SelectedIndexChanged += new EventHandler(m_comboBoxRotateY_SelectedIndexChanged);
            this.m_comboBoxRotateY.KeyDown += new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxRotateY.Validated += new EventHandler(m_comboBox_Validated);


            this.m_comboBoxRotateZ.SelectedIndexChanged += new EventHandler(m_comboBoxRotateZ_SelectedIndexChanged);
            this.m_comboBoxRotateZ.KeyDown += new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxRotateZ.Validated += new EventHandler(m_comboBox_Validated);

            this.m_comboBoxRotateX.SelectedIndexChanged += new EventHandler(m_comboBoxRotateX_SelectedIndexChanged);
            this.m_comboBoxRotateX.KeyDown += new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxRotateX.Validated += new EventHandler(m_comboBox_Validated);

            this.m_comboBoxScaleX.SelectedIndexChanged += new EventHandler(m_comboBoxScaleX_SelectedIndexChanged);
            this.m_comboBoxScaleX.KeyDown += new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxScaleX.Validated += new EventHandler(m_comboBox_Validated);


            this.m_comboBoxScaleY.SelectedIndexChanged += new EventHandler(m_comboBoxScaleY_SelectedIndexChanged);
            this.m_comboBoxScaleY.KeyDown += new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxScaleY.Validated += new EventHandler(m_comboBox_Validated);

            this.m_comboBoxScaleZ.SelectedIndexChanged += new EventHandler(m_comboBoxScaleZ_SelectedIndexChanged);
            this.m_comboBoxScaleZ.KeyDown += new KeyEventHandler(m_comboBox_KeyDown);
            this.m_comboBoxScaleZ.Validated += new EventHandler(m_comboBox_Validated);
        }

        /// <summary>
        /// 初始化设置属性字典
        /// </summary>
        private void InitializeSettingDictionary()
        {
            try
            {
                // Values must match Theme3DCustom property names exactly, since
                // GetThemePropertyValue and SetThemePropertyValue look them up by reflection; a
                // misspelled value makes those lookups find nothing.
                if (m_settingDictionary == null)
                {
                    m_settingDictionary = new Dictionary<string, string>();
                }

                // Each control Name must be unique: Add throws on a repeated key, the catch logs
                // it, and every later mapping is skipped.
                m_settingDictionary.Add(this.m_comboBoxMarkerSymbolID.Name, "MarkerSymbolIDExpression");
                m_settingDictionary.Add(this.m_comboBoxMarkerColor.Name, "MarkerColorExpression");
                m_settingDictionary.Add(this.m_comboBoxMarkerFilePath.Name, "MarkerFileExpression");
                m_settingDictionary.Add(this.m_comboBoxMarkerScale.Name, "MarkerScaleExpression");

                m_settingDictionary.Add(this.m_comboBoxAltitudeMode.Name, "AltitudeModeExpression");
                m_settingDictionary.Add(this.m_comboBoxBottomAltitude.Name, "BottomAltitudeExpression");
                m_settingDictionary.Add(this.m_comboBoxExtendedHeight.Name, "ExtendedHeightExpression");

                m_settingDictionary.Add(this.m_comboBoxBillboardMode.Name, "BillboardModeExpression");

                m_settingDictionary.Add(this.m_comboBoxRotateX.Name, "Marker3DRotateXExpression");
                m_settingDictionary.Add(this.m_comboBoxRotateY.Name, "Marker3DRotateYExpression");
                m_settingDictionary.Add(this.m_comboBoxRotateZ.Name, "Marker3DRotateZExpression");

                m_settingDictionary.Add(this.m_comboBoxScaleX.Name, "Marker3DScaleXExpression");
                m_settingDictionary.Add(this.m_comboBoxScaleY.Name, "Marker3DScaleYExpression");
                m_settingDictionary.Add(this.m_comboBoxScaleZ.Name, "Marker3DScaleZExpression");
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新控件
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                Dataset dataset = null;
                bool marker3DEnabled = false;
                bool altitudeEnabled = false;

                if (m_theme != null)
                {
                    dataset = m_theme.ThemeDataLayer3D.Dataset;
                }

                if (dataset != null)
                {
                    // Marker settings are enabled only for Point, PointZ and CAD datasets; any
                    // other dataset type disables the Marker group.
                    if (dataset.Type == DatasetType.Point || dataset.Type == DatasetType.PointZ || dataset.Type == DatasetType.CAD)
                    {
                        marker3DEnabled = true;
                    }
                    // Altitude is enabled for any dataset, though the layout code also sets this
                    // group box invisible.
                    altitudeEnabled = true;
                }
                m_groupBoxMarker.Enabled = marker3DEnabled;
                m_groupBoxAltitude.Enabled = altitudeEnabled;

                // A dataset that is not a DatasetVector becomes null here, which leaves every box
                // with only the Expression item and the theme's current text.
                UpdateComboBoxes(dataset as DatasetVector);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加 ComboBoxSearch 选项
        /// </summary>
        private void AddComboboxItems(UI.ComboBoxSearch comboBox, string[] items, string selectedItem)
        {
            try
            {
                // A null box or items array leaves the box untouched, old items included.
                if (comboBox != null && items != null)
                {
                    comboBox.Items.Clear();
                    comboBox.Items.AddRange(items);

                    string expression = Properties.RealspaceViewResources.String_Theme_Expression;
                    // The localized Expression entry is always last; choosing it is what
                    // ComboBoxSelectedIndexChanged recognizes as the request to open the
                    // expression dialog.
                    comboBox.Items.Add(expression);

                    // Text is set rather than a selected item, so an expression that is not one of
                    // the listed field names still shows.
                    comboBox.Text = selectedItem;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新表达式组合框
        /// </summary>
        public void UpdateComboBoxes(DatasetVector datasetVector)
        {
            try
            {
                if (m_theme != null)
                {
                    // Starts empty so the boxes still get the Expression item when no vector
                    // dataset is available.
                    string[] fieldNames = new string[0];
                    if (datasetVector != null)
                    {
                        // Example: fields ID (Int32), Name (Text) and Height (Double) give ID and
                        // Height here, so each numeric box lists ID, Height, Expression.
                        fieldNames = GetFilterFieldNames(datasetVector.FieldInfos, m_fieldTypesNum);
                    }

                    AddComboboxItems(m_comboBoxMarkerSymbolID, fieldNames, m_theme.MarkerSymbolIDExpression);
                    AddComboboxItems(m_comboBoxMarkerColor, fieldNames, m_theme.MarkerColorExpression);

                    AddComboboxItems(m_comboBoxAltitudeMode, fieldNames, m_theme.AltitudeModeExpression);
                    AddComboboxItems(m_comboBoxBottomAltitude, fieldNames, m_theme.BottomAltitudeExpression);
                    AddComboboxItems(m_comboBoxExtendedHeight, fieldNames, m_theme.ExtendedHeightExpression);
                    AddComboboxItems(m_comboBoxMarkerScale, fieldNames, m_theme.MarkerScaleExpression);

                    AddComboboxItems(m_comboBoxBillboardMode, fieldNames, m_theme.BillboardModeExpression);

                    AddComboboxItems(m_comboBoxRotateX, fieldNames, m_theme.Marker3DRotateXExpression);
                    AddComboboxItems(m_comboBoxRotateY, fieldNames, m_theme.Marker3DRotateYExpression);
                    AddComboboxItems(m_comboBoxRotateZ, fieldNames, m_theme.Marker3DRotateZExpression);

                    AddComboboxItems(m_comboBoxScaleX, fieldNames, m_theme.Marker3DScaleXExpression);
                    AddComboboxItems(m_comboBoxScaleY, fieldNames, m_theme.Marker3DScaleYExpression);
                    AddComboboxItems(m_comboBoxScaleZ, fieldNames, m_theme.Marker3DScaleZExpression);

                    if (datasetVector != null)
                    {
                        // Reassigned to text fields for the marker file box alone; with the same
                        // example it lists Name, Expression. It must come after the numeric boxes
                        // are filled because it overwrites fieldNames.
                        fieldNames = GetFilterFieldNames(datasetVector.FieldInfos, m_fieldTypesText);
                    }
                    AddComboboxItems(m_comboBoxMarkerFilePath, fieldNames, m_theme.MarkerFileExpression);// 注意：为了与老表达式兼容，MarkerFile表达式需要避开其他表达式
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取字段名
        /// </summary>
        private string[] GetFilterFieldNames(FieldInfos fieldInfos, FieldType[] filterTypes)
        {
            string[] result = new string[0];
            try
            {
                if (fieldInfos != null)
                {
                    // A null filter returns every field name in dataset order.
                    if (filterTypes == null)
                    {
                        result = new string[fieldInfos.Count];
                        for (int i = 0; i < fieldInfos.Count; i++)
                        {
                            result[i] = fieldInfos[i].Name;
                        }
                    }
                    else
                    {
                        List<string> fieldNames = new List<string>();
                        for (int j = 0; j < fieldInfos.Count; j++)
                        {
                            // Checks the field against each wanted type; break stops at the first
                            // match, so a field is added once even if a type were listed twice,
                            // and the dataset's field order is kept.
                            for (int i = 0; i < filterTypes.Length; i++)
                            {
                                if (filterTypes[i] == fieldInfos[j].Type)
                                {
                                    fieldNames.Add(fieldInfos[j].Name);
                                    break;
                                }
                            }
                        }
                        result = fieldNames.ToArray();
                        fieldNames.Clear();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 获取ComboBoxSearch控件中设置的属性名
        /// </summary>
        private string GetSettingPropertyName(UI.UIComboBox comboBox)
        {
            string propertyName = string.Empty;
            try
            {
                if (comboBox != null && m_settingDictionary != null)
                {
                    // An unmapped control yields an empty string, which both callers treat as
                    // nothing to do.
                    if (m_settingDictionary.ContainsKey(comboBox.Name))
                    {
                        propertyName = m_settingDictionary[comboBox.Name];
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return propertyName;
        }

        /// <summary>
        /// 获取专题图属性值
        /// </summary>
        private object GetThemePropertyValue(string propertyName)
        {
            object propertyValue = null;
            try
            {
                if (m_theme != null)
                {
                    // Looks up the property on the declared Theme3DCustom type by name; a name
                    // with no matching public property, or a null theme, returns null, and callers
                    // cast the result with as string.
                    Type typeTheme = typeof(SuperMap.Realspace.Theme3DCustom);
                    if (typeTheme != null)
                    {
                        System.Reflection.PropertyInfo pi = typeTheme.GetProperty(propertyName);
                        if (pi != null)
                        {
                            propertyValue = pi.GetValue(m_theme, null);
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

        /// <summary>
        /// 设置专题图属性值
        /// </summary>
        private void SetThemePropertyValue(string propertyName, object value)
        {
            try
            {
                // With instant refresh off the value is not written at all; only the flag is
                // raised and UpdateTheme3D later rereads the box text, so the box itself holds the
                // pending value.
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    if (m_theme != null)
                    {
                        Type typeTheme = typeof(SuperMap.Realspace.Theme3DCustom);
                        if (typeTheme != null)
                        {
                            System.Reflection.PropertyInfo pi = typeTheme.GetProperty(propertyName);
                            if (pi != null)
                            {
                                // Uses the same name lookup as GetThemePropertyValue; an unknown
                                // name skips the write but the scene is still refreshed and the
                                // flag cleared.
                                pi.SetValue(m_theme, value, null);
                            }
                        }

                        RefreshScene();
                        m_isNeedUpDateTheme = false;
                    }
                }
                else
                {
                    m_isNeedUpDateTheme = true;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取过滤字段类型列表
        /// </summary>
        private FieldType[] GetFilterFieldTypes(string propertyName)
        {
            // Defaults to the numeric list; only MarkerFileExpression switches to text types,
            // matching how UpdateComboBoxes fills the marker file box. A null name keeps the
            // numeric list.
            FieldType[] filterFieldTypes = m_fieldTypesNum;
            try
            {
                if (propertyName != null && propertyName.Equals("MarkerFileExpression"))
                {
                    filterFieldTypes = m_fieldTypesText;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return filterFieldTypes;
        }

        /// <summary>
        /// 当 ComboBoxSearch 的 SelectIndex 改变时触发
        /// </summary>
        private void ComboBoxSelectedIndexChanged(UI.UIComboBox comboBox)
        {
            try
            {
                string propertyName = GetSettingPropertyName(comboBox);
                // Boxes without a dictionary entry are ignored.
                if (comboBox != null && !string.IsNullOrEmpty(propertyName))
                {
                    Recordset recordset = null;
                    try
                    {
                        // With instant refresh off this is still the value the theme holds, not
                        // the last text chosen, so the comparisons below are against the stored
                        // expression.
                        string propertyValue = GetThemePropertyValue(propertyName) as string;
                        // The user picked the trailing Expression item: the box first shows the
                        // current expression again, then the SQL expression dialog edits it.
                        if (comboBox.Text.Equals(Properties.RealspaceViewResources.String_Theme_Expression))
                        {
                            comboBox.Text = propertyValue;

                            // The dialog works over a join recordset of the layer; the finally
                            // below releases it on every path, including cancel and failure.
                            recordset = CommonToolkit.RecordsetWrap.GetJoinRecordset(m_theme.ThemeDataLayer3D, true);

                            List<FieldType> filterFieldTypes = new List<FieldType>();
                            // The dialog's field list is filtered like the box's items: text types
                            // for the marker file, numeric types otherwise.
                            filterFieldTypes.AddRange(GetFilterFieldTypes(propertyName));

                            UI.SQLExpressionForm form = new UI.SQLExpressionForm(recordset, filterFieldTypes);
                            form.SQLSentence = propertyValue;

                            // OK writes the edited sentence and schedules it as the box text;
                            // cancel schedules the old expression so the Expression placeholder
                            // does not stay in the box.
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                SetThemePropertyValue(propertyName, form.SQLSentence);
                                m_currentComboBox = comboBox;
                                m_currentPropertyValue = form.SQLSentence;
                                m_timer.Start();
                            }
                            else
                            {
                                m_currentComboBox = comboBox;
                                m_currentPropertyValue = propertyValue;
                                m_timer.Start();
                            }
                        }
                        else if (propertyValue != null && !propertyValue.ToLower().Equals(comboBox.Text.ToLower()))
                        {
                            // Any other selection is written only when it differs from the stored
                            // value ignoring case; example: stored Height and chosen height match
                            // after ToLower and nothing is written, while chosen ID is written and
                            // scheduled as the text. A null stored value skips the write.
                            SetThemePropertyValue(propertyName, comboBox.Text);
                            m_currentComboBox = comboBox;
                            m_currentPropertyValue = comboBox.Text;
                            m_timer.Start();
                        }
                    }
                    catch
                    {//可能出现：只设置了Expression无法表达的符号ID或者颜色时，此时ComboBoxSearch.Item="Expression"，而数据表达式不是"Expression"，这样就会出现引用空值的异常
                        // Leaves the box empty rather than showing the Expression item; the theme
                        // property itself is not changed here.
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
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置属性值
        /// </summary>
        private void ComboBoxSetPropertyValue(UI.UIComboBox comboBox)
        {
            try
            {
                if (comboBox != null)
                {
                    string propertyName = GetSettingPropertyName(comboBox);
                    if (!string.IsNullOrEmpty(propertyName))
                    {
                        string propertyValue = GetThemePropertyValue(propertyName) as string;

                        // Unlike the selection path this comparison is case-sensitive, so a
                        // case-only edit confirmed with Enter or by leaving the box is written.
                        if (propertyValue != comboBox.Text)
                        {
                            SetThemePropertyValue(propertyName, comboBox.Text);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 刷新场景
        /// </summary>
        internal void RefreshScene()
        {
            try
            {
                // UpdateData is called on the data layer before the scene redraw; the two steps
                // are checked separately, so a missing scene window still lets the layer update.
                if (m_theme != null)
                {
                    m_theme.ThemeDataLayer3D.UpdateData();
                }

                if (m_formScene != null)
                {
                    m_formScene.SceneControl.Scene.Refresh();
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
