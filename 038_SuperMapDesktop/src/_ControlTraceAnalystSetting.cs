/*
 * A WinForms user control for editing trace-analysis settings on a network instance: node or edge
 * factor type, begin and end element IDs, analysis type and whether loops are valid. On Load it
 * sets label texts, builds the analysis-type list from the instance's InstanceType and stored
 * TraceAnalystParameter, builds the factor-type list and shows the begin and end related IDs. It
 * does all of this with m_isInitialize set, so handlers can tell setup from user changes.
 * Selection handlers copy each choice into private fields exposed by read-only properties, and may
 * relabel list entries or change the instance's active elements. CurrentInstace must be assigned
 * before the control loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq.Expressions;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
    /// <summary>
    /// Callers read the user's choices from the getter-only properties after interaction, not from
    /// the instance's parameter, which this control never writes back to.
    /// </summary>
    internal class _ControlTraceAnalystSetting : SuperMap.Desktop.UI.UIUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UILabel m_labelFactorType;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFactorType;
        private SuperMap.Desktop.UI.UILabel m_labelFactorID;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxFactorID;
        private SuperMap.Desktop.UI.UILabel m_labelFactorEnd;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxFactorEnd;
        private SuperMap.Desktop.UI.UILabel m_labelAnalystType;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxAnalystType;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsLoopsValid;

        /// <summary>
        /// True only while the Load handler runs, because selections made during setup raise the
        /// change handlers too; the analysis-type handler checks it to skip refilling the end ID
        /// box.
        /// </summary>
        private bool m_isInitialize = false;
        /// <summary>
        /// Supplies InstanceType, Parameter and NetElements to every fill step; if it is null,
        /// member access throws inside the try blocks and only a stack trace is logged.
        /// </summary>
        private NetInstance m_currentInstace;
        private bool m_isFactorEndVisiable; // 终点是否可见
        private bool m_isFactorsVisiable; // 要素ID是否可见
        private bool m_isCheckBoxVisiable; // CheckBox 是否可见
        /// <summary>
        /// Each of these fields is written only by an event handler, so it keeps its type's default
        /// value until the matching control raises a change.
        /// </summary>
        private TraceAnalystParameter.FactorType m_factorType;
        private TraceFindPathType m_traceFindPathType;
        private TraceSingleType m_traceSingleType;
        private TraceMultiType m_traceMulti;
        private bool m_isLoopValid;

        /// <summary>
        /// Releases the components container when one exists, then lets the base control dispose
        /// the child controls.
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
        /// Builds and lays out the child controls and wires the change and Load events. The top row
        /// is anchored to the top and the lower rows to the bottom, so resizing stretches the boxes
        /// and keeps the rows at their edges. The two numeric boxes are read-only, so IDs change
        /// only through code, and the English texts here are replaced by resource strings on Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelFactorType = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxFactorType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelFactorID = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxFactorID = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelFactorEnd = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxFactorEnd = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelAnalystType = new SuperMap.Desktop.UI.UILabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.m_comboBoxAnalystType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxIsLoopsValid = new SuperMap.Desktop.UI.UICheckBox();
            this.SuspendLayout();
            // 
            // m_labelFactorType
            // 
            this.m_labelFactorType.AutoSize = true;
            this.m_labelFactorType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFactorType.Location = new System.Drawing.Point(3, 6);
            this.m_labelFactorType.Name = "m_labelFactorType";
            this.m_labelFactorType.Size = new System.Drawing.Size(71, 12);
            this.m_labelFactorType.TabIndex = 0;
            this.m_labelFactorType.Text = "FactorType:";
            // 
            // m_comboBoxFactorType
            // 
            this.m_comboBoxFactorType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxFactorType.AutoDropDownHeight = false;
            this.m_comboBoxFactorType.AutoDropDownWidth = false;
            this.m_comboBoxFactorType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFactorType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxFactorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFactorType.FormattingEnabled = true;
            this.m_comboBoxFactorType.Information = "";
            this.m_comboBoxFactorType.Location = new System.Drawing.Point(81, 3);
            this.m_comboBoxFactorType.Name = "m_comboBoxFactorType";
            this.m_comboBoxFactorType.Size = new System.Drawing.Size(188, 22);
            this.m_comboBoxFactorType.TabIndex = 1;
            this.m_comboBoxFactorType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFactorType_SelectedIndexChanged);
            // 
            // m_labelFactorID
            // 
            this.m_labelFactorID.AutoSize = true;
            this.m_labelFactorID.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFactorID.Location = new System.Drawing.Point(3, 33);
            this.m_labelFactorID.Name = "m_labelFactorID";
            this.m_labelFactorID.Size = new System.Drawing.Size(59, 12);
            this.m_labelFactorID.TabIndex = 2;
            this.m_labelFactorID.Text = "FactorID:";
            // 
            // m_textBoxFactorID
            // 
            this.m_textBoxFactorID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxFactorID.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxFactorID.DecimalDigits = 22;
            this.m_textBoxFactorID.Location = new System.Drawing.Point(81, 30);
            this.m_textBoxFactorID.Name = "m_textBoxFactorID";
            this.m_textBoxFactorID.ReadOnly = true;
            this.m_textBoxFactorID.Size = new System.Drawing.Size(188, 21);
            this.m_textBoxFactorID.TabIndex = 3;
            this.m_textBoxFactorID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxFactorID.Value = 0D;
            // 
            // m_labelFactorEnd
            // 
            this.m_labelFactorEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_labelFactorEnd.AutoSize = true;
            this.m_labelFactorEnd.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFactorEnd.Location = new System.Drawing.Point(3, 60);
            this.m_labelFactorEnd.Name = "m_labelFactorEnd";
            this.m_labelFactorEnd.Size = new System.Drawing.Size(65, 12);
            this.m_labelFactorEnd.TabIndex = 4;
            this.m_labelFactorEnd.Text = "FactorEnd:";
            // 
            // m_textBoxFactorEnd
            // 
            this.m_textBoxFactorEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxFactorEnd.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxFactorEnd.DecimalDigits = 22;
            this.m_textBoxFactorEnd.Location = new System.Drawing.Point(81, 57);
            this.m_textBoxFactorEnd.Name = "m_textBoxFactorEnd";
            this.m_textBoxFactorEnd.ReadOnly = true;
            this.m_textBoxFactorEnd.Size = new System.Drawing.Size(188, 21);
            this.m_textBoxFactorEnd.TabIndex = 5;
            this.m_textBoxFactorEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxFactorEnd.Value = 0D;
            // 
            // m_labelAnalystType
            // 
            this.m_labelAnalystType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_labelAnalystType.AutoSize = true;
            this.m_labelAnalystType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAnalystType.Location = new System.Drawing.Point(3, 89);
            this.m_labelAnalystType.Name = "m_labelAnalystType";
            this.m_labelAnalystType.Size = new System.Drawing.Size(77, 12);
            this.m_labelAnalystType.TabIndex = 6;
            this.m_labelAnalystType.Text = "AnalystType:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // m_comboBoxAnalystType
            // 
            this.m_comboBoxAnalystType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxAnalystType.AutoDropDownHeight = false;
            this.m_comboBoxAnalystType.AutoDropDownWidth = false;
            this.m_comboBoxAnalystType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxAnalystType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxAnalystType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxAnalystType.FormattingEnabled = true;
            this.m_comboBoxAnalystType.Information = "";
            this.m_comboBoxAnalystType.Location = new System.Drawing.Point(81, 86);
            this.m_comboBoxAnalystType.Name = "m_comboBoxAnalystType";
            this.m_comboBoxAnalystType.Size = new System.Drawing.Size(188, 22);
            this.m_comboBoxAnalystType.TabIndex = 7;
            this.m_comboBoxAnalystType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxAnalystType_SelectedIndexChanged);
            // 
            // m_checkBoxIsLoopsValid
            // 
            this.m_checkBoxIsLoopsValid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxIsLoopsValid.AutoSize = true;
            this.m_checkBoxIsLoopsValid.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsLoopsValid.InformationMode = default(SuperMap.Desktop.UI.UICheckBox.InformationType);
            this.m_checkBoxIsLoopsValid.InformationText = "";
            this.m_checkBoxIsLoopsValid.Location = new System.Drawing.Point(5, 114);
            this.m_checkBoxIsLoopsValid.Name = "m_checkBoxIsLoopsValid";
            this.m_checkBoxIsLoopsValid.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxIsLoopsValid.TabIndex = 8;
            this.m_checkBoxIsLoopsValid.Text = "IsLoopsValid";
            this.m_checkBoxIsLoopsValid.UseVisualStyleBackColor = true;
            this.m_checkBoxIsLoopsValid.CheckedChanged += new System.EventHandler(this.m_checkBoxIsLoopsValid_CheckedChanged);
            // 
            // _ControlTraceAnalystSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_checkBoxIsLoopsValid);
            this.Controls.Add(this.m_comboBoxAnalystType);
            this.Controls.Add(this.m_labelAnalystType);
            this.Controls.Add(this.m_textBoxFactorEnd);
            this.Controls.Add(this.m_labelFactorEnd);
            this.Controls.Add(this.m_textBoxFactorID);
            this.Controls.Add(this.m_labelFactorID);
            this.Controls.Add(this.m_comboBoxFactorType);
            this.Controls.Add(this.m_labelFactorType);
            this.Name = "_ControlTraceAnalystSetting";
            this.Size = new System.Drawing.Size(272, 137);
            this.Load += new System.EventHandler(this._ControlTraceAnalystSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Only builds the controls; data loading waits for Load, which leaves room to assign
        /// CurrentInstace first.
        /// </summary>
        public _ControlTraceAnalystSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Plain storage with no refresh: assigning a new instance after Load does not repopulate
        /// any control.
        /// </summary>
        public NetInstance CurrentInstace
        {
            get
            {
                return m_currentInstace;
            }
            set
            {
                m_currentInstace = value;
            }
        }

        /// <summary>
        /// The label and the box are toggled together. The field starts false while the controls
        /// start visible, so the getter reports only what this setter last stored.
        /// </summary>
        public bool IsFactorEndVisiable
        {
            get
            {
                return m_isFactorEndVisiable;
            }
            set
            {
                if (value)
                {
                    this.m_labelFactorEnd.Visible = true;
                    this.m_textBoxFactorEnd.Visible = true;
                }
                else
                {
                    this.m_labelFactorEnd.Visible = false;
                    this.m_textBoxFactorEnd.Visible = false;
                }
                m_isFactorEndVisiable = value;
            }
        }

        /// <summary>
        /// Shows or hides the begin ID label and box as a pair, then records the flag.
        /// </summary>
        public bool IsFactorsVisiable
        {
            get
            {
                return m_isFactorsVisiable;
            }
            set
            {
                if (value)
                {
                    this.m_labelFactorID.Visible = true;
                    this.m_textBoxFactorID.Visible = true;
                }
                else
                {
                    this.m_labelFactorID.Visible = false;
                    this.m_textBoxFactorID.Visible = false;
                }
                m_isFactorsVisiable = value;
            }
        }

        /// <summary>
        /// Only the loop checkbox is affected; no label belongs to it.
        /// </summary>
        public bool IsCheckBoxVisiable
        {
            get
            {
                return m_isCheckBoxVisiable;
            }
            set
            {
                if (value)
                {
                    this.m_checkBoxIsLoopsValid.Visible = true;
                }
                else
                {
                    this.m_checkBoxIsLoopsValid.Visible = false;

                }
                m_isCheckBoxVisiable = value;
            }
        }

        /// <summary>
        /// Filled by the factor-type handler, including once during Load when the stored factor
        /// type is preselected.
        /// </summary>
        public TraceAnalystParameter.FactorType FactorType
        {
            get
            {
                return m_factorType;
            }
        }

        /// <summary>
        /// Only the one of these three analysis-type properties that matches the instance's
        /// InstanceType is ever updated; the other two keep their defaults.
        /// </summary>
        public TraceFindPathType TraceFindPathType
        {
            get
            {
                return m_traceFindPathType;
            }
        }

        public TraceSingleType TraceSingleType
        {
            get
            {
                return m_traceSingleType;
            }
        }

        public TraceMultiType TraceMulti
        {
            get
            {
                return m_traceMulti;
            }
        }
        /// <summary>
        /// Mirrors the checkbox via CheckedChanged. FillControls sets Checked from the parameter,
        /// and that raises the event only if the value differs from the unchecked default. If the
        /// parameter is false no event fires, but the field is already false, so the two still
        /// agree.
        /// </summary>
        public bool IsLoopValid
        {
            get
            {
                return m_isLoopValid;
            }
        }

        // 初始化分析类型ComboBox
        private void InitializeAnalystType()
        {
            // The list is rebuilt from scratch, and the item order matters: the factor-type
            // handler replaces entries by index 0 or 4.
            try
            {
                this.m_comboBoxAnalystType.Items.Clear();
                switch (m_currentInstace.InstanceType)
                {
                    case InstanceType.TraceFindPath:
                        // Both branches add the same TraceFindPath value and differ only in the
                        // display name. If the factor type is neither Node nor Edge, the list has
                        // just the up and down entries.
                        if (m_currentInstace.Parameter.TraceAnalystParameter.TraceFactorType == TraceAnalystParameter.FactorType.Node)
                        {
                            this.m_comboBoxAnalystType.Items.Add(new ComboBoxItem() { Data = TraceFindPathType.TraceFindPath, Name = NetworkAnalystResources.String_TraceFindPathType_TraceFindPath });
                        }
                        else if (m_currentInstace.Parameter.TraceAnalystParameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                        {
                            this.m_comboBoxAnalystType.Items.Add(new ComboBoxItem() { Data = TraceFindPathType.TraceFindPath, Name = NetworkAnalystResources.String_TraceFindPathByEdge });
                        }
                        this.m_comboBoxAnalystType.Items.Add(new ComboBoxItem() { Data = TraceFindPathType.TraceFindPathUp, Name = NetworkAnalystResources.String_TraceFindPathType_FindPathUp });
                        this.m_comboBoxAnalystType.Items.Add(new ComboBoxItem() { Data = TraceFindPathType.TraceFindPathDown, Name = NetworkAnalystResources.String_TraceFindPathType_FindPathDown });
                        // Setting SelectedItem raises the analysis-type handler while
                        // m_isInitialize is true, which copies the stored type into the matching
                        // field; if nothing matches, no item is selected and the field keeps its
                        // default.
                        foreach (var item in this.m_comboBoxAnalystType.Items)
                        {
                            if ((TraceFindPathType)(item as ComboBoxItem).Data == m_currentInstace.Parameter.TraceAnalystParameter.TraceFindPathType)
                            {
                                this.m_comboBoxAnalystType.SelectedItem = item;
                                break;
                            }
                        }
                        break;
                    // TraceSingle has four fixed entries whose labels do not depend on the factor
                    // type.
                    case InstanceType.TraceSingle:
                        this.m_comboBoxAnalystType.Items.Add(new ComboBoxItem() { Data = TraceSingleType.TraceSingleUp, Name = NetworkAnalystResources.String_TraceSingleType_TraceSingleUp });
                        this.m_comboBoxAnalystType.Items.Add(new ComboBoxItem() { Data = TraceSingleType.TraceSingleDown, Name = NetworkAnalystResources.String_TraceSingleType_TraceSingleDown });
                        this.m_comboBoxAnalystType.Items.Add(new ComboBoxItem() { Data = TraceSingleType.TraceSingleFindSource, Name = NetworkAnalystResources.String_TraceSingleType_TraceSingleFindSource });
                        this.m_comboBoxAnalystType.Items.Add(new ComboBoxItem() { Data = TraceSingleType.TraceSingleFindSink, Name = NetworkAnalystResources.String_TraceSingleType_TraceSingleFindSink });
                        foreach (var item in this.m_comboBoxAnalystType.Items)
                        {
                            if ((TraceSingleType)(item as ComboBoxItem).Data == m_currentInstace.Parameter.TraceAnalystParameter.TraceSingleType)
                            {
                                this.m_comboBoxAnalystType.SelectedItem = item;
                                break;
                            }
                        }
                        break;
                    case InstanceType.TraceMulti:
                        this.m_comboBoxAnalystType.Items.Add(new ComboBoxItem() { Data = TraceMultiType.CommonUpStream, Name = NetworkAnalystResources.String_TraceMultiType_CommonUpStream });
                        this.m_comboBoxAnalystType.Items.Add(new ComboBoxItem() { Data = TraceMultiType.CommonDownStream, Name = NetworkAnalystResources.String_TraceMultiType_CommonDownStrean });
                        this.m_comboBoxAnalystType.Items.Add(new ComboBoxItem() { Data = TraceMultiType.ConnectedEdges, Name = NetworkAnalystResources.String_TraceMultiType_ConnectedEdges });
                        this.m_comboBoxAnalystType.Items.Add(new ComboBoxItem() { Data = TraceMultiType.UnconnectedEdges, Name = NetworkAnalystResources.String_TraceMultiType_UnconnectedEdges });
                        // The loop entry is always added fifth, at index 4, as long as the factor
                        // type is Node or Edge; the factor handler swaps it in place when the
                        // factor type changes.
                        if (m_currentInstace.Parameter.TraceAnalystParameter.TraceFactorType == TraceAnalystParameter.FactorType.Node)
                        {
                            this.m_comboBoxAnalystType.Items.Add(new ComboBoxItem() { Data = TraceMultiType.MultiConnnectedLoops, Name = NetworkAnalystResources.String_TraceMultiType_MultiConnectedLoops });
                        }
                        else if (m_currentInstace.Parameter.TraceAnalystParameter.TraceFactorType == TraceAnalystParameter.FactorType.Edge)
                        {
                            this.m_comboBoxAnalystType.Items.Add(new ComboBoxItem() { Data = TraceMultiType.MultiConnnectedLoops, Name = NetworkAnalystResources.String_TraceMulti_MultiConnectedLoopsByEdge });
                        }
                        foreach (var item in this.m_comboBoxAnalystType.Items)
                        {
                            if ((TraceMultiType)(item as ComboBoxItem).Data == m_currentInstace.Parameter.TraceAnalystParameter.TraceMultiType)
                            {
                                this.m_comboBoxAnalystType.SelectedItem = item;
                                break;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, and the list may be left partly filled.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        
        }
        // 初始化节点弧段ComboBox
        private void InitializeFactorTyle()
        {
            try
            {
                // Node comes before Edge. Selecting the stored type raises the factor handler,
                // which relabels the analysis-type entries, so the analysis-type list must already
                // exist.
                this.m_comboBoxFactorType.Items.Add(new ComboBoxItem() { Data = TraceAnalystParameter.FactorType.Node, Name = NetworkAnalystResources.String_Node });
                this.m_comboBoxFactorType.Items.Add(new ComboBoxItem() { Data = TraceAnalystParameter.FactorType.Edge, Name = NetworkAnalystResources.String_Edge });
                foreach (var item in this.m_comboBoxFactorType.Items)
                {
                    if ((TraceAnalystParameter.FactorType)(item as ComboBoxItem).Data == m_currentInstace.Parameter.TraceAnalystParameter.TraceFactorType)
                    {
                        this.m_comboBoxFactorType.SelectedItem = item;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Order matters: labels first, then the analysis-type list, then the factor list, whose
        /// selection handler indexes into that analysis-type list, then the ID boxes. Running
        /// FillControls last lets it set the end ID even though the analysis handler skips that
        /// while m_isInitialize is true.
        /// </summary>
        private void _ControlTraceAnalystSetting_Load(object sender, EventArgs e)
        {
            m_isInitialize = true;
            InitializeResource();
            InitializeAnalystType();
            InitializeFactorTyle();
            FillControls();
            m_isInitialize = false;
        }

        /// <summary>
        /// Scans every element. Begin elements feed the begin ID box and end elements feed the end
        /// ID box, each using its first child's RelatedID, so children with IDs 12 and 30 show 12.
        /// An element with no children shows -1. If several begin elements exist, the last one
        /// wins. With none, the box keeps its designer value of 0.
        /// </summary>
        private void FillControls()
        {
            try
            {
                foreach (NetElement element in m_currentInstace.NetElements)
                {
                    if (element.ElementType == ElementType.BeginStop || element.ElementType == ElementType.BeginEdge)
                    {
                        if (element.NetElements.Count > 0)
                        {
                            this.m_textBoxFactorID.Value = element.NetElements[0].RelatedID;
                        }
                        else
                        {
                            this.m_textBoxFactorID.Value = -1;
                        }
                    }
                    else if (element.ElementType == ElementType.EndStop || element.ElementType == ElementType.EndEdge)
                    {
                        if (element.NetElements.Count > 0)
                        {
                            this.m_textBoxFactorEnd.Value = element.NetElements[0].RelatedID;
                        }
                        else
                        {
                            this.m_textBoxFactorEnd.Value = -1;
                        }
                    }
                }
                // Setting Checked here raises CheckedChanged only when the stored value is true,
                // since the box starts unchecked.
                this.m_checkBoxIsLoopsValid.Checked = m_currentInstace.Parameter.TraceAnalystParameter.IsLoopsValid;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            

        }

        /// <summary>
        /// TraceFindPath gets begin and end labels and TraceSingle a single factor label.
        /// TraceMulti and other types keep the designer text on both ID labels.
        /// </summary>
        private void InitializeResource()
        {
            try
            {
                this.m_labelFactorType.Text = NetworkAnalystResources.String_Label_FactorType;
                this.m_checkBoxIsLoopsValid.Text = NetworkAnalystResources.String_IsLoopsValid;

                switch (m_currentInstace.InstanceType)
                {
                    case InstanceType.TraceFindPath:
                        this.m_labelFactorID.Text = NetworkAnalystResources.String_Label_BeginID;
                        this.m_labelFactorEnd.Text = NetworkAnalystResources.String_Label_EndID;
                        break;
                    case InstanceType.TraceSingle:
                        this.m_labelFactorID.Text = NetworkAnalystResources.String_Label_FactorID;
                        break;
                    default:
                        break;
                }
                this.m_labelAnalystType.Text = NetworkAnalystResources.String_Label_AnalystType;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// A null selection makes the cast throw, which is caught and logged. The replacement item
        /// keeps the same Data value and changes only the label. For example, TraceMulti with Edge
        /// selected puts the by-edge loops label at index 4.
        /// </summary>
        private void m_comboBoxFactorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            try
            {
                m_factorType = (TraceAnalystParameter.FactorType)(this.m_comboBoxFactorType.SelectedItem as ComboBoxItem).Data;
                if (m_currentInstace.InstanceType == InstanceType.TraceFindPath)
                {
                    switch (m_factorType)
                    {
                        case SuperMap.Desktop.TraceAnalystParameter.FactorType.Node:
                            this.m_comboBoxAnalystType.Items[0] = new ComboBoxItem() { Data = TraceFindPathType.TraceFindPath, Name = NetworkAnalystResources.String_TraceFindPathType_TraceFindPath };     
                            break;
                        case SuperMap.Desktop.TraceAnalystParameter.FactorType.Edge:
                            this.m_comboBoxAnalystType.Items[0] = new ComboBoxItem() { Data = TraceFindPathType.TraceFindPath, Name = NetworkAnalystResources.String_TraceFindPathByEdge };
                            break;
                        default:
                            break;
                    }
                }
                else if (m_currentInstace.InstanceType == InstanceType.TraceMulti)
                {
                    switch (m_factorType)
                    {
                        case SuperMap.Desktop.TraceAnalystParameter.FactorType.Node:
                            this.m_comboBoxAnalystType.Items[4] = new ComboBoxItem() { Data = TraceMultiType.MultiConnnectedLoops, Name = NetworkAnalystResources.String_TraceMultiType_MultiConnectedLoops };       
                            break;
                        case SuperMap.Desktop.TraceAnalystParameter.FactorType.Edge:
                            this.m_comboBoxAnalystType.Items[4] = new ComboBoxItem() { Data = TraceMultiType.MultiConnnectedLoops, Name = NetworkAnalystResources.String_TraceMulti_MultiConnectedLoopsByEdge };  
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// The &amp;&amp; short-circuits, so the TraceMulti cast runs only for TraceMulti
        /// instances. There, the loop checkbox stays enabled only for the common upstream and
        /// downstream entries; every other instance type always leaves it enabled.
        /// </summary>
        private void m_comboBoxAnalystType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_currentInstace.InstanceType == InstanceType.TraceMulti &&
                    ((TraceMultiType)(this.m_comboBoxAnalystType.SelectedItem as ComboBoxItem).Data != SuperMap.Desktop.TraceMultiType.CommonUpStream &&
                    (TraceMultiType)(this.m_comboBoxAnalystType.SelectedItem as ComboBoxItem).Data != SuperMap.Desktop.TraceMultiType.CommonDownStream))
                {
                    this.m_checkBoxIsLoopsValid.Enabled = false;
                }
                else
                {
                    this.m_checkBoxIsLoopsValid.Enabled = true;
                }
                switch (m_currentInstace.InstanceType)
                {
                    case InstanceType.TraceFindPath:
                        m_traceFindPathType = (TraceFindPathType)(this.m_comboBoxAnalystType.SelectedItem as ComboBoxItem).Data;
                        // Up and down searches use only a start element. The end box is blanked,
                        // and ActiveElements is cleared and refilled for each begin element found,
                        // so it ends up holding the last one.
                        if (m_traceFindPathType != TraceFindPathType.TraceFindPath)
                        {
                            this.m_textBoxFactorEnd.Text = string.Empty;
                            foreach (NetElement element in m_currentInstace.NetElements)
                            {
                                if (element.ElementType == ElementType.BeginStop || element.ElementType == ElementType.BeginEdge)
                                {
                                    m_currentInstace.ActiveElements.Clear();
                                    m_currentInstace.ActiveElements.Add(element);
                                }
                            }
                        }
                        else
                        {
                            // During Load, FillControls fills the end box afterwards, so this is
                            // skipped. When the user switches back to the plain path search, the
                            // end ID blanked above is restored from the end element's first child,
                            // or shown as -1 when it has none.
                            if (!m_isInitialize)
                            {
                                foreach (NetElement element in m_currentInstace.NetElements)
                                {
                                    if (element.ElementType == ElementType.EndStop || element.ElementType == ElementType.EndEdge)
                                    {
                                        if (element.NetElements.Count > 0)
                                        {
                                            this.m_textBoxFactorEnd.Value = element.NetElements[0].RelatedID;
                                        }
                                        else
                                        {
                                            this.m_textBoxFactorEnd.Value = -1;
                                        }
                                    }
                                }
                            }
                            
                        }
                        break;
                    case InstanceType.TraceSingle:
                        m_traceSingleType = (TraceSingleType)(this.m_comboBoxAnalystType.SelectedItem as ComboBoxItem).Data;
                        break;
                    case InstanceType.TraceMulti:
                        m_traceMulti = (TraceMultiType)(this.m_comboBoxAnalystType.SelectedItem as ComboBoxItem).Data;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Has no try block; it copies the checkbox state into the field read by IsLoopValid.
        /// </summary>
        private void m_checkBoxIsLoopsValid_CheckedChanged(object sender, EventArgs e)
        {
            m_isLoopValid = this.m_checkBoxIsLoopsValid.Checked;
        }


    }
}
