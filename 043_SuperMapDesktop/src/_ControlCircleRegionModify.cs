/*
 * Lets the user edit a circular clip region's centre X, centre Y and radius, and preview it on the
 * active map's tracking layer. Three circles are kept: the caller's circle, an untouched clone
 * made at construction as the restore point, and a working clone that each text box writes into
 * when it loses focus. Apply copies the working clone into the caller's circle, styles it and
 * swaps it in as the tagged tracking object. Restore resets both circles from the untouched clone,
 * clears the tracking layer and refills the boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;
using System.Drawing;
using System.ComponentModel;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 矢量图裁剪对话框内容ControlCircleRegionModify类
    /// </summary>
    public class _ControlCircleRegionModify : SuperMap.Desktop.UI.UIUserControl
    {
        // 踩点图层的标记
        private const string m_trackTagCircle = "ClipCircle";

        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UILabel m_labelX;
        private SuperMap.Desktop.UI.UIButton m_buttonApply;
        /// <summary>
        /// The radius value reaches the working circle only in the LostFocus handler, not as the
        /// user types.
        /// </summary>
        private SuperMap.Desktop.UI.TextBoxNumeric m_numTextBoxRadius;
        private SuperMap.Desktop.UI.TextBoxNumeric m_numTextBoxX;
        private SuperMap.Desktop.UI.TextBoxNumeric m_numTextBoxY;
        private SuperMap.Desktop.UI.UIButton m_buttonRestore;
        private SuperMap.Desktop.UI.UILabel m_labelY;
        private SuperMap.Desktop.UI.UILabel m_labelRadius;
        /// <summary>
        /// 选中的圆形区域对象
        /// </summary>
        private SuperMap.Data.GeoCircle m_clipCircle;
        /// <summary>
        /// 选中的圆形区域对象的拷贝
        /// </summary>
        private SuperMap.Data.GeoCircle m_clipCircleOrg;
        /// <summary>
        /// 用以修改的圆形区域对象
        /// </summary>
        private SuperMap.Data.GeoCircle m_clipCircleModify;
        /// <summary>
        /// 地图窗口
        /// </summary>
        private SuperMap.UI.MapControl m_mapControl;

        /// <summary> 
        /// 清理所有正在使用的资源。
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelX = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonApply = new SuperMap.Desktop.UI.UIButton();
            this.m_numTextBoxRadius = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_numTextBoxX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_numTextBoxY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_buttonRestore = new SuperMap.Desktop.UI.UIButton();
            this.m_labelY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRadius = new SuperMap.Desktop.UI.UILabel();
            this.SuspendLayout();
            // 
            // m_labelX
            // 
            this.m_labelX.AutoSize = true;
            this.m_labelX.Location = new System.Drawing.Point(15, 12);
            this.m_labelX.Name = "m_labelX";
            this.m_labelX.Size = new System.Drawing.Size(17, 12);
            this.m_labelX.TabIndex = 1;
            this.m_labelX.Text = "X:";
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Location = new System.Drawing.Point(216, 7);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 7;
            this.m_buttonApply.Text = "Apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_numTextBoxRadius
            // 
            this.m_numTextBoxRadius.Location = new System.Drawing.Point(76, 63);
            this.m_numTextBoxRadius.Name = "m_numTextBoxRadius";
            this.m_numTextBoxRadius.NeedLimitDecimalDigits = true;
            this.m_numTextBoxRadius.ShowErrorTip = true;
            this.m_numTextBoxRadius.Size = new System.Drawing.Size(123, 21);
            this.m_numTextBoxRadius.TabIndex = 6;
            this.m_numTextBoxRadius.Text = "";
            this.m_numTextBoxRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numTextBoxRadius.Value = 0D;
            this.m_numTextBoxRadius.LostFocus += new System.EventHandler(this.m_numTextBoxRadius_LostFocus);
            // 
            // m_numTextBoxX
            // 
            this.m_numTextBoxX.Location = new System.Drawing.Point(76, 9);
            this.m_numTextBoxX.Name = "m_numTextBoxX";
            this.m_numTextBoxX.NeedLimitDecimalDigits = true;
            this.m_numTextBoxX.ShowErrorTip = true;
            this.m_numTextBoxX.Size = new System.Drawing.Size(123, 21);
            this.m_numTextBoxX.TabIndex = 2;
            this.m_numTextBoxX.Text = "";
            this.m_numTextBoxX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numTextBoxX.Value = 0D;
            this.m_numTextBoxX.LostFocus += new System.EventHandler(this.m_numTextBoxX_LostFocus);
            // 
            // m_numTextBoxY
            // 
            this.m_numTextBoxY.Location = new System.Drawing.Point(76, 36);
            this.m_numTextBoxY.Name = "m_numTextBoxY";
            this.m_numTextBoxY.NeedLimitDecimalDigits = true;
            this.m_numTextBoxY.ShowErrorTip = true;
            this.m_numTextBoxY.Size = new System.Drawing.Size(123, 21);
            this.m_numTextBoxY.TabIndex = 4;
            this.m_numTextBoxY.Text = "";
            this.m_numTextBoxY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numTextBoxY.Value = 0D;
            this.m_numTextBoxY.LostFocus += new System.EventHandler(this.m_numTextBoxY_LostFocus);
            // 
            // m_buttonRestore
            // 
            this.m_buttonRestore.Location = new System.Drawing.Point(216, 34);
            this.m_buttonRestore.Name = "m_buttonRestore";
            this.m_buttonRestore.Size = new System.Drawing.Size(75, 23);
            this.m_buttonRestore.TabIndex = 8;
            this.m_buttonRestore.Text = "Restore";
            this.m_buttonRestore.UseVisualStyleBackColor = true;
            this.m_buttonRestore.Click += new System.EventHandler(this.m_buttonRestore_Click);
            // 
            // m_labelY
            // 
            this.m_labelY.AutoSize = true;
            this.m_labelY.Location = new System.Drawing.Point(15, 39);
            this.m_labelY.Name = "m_labelY";
            this.m_labelY.Size = new System.Drawing.Size(17, 12);
            this.m_labelY.TabIndex = 3;
            this.m_labelY.Text = "Y:";
            // 
            // m_labelRadius
            // 
            this.m_labelRadius.AutoSize = true;
            this.m_labelRadius.Location = new System.Drawing.Point(15, 66);
            this.m_labelRadius.Name = "m_labelRadius";
            this.m_labelRadius.Size = new System.Drawing.Size(47, 12);
            this.m_labelRadius.TabIndex = 5;
            this.m_labelRadius.Text = "Radius:";
            // 
            // _ControlCircleRegionModify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_numTextBoxX);
            this.Controls.Add(this.m_numTextBoxY);
            this.Controls.Add(this.m_numTextBoxRadius);
            this.Controls.Add(this.m_buttonRestore);
            this.Controls.Add(this.m_buttonApply);
            this.Controls.Add(this.m_labelRadius);
            this.Controls.Add(this.m_labelY);
            this.Controls.Add(this.m_labelX);
            this.Name = "_ControlCircleRegionModify";
            this.Size = new System.Drawing.Size(522, 315);
            this.Load += new System.EventHandler(this._ControlCircleRegionModify_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// _ControlCircleRegionModify构造函数
        /// </summary>
        /// <param name="clipCircle"></param>
        public _ControlCircleRegionModify(SuperMap.Data.GeoCircle clipCircle)
        {
            // Any failure here is only logged, so the fields assigned after the failing step stay
            // null and later handlers fail into their own catch blocks.
            try
            {
                InitializeComponent();
                // Must follow InitializeComponent, since it overwrites the designer's placeholder
                // texts with resource strings.
                InitializeResources();
                this.m_clipCircle = clipCircle;
                // Edits go into the working clone, so the caller's circle changes only when Apply
                // is clicked, and this clone stays as the Restore point.
                this.m_clipCircleOrg = clipCircle.Clone() as GeoCircle;
                this.m_clipCircleModify = clipCircle.Clone() as GeoCircle;
                // If the active form is not an IFormMap, the cast yields null and reading
                // MapControl throws, leaving m_mapControl null.
                this.m_mapControl = (Application.ActiveForm as IFormMap).MapControl;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化资源文件
        /// </summary>
        private void InitializeResources()
        {
            this.m_labelRadius.Text = SpatialAnalystResources.String_Label_Radius;
            this.m_labelX.Text = SpatialAnalystResources.String_MapClip_X;
            this.m_labelY.Text = SpatialAnalystResources.String_MapClip_Y;
            this.m_buttonApply.Text = Properties.Resources.String_Button_Apply;
            this.m_buttonRestore.Text = SpatialAnalystResources.String_MapClip_Restore;
        }

        /// <summary>
        /// 定制矢量剪裁对话框加载事件
        /// </summary>
        private void _ControlCircleRegionModify_Load(object sender, EventArgs e)
        {
            try
            {
                // The boxes start from the caller's circle, which matches both clones at this
                // point.
                this.m_numTextBoxX.Value = m_clipCircle.Center.X;
                this.m_numTextBoxY.Value = m_clipCircle.Center.Y;
                this.m_numTextBoxRadius.Value = m_clipCircle.Radius;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 圆形区域x中心点坐标失去焦点事件
        /// </summary>
        private void m_numTextBoxX_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Only X is replaced and Y is kept from the working circle. For example, centre
                // (10, 20) with 15 typed into X becomes (15, 20).
                this.m_clipCircleModify.Center = new Point2D(this.m_numTextBoxX.Value, this.m_clipCircleModify.Center.Y);
            }
            catch (Exception exception)
            {
                // On failure the box is reset to the working circle's X, so the box and the circle
                // stay in step.
                this.m_numTextBoxX.Value = m_clipCircleModify.Center.X;
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 圆形区域y中心点坐标失去焦点事件
        /// </summary>
        private void m_numTextBoxY_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the X handler, keeping X and replacing only Y.
                this.m_clipCircleModify.Center = new Point2D(this.m_clipCircleModify.Center.X, this.m_numTextBoxY.Value);
            }
            catch (Exception exception)
            {
                this.m_numTextBoxY.Value = m_clipCircleModify.Center.Y;
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 圆形区域半径失去焦点事件
        /// </summary>
        private void m_numTextBoxRadius_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // The radius is applied as typed. This control does no range check of its own.
                this.m_clipCircleModify.Radius = this.m_numTextBoxRadius.Value;
            }
            catch (Exception exception)
            {
                this.m_numTextBoxRadius.Value = m_clipCircleModify.Radius;
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 应用按钮单击事件
        /// </summary>
        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            // The XML round trip writes the edits into the caller's existing object instead of
            // replacing the reference, so any code holding that circle sees the new geometry.
            try
            {
                // 修改圆形区域对象
                m_clipCircle.FromXML(m_clipCircleModify.ToXML());

                // 删除地图窗口中的踩点图层
                int i = m_mapControl.Map.TrackingLayer.IndexOf(m_trackTagCircle);
                // IndexOf gives -1 when no tagged object exists. Removing the earlier one first
                // means repeated Apply clicks replace the preview instead of stacking copies.
                if (i > -1)
                {
                    m_mapControl.Map.TrackingLayer.Remove(i);
                }

                // 设置圆形区域对象的显示样式
                GeoStyle geoStyle = new GeoStyle();
                geoStyle.LineColor = Color.Red;
                geoStyle.LineWidth = 0.5;
                // A fill opacity of 0 draws only the red 0.5-wide outline, so the map stays
                // visible under the circle.
                geoStyle.FillOpaqueRate = 0;
                m_clipCircle.Style = geoStyle;

                // 往踩点图层中增加圆形区域对象
                m_mapControl.Map.TrackingLayer.Add(m_clipCircle, m_trackTagCircle);

                // 刷新地图窗口
                m_mapControl.Map.RefreshTrackingLayer();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 还原按钮单击事件
        /// </summary>
        private void m_buttonRestore_Click(object sender, EventArgs e)
        {
            try
            {
                // A fresh clone is used so later edits cannot alter the restore point.
                m_clipCircleModify = m_clipCircleOrg.Clone() as GeoCircle;
                m_clipCircle.FromXML(m_clipCircleOrg.ToXML());

                // 清空踩点图层中的所有对象，刷新地图窗口
                m_mapControl.Map.TrackingLayer.Clear();
                // Clear removes every tracking object, not only the one tagged by this control.
                m_mapControl.Map.RefreshTrackingLayer();

                // The boxes are refilled after the circles are reset, so the next LostFocus writes
                // back the original values rather than stale ones.
                this.m_numTextBoxX.Value = m_clipCircleOrg.Center.X;
                this.m_numTextBoxY.Value = m_clipCircleOrg.Center.Y;
                this.m_numTextBoxRadius.Value = m_clipCircleOrg.Radius;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
