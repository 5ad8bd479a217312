/*
 * Builds a parameter panel for a WinForms user control. The panel has a three-column grid (type,
 * dataset name and a details link), a basic group with a scale-difference box and a method
 * selector, rotation and translation groups with X, Y and Z text boxes, and import and export
 * buttons. The constructor creates the controls and then fills their captions from the shared
 * control resources. The control also keeps a reference to a map form that callers can set but
 * never clear.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Summary description for DynamicProjectionParamControl.
    /// </summary>
    internal class DynamicProjectionParamControl : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary>
        /// The m_ column type
        /// </summary>
        private DataGridViewTextBoxColumn m_ColumnType;
        /// <summary>
        /// The m_ column dataset name
        /// </summary>
        private DataGridViewTextBoxColumn m_ColumnDatasetName;
        /// <summary>
        /// The m_ column details
        /// </summary>
        private DataGridViewLinkColumn m_ColumnDetails;
        /// <summary>
        /// The m_data grid view PRJ coord sys
        /// </summary>
        private DataGridView m_dataGridViewPrjCoordSys;
        /// <summary>
        /// The m_group box basic
        /// </summary>
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxBasic;

        /// <summary>
        /// The m_text box scale difference
        /// </summary>
        private SuperMap.Desktop.UI.UITextBox m_textBoxScaleDifference;
        /// <summary>
        /// The m_label scale difference
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelScaleDifference;        
        /// <summary>
        /// The method selector and the per-axis rotation and translation inputs. Each axis text box
        /// pairs with the label of the same axis, and the constructor leaves the axis labels' text
        /// untouched.
        /// </summary>
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxMethods;
        private SuperMap.Desktop.UI.UILabel m_labelMethod;
        private SuperMap.Desktop.UI.UITextBox m_textBoxRotationZ;
        private SuperMap.Desktop.UI.UITextBox m_textBoxRotationY;
        private SuperMap.Desktop.UI.UITextBox m_textBoxRotationX;
        private SuperMap.Desktop.UI.UITextBox m_textBoxTranslationZ;
        private SuperMap.Desktop.UI.UITextBox m_textBoxTranslationY;
        private SuperMap.Desktop.UI.UITextBox m_textBoxTranslationX;
        private SuperMap.Desktop.UI.UIButton m_buttonImport;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTranslation;
        private SuperMap.Desktop.UI.UILabel m_labelTranslationZ;
        private SuperMap.Desktop.UI.UILabel m_labelTranslationY;
        private SuperMap.Desktop.UI.UILabel m_labelTranslationX;
        private SuperMap.Desktop.UI.UILabel m_labelRotationX;
        private SuperMap.Desktop.UI.UILabel m_labelRotationZ;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxRotation;
        private SuperMap.Desktop.UI.UILabel m_labelRotationY;
        /// <summary>
        /// The constructor sets this button's caption from resources, as it does for the import
        /// button.
        /// </summary>
        private SuperMap.Desktop.UI.UIButton m_buttonExport;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is true, the call came from Dispose(), so managed components may be
            // released. When it is false, only the base cleanup runs.
            if (disposing)
            {
                // InitializeComponent never assigns components, so it stays null here and this
                // check keeps Dispose from throwing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // This runs on both paths so the base control can release its child controls and its
            // window handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_dataGridViewPrjCoordSys = new System.Windows.Forms.DataGridView();
            this.m_ColumnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnDatasetName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnDetails = new System.Windows.Forms.DataGridViewLinkColumn();
            this.m_groupBoxBasic = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxScaleDifference = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelScaleDifference = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxMethods = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelMethod = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxRotationZ = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxRotationY = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxRotationX = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxTranslationZ = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxTranslationY = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxTranslationX = new SuperMap.Desktop.UI.UITextBox();
            this.m_buttonImport = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxTranslation = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelTranslationZ = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTranslationY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTranslationX = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRotationX = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRotationZ = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxRotation = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelRotationY = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonExport = new SuperMap.Desktop.UI.UIButton();
            ((System.ComponentModel.ISupportInitialize)this.m_dataGridViewPrjCoordSys).BeginInit();
            ((System.Windows.Forms.Control)this.m_groupBoxBasic).SuspendLayout();
            ((System.Windows.Forms.Control)this.m_groupBoxTranslation).SuspendLayout();
            ((System.Windows.Forms.Control)this.m_groupBoxRotation).SuspendLayout();
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Control creation comes first, then localized captions are applied to the created
        /// controls.
        /// </summary>
        public DynamicProjectionParamControl()
        {
            // This must run before the caption assignments below, because it creates the fields
            // they write to. Without it, each of those lines would dereference null.
            this.InitializeComponent();
            // Captions come from ControlsResources rather than literals, so they follow the
            // resource set in use.
            this.m_groupBoxBasic.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_BasicParameters;
            ((System.Windows.Forms.Control)this.m_labelScaleDifference).Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_ScaleDifference;
            ((System.Windows.Forms.Control)this.m_labelMethod).Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_TransMethod;
            this.m_groupBoxRotation.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Rotation;
            this.m_groupBoxTranslation.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Translation;
            ((System.Windows.Forms.Control)this.m_buttonImport).Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Import;
            ((System.Windows.Forms.Control)this.m_buttonExport).Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Export;
        }

        /// <summary>
        /// The field stays null until the setter receives a non-null form.
        /// </summary>
        private IFormMap m_formMap= null;

        /// <summary>
        /// Gets or sets the current form map.
        /// </summary>
        /// <value>
        /// The current form map.
        /// </value>
        public IFormMap CurrentFormMap
        {
            get { return this.m_formMap; }
            set
            {
                // Null assignments are ignored, so the reference cannot be cleared once set. For
                // example, setting form A and then null leaves A as the current form.
                if (value != null)
                {
                    this.m_formMap = value;
                }
            }
        }
    }
}
