/*
 * Binds a ParticleSystem's settings to four tabs of controls and writes user edits straight back
 * to that object, with no separate apply step. Assigning the ParticleSystem or IsEditable property
 * calls UpdateData, which copies every setting into the controls and then recomputes which
 * controls are enabled. Each change handler writes only while its control has focus, so values
 * pushed in by UpdateData are not echoed back to the system. Each write that goes through is
 * followed by SendModifiedMessage, which flags the parent manager as modified. Handlers are
 * attached in the Load event rather than the constructor, and the handlers and UpdateData catch
 * exceptions and log the stack trace to the application output instead of letting them propagate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    public partial class _ParticleSystemSettingControl : UIUserControl
    {
        /// <summary>
        /// Receives the modified flag through SendModifiedMessage. It may be null, in which case
        /// edits still reach the particle system but nothing is flagged.
        /// </summary>
        private ParticlePropertiesManager m_parent = null;

        /// <summary>
        /// Master switch read by EnableSystemSetting and each EnabledSetting method. When false,
        /// every check box and input those methods manage is disabled, whatever state the check
        /// boxes are in.
        /// </summary>
        private bool m_isEditable = false;
        /// <summary>
        /// The object being edited. Handlers assign to it directly, so each accepted edit takes
        /// effect at once. It stays null until the ParticleSystem property is assigned.
        /// </summary>
        private ParticleSystem m_particleSystem = null;
        /// <summary>
        /// Kept parallel to the billboard combo box items: entry i holds the enum of item i. This
        /// lets UpdateData turn a BillboardType into a SelectedIndex with IndexOf.
        /// </summary>
        private List<BillboardType> m_billboardTypeList;
        /// <summary>
        /// Kept parallel to the force-mode combo box items in the same way, so IndexOf on this list
        /// gives the combo index for a ForceInfluenceMode.
        /// </summary>
        private List<ForceInfluenceMode> m_forceInfluenceModeList;

        /// <summary>
        /// Maps each preset texture path to its display name. UpdateData uses it to decide whether
        /// the system's current path is a preset or a custom file, and to find the name to show.
        /// </summary>
        private Dictionary<string, string> m_texture;

        public bool IsEditable 
        {
            get
            {
                return this.m_isEditable;
            }
            set
            {
                // Assigning the flag refreshes everything through UpdateData, which also reruns
                // the enabled-state methods. While no particle system is assigned, UpdateData
                // returns at once, so enabled states keep their previous values until a system is
                // set.
                this.m_isEditable = value;
                this.UpdateData(this.m_particleSystem);
            }
        }

        public ParticleSystem ParticleSystem
        {
            get
            {
                return m_particleSystem;
            }
            set
            {
                // Assigning null leaves the controls showing the previous system's values, because
                // UpdateData does nothing for null. Handlers that check for null then stop
                // writing.
                this.m_particleSystem = value;
                this.UpdateData(this.m_particleSystem);
            }
        }

        public _ParticleSystemSettingControl(ParticlePropertiesManager parent, bool isEditable)
        {
            // Must run first: the Fill methods and the SelectedIndex assignment below use controls
            // that only exist after this call.
            this.InitializeComponent();

            this.m_parent = parent;
            this.m_isEditable = isEditable;

            this.m_billboardTypeList = new List<BillboardType>();
            this.m_forceInfluenceModeList = new List<ForceInfluenceMode>();

            this.m_texture = new Dictionary<string, string>();

            // The two lists and the texture dictionary are filled together with their combo boxes,
            // so each combo index lines up with its list entry.
            this.FillBillboardType();
            this.FillForceInfluenceMode();
            this.FillTexture();
            // Gives the texture combo a selected preset before any system is loaded, so the
            // custom-texture handler's fallback to the selected item has data to read. No handler
            // is attached yet, so this selection writes nothing.
            this.m_comboBoxTexture.SelectedIndex = 0;
            // Localized texts and event hookups wait until Load. Until then, programmatic changes
            // reach no handler, including those made by UpdateData through the property setters.
            this.Load += new EventHandler(_ParticleSystemSettingControl_Load);
        }

        void _ParticleSystemSettingControl_Load(object sender, EventArgs e)
        {
            // Replaces the designer's placeholder captions before any handler is attached.
            this.InitializeResources();
            this.RegisterEvents();
        }

        private void m_textBoxMaxCount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Three guards apply. Focus limits writes to user typing, because UpdateData
                // assigns Value while the box is unfocused. A null system skips the write.
                // ErrorType.None skips text the box flags as invalid, so a half-typed value leaves
                // the last valid count on the system.
                if (this.m_textBoxMaxCount.Focused && this.m_particleSystem != null && this.m_textBoxMaxCount.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                {
                    // Value is a double, and the cast drops any fraction. The designer configures
                    // this box for integer input in the range 1 to 100000.
                    this.m_particleSystem.MaxParticleCount = (int)this.m_textBoxMaxCount.Value;
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxParticleHeight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxParticleHeight.Focused && this.m_particleSystem != null && this.m_textBoxParticleHeight.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                {
                    // Height and width are stored as float. The designer limits both boxes to
                    // 1..100, and the same three guards as the count box apply.
                    this.m_particleSystem.ParticleHeight = (float)this.m_textBoxParticleHeight.Value;
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxParticleWidth_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxParticleWidth.Focused && this.m_particleSystem != null && this.m_textBoxParticleWidth.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                {
                    this.m_particleSystem.ParticleWidth = (float)this.m_textBoxParticleWidth.Value;
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxIsSorted_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The focus guard means only a user click writes IsSorted. Setting Checked from
                // UpdateData raises this event but is ignored.
                if (this.m_checkBoxIsSorted.Focused && this.m_particleSystem != null)
                {
                    this.m_particleSystem.IsSorted = this.m_checkBoxIsSorted.Checked;
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxBillboardType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_comboBoxBillboardType.Focused && this.m_particleSystem != null)
                {
                    // Data holds the BillboardType placed there by FillBillboardType. The as-cast
                    // yields null when nothing is selected, which skips the write.
                    ComboBoxItem item = this.m_comboBoxBillboardType.SelectedItem as ComboBoxItem;
                    if (item != null)
                    {
                        this.m_particleSystem.BillboardType = (BillboardType)item.Data;
                        this.SendModifiedMessage();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxTexturePath_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // This also requires the box to be enabled, which is the case only while custom
                // texture is checked. The raw text is assigned on every keystroke.
                if (this.m_textBoxTexturePath.Focused && this.m_textBoxTexturePath.Enabled && this.m_particleSystem != null)
                {
                    this.m_particleSystem.TexturePath = this.m_textBoxTexturePath.Text;
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxForce_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a user click writes the flag to the system.
                if (this.m_checkBoxForce.Focused && this.m_particleSystem != null)
                {
                    this.m_particleSystem.ParticleInfluence.IsInfluencedByForce = this.m_checkBoxForce.Checked;
                    this.SendModifiedMessage();
                }

                // Sits outside the focus guard, so the force inputs follow the check box also when
                // UpdateData sets Checked programmatically.
                this.EnabledSettingForce();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxRandomForce_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxRandomForce.Focused && this.m_particleSystem != null)
                {
                    this.m_particleSystem.ParticleInfluence.IsInfluencedByRandomForce = this.m_checkBoxRandomForce.Checked;
                    this.SendModifiedMessage();
                }

                this.EnabledSettingRandomForce();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiTrackBarTextBoxForceDirectionX_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Unlike most handlers, this one checks only focus before writing.
                if (this.m_uiTrackBarTextBoxForceDirectionX.Focused)
                {
                    // The Point3D is rebuilt with only X replaced, and the current Y and Z are
                    // read back from the system. The slider integer is divided by 100: a slider
                    // value of 50 gives X = 0.5, and the designer range -100..100 maps to -1..1.
                    m_particleSystem.ParticleInfluence.ForceDirection = new Point3D(m_uiTrackBarTextBoxForceDirectionX.Value/100d,m_particleSystem.ParticleInfluence.ForceDirection.Y,m_particleSystem.ParticleInfluence.ForceDirection.Z);
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiTrackBarTextBoxForceDirectionY_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_uiTrackBarTextBoxForceDirectionY.Focused)
                {
                    // The same scheme for Y: X and Z come from the system, and the slider value
                    // divided by 100 becomes Y, so -20 gives -0.2.
                    m_particleSystem.ParticleInfluence.ForceDirection = new Point3D(m_particleSystem.ParticleInfluence.ForceDirection.X,m_uiTrackBarTextBoxForceDirectionY.Value/100d, m_particleSystem.ParticleInfluence.ForceDirection.Z);
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiTrackBarTextBoxForceDirectionZ_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_uiTrackBarTextBoxForceDirectionZ.Focused)
                {
                    // The same scheme for Z: X and Y are kept, and the slider value divided by 100
                    // becomes Z.
                    m_particleSystem.ParticleInfluence.ForceDirection = new Point3D(m_particleSystem.ParticleInfluence.ForceDirection.X, m_particleSystem.ParticleInfluence.ForceDirection.Y,m_uiTrackBarTextBoxForceDirectionZ.Value/100d);
                    
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxForceValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxForceValue.Focused && this.m_particleSystem != null && this.m_textBoxForceValue.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                {
                    // Written as the box's double with no scaling. The designer range is 0..10000
                    // with a default of 100.
                    this.m_particleSystem.ParticleInfluence.ForceValue = this.m_textBoxForceValue.Value;
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxForceInfluenceMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_comboBoxForceInfluenceMode.Focused && this.m_particleSystem != null)
                {
                    ComboBoxItem item = this.m_comboBoxForceInfluenceMode.SelectedItem as ComboBoxItem;
                    if (item != null)
                    {
                        // Data carries the ForceInfluenceMode stored by FillForceInfluenceMode, so
                        // the cast matches the item's own type.
                        this.m_particleSystem.ParticleInfluence.ForceInfluenceMode = (ForceInfluenceMode)item.Data;
                        this.SendModifiedMessage();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxRandomForceValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same guard pattern as the other numeric boxes. Invalid text leaves the previous
                // random force value in place.
                if (this.m_textBoxRandomForceValue.Focused && this.m_particleSystem != null && this.m_textBoxRandomForceValue.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                {
                    this.m_particleSystem.ParticleInfluence.RandomForceValue = this.m_textBoxRandomForceValue.Value;
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiTrackBarTextBoxRandomForceRate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_uiTrackBarTextBoxRandomForceRate.Focused && this.m_particleSystem != null)
                {
                    // The rate is shown as a percentage: a slider value of 25 becomes 0.25, and
                    // the 0..100 range maps to 0..1.
                    this.m_particleSystem.ParticleInfluence.RandomForceRate = this.m_uiTrackBarTextBoxRandomForceRate.Value / 100d;
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxDeflector_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxDeflector.Focused && this.m_particleSystem != null)
                {
                    // Only a user click writes IsInfluencedByDeflector.
                    this.m_particleSystem.ParticleInfluence.IsInfluencedByDeflector = this.m_checkBoxDeflector.Checked;
                    this.SendModifiedMessage();
                }

                // Runs whether or not the click came from the user, so the deflector inputs track
                // the check box after UpdateData too.
                this.EnabledSettingDeflector();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxArrayPlanePoint_ValueChanged(object sender ,TextBoxNumericWithHeaderArray.ValueChangedEventHandlerEventArgs e)
        {
            try
            {
                // The guards are focus and a non-null Values array. The whole plane point is
                // replaced whenever any one of its three boxes changes.
                if (this.m_textBoxArrayPlanePoint.Focused && this.m_textBoxArrayPlanePoint.Values != null)
                {
                    m_particleSystem.ParticleInfluence.DeflectPlanePoint = new Point3D(Convert.ToDouble(m_textBoxArrayPlanePoint.Values[0]),Convert.ToDouble(m_textBoxArrayPlanePoint.Values[1]),Convert.ToDouble(m_textBoxArrayPlanePoint.Values[2]));
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiTrackBarTextBoxDeflectorPlaneNormalX_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_uiTrackBarTextBoxDeflectorPlaneNormalX.Focused)
                {
                    // Replaces only the normal's X with the slider value divided by 100, keeping Y
                    // and Z from the system. For example, 100 gives 1.0.
                    m_particleSystem.ParticleInfluence.DeflectPlaneNormal = new Point3D(m_uiTrackBarTextBoxDeflectorPlaneNormalX.Value/100d,m_particleSystem.ParticleInfluence.DeflectPlaneNormal.Y,m_particleSystem.ParticleInfluence.DeflectPlaneNormal.Z);
                
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiTrackBarTextBoxDeflectorPlaneNormalY_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_uiTrackBarTextBoxDeflectorPlaneNormalY.Focused)
                {
                    // Replaces only Y, computed the same way as X; -50 gives -0.5.
                    m_particleSystem.ParticleInfluence.DeflectPlaneNormal = new Point3D(m_particleSystem.ParticleInfluence.DeflectPlaneNormal.X,m_uiTrackBarTextBoxDeflectorPlaneNormalY.Value/100d,m_particleSystem.ParticleInfluence.DeflectPlaneNormal.Z);
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiTrackBarTextBoxDeflectorPlaneNormalZ_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_uiTrackBarTextBoxDeflectorPlaneNormalZ.Focused)
                {
                    // Replaces only Z, computed the same way.
                    m_particleSystem.ParticleInfluence.DeflectPlaneNormal = new Point3D(m_particleSystem.ParticleInfluence.DeflectPlaneNormal.X,m_particleSystem.ParticleInfluence.DeflectPlaneNormal.Y,m_uiTrackBarTextBoxDeflectorPlaneNormalZ.Value/100d);
                    
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiTrackBarTextBoxDeflectRate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_uiTrackBarTextBoxDeflectRate.Focused && this.m_particleSystem != null)
                {
                    // Percentage slider: 80 becomes a deflect rate of 0.8, and the designer range
                    // 0..100 maps to 0..1.
                    this.m_particleSystem.ParticleInfluence.DeflectRate = this.m_uiTrackBarTextBoxDeflectRate.Value / 100d;
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxColorGradient_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxColorGradient.Focused && this.m_particleSystem != null)
                {
                    // Only a user click writes the flag to the system.
                    this.m_particleSystem.ParticleInfluence.IsInfluencedByColorGradient = this.m_checkBoxColorGradient.Checked;
                    this.SendModifiedMessage();
                }

                // Keeps the four channel sliders' enabled state in step with the check box, even
                // for programmatic changes.
                this.EnabledSettingColorGradient();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxAlphaAdjust_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_uiTrackBarTextBoxAlphaAdjust.Focused && this.m_particleSystem != null)
                {
                    // Each channel slider spans -100..100 in the designer, so AlphaAdjust ranges
                    // from -1 to 1. For example, -30 becomes -0.3.
                    this.m_particleSystem.ParticleInfluence.AlphaAdjust = this.m_uiTrackBarTextBoxAlphaAdjust.Value / 100d;
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxRedAdjust_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_uiTrackBarTextBoxRedAdjust.Focused && this.m_particleSystem != null)
                {
                    // The same percentage scaling for the red channel.
                    this.m_particleSystem.ParticleInfluence.RedAdjust = this.m_uiTrackBarTextBoxRedAdjust.Value / 100d;
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxGreenAdjust_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_uiTrackBarTextBoxGreenAdjust.Focused && this.m_particleSystem != null)
                {
                    // The same percentage scaling for the green channel.
                    this.m_particleSystem.ParticleInfluence.GreenAdjust = this.m_uiTrackBarTextBoxGreenAdjust.Value / 100d;
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxBlueAdjust_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_uiTrackBarTextBoxBlueAdjust.Focused && this.m_particleSystem != null)
                {
                    // The same percentage scaling for the blue channel.
                    this.m_particleSystem.ParticleInfluence.BlueAdjust = this.m_uiTrackBarTextBoxBlueAdjust.Value / 100d;
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxSizeChanger_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxSizeChanger.Focused && this.m_particleSystem != null)
                {
                    this.m_particleSystem.ParticleInfluence.IsInfluencedBySizeChanger = this.m_checkBoxSizeChanger.Checked;
                    this.SendModifiedMessage();
                }

                // Keeps the speed slider's enabled state tied to the check box.
                this.EnabledSettingSizeChanger();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxSizeChangeRate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_uiTrackBarTextBoxSizeChangeSpeed.Focused && this.m_particleSystem != null)
                {
                    // Unlike the other sliders, this value is written without scaling: a slider
                    // value of 5 sets SizeChangePerSecond to 5, within the designer range 0..20.
                    this.m_particleSystem.ParticleInfluence.SizeChangePerSecond = this.m_uiTrackBarTextBoxSizeChangeSpeed.Value;
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxRotation_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxRotation.Focused && this.m_particleSystem != null)
                {
                    this.m_particleSystem.ParticleInfluence.IsInfluencedByRotator = this.m_checkBoxRotation.Checked;
                    this.SendModifiedMessage();
                }

                // Keeps both range bars' enabled state tied to the check box.
                this.EnabledSettingRotation();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_trackBarRotationAngle_RangeChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_trackBarRotationAngle.Focused && this.m_particleSystem != null)
                {
                    // One event carries both handles. BeginValue becomes the minimum and EndValue
                    // the maximum angle, within the designer range 0..360.
                    this.m_particleSystem.ParticleInfluence.MinRotationAngle = this.m_trackBarRotationAngle.BeginValue;
                    this.m_particleSystem.ParticleInfluence.MaxRotationAngle = this.m_trackBarRotationAngle.EndValue;
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_trackBarRotationSpeed_RangeChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_trackBarRotationSpeed.Focused && this.m_particleSystem != null)
                {
                    // Same pairing for speed, whose designer range is -360..360, so a minimum can
                    // be negative.
                    this.m_particleSystem.ParticleInfluence.MinRotationSpeed = this.m_trackBarRotationSpeed.BeginValue;
                    this.m_particleSystem.ParticleInfluence.MaxRotationSpeed = this.m_trackBarRotationSpeed.EndValue;
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// Replaces the designer's placeholder captions with localized strings, and sets the
        /// texture file dialog's filter and title. It changes no data.
        /// </summary>
        private void InitializeResources()
        {
            this.m_tabPageSystemSettings.Text = RealspaceViewResources.String_TabPageParticleSystem;
            this.m_labelParticleHeight.Text = RealspaceViewResources.String_LabelParticleHeight;
            this.m_labelParticleWidth.Text = RealspaceViewResources.String_LabelParticleWidth;
            this.m_labelMaxCount.Text = RealspaceViewResources.String_Label_MaxParticleCount;
            this.m_checkBoxIsSorted.Text = RealspaceViewResources.String_CheckBoxIsSorted;
            this.m_labelBillboardType.Text = RealspaceViewResources.String_LabelBillboardType;

            this.m_groupBoxTexture.Text = RealspaceViewResources.String_GroupBoxTexture;
            this.m_labelTextureType.Text = RealspaceViewResources.String_LabelTextureType;
            this.m_checkBoxCustomTexture.Text = RealspaceViewResources.String_CheckBoxCustomTexture;
            this.m_textBoxTexturePath.Filter = RealspaceViewResources.String_ParticleTextureFileFilter;
            // Re-asserts the open-file dialog already set by the designer, alongside the localized
            // filter and title.
            this.m_textBoxTexturePath.FileDialogType = FileDialogType.OpenFileDialog;
            this.m_textBoxTexturePath.Title = SuperMap.Desktop.UI.Properties.ControlsResources.String_FileDialog_Select;

            this.m_tabPageForce.Text = RealspaceViewResources.String_TabPageForce;
            this.m_checkBoxForce.Text = RealspaceViewResources.String_CheckBoxForce;
            this.m_checkBoxRandomForce.Text = RealspaceViewResources.String_CheckBoxRandomForce;
            this.m_labelForceValue.Text = RealspaceViewResources.String_LabelForceValue;
            this.m_labelForceDirection.Text = RealspaceViewResources.String_LabelDirection;
            this.m_labelForceDirectionX.Text = RealspaceViewResources.String_LabelDirectionX;
            this.m_labelForceDirectionY.Text = RealspaceViewResources.String_LabelDirectionY;
            this.m_labelForceDirectionZ.Text = RealspaceViewResources.String_LabelDirectionZ;
            this.m_labelForceInfluenceMode.Text = RealspaceViewResources.String_LabelForceInfluenceMode;
            this.m_labelRandomForceValue.Text = RealspaceViewResources.String_LabelRandomForceValue;
            this.m_labelRandomForceRate.Text = RealspaceViewResources.String_LabelRandomForceRate;

            this.m_tabPageDeflector.Text = RealspaceViewResources.String_TabPageDeflector;
            this.m_checkBoxDeflector.Text = RealspaceViewResources.String_CheckBoxDeflector;
            this.m_labelDeflectPlanePoint.Text = RealspaceViewResources.String_LabelPlanePoint;
            // The headers are fixed as X, Y and Z rather than taken from resources, replacing the
            // designer's placeholder headers.
            this.m_textBoxArrayPlanePoint.Headers = new string[] { "X:", "Y:", "Z:" };
            this.m_labelDeflectRate.Text = RealspaceViewResources.String_LabelDeflectRate;
            this.m_labelDeflectorPlaneNormal.Text = RealspaceViewResources.String_LabelDeflectorPlaneNormal;
            // The plane-normal labels reuse the force-direction axis strings.
            this.m_labelDeflectorPlaneNormalX.Text = RealspaceViewResources.String_LabelDirectionX;
            this.m_labelDeflectorPlaneNormalY.Text = RealspaceViewResources.String_LabelDirectionY;
            this.m_labelDeflectorPlaneNormalZ.Text = RealspaceViewResources.String_LabelDirectionZ;

            this.m_tabPageAppearance.Text = RealspaceViewResources.String_TabPageAppearance;
            this.m_checkBoxColorGradient.Text = RealspaceViewResources.String_CheckBoxColorGradient;
            this.m_labelAlphaAdjust.Text = RealspaceViewResources.String_Label_Opacity;
            this.m_labelRedAdjust.Text = RealspaceViewResources.String_LabelRed;
            this.m_labelGreenAdjust.Text = RealspaceViewResources.String_LabelGreen;
            this.m_labelBlueAdjust.Text = RealspaceViewResources.String_LabelBlue;
            this.m_checkBoxSizeChanger.Text = RealspaceViewResources.String_CheckBoxSizeChanger;
            this.m_labelSizeChangeSpeed.Text = RealspaceViewResources.String_LabelSizeChangeSpeed;
            this.m_checkBoxRotation.Text = RealspaceViewResources.String_CheckBoxRotation;
            this.m_labelRotationAngle.Text = RealspaceViewResources.String_LabelRotationAngle;
            this.m_labelRotationSpeed.Text = RealspaceViewResources.String_LabelRotationSpeed;
        }

        /// <summary>
        /// Copies each property of the given system into the controls, then recomputes enabled
        /// states section by section. Once handlers are registered, each assignment raises its
        /// control's change event. Because nothing here gives a control focus, the handlers do not
        /// write back, but the check-box handlers still run their EnabledSetting call.
        /// </summary>
        private void UpdateData(ParticleSystem particleSystem)
        {
            // A null argument leaves every control as it was.
            if (particleSystem != null)
            {
                try
                {
                    this.m_textBoxParticleHeight.Value = particleSystem.ParticleHeight;
                    this.m_textBoxParticleWidth.Value = particleSystem.ParticleWidth;
                    this.m_textBoxMaxCount.Value = particleSystem.MaxParticleCount;
                    this.m_checkBoxIsSorted.Checked = particleSystem.IsSorted;
                    // IndexOf returns -1 for a type that is not in the list. That clears the combo
                    // selection rather than throwing.
                    this.m_comboBoxBillboardType.SelectedIndex = this.m_billboardTypeList.IndexOf(particleSystem.BillboardType);
                    
                    // A path that is one of the preset keys selects that preset and clears the
                    // custom path box. Any other path is treated as a custom file. If ContainsKey
                    // throws, the update ends in the catch below, with only the earlier controls
                    // refreshed.
                    if (this.m_texture.ContainsKey(particleSystem.TexturePath))
                    {
                        this.m_checkBoxCustomTexture.Checked = false;
                        // Sets the combo's text to the preset's display name from the dictionary,
                        // rather than looking up an index.
                        this.m_comboBoxTexture.Text = this.m_texture[particleSystem.TexturePath];
                        this.m_textBoxTexturePath.Text = string.Empty;
                    }
                    else
                    {
                        this.m_checkBoxCustomTexture.Checked = true;
                        this.m_textBoxTexturePath.Text = particleSystem.TexturePath;
                    }

                    // Must follow the texture branch, because the enabled states of the combo and
                    // the path box depend on the custom check box's new state.
                    this.EnableSystemSetting();

                    this.m_textBoxForceValue.Value = particleSystem.ParticleInfluence.ForceValue;
                    
                    // Each direction component is scaled by 100 and rounded to fit the integer
                    // slider. Math.Round rounds halves to even, so 0.125 shows as 12 and 0.333 as
                    // 33. The handlers read the other two components back from the system, so this
                    // rounding does not change them.
                    this.m_uiTrackBarTextBoxForceDirectionX.Value = (int)Math.Round(particleSystem.ParticleInfluence.ForceDirection.X * 100);
                    this.m_uiTrackBarTextBoxForceDirectionY.Value = (int)Math.Round(particleSystem.ParticleInfluence.ForceDirection.Y * 100);
                    this.m_uiTrackBarTextBoxForceDirectionZ.Value = (int)Math.Round(particleSystem.ParticleInfluence.ForceDirection.Z * 100);
               
                    // -1 if the mode is not one of the two listed, which clears the selection.
                    this.m_comboBoxForceInfluenceMode.SelectedIndex = this.m_forceInfluenceModeList.IndexOf(particleSystem.ParticleInfluence.ForceInfluenceMode);
                    // The Checked assignments come before EnabledSettingForce and
                    // EnabledSettingRandomForce, because those methods read Checked to decide what
                    // to enable.
                    this.m_checkBoxForce.Checked = particleSystem.ParticleInfluence.IsInfluencedByForce;

                    this.m_textBoxRandomForceValue.Value = particleSystem.ParticleInfluence.RandomForceValue;
                    // The stored rate is turned back into a percentage: 0.25 shows as 25.
                    this.m_uiTrackBarTextBoxRandomForceRate.Value = (int)Math.Round(particleSystem.ParticleInfluence.RandomForceRate * 100);
                    this.m_checkBoxRandomForce.Checked = particleSystem.ParticleInfluence.IsInfluencedByRandomForce;

                    this.EnabledSettingForce();
                    this.EnabledSettingRandomForce();

                    Point3D deflectPlanePoint = particleSystem.ParticleInfluence.DeflectPlanePoint;
                    this.m_textBoxArrayPlanePoint.Values = new object[] { deflectPlanePoint.X, deflectPlanePoint.Y, deflectPlanePoint.Z };

                    // The inverse of the handlers' division by 100; a normal of (0, 0, 1) shows as
                    // 0, 0 and 100.
                    this.m_uiTrackBarTextBoxDeflectorPlaneNormalX.Value = (int)Math.Round(particleSystem.ParticleInfluence.DeflectPlaneNormal.X * 100);
                    this.m_uiTrackBarTextBoxDeflectorPlaneNormalY.Value = (int)Math.Round(particleSystem.ParticleInfluence.DeflectPlaneNormal.Y * 100);
                    this.m_uiTrackBarTextBoxDeflectorPlaneNormalZ.Value = (int)Math.Round(particleSystem.ParticleInfluence.DeflectPlaneNormal.Z * 100);

                    // 0.4 shows as 40. Values whose scaled form lies outside 0..100 depend on how
                    // the slider treats out-of-range input.
                    this.m_uiTrackBarTextBoxDeflectRate.Value = (int)Math.Round(particleSystem.ParticleInfluence.DeflectRate * 100);
                    this.m_checkBoxDeflector.Checked = particleSystem.ParticleInfluence.IsInfluencedByDeflector;

                    this.EnabledSettingDeflector();

                    // Each colour adjust is scaled by 100 and rounded for its -100..100 slider, so
                    // -0.3 shows as -30.
                    this.m_uiTrackBarTextBoxAlphaAdjust.Value = (int)Math.Round(particleSystem.ParticleInfluence.AlphaAdjust * 100);
                    this.m_uiTrackBarTextBoxRedAdjust.Value = (int)Math.Round(particleSystem.ParticleInfluence.RedAdjust * 100);
                    this.m_uiTrackBarTextBoxGreenAdjust.Value = (int)Math.Round(particleSystem.ParticleInfluence.GreenAdjust * 100);
                    this.m_uiTrackBarTextBoxBlueAdjust.Value = (int)Math.Round(particleSystem.ParticleInfluence.BlueAdjust * 100);
                    this.m_checkBoxColorGradient.Checked = particleSystem.ParticleInfluence.IsInfluencedByColorGradient;

                    // Rounded without scaling, matching the unscaled write in
                    // m_textBoxSizeChangeRate_TextChanged; 2.5 shows as 2 because halves round to
                    // even.
                    this.m_uiTrackBarTextBoxSizeChangeSpeed.Value = (int)Math.Round(particleSystem.ParticleInfluence.SizeChangePerSecond);
                    this.m_checkBoxSizeChanger.Checked = particleSystem.ParticleInfluence.IsInfluencedBySizeChanger;

                    this.m_checkBoxRotation.Checked = particleSystem.ParticleInfluence.IsInfluencedByRotator;
                    // Sets both handles from the stored minimum and maximum. If this raises
                    // RangeChanged, the focus guard in the handler stops a write-back.
                    this.m_trackBarRotationAngle.SetSliderValue(particleSystem.ParticleInfluence.MinRotationAngle, particleSystem.ParticleInfluence.MaxRotationAngle);
                    this.m_trackBarRotationSpeed.SetSliderValue(particleSystem.ParticleInfluence.MinRotationSpeed, particleSystem.ParticleInfluence.MaxRotationSpeed);

                    // These three come last because each reads the Checked state assigned just
                    // above.
                    this.EnabledSettingColorGradient();
                    this.EnabledSettingSizeChanger();
                    this.EnabledSettingRotation();
                }
                catch (Exception ex)
                {
                    // An exception partway through leaves the controls updated only up to that
                    // point.
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// Adds three items and their enums in the same order, so combo item i and
        /// m_billboardTypeList[i] always refer to the same type. Clearing both first keeps them
        /// aligned if this runs again.
        /// </summary>
        private void FillBillboardType()
        {
            this.m_billboardTypeList.Clear();
            this.m_comboBoxBillboardType.Items.Clear();
            this.m_comboBoxBillboardType.Items.Add(new ComboBoxItem(BillboardType.Point, RealspaceViewResources.String_BillboardType_Point));
            this.m_billboardTypeList.Add(BillboardType.Point);
            this.m_comboBoxBillboardType.Items.Add(new ComboBoxItem(BillboardType.OrientCommon, RealspaceViewResources.String_BillboardType_OrientCommon));
            this.m_billboardTypeList.Add(BillboardType.OrientCommon);
            this.m_comboBoxBillboardType.Items.Add(new ComboBoxItem(BillboardType.OrientSelf, RealspaceViewResources.String_BillboardType_OrientSelf));
            this.m_billboardTypeList.Add(BillboardType.OrientSelf);
        }

        /// <summary>
        /// Two modes, added to the combo and to the list in matching order so that IndexOf in
        /// UpdateData gives the right combo index.
        /// </summary>
        private void FillForceInfluenceMode()
        {
            this.m_forceInfluenceModeList.Clear();
            this.m_comboBoxForceInfluenceMode.Items.Clear();
            this.m_comboBoxForceInfluenceMode.Items.Add(new ComboBoxItem(ForceInfluenceMode.Average, RealspaceViewResources.String_ForceInfluenceMode_Average));
            this.m_forceInfluenceModeList.Add(ForceInfluenceMode.Average);
            this.m_comboBoxForceInfluenceMode.Items.Add(new ComboBoxItem(ForceInfluenceMode.Add, RealspaceViewResources.String_ForceInfluenceMode_Add));
            this.m_forceInfluenceModeList.Add(ForceInfluenceMode.Add);
        }

        /// <summary>
        /// Each ComboBoxItem carries the texture path as Data and the display name as text, and the
        /// same pair goes into m_texture keyed by path. Dictionary.Add throws on a repeated key, so
        /// every preset path must be distinct for the constructor to finish.
        /// </summary>
        private void FillTexture()
        {
            this.m_texture.Clear();
            this.m_comboBoxTexture.Items.Clear();
            this.m_comboBoxTexture.Items.Add(new ComboBoxItem(RealspaceViewResources.String_TexturePath_PEFire, RealspaceViewResources.String_TextureName_PEFire));
            this.m_texture.Add(RealspaceViewResources.String_TexturePath_PEFire, RealspaceViewResources.String_TextureName_PEFire);
            this.m_comboBoxTexture.Items.Add(new ComboBoxItem(RealspaceViewResources.String_TexturePath_PEExplosion, RealspaceViewResources.String_TextureName_PEExplosion));
            this.m_texture.Add(RealspaceViewResources.String_TexturePath_PEExplosion, RealspaceViewResources.String_TextureName_PEExplosion);
            this.m_comboBoxTexture.Items.Add(new ComboBoxItem(RealspaceViewResources.String_TexturePath_PEFountain,RealspaceViewResources.String_TextureName_PEFountain));
            this.m_texture.Add(RealspaceViewResources.String_TexturePath_PEFountain,RealspaceViewResources.String_TextureName_PEFountain);
            this.m_comboBoxTexture.Items.Add(new ComboBoxItem(RealspaceViewResources.String_TexturePath_PESmoke,RealspaceViewResources.String_TextureName_PESmoke));
            this.m_texture.Add(RealspaceViewResources.String_TexturePath_PESmoke,RealspaceViewResources.String_TextureName_PESmoke);
            this.m_comboBoxTexture.Items.Add(new ComboBoxItem(RealspaceViewResources.String_TexturePath_ExamplesDroplet,RealspaceViewResources.String_TextureName_ExamplesDroplet));
            this.m_texture.Add(RealspaceViewResources.String_TexturePath_ExamplesDroplet,RealspaceViewResources.String_TextureName_ExamplesDroplet);
            this.m_comboBoxTexture.Items.Add(new ComboBoxItem(RealspaceViewResources.String_TexturePath_ExamplesFlare,RealspaceViewResources.String_TextureName_ExamplesFlare));
            this.m_texture.Add(RealspaceViewResources.String_TexturePath_ExamplesFlare,RealspaceViewResources.String_TextureName_ExamplesFlare);
            this.m_comboBoxTexture.Items.Add(new ComboBoxItem(RealspaceViewResources.String_TexturePath_ExamplesSmoke,RealspaceViewResources.String_TextureName_ExamplesSmoke));
            this.m_texture.Add(RealspaceViewResources.String_TexturePath_ExamplesSmoke,RealspaceViewResources.String_TextureName_ExamplesSmoke);
            this.m_comboBoxTexture.Items.Add(new ComboBoxItem(RealspaceViewResources.String_TexturePath_PETailFlame,RealspaceViewResources.String_TextureName_PETailFlame));
            this.m_texture.Add(RealspaceViewResources.String_TexturePath_PETailFlame,RealspaceViewResources.String_TextureName_PETailFlame);
            this.m_comboBoxTexture.Items.Add(new ComboBoxItem(RealspaceViewResources.String_TexturePath_PEFlare,RealspaceViewResources.String_TextureName_PEFlare));
            this.m_texture.Add(RealspaceViewResources.String_TexturePath_PEFlare,RealspaceViewResources.String_TextureName_PEFlare);
        }

        /// <summary>
        /// Attaches each change handler, and it is called only from the Load handler. The colour
        /// and size handlers named m_textBox... are attached to the slider controls' TextChanged
        /// events.
        /// </summary>
        private void RegisterEvents()
        {
            this.m_textBoxParticleHeight.TextChanged += new EventHandler(m_textBoxParticleHeight_TextChanged);
            this.m_textBoxParticleWidth.TextChanged += new EventHandler(m_textBoxParticleWidth_TextChanged);
            this.m_textBoxMaxCount.TextChanged += new EventHandler(m_textBoxMaxCount_TextChanged);
            this.m_checkBoxIsSorted.CheckedChanged += new EventHandler(m_checkBoxIsSorted_CheckedChanged);
            this.m_comboBoxBillboardType.SelectedIndexChanged += new EventHandler(m_comboBoxBillboardType_SelectedIndexChanged);
            // The custom-texture check box and the preset combo are wired together with the path
            // box. Their handlers decide which of the two texture sources feeds TexturePath.
            this.m_checkBoxCustomTexture.CheckedChanged += new EventHandler(m_checkBoxCustomTexture_CheckedChanged);
            this.m_comboBoxTexture.SelectedIndexChanged += new EventHandler(m_comboBoxTexture_SelectedIndexChanged);
            this.m_textBoxTexturePath.TextChanged += new EventHandler(m_textBoxTexturePath_TextChanged);

            this.m_checkBoxForce.CheckedChanged += new EventHandler(m_checkBoxForce_CheckedChanged);
            this.m_checkBoxRandomForce.CheckedChanged += new EventHandler(m_checkBoxRandomForce_CheckedChanged);
            this.m_textBoxForceValue.TextChanged += new EventHandler(m_textBoxForceValue_TextChanged);
            this.m_uiTrackBarTextBoxForceDirectionX.TextChanged += new EventHandler(m_uiTrackBarTextBoxForceDirectionX_TextChanged);
            this.m_uiTrackBarTextBoxForceDirectionY.TextChanged += new EventHandler(m_uiTrackBarTextBoxForceDirectionY_TextChanged);
            this.m_uiTrackBarTextBoxForceDirectionZ.TextChanged += new EventHandler(m_uiTrackBarTextBoxForceDirectionZ_TextChanged);
            this.m_comboBoxForceInfluenceMode.SelectedIndexChanged += new EventHandler(m_comboBoxForceInfluenceMode_SelectedIndexChanged);
            this.m_textBoxRandomForceValue.TextChanged += new EventHandler(m_textBoxRandomForceValue_TextChanged);
            this.m_uiTrackBarTextBoxRandomForceRate.TextChanged += new EventHandler(m_uiTrackBarTextBoxRandomForceRate_TextChanged);

            this.m_checkBoxDeflector.CheckedChanged += new EventHandler(m_checkBoxDeflector_CheckedChanged);
            // The plane point box raises its own ValueChanged event with a custom args type,
            // instead of TextChanged.
            this.m_textBoxArrayPlanePoint.ValueChanged += new TextBoxNumericWithHeaderArray.ValueChangedEventHandler(m_textBoxArrayPlanePoint_ValueChanged);
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalX.TextChanged += new EventHandler(m_uiTrackBarTextBoxDeflectorPlaneNormalX_TextChanged);
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalY.TextChanged += new EventHandler(m_uiTrackBarTextBoxDeflectorPlaneNormalY_TextChanged);
            this.m_uiTrackBarTextBoxDeflectorPlaneNormalZ.TextChanged += new EventHandler(m_uiTrackBarTextBoxDeflectorPlaneNormalZ_TextChanged);
            this.m_uiTrackBarTextBoxDeflectRate.TextChanged += new EventHandler(m_uiTrackBarTextBoxDeflectRate_TextChanged);

            this.m_checkBoxColorGradient.CheckedChanged += new EventHandler(m_checkBoxColorGradient_CheckedChanged);
            this.m_uiTrackBarTextBoxAlphaAdjust.TextChanged += new EventHandler(m_textBoxAlphaAdjust_TextChanged);
            this.m_uiTrackBarTextBoxRedAdjust.TextChanged += new EventHandler(m_textBoxRedAdjust_TextChanged);
            this.m_uiTrackBarTextBoxGreenAdjust.TextChanged += new EventHandler(m_textBoxGreenAdjust_TextChanged);
            this.m_uiTrackBarTextBoxBlueAdjust.TextChanged += new EventHandler(m_textBoxBlueAdjust_TextChanged);
            this.m_checkBoxSizeChanger.CheckedChanged += new EventHandler(m_checkBoxSizeChanger_CheckedChanged);
            this.m_uiTrackBarTextBoxSizeChangeSpeed.TextChanged += new EventHandler(m_textBoxSizeChangeRate_TextChanged);
            this.m_checkBoxRotation.CheckedChanged += new EventHandler(m_checkBoxRotation_CheckedChanged);
            // Both range bars report through RangeChanged, which fires for either handle.
            this.m_trackBarRotationAngle.RangeChanged += new RangeBar.RangeChangedEventHandler(m_trackBarRotationAngle_RangeChanged);
            this.m_trackBarRotationSpeed.RangeChanged += new RangeBar.RangeChangedEventHandler(m_trackBarRotationSpeed_RangeChanged);
        }

        private void m_comboBoxTexture_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Focus and Enabled together mean a user pick while custom texture is unchecked.
                if (this.m_comboBoxTexture.Focused && this.m_comboBoxTexture.Enabled)
                {
                    ComboBoxItem item = this.m_comboBoxTexture.SelectedItem as ComboBoxItem;
                    // Data holds the preset's path as placed by FillTexture, and ToString turns it
                    // back into the path string.
                    this.m_particleSystem.TexturePath = item.Data.ToString();
                    this.SendModifiedMessage();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxCustomTexture_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool isChecked = this.m_checkBoxCustomTexture.Checked;
                // The two texture inputs are toggled on every change, whether or not the user made
                // it. Afterwards exactly one of the combo and the path box is enabled.
                this.m_comboBoxTexture.Enabled = !isChecked;
                this.m_textBoxTexturePath.Enabled = isChecked;
                if (this.m_checkBoxCustomTexture.Focused && this.m_particleSystem != null)
                {
                    // Checking with a non-blank path applies that path. Checking with a blank or
                    // whitespace-only path, or unchecking, applies the combo's selected preset
                    // instead. For example, checking while the path box is empty keeps the system
                    // on the preset shown in the combo.
                    if (isChecked && !this.m_textBoxTexturePath.Text.Trim().Equals(string.Empty))
                    {
                        this.m_particleSystem.TexturePath = this.m_textBoxTexturePath.Text;
                        this.SendModifiedMessage();
                    }
                    else
                    {
                        // Relies on the combo having a selected item, which the constructor's
                        // SelectedIndex = 0 gives from the start.
                        this.m_particleSystem.TexturePath = (this.m_comboBoxTexture.SelectedItem as ComboBoxItem).Data.ToString();
                        this.SendModifiedMessage();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void EnableSystemSetting()
        {
            try
            {
                // One flag gates the whole settings tab. The texture pair additionally depends on
                // the custom check box below.
                bool enabled = this.m_isEditable;
                this.m_textBoxParticleHeight.Enabled = enabled;
                this.m_textBoxParticleWidth.Enabled = enabled;
                this.m_textBoxMaxCount.Enabled = enabled;
                this.m_checkBoxIsSorted.Enabled = enabled;
                this.m_comboBoxBillboardType.Enabled = enabled;
                // The combo and the path box are mutually exclusive on the custom-texture check
                // box, and both are disabled when the control is not editable.
                this.m_comboBoxTexture.Enabled = enabled && (!this.m_checkBoxCustomTexture.Checked);
                this.m_checkBoxCustomTexture.Enabled = enabled;
                this.m_textBoxTexturePath.Enabled = enabled && this.m_checkBoxCustomTexture.Checked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void EnabledSettingForce()
        {
            try
            {
                // The check box itself follows IsEditable alone. Its dependent inputs need both
                // IsEditable and the box checked: when editable but unchecked, the check box stays
                // enabled while the value, direction sliders and mode combo are disabled.
                this.m_checkBoxForce.Enabled = this.m_isEditable;
                bool enabled = this.m_isEditable && this.m_checkBoxForce.Checked;
                this.m_textBoxForceValue.Enabled = enabled;
                this.m_uiTrackBarTextBoxForceDirectionX.Enabled = enabled;
                this.m_uiTrackBarTextBoxForceDirectionY.Enabled = enabled;
                this.m_uiTrackBarTextBoxForceDirectionZ.Enabled = enabled;
                this.m_comboBoxForceInfluenceMode.Enabled = enabled;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void EnabledSettingRandomForce()
        {
            try
            {
                // Same two-level rule: the check box follows IsEditable, and the value and rate
                // follow IsEditable and the check box together.
                this.m_checkBoxRandomForce.Enabled = this.m_isEditable;
                bool enabled = this.m_isEditable && this.m_checkBoxRandomForce.Checked;
                this.m_textBoxRandomForceValue.Enabled = enabled;
                this.m_uiTrackBarTextBoxRandomForceRate.Enabled = enabled;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void EnabledSettingDeflector()
        {
            try
            {
                // Same rule for the deflector: the point, normal sliders and rate need both
                // editability and the check box.
                this.m_checkBoxDeflector.Enabled = this.m_isEditable;
                bool enabled = this.m_isEditable && this.m_checkBoxDeflector.Checked;
                this.m_textBoxArrayPlanePoint.Enabled = enabled;
                this.m_uiTrackBarTextBoxDeflectorPlaneNormalX.Enabled = enabled;
                this.m_uiTrackBarTextBoxDeflectorPlaneNormalY.Enabled = enabled;
                this.m_uiTrackBarTextBoxDeflectorPlaneNormalZ.Enabled = enabled;
                this.m_uiTrackBarTextBoxDeflectRate.Enabled = enabled;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void EnabledSettingColorGradient()
        {
            try
            {
                // Same rule for the four colour channel sliders.
                this.m_checkBoxColorGradient.Enabled = this.m_isEditable;
                bool enabled = this.m_isEditable && this.m_checkBoxColorGradient.Checked;
                this.m_uiTrackBarTextBoxAlphaAdjust.Enabled = enabled;
                this.m_uiTrackBarTextBoxRedAdjust.Enabled = enabled;
                this.m_uiTrackBarTextBoxGreenAdjust.Enabled = enabled;
                this.m_uiTrackBarTextBoxBlueAdjust.Enabled = enabled;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void EnabledSettingSizeChanger()
        {
            try
            {
                // Same rule for the single size-change slider.
                this.m_checkBoxSizeChanger.Enabled = this.m_isEditable;
                bool enabled = this.m_isEditable && this.m_checkBoxSizeChanger.Checked;
                this.m_uiTrackBarTextBoxSizeChangeSpeed.Enabled = enabled;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void EnabledSettingRotation()
        {
            try
            {
                // Same rule for both rotation range bars.
                this.m_checkBoxRotation.Enabled = this.m_isEditable;
                bool enabled = this.m_isEditable && this.m_checkBoxRotation.Checked;
                this.m_trackBarRotationAngle.Enabled = enabled;
                this.m_trackBarRotationSpeed.Enabled = enabled;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Called only after a write to the particle system has succeeded, so the flag marks real
        /// edits. It does nothing when no parent was given.
        /// </summary>
        private void SendModifiedMessage()
        {
            try
            {
                if (this.m_parent != null)
                {
                    this.m_parent.IsModified = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
