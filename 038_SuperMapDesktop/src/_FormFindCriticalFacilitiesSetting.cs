/*
 * Dialog that edits a find-critical-facilities analysis: element type (node or edge), a read-only
 * element ID, and the uncertain-direction flag. The constructor keeps the instance it is given; on
 * Load, localized texts are applied and the controls are filled from that instance. OK always
 * writes the flag back. If the element type changed, OK also removes the existing elements'
 * geometry and rebuilds the element tree with a new begin element and a result root. It then
 * recreates the datasets for the new type and refreshes the network form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    public class _FormFindCriticalFacilitiesSetting : UIForm
    {
        private IContainer components = null;
        private UIGroupBox m_groupBoxSetting;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UIComboBox m_comboBoxElementType;
        private UILabel m_labelElementType;
        private UILabel m_labelElementID;
        private TextBoxNumeric m_textBoxElementID;
        private UICheckBox m_checkBoxIsUncertainDirectionValid;
        /// <summary>
        /// Null when the constructor's argument is not an Instance3DFindCriticalFacilities;
        /// Initialize and the OK handler then leave every instance state untouched.
        /// </summary>
        private Instance3DFindCriticalFacilities m_instance;
        private List<FieldType> m_valveFieldTypes;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The English texts set here are overwritten by InitializeResource on Load. The element ID
        /// box is disabled, so it only displays a value.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxSetting = new UIGroupBox();
            this.m_labelElementType = new UILabel();
            this.m_labelElementID = new UILabel();
            this.m_textBoxElementID = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_comboBoxElementType = new UIComboBox();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_checkBoxIsUncertainDirectionValid = new UICheckBox();
            this.m_groupBoxSetting.SuspendLayout();
            this.SuspendLayout();
            this.m_groupBoxSetting.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.m_groupBoxSetting.BackColor = Color.Transparent;
            this.m_groupBoxSetting.Controls.Add(this.m_checkBoxIsUncertainDirectionValid);
            this.m_groupBoxSetting.Controls.Add(this.m_labelElementType);
            this.m_groupBoxSetting.Controls.Add(this.m_labelElementID);
            this.m_groupBoxSetting.Controls.Add(this.m_textBoxElementID);
            this.m_groupBoxSetting.Controls.Add(this.m_comboBoxElementType);
            this.m_groupBoxSetting.Location = new Point(12, 12);
            this.m_groupBoxSetting.Name = "m_groupBoxSetting";
            this.m_groupBoxSetting.Size = new Size(299, 109);
            this.m_groupBoxSetting.TabIndex = 0;
            this.m_groupBoxSetting.TabStop = false;
            this.m_groupBoxSetting.Text = "Setting";
            this.m_labelElementType.AutoSize = true;
            this.m_labelElementType.BackColor = Color.Transparent;
            this.m_labelElementType.Location = new Point(9, 25);
            this.m_labelElementType.Name = "m_labelElementType";
            this.m_labelElementType.Size = new Size(77, 12);
            this.m_labelElementType.TabIndex = 1;
            this.m_labelElementType.Text = "ElementType:";
            this.m_labelElementID.AutoSize = true;
            this.m_labelElementID.BackColor = Color.Transparent;
            this.m_labelElementID.Location = new Point(9, 52);
            this.m_labelElementID.Name = "m_labelElementID";
            this.m_labelElementID.Size = new Size(65, 12);
            this.m_labelElementID.TabIndex = 3;
            this.m_labelElementID.Text = "ElementID:";
            this.m_textBoxElementID.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.m_textBoxElementID.BackColor = SystemColors.Control;
            this.m_textBoxElementID.DecimalDigits = 22;
            this.m_textBoxElementID.Enabled = false;
            this.m_textBoxElementID.Location = new Point(115, 48);
            this.m_textBoxElementID.Name = "m_textBoxElementID";
            this.m_textBoxElementID.Size = new Size(178, 21);
            this.m_textBoxElementID.TabIndex = 4;
            this.m_textBoxElementID.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxElementID.Value = 0D;
            this.m_comboBoxElementType.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.m_comboBoxElementType.BackColor = SystemColors.Window;
            this.m_comboBoxElementType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxElementType.FormattingEnabled = true;
            this.m_comboBoxElementType.Location = new Point(115, 20);
            this.m_comboBoxElementType.Name = "m_comboBoxElementType";
            this.m_comboBoxElementType.Size = new Size(178, 20);
            this.m_comboBoxElementType.TabIndex = 2;
            this.m_buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_buttonOK.Location = new Point(155, 127);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "OK ";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
            this.m_buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = DialogResult.Cancel;
            this.m_buttonCancel.Location = new Point(236, 127);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new EventHandler(this.m_buttonCancel_Click);
            this.m_checkBoxIsUncertainDirectionValid.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.m_checkBoxIsUncertainDirectionValid.AutoSize = true;
            this.m_checkBoxIsUncertainDirectionValid.BackColor = Color.Transparent;
            this.m_checkBoxIsUncertainDirectionValid.Location = new Point(9, 79);
            this.m_checkBoxIsUncertainDirectionValid.Name = "m_checkBoxIsUncertainDirectionValid";
            this.m_checkBoxIsUncertainDirectionValid.Size = new Size(174, 16);
            this.m_checkBoxIsUncertainDirectionValid.TabIndex = 5;
            this.m_checkBoxIsUncertainDirectionValid.Text = "IsUncertainDirectionValid";
            this.m_checkBoxIsUncertainDirectionValid.UseVisualStyleBackColor = true;
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new Size(323, 160);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxSetting);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormFindCriticalFacilitiesSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "_FormFindCriticalFacilitiesSetting";
            this.Load += new EventHandler(this._FormTraceSingle_Load);
            this.m_groupBoxSetting.ResumeLayout(false);
            this.m_groupBoxSetting.PerformLayout();
            this.ResumeLayout(false);
        }

        internal _FormFindCriticalFacilitiesSetting(NetInstance3D instance)
        {
            InitializeComponent();
            this.m_valveFieldTypes = NetworkAnalystHelper.ValveFieldTypes;
            this.m_instance = instance as Instance3DFindCriticalFacilities;
            // The designer's Load handler was attached first, so _FormTraceSingle_Load runs before
            // this one.
            this.Load += new EventHandler(this._FormFindCriticalFacilitiesSetting_Load);
        }

        private void _FormFindCriticalFacilitiesSetting_Load(object sender, EventArgs e)
        {
            InitializeResource();
            Initialize(this.m_instance);
        }

        private void Initialize(Instance3DFindCriticalFacilities instance)
        {
            // Each item stores its FactorType in Data, which both the selection loop below and the
            // OK handler cast back. Node is at index 0 and Edge at index 1.
            this.m_comboBoxElementType.Items.Add(new ComboBoxItem
            {
                Data = TraceAnalystParameter.FactorType.Node,
                Name = NetworkAnalystResources.String_Node
            });
            this.m_comboBoxElementType.Items.Add(new ComboBoxItem
            {
                Data = TraceAnalystParameter.FactorType.Edge,
                Name = NetworkAnalystResources.String_Edge
            });
            if (instance != null)
            {
                // If no item matches the instance's current factor type, SelectedIndex stays -1
                // and nothing is selected.
                for (int i = 0; i < this.m_comboBoxElementType.Items.Count; i++)
                {
                    if ((TraceAnalystParameter.FactorType)((this.m_comboBoxElementType.Items[i] as ComboBoxItem)).Data == instance.Parameter.TraceAnalystParameter.TraceFactorType)
                    {
                        this.m_comboBoxElementType.SelectedIndex = i;
                        break;
                    }
                }
                // Shows the RelatedID of the first child of the first BeginStop or BeginEdge
                // element that has children. If no such element exists, the box keeps its designer
                // value 0.
                foreach (NetElement3D element in instance.NetElements)
                {
                    if (element.ElementType == Element3DType.BeginStop || element.ElementType == Element3DType.BeginEdge)
                    {
                        if (element.NetElements.Count > 0)
                        {
                            this.m_textBoxElementID.Value = element.NetElements[0].RelatedID;
                            break;
                        }
                    }
                }
                this.m_checkBoxIsUncertainDirectionValid.Checked = instance.IsUncertainDirectionValid;
            }
        }

        /// <summary>
        /// Any exception is only written as a stack trace to the application output, and the
        /// remaining texts keep their designer values.
        /// </summary>
        private void InitializeResource()
        {
            try
            {
                //标题
                this.Text = NetworkAnalystResources.String_FindCriticalFacilities_Setting;
                this.m_groupBoxSetting.Text = NetworkAnalystResources.String_Parameters_Setting;
                this.m_labelElementType.Text = NetworkAnalystResources.String_Label_FactorType;
                this.m_labelElementID.Text = NetworkAnalystResources.String_Label_FactorID;
                this.m_checkBoxIsUncertainDirectionValid.Text = NetworkAnalystResources.String_CheckBox_IsUncertainDirectionValid;
                this.m_buttonOK.Text = Resources.String_Button_OK;
                this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_instance != null)
                {
                    TraceAnalystParameter.FactorType newFactorType = (TraceAnalystParameter.FactorType)((this.m_comboBoxElementType.SelectedItem as ComboBoxItem).Data);
                    // The flag is stored whether or not the factor type changed.
                    this.m_instance.IsUncertainDirectionValid = this.m_checkBoxIsUncertainDirectionValid.Checked;
                    // Only a changed factor type rebuilds the element tree. Otherwise only the
                    // tips text is refreshed.
                    if (newFactorType != this.m_instance.Parameter.TraceAnalystParameter.TraceFactorType)
                    {
                        this.m_instance.Parameter.TraceAnalystParameter.TraceFactorType = newFactorType;

                        // Each element's geometry is removed while it still holds its children;
                        // only after that is its child list cleared.
                        foreach (NetElement3D element in this.m_instance.NetElements)
                        {
                            if (element.NetElements.Count > 0)
                            {
                                this.m_instance.RemoveGeometry(element);
                                element.NetElements.Clear();
                            }
                        }

                        switch (newFactorType)
                        {
                            // The whole element list is replaced by one begin element matching the
                            // new type, and that element becomes the sole active element. For
                            // example, switching to Edge leaves a single BeginEdge named
                            // String_StartEdge active.
                            case TraceAnalystParameter.FactorType.Node:
                                //清理所有已创建的网络元素，为显示新的网络元素做准备
                                this.m_instance.NetElements.Clear();
                                NetElement3D node = this.m_instance.CreateNetElement(NetworkAnalystResources.String_BeginNode, Element3DType.BeginStop);
                                this.m_instance.ActiveElements.Clear();
                                this.m_instance.ActiveElements.Add(node);
                                break;
                            case TraceAnalystParameter.FactorType.Edge:
                                //清理所有已创建的网络元素，为显示新的网络元素做准备
                                this.m_instance.NetElements.Clear();
                                NetElement3D edge = this.m_instance.CreateNetElement(NetworkAnalystResources.String_StartEdge, Element3DType.BeginEdge);
                                this.m_instance.ActiveElements.Clear();
                                this.m_instance.ActiveElements.Add(edge);
                                break;
                            default:
                                break;
                        }

                        // The old datasets for the type are deleted before new ones are created.
                        // The result root is then added after the begin element created above.
                        this.m_instance.DeleteDatasetByFactorType(newFactorType);
                        this.m_instance.CreatDatasetByFactorType(newFactorType);
                        this.m_instance.CreateNetElement(NetworkAnalystResources.String_ResultData, Element3DType.ResultRoot);
                        this.m_instance.NetLayer.NetForm.Refresh();
                    }
                    this.m_instance.NetLayer.NetForm.SetTipsText();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Runs even after an exception or with a null instance, so OK always closes the
                // dialog with DialogResult.OK.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Attached to Load in InitializeComponent. It applies the localized texts, just as the
        /// constructor-attached handler does again afterwards.
        /// </summary>
        private void _FormTraceSingle_Load(object sender, EventArgs e)
        {
            this.InitializeResource();
        }
    }
}
