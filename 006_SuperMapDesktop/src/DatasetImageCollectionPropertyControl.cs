/*
 * Shows and edits the properties of a DatasetImageCollection. When the collection is assigned, or
 * reset is pressed, the panel reads band count, pixel format, pyramid flag, sub-dataset count and
 * band 0's NoData value into its boxes. Editing NoData marks the panel modified, which enables
 * apply and reset. Apply writes that one value to every band and then raises the
 * data-property-changed notification. The clip region buttons and the dataset settings dialog act
 * on the collection directly, without waiting for apply. Clip region changes redraw the active map
 * or scene only when one of its layers uses this collection.
 */
#region 引入命名空间

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.Desktop;
#endregion

namespace SuperMap.Desktop
{
    public class DatasetImageCollectionPropertyControl : DataPropertyControl
    {

        private System.ComponentModel.IContainer components;
        
        #region 控件变量声明
        private UILabel m_labelPixelFormat;
        private UIButton m_buttonResume;
        private UITextBox m_textBoxPixelFormat;
        private UILabel m_labelHasPyramid;
        private UIButton m_buttonApply;
        private UITextBox m_textBoxHasPyramid;
        private UILabel m_labelClipRegion;
        private UIButton m_buttonRemoveClipRegion;
        private UIButton m_buttonSetClipRegion;
        private UIButton m_uiButtonDatasets;
        private UITextBox m_uiTextBoxDatasetCount;
        private UILabel m_uiLabelDatasetCount;
        private UILabel m_labelBandCount;
        private UITextBox m_textBoxBandCount;
        private TextBoxNumeric m_textBoxNoData;
		private UILabel m_labelNoData;
        #endregion

        #region 成员变量

        /// <summary>
        /// The collection on display; every handler works through this field, and a read in
        /// UpdataDatasetImageCollectionInfo replaces it with its argument, so it must be assigned
        /// before remove, apply or the dataset settings button is used.
        /// </summary>
        private DatasetImageCollection m_datasetImageCollection;


        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>

        public DatasetImageCollectionPropertyControl()
        {
            this.InitializeComponent();

            this.Load += new EventHandler(this.DatasetImagePropertyControl_Load);
            // Only the NoData box can mark the panel modified; the other value boxes are
            // read-only.
            this.m_textBoxNoData.ValueChanged += new UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxNoData_ValueChanged);
            m_buttonSetClipRegion.Click += new EventHandler(m_buttonSetClipRegion_Click);
            m_buttonRemoveClipRegion.Click += new EventHandler(this.m_buttonRemoveClipRegion_Click);

            // 放在最后，防止控件通知改变控件状态
            this.SetModifyed(false);
        }

        #region 属性
        /// <summary>
        /// 设置或获取设置属性控件的DatasetImageCollection
        /// </summary>
        public DatasetImageCollection DatasetImageCollection
        {
            get
            {
                return this.m_datasetImageCollection;
            }
            set
            {
                this.m_datasetImageCollection = value;
                // Assigning reloads every box from the new collection and clears the modified
                // state, so any NoData edit not yet applied is lost.
                this.UpdataDatasetImageCollectionInfo(this.m_datasetImageCollection, false);
            }
        }
        #endregion

        #region 函数

