/*
 * Shows and edits the tension and smooth values of a radial basis function interpolation parameter
 * kept by the InterpolationSubControl base. Assigning a new RBF parameter copies its values into
 * the two numeric boxes. Editing a box writes the value back into that parameter and raises
 * ParameterValidStateChanged. Localized text is applied on Load, and the validate button is hidden
 * at that point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    partial class InterpolationRBFControl : InterpolationSubControl
    {
        public event EventHandler ParameterValidStateChanged;

        public InterpolationRBFControl()
            : base(InterpolationAlgorithmType.RBF)
        {
            InitializeComponent();
            // Localized text and the hidden button are set when the control first loads, after the
            // designer layout in InitializeComponent has run.
            this.Load += new EventHandler(InterpolationRBFControl_Load);
        }

        private void InterpolationRBFControl_Load(object sender, EventArgs e)
        {
            this.InitializeResources();
            this.m_buttonValidate.Visible = false;
        }

        private void InitializeResources()
        {
            try
            {
                this.m_groupBoxRestParameter.BackColor = Color.Transparent;

                this.m_groupBoxRestParameter.Text = SpatialAnalystResources.String_InterpolationAnalyst_OtherParameters;
                this.m_labelTension.Text = SpatialAnalystResources.String_InterpolationAnalyst_Tension;
                this.m_labelSmooth.Text = SpatialAnalystResources.String_InterpolationAnalyst_Smooth;
                this.m_buttonValidate.Text = SpatialAnalystResources.String_InterpolationAnalyst_Validate;
            }
            catch (Exception ex)
            {
                // A failure is only written to the application output, and any labels not yet
                // reached keep their designer text.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        [Browsable(false)]
        public override InterpolationParameter Parameter
        {
            get
            {
                return base.Parameter;
            }
            set
            {
                // A parameter of any other type becomes null through the as-cast, so the base
                // parameter is cleared while the boxes keep their previous values.
                this.ParameterRBF = value as InterpolationRBFParameter;
            }
        }

        /// <summary>
        /// 基于径向基方程点密度插值法参数对象
        /// </summary>
        public InterpolationRBFParameter ParameterRBF
        {
            get
            {
                return base.Parameter as InterpolationRBFParameter;
            }

            set
            {
                try
                {
                    // Reassigning the same object skips the refresh, so the boxes are not reloaded
                    // from it.
                    if (!object.ReferenceEquals(base.Parameter, value))
                    {
                        base.Parameter = value;

                        InterpolationRBFParameter newParameter = this.ParameterRBF;

                        // With a null value the base parameter is still replaced, but the boxes
                        // are left unchanged.
                        if (newParameter != null)
                        {
                            this.m_textBoxTension.Value = newParameter.Tension;
                            this.m_textBoxSmooth.Value = newParameter.Smooth;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        private void m_textBoxTension_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Edits made while no RBF parameter is set are discarded and raise no event.
                if (this.ParameterRBF != null)
                {
                    // Tension is copied whatever the box's error state is; the designer gives this
                    // box only a minimum of 0.
                    this.ParameterRBF.Tension = this.m_textBoxTension.Value;

                    if (this.ParameterValidStateChanged != null)
                    {
                        this.ParameterValidStateChanged(this, new EventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxSmooth_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Smooth is copied only while the box reports ErrorType.None; otherwise the
                // parameter keeps its last smooth value and no event is raised. The designer
                // limits this box to the range 0 to 1.
                if (this.ParameterRBF != null && this.m_textBoxSmooth.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                {
                    this.ParameterRBF.Smooth = this.m_textBoxSmooth.Value;

                    if (this.ParameterValidStateChanged != null)
                    {
                        this.ParameterValidStateChanged(this, new EventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonValidate_Click(object sender, EventArgs e)
        {
        }
    }
}
