/*
 * Shows and edits a layer's maximum and minimum visible scales. The constructor localizes the
 * captions and wires the two text boxes, so pressing Enter or leaving a box commits its value
 * through SetMaxVisibleScale or SetMinVisibleScale. The buttons clear a limit or copy the active
 * map's current scale into it. The Layer property must be assigned before these handlers run.
 * OnPaint refreshes both boxes from the layer, showing each limit as "1:" followed by the
 * reciprocal of the stored scale.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Desktop.Controls;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal partial class _ControlLayerVisibleScale : UIUserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The layer whose visible scales every handler reads and writes; it is assigned through
        /// the Layer property.
        /// </summary>
        private SuperMap.Mapping.Layer m_layer;
        public _ControlLayerVisibleScale()
        {
            InitializeComponent();
            m_GroupBoxMaxScale.Text = MapViewResources.String_MaxScaleSet;
            m_GroupBoxMinScale.Text = MapViewResources.String_MinScaleSet;
            m_labelMaxScale.Text = MapViewResources.String_CurrentMaxScale;
            m_LabelMinScale.Text = MapViewResources.String_CurrentMinScale;
            m_ButtonClearMaxScale.Text = MapViewResources.String_Clear;
            m_ButtonClearMinScale.Text = MapViewResources.String_Clear;
            m_ButtonSetCurentScaleMax.Text = MapViewResources.String_SetCurrentScaleToMaxScale;
            m_ButtonSetCurentScaleMin.Text = MapViewResources.String_SetCurrentScaleToMinScale;
            // The designer code attaches only the button clicks, so the text-box commit events are
            // hooked here, after InitializeComponent has created the boxes.
            this.m_TextBoxMaxScale.LostFocus += this.m_TextBoxMaxScale_LostFocus;
            this.m_TextBoxMinScale.LostFocus += this.m_TextBoxMinScale_LostFocus;
            this.m_TextBoxMaxScale.KeyDown += this.m_TextBoxMaxScale_KeyDown;
            this.m_TextBoxMinScale.KeyDown += this.m_TextBoxMinScale_KeyDown;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_GroupBoxMaxScale = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_TextBoxMaxScale = new SuperMap.Desktop.UI.UITextBox();
            this.m_ButtonClearMaxScale = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonSetCurentScaleMax = new SuperMap.Desktop.UI.UIButton();
            this.m_labelMaxScale = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelMinScale = new SuperMap.Desktop.UI.UILabel();
            this.m_ButtonSetCurentScaleMin = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonClearMinScale = new SuperMap.Desktop.UI.UIButton();
            this.m_TextBoxMinScale = new SuperMap.Desktop.UI.UITextBox();
            this.m_GroupBoxMinScale = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_GroupBoxMaxScale.SuspendLayout();
            this.m_GroupBoxMinScale.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxMaxScale
            // 
            this.m_GroupBoxMaxScale.Controls.Add(this.m_TextBoxMaxScale);
            this.m_GroupBoxMaxScale.Controls.Add(this.m_ButtonClearMaxScale);
            this.m_GroupBoxMaxScale.Controls.Add(this.m_ButtonSetCurentScaleMax);
            this.m_GroupBoxMaxScale.Controls.Add(this.m_labelMaxScale);
            this.m_GroupBoxMaxScale.Location = new System.Drawing.Point(3, 3);
            this.m_GroupBoxMaxScale.Name = "m_GroupBoxMaxScale";
            this.m_GroupBoxMaxScale.Size = new System.Drawing.Size(280, 79);
            this.m_GroupBoxMaxScale.TabIndex = 0;
            this.m_GroupBoxMaxScale.TabStop = false;
            this.m_GroupBoxMaxScale.Text = "maxScale";
            this.m_GroupBoxMaxScale.UseCompatibleTextRendering = true;
            // 
            // m_TextBoxMaxScale
            // 
            this.m_TextBoxMaxScale.Location = new System.Drawing.Point(113, 18);
            this.m_TextBoxMaxScale.Name = "m_TextBoxMaxScale";
            this.m_TextBoxMaxScale.Size = new System.Drawing.Size(157, 21);
            this.m_TextBoxMaxScale.TabIndex = 2;
            // 
            // m_ButtonClearMaxScale
            // 
            this.m_ButtonClearMaxScale.Location = new System.Drawing.Point(6, 50);
            this.m_ButtonClearMaxScale.Name = "m_ButtonClearMaxScale";
            this.m_ButtonClearMaxScale.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonClearMaxScale.TabIndex = 3;
            this.m_ButtonClearMaxScale.Text = "clear";
            this.m_ButtonClearMaxScale.UseVisualStyleBackColor = true;
            this.m_ButtonClearMaxScale.Click += new System.EventHandler(this.m_ButtonClearMaxScale_Click);
            // 
            // m_ButtonSetCurentScaleMax
            // 
            this.m_ButtonSetCurentScaleMax.Location = new System.Drawing.Point(113, 50);
            this.m_ButtonSetCurentScaleMax.Name = "m_ButtonSetCurentScaleMax";
            this.m_ButtonSetCurentScaleMax.Size = new System.Drawing.Size(157, 23);
            this.m_ButtonSetCurentScaleMax.TabIndex = 4;
            this.m_ButtonSetCurentScaleMax.Text = "SetCurentScaleToMaxScale";
            this.m_ButtonSetCurentScaleMax.UseVisualStyleBackColor = true;
            this.m_ButtonSetCurentScaleMax.Click += new System.EventHandler(this.m_ButtonSetCurentScaleMax_Click);
            // 
            // m_labelMaxScale
            // 
            this.m_labelMaxScale.AutoSize = true;
            this.m_labelMaxScale.Location = new System.Drawing.Point(6, 21);
            this.m_labelMaxScale.Name = "m_labelMaxScale";
            this.m_labelMaxScale.Size = new System.Drawing.Size(101, 12);
            this.m_labelMaxScale.TabIndex = 0;
            this.m_labelMaxScale.Text = "currentMaxScale:";
            // 
            // m_LabelMinScale
            // 
            this.m_LabelMinScale.AutoSize = true;
            this.m_LabelMinScale.Location = new System.Drawing.Point(6, 24);
            this.m_LabelMinScale.Name = "m_LabelMinScale";
            this.m_LabelMinScale.Size = new System.Drawing.Size(95, 12);
            this.m_LabelMinScale.TabIndex = 5;
            this.m_LabelMinScale.Text = "curentMinScale:";
            // 
            // m_ButtonSetCurentScaleMin
            // 
            this.m_ButtonSetCurentScaleMin.Location = new System.Drawing.Point(113, 51);
            this.m_ButtonSetCurentScaleMin.Name = "m_ButtonSetCurentScaleMin";
            this.m_ButtonSetCurentScaleMin.Size = new System.Drawing.Size(157, 23);
            this.m_ButtonSetCurentScaleMin.TabIndex = 8;
            this.m_ButtonSetCurentScaleMin.Text = "SetCurentScaleToMinScale";
            this.m_ButtonSetCurentScaleMin.UseVisualStyleBackColor = true;
            this.m_ButtonSetCurentScaleMin.Click += new System.EventHandler(this.m_ButtonSetCurentScaleMin_Click);
            // 
            // m_ButtonClearMinScale
            // 
            this.m_ButtonClearMinScale.Location = new System.Drawing.Point(8, 50);
            this.m_ButtonClearMinScale.Name = "m_ButtonClearMinScale";
            this.m_ButtonClearMinScale.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonClearMinScale.TabIndex = 7;
            this.m_ButtonClearMinScale.Text = "clear";
            this.m_ButtonClearMinScale.UseVisualStyleBackColor = true;
            this.m_ButtonClearMinScale.Click += new System.EventHandler(this.m_ButtonClearMinScale_Click);
            // 
            // m_TextBoxMinScale
            // 
            this.m_TextBoxMinScale.Location = new System.Drawing.Point(113, 20);
            this.m_TextBoxMinScale.Name = "m_TextBoxMinScale";
            this.m_TextBoxMinScale.Size = new System.Drawing.Size(157, 21);
            this.m_TextBoxMinScale.TabIndex = 6;
            // 
            // m_GroupBoxMinScale
            // 
            this.m_GroupBoxMinScale.Controls.Add(this.m_TextBoxMinScale);
            this.m_GroupBoxMinScale.Controls.Add(this.m_ButtonClearMinScale);
            this.m_GroupBoxMinScale.Controls.Add(this.m_ButtonSetCurentScaleMin);
            this.m_GroupBoxMinScale.Controls.Add(this.m_LabelMinScale);
            this.m_GroupBoxMinScale.Location = new System.Drawing.Point(3, 86);
            this.m_GroupBoxMinScale.Name = "m_GroupBoxMinScale";
            this.m_GroupBoxMinScale.Size = new System.Drawing.Size(280, 79);
            this.m_GroupBoxMinScale.TabIndex = 1;
            this.m_GroupBoxMinScale.TabStop = false;
            this.m_GroupBoxMinScale.Text = "minScale";
            // 
            // _ControlLayerVisibleScale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_GroupBoxMinScale);
            this.Controls.Add(this.m_GroupBoxMaxScale);
            this.Name = "_ControlLayerVisibleScale";
            this.Size = new System.Drawing.Size(289, 181);
            this.m_GroupBoxMaxScale.ResumeLayout(false);
            this.m_GroupBoxMaxScale.PerformLayout();
            this.m_GroupBoxMinScale.ResumeLayout(false);
            this.m_GroupBoxMinScale.PerformLayout();
            this.ResumeLayout(false);

        }

        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxMaxScale;
        private SuperMap.Desktop.UI.UILabel m_labelMaxScale;
        private SuperMap.Desktop.UI.UITextBox m_TextBoxMaxScale;
        private SuperMap.Desktop.UI.UIButton m_ButtonClearMaxScale;
        private SuperMap.Desktop.UI.UIButton m_ButtonSetCurentScaleMax;

        private SuperMap.Desktop.UI.UILabel m_LabelMinScale;
        private SuperMap.Desktop.UI.UIButton m_ButtonSetCurentScaleMin;
        private SuperMap.Desktop.UI.UIButton m_ButtonClearMinScale;
        private SuperMap.Desktop.UI.UITextBox m_TextBoxMinScale;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxMinScale;
    }
}
