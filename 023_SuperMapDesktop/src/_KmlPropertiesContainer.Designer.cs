namespace SuperMap.Desktop
{
    public partial class _KmlPropertiesContainer : SuperMap.Desktop.UI.UIUserControl
    {
        private const double EarthRadius = 6.378137e+06;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private SuperMap.Desktop.UI.UITabControl m_TabControlKml;
        private System.Windows.Forms.TabPage m_tabPageFeature3D;
        private System.Windows.Forms.TabPage m_tabPageStyle3D;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxDesciption;
        private SuperMap.Desktop.UI.UITextBox m_TextBoxDescription;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxCamera;
        private SuperMap.Desktop.UI.UIButton m_buttonClearSceneCamera;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxAltitude;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTilt;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxHeading;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxLatitude;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxLongitude;
        private SuperMap.Desktop.UI.UIButton m_buttonSceneCamera;
        private SuperMap.Desktop.UI.UILabel m_labelTilt;
        private SuperMap.Desktop.UI.UILabel m_labelHeading;
        private SuperMap.Desktop.UI.UILabel m_labelAltitude;
        private SuperMap.Desktop.UI.UILabel m_labelLatitude;
        private SuperMap.Desktop.UI.UILabel m_labelLongitude;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPosition;
        private SuperMap.Desktop.UI.UILabel m_labelStyleAltitudeMode;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxStyleAltitudeMode;
        private SuperMap.Desktop.UI.UILabel m_uiLabelRotation;
        private SuperMap.Desktop.UI.UILabel m_labelPostionZ;
        private SuperMap.Desktop.UI.UILabel m_uiLabelScale;
        private SuperMap.Desktop.UI.UILabel m_labelPostionY;
        private SuperMap.Desktop.UI.UILabel m_labelPostionX;
        private SuperMap.Desktop.UI.TextBoxNumericWithHeaderArray m_textBoxNumericWithHeaderArrayRotation;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxPositionZ;
        private SuperMap.Desktop.UI.TextBoxNumericWithHeaderArray m_textBoxNumericWithHeaderArrayScale;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxPositionY;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxPositionX;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxMarker;
        private SuperMap.Desktop.UI.UIButton m_buttonClearMarkerIconFile;
        private SuperMap.Desktop.UI.UILabel m_labelMarkerIconFile;
        private SuperMap.Desktop.UI.UIButton m_buttonMarkerIconFile;
        private SuperMap.Desktop.UI.ColorButton m_colorButtonTextStyleForeColor;
        private SuperMap.Desktop.UI.UILabel m_labelMarkerColor;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTextStyleFontScale;
        private SuperMap.Desktop.UI.UILabel m_labelMarkerIconScale;
        private SuperMap.Desktop.UI.UILabel m_labelTextStyleOpaqueRate;
        private SuperMap.Desktop.UI.UILabel m_labelMarkerColorOpacity;
        private SuperMap.Desktop.UI.UILabel m_labelTextStyleFontScale;
        private SuperMap.Desktop.UI.UILabel m_labelTextStyleForeColor;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMarkerIconScale;
        private SuperMap.Desktop.UI.ColorButton m_colorButtonMarkerColor;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPicture3D;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxImageFilePath;
        private SuperMap.Desktop.UI.TextBoxNumeric m_numericTextBoxHeight;
        private SuperMap.Desktop.UI.UILabel m_labelHeight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_numericTextBoxWidth;
        private SuperMap.Desktop.UI.UILabel m_uiLabelImagePath;
        private SuperMap.Desktop.UI.UILabel m_labelWidth;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxLine;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxLineWidth;
        private SuperMap.Desktop.UI.UILabel m_labelLineColor;
        private SuperMap.Desktop.UI.UILabel m_labelLineColorOpacity;
        private SuperMap.Desktop.UI.UILabel m_labelLineWidth;
        private SuperMap.Desktop.UI.ColorButton m_colorButtonLineColor;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxFill;
        private SuperMap.Desktop.UI.UILabel m_labelFillColor;
        private SuperMap.Desktop.UI.UILabel m_labelFillColorOpacity;
        private SuperMap.Desktop.UI.ColorButton m_colorButtonFillColor;
        private SuperMap.Desktop.UI.UIButton m_buttonApply;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxRefresh;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_TrackBarTextBoxMarkerColorOpacity;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_TrackBarTextBoxLineColorOpacity;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_TrackBarTextBoxFillColorOpacity;
        private SuperMap.Desktop.UI.UITrackBarTextBox m_TrackBarTextBoxTextStyleOpaqueRate;
        private System.Windows.Forms.TabPage m_tabPageNodeAnimation;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDrawLine;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectLine;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDelete;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPlaying;
        private SuperMap.Desktop.UI.UILabel m_labelPlayInfo;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStripPlay;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonPlay;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonStop;
        private SuperMap.Desktop.UI.TrackBarSliderBase m_trackBarPlay;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPlaySetting;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxPlayCycle;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSpeed;
        private SuperMap.Desktop.UI.UILabel m_labelSpeed;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTotalTime;
        private SuperMap.Desktop.UI.UILabel m_labelTotalTime;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTotalDistance;
        private SuperMap.Desktop.UI.UILabel m_labelTotalDistance;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxModel;
        private SuperMap.Desktop.UI.UILabel m_labelModel;
        private SuperMap.Desktop.UI.UILabel m_LabelFeature3DName;
        private SuperMap.Desktop.UI.UITextBox m_TextBoxFeature3DName;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxModel;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxCustom;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxWithButtomModelPath;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTrackInfo;
        private SuperMap.Desktop.UI.UITextBox m_textBoxHasTrack;
        private SuperMap.Desktop.UI.UILabel m_labelHasTrack;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonVisible;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxNumericBottomAltitude;
        private SuperMap.Desktop.UI.UILabel m_LabelBottomAltitude;

        private bool m_isFillValue;
        private SuperMap.Data.GeoStyle3D m_trackRouteStyle;
        private System.Collections.Generic.List<NodeAnimationInstance> m_nodeAnimationInstances;
        private NodeAnimationManager m_nodeAnimationManager;
        private SuperMap.UI.Action3D m_preAction;
        private SuperMap.Desktop.UI.UserTipsControl m_userTipsControl;
        private bool m_isRegisteEvent;
        private bool m_isModelControlFocus;
        private SuperMap.Realspace.Layer3DKML m_currentLayer;
        private IFormScene m_formScene;
        private bool m_isEditable;
        private bool m_isModified;
        private bool m_isAutoRefresh;
        private bool m_isSelectingLine;
        private bool m_isChangingModel;
        private bool m_isMouseDown;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
}
}
