/*
 * Runs a modal dialog that exports a 2.5D map image from a 3D scene: the user picks an output
 * extent, an insert point, camera heading, tilt and height, a ground resolution and a .tiff path,
 * and OK passes them all to Scene.Output25DMap. The extent comes from one of three radio buttons:
 * the union of all layer bounds, an estimate of what the first-person camera sees, or a rectangle
 * the user drags in the scene. For dragging, the form hides itself while SceneControl tracking
 * events draw the rectangle into the scene's tracking layer under a fixed tag, and a mouse-up
 * after the drag reopens it. The heading, tilt and height boxes write their values straight into
 * the scene's camera, so their handlers detach all events while refreshing the boxes to avoid
 * re-entering themselves. Nothing is wired until the SceneControl property is assigned, so that
 * assignment must happen before the form is shown.
 */
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace;
using SuperMap.UI;
using System;
using System.Drawing;
using System.Linq;
using GeoRegion3D = SuperMap.Data.GeoRegion3D;

namespace SuperMap.Desktop
{
    internal partial class _FormSceneOut25DMap : UI.UIForm
    {
        /// <summary>
        /// Assigning the scene control is the form's real initialisation: it seeds every box from
        /// the camera and the scene extent, then subscribes all handlers.
        /// </summary>
        public SceneControl SceneControl
        {
            get
            {
                return m_sceneControl;
            }
            set
            {
                m_sceneControl = value;
                // Set while the handlers are still unsubscribed, so no CheckedChanged handler runs
                // during setup.
                m_radioButtonCurrentWindow.Checked = true;
                // These Value writes happen before RegistryEvent(true), so the TextChanged
                // handlers do not fire and nothing is written back to the camera. m_resolution,
                // m_heading and m_tilt stay at zero until a box is edited or OK is pressed.
                m_TextBoxResolution.Value = DefaultResolution;
                m_TextBoxTilt.Value = m_sceneControl.Scene.FirstPersonCamera.Tilt;
                m_TextBoxHeading.Value = m_sceneControl.Scene.FirstPersonCamera.Heading;
                m_textBoxCameraHeight.Value = m_sceneControl.Scene.FirstPersonCamera.Altitude;
                // GetSceneBounds reads Layers[0], so the scene is expected to hold at least one
                // layer at this point.
                m_bounds = GetSceneBounds();
                m_TextBoxPointX.Value = m_bounds.Center.X;
                m_TextBoxPointY.Value = m_bounds.Center.Y;
                m_TextBoxPointZ.Value = 0;
                // Each call subscribes every handler once more, so this setter is meant to run
                // once per form instance.
                RegistryEvent(true);
                // The button is already checked, so this raises no CheckedChanged; CheckBounds
                // below fills the bound boxes, centres the insert point and enables OK.
                m_radioButtonCurrentWindow.Checked = true;
                CheckBounds();
            }
        }

        /// <summary>
        /// Limits and defaults for the numeric boxes; ProessUIString copies them onto the controls,
        /// and the TextChanged checks read them back from the controls.
        /// </summary>
        private const double DefaultResolution = 1;
        private const double DefaultNullllValue = 0;
        private const double ResolutionMaxValue = 50;
        private const double ResolutionMinValue = 0.001;
        private const double TiltAndHeadingMinValue = 0;
        private const double TiltMaxValue = 90;
        private const double HeadingMaxValue = 360;
        /// <summary>
        /// In metres; CalculateSizeFromAltitude uses it both as the sphere radius and as the switch
        /// point between its two estimates.
        /// </summary>
        private const double EarthRadius = 6378137;//地球半径
        /// <summary>
        /// Tag under which the drawn rectangle is stored in the scene's tracking layer; every
        /// lookup uses IndexOf on it, where -1 means no rectangle is present.
        /// </summary>
        private const string TagOf25DMapTrackingLayer = "25DMapOutPutBounds";
        /// <summary>
        /// Static, so a valid path chosen in one dialog is offered again by the next one for the
        /// rest of the process.
        /// </summary>
        private static string m_defaultFolder = @"C:\25D.tiff";

        /// <summary>
        /// 默认文件路径（静态，保证全局可用.每次退出程序会丢失）
        /// </summary>
        internal static string DefaultFilePath
        {
            // Falls back to the built-in path when the stored one is empty or its directory no
            // longer exists; for example, after the folder D:\out is deleted, D:\out\a.tiff is
            // replaced by the default.
            get
            {
                if (m_defaultFolder == string.Empty || !Directory.Exists(Path.GetDirectoryName(m_defaultFolder)))
                {
                    m_defaultFolder = @"C:\25D.tiff";
                }
                return m_defaultFolder;
            }
            set
            {
                m_defaultFolder = value;
            }
        }

        /// <summary>
        /// One provider per validated box. A non-empty error string on a provider is the only
        /// signal the LostFocus handlers use to decide that the box holds a rejected value.
        /// </summary>
        private ErrorProvider m_resolutionError = new ErrorProvider();
        private ErrorProvider m_headingError = new ErrorProvider();
        private ErrorProvider m_atitudeError = new ErrorProvider();
        private ErrorProvider m_tiltError = new ErrorProvider();
        private ErrorProvider m_filepathError = new ErrorProvider();

        /// <summary>
        /// Custom cursor shown over the scene while a rectangle is being drawn; it is disposed in
        /// the FormClosed handler.
        /// </summary>
        private Cursor m_cursor = _CursorFactory.GetCursorFromBitmap(CommonResources.Cur_Drawing_Rectangle, 11, 11);

        /// <summary>
        /// 构造函数
        /// </summary>
        public _FormSceneOut25DMap()
        {
            // InitializeComponent must run first because ProessUIString and InitGeoStyle3D touch
            // the controls and the style field; event wiring waits for the SceneControl setter.
            InitializeComponent();
            ProessUIString();
            InitGeoStyle3D();
        }

