/*
 * A modal dialog that turns depth, side-texture and bottom-texture inputs into a GeoStyle3D, or
 * into null when the transparent box is checked. The constructor builds the controls, wires the
 * handlers and fills in defaults. Localized captions and the first OK-button check wait until
 * Load, so a caller can set MaxDepth between construction and showing the dialog. Each numeric-box
 * change and each toggle of the transparent box re-runs the OK-button check. The OK click builds
 * the result that the caller reads afterwards through GeoStyle3D.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
    public partial class _FormGlobalImageTextureStyle : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Stays null until OK is clicked and is set back to null when OK is clicked with the
        /// transparent box checked, so a cancelled dialog also leaves it null.
        /// </summary>
        private GeoStyle3D m_geoStyle3D;
        /// <summary>
        /// 根据控件填充的参数得到的纹理设置参数。
        /// </summary>
        public GeoStyle3D GeoStyle3D
        {
            // The getter does no work of its own; the object is built once in FillGeoStyle3D, and
            // callers must treat null as "no texture".
            get
            {
                return m_geoStyle3D;
            }
        }
        /// <summary>
        /// 立体范围体条带的最大深度
        /// </summary>
        public  double MaxDepth
        {
            get
            {
               // The depth box's MaxValue is the only store for this value; the form keeps no
               // field of its own for it.
               return this.m_textBoxDepth.MaxValue;
            }
            set
            {
                // The new maximum is applied first so that the clamp below compares against it
                // rather than the old limit.
                this.m_textBoxDepth.MaxValue=value;
                // A depth of 0 (the designer default) or one above the new maximum is replaced by
                // the maximum. With a maximum of 50, a value of 0 or 80 becomes 50 and a value of
                // 30 stays 30.
                if (this.m_textBoxDepth.Value == 0 || this.m_textBoxDepth.Value > this.m_textBoxDepth.MaxValue)
                {
                    this.m_textBoxDepth.Value = this.m_textBoxDepth.MaxValue;
                }
            }
        }

        /// <summary>
        /// 构造函数，初始化对话框对象。
        /// </summary>
        public _FormGlobalImageTextureStyle()
        {
            InitializeComponent();

            // Handlers are wired before defaults are set, so any ValueChanged raised by
            // InitializeControls reaches ControlValueChanged.
            RegisterEvents();
            InitializeControls();
            // Load runs after the caller has configured the form, so resource captions and the
            // first OK-button check see the final state.
            this.Load += new EventHandler(_FormGlobalImageTextureStyle_Load);

        }

        #region 事件处理函数
        void _FormGlobalImageTextureStyle_Load(object sender, EventArgs e)
        {
            try
            {
                InitializeResources();
                SetButtonOkEnabled();

            }
            catch (Exception exception)
            {
                // Only the stack trace goes to the application output. The exception is swallowed
                // and the dialog stays open.
                Application.ActiveApplication.Output.Output(
                    exception.StackTrace, InfoType.Exception);
            }

        }
        /// <summary>
        /// 根据是否透明，生成或清空纹理设置参数。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A checked transparent box discards all other inputs and yields a null style
                // instead of a partly filled one.
                if (!m_checkBoxIsTransparent.Checked)
                {
                    FillGeoStyle3D();
                }
                else
                {
                    m_geoStyle3D = null;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(
                    ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 对除是否透明以外的所有参数进行设置。
        /// </summary>
        void FillGeoStyle3D()
        {
            // A fresh object is created on every OK click, so values from an earlier click do not
            // carry over.
            m_geoStyle3D = new GeoStyle3D();
            m_geoStyle3D.BottomAltitude = 0;
            // The entered depth is stored negated, so a depth of 10 gives an ExtendedHeight of -10
            // measured from BottomAltitude 0.
            m_geoStyle3D.ExtendedHeight = (-1) * this.m_textBoxDepth.Value;
            // The single side-texture path is wrapped in a one-element array. The path is taken as
            // typed and is not checked for existence here.
            m_geoStyle3D.SideTextureFiles = new string[] { this.m_textBoxWithButtonSideTextureFile.Text };
            m_geoStyle3D.TilingU = this.m_textBoxSideTillingU.Value;
            m_geoStyle3D.TilingV = this.m_textBoxSideTillingV.Value;

            // The dialog's bottom group feeds the style's Top* properties: TopTextureFile,
            // TopTilingU and TopTilingV.
            m_geoStyle3D.TopTextureFile = this.m_textBoxWithButtonBottomTextureFile.Text;
            m_geoStyle3D.TopTilingU = this.m_textBoxBottomTillingU.Value;
            m_geoStyle3D.TopTilingV = this.m_textBoxBottomTillingV.Value;

            // Index 0 maps to RepeatTimes and index 1 to RealSize, matching the order in which
            // InitializeControls adds the items. Any other index leaves TextureRepeatMode at its
            // constructor default.
            if (this.m_comboBoxSideRepeatMode.SelectedIndex == 0)
            {
                m_geoStyle3D.TextureRepeatMode = TextureRepeatMode.RepeatTimes;
            }
            else if (this.m_comboBoxSideRepeatMode.SelectedIndex == 1)
            {
                m_geoStyle3D.TextureRepeatMode = TextureRepeatMode.RealSize;
            }
            // The same index-to-mode mapping is applied to the bottom combo, and its result goes
            // to TopTextureRepeatMode.
            if (this.m_comboBoxBottomRepeatMode.SelectedIndex == 0)
            {
                m_geoStyle3D.TopTextureRepeatMode = TextureRepeatMode.RepeatTimes;
            }
            else if (this.m_comboBoxBottomRepeatMode.SelectedIndex == 1)
            {
                m_geoStyle3D.TopTextureRepeatMode = TextureRepeatMode.RealSize;
            }
        }
        /// <summary>
        /// 输入参数改变时更改对话框确定按钮是否可用。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                SetButtonOkEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(
                    exception.StackTrace, InfoType.Exception);
            }

        }
        /// <summary>
        /// 计算对话框确定按钮的可使用性，当确定不使用纹理，确定按钮可用。否则需所有参数都在可参数范围内，确定按钮才可用。
        /// </summary>
        void SetButtonOkEnabled()
        {
            // The button starts enabled and is only turned off below, so a transparent style
            // always leaves OK usable.
            m_buttonOK.Enabled = true;
            if (!m_checkBoxIsTransparent.Checked)
            {
                // Only the five numeric boxes are checked. The texture paths and combo selections
                // never disable OK.
                if (this.m_textBoxDepth.CurrentErrorType != SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.None ||
                    this.m_textBoxSideTillingU.CurrentErrorType != SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.None ||
                    this.m_textBoxSideTillingV.CurrentErrorType != SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.None ||
                    this.m_textBoxBottomTillingU.CurrentErrorType != SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.None ||
                    this.m_textBoxBottomTillingV.CurrentErrorType != SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.None)
                {
                    m_buttonOK.Enabled = false;
                }
            }
        }
        /// <summary>
        /// 根据是否是透明的，来设置界面的可使用性。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_checkBoxIsTransparent_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Enabling follows the inverse of the checkbox: unchecked enables the inputs,
                // checked disables them.
                if (!m_checkBoxIsTransparent.Checked)
                {
                    SetControlsEnabled(true);
                }
                else
                {
                    SetControlsEnabled(false);
                }
                // The OK check is re-run because a toggle can switch validation on or off without
                // any numeric value changing.
                SetButtonOkEnabled();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(
                    exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 初始化控件的资源。
        /// </summary>
        void InitializeResources()
        {
            try
            {
                // Captions set here replace the designer's English placeholder text and are
                // applied on each Load.
                this.Text = RealspaceViewResources.String_FormGlobalImageTextureStyle_Text;
                this.m_checkBoxIsTransparent.Text = RealspaceViewResources.String_FormGlobalImageTextureStyle_Transparent;
                this.m_labelDepth.Text = RealspaceViewResources.String_FormTextureSetting_Depth;
                this.m_groupBoxSideTexture.Text = RealspaceViewResources.String_FormTextureSetting_Side;
                this.m_groupBoxBottomTexture.Text = RealspaceViewResources.String_FormTextureSetting_Bottom;
                this.m_labelSideRepeatMode.Text = RealspaceViewResources.String_Theme3DTexture_TextureRepeatMode;
                this.m_labelBottomRepeatMode.Text = RealspaceViewResources.String_Theme3DTexture_TextureRepeatMode;
                this.m_labelSideTextureFile.Text = RealspaceViewResources.String_Theme3DTexture_TextureFile;
                this.m_labelSideTillingU.Text = RealspaceViewResources.String_Theme3DTexture_RepeatTimesTilingU;
                this.m_labelSideTillingV.Text = RealspaceViewResources.String_Theme3DTexture_RepeatTimesTilingV;
                this.m_labelBottomTextureFile.Text = RealspaceViewResources.String_Theme3DTexture_TextureFile;
                this.m_labelBottomTillingU.Text = RealspaceViewResources.String_Theme3DTexture_RepeatTimesTilingU;
                this.m_labelBottomTillingV.Text = RealspaceViewResources.String_Theme3DTexture_RepeatTimesTilingV;
                // The OK and Cancel captions come from the general Resources set rather than
                // RealspaceViewResources.
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(
                e.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 控件的事件。
        /// </summary>
        void RegisterEvents()
        {
            // The numeric boxes share ControlValueChanged so the OK state tracks their error
            // state. The file boxes and combos are not wired to it.
            this.m_textBoxDepth.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(ControlValueChanged);
            this.m_textBoxSideTillingU.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(ControlValueChanged);
            this.m_textBoxSideTillingV.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(ControlValueChanged);
            this.m_textBoxBottomTillingU.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(ControlValueChanged);
            this.m_textBoxBottomTillingV.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(ControlValueChanged);
            this.m_checkBoxIsTransparent.CheckedChanged += new EventHandler(m_checkBoxIsTransparent_CheckedChanged);
            // The button's designer DialogResult is OK; this handler is where the style is
            // actually filled in.
            this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
        }
        /// <summary>
        /// 控件的默认值设置。
        /// </summary>
        void InitializeControls()
        {
            // The checkbox is explicitly unchecked, so every input starts enabled.
            this.m_checkBoxIsTransparent.Checked = false;

            this.m_textBoxWithButtonSideTextureFile.Filter = RealspaceViewResources.String_SceneScreenPictureFileFilter;
            this.m_textBoxWithButtonBottomTextureFile.Filter = RealspaceViewResources.String_SceneScreenPictureFileFilter;
            // Both default textures are paths under the application's base directory, joined by
            // plain string concatenation.
            this.m_textBoxWithButtonBottomTextureFile.Text = AppDomain.CurrentDomain.BaseDirectory + @"Resource\excavationregion_top.jpg";
            this.m_textBoxWithButtonSideTextureFile.Text = AppDomain.CurrentDomain.BaseDirectory + @"Resource\excavationregion_side.jpg";
            // Both combos are cleared first so the item order is exactly the two entries added
            // next.
            this.m_comboBoxSideRepeatMode.Items.Clear();
            this.m_comboBoxBottomRepeatMode.Items.Clear();
            this.m_comboBoxSideRepeatMode.Items.Add(RealspaceViewResources.String_TextureRepeatMode_RepeatTimes);
            this.m_comboBoxSideRepeatMode.Items.Add(RealspaceViewResources.String_TextureRepeatMode_RealSize);
            this.m_comboBoxBottomRepeatMode.Items.Add(RealspaceViewResources.String_TextureRepeatMode_RepeatTimes);
            this.m_comboBoxBottomRepeatMode.Items.Add(RealspaceViewResources.String_TextureRepeatMode_RealSize);
            // Selecting index 0 gives both combos the RepeatTimes mode by default.
            this.m_comboBoxSideRepeatMode.SelectedIndex = 0;
            this.m_comboBoxBottomRepeatMode.SelectedIndex = 0;
        }
        /// <summary>
        /// 设置控件可使用性。
        /// </summary>
        /// <param name="enabled">决定控件是否可使用,true表示可使用，false为不可使用。</param>
        void SetControlsEnabled(Boolean enabled)
        {
            // The transparent checkbox and the OK and Cancel buttons are not touched, so they
            // remain usable whatever the flag.
            this.m_textBoxDepth.Enabled = enabled;

            this.m_textBoxWithButtonSideTextureFile.Enabled = enabled;
            this.m_comboBoxSideRepeatMode.Enabled = enabled;
            this.m_textBoxSideTillingU.Enabled = enabled;
            this.m_textBoxSideTillingV.Enabled = enabled;
            this.m_textBoxWithButtonBottomTextureFile.Enabled = enabled;
            this.m_comboBoxBottomRepeatMode.Enabled = enabled;
            this.m_textBoxBottomTillingU.Enabled = enabled;
            this.m_textBoxBottomTillingV.Enabled = enabled;
        }

        #endregion
    }
}
