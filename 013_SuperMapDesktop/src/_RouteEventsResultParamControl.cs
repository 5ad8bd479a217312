/*
 * Lets the user edit the four output field names of a RouteEventsParameter: route ID, single
 * measure, measure start and measure end. The event type decides which measure boxes are enabled
 * and visible: line events use start and end, point events use the single measure. Every text
 * change revalidates the enabled boxes and writes the edited name into Parameter only when no
 * enabled box reports an error, then raises ParameterChanged. Assigning Parameter, and loading the
 * control, copy the parameter's names back into the boxes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using EventType = SuperMap.Analyst.SpatialAnalyst.EventType;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 设置路由事件图层控制结果参数的页面。
    /// </summary>
    internal class _RouteEventsResultParamControl : UIUserControl
    {
        private IContainer components;
        private UILabel m_labelRouteIDField;
        private UILabel m_labelMeasureStartField;
        private UILabel m_labelMeasureEndField;
        private UILabel m_labelMeasureField;
        private TextBoxFieldName m_textBoxRouteIDField;
        private TextBoxFieldName m_textBoxMeasureStartField;
        private TextBoxFieldName m_textBoxMeasureEndField;
        private TextBoxFieldName m_textBoxMeasureField;

        /// <summary>
        /// Drives which measure boxes are enabled and shown; starts as PointEvent.
        /// </summary>
        private EventType m_type;
        /// <summary>
        /// Recomputed by VerifyParameters on every text change.
        /// </summary>
        private bool m_isError;
        /// <summary>
        /// Created lazily by the Parameter getter and replaced whole by its setter.
        /// </summary>
        private RouteEventsParameter m_parameter;

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code"

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_labelRouteIDField = new UILabel();
            this.m_labelMeasureStartField = new UILabel();
            this.m_labelMeasureEndField = new UILabel();
            this.m_labelMeasureField = new UILabel();
            this.m_textBoxRouteIDField = new TextBoxFieldName();
            this.m_textBoxMeasureStartField = new TextBoxFieldName();
            this.m_textBoxMeasureEndField = new TextBoxFieldName();
            this.m_textBoxMeasureField = new TextBoxFieldName();
            this.SuspendLayout();
            // 
            // m_labelRouteIDField
            // 
            this.m_labelRouteIDField.AutoSize = true;
            this.m_labelRouteIDField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRouteIDField.Location = new System.Drawing.Point(3, 13);
            this.m_labelRouteIDField.Name = "m_labelRouteIDField";
            this.m_labelRouteIDField.Size = new System.Drawing.Size(83, 12);
            this.m_labelRouteIDField.TabIndex = 4;
            this.m_labelRouteIDField.Text = "RouteIDField:";
            // 
            // m_labelMeasureStartField
            // 
            this.m_labelMeasureStartField.AutoSize = true;
            this.m_labelMeasureStartField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMeasureStartField.Location = new System.Drawing.Point(3, 41);
            this.m_labelMeasureStartField.Name = "m_labelMeasureStartField";
            this.m_labelMeasureStartField.Size = new System.Drawing.Size(113, 12);
            this.m_labelMeasureStartField.TabIndex = 6;
            this.m_labelMeasureStartField.Text = "MeasureStartField:";
            // 
            // m_labelMeasureEndField
            // 
            this.m_labelMeasureEndField.AutoSize = true;
            this.m_labelMeasureEndField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMeasureEndField.Location = new System.Drawing.Point(3, 69);
            this.m_labelMeasureEndField.Name = "m_labelMeasureEndField";
            this.m_labelMeasureEndField.Size = new System.Drawing.Size(101, 12);
            this.m_labelMeasureEndField.TabIndex = 8;
            this.m_labelMeasureEndField.Text = "MeasureEndField:";
            // 
            // m_labelMeasureField
            // 
            this.m_labelMeasureField.AutoSize = true;
            this.m_labelMeasureField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMeasureField.Location = new System.Drawing.Point(3, 41);
            this.m_labelMeasureField.Name = "m_labelMeasureField";
            this.m_labelMeasureField.Size = new System.Drawing.Size(83, 12);
            this.m_labelMeasureField.TabIndex = 9;
            this.m_labelMeasureField.Text = "MeasureField:";
            // 
            // m_textBoxRouteIDField
            // 
            this.m_textBoxRouteIDField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_textBoxRouteIDField.Location = new System.Drawing.Point(122, 10);
            this.m_textBoxRouteIDField.Name = "m_textBoxRouteIDField";
            this.m_textBoxRouteIDField.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxRouteIDField.TabIndex = 1;
            this.m_textBoxRouteIDField.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // m_textBoxMeasureStartField
            // 
            this.m_textBoxMeasureStartField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_textBoxMeasureStartField.Location = new System.Drawing.Point(122, 38);
            this.m_textBoxMeasureStartField.Name = "m_textBoxMeasureStartField";
            this.m_textBoxMeasureStartField.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxMeasureStartField.TabIndex = 2;
            this.m_textBoxMeasureStartField.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // m_textBoxMeasureEndField
            // 
            this.m_textBoxMeasureEndField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_textBoxMeasureEndField.Location = new System.Drawing.Point(122, 66);
            this.m_textBoxMeasureEndField.Name = "m_textBoxMeasureEndField";
            this.m_textBoxMeasureEndField.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxMeasureEndField.TabIndex = 3;
            this.m_textBoxMeasureEndField.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // m_textBoxMeasureField
            // 
            this.m_textBoxMeasureField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_textBoxMeasureField.Location = new System.Drawing.Point(122, 37);
            this.m_textBoxMeasureField.Name = "m_textBoxMeasureField";
            this.m_textBoxMeasureField.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxMeasureField.TabIndex = 2;
            this.m_textBoxMeasureField.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // RouteEventsResultParamControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_textBoxMeasureField);
            this.Controls.Add(this.m_textBoxMeasureEndField);
            this.Controls.Add(this.m_textBoxMeasureStartField);
            this.Controls.Add(this.m_textBoxRouteIDField);
            this.Controls.Add(this.m_labelMeasureField);
            this.Controls.Add(this.m_labelMeasureEndField);
            this.Controls.Add(this.m_labelMeasureStartField);
            this.Controls.Add(this.m_labelRouteIDField);
            this.Name = "_RouteEventsResultParamControl";
            this.Size = new System.Drawing.Size(254, 93);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region "公开的事件"

        /// <summary>
        /// 结果参数发生变化时触发的事件。
        /// </summary>
        public event System.EventHandler ParameterChanged;

        #endregion

        #region "构造函数"

        /// <summary>
        /// RouteEventsResultParamControl 类的构造函数。
        /// </summary>
        public _RouteEventsResultParamControl()
        {
            // The TextChanged handlers are attached inside InitializeComponent, so each default
            // text assigned below goes through TextBox_TextChanged and may already write into a
            // lazily created Parameter.
            this.InitializeComponent();
            // SetTextBoxEnabled is not called here, so enabled states stay as the designer left
            // them until ResultEventType is assigned.
            this.m_type = EventType.PointEvent;
            this.m_textBoxRouteIDField.Text = "RouteID";
            this.m_textBoxMeasureStartField.Text = "FromM";
            this.m_textBoxMeasureEndField.Text = "ToM";
            this.m_textBoxMeasureField.Text = "PointM";
        }

        #endregion

        #region "公开的属性"

        /// <summary>
        /// 可以获取路由事件图层控制结果参数。
        /// </summary>
        /// <value></value>
        /// <returns>路由事件图层控制结果参数。</returns>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public RouteEventsParameter Parameter
        {
            get
            {
                // Reads never return null: a null passed to the setter is replaced by a fresh
                // parameter on the next read.
                if (this.m_parameter == null)
                {
                    this.m_parameter = new RouteEventsParameter();
                }
                return this.m_parameter;
            }
            set
            {
                this.m_parameter = value;
                // Each text assignment in InitialParameters raises TextChanged, which writes the
                // same name back into the new parameter and fires ParameterChanged.
                this.InitialParameters();
                // Only visibility is refreshed here; enabled states still follow the last
                // ResultEventType assignment.
                this.SetMeasureControlVisible();
            }
        }

        /// <summary>
        /// 可以获取或设置事件类型。
        /// </summary>
        /// <value>
        /// <para>如果是点事件，则该类型为 EventType.PointEvent。</para>
        /// <para>如果是线事件，则该类型为 EventType.LineEvent。</para>
        /// </value>
        /// <returns>事件类型。</returns>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public EventType ResultEventType
        {
            get
            {
                return this.m_type;
            }
            set
            {
                this.m_type = value;
                // Changing the type neither revalidates nor raises ParameterChanged, so IsError
                // keeps its old value until the next text change.
                this.SetTextBoxEnabled();
                this.SetMeasureControlVisible();
            }
        }

        /// <summary>
        /// 可以获取输入是否有误。
        /// </summary>
        /// <value></value>
        /// <returns>如果任何一个 TextBox 存在输入错误，则该值为 true，否则该值为 false。</returns>
        public bool IsError
        {
            get
            {
                return this.m_isError;
            }
        }

        #endregion

        #region "重载的事件代码"

        /// <summary>
        /// 加载该控件时，进行初始化操作。
        /// </summary>
        /// <param name="e">事件参数。</param>
        protected override void OnLoad(System.EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                // The resource strings replace the label texts set in InitializeComponent.
                this.InitializeResources();
                // Copies the parameter's names over the constructor defaults shown in the boxes.
                this.InitialParameters();
                this.SetMeasureControlVisible();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region "TextBox的响应事件代码"

        /// <summary>
        /// 根据输入文字的合法性，更新参数并通知变化。
        /// </summary>
        /// <param name="sender">引发该事件的对象。</param>
        /// <param name="e">事件参数。</param>
        private void TextBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The box is identified by its designer Name string, so renaming a control's Name
                // stops its text from reaching Parameter.
                UITextBox textBox = sender as UITextBox;
                this.VerifyParameters();
                // On error the parameter keeps its previous names, but the event below is still
                // raised so listeners can read IsError.
                if (!this.m_isError)
                {
                    if (textBox.Name.Equals("m_textBoxRouteIDField"))
                    {
                        this.Parameter.RouteIDField = textBox.Text;
                    }
                    else if (textBox.Name.Equals("m_textBoxMeasureField"))
                    {
                        this.Parameter.MeasureField = textBox.Text;
                    }
                    else if (textBox.Name.Equals("m_textBoxMeasureStartField"))
                    {
                        this.Parameter.MeasureStartField = textBox.Text;
                    }
                    else if (textBox.Name.Equals("m_textBoxMeasureEndField"))
                    {
                        this.Parameter.MeasureEndField = textBox.Text;
                    }
                }
                this.SendParameterChanged();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region "私有方法"

        /// <summary>
        /// 加载资源文件并赋值
        /// </summary>
        private void InitializeResources()
        {
            this.m_labelMeasureEndField.Text = LinearReferencingResources.String_Label_EndField;
            this.m_labelMeasureField.Text = LinearReferencingResources.String_Label_MeasureField;
            this.m_labelMeasureStartField.Text = LinearReferencingResources.String_Label_StartField;
            this.m_labelRouteIDField.Text = LinearReferencingResources.String_Label_RouteIDField;
        }

        /// <summary>
        /// 初始化控件。
        /// </summary>
        private void InitialParameters()
        {
            try
            {
                this.m_textBoxRouteIDField.Text = this.Parameter.RouteIDField;
                this.m_textBoxMeasureEndField.Text = this.Parameter.MeasureEndField;
                this.m_textBoxMeasureStartField.Text = this.Parameter.MeasureStartField;
                this.m_textBoxMeasureField.Text = this.Parameter.MeasureField;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置文本框是否可用。
        /// </summary>
        private void SetTextBoxEnabled()
        {
            try
            {
                // Event types other than LineEvent and PointEvent leave the enabled states
                // unchanged.
                if (this.ResultEventType == EventType.LineEvent)
                {
                    this.m_textBoxMeasureField.Enabled = false;
                    this.m_textBoxMeasureEndField.Enabled = true;
                    this.m_textBoxMeasureStartField.Enabled = true;
                }
                else if (this.ResultEventType == EventType.PointEvent)
                {
                    this.m_textBoxMeasureField.Enabled = true;
                    this.m_textBoxMeasureEndField.Enabled = false;
                    this.m_textBoxMeasureStartField.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        ///  设置相关控件的可见性。
        /// </summary>
        private void SetMeasureControlVisible()
        {
            // The measure box sits at almost the same position as the start box (y 37 versus 38),
            // so these branches swap one for the other in one slot; the end box and its label are
            // never hidden.
            if (this.ResultEventType == EventType.LineEvent)
            {
                this.m_labelMeasureField.Visible = false;
                this.m_textBoxMeasureField.Visible = false;
                this.m_labelMeasureStartField.Visible = true;
                this.m_textBoxMeasureStartField.Visible = true;
            }
            else if (this.ResultEventType == EventType.PointEvent)
            {
                this.m_labelMeasureField.Visible = true;
                this.m_textBoxMeasureField.Visible = true;
                this.m_labelMeasureStartField.Visible = false;
                this.m_textBoxMeasureStartField.Visible = false;
            }
        }

        /// <summary>
        /// 验证路由事件图层中的每个字段是否有效。
        /// </summary>
        private void VerifyParameters()
        {
            try
            {
                this.m_isError = false;
                // Only enabled boxes count. For a point event, bad text in the disabled start or
                // end box gives no error, while bad text in the measure box sets the flag.
                if ((this.m_textBoxMeasureEndField.Enabled && this.m_textBoxMeasureEndField.IsError) ||
                    (this.m_textBoxMeasureField.Enabled && this.m_textBoxMeasureField.IsError) ||
                    (this.m_textBoxMeasureStartField.Enabled && this.m_textBoxMeasureStartField.IsError) ||
                    (this.m_textBoxRouteIDField.Enabled && this.m_textBoxRouteIDField.IsError))
                {
                    this.m_isError = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region "触发事件的代码"

        /// <summary>
        /// 触发相关事件。
        /// </summary>
        private void SendParameterChanged()
        {
            try
            {
                if (this.ParameterChanged != null)
                {
                    // The sender passed is null rather than this control, so handlers must not
                    // rely on it.
                    this.ParameterChanged(null, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
    }
}