        #region ButtonClickEvent 绑定的Click事件
        /// <summary>
        /// Starts an interactive rectangle draw: the form hides, the scene switches to tracking,
        /// and control returns to the form through the MouseUp handler.
        /// </summary>
        private void m_ButtonSelectBounds_Click(object sender, EventArgs e)
        {
            try
            {
                // Unsubscribing first keeps a second click from attaching the handlers twice;
                // removing a delegate that is not attached is a no-op.
                m_sceneControl.MouseUp -= new MouseEventHandler(m_sceneControl_MouseUp);
                m_sceneControl.Tracking -= new Tracking3DEventHandler(m_sceneControl_Tracking);
                m_sceneControl.Tracked -= new Tracked3DEventHandler(m_sceneControl_Tracked);
                // Any earlier rectangle is removed so the new drag starts on an empty tag slot.
                int index = m_sceneControl.Scene.TrackingLayer.IndexOf(TagOf25DMapTrackingLayer);
                if (index != -1)
                {
                    m_sceneControl.Scene.TrackingLayer.Remove(index);
                }
                // The Tracking and Tracked handlers act only while TrackMode is Track and Action
                // is OSkyline, so these two settings are what enables them.
                m_sceneControl.TrackMode = TrackMode3D.Track;
                m_sceneControl.Action = Action3D.OSkyline;
                // The dialog is hidden rather than closed, so its fields survive until MouseUp
                // shows it again with ShowDialog.
                Hide();
                m_sceneControl.IsCursorCustomized = true;
                m_sceneControl.Cursor = m_cursor;
                m_sceneControl.MouseUp += new MouseEventHandler(m_sceneControl_MouseUp);
                m_sceneControl.Tracking += new Tracking3DEventHandler(m_sceneControl_Tracking);
                m_sceneControl.Tracked += new Tracked3DEventHandler(m_sceneControl_Tracked);
            }
            catch (Exception p)
            {
                Application.ActiveApplication.Output.Output(p.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Ends a draw session on the first mouse-up after a completed drag; the flag is cleared on
        /// every mouse-up, so a click with no finished drag does nothing.
        /// </summary>
        private void m_sceneControl_MouseUp(object sender, MouseEventArgs e)
        {
            // The flag is copied and reset before branching, so exactly one mouse-up handles each
            // finished drag.
            bool hasDrawBounds = m_hasDrawBounds;
            m_hasDrawBounds = false;
            if (hasDrawBounds && e.Button == MouseButtons.Right)
            {
                //放弃绘制
                int index = m_sceneControl.Scene.TrackingLayer.IndexOf(TagOf25DMapTrackingLayer);
                m_sceneControl.Scene.TrackingLayer.Remove(index);
            }
            else if (hasDrawBounds && e.Button != MouseButtons.Right)
            {
                //恢复交互
                m_sceneControl.Action = Action3D.Pan;
                // Restores normal navigation, detaches the draw-time handlers and reopens the
                // dialog modally with the bounds set by the Tracked handler.
                m_sceneControl.TrackMode = TrackMode3D.Edit;
                m_sceneControl.IsCursorCustomized = false;
                m_sceneControl.Cursor = Cursors.Default;
                m_sceneControl.MouseUp -= new MouseEventHandler(m_sceneControl_MouseUp);
                m_sceneControl.Tracking -= new Tracking3DEventHandler(m_sceneControl_Tracking);
                m_sceneControl.Tracked -= new Tracked3DEventHandler(m_sceneControl_Tracked);
                ShowDialog();
            }
        }

        /// <summary>
        /// Live preview during the drag: each tracking step replaces the tagged rectangle with a
        /// styled clone of the current shape.
        /// </summary>
        private void m_sceneControl_Tracking(object sender, Tracking3DEventArgs e)
        {
            if (m_sceneControl.TrackMode == TrackMode3D.Track && m_sceneControl.Action == Action3D.OSkyline)
            {
                // A clone is passed because AddGeometryToTrackingLayer disposes the geometry it is
                // given; if the tracked shape is not a GeoRegion3D the clone is null, and
                // SetGeometryStyle logs the resulting exception.
                var geoRegion3D = e.Geometry.Clone() as GeoRegion3D;
                SetGeometryStyle(geoRegion3D, m_geostyle3D);
                AddGeometryToTrackingLayer(geoRegion3D, TagOf25DMapTrackingLayer);
            }
        }

        /// <summary>
        /// Runs once when the drag finishes: it keeps the final extent, draws it, shows its edges
        /// and arms the MouseUp handler.
        /// </summary>
        private void m_sceneControl_Tracked(object sender, Tracked3DEventArgs e)
        {
            try
            {
                if (m_sceneControl.TrackMode == TrackMode3D.Track && m_sceneControl.Action == Action3D.OSkyline)
                {
                    if (e.Geometry != null)
                    {
                        // Bounds are taken from the event's geometry before cloning, so m_bounds
                        // does not depend on the copy that is disposed later.
                        m_bounds = e.Geometry.Bounds;
                        var geoRegion3D = e.Geometry.Clone() as GeoRegion3D;
                        SetGeometryStyle(geoRegion3D, m_geostyle3D);
                        AddGeometryToTrackingLayer(geoRegion3D, TagOf25DMapTrackingLayer);
                        m_TextBoxTop.Value = m_bounds.Top;
                        m_TextBoxBottom.Value = m_bounds.Bottom;
                        m_TextBoxLeft.Value = m_bounds.Left;
                        m_TextBoxRight.Value = m_bounds.Right;
                        // Arms the MouseUp handler; CheckBounds then moves the insert point to the
                        // rectangle's centre and enables OK.
                        m_hasDrawBounds = true;
                        CheckBounds();
                    }
                }
            }
            catch (Exception p)
            {
                Application.ActiveApplication.Output.Output(p.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region float控件失去焦点后还原数据的事件
        /// <summary>
        /// 航偏角
        /// </summary>
        private void m_TextBoxHeading_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Puts back the last accepted heading when the box still shows an error on
                // leaving; after a rejected entry, m_heading holds the camera's current heading.
                if (!m_headingError.GetError(m_TextBoxHeading).Equals(string.Empty))
                {
                    m_TextBoxHeading.Value = m_heading;
                }
            }
            catch (Exception p)
            {
                Application.ActiveApplication.Output.Output(p.StackTrace, InfoType.Exception);
            }
        }

        private void m_TextBoxResolution_LostFocus(object sender, EventArgs e)
        {
            // On error, restores m_resolution, which the TextChanged handler resets to
            // DefaultResolution whenever it rejects the text.
            if (!m_resolutionError.GetError(m_TextBoxResolution).Equals(string.Empty))
            {
                m_TextBoxResolution.Value = m_resolution;
            }
        }

        private void m_TextBoxTilt_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // On error, restores m_tilt, which the rejected branch of the TextChanged handler
                // has set to the camera's current tilt.
                if (!m_tiltError.GetError(m_TextBoxTilt).Equals(string.Empty))
                {
                    m_TextBoxTilt.Value = m_tilt;
                }
            }
            catch (Exception p)
            {
                Application.ActiveApplication.Output.Output(p.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region float文本框校验
        /// <summary>
        /// Accepts a resolution between 0.001 and 50 inclusive; for example, 0.0005 or any text
        /// containing '-' is flagged and m_resolution falls back to 1. Empty text is flagged as
        /// well.
        /// </summary>
        private void m_TextBoxResolution_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_resolutionError.SetIconAlignment(m_TextBoxResolution, ErrorIconAlignment.MiddleLeft);
                m_resolutionError.SetError(m_TextBoxResolution, "");
                if ((m_TextBoxResolution.Value > m_TextBoxResolution.MaxValue ||
                     m_TextBoxResolution.Value < m_TextBoxResolution.MinValue) || (m_TextBoxResolution.Text == string.Empty || m_TextBoxResolution.Text.Contains('-')))
                {
                    //当地面分辨率不在规定范围内，报错
                    m_resolutionError.SetError(m_TextBoxResolution, RealspaceViewResources.String_FormSceneOut25DMap_ErrorValue);
                    // Unlike tilt and heading, resolution never touches the camera; it is only
                    // stored for the export.
                    m_resolution = DefaultResolution;
                }
                else
                {
                    m_resolution = m_TextBoxResolution.Value;
                }
            }
            catch (Exception p)
            {
                Application.ActiveApplication.Output.Output(p.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 倾斜角
        /// </summary>
        private void m_TextBoxTilt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_tiltError.SetIconAlignment(m_TextBoxTilt, ErrorIconAlignment.MiddleLeft);
                m_tiltError.SetError(m_TextBoxTilt, "");
                // The upper limit is exclusive here (>=), so tilt must be at least 0 and below 90;
                // for example, 89.5 is accepted and 90 is flagged. This keeps the cosine in
                // CalculateSizeFromAltitude positive for values typed here.
                if ((m_TextBoxTilt.Value >= m_TextBoxTilt.MaxValue || m_TextBoxTilt.Value < m_TextBoxTilt.MinValue) || (m_TextBoxTilt.Text == string.Empty || m_TextBoxTilt.Text.Contains('-')))
                {
                    //当俯仰角不在规定范围内，报错
                    m_tiltError.SetError(m_TextBoxTilt, RealspaceViewResources.String_FormSceneOut25DMap_ErrorValue);
                    // A rejected value leaves the camera untouched; the remembered tilt becomes
                    // the camera's own, which LostFocus restores.
                    m_tilt = m_sceneControl.Scene.FirstPersonCamera.Tilt;
                }
                else
                {
                    // The camera is read, changed and assigned back, so the change reaches the
                    // scene only through this assignment.
                    Camera camera = m_sceneControl.Scene.FirstPersonCamera;
                    m_tilt = m_TextBoxTilt.Value;
                    camera.Tilt = m_tilt;
                    m_sceneControl.Scene.FirstPersonCamera = camera;
                    // Events are detached while InitCameraValue writes all three camera boxes,
                    // otherwise those writes would re-enter this handler and the heading and
                    // height handlers, each pushing the camera again.
                    RegistryEvent(false);
                    InitCameraValue();
                    RegistryEvent(true);
		            // Only the view-window extent depends on the camera, so the other two modes
		            // keep their bounds; the bound boxes are not refreshed here.
		            if (m_RadioButtonViewWindow.Checked)
                    {
                        m_bounds = GetSceneViewBounds();
                    }
                }
            }
            catch (Exception p)
            {
                Application.ActiveApplication.Output.Output(p.StackTrace, InfoType.Exception);
            }
        }

        private void m_TextBoxHeading_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_headingError.SetIconAlignment(m_TextBoxHeading, ErrorIconAlignment.MiddleLeft);
                m_headingError.SetError(m_TextBoxHeading, "");
                // Heading accepts 0 to 360 inclusive, so both 0 and 360 pass, while 360.5 or a
                // negative sign is flagged.
                if ((m_TextBoxHeading.Value > m_TextBoxHeading.MaxValue || m_TextBoxHeading.Value < m_TextBoxHeading.MinValue) || (m_TextBoxHeading.Text == string.Empty || m_TextBoxHeading.Text.Contains('-')))
                {
                    //当偏航角不在规定范围内，报错
                    m_headingError.SetError(m_TextBoxHeading, RealspaceViewResources.String_FormSceneOut25DMap_ErrorValue);
                    m_heading = m_sceneControl.Scene.FirstPersonCamera.Heading;
                }
                else
                {
                    // Same read, modify and assign cycle as tilt, with events detached around the
                    // refresh of the three camera boxes.
                    Camera camera = m_sceneControl.Scene.FirstPersonCamera;
                    m_heading = m_TextBoxHeading.Value;
                    camera.Heading = m_heading;
                    m_sceneControl.Scene.FirstPersonCamera = camera;
                    RegistryEvent(false);
                    InitCameraValue();
                    RegistryEvent(true);
                    if (m_RadioButtonViewWindow.Checked)
                    {
                        m_bounds = GetSceneViewBounds();
                    }
                }
            }
            catch (Exception p)
            {
                Application.ActiveApplication.Output.Output(p.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region ok和cancel按钮
        private void m_uiButtonCanel_Click(object sender, EventArgs e)
        {
            try
            {
                // Drops the drawn rectangle from the scene before the dialog closes.
                int index = m_sceneControl.Scene.TrackingLayer.IndexOf(TagOf25DMapTrackingLayer);
                if (index != -1)
                {
                    m_sceneControl.Scene.TrackingLayer.Remove(index);
                }
                // Setting DialogResult on a modal form closes it, which also runs the FormClosed
                // handler.
                DialogResult = DialogResult.Cancel;
            }
            catch (Exception p)
            {
                Application.ActiveApplication.Output.Output(p.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiButtonOK_Click(object sender, EventArgs e)
        {
            try
            {

                // The preview rectangle is removed first, so it cannot appear in the exported
                // image.
                int index = m_sceneControl.Scene.TrackingLayer.IndexOf(TagOf25DMapTrackingLayer);
                if (index != -1)
                {
                    m_sceneControl.Scene.TrackingLayer.Remove(index);
                }
                // Every parameter is read fresh from the boxes here, so the fields' earlier values
                // matter only for the LostFocus restores.
                m_resolution = m_TextBoxResolution.Value;
		        m_heading = m_TextBoxHeading.Value;
		        m_tilt = m_TextBoxTilt.Value;
                var x = m_TextBoxPointX.Value;
                var y = m_TextBoxPointY.Value;
                var z = m_TextBoxPointZ.Value;
                m_insertPoint = new Point3D(x, y, z);
                m_camHeight = m_textBoxCameraHeight.Value;
                m_path = m_textBoxWithButton.Text;

                // Output25DMap receives the extent from m_bounds, not from the read-only bound
                // boxes, so those boxes are display only.
                if (m_sceneControl.Scene.Output25DMap(m_path, m_insertPoint, m_bounds, m_resolution, m_heading, m_tilt,
                                                       m_camHeight))
                {
                    // Only a successful export closes the dialog; after a failure the form stays
                    // open with the same inputs, and only the failure message is logged.
                    DialogResult = DialogResult.OK;
                    Application.ActiveApplication.Output.Output(string.Format(RealspaceViewResources.String_FormSceneOut25DMap_OutputSuccessInfo, m_path));
                }
                else
                {
                    Application.ActiveApplication.Output.Output(RealspaceViewResources.String_FormSceneOut25DMap_OutputFailInfo);
                }

            }
            catch (Exception p)
            {
                Application.ActiveApplication.Output.Output(p.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        /// <summary>
        /// 当未选，选此按钮时.判断大地范围是否正确.若正确显示.反之.显示当前的数据
        /// </summary>
        private void m_radioButtonMouseDraw_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //当选中鼠标绘制时，应该禁用掉OK按钮
                if (m_radioButtonMouseDraw.Checked)
                {
                    // An empty extent makes CheckBounds zero the bound boxes and disable OK until
                    // a rectangle is drawn.
                    m_bounds = Rectangle2D.Empty;
                    m_buttonMouseSelect.Enabled = true;
                }
                // Also runs when this button is unchecked, in which case the newly checked
                // button's own handler sets the bounds as well.
                CheckBounds();
            }
            catch (Exception p)
            {
                Application.ActiveApplication.Output.Output(p.StackTrace, InfoType.Exception);
            }
        }

        private void m_radioButtonCurrentWindow_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The whole-scene extent is the union of all layer bounds; any drawn rectangle is
                // discarded because it no longer applies.
                var sceneCheckWindow = m_radioButtonCurrentWindow.Checked;
                if (sceneCheckWindow)
                {
                    m_buttonMouseSelect.Enabled = false;
                    m_bounds = GetSceneBounds();

                    // The drawn rectangle is removed only if it exists, since Remove is given the
                    // index returned by IndexOf.
                    int index = m_sceneControl.Scene.TrackingLayer.IndexOf(TagOf25DMapTrackingLayer);
                    if (index != -1)
                    {
                        m_sceneControl.Scene.TrackingLayer.Remove(index);
                    }
                }
                CheckBounds();
            }
            catch (Exception p)
            {
                Application.ActiveApplication.Output.Output(p.StackTrace, InfoType.Exception);
            }
        }

        private void m_RadioButtonViewWindow_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Bounds are estimated from the current camera; the heading, tilt and height
                // handlers recompute them while this mode is selected.
                if (m_RadioButtonViewWindow.Checked)
                {
                    m_buttonMouseSelect.Enabled = false;
                    m_bounds = GetSceneViewBounds();
                    int index = m_sceneControl.Scene.TrackingLayer.IndexOf(TagOf25DMapTrackingLayer);
                    if (index != -1)
                    {
                        m_sceneControl.Scene.TrackingLayer.Remove(index);
                    }
                }
                CheckBounds();
            }
            catch (Exception p)
            {
                Application.ActiveApplication.Output.Output(p.StackTrace, InfoType.Exception);
            }

        }

        private void m_textBoxWithButton_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String filepath = m_textBoxWithButton.Text;
                m_filepathError.SetIconAlignment(m_textBoxWithButton, ErrorIconAlignment.MiddleLeft);
                // Empty text only disables OK and leaves no error icon, so the LostFocus handler
                // does not replace it.
                if (filepath != String.Empty)
                {
            	        String extension = Path.GetExtension(filepath);
			            String dir = Path.GetDirectoryName(filepath);
                    // Accepted only with a non-empty directory part and the exact extension
                    // ".tiff"; for example, C:\out\a.tiff passes, while a.tiff (no directory),
                    // C:\out\a.tif or C:\out\a.TIFF are rejected because Equals is case-sensitive.
                    // The directory is not checked for existence here.
                    if (dir != string.Empty && extension != string.Empty && extension.Equals(".tiff"))//目前只输出tiff文件
                    {
                        m_filepathError.SetError(m_textBoxWithButton, "");
                        m_path = filepath;
                        // Storing the path in the static default means the next dialog opens with
                        // it.
                        DefaultFilePath = m_path;
                        // OK is re-enabled only when an extent exists; a valid path alone is not
                        // enough.
                        if (m_bounds != Rectangle2D.Empty)
                        {
                            m_uiButtonOK.Enabled = true;
                        }
                    }
                    else
                    {
                        m_filepathError.SetError(m_textBoxWithButton, string.Format(RealspaceViewResources.String_FormSceneOut25DMap_ErrorInPath, m_textBoxWithButton.Text));
                        m_uiButtonOK.Enabled = false;
                    }
                }
                else
                {
                    m_uiButtonOK.Enabled = false;
                }
            }
            catch (Exception p)
            {
                Application.ActiveApplication.Output.Output(p.StackTrace, InfoType.Exception);
            }
        }
        
        private void m_textBoxWithButton_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // A path left in error is replaced by the stored default; that assignment fires
                // TextChanged again, which re-validates the replacement.
                if (!m_filepathError.GetError(m_textBoxWithButton).Equals(string.Empty))
                {
                    // Reads the field directly, so the directory-exists fallback of
                    // DefaultFilePath is skipped here.
                    m_textBoxWithButton.Text = m_defaultFolder;
                }
            }
            catch (Exception p)
            {
                Application.ActiveApplication.Output.Output(p.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 显示当前的相机偏航角,倾斜角,高度值的数值
        /// </summary>
        private void m_textBoxCameraHeight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_atitudeError.SetIconAlignment(m_textBoxCameraHeight, ErrorIconAlignment.MiddleLeft);
                m_atitudeError.SetError(m_textBoxCameraHeight, "");
                // The range check uses the control's own MinValue and MaxValue; text that is empty
                // or contains '-' is flagged too.
                if ((m_textBoxCameraHeight.Value > m_textBoxCameraHeight.MaxValue || m_textBoxCameraHeight.Value < m_textBoxCameraHeight.MinValue) || (m_textBoxCameraHeight.Text == string.Empty || m_textBoxCameraHeight.Text.Contains('-')))
                {
                    //当相机高度不在规定范围内，报错
                    m_atitudeError.SetError(m_textBoxCameraHeight, RealspaceViewResources.String_FormSceneOut25DMap_ErrorValue);
                    m_camHeight = m_sceneControl.Scene.FirstPersonCamera.Heading;
                }
                else
                {
                    // An accepted height goes straight to the camera's altitude, then all three
                    // camera boxes are refreshed with events detached.
                    Camera camera = m_sceneControl.Scene.FirstPersonCamera;
                    m_camHeight = m_textBoxCameraHeight.Value;
                    camera.Altitude = m_camHeight;
                    m_sceneControl.Scene.FirstPersonCamera = camera;
                    RegistryEvent(false);
                    InitCameraValue();
                    RegistryEvent(true);
                    if (m_RadioButtonViewWindow.Checked)
                    {
                        m_bounds = GetSceneViewBounds();
                    }
                }
            }
            catch (Exception p)
            {
                Application.ActiveApplication.Output.Output(p.StackTrace, InfoType.Exception);
            }
        }

        private void _FormSceneOut25DMap_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears every geometry in the scene's tracking layer, not only the tagged rectangle.
            m_sceneControl.Scene.TrackingLayer.Clear();
            if (m_cursor != null)
            {
                m_cursor.Dispose();
                m_cursor = null;
            }
        }

        /// <summary>
        /// Copies the camera's tilt, heading and altitude into the boxes; callers detach events
        /// first because these writes raise TextChanged.
        /// </summary>
        private void InitCameraValue()
        {
            m_TextBoxTilt.Value = m_sceneControl.Scene.FirstPersonCamera.Tilt;
            m_TextBoxHeading.Value = m_sceneControl.Scene.FirstPersonCamera.Heading;
            m_textBoxCameraHeight.Value = m_sceneControl.Scene.FirstPersonCamera.Altitude;
        }

        private void InitGeoStyle3D()
        {
            // Style for the drawn rectangle: magenta markers, a yellow one-pixel outline and a
            // violet fill at alpha 180, placed relative to the ground.
            m_geostyle3D = new GeoStyle3D()
                               {
                                   MarkerColor = Color.FromArgb(255, 0, 255),
                                   LineColor = Color.FromArgb(255, 255, 0),
                                   LineWidth = 1,
                                   FillForeColor = Color.FromArgb(180, Color.Violet),
                                   AltitudeMode = AltitudeMode.RelativeToGround
                               };
        }

        private void ProessUIString()
        {
            Text = RealspaceViewResources.String_FormSceneOut25DMap_text;
            m_GroupBoxOutputBounds.Text = RealspaceViewResources.String_FormSceneOut25DMap_GroupBoxOutputBounds;
            m_LabelFilePath.Text = RealspaceViewResources.String_FormSceneOut25DMap_LabelFilePath;
            m_LabelHeading.Text = RealspaceViewResources.String_FormSceneOut25DMap_LabelHeading;
            m_LabelResolution.Text = RealspaceViewResources.String_FormSceneOut25DMap_LabelResolution;
            ｍ_LabelCameraHeight.Text = RealspaceViewResources.String_FormSceneOut25DMap_LabelCamHeight;
            m_groupBoxSelectBounds.Text = RealspaceViewResources.String_FormSceneOut25DMap_groupBoxSelectBounds;
            m_LabelTilt.Text = RealspaceViewResources.String_FormSceneOut25DMap_LabelTilt;
            m_LabelLeft.Text = RealspaceViewResources.String_FormSceneOut25DMap_LabelLeft;
	        m_LabelRight.Text = RealspaceViewResources.String_FormSceneOut25DMap_LabelRight;
            m_LabelBottom.Text = RealspaceViewResources.String_FormSceneOut25DMap_LabelBottom;
	        m_LabelTop.Text = RealspaceViewResources.String_FormSceneOut25DMap_LabelTop;

            m_uiButtonOK.Text = RealspaceViewResources.String_FormSceneOut25DMap_ButtonOK;
            m_uiButtonCanel.Text = RealspaceViewResources.String_FormSceneOut25DMap_ButtonCanel;
            m_buttonMouseSelect.Text = RealspaceViewResources.String_FormSceneOut25DMap_buttonMouseSelect;
            m_radioButtonCurrentWindow.Text = RealspaceViewResources.String_FormSceneOut25DMap_radioButtonCurrentWindow;
            m_radioButtonMouseDraw.Text = RealspaceViewResources.String_FormSceneOut25DMap_radioButtonMouseDraw;
            m_RadioButtonViewWindow.Text = RealspaceViewResources.String_FormSceneOut25DMap_radioButtonCurrentView;
            m_GroupBoxResultData.Text = RealspaceViewResources.String_FormSceneOut25DMap_GroupBoxResultData;

            // The bound boxes start at zero and stay read-only; only CheckBounds and the Tracked
            // handler write them.
            m_TextBoxTop.Text = DefaultNullllValue.ToString();
            m_TextBoxBottom.Text = DefaultNullllValue.ToString();
            m_TextBoxRight.Text = DefaultNullllValue.ToString();
            m_TextBoxLeft.Text = DefaultNullllValue.ToString();

            //TextBoxNumeric的输入范围
            m_TextBoxResolution.MaxValue = ResolutionMaxValue;
            m_TextBoxResolution.MinValue = ResolutionMinValue;
            // The TextChanged checks compare against these control limits, so changing the
            // constants above changes what the user may enter.
            m_TextBoxTilt.MinValue = TiltAndHeadingMinValue;
            m_TextBoxTilt.MaxValue = TiltMaxValue;
            m_TextBoxHeading.MinValue = TiltAndHeadingMinValue;
            m_TextBoxHeading.MaxValue = HeadingMaxValue;

            // DefaultFilePath is read here, so a stale directory is already replaced by the
            // default before the box is filled.
            m_textBoxWithButton.Text = DefaultFilePath;
            m_path = DefaultFilePath;

            m_textBoxWithButton.Filter = RealspaceViewResources.String_FileTypeTIF;
            m_textBoxWithButton.Title = CoreResources.String_Save;

            m_groupBoxInsertPoint3D.Text = RealspaceViewResources.String_FormSceneOut25DMap_groupBoxInsertPoint;
            m_LabelX.Text = RealspaceViewResources.String_FormSceneOut25DMap_labelPointX;
            m_LabelY.Text = RealspaceViewResources.String_FormSceneOut25DMap_labelPointY;
            m_LabelZ.Text = RealspaceViewResources.String_FormSceneOut25DMap_labelPointZ;

        }
        
        /// <summary>
        /// Attaches or detaches every handler the form uses in one place; the camera-box handlers
        /// call it with false and then true around InitCameraValue to suppress re-entry, so each
        /// handler stays attached once.
        /// </summary>
        private void RegistryEvent(bool isRegistry)
        {
            if (isRegistry)
            {
                this.FormClosed += new FormClosedEventHandler(_FormSceneOut25DMap_FormClosed);
                m_TextBoxPointX.LostFocus += new EventHandler(m_TextBoxPointX_LostFocus);
                m_TextBoxPointY.LostFocus += new EventHandler(m_TextBoxPointY_LostFocus);
                this.m_radioButtonCurrentWindow.CheckedChanged += new EventHandler(m_radioButtonCurrentWindow_CheckedChanged);
                this.m_radioButtonMouseDraw.CheckedChanged += new EventHandler(m_radioButtonMouseDraw_CheckedChanged);
                this.m_RadioButtonViewWindow.CheckedChanged += new EventHandler(m_RadioButtonViewWindow_CheckedChanged);
                this.m_TextBoxHeading.TextChanged += new EventHandler(this.m_TextBoxHeading_TextChanged);
                this.m_TextBoxTilt.TextChanged += new EventHandler(this.m_TextBoxTilt_TextChanged);
                this.m_TextBoxResolution.TextChanged += new EventHandler(this.m_TextBoxResolution_TextChanged);
                this.m_textBoxCameraHeight.TextChanged += new EventHandler(this.m_textBoxCameraHeight_TextChanged);
                this.m_textBoxCameraHeight.LostFocus += new EventHandler(this.m_textBoxCameraHeight_LostFocus);
                this.m_TextBoxTilt.LostFocus += new EventHandler(this.m_TextBoxTilt_LostFocus);
                this.m_TextBoxResolution.LostFocus += new EventHandler(this.m_TextBoxResolution_LostFocus);
                this.m_TextBoxHeading.LostFocus += new EventHandler(this.m_TextBoxHeading_LostFocus);
               
                m_uiButtonOK.Click += new EventHandler(m_uiButtonOK_Click);
                m_uiButtonCanel.Click += new EventHandler(m_uiButtonCanel_Click);
                m_buttonMouseSelect.Click += new EventHandler(m_ButtonSelectBounds_Click);
                m_textBoxWithButton.TextChanged += new EventHandler(m_textBoxWithButton_TextChanged);
                m_textBoxWithButton.TextBoxLostFocus += new EventHandler(m_textBoxWithButton_LostFocus);
            }
            else
            {
                this.FormClosed -= new FormClosedEventHandler(_FormSceneOut25DMap_FormClosed);
                m_TextBoxPointX.LostFocus -= new EventHandler(m_TextBoxPointX_LostFocus);
                m_TextBoxPointY.LostFocus -= new EventHandler(m_TextBoxPointY_LostFocus);
                this.m_radioButtonCurrentWindow.CheckedChanged -= new EventHandler(m_radioButtonCurrentWindow_CheckedChanged);
                this.m_radioButtonMouseDraw.CheckedChanged -= new EventHandler(m_radioButtonMouseDraw_CheckedChanged);
                this.m_RadioButtonViewWindow.CheckedChanged -= new EventHandler(m_RadioButtonViewWindow_CheckedChanged);
                this.m_TextBoxHeading.TextChanged -= new EventHandler(this.m_TextBoxHeading_TextChanged);
                this.m_TextBoxTilt.TextChanged -= new EventHandler(this.m_TextBoxTilt_TextChanged);
                this.m_TextBoxResolution.TextChanged -= new EventHandler(this.m_TextBoxResolution_TextChanged);
                this.m_textBoxCameraHeight.TextChanged -= new EventHandler(this.m_textBoxCameraHeight_TextChanged);
                this.m_textBoxCameraHeight.LostFocus -= new EventHandler(this.m_textBoxCameraHeight_LostFocus);
                this.m_TextBoxTilt.LostFocus -= new EventHandler(this.m_TextBoxTilt_LostFocus);
                this.m_TextBoxResolution.LostFocus -= new EventHandler(this.m_TextBoxResolution_LostFocus);
                this.m_TextBoxHeading.LostFocus -= new EventHandler(this.m_TextBoxHeading_LostFocus);

                m_uiButtonOK.Click -= new EventHandler(m_uiButtonOK_Click);
                m_uiButtonCanel.Click -= new EventHandler(m_uiButtonCanel_Click);
                m_buttonMouseSelect.Click -= new EventHandler(m_ButtonSelectBounds_Click);
                m_textBoxWithButton.TextChanged -= new EventHandler(m_textBoxWithButton_TextChanged);
                m_textBoxWithButton.TextBoxLostFocus -= new EventHandler(m_textBoxWithButton_LostFocus);
            }
        }
		#region 获取范围
        /// <summary>
        /// 获取场景的范围
        /// </summary>
        private Rectangle2D GetSceneBounds()
        {
            // Union of all layer extents, starting from layer 0, which is then united with itself
            // in the loop without changing the result.
            Rectangle2D bounds = Rectangle2D.Empty;
            Scene m_scene = m_sceneControl.Scene;
            int count = m_scene.Layers.Count;
            bounds = m_scene.Layers[0].Bounds;
            for (int i = 0; i < count; i++)
            {
                bounds.Union(m_scene.Layers[i].Bounds);
            }
            return bounds;
        }

        /// <summary>
        /// 获取当前可视窗口的范围
        /// </summary>
        private Rectangle2D GetSceneViewBounds()
        {
            // Pairs the camera's longitude and latitude with the span from
            // CalculateSizeFromAltitude, so the result is in degrees.
            Rectangle2D bounds = Rectangle2D.Empty;
            Camera camera = m_sceneControl.Scene.FirstPersonCamera;
            Point2D point2D = new Point2D(camera.Longitude,camera.Latitude);
            Size2D size2D = CalculateSizeFromAltitude(camera.Altitude, camera.Tilt);
            bounds = new Rectangle2D(point2D,size2D);
            return bounds;
        }

        /// <summary>
        /// 根据相机高度和倾斜角计算可视范围的经纬度跨度
        /// 相机视角取120度，倾斜时以 高度/cos(倾斜角) 作为视线长度h'
        /// 当h'不小于地球半径R时按比例估算；
        /// 否则由余弦定理求出视线与地面交点对应的地心角，再换算为经纬度跨度
        /// </summary>
        /// <returns></returns>
        private Size2D CalculateSizeFromAltitude(double altitude,double tilt)
        {
            // Tilt stretches the effective height to altitude divided by cos(tilt); for example,
            // altitude 1000 at tilt 60 gives 2000, and at tilt 0 it stays 1000.
            var tiltToAltitude = altitude;
            if(tilt>0)
            {
                tiltToAltitude = altitude / Math.Cos(tilt * Math.PI / 180);
            }
            Size2D size2D = new Size2D(0,0);
            if (tiltToAltitude >= EarthRadius)
            {
                // Far from the globe the span is scaled linearly with the mean of height and
                // radius; for example, an effective height equal to EarthRadius gives d = R and a
                // span of 120 degrees, and three radii give 240.
                var d = (tiltToAltitude + EarthRadius)/2;
                var width = (120*d)/EarthRadius;
                var height = (120*d)/EarthRadius;
                
                size2D = new Size2D(width, height);
            }
            else
            {
                // The ray is taken 30 degrees off nadir (a quarter of 120), so tan1 squared is
                // about 1/3.
                var tan1 = Math.Tan(0.5*0.5*(120*3.1415926/180));
                var a =(Math.Pow(tan1,2) + 1)*(Math.Pow(EarthRadius,2));
                var b = -2*(EarthRadius + tiltToAltitude)*EarthRadius*(Math.Pow(tan1,2));
                var c = (Math.Pow(tan1,2))*(Math.Pow((EarthRadius + tiltToAltitude),2)) - Math.Pow(EarthRadius,2);
                // a, b and c come from intersecting that ray with the sphere: cosE solves a
                // quadratic, and the + root is the larger cosine, i.e. the nearer intersection on
                // the visible side.
                var cosE = ((-b) + Math.Sqrt(((Math.Pow(b ,2))-(4*a*c))))/(2*a);
                var E = Math.Acos(cosE);
                var arc = 2*E*EarthRadius;
                // The arc 2ER converted to degrees is simply 2E in degrees; for example, at 1000
                // m, E is about 1000 × 0.577 / R ≈ 9.05e-5 rad, giving a span of about 0.0104
                // degrees in both directions.
                var widthOrHeight = (((arc/3.1415926)/EarthRadius)*180);
                size2D = new Size2D(widthOrHeight, widthOrHeight);
            }
            return size2D;
        }

        /// <summary>
        /// 判断边界和交互窗口是否合法
        /// </summary>
        private void CheckBounds()
        {
            // An empty extent zeroes the bound boxes and disables OK; any other extent is shown
            // and enables OK without looking at the file path.
            if (m_bounds == Rectangle2D.Empty)
            {
                m_TextBoxTop.Value = DefaultNullllValue;
                m_TextBoxBottom.Value = DefaultNullllValue;
                m_TextBoxLeft.Value = DefaultNullllValue;
                m_TextBoxRight.Value = DefaultNullllValue;
                m_uiButtonOK.Enabled = false;
            }
            else
            {
                // The insert point is overwritten with the extent's centre each time the extent
                // changes, replacing any X and Y the user typed.
                m_TextBoxPointX.Value = m_bounds.Center.X;
                m_TextBoxPointY.Value = m_bounds.Center.Y;
                
                m_TextBoxTop.Value = m_bounds.Top;
                m_TextBoxBottom.Value = m_bounds.Bottom;
                m_TextBoxLeft.Value = m_bounds.Left;
                m_TextBoxRight.Value = m_bounds.Right;

                m_uiButtonOK.Enabled = true;
            }
        }
        #endregion

        #region MouseSelect 控件变化事件

        private void m_TextBoxPointY_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // A value left out of the box's range (-90 to 90 for Y) is replaced on leaving by
                // the centre of the whole-scene extent, not of the current m_bounds.
                if (m_TextBoxPointY.CurrentErrorType != UI.TextBoxNumeric.ErrorType.ET_NONE)
                {
                    m_TextBoxPointY.Value = this.GetSceneBounds().Center.Y;
                }
            }
            catch (Exception p)
            {
                Application.ActiveApplication.Output.Output(p.StackTrace, InfoType.Exception);
            }
            
        }

