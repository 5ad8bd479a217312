/*
 * Collects small WinForms and grid helpers for the desktop UI. It includes a placeholder
 * type-descriptor context with an empty container, and a combo box that checks and formats its
 * value through a validator. It also has a range list that can test whether it holds a cell, and a
 * grid text-box editor that attaches a UITypeEditor. A dialog returns a copied projected
 * coordinate system, shared grid cell views refresh their colors from TabularColorManager on each
 * read, and a tree view skips background erasing. The combo box and the grid editor both send
 * values through a validator object for conversion and display text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection.Emit;
namespace DevAge.ComponentModel
{
    internal class EmptyTypeDescriptorContext : ITypeDescriptorContext
    {

        /// <summary>
        /// Created once per context; Container always returns this same empty instance.
        /// </summary>
        EmptyContainer container = new EmptyContainer();

        /// <summary>
        /// Shared instance for callers that need an ITypeDescriptorContext but have no component,
        /// property or services to offer.
        /// </summary>
        public static readonly EmptyTypeDescriptorContext Empty = new EmptyTypeDescriptorContext();

        #region ITypeDescriptorContext Members

        public System.ComponentModel.IContainer Container
        {
            get
            {
                return container;
            }
        }

        public object Instance
        {
            get
            {
                return null;
            }
        }

        public void OnComponentChanged()
        {
        }

        /// <summary>
        /// Returning true lets a pending change go ahead; OnComponentChanged then does nothing.
        /// </summary>
        public bool OnComponentChanging()
        {
            return true;
        }

        public PropertyDescriptor PropertyDescriptor
        {
            get
            {
                return null;
            }
        } 
        #endregion

        #region IServiceProvider Members

        /// <summary>
        /// No services are offered, so every GetService lookup through this context yields null.
        /// </summary>
        public object GetService(Type serviceType)
        {
            return null;
        } 

        #endregion
    }

    internal class EmptyContainer : IContainer
    {
        #region IContainer Members

        public void Add(IComponent component, string name)
        {
            throw new NotImplementedException();
        }

        public void Add(IComponent component)
        {
            throw new NotImplementedException();
        }

        public ComponentCollection Components
        {
            get
            {
                // A new empty collection is built on each read, so callers always see zero
                // components.
                return new ComponentCollection(new IComponent[0]);
            }
        }

        public void Remove(IComponent component)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
namespace DevAge.Windows.Forms
{
    internal class DevAgeComboBox : ComboBox
    {
        private bool mFormatValue;
        private DevAge.ComponentModel.Validator.IValidator mValidator;

        /// <summary>
        /// Runs the base handling first so Validating subscribers see the event. An invalid entry
        /// then cancels the event, which keeps focus in the combo box. When FormatValue is on and a
        /// validator is set, a valid entry is rewritten to the validator's display string for the
        /// converted value.
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);

            object val;
            if (!IsValidValue(out val))
            {
                e.Cancel = true;
                return;
            }

            if (this.FormatValue && Validator != null)
                Text = Validator.ValueToDisplayString(val);

        }

        [System.ComponentModel.DefaultValue(false)]
        public bool FormatValue
        {
            get
            {
                return mFormatValue;
            }
            set
            {
                mFormatValue = value;
            }
        }

        [System.ComponentModel.DefaultValue(null)]
        public DevAge.ComponentModel.Validator.IValidator Validator
        {
            get
            {
                return mValidator;
            }
            set
            {
                // Rebinds only on a real change. The old validator's Changed handler is detached
                // before the new one is attached, so a replaced validator no longer refills this
                // control and the new one is hooked once.
                if (mValidator != value)
                {
                    if (mValidator != null)
                        mValidator.Changed -= new EventHandler(mValidator_Changed);

                    mValidator = value;
                    if (mValidator != null)
                        mValidator.Changed += new EventHandler(mValidator_Changed);

                    // Items and the drop-down style are rebuilt from the new validator, or the
                    // list is just cleared when it is null.
                    ApplyValidatorRules();
                }
            }
        }

        /// <summary>
        /// Runs whenever the validator reports a change, keeping the item list in step with its
        /// standard values.
        /// </summary>
        void mValidator_Changed(object sender, EventArgs e)
        {
            ApplyValidatorRules();
        }

        /// <summary>
        /// Picks the raw data by priority: a bound SelectedValue, then the SelectedItem, and the
        /// typed Text only when neither is set. For example, with nothing selected and text "12",
        /// data is "12". With a validator, the result and converted value come from IsValidObject;
        /// without one, any data is accepted and passed through unchanged.
        /// </summary>
        public bool IsValidValue(out object convertedValue)
        {
            object data;
            if (SelectedValue != null)
                data = SelectedValue;
            else if (SelectedItem != null)
                data = SelectedItem;
            else
                data = Text;

            if (Validator != null)
            {
                if (Validator.IsValidObject(data, out convertedValue))
                    return true;
                return false;
            }
            else
            {
                convertedValue = data;
                return true;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Value
        {
            // Reading an invalid entry throws ArgumentOutOfRangeException naming Text, so callers
            // should check IsValidValue first when input may be bad.
            get
            {
                object conv;
                if (IsValidValue(out conv))
                    return conv;
                else
                    throw new System.ArgumentOutOfRangeException("Text");
            }
            // Writing only sets Text. With no validator, null becomes an empty string and other
            // values use ToString.
            set
            {
                if (Validator != null)
                    Text = Validator.ValueToDisplayString(value);
                else
                {
                    if (value == null)
                        Text = "";
                    else
                        Text = value.ToString();
                }
            }
        }

        protected virtual void ApplyValidatorRules()
        {
            // Items are cleared even when there is no validator, which leaves the list empty.
            this.Items.Clear();
            if (Validator != null && Validator.StandardValues != null)
            {
                foreach (object var in Validator.StandardValues)
                    Items.Add(var);

                // DropDown lets the user type text that the validator converts from a string;
                // DropDownList limits input to the standard values.
                if (Validator.IsStringConversionSupported())
                    this.DropDownStyle = ComboBoxStyle.DropDown;
                else
                    DropDownStyle = ComboBoxStyle.DropDownList;
            }
        }

        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            base.OnFormat(e);

            // Only string display requests are handled. Other formatting, or any formatting
            // without a validator, keeps the base result.
            if (e.DesiredType != typeof(string))
                return;
            if (Validator == null)
                return;

            e.Value = Validator.ValueToDisplayString(e.ListItem);
        }
    }
}
namespace SourceGrid
{
    /// <summary>
    /// A Collection of Cells Range
    /// </summary>
	[Serializable]
    internal class RangeCollection : System.Collections.Generic.List<Range>
	{

        /// <summary>
        /// return true if the range collection contain the p_Position
        /// </summary>
        /// <param name="p_Position"></param>
        public bool ContainsCell(Position p_Position)
        {
            // Linear scan that stops at the first range containing the position; an empty
            // collection returns false.
            foreach (Range r in this)
                if (r.Contains(p_Position))
                    return true;

            return false;
        }
	}
}
namespace SourceGrid.Cells.Editors
{
    [System.ComponentModel.ToolboxItem(false)]
    internal class TextBoxUITypeEditor : TextBoxButton
    {
        public TextBoxUITypeEditor(Type p_Type)
            : base(p_Type)
        { }

        protected override System.Windows.Forms.Control CreateControl()
        {
            // This editor is the text box's validator, so typed text is converted and displayed
            // according to this editor's ValueType.
            DevAge.Windows.Forms.TextBoxUITypeEditor txt = new DevAge.Windows.Forms.TextBoxUITypeEditor();
            txt.BorderStyle = DevAge.Drawing.BorderStyle.None;
            txt.Validator = this;

            // Looks up the UITypeEditor registered for ValueType through TypeDescriptor; if none
            // is registered, the text box gets a null editor.
            object editor = System.ComponentModel.TypeDescriptor.GetEditor(this.ValueType, typeof(System.Drawing.Design.UITypeEditor));
            System.Drawing.Design.UITypeEditor typeEdit = null;
            if (txt != null)
                typeEdit = (System.Drawing.Design.UITypeEditor)editor;

            txt.UITypeEditor = typeEdit;

            return txt;
        }

        /// <summary>
        /// Hides the base property to expose the text box type that CreateControl builds.
        /// </summary>
        public new DevAge.Windows.Forms.TextBoxUITypeEditor Control
        {
            get
            {
                return (DevAge.Windows.Forms.TextBoxUITypeEditor)base.Control;
            }
        }
    }
}
namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 复制投影坐标系统窗体
    /// </summary>
    internal class _FormCopyPrjCoordSys : UIForm
    {
        // 提供要返回的坐标系统
        private SuperMap.Data.PrjCoordSys m_prjCoordSys;
        private System.ComponentModel.IContainer components;
        private CopyPrjCoordSysUserControl m_copyPrjCoordSysUserControl;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancle;

        /// <summary>
        /// 要复制的坐标系统
        /// </summary>
        public SuperMap.Data.PrjCoordSys PrjCoordSys
        {
            get
            {
                return m_prjCoordSys;
            }
        }

        /// <summary>
        /// 构造复制投影坐标系统窗体
        /// </summary>
        public _FormCopyPrjCoordSys()
        {
            InitializeComponent();

            // Starts null so PrjCoordSys reports nothing until OK succeeds. The resource strings
            // below replace the placeholder texts set by InitializeComponent, which must run
            // first.
            m_prjCoordSys = null;
            this.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_FormCopyPrjCoordSys_FormText;
            m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            m_buttonCancle.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
        }

        // 取要复制的坐标系统，如果成功，关闭窗体 
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Takes the system from the user control; a null result means it could not be
                // obtained.
                m_prjCoordSys = m_copyPrjCoordSysUserControl.PrjCoordSys;
                if (m_prjCoordSys == null)
                {
                    string strOut = string.Empty;
                    // 操作失败！
                    strOut = SuperMap.Desktop.UI.Properties.ControlsResources.String_GetCoordSys_Failed; 
                    SuperMap.Desktop.Application.ActiveApplication.Output.Output(strOut, SuperMap.Desktop.InfoType.Failed);
                    // A button's own DialogResult is assigned to the form before its Click
                    // handlers run, so resetting to None here keeps the dialog open after a
                    // failure.
                    DialogResult = DialogResult.None;
                }
                else
                {
                    // OK closes a modal dialog; the caller then reads PrjCoordSys.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch
            { 
            }
        }

        // 取消操作，关闭窗体
        private void m_buttonCancle_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
            }
            catch
            { 
            }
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
            this.m_buttonOK = new UIButton();
            this.m_buttonCancle = new UIButton();
            this.m_copyPrjCoordSysUserControl = new CopyPrjCoordSysUserControl();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonOK.Location = new System.Drawing.Point(199, 92);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancle
            // 
            this.m_buttonCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancle.Location = new System.Drawing.Point(279, 92);
            this.m_buttonCancle.Name = "m_buttonCancle";
            this.m_buttonCancle.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancle.TabIndex = 2;
            this.m_buttonCancle.Text = "Cancle";
            this.m_buttonCancle.UseVisualStyleBackColor = true;
            this.m_buttonCancle.Click += new System.EventHandler(this.m_buttonCancle_Click);
            // 
            // m_copyPrjCoordSysUserControl
            // 
            this.m_copyPrjCoordSysUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_copyPrjCoordSysUserControl.Location = new System.Drawing.Point(2, 3);
            this.m_copyPrjCoordSysUserControl.Name = "m_copyPrjCoordSysUserControl";
            this.m_copyPrjCoordSysUserControl.Size = new System.Drawing.Size(357, 83);
            this.m_copyPrjCoordSysUserControl.TabIndex = 0;
            // 
            // _FormCopyPrjCoordSys
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancle;
            this.ClientSize = new System.Drawing.Size(366, 127);
            this.Controls.Add(this.m_buttonCancle);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_copyPrjCoordSysUserControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(310, 154);
            this.Name = "_FormCopyPrjCoordSys";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormCopyPrjCoordSys";
            this.ResumeLayout(false);

        }
    }
}
namespace SuperMap.Desktop.UI {

	internal class SuperGridDefault  {

        /// <summary>
        /// 多选模式中记录集中最大允许选中的记录数
        /// </summary>
        public static readonly int PoolCapacity = 1000;

        /// <summary>
        /// 记录集中记录集隐藏时各个子控件具体显示的大小
        /// </summary>
        public static readonly SizeF HidenViewSize = new SizeF(4, 16);

        /// <summary>
        /// 记录集中记录集显示时各个子控件具体显示的大小
        /// </summary>
        public static readonly SizeF FilterViewSize = new SizeF(14, 16);

        /// <summary>
        /// Lazily created views, shared by every cell that is given them.
        /// </summary>
        private static SourceGrid.Cells.Views.Cell m_systemFieldView;
        private static SourceGrid.Cells.Views.Cell m_normalView;

        /// <summary>
        /// 当前系统字段的背景颜色
        /// </summary>
        public static Color CurrentSystemFieldBackColor
        {
            get
            {
                return TabularColorManager.SystemFieldBackColor;
            }
        }

        /// <summary>
        /// 当前系统字段的前景颜色
        /// </summary>
        public static Color CurrentSystemFieldForeColor
        {
            get
            {
                return TabularColorManager.SystemFieldForeColor;
            }
        }
        
        /// <summary>
        /// 当前普通字段的背景颜色
        /// </summary>
        public static Color CurrentNormalBackColor
        {
            get
            {
                return TabularColorManager.NormalBackColor;
            }
        }

        /// <summary>
        /// 当前普通字段的前景颜色
        /// </summary>
        public static Color CurrentNormalForeColor
        {
            get
            {
                return TabularColorManager.NormalForeColor;
            }
        }

        /// <summary>
        /// 系统字段。分类汇总之后的分组数。考虑到分类汇总后的效率问题，使用同一个可重复Model。
        /// </summary>
        public static SourceGrid.Cells.Views.Cell SystemFieldView
        {
            get
            {
                // Built once and reused. Later reads reload the colors from TabularColorManager,
                // so a color change reaches all cells sharing this view the next time the property
                // is read.
                if (m_systemFieldView == null)
                {
                    m_systemFieldView = new SourceGrid.Cells.Views.Cell()
                    {
                        BackColor = CurrentSystemFieldBackColor,
                        ForeColor = CurrentSystemFieldForeColor,
                        TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter
                    };
                }
                else
                {
                    m_systemFieldView.BackColor = CurrentSystemFieldBackColor;
                    m_systemFieldView.ForeColor = CurrentSystemFieldForeColor;
                }
                return m_systemFieldView;
            }
        }

        /// <summary>
        /// 普通字段
        /// </summary>
        public static SourceGrid.Cells.Views.Cell NormalView
        {
            get
            {
                // Same lazy, shared pattern as SystemFieldView, using the normal field colors.
                if (m_normalView == null)
                {
                    m_normalView = new SourceGrid.Cells.Views.Cell()
                    {
                        BackColor = CurrentNormalBackColor,
                        ForeColor = CurrentNormalForeColor,
                        TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter
                    };
                }
                else
                {
                    m_normalView.BackColor = CurrentNormalBackColor;
                    m_normalView.ForeColor = CurrentNormalForeColor;
                }
                return m_normalView;
            }
        }

        /// <summary>
        /// 活动行行头背景色的arrow大小
        /// </summary>
        public readonly static int ActiveRowHeaderArrowWidth = 16;

        /// <summary>
        /// 表示逻辑删除的边框
        /// </summary>
        public static DevAge.Drawing.RectangleBorder LogicalBorder = new DevAge.Drawing.RectangleBorder(new DevAge.Drawing.BorderLine(Color.Black, 4), new DevAge.Drawing.BorderLine(Color.Black, 4));
	}
}
namespace SuperMap.Desktop.UI
{
    internal class ColorSchemeRandom : SuperMap.Desktop.UI.ColorScheme
    {
        internal ColorSchemeRandom() {}
        /// <summary>
        /// Passes the source to the ColorScheme base constructor; this type declares no fields of
        /// its own.
        /// </summary>
        internal ColorSchemeRandom(ColorSchemeRandom scheme) : base((ColorScheme)scheme) {}
    }
    internal class PropertyTree : UITreeView
    {
        protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			const Int32 WM_ERASEBKGND=0x0014;
			// Background-erase messages are dropped instead of passed on, so the tree does not
			// clear its background before painting; every other message goes to the base handler.
			if (m.Msg!=WM_ERASEBKGND)
				base.WndProc(ref m);

		}
    }
}
