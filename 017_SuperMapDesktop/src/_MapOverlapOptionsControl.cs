/*
 * A drop-down panel for a map's overlap display options: six check boxes mirror the boolean flags
 * of a MapOverlapDisplayedOptions object, and two numeric boxes mirror its overlapped space width
 * and height. Assigning Options copies its values into the controls, and Paint copies them again
 * on each repaint. User edits flow back into the same object and then refresh the map of the form
 * that is currently active as an IFormMap. The size is written back when either numeric box
 * changes its value and when the attached drop-down closes.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Desktop.Properties;
    using SuperMap.Desktop.UI;
    using SuperMap.Mapping;

    /// <summary>
    /// 地图单次记录覆盖性显示选项窗口验证控件。
    /// </summary>
    public partial class _MapOverlapOptionsControl : UIUserControl
    {
        private _CustomizeToolStripDropDown m_dropDown;
        private MapOverlapDisplayedOptions m_options;

        public _MapOverlapOptionsControl()
        {
            // The controls must exist before the resource texts are set and before handlers are
            // attached to them.
            InitializeComponent();
            InitializeResource();
            this.RegisterEvents();
        }

        #region 属性

        /// <summary>
        /// The drop-down whose Closing event commits the width and height.
        /// </summary>
        internal _CustomizeToolStripDropDown DropDown
        {
            get { return this.m_dropDown; }
            set
            {
                // Null is ignored, so the current drop-down stays attached. The old drop-down's
                // handler is removed before the new one is hooked, so only the current drop-down
                // can trigger SetOverlapBounds.
                if (value != null)
                {
                    if (this.m_dropDown != null)
                    {
                        this.m_dropDown.Closing -= new ToolStripDropDownClosingEventHandler(this.m_dropDown_Closing);
                    }
                    this.m_dropDown = value;
                    if (this.m_dropDown != null)
                    {
                        this.m_dropDown.Closing += new ToolStripDropDownClosingEventHandler(this.m_dropDown_Closing);
                    }
                }
            }
        }

        /// <summary>
        /// The options object the controls edit in place, with no copy made. Null is ignored, so
        /// the last object set is kept.
        /// </summary>
        internal MapOverlapDisplayedOptions Options
        {
            get { return this.m_options; }
            set
            {
                if (value != null)
                {
                    this.m_options = value;
                    this.InitializeCheckState(value);
                }
            }
        }
        #endregion 属性

        private void InitializeResource()
        {
            this.m_checkBoxAllowPointOverlap.Text = MapViewResources.String_AllowPointOverlap;
            this.m_checkBoxAllowTextOverlap.Text = MapViewResources.String_AllowTextOverlap;
            this.m_checkBoxAllowTextAndPointOverlap.Text = MapViewResources.String_AllowTextAndPointOverlap;
            this.m_checkBoxAllowPointWithTextDisplay.Text = MapViewResources.String_AllowPointWithTextDisplay;
            this.m_checkBoxAllowThemeGraduatedSymbolOverlap.Text = MapViewResources.String_AllowThemeGraduatedSymbolOverlap;
            this.m_checkBoxAllowThemeGraphOverlap.Text = MapViewResources.String_AllowThemeGraphOverlap;

            this.m_groupBoxOverlapBounds.Text = MapViewResources.String_GroupBox_OverlappedSpaceSize;
            this.m_groupBoxOverlapItems.Text = MapViewResources.String_GroupBox_OverlapItems;
            this.m_labelHeight.Text = MapViewResources.String_Label_OverlapBoundsHeight;
            this.m_labelWidth.Text = MapViewResources.String_Label_OverlapBoundsWidth;
        }

        /// <summary>
        /// Only copies option values into the controls. The check boxes are not focused during this
        /// copy, so m_checkBox_CheckedChanged writes nothing back.
        /// </summary>
        private void InitializeCheckState(MapOverlapDisplayedOptions options)
        {
            this.m_checkBoxAllowPointOverlap.Checked = options.AllowPointOverlap;
            this.m_checkBoxAllowTextOverlap.Checked = options.AllowTextOverlap;
            this.m_checkBoxAllowTextAndPointOverlap.Checked = options.AllowTextAndPointOverlap;
            this.m_checkBoxAllowPointWithTextDisplay.Checked = options.AllowPointWithTextDisplay;
            this.m_checkBoxAllowThemeGraduatedSymbolOverlap.Checked = options.AllowThemeGraduatedSymbolOverlap;
            this.m_checkBoxAllowThemeGraphOverlap.Checked = options.AllowThemeGraphOverlap;
            this.m_textBoxOverlapWidth.Value = options.OverlappedSpaceSize.Width;
            this.m_textBoxOverlapHeight.Value = options.OverlappedSpaceSize.Height;
        }

        /// <summary>
        /// All six check boxes share one handler, because any single change rewrites all six flags
        /// together.
        /// </summary>
        private void RegisterEvents()
        {
            this.m_checkBoxAllowPointOverlap.CheckedChanged += new EventHandler(this.m_checkBox_CheckedChanged);
            this.m_checkBoxAllowTextOverlap.CheckedChanged += new EventHandler(this.m_checkBox_CheckedChanged);
            this.m_checkBoxAllowTextAndPointOverlap.CheckedChanged += new EventHandler(this.m_checkBox_CheckedChanged);
            this.m_checkBoxAllowPointWithTextDisplay.CheckedChanged += new EventHandler(this.m_checkBox_CheckedChanged);
            this.m_checkBoxAllowThemeGraduatedSymbolOverlap.CheckedChanged += new EventHandler(this.m_checkBox_CheckedChanged);
            this.m_checkBoxAllowThemeGraphOverlap.CheckedChanged += new EventHandler(this.m_checkBox_CheckedChanged);
            this.m_textBoxOverlapHeight.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxOverlapHeight_ValueChanged);
            this.m_textBoxOverlapWidth.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxOverlapWidth_ValueChanged);
        }

        #region 事件
        /// <summary>
        /// Opens the bounds dialog on the same options object and refreshes the active map only if
        /// it returns OK. Afterwards it shows the parent drop-down again when there is one.
        /// </summary>
        private void m_buttonOverlapBounds_Click(object sender, EventArgs e)
        {
            _FormOverlapBounds form = new _FormOverlapBounds();
            form.Options = this.m_options;
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                IFormMap activeMapForm = Application.ActiveForm as IFormMap;
                if (activeMapForm != null)
                {
                    activeMapForm.MapControl.Map.Refresh();
                }
            }

            if (this.Parent is ToolStripDropDown)
            {
                ((ToolStripDropDown)this.Parent).Show();
            }
        }

        private void m_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            IFormMap activatedIFormMap = Application.ActiveForm as IFormMap;
            UICheckBox checkbox = sender as UICheckBox;
            // The Focused test separates a user click from a value set in code, such as a Paint
            // reload, so only the user's own changes mark the map modified.
            if (this.m_options != null && activatedIFormMap != null && checkbox.Focused)
            {
                // Every flag is copied from its box, not just the box that changed, so the options
                // always match all six boxes.
                this.m_options.AllowPointOverlap = this.m_checkBoxAllowPointOverlap.Checked;
                this.m_options.AllowTextOverlap = this.m_checkBoxAllowTextOverlap.Checked;
                this.m_options.AllowTextAndPointOverlap = this.m_checkBoxAllowTextAndPointOverlap.Checked;
                this.m_options.AllowPointWithTextDisplay = this.m_checkBoxAllowPointWithTextDisplay.Checked;
                this.m_options.AllowThemeGraduatedSymbolOverlap = this.m_checkBoxAllowThemeGraduatedSymbolOverlap.Checked;
                this.m_options.AllowThemeGraphOverlap = this.m_checkBoxAllowThemeGraphOverlap.Checked;
                activatedIFormMap.MapControl.Map.IsModified = true;
                activatedIFormMap.MapControl.Map.Refresh();
            }
        }

        private void m_textBoxOverlapWidth_Validated(object sender, EventArgs e)
        {
            this.SetOverlapBounds();
        }

        private void m_textBoxOverlapHeight_Validated(object sender, EventArgs e)
        {
            this.SetOverlapBounds();
        }

        private void m_textBoxOverlapWidth_ValueChanged(object sender, EventArgs e)
        {
            this.SetOverlapBounds();
        }

        private void m_textBoxOverlapHeight_ValueChanged(object sender, EventArgs e)
        {
            this.SetOverlapBounds();
        }
        #endregion

        private void m_dropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            this.SetOverlapBounds();
        }

        /// <summary>
        /// It does nothing unless both an options object and an active map form exist.
        /// </summary>
        internal void SetOverlapBounds()
        {
            IFormMap activatedIFormMap = Application.ActiveForm as IFormMap;
            if (this.m_options != null && activatedIFormMap != null)
            {
                Size2D originalSize = this.m_options.OverlappedSpaceSize;
                // The map is flagged modified only on a real change. For example, if the stored
                // size is 0 x 0 and the width box reads 5, the map is flagged and the size becomes
                // (5, 0). With equal values the flag is left as it was.
                if (originalSize.Width != this.m_textBoxOverlapWidth.Value || this.m_options.OverlappedSpaceSize.Height != this.m_textBoxOverlapHeight.Value)
                {
                    activatedIFormMap.MapControl.Map.IsModified = true;
                }

                // A new Size2D is assigned and the map is refreshed even when nothing changed.
                this.m_options.OverlappedSpaceSize = new Size2D(this.m_textBoxOverlapWidth.Value, this.m_textBoxOverlapHeight.Value);
                activatedIFormMap.MapControl.Map.Refresh();
            }
        }

        /// <summary>
        /// Reloads every control from Options each time the control paints. Setting the numeric
        /// boxes here may raise ValueChanged and call SetOverlapBounds, but the values then match
        /// the stored size, so the map is not flagged modified.
        /// </summary>
        private void _MapOverlapOptionsControl_Paint(object sender, PaintEventArgs e)
        {
            if (this.Options != null)
            {
                this.InitializeCheckState(this.Options);
            }
        } 
    }
}