        private void m_TextBoxPointX_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Same reset for X, whose range is -180 to 180; it also uses the whole-scene
                // centre whatever extent mode is selected.
                if (m_TextBoxPointX.CurrentErrorType != UI.TextBoxNumeric.ErrorType.ET_NONE)
                {
                    m_TextBoxPointX.Value = this.GetSceneBounds().Center.X;
                }
            }
            catch (Exception p)
            {
                Application.ActiveApplication.Output.Output(p.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        private void m_textBoxCameraHeight_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Restores the camera's current altitude when the height box is left in error.
                if (!m_atitudeError.GetError(m_textBoxCameraHeight).Equals(string.Empty))
                {
                    // This reads FirstPersonCamera, like the other handlers.
                    m_textBoxCameraHeight.Value = m_sceneControl.Scene.FirstPersonCamera.Altitude;
                }
            }
            catch (Exception p)
            {
                Application.ActiveApplication.Output.Output(p.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 在跟踪层添加面对像.可覆盖掉之前添加的对象
        /// </summary>
        /// <param name="geometry">输入对象</param>
        /// <param name="tag">trackinglayer.定义的标示</param>
        private void AddGeometryToTrackingLayer(Geometry geometry, string tag)
        {
            // Stores the geometry under the tag, replacing and disposing any geometry already
            // stored there, then redraws the scene. The geometry passed in is disposed after the
            // call, so callers hand over a clone.
            try
            {
                var region = geometry as GeoRegion3D;

                Geometry oldGeometry = null;
                int index = m_sceneControl.Scene.TrackingLayer.IndexOf(tag);

                // With no tagged entry yet the region is added; otherwise the slot is overwritten
                // so the layer never holds two rectangles under this tag.
                if (index < 0)
                {
                    m_sceneControl.Scene.TrackingLayer.Add(region, tag);
                }
                else
                {
                    // The previous geometry is fetched before Set so it can be disposed once it
                    // has been replaced.
                    oldGeometry = m_sceneControl.Scene.TrackingLayer.Get(index);
                    m_sceneControl.Scene.TrackingLayer.Set(index, region);
                    if (oldGeometry != null)
                    {
                        oldGeometry.Dispose();
                        oldGeometry = null;
                    }
                }
                m_sceneControl.Refresh();
                if (region != null)
                {
                    // Disposed right after Add or Set and the refresh, so the region must not be
                    // used afterwards.
                    region.Dispose();
                    region = null;
                }
            }
            catch (Exception p)
            {
                Application.ActiveApplication.Output.Output(p.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更改对象的风格
        /// </summary>
        /// <param name="geometry"></param>
        /// <param name="style"></param>
        private void SetGeometryStyle(Geometry geometry, GeoStyle3D style)
        {
            try
            {
                // The shared style is applied only when the region has none; a geometry that is
                // not a GeoRegion3D makes gene null, and the resulting exception is logged.
                var gene = geometry as GeoRegion3D;
                if (gene.Style3D == null)
                {
                    gene.Style3D = style;
                }
            }
            catch (Exception p)
            {
                Application.ActiveApplication.Output.Output(p.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// State shared between handlers; the scene control is null until the property setter runs,
        /// and every handler dereferences it.
        /// </summary>
        private SceneControl m_sceneControl;
        private string m_path;
        private Point3D m_insertPoint;
        /// <summary>
        /// Extent passed to Output25DMap; Rectangle2D.Empty here means no extent is chosen, which
        /// keeps OK disabled.
        /// </summary>
        private Rectangle2D m_bounds;
        private double m_resolution;
        private double m_heading;
        private double m_tilt;
        private GeoStyle3D m_geostyle3D;
        /// <summary>
        /// Set by the Tracked handler and consumed by the next MouseUp, which ends the draw
        /// session.
        /// </summary>
        private bool m_hasDrawBounds = false;
        private double m_camHeight;

    }
}
