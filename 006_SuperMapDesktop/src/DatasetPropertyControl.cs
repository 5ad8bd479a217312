/*
 * Shows a dataset's name, type, table name, encode type, bounds and description in a property
 * panel. It lets the user edit the description and, for grid and image datasets, the four bound
 * values. UpdataDatasetInfo works both ways: with bSave false it loads a dataset into m_dataset
 * and the boxes, and with bSave true it writes the boxes back to m_dataset. After a save it
 * refreshes the active map or scene if one of its layers shows that dataset. The edit handlers
 * narrow the opposite bound box's limit and call SetModifyed(true), which enables Apply and reset,
 * and both buttons call UpdataDatasetInfo with m_dataset. Exceptions in handlers are written as
 * stack traces to the application output and are not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class DatasetPropertyControl : DataPropertyControl
    {
        private System.ComponentModel.IContainer components;
        private UILabel m_labelDatasetName;
        private UILabel m_labelBottom;
        private UILabel m_labelDescription;
        private UITextBox m_textBoxDescription;
        /// <summary>
        /// The four TextBoxNumeric bound boxes hold Left, Bottom, Right and Top of the dataset's
        /// Bounds. Their MinValue and MaxValue limits are set from the opposite box, so one side
        /// cannot be moved past the other.
        /// </summary>
        private TextBoxNumeric m_textBoxRight;
        private UIButton m_buttonResume;
        private UIGroupBox m_groupBoxDatasetBounds;
        private UILabel m_labelTop;
        private TextBoxNumeric m_textBoxBottom;
        private UILabel m_labelLeft;
        private TextBoxNumeric m_textBoxLeft;
        private UILabel m_labelRight;
        private TextBoxNumeric m_textBoxTop;
        private UIGroupBox m_groupBoxInfo;
        private UILabel m_labelDatasetType;
        private UITextBox m_textBoxEncodeType;
        private UITextBox m_textBoxDatasetType;
        private UILabel m_labelTableName;
        private UITextBox m_textBoxTableName;
        private UILabel m_labelEncodeType;
        private UITextBox m_textBoxDatasetName;
        private UIButton m_buttonApply;
        /// <summary>
        /// The dataset currently shown. It is assigned only when UpdataDatasetInfo runs with bSave
        /// false, and every save writes to it.
        /// </summary>
        private Dataset m_dataset;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The label and button texts set here are replaced by localized strings
        /// in ProcessUIString when the control loads. The four bound boxes start read-only until a
        /// Grid or Image dataset is loaded.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelDatasetName = new UILabel();
            this.m_labelBottom = new UILabel();
            this.m_labelDescription = new UILabel();
            this.m_textBoxDescription = new UITextBox();
            this.m_textBoxRight = new TextBoxNumeric();
            this.m_buttonResume = new UIButton();
            this.m_groupBoxDatasetBounds = new UIGroupBox();
            this.m_labelTop = new UILabel();
            this.m_textBoxBottom = new TextBoxNumeric();
            this.m_labelLeft = new UILabel();
            this.m_textBoxLeft = new TextBoxNumeric();
            this.m_labelRight = new UILabel();
            this.m_textBoxTop = new TextBoxNumeric();
            this.m_groupBoxInfo = new UIGroupBox();
            this.m_labelDatasetType = new UILabel();
            this.m_textBoxEncodeType = new UITextBox();
            this.m_textBoxDatasetType = new UITextBox();
            this.m_labelTableName = new UILabel();
            this.m_textBoxTableName = new UITextBox();
            this.m_labelEncodeType = new UILabel();
            this.m_textBoxDatasetName = new UITextBox();
            this.m_buttonApply = new UIButton();
            this.m_groupBoxDatasetBounds.SuspendLayout();
            this.m_groupBoxInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelDatasetName
            // 
            this.m_labelDatasetName.AutoSize = true;
            this.m_labelDatasetName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasetName.Location = new System.Drawing.Point(6, 24);
            this.m_labelDatasetName.Name = "m_labelDatasetName";
            this.m_labelDatasetName.Size = new System.Drawing.Size(77, 12);
            this.m_labelDatasetName.TabIndex = 0;
            this.m_labelDatasetName.Text = "DatasetName:";
            // 
            // m_labelBottom
            // 
            this.m_labelBottom.AutoSize = true;
            this.m_labelBottom.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBottom.Location = new System.Drawing.Point(6, 105);
            this.m_labelBottom.Name = "m_labelBottom";
            this.m_labelBottom.Size = new System.Drawing.Size(47, 12);
            this.m_labelBottom.TabIndex = 6;
            this.m_labelBottom.Text = "bottom:";
            // 
            // m_labelDescription
            // 
            this.m_labelDescription.AutoSize = true;
            this.m_labelDescription.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDescription.Location = new System.Drawing.Point(9, 143);
            this.m_labelDescription.Name = "m_labelDescription";
            this.m_labelDescription.Size = new System.Drawing.Size(77, 12);
            this.m_labelDescription.TabIndex = 2;
            this.m_labelDescription.Text = "Description:";
            // 
            // m_textBoxDescription
            // 
            this.m_textBoxDescription.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_textBoxDescription.Location = new System.Drawing.Point(93, 158);
            this.m_textBoxDescription.Multiline = true;
            this.m_textBoxDescription.Name = "m_textBoxDescription";
            this.m_textBoxDescription.Size = new System.Drawing.Size(308, 44);
            this.m_textBoxDescription.TabIndex = 3;
            this.m_textBoxDescription.TextChanged += new EventHandler(this.m_textBoxDescription_TextChanged);
            // 
            // m_textBoxRight
            // 
            this.m_textBoxRight.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_textBoxRight.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxRight.DecimalDigits = 22;
            this.m_textBoxRight.Location = new System.Drawing.Point(59, 74);
            this.m_textBoxRight.Name = "m_textBoxRight";
            this.m_textBoxRight.ReadOnly = true;
            this.m_textBoxRight.Size = new System.Drawing.Size(118, 21);
            this.m_textBoxRight.TabIndex = 5;
            this.m_textBoxRight.Text = "";
            this.m_textBoxRight.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxRight.Value = 0D;
            // 
            // m_buttonResume
            // 
            this.m_buttonResume.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_buttonResume.Location = new System.Drawing.Point(246, 208);
            this.m_buttonResume.Name = "m_buttonResume";
            this.m_buttonResume.Size = new System.Drawing.Size(75, 23);
            this.m_buttonResume.TabIndex = 4;
            this.m_buttonResume.Text = "reset";
            this.m_buttonResume.UseVisualStyleBackColor = true;
            this.m_buttonResume.Click += new EventHandler(this.m_buttonResume_Click);
            // 
            // m_groupBoxDatasetBounds
            // 
            this.m_groupBoxDatasetBounds.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_groupBoxDatasetBounds.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDatasetBounds.Controls.Add(this.m_labelBottom);
            this.m_groupBoxDatasetBounds.Controls.Add(this.m_textBoxRight);
            this.m_groupBoxDatasetBounds.Controls.Add(this.m_labelTop);
            this.m_groupBoxDatasetBounds.Controls.Add(this.m_labelLeft);
            this.m_groupBoxDatasetBounds.Controls.Add(this.m_textBoxLeft);
            this.m_groupBoxDatasetBounds.Controls.Add(this.m_textBoxBottom);
            this.m_groupBoxDatasetBounds.Controls.Add(this.m_labelRight);
            this.m_groupBoxDatasetBounds.Controls.Add(this.m_textBoxTop);
            this.m_groupBoxDatasetBounds.Location = new System.Drawing.Point(224, 4);
            this.m_groupBoxDatasetBounds.Name = "m_groupBoxDatasetBounds";
            this.m_groupBoxDatasetBounds.Size = new System.Drawing.Size(185, 129);
            this.m_groupBoxDatasetBounds.TabIndex = 1;
            this.m_groupBoxDatasetBounds.TabStop = false;
            this.m_groupBoxDatasetBounds.Text = "DatasetBounds";
            // 
            // m_labelTop
            // 
            this.m_labelTop.AutoSize = true;
            this.m_labelTop.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTop.Location = new System.Drawing.Point(6, 51);
            this.m_labelTop.Name = "m_labelTop";
            this.m_labelTop.Size = new System.Drawing.Size(29, 12);
            this.m_labelTop.TabIndex = 2;
            this.m_labelTop.Text = "Top:";
            // 
            // m_textBoxBottom
            // 
            this.m_textBoxBottom.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_textBoxBottom.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxBottom.DecimalDigits = 22;
            this.m_textBoxBottom.Location = new System.Drawing.Point(59, 101);
            this.m_textBoxBottom.Name = "m_textBoxBottom";
            this.m_textBoxBottom.ReadOnly = true;
            this.m_textBoxBottom.Size = new System.Drawing.Size(118, 21);
            this.m_textBoxBottom.TabIndex = 7;
            this.m_textBoxBottom.Text = "";
            this.m_textBoxBottom.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxBottom.Value = 0D;
            // 
            // m_labelLeft
            // 
            this.m_labelLeft.AutoSize = true;
            this.m_labelLeft.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLeft.Location = new System.Drawing.Point(6, 24);
            this.m_labelLeft.Name = "m_labelLeft";
            this.m_labelLeft.Size = new System.Drawing.Size(35, 12);
            this.m_labelLeft.TabIndex = 0;
            this.m_labelLeft.Text = "left:";
            // 
            // m_textBoxLeft
            // 
            this.m_textBoxLeft.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_textBoxLeft.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxLeft.DecimalDigits = 22;
            this.m_textBoxLeft.Location = new System.Drawing.Point(59, 20);
            this.m_textBoxLeft.Name = "m_textBoxLeft";
            this.m_textBoxLeft.ReadOnly = true;
            this.m_textBoxLeft.Size = new System.Drawing.Size(118, 21);
            this.m_textBoxLeft.TabIndex = 1;
            this.m_textBoxLeft.Text = "";
            this.m_textBoxLeft.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxLeft.Value = 0D;
            // 
            // m_labelRight
            // 
            this.m_labelRight.AutoSize = true;
            this.m_labelRight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRight.Location = new System.Drawing.Point(6, 78);
            this.m_labelRight.Name = "m_labelRight";
            this.m_labelRight.Size = new System.Drawing.Size(41, 12);
            this.m_labelRight.TabIndex = 4;
            this.m_labelRight.Text = "right:";
            // 
            // m_textBoxTop
            // 
            this.m_textBoxTop.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_textBoxTop.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxTop.DecimalDigits = 22;
            this.m_textBoxTop.Location = new System.Drawing.Point(59, 47);
            this.m_textBoxTop.Name = "m_textBoxTop";
            this.m_textBoxTop.ReadOnly = true;
            this.m_textBoxTop.Size = new System.Drawing.Size(118, 21);
            this.m_textBoxTop.TabIndex = 3;
            this.m_textBoxTop.Text = "";
            this.m_textBoxTop.TextAlign = HorizontalAlignment.Left;
            this.m_textBoxTop.Value = 0D;
            // 
            // m_groupBoxInfo
            // 
            this.m_groupBoxInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxInfo.Controls.Add(this.m_labelDatasetType);
            this.m_groupBoxInfo.Controls.Add(this.m_textBoxEncodeType);
            this.m_groupBoxInfo.Controls.Add(this.m_labelDatasetName);
            this.m_groupBoxInfo.Controls.Add(this.m_textBoxDatasetType);
            this.m_groupBoxInfo.Controls.Add(this.m_labelTableName);
            this.m_groupBoxInfo.Controls.Add(this.m_textBoxTableName);
            this.m_groupBoxInfo.Controls.Add(this.m_labelEncodeType);
            this.m_groupBoxInfo.Controls.Add(this.m_textBoxDatasetName);
            this.m_groupBoxInfo.Location = new System.Drawing.Point(4, 4);
            this.m_groupBoxInfo.Name = "m_groupBoxInfo";
            this.m_groupBoxInfo.Size = new System.Drawing.Size(214, 129);
            this.m_groupBoxInfo.TabIndex = 0;
            this.m_groupBoxInfo.TabStop = false;
            this.m_groupBoxInfo.Text = "info";
            // 
            // m_labelDatasetType
            // 
            this.m_labelDatasetType.AutoSize = true;
            this.m_labelDatasetType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasetType.Location = new System.Drawing.Point(6, 51);
            this.m_labelDatasetType.Name = "m_labelDatasetType";
            this.m_labelDatasetType.Size = new System.Drawing.Size(77, 12);
            this.m_labelDatasetType.TabIndex = 2;
            this.m_labelDatasetType.Text = "DatasetType:";
            // 
            // m_textBoxEncodeType
            // 
            this.m_textBoxEncodeType.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxEncodeType.Location = new System.Drawing.Point(89, 101);
            this.m_textBoxEncodeType.Name = "m_textBoxEncodeType";
            this.m_textBoxEncodeType.ReadOnly = true;
            this.m_textBoxEncodeType.Size = new System.Drawing.Size(118, 21);
            this.m_textBoxEncodeType.TabIndex = 7;
            // 
            // m_textBoxDatasetType
            // 
            this.m_textBoxDatasetType.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxDatasetType.Location = new System.Drawing.Point(89, 47);
            this.m_textBoxDatasetType.Name = "m_textBoxDatasetType";
            this.m_textBoxDatasetType.ReadOnly = true;
            this.m_textBoxDatasetType.Size = new System.Drawing.Size(118, 21);
            this.m_textBoxDatasetType.TabIndex = 3;
            // 
            // m_labelTableName
            // 
            this.m_labelTableName.AutoSize = true;
            this.m_labelTableName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTableName.Location = new System.Drawing.Point(6, 78);
            this.m_labelTableName.Name = "m_labelTableName";
            this.m_labelTableName.Size = new System.Drawing.Size(65, 12);
            this.m_labelTableName.TabIndex = 4;
            this.m_labelTableName.Text = "TableName:";
            // 
            // m_textBoxTableName
            // 
            this.m_textBoxTableName.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxTableName.Location = new System.Drawing.Point(89, 74);
            this.m_textBoxTableName.Name = "m_textBoxTableName";
            this.m_textBoxTableName.ReadOnly = true;
            this.m_textBoxTableName.Size = new System.Drawing.Size(118, 21);
            this.m_textBoxTableName.TabIndex = 5;
            // 
            // m_labelEncodeType
            // 
            this.m_labelEncodeType.AutoSize = true;
            this.m_labelEncodeType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEncodeType.Location = new System.Drawing.Point(6, 105);
            this.m_labelEncodeType.Name = "m_labelEncodeType";
            this.m_labelEncodeType.Size = new System.Drawing.Size(71, 12);
            this.m_labelEncodeType.TabIndex = 6;
            this.m_labelEncodeType.Text = "EncodeType:";
            // 
            // m_textBoxDatasetName
            // 
            this.m_textBoxDatasetName.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxDatasetName.Location = new System.Drawing.Point(89, 20);
            this.m_textBoxDatasetName.Name = "m_textBoxDatasetName";
            this.m_textBoxDatasetName.ReadOnly = true;
            this.m_textBoxDatasetName.Size = new System.Drawing.Size(118, 21);
            this.m_textBoxDatasetName.TabIndex = 1;
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.m_buttonApply.Location = new System.Drawing.Point(326, 208);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 5;
            this.m_buttonApply.Text = "Apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new EventHandler(this.m_buttonApply_Click);
            // 
            // DatasetPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_labelDescription);
            this.Controls.Add(this.m_textBoxDescription);
            this.Controls.Add(this.m_buttonResume);
            this.Controls.Add(this.m_groupBoxDatasetBounds);
            this.Controls.Add(this.m_groupBoxInfo);
            this.Controls.Add(this.m_buttonApply);
            this.MinimumSize = new System.Drawing.Size(410, 226);
            this.Name = "DatasetPropertyControl";
            this.Size = new System.Drawing.Size(413, 238);
            this.m_groupBoxDatasetBounds.ResumeLayout(false);
            this.m_groupBoxDatasetBounds.PerformLayout();
            this.m_groupBoxInfo.ResumeLayout(false);
            this.m_groupBoxInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DatasetPropertyControl()
        {
            InitializeComponent();
            // No dataset is shown until UpdataDatasetInfo is called with bSave false.
            m_dataset = null;
            // Starts unmodified, which leaves Apply and reset disabled until an edit.
            SetModifyed(false);
            // Localized texts and the bound-box handlers are attached on Load, not in the
            // constructor.
            this.Load += new EventHandler(DatasetPropertyControl_Load);
        }

        /// <summary>
        /// Applies localized texts first, then subscribes the four ValueChanged handlers. If
        /// ProcessUIString throws, the stack trace is logged and none of the handlers are
        /// subscribed.
        /// </summary>
        void DatasetPropertyControl_Load(object sender, EventArgs e)
        {
            try
            {
                ProcessUIString();
                m_textBoxLeft.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxLeft_ValueChanged);
                m_textBoxBottom.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxBottom_ValueChanged);
                m_textBoxRight.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxRight_ValueChanged);
                m_textBoxTop.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(m_textBoxTop_ValueChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置界面显示的语言
        /// </summary>
        private void ProcessUIString()
        {
            // Button texts come from shared resource tables, while the group boxes and labels come
            // from DataViewResources.
            m_buttonApply.Text = Resources.String_Button_Apply;
            m_buttonResume.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Button_ReSet;

            m_groupBoxDatasetBounds.Text = DataViewResources.String_DatasetPropertyControl_GroupBoxDatasetBounds;
            m_groupBoxInfo.Text = DataViewResources.String_DatasetPropertyControl_GroupBoxDatasetInfo;

            m_labelBottom.Text = DataViewResources.String_DatasetPropertyControl_LabelBottom;
            m_labelDatasetName.Text = DataViewResources.String_DatasetPropertyControl_LabelDatasetName;
            m_labelDatasetType.Text = DataViewResources.String_DatasetPropertyControl_LabelDatasetType;
            m_labelDescription.Text = DataViewResources.String_DatasetPropertyControl_LabelDescription;
            m_labelEncodeType.Text = DataViewResources.String_DatasetPropertyControl_LabelEncodeType;
            m_labelLeft.Text = DataViewResources.String_DatasetPropertyControl_LabelLeft;
            m_labelRight.Text = DataViewResources.String_DatasetPropertyControl_LabelRight;
            m_labelTableName.Text = DataViewResources.String_DatasetPropertyControl_LabelTableName;
            m_labelTop.Text = DataViewResources.String_DatasetPropertyControl_LabelTop;
        }

        /// <summary>
        /// 更新属性面板信息
        /// </summary>
        /// <param name="dataset">要改变信息的数据集</param>
        /// <param name="bSave">true 保存改变 false 重置</param>
        public void UpdataDatasetInfo(Dataset dataset, bool bSave)
        {
            // In the save branch the dataset parameter is not read; the boxes are written back to
            // m_dataset, which is the dataset last loaded.
            Rectangle2D rect2D;
            // result stays false for any dataset type other than Grid or Image. For those types
            // only the description is saved, and no view is refreshed.
            bool result = false;//判断投影变换是否成功
            try
            {
                if (bSave)
                {
                    // The description is assigned before the bounds are applied, so it is kept
                    // even when the georeference change below returns false.
                    m_dataset.Description = m_textBoxDescription.Text;
                    // Example: Left 10, Bottom 0, Right 100, Top 50 give a rectangle from (10,0)
                    // to (100,50).
                    rect2D = new Rectangle2D(m_textBoxLeft.Value, m_textBoxBottom.Value, m_textBoxRight.Value, m_textBoxTop.Value);
                    // Set once a layer in the active map or scene is found to show m_dataset; it
                    // decides whether that view is refreshed.
                    bool loadDataset = false;
                    // 修改之前是数据集的范围
                    Rectangle2D originalRect2D = m_dataset.Bounds;
                    // Only Grid and Image datasets get new bounds; for other types the bound boxes
                    // are read-only anyway.
                    if (m_dataset.Type == DatasetType.Grid)
                    {
                        //投影变换（若有clipRegion先变换掉clipRegion）
                        if ((m_dataset as DatasetGrid).ClipRegion != null)
                        {
                            // With a clip region, the bounds are moved by rectifying the dataset
                            // with an offset transformation instead of by SetGeoReference.
                            Transformation tf = new Transformation();
                            //使用数据集原来的范围更改 xmax，ymax，xmin，ymin 
                            Rectangle2D oldBounds = (m_dataset as DatasetGrid).Bounds;
                            // The two old corners pair with the two new corners as control points.
                            // Example: old bounds are left 0, bottom 0, right 100, top 50, and the
                            // user sets Left to 10. Then the old top-left (0,50) maps to (10,50),
                            // and the old bottom-right (100,0) stays at (100,0).
                            Point2D oldLeftTop = new Point2D(originalRect2D.Left, originalRect2D.Top);
                            Point2D oldRightBottom = new Point2D(originalRect2D.Right, originalRect2D.Bottom);
                            Point2D newLeftTop = new Point2D(rect2D.Left, rect2D.Top);
                            Point2D newRightBottom = new Point2D(rect2D.Right, rect2D.Bottom);
                            tf.TransformMode = TransformationMode.Offset;
                            tf.OriginalControlPoints = new Point2Ds(new Point2D[] { oldLeftTop, oldRightBottom });
                            tf.TargetControlPoints = new Point2Ds(new Point2D[] { newLeftTop, newRightBottom });
                            // Rectify's return value decides below whether a view is refreshed.
                            result = tf.Rectify(m_dataset);
                            tf.Dispose();
                        }
                        else
                        {
                            // Without a clip region, the new rectangle is set directly as the
                            // grid's georeference.
                            result = (m_dataset as DatasetGrid).SetGeoReference(rect2D);
                        }
                    }
                    else if (m_dataset.Type == DatasetType.Image)
                    {
                        //投影变换（若有clipRegion先变换掉clipRegion）
                        if ((m_dataset as DatasetImage).ClipRegion != null)
                        {
                            // Same offset rectification as in the grid branch, built from the same
                            // corner pairs.
                            Transformation tf = new Transformation();
                            //使用数据集原来的范围更改 xmax，ymax，xmin，ymin
                            Rectangle2D oldBounds = (m_dataset as DatasetImage).Bounds;
                            Point2D oldLeftTop = new Point2D(originalRect2D.Left, originalRect2D.Top);
                            Point2D oldRightBottom = new Point2D(originalRect2D.Right, originalRect2D.Bottom);
                            Point2D newLeftTop = new Point2D(rect2D.Left, rect2D.Top);
                            Point2D newRightBottom = new Point2D(rect2D.Right, rect2D.Bottom);
                            tf.TransformMode = TransformationMode.Offset;
                            tf.OriginalControlPoints = new Point2Ds(new Point2D[] { oldLeftTop, oldRightBottom });
                            tf.TargetControlPoints = new Point2Ds(new Point2D[] { newLeftTop, newRightBottom });
                            result = tf.Rectify(m_dataset);
                            //修剪变换后丢弃掉的区域
                            (m_dataset as DatasetImage).ClipRegion = (m_dataset as DatasetImage).ClipRegion;
                            tf.Dispose();
                        }
                        else
                        {
                            // As for grids, the rectangle is set directly when there is no clip
                            // region.
                            result = (m_dataset as DatasetImage).SetGeoReference(rect2D);
                        }
                    }
                    // Views are refreshed only after a successful change. A false result leaves
                    // them as they are but still resets the modified state below.
                    if (result)
                    {
                        // A map window is checked first; scene windows are checked only when the
                        // active form is not a map.
                        IFormMap formMap = Application.ActiveForm as IFormMap;
                        if (formMap != null)
                        {
                            // Walks the layer list that CommonToolkit.MapWrap.GetLayers returns
                            // for the map and stops at the first layer whose Dataset is m_dataset.
                            List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                            foreach (Layer layer in layers)
                            {
                                if (layer.Dataset == m_dataset)
                                {
                                    loadDataset = true;
                                    break;
                                }
                            }
                            if (loadDataset)
                            {
                                // Refreshes the map only when it shows this dataset.
                                formMap.MapControl.Map.Refresh();
                            }
                        }
                        else if (Application.ActiveForm is IFormScene)
                        {
                            IFormScene formScene = Application.ActiveForm as IFormScene;
                            foreach (SuperMap.Realspace.Layer3D layer in formScene.SceneControl.Scene.Layers)
                            {
                                // Scene layers that are not Layer3DDataset have no dataset to
                                // compare and are skipped.
                                SuperMap.Realspace.Layer3DDataset layer3dDataset = layer as SuperMap.Realspace.Layer3DDataset;
                                if (layer3dDataset == null)
                                {
                                    continue;
                                }
                                if (layer3dDataset.Dataset == m_dataset)
                                {
                                    loadDataset = true;
                                    break;
                                }
                            }
                            // Grid datasets can also appear as terrain, so terrain layers are
                            // searched when no ordinary 3D layer matched.
                            if (!loadDataset && m_dataset.Type == DatasetType.Grid)
                            {
                                foreach (SuperMap.Realspace.TerrainLayer terrainLayer in formScene.SceneControl.Scene.TerrainLayers)
                                {
                                    if (terrainLayer.Dataset == m_dataset)
                                    {
                                        loadDataset = true;
                                        break;
                                    }
                                }
                            }
                            if (loadDataset)
                            {
                                // The scene is refreshed only when it shows this dataset.
                                formScene.SceneControl.Scene.Refresh();
                            }
                        }
                    }
                }
                else
                {
                    // Load branch: remembers the dataset so that Apply and reset work on it.
                    m_dataset = dataset;
                    m_textBoxDatasetName.Text = dataset.Name;
                    // Type and encode type are shown as names looked up through CommonToolkit
                    // wrappers, not as raw enum values.
                    m_textBoxDatasetType.Text = CommonToolkit.DatasetTypeWrap.FindName(dataset.Type);
                    m_textBoxTableName.Text = dataset.TableName;
                    m_textBoxEncodeType.Text = CommonToolkit.EncodeTypeWrap.FindName(dataset.EncodeType);
                    // Each box's limit is the opposite bound. Example: bounds left 0, bottom 0,
                    // right 100, top 50 let Left go up to 100, Right down to 0, Top down to 0 and
                    // Bottom up to 50.
                    m_textBoxLeft.MaxValue = dataset.Bounds.Right;
                    m_textBoxRight.MinValue = dataset.Bounds.Left;
                    m_textBoxTop.MinValue = dataset.Bounds.Bottom;
                    m_textBoxBottom.MaxValue = dataset.Bounds.Top;
                    // Setting these values can raise ValueChanged, but the handlers act only while
                    // their own box has focus. SetModifyed(false) at the end clears any flag
                    // raised during the load.
                    m_textBoxTop.Value = dataset.Bounds.Top;
                    m_textBoxBottom.Value = dataset.Bounds.Bottom;
                    m_textBoxLeft.Value = dataset.Bounds.Left;
                    m_textBoxRight.Value = dataset.Bounds.Right;
                    // Assigning the description can fire TextChanged, which marks the panel
                    // modified; the SetModifyed(false) after this branch clears that again.
                    m_textBoxDescription.Text = dataset.Description;

                    // Bounds are editable only for Grid or Image datasets that are not read-only.
                    bool enable = (m_dataset.Type == DatasetType.Grid) || (m_dataset.Type == DatasetType.Image);
                    m_textBoxLeft.ReadOnly = !enable || m_dataset.IsReadOnly;
                    m_textBoxTop.ReadOnly = !enable || m_dataset.IsReadOnly;
                    m_textBoxRight.ReadOnly = !enable || m_dataset.IsReadOnly;
                    m_textBoxBottom.ReadOnly = !enable || m_dataset.IsReadOnly;
                    // The description is editable unless the dataset or its datasource is
                    // read-only.
                    if (m_dataset.IsReadOnly || m_dataset.Datasource.IsReadOnly)
                    {
                        m_textBoxDescription.ReadOnly = true;
                    }
                    else
                    {
                        m_textBoxDescription.ReadOnly = false;
                    }
                }
                // Runs after both branches, so a finished save or load leaves Apply and reset
                // disabled. An exception skips this line and keeps the previous state.
                SetModifyed(false);
            }
            catch (Exception ex)
            {
                // Errors are only written to the application output as a stack trace; the caller
                // gets no result or signal.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 设置是否需要更改
        /// </summary>
        /// <param name="bModifyed">是否修改</param>
        private void SetModifyed(bool bModifyed)
        {
            // Any exception here, including one from the IsModifyed setter, is swallowed with no
            // output.
            try
            {
                // IsModifyed and the Enabled state of both buttons always change together.
                IsModifyed = bModifyed;
                m_buttonApply.Enabled = bModifyed;
                m_buttonResume.Enabled = bModifyed;

            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles a user edit of Left. Only when the box has focus and its value has no error does
        /// the new Left become Right's minimum and the panel get marked modified. Example: typing
        /// 10 makes 10 the lowest value Right accepts.
        /// </summary>
        private void m_textBoxLeft_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textBoxLeft.Focused)
                {
                    if (m_textBoxLeft.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                    {
                        this.m_textBoxRight.MinValue = this.m_textBoxLeft.Value;
                        SetModifyed(true);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same rule for Bottom: a valid edit made while the box has focus becomes Top's minimum.
        /// </summary>
        private void m_textBoxBottom_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textBoxBottom.Focused)
                {
                    if (m_textBoxBottom.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                    {
                        m_textBoxTop.MinValue = m_textBoxBottom.Value;
                        SetModifyed(true);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// A valid edit of Right made while the box has focus becomes Left's maximum, so Left
        /// cannot be set past it.
        /// </summary>
        private void m_textBoxRight_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textBoxRight.Focused)
                {
                    if (m_textBoxRight.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                    {
                        m_textBoxLeft.MaxValue = m_textBoxRight.Value;
                        SetModifyed(true);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// A valid edit of Top made while the box has focus becomes Bottom's maximum.
        /// </summary>
        private void m_textBoxTop_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textBoxTop.Focused)
                {
                    if (m_textBoxTop.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                    {
                        m_textBoxBottom.MaxValue = m_textBoxTop.Value;
                        SetModifyed(true);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Writes the edited description and bounds back to the loaded dataset.
        /// </summary>
        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            try
            {
                UpdataDatasetInfo(m_dataset, true);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Reloads every box from the loaded dataset, discarding unsaved edits.
        /// </summary>
        private void m_buttonResume_Click(object sender, EventArgs e)
        {
            try
            {
                UpdataDatasetInfo(m_dataset, false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// There is no focus check here, so any text change marks the panel modified, including one
        /// made during a load.
        /// </summary>
        private void m_textBoxDescription_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SetModifyed(true);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
