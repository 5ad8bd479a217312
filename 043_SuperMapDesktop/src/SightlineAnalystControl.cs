/*
 * Provides the side-panel editor for a sightline analysis, showing the role and X/Y/Z coordinates
 * of the one active point of a single sightline instance and writing coordinate edits back to that
 * instance. The AnalystInstances setter fills m_instances, UpdateData then refreshes the boxes
 * from the instance, and each ValueChanged handler builds a new point from the edited box and
 * calls SetPointLocation. The shared m_isFocused flag is the guard between the two directions: it
 * is false while code is writing into the boxes or moving a point, so those writes are not sent
 * back as user edits. UpdateData must follow the setter, because it reads m_instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class SightlineAnalystControl : RealspaceSpatialAnalystControl
    {
        /// <summary>
        /// Designer container, released in Dispose only when disposing is true.
        /// </summary>
        IContainer components;
        Desktop.UI.UIGroupBox m_groupBoxViewerPointInfo;
        TextBox m_textBoxRole;
        Desktop.UI.UILabel m_labelRole;
        Desktop.UI.TextBoxNumeric m_textBoxZ;
        Desktop.UI.TextBoxNumeric m_textBoxY;
        Desktop.UI.TextBoxNumeric m_textBoxX;
        Desktop.UI.UILabel m_labelZ;
        Desktop.UI.UILabel m_labelY;
        Desktop.UI.UILabel m_labelX;

        /// <summary>
        /// Typed copy of the base instance list, rebuilt on each AnalystInstances set; UpdateData
        /// and the handlers index it, always at entry 0 in the handlers.
        /// </summary>
        private List<SightlineInstance> m_instances;
        /// <summary>
        /// When true, box changes count as user edits; set false around programmatic updates to
        /// block feedback loops.
        /// </summary>
        private bool m_isFocused;  // 用于进行是否编辑的判断

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the managed container is released here; the base call still runs in every case.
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
            this.m_groupBoxViewerPointInfo = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelRole = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxZ = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelZ = new SuperMap.Desktop.UI.UILabel();
            this.m_labelY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelX = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxRole = new System.Windows.Forms.TextBox();
            this.m_groupBoxViewerPointInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxViewerPointInfo
            // 
            this.m_groupBoxViewerPointInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxViewerPointInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxViewerPointInfo.Controls.Add(this.m_textBoxRole);
            this.m_groupBoxViewerPointInfo.Controls.Add(this.m_labelRole);
            this.m_groupBoxViewerPointInfo.Controls.Add(this.m_textBoxZ);
            this.m_groupBoxViewerPointInfo.Controls.Add(this.m_textBoxY);
            this.m_groupBoxViewerPointInfo.Controls.Add(this.m_textBoxX);
            this.m_groupBoxViewerPointInfo.Controls.Add(this.m_labelZ);
            this.m_groupBoxViewerPointInfo.Controls.Add(this.m_labelY);
            this.m_groupBoxViewerPointInfo.Controls.Add(this.m_labelX);
            this.m_groupBoxViewerPointInfo.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxViewerPointInfo.Name = "m_groupBoxViewerPointInfo";
            this.m_groupBoxViewerPointInfo.Size = new System.Drawing.Size(248, 128);
            this.m_groupBoxViewerPointInfo.TabIndex = 0;
            this.m_groupBoxViewerPointInfo.TabStop = false;
            this.m_groupBoxViewerPointInfo.Text = "ViewPosition";
            // 
            // m_labelRole
            // 
            this.m_labelRole.AutoSize = true;
            this.m_labelRole.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRole.Location = new System.Drawing.Point(13, 23);
            this.m_labelRole.Name = "m_labelRole";
            this.m_labelRole.Size = new System.Drawing.Size(35, 12);
            this.m_labelRole.TabIndex = 0;
            this.m_labelRole.Text = "Role:";
            // 
            // m_textBoxZ
            // 
            this.m_textBoxZ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxZ.DecimalDigits = 22;
            this.m_textBoxZ.Location = new System.Drawing.Point(90, 100);
            this.m_textBoxZ.Name = "m_textBoxZ";
            this.m_textBoxZ.Size = new System.Drawing.Size(152, 21);
            this.m_textBoxZ.TabIndex = 7;
            this.m_textBoxZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxZ.Value = 0D;
            this.m_textBoxZ.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxZ_ValueChanged);
            // 
            // m_textBoxY
            // 
            this.m_textBoxY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxY.DecimalDigits = 22;
            this.m_textBoxY.Location = new System.Drawing.Point(90, 73);
            this.m_textBoxY.Name = "m_textBoxY";
            this.m_textBoxY.Size = new System.Drawing.Size(152, 21);
            this.m_textBoxY.TabIndex = 5;
            this.m_textBoxY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxY.Value = 0D;
            this.m_textBoxY.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxY_ValueChanged);
            // 
            // m_textBoxX
            // 
            this.m_textBoxX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxX.DecimalDigits = 22;
            this.m_textBoxX.Location = new System.Drawing.Point(90, 46);
            this.m_textBoxX.Name = "m_textBoxX";
            this.m_textBoxX.Size = new System.Drawing.Size(152, 21);
            this.m_textBoxX.TabIndex = 3;
            this.m_textBoxX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxX.Value = 0D;
            this.m_textBoxX.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxX_ValueChanged);
            // 
            // m_labelZ
            // 
            this.m_labelZ.AutoSize = true;
            this.m_labelZ.BackColor = System.Drawing.Color.Transparent;
            this.m_labelZ.Location = new System.Drawing.Point(13, 103);
            this.m_labelZ.Name = "m_labelZ";
            this.m_labelZ.Size = new System.Drawing.Size(17, 12);
            this.m_labelZ.TabIndex = 6;
            this.m_labelZ.Text = "Z:";
            // 
            // m_labelY
            // 
            this.m_labelY.AutoSize = true;
            this.m_labelY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelY.Location = new System.Drawing.Point(13, 76);
            this.m_labelY.Name = "m_labelY";
            this.m_labelY.Size = new System.Drawing.Size(17, 12);
            this.m_labelY.TabIndex = 4;
            this.m_labelY.Text = "Y:";
            // 
            // m_labelX
            // 
            this.m_labelX.AutoSize = true;
            this.m_labelX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelX.Location = new System.Drawing.Point(13, 49);
            this.m_labelX.Name = "m_labelX";
            this.m_labelX.Size = new System.Drawing.Size(17, 12);
            this.m_labelX.TabIndex = 2;
            this.m_labelX.Text = "X:";
            // 
            // m_textBoxRole
            // 
            this.m_textBoxRole.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxRole.Location = new System.Drawing.Point(90, 20);
            this.m_textBoxRole.Name = "m_textBoxRole";
            this.m_textBoxRole.ReadOnly = true;
            this.m_textBoxRole.Size = new System.Drawing.Size(152, 21);
            this.m_textBoxRole.TabIndex = 1;
            // 
            // SightlineAnalystControlNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxViewerPointInfo);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "SightlineAnalystControlNew";
            this.Size = new System.Drawing.Size(254, 274);
            this.m_groupBoxViewerPointInfo.ResumeLayout(false);
            this.m_groupBoxViewerPointInfo.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion
        /// <summary>
        /// 视线分析对话框控件构造函数
        /// </summary>
        public SightlineAnalystControl()
        {
            // Controls must exist before InitializeResources replaces their designer captions with
            // localized strings.
            InitializeComponent();
            InitializeResources();
        }

        /// <summary>
        /// 视线分析对话框控件的关联实例列表
        /// </summary>
        public override List<RealspaceAnalystInstance> AnalystInstances
        {
            set
            {
                // A fresh list each time, so a previous selection never lingers; entries are cast
                // with as in the same order as value.
                m_instances = new List<SightlineInstance>();
                foreach (RealspaceAnalystInstance instance in value)
                {
                    m_instances.Add(instance as SightlineInstance);
                }
                // The base keeps the untyped list, which the getter returns unchanged.
                base.AnalystInstances = value;

            }
            get
            {
                return base.AnalystInstances;
            }
        }

        /// <summary>
        /// 资源化
        /// </summary>
        private void InitializeResources()
        {
            // A failed resource lookup is logged and leaves the designer captions in place.
            try
            {
                this.m_groupBoxViewerPointInfo.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_GroupBox_StopInfo;
                this.m_labelRole.Text = SuperMap.Desktop.Properties.SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_Role;
                this.m_labelX.Text = SuperMap.Desktop.Properties.Resources.String_Coordinate_X;
                this.m_labelY.Text = SuperMap.Desktop.Properties.Resources.String_Coordinate_Y;
                this.m_labelZ.Text = SuperMap.Desktop.Properties.Resources.String_Coordinate_Z;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据更新 - 要素属性条目发生变化的时候调用此方法
        /// </summary>
        public override void UpdateData()
        {
            // Blocks the ValueChanged handlers while Value is assigned below; the finally block
            // restores it even on error.
            this.m_isFocused = false;
            try
            {
                // Boxes start disabled and are enabled only for exactly one instance with exactly
                // one active point, which is the case the handlers' [0] indexing relies on.
                this.m_textBoxX.Enabled = false;
                this.m_textBoxY.Enabled = false;
                this.m_textBoxZ.Enabled = false;
                if (m_instances != null && m_instances.Count == 1)//目前设计只支持单实例操作
                {
                    SightlineInstance instance = m_instances[0];
                    List<Point3D> selectedPoints = instance.ActivePoints;
                    // Editing is offered only when a single point is selected; zero or several
                    // points fall to the clearing branch.
                    if (selectedPoints.Count == 1)
                    {
                        this.m_textBoxX.Enabled = true;
                        this.m_textBoxY.Enabled = true;
                        this.m_textBoxZ.Enabled = true;

                        //球面需要限制范围, 非球面不做限制
                        if (instance.SceneControl.Scene.Type == SceneType.Globe)
                        {
                            // On a globe scene X and Y are treated as longitude and latitude, e.g.
                            // X is held to -180..180 and Y to -90..90; Z has no limit in either
                            // case.
                            m_textBoxX.MinValue = -180;
                            m_textBoxX.MaxValue = 180;
                            m_textBoxX.RangeType = RangeType.MinMax;
                            m_textBoxY.MinValue = -90;
                            m_textBoxY.MaxValue = 90;
                            m_textBoxY.RangeType = RangeType.MinMax;
                        }
                        else
                        {
                            // Non-globe scenes widen the limits to the full double range;
                            // RangeType is left as it was.
                            m_textBoxX.MinValue = Double.MinValue;
                            m_textBoxX.MaxValue = Double.MaxValue;
                            m_textBoxY.MinValue = Double.MinValue;
                            m_textBoxY.MaxValue = Double.MaxValue;
                        }

                        // These assignments raise ValueChanged, which the cleared flag turns into
                        // no-ops.
                        m_textBoxX.Value = selectedPoints[0].X;
                        m_textBoxY.Value = selectedPoints[0].Y;
                        m_textBoxZ.Value = selectedPoints[0].Z;

                        SightlinePointType pointType = m_instances[0].ActivePointType;
                        // Role text is derived from the instance's active point type via the
                        // toolkit lookup.
                        m_textBoxRole.Text = _RealspaceSpatialAnalystToolkit.GetStrBySightlinePointType(pointType);
                    }
                    else
                    {
                        // Coordinates are blanked rather than showing one of several points.
                        m_textBoxX.Text = string.Empty;
                        m_textBoxY.Text = string.Empty;
                        m_textBoxZ.Text = string.Empty;

                        bool isRoleConsistent = true;
                        // The first instance's type is the reference; a role is shown only if
                        // every later instance matches it, otherwise the box is emptied.
                        SightlinePointType type = m_instances[0].ActivePointType;//取首个实例
                        for(int i =1;i<m_instances.Count;i++)
                        {
                            if (!m_instances[i].ActivePointType.Equals(type))
                            {
                                isRoleConsistent = false;
                                break;
                            }
                        }
                        if (isRoleConsistent)
                        {
                            m_textBoxRole.Text = _RealspaceSpatialAnalystToolkit.GetStrBySightlinePointType(type);
                        }
                        else
                        {
                            m_textBoxRole.Text = string.Empty;
                        }

                        
                    }
                }
            }
            catch (Exception exception)
            {
                // Only the stack trace is sent to the output window; the panel keeps whatever
                // state it had reached.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.m_isFocused = true;
            }
        }

        /// <summary>
        /// 视线控件x的改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxX_ValueChanged(object sender, EventArgs e)
        {
            // Acts only on user edits that passed the box's own validation, e.g. an out-of-range
            // globe longitude is ignored.
            if (this.m_isFocused && m_textBoxX.CurrentErrorType == Desktop.UI.TextBoxNumeric.ErrorType.None)
            {
                // Cleared so that any ValueChanged raised while the point is being moved does not
                // start a second move.
                this.m_isFocused = false;
                try
                {
                Point3D oldPosition = m_instances[0].ActivePoints[0];
                // Only X changes: old (10, 20, 5) with 12 typed gives new (12, 20, 5).
                Point3D newPosition = new Point3D(m_textBoxX.Value, oldPosition.Y, oldPosition.Z);
                if (m_instances[0].ActivePointType == SightlinePointType.TargetPoint)
                {
                    // A target point keeps its name, looked up in TargetPointsInfo by its old
                    // position before the move.
                    m_instances[0].SetPointLocation(oldPosition, newPosition, m_instances[0].TargetPointsInfo[oldPosition], SightlinePointType.TargetPoint);
                }
                else
                {
                    // Any non-target type is moved as the view point, keeping ViewPointName.
                    m_instances[0].SetPointLocation(oldPosition, newPosition, m_instances[0].ViewPointName, SightlinePointType.ViewPoint);
                }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
                finally
                {
                    this.m_isFocused = true;
                }
            }
        }

        /// <summary>
        /// 视线控件y的改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxY_ValueChanged(object sender, EventArgs e)
        {
            // Same guard as the X handler, checked against the Y box's validation state.
            if (this.m_isFocused && this.m_textBoxY.CurrentErrorType == Desktop.UI.TextBoxNumeric.ErrorType.None)
            {
                this.m_isFocused = false;
                try
                {
                Point3D oldPosition = m_instances[0].ActivePoints[0];
                // Only Y is replaced; X and Z are copied from the current active point.
                Point3D newPosition = new Point3D(oldPosition.X, m_textBoxY.Value, oldPosition.Z);
                if (m_instances[0].ActivePointType == SightlinePointType.TargetPoint)
                {
                    // Target name is taken by the old position key, so the lookup must happen
                    // before the point moves.
                    m_instances[0].SetPointLocation(oldPosition, newPosition, m_instances[0].TargetPointsInfo[oldPosition], SightlinePointType.TargetPoint);
                }
                else
                {
                    m_instances[0].SetPointLocation(oldPosition, newPosition, m_instances[0].ViewPointName, SightlinePointType.ViewPoint);
                }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
                finally
                {
                    this.m_isFocused = true;
                }
            }
        }

        /// <summary>
        /// 视线控件z的改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxZ_ValueChanged(object sender, EventArgs e)
        {
            // Unlike the X and Y handlers, the try covers the guard too, so the finally below
            // resets the flag on every call.
            try
            {
                if (this.m_isFocused && this.m_textBoxZ.CurrentErrorType == Desktop.UI.TextBoxNumeric.ErrorType.None)
                {
                    this.m_isFocused = false;

                    Point3D oldPosition = m_instances[0].ActivePoints[0];
                    // Old (10, 20, 5) with 8 typed becomes (10, 20, 8).
                    Point3D newPosition = new Point3D(oldPosition.X, oldPosition.Y, m_textBoxZ.Value);//实际只改变Z值
                    if (m_instances[0].ActivePointType == SightlinePointType.TargetPoint)
                    {
                        m_instances[0].SetPointLocation(oldPosition, newPosition, m_instances[0].TargetPointsInfo[oldPosition], SightlinePointType.TargetPoint);
                    }
                    else
                    {
                        m_instances[0].SetPointLocation(oldPosition, newPosition, m_instances[0].ViewPointName, SightlinePointType.ViewPoint);
                    }
                    // Restores the flag on success; the finally block repeats this for the failing
                    // path.
                    this.m_isFocused = true;
                }
            }
            catch (Exception exception)
            {
                // Errors from the move are logged, not rethrown, so the edit is simply dropped.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.m_isFocused = true;
            }
            
        }

    }
}