        private void DatasetImagePropertyControl_Load(object sender, EventArgs e)
        {
            try
            {
                this.ProcessUIString();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxNoData_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetModifyed(true);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Rereads the stored collection, which puts band 0's NoData back in the box and turns
        /// apply and reset off again.
        /// </summary>
        private void m_buttonResume_Click(object sender, EventArgs e)
        {
            try
            {
                this.UpdataDatasetImageCollectionInfo(this.m_datasetImageCollection, false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_buttonSetClipRegion_Click(object sender, EventArgs e)
        {
            try
            {
                _FormSetRasterClipRegion formSetRasterClipRegion = new _FormSetRasterClipRegion(this.m_datasetImageCollection);
                // Only an OK result redraws a view, but the remove button is recomputed after any
                // result from the collection's current clip region.
                if (formSetRasterClipRegion.ShowDialog() == DialogResult.OK)
                {
                    this.UpdateActiveForm();
                }
                this.m_buttonRemoveClipRegion.Enabled = this.m_datasetImageCollection != null && this.m_datasetImageCollection.ClipRegion != null;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_buttonRemoveClipRegion_Click(object sender, EventArgs e)
        {
            try
            {
                // The clip region is cleared on the collection at once, independent of apply, and
                // the output message names the collection.
                this.m_datasetImageCollection.ClipRegion = null;
                string message = string.Format(DataViewResources.String_Message_RemoveClipRegionSuccess, this.m_datasetImageCollection.Name);
                Application.ActiveApplication.Output.Output(message);
                this.m_buttonRemoveClipRegion.Enabled = false;
                this.UpdateActiveForm();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Save mode writes the NoData box to every band; its closing SetModifyed(false)
                // disables apply and reset before listeners hear of the change.
                this.UpdataDatasetImageCollectionInfo(this.m_datasetImageCollection, true);
                this.OnDataPropertyChanged();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiButtonDatasets_Click(object sender, EventArgs e)
        {
            FormDatasetImageCollectionSetting setting = new FormDatasetImageCollectionSetting();
            setting.Dataset = this.m_datasetImageCollection;
            setting.ShowDialog();

            // The dialog gets the collection itself, so the count is read again after it closes,
            // whatever the dialog returned.
            this.m_uiTextBoxDatasetCount.Text = this.m_datasetImageCollection.Count.ToString();
        }
        #endregion

        #region 私有函数
        /// <summary>
        /// Replaces the designer placeholder texts with resource strings; it runs on Load, and both
        /// the set clip region and dataset settings buttons use the same "Set" string.
        /// </summary>
        private void ProcessUIString()
        {
            this.m_buttonApply.Text = Properties.Resources.String_Button_Apply;
            this.m_buttonResume.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Button_ReSet;

            this.m_labelHasPyramid.Text = DataViewResources.String_DatasetImagePropertyControl_LabelHasPyramid;
            this.m_labelPixelFormat.Text = DataViewResources.String_DatasetImagePropertyControl_LabelPixelFormat;
            this.m_labelClipRegion.Text = DataViewResources.String_DatasetImagePropertyControl_LabelClipRegion;
            this.m_buttonSetClipRegion.Text = DataViewResources.String_Button_Set;
            this.m_buttonRemoveClipRegion.Text = DataViewResources.String_Button_ReSet;
            this.m_uiLabelDatasetCount.Text = DataViewResources.String_Label_DatasetCount;
            this.m_uiButtonDatasets.Text = DataViewResources.String_Button_Set;
            this.m_labelBandCount.Text = DataViewResources.String_Label_BandCount;
            this.m_labelNoData.Text = DataViewResources.String_Label_NoData;
        }        

        /// <summary>
        /// Keeps IsModifyed and the enabled state of apply and reset in step; any exception here is
        /// dropped without output.
        /// </summary>
        private void SetModifyed(bool bModifyed)
        {
            try
            {
                this.IsModifyed = bModifyed;
                this.m_buttonApply.Enabled = bModifyed;
                this.m_buttonResume.Enabled = bModifyed;
            }
            catch
            {
            }

        }

        /// <summary>
        /// Redraws one view at most: the active form if it is a map holding a layer on this
        /// collection, otherwise the active form if it is a scene with a dataset layer on it. Each
        /// loop stops at the first match because one refresh redraws the whole map or scene; other
        /// open windows are not redrawn.
        /// </summary>
        private void UpdateActiveForm()
        {
            IFormMap formMap = Application.ActiveForm as IFormMap;

            if (formMap != null)
            {
                List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                foreach (Layer layer in layers)
                {
                    if (layer.Dataset == this.m_datasetImageCollection)
                    {
                        formMap.MapControl.Map.Refresh();
                        break;
                    }
                }
            }
            else
            {
                IFormScene formScene = Application.ActiveForm as IFormScene;

                if (formScene != null)
                {
                    foreach (SuperMap.Realspace.Layer3D layer3D in formScene.SceneControl.Scene.Layers)
                    {
                        SuperMap.Realspace.Layer3DDataset layer3DDataset = layer3D as SuperMap.Realspace.Layer3DDataset;

                        if (layer3DDataset != null && layer3DDataset.Dataset == this.m_datasetImageCollection)
                        {
                            formScene.SceneControl.Scene.Refresh();
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        #region 更新窗口

        /// <summary>
        /// 更新dataset的相关属性
        /// </summary>
        /// <remarks>设置dataset对象时会自动调用更新。更新后会将面板设置为未修改状态。</remarks>
        /// <param name="datasetImage">要设置属性的dataset对象</param>
        /// <param name="bSave">为 true 时保存面板中的设置，否则从dataset读取属性</param>
        internal void UpdataDatasetImageCollectionInfo(DatasetImageCollection datasetImage, bool bSave)
        {
            try
            {
                if (bSave)
                {
                    // Save mode ignores the datasetImage argument and uses the stored field; each
                    // band gets the same value, and a collection with zero bands gets nothing
                    // written.
                    for (int i = 0; i < this.m_datasetImageCollection.BandCount; i++)
                    {
                        this.m_datasetImageCollection.SetNoData(this.m_textBoxNoData.Value, i);
                    }                   
                }
                else
                {
                    this.m_datasetImageCollection = datasetImage;

                    try
                    {
                        // A pixel format that can't be named shows the unknown text instead of
                        // stopping the rest of the refresh.
                        this.m_textBoxPixelFormat.Text = CommonToolkit.PixelFormatWrap.GetPixelFormatName(datasetImage.PixelFormat);
                    }
                    catch
                    {
                        this.m_textBoxPixelFormat.Text = CoreResources.String_Unknown;
                    }



                    if (datasetImage.HasPyramid)
                    {
                        this.m_textBoxHasPyramid.Text = DataViewResources.String_Yes;
                    }
                    else
                    {
                        this.m_textBoxHasPyramid.Text = DataViewResources.String_Not;
                    }

                    bool bEnable = false;
                    bool bRemoveEnable = false;
                    // A read-only collection or a read-only datasource disables the clip region
                    // and dataset settings buttons; remove is enabled only when editing is allowed
                    // and a clip region is set.
                    if (this.m_datasetImageCollection.IsReadOnly || this.m_datasetImageCollection.Datasource.IsReadOnly)
                    {
                        this.m_buttonApply.Enabled = false;
                        this.m_buttonResume.Enabled = false;
                    }
                    else
                    {
                        // The SetModifyed(false) at the end turns apply and reset off again, so
                        // after a read they stay off until NoData is edited.
                        this.m_buttonApply.Enabled = true;
                        this.m_buttonResume.Enabled = true;
                        bEnable = true;
                        bRemoveEnable = this.m_datasetImageCollection.ClipRegion != null;
                    }
                    this.m_buttonSetClipRegion.Enabled = bEnable;
                    this.m_buttonRemoveClipRegion.Enabled = bRemoveEnable;
                    this.m_uiTextBoxDatasetCount.Text = this.m_datasetImageCollection.Count.ToString();
                    this.m_uiButtonDatasets.Enabled = !this.m_datasetImageCollection.IsReadOnly && !this.m_datasetImageCollection.Datasource.IsReadOnly;
                    this.m_textBoxBandCount.Text = m_datasetImageCollection.BandCount.ToString();
                    // The box shows band 0 only, for example -9999 when the bands hold -9999, 0
                    // and 0, and 0.0 when there are no bands.
                    double dNoData = 0.0;
                    if (this.m_datasetImageCollection.BandCount > 0)
                    {
                        dNoData = this.m_datasetImageCollection.GetNoData(0);
                    }

                    // If setting Value raises ValueChanged, the panel is marked modified here, and
                    // the SetModifyed(false) that follows clears it.
                    this.m_textBoxNoData.Value = dNoData;
                }

                // Both save and read end here, so either path leaves the panel unmodified; if an
                // earlier step throws, this is skipped and the stack trace goes to the output
                // window.
                this.SetModifyed(false);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 代码设计器生成
        /// <summary>
        /// 释放所有正在使用的资源。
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
        /// <summary>
        /// Builds and places the controls and wires Click for reset, apply and dataset settings;
        /// the clip region buttons and the NoData event are wired in the constructor, and the
        /// NoData box allows 22 decimal digits.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelPixelFormat = new UILabel();
            this.m_buttonResume = new UIButton();
            this.m_textBoxPixelFormat = new UITextBox();
            this.m_textBoxHasPyramid = new UITextBox();
            this.m_labelHasPyramid = new UILabel();
            this.m_buttonApply = new UIButton();
            this.m_buttonRemoveClipRegion = new UIButton();
            this.m_buttonSetClipRegion = new UIButton();
            this.m_labelClipRegion = new UILabel();
            this.m_uiButtonDatasets = new UIButton();
            this.m_uiTextBoxDatasetCount = new UITextBox();
            this.m_uiLabelDatasetCount = new UILabel();
            this.m_labelBandCount = new UILabel();
            this.m_textBoxBandCount = new UITextBox();
            this.m_textBoxNoData = new UI.TextBoxNumeric();
            this.m_labelNoData = new UILabel();
            this.SuspendLayout();
            // 
            // m_labelPixelFormat
            // 
            this.m_labelPixelFormat.AutoSize = true;
            this.m_labelPixelFormat.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPixelFormat.Location = new System.Drawing.Point(4, 75);
            this.m_labelPixelFormat.Name = "m_labelPixelFormat";
            this.m_labelPixelFormat.Size = new System.Drawing.Size(77, 12);
            this.m_labelPixelFormat.TabIndex = 9;
            this.m_labelPixelFormat.Text = "PixelFormat:";
            // 
            // m_buttonResume
            // 
            this.m_buttonResume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonResume.Location = new System.Drawing.Point(329, 252);
            this.m_buttonResume.Name = "m_buttonResume";
            this.m_buttonResume.Size = new System.Drawing.Size(75, 23);
            this.m_buttonResume.TabIndex = 15;
            this.m_buttonResume.Text = "reset";
            this.m_buttonResume.UseVisualStyleBackColor = true;
            this.m_buttonResume.Click += new System.EventHandler(this.m_buttonResume_Click);
            // 
            // m_textBoxPixelFormat
            // 
            this.m_textBoxPixelFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPixelFormat.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxPixelFormat.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxPixelFormat.Location = new System.Drawing.Point(99, 71);
            this.m_textBoxPixelFormat.Name = "m_textBoxPixelFormat";
            this.m_textBoxPixelFormat.ReadOnly = true;
            this.m_textBoxPixelFormat.Size = new System.Drawing.Size(106, 21);
            this.m_textBoxPixelFormat.TabIndex = 10;
            // 
            // m_textBoxHasPyramid
            // 
            this.m_textBoxHasPyramid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxHasPyramid.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxHasPyramid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxHasPyramid.Location = new System.Drawing.Point(99, 43);
            this.m_textBoxHasPyramid.Name = "m_textBoxHasPyramid";
            this.m_textBoxHasPyramid.ReadOnly = true;
            this.m_textBoxHasPyramid.Size = new System.Drawing.Size(106, 21);
            this.m_textBoxHasPyramid.TabIndex = 5;
            // 
            // m_labelHasPyramid
            // 
            this.m_labelHasPyramid.AutoSize = true;
            this.m_labelHasPyramid.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHasPyramid.Location = new System.Drawing.Point(4, 48);
            this.m_labelHasPyramid.Name = "m_labelHasPyramid";
            this.m_labelHasPyramid.Size = new System.Drawing.Size(53, 12);
            this.m_labelHasPyramid.TabIndex = 4;
            this.m_labelHasPyramid.Text = "Pyramid:";
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApply.Location = new System.Drawing.Point(409, 252);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 16;
            this.m_buttonApply.Text = "apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_buttonRemoveClipRegion
            // 
            this.m_buttonRemoveClipRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonRemoveClipRegion.Location = new System.Drawing.Point(409, 70);
            this.m_buttonRemoveClipRegion.Name = "m_buttonRemoveClipRegion";
            this.m_buttonRemoveClipRegion.Size = new System.Drawing.Size(75, 23);
            this.m_buttonRemoveClipRegion.TabIndex = 13;
            this.m_buttonRemoveClipRegion.Text = "Remove";
            this.m_buttonRemoveClipRegion.UseVisualStyleBackColor = true;
            // 
            // m_buttonSetClipRegion
            // 
            this.m_buttonSetClipRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSetClipRegion.Location = new System.Drawing.Point(328, 70);
            this.m_buttonSetClipRegion.Name = "m_buttonSetClipRegion";
            this.m_buttonSetClipRegion.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSetClipRegion.TabIndex = 12;
            this.m_buttonSetClipRegion.Text = "Set";
            this.m_buttonSetClipRegion.UseVisualStyleBackColor = true;
            // 
            // m_labelClipRegion
            // 
            this.m_labelClipRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelClipRegion.AutoSize = true;
            this.m_labelClipRegion.BackColor = System.Drawing.Color.Transparent;
            this.m_labelClipRegion.Location = new System.Drawing.Point(223, 76);
            this.m_labelClipRegion.Name = "m_labelClipRegion";
            this.m_labelClipRegion.Size = new System.Drawing.Size(71, 12);
            this.m_labelClipRegion.TabIndex = 11;
            this.m_labelClipRegion.Text = "ClipRegion:";
            // 
            // m_uiButtonDatasets
            // 
            this.m_uiButtonDatasets.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiButtonDatasets.Location = new System.Drawing.Point(409, 41);
            this.m_uiButtonDatasets.Name = "m_uiButtonDatasets";
            this.m_uiButtonDatasets.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonDatasets.TabIndex = 8;
            this.m_uiButtonDatasets.Text = "Setting";
            this.m_uiButtonDatasets.UseVisualStyleBackColor = true;
            this.m_uiButtonDatasets.Click += new System.EventHandler(this.m_uiButtonDatasets_Click);
            // 
            // m_uiTextBoxDatasetCount
            // 
            this.m_uiTextBoxDatasetCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiTextBoxDatasetCount.BackColor = System.Drawing.SystemColors.Control;
            this.m_uiTextBoxDatasetCount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_uiTextBoxDatasetCount.Location = new System.Drawing.Point(328, 43);
            this.m_uiTextBoxDatasetCount.Name = "m_uiTextBoxDatasetCount";
            this.m_uiTextBoxDatasetCount.ReadOnly = true;
            this.m_uiTextBoxDatasetCount.Size = new System.Drawing.Size(75, 21);
            this.m_uiTextBoxDatasetCount.TabIndex = 7;
            // 
            // m_uiLabelDatasetCount
            // 
            this.m_uiLabelDatasetCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiLabelDatasetCount.AutoSize = true;
            this.m_uiLabelDatasetCount.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelDatasetCount.Location = new System.Drawing.Point(223, 48);
            this.m_uiLabelDatasetCount.Name = "m_uiLabelDatasetCount";
            this.m_uiLabelDatasetCount.Size = new System.Drawing.Size(89, 12);
            this.m_uiLabelDatasetCount.TabIndex = 6;
            this.m_uiLabelDatasetCount.Text = "Dataset Count:";
            // 
            // m_labelBandCount
            // 
            this.m_labelBandCount.AutoSize = true;
            this.m_labelBandCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBandCount.Location = new System.Drawing.Point(4, 18);
            this.m_labelBandCount.Name = "m_labelBandCount";
            this.m_labelBandCount.Size = new System.Drawing.Size(65, 12);
            this.m_labelBandCount.TabIndex = 0;
            this.m_labelBandCount.Text = "BandCount:";
            // 
            // m_textBoxBandCount
            // 
            this.m_textBoxBandCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxBandCount.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxBandCount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxBandCount.Location = new System.Drawing.Point(99, 14);
            this.m_textBoxBandCount.Name = "m_textBoxBandCount";
            this.m_textBoxBandCount.ReadOnly = true;
            this.m_textBoxBandCount.Size = new System.Drawing.Size(106, 21);
            this.m_textBoxBandCount.TabIndex = 1;
            // 
            // m_textBoxNoData
            // 
            this.m_textBoxNoData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxNoData.DecimalDigits = 22;
            this.m_textBoxNoData.Location = new System.Drawing.Point(328, 14);
            this.m_textBoxNoData.Name = "m_textBoxNoData";
            this.m_textBoxNoData.Size = new System.Drawing.Size(156, 21);
            this.m_textBoxNoData.TabIndex = 3;
            this.m_textBoxNoData.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNoData.Value = 0;
            // 
            // m_labelNoData
            // 
            this.m_labelNoData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelNoData.AutoSize = true;
            this.m_labelNoData.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNoData.Location = new System.Drawing.Point(223, 18);
            this.m_labelNoData.Name = "m_labelNoData";
            this.m_labelNoData.Size = new System.Drawing.Size(47, 12);
            this.m_labelNoData.TabIndex = 2;
            this.m_labelNoData.Text = "NoData:";
            // 
            // DatasetImageCollectionPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_textBoxNoData);
            this.Controls.Add(this.m_labelNoData);
            this.Controls.Add(this.m_textBoxBandCount);
            this.Controls.Add(this.m_buttonRemoveClipRegion);
            this.Controls.Add(this.m_uiButtonDatasets);
            this.Controls.Add(this.m_buttonResume);
            this.Controls.Add(this.m_uiLabelDatasetCount);
            this.Controls.Add(this.m_buttonSetClipRegion);
            this.Controls.Add(this.m_labelPixelFormat);
            this.Controls.Add(this.m_buttonApply);
            this.Controls.Add(this.m_labelClipRegion);
            this.Controls.Add(this.m_labelBandCount);
            this.Controls.Add(this.m_labelHasPyramid);
            this.Controls.Add(this.m_uiTextBoxDatasetCount);
            this.Controls.Add(this.m_textBoxHasPyramid);
            this.Controls.Add(this.m_textBoxPixelFormat);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MinimumSize = new System.Drawing.Size(380, 190);
            this.Name = "DatasetImageCollectionPropertyControl";
            this.Size = new System.Drawing.Size(495, 278);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
