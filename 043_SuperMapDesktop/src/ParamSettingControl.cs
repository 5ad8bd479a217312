/*
 * Edits the settings of one or more dynamic 3D viewshed instances inside a popup panel. Assigning
 * Instances calls UpdateData, which copies the instances' values into the controls. Each change
 * handler then writes the edited value back to every instance in the list, and for colors and
 * quality it rebuilds the viewshed. The m_isFocus flag separates these two directions: it is false
 * while the code fills the controls, so the change handlers skip their writes. The click, focus
 * and dropdown-closed handlers manage the ToolStripDropDown that hosts this control, keeping it
 * open during color and quality picks and closing it when focus leaves a text box.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Realspace.SpatialAnalyst;
using System.Reflection;

namespace SuperMap.Desktop
{
    internal partial class ParamSettingControl : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary>
        /// Controls must exist before their texts, ranges and combo items are set, so
        /// InitializeComponent has to run before the other two initializers.
        /// </summary>
        public ParamSettingControl()
        {
            InitializeComponent();
            InitializeResourcees();
            // Fills the quality combo while m_isFocus is false, so selecting the default item does
            // not reach the change handler before any Instances list has been assigned.
            InitializeAnalystQuality();
        }

        /// <summary>
        /// Stays null until DropDown is assigned a non-null value.
        /// </summary>
        private SuperMap.Desktop.UI._CustomizeToolStripDropDown m_dropDown = null;

        public SuperMap.Desktop.UI._CustomizeToolStripDropDown DropDown
        {
            get { return m_dropDown; }
            set
            {
                // A null assignment is ignored, so once a dropdown has been set it can only be
                // replaced, never cleared.
                if (value != null)
                {
                    if (m_dropDown != null)
                    {
                        // The old dropdown is unsubscribed first, so the Closing handler stays
                        // attached to one dropdown at a time and is never added twice.
                        m_dropDown.Closing -= m_dropDown_Closing;
                    }
                    m_dropDown = value;
                    if (m_dropDown != null)
                    {
                        m_dropDown.Closing += m_dropDown_Closing;
                    }
                }
            }
        }

        private void m_dropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
        }

        private List<ViewShed3DDynamicInstance> m_instances = null;

        /// <summary>
        /// The list is stored as the same object the caller passed in, and every handler iterates
        /// it when the user edits, so instances added to or removed from it later are also affected
        /// by later edits.
        /// </summary>
        public List<ViewShed3DDynamicInstance> Instances
        {
            get { return m_instances; }
            set
            {
                m_instances = value;
                // Every assignment refreshes the controls from the new list; a null or empty list
                // leaves the controls as they were.
                UpdateData();
            }
        }

        /// <summary>
        /// True while the user is editing; set to false while code fills the controls so that the
        /// change handlers do not write back the values they are loading.
        /// </summary>
        private bool m_isFocus = true;
        
        /// <summary>
        /// Writes one axis of the relative distance to every instance, chosen by the index of the
        /// edited box in the header array.
        /// </summary>
        private void m_textBoxRelativeDistance_ValueChanged(object sender, UI.TextBoxNumericWithHeaderArray.ValueChangedEventHandlerEventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    // Index 0, 1 and 2 map to X, Y and Z in the order the headers are set in
                    // InitializeResourcees; for example, typing 5 into the second box gives
                    // e.Index 1, and every instance whose RelativeDistanceY is not already 5 is
                    // set to 5.
                    if (e.Index == 0)
                    {
                        for (int i = 0; i < m_instances.Count; i++)
                        {
                            // The value is read back from the control's Values array and unboxed
                            // as a double; when that element does not hold a double, the cast
                            // throws and the catch below only logs it.
                            if (m_instances[i].RelativeDistanceX != (double)((object[])m_textBoxRelativeDistance.Values)[0])
                            {
                                m_instances[i].RelativeDistanceX = (double)((object[])m_textBoxRelativeDistance.Values)[0];
                            }
                        }
                    }
                    else if (e.Index == 1)
                    {
                        for (int i = 0; i < m_instances.Count; i++)
                        {
                            if (m_instances[i].RelativeDistanceY != (double)((object[])m_textBoxRelativeDistance.Values)[1])
                            {
                                m_instances[i].RelativeDistanceY = (double)((object[])m_textBoxRelativeDistance.Values)[1];
                            }
                        }
                    }
                    else if (e.Index == 2)
                    {
                        for (int i = 0; i < m_instances.Count; i++)
                        {
                            if (m_instances[i].RelativeDistanceZ != (double)((object[])m_textBoxRelativeDistance.Values)[2])
                            {
                                m_instances[i].RelativeDistanceZ = (double)((object[])m_textBoxRelativeDistance.Values)[2];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors in this control are logged only as a stack trace to the application's
                // output window, not rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies the bottom altitude from the text box to the selected instances.
        /// </summary>
        private void m_textBoxBottomAltitude_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    for (int i = 0; i < m_instances.Count; i++)
                    {
                        // Instances that are currently playing are skipped, so with a mixed
                        // selection only the stopped ones take the new altitude.
                        if (!(m_instances[i].IsPlaying))
                        {
                            m_instances[i].BottomAltitde = m_textBoxBottomAltitude.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies the pitch value to every instance.
        /// </summary>
        private void m_textBoxPitch_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    // Writes only when the text box reports no error; its valid range of -90 to 90
                    // is configured in InitializeResourcees.
                    if (m_textBoxPitch.CurrentErrorType == SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.NoError)
                    {
                        for (int i = 0; i < m_instances.Count; i++)
                        {
                            m_instances[i].Pitch = m_textBoxPitch.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies the direction value to every instance; the text box range is set to -180 to 180
        /// in InitializeResourcees.
        /// </summary>
        private void m_textBoxDirection_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    // Writes only when the text box reports no error, so values that fail its
                    // validation never reach the instances.
                    if (m_textBoxDirection.CurrentErrorType == SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.NoError)
                    {
                        for (int i = 0; i < m_instances.Count; i++)
                        {
                            m_instances[i].Direction = m_textBoxDirection.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Shared by both color buttons when they are clicked.
        /// </summary>
        private void ColorButton_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDown dropDown = this.Parent as ToolStripDropDown;
                if (dropDown != null)
                {
                    // Turning off AutoClose keeps the hosting popup open while the color picker
                    // takes focus; afterwards the popup closes only through explicit calls such as
                    // the one in TextBox_LostFocus.
                    dropDown.AutoClose = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Shared by both color buttons when their color picker closes.
        /// </summary>
        private void ColorButton_ColorDropDownClosed(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDown dropDown = this.Parent as ToolStripDropDown;
                if (dropDown != null)
                {
                    // Focus goes back to the hosting popup after the picker closes, so a later
                    // LostFocus on a text box sees the popup as focused and does not close it.
                    dropDown.Focus();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Sets the visible-area color on each instance's viewshed.
        /// </summary>
        private void m_buttonVisibleAreaColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    for (int i = 0; i < m_instances.Count; i++)
                    {
                        m_instances[i].Viewshed3D.VisibleAreaColor = m_buttonVisibleAreaColor.Color;
                        // The viewshed is rebuilt after the property change so that the new color
                        // takes effect on each instance.
                        m_instances[i].Viewshed3D.Build();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same as the visible-area handler but for the hidden-area color, again rebuilding each
        /// viewshed.
        /// </summary>
        private void m_buttonHiddenAreaColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    for (int i = 0; i < m_instances.Count; i++)
                    {
                        m_instances[i].Viewshed3D.HiddenAreaColor = m_buttonHiddenAreaColor.Color;
                        m_instances[i].Viewshed3D.Build();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies the chosen analysis quality to every instance and rebuilds each viewshed.
        /// </summary>
        private void m_comboBoxAnalystQuality_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    foreach (var instance in m_instances)
                    {
                        // The combo item's Data holds the AnalysisQuality value stored in
                        // InitializeAnalystQuality; when UpdateData clears the selection to -1,
                        // SelectedItem is null, but m_isFocus is false at that moment, so this
                        // line does not run.
                        instance.Viewshed3D.Quality = (SuperMap.Realspace.SpatialAnalyst.AnalysisQuality)(m_comboBoxAnalystQuality.SelectedItem as SuperMap.Desktop.UI.ComboBoxItem).Data;
                        instance.Viewshed3D.Build();
                    }
                    // After the selection, the hosting popup is kept open and focused again, since
                    // the combo's own dropdown has taken focus from it.
                    ToolStripDropDown dropDown = this.Parent as ToolStripDropDown;
                    if (dropDown != null)
                    {
                        dropDown.AutoClose = false;
                        dropDown.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化资源文件
        /// </summary>
        private void InitializeResourcees()
        {
            // Replaces the designer's placeholder texts with localized strings and sets the
            // numeric ranges for direction and pitch.
            try
            {
                this.m_groupBoxOffset.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_GroupBox_OffsetSetting;
                this.m_labelBottomAltitude.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_BottomAltitude;
                this.m_labelRelativeDistance.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_RelativeDistance;
                // The three header captions become the localized X, Y and Z labels, in the order
                // that the relative distance handler maps to indices 0, 1 and 2.
                this.m_textBoxRelativeDistance.Headers = new string[] { Resources.String_Coordinate_X, Resources.String_Coordinate_Y, Resources.String_Coordinate_Z };

                this.m_groupBoxOtherParam.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Groupbox_OtherParamSetting;
                this.m_labelDirection.Text = SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Label_Direction;
                this.m_labelPitch.Text = SpatialAnalystResources.String_RealSpaceSpatialAnalyst_Label_Pitch;
                this.m_labelVisibleAreaColor.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_VisibleAreaColor;
                this.m_labelHiddenAreaColor.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_HiddenAreaColor;
                this.m_labelAnalystQuality.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_Quality;

                // Direction is limited to -180 through 180.
                this.m_textBoxDirection.MinValue = -180;
                this.m_textBoxDirection.MaxValue = 180;
                this.m_textBoxDirection.RangeType = SuperMap.Desktop.RangeType.ValueInRange;

                // Pitch is limited to -90 through 90.
                this.m_textBoxPitch.MinValue = -90;
                this.m_textBoxPitch.MaxValue = 90;
                this.m_textBoxPitch.RangeType = SuperMap.Desktop.RangeType.ValueInRange;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化分析精度下拉框内容
        /// </summary>
        private void InitializeAnalystQuality()
        {
            try
            {
                // Disabled so that clearing and refilling the combo and setting the default
                // selection do not fire writes to instances.
                this.m_isFocus = false;
                this.m_comboBoxAnalystQuality.Items.Clear();
                // Items are added in the order Low, Medium, High; UpdateData later finds the item
                // to select by comparing each item's Data with the instance's quality.
                this.m_comboBoxAnalystQuality.Items.Add(new UI.ComboBoxItem()
                {
                    Data = SuperMap.Realspace.SpatialAnalyst.AnalysisQuality.Low,
                    Name = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Quality_Low
                });
                this.m_comboBoxAnalystQuality.Items.Add(new UI.ComboBoxItem()
                {
                    Data = SuperMap.Realspace.SpatialAnalyst.AnalysisQuality.Medium,
                    Name = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Quality_Medium
                });
                this.m_comboBoxAnalystQuality.Items.Add(new UI.ComboBoxItem()
                    {
                        Data = SuperMap.Realspace.SpatialAnalyst.AnalysisQuality.High,
                        Name = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Quality_High
                    });
                // Index 1 makes Medium the default until UpdateData selects an instance's own
                // quality.
                this.m_comboBoxAnalystQuality.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Restored in finally so the control accepts edits again even if filling the combo
                // threw.
                this.m_isFocus = true;
            }
        }

        /// <summary>
        /// 更新窗口内容
        /// </summary>
        private void UpdateData()
        {
            // Every control assignment below would otherwise raise a change handler that writes
            // the loaded value straight back to the instances.
            m_isFocus = false;
            try
            {
                if (m_instances != null && m_instances.Count > 0)
                {
                    ViewShed3DDynamicInstance instance1 = m_instances[0];
                    #region //list中只有一个
                    // With a single instance every control shows its value directly.
                    if (m_instances.Count == 1)
                    {
                        this.m_textBoxBottomAltitude.Value = instance1.BottomAltitde;
                        // The altitude box is locked while that single instance is playing,
                        // matching the altitude handler, which skips playing instances.
                        this.m_textBoxBottomAltitude.Enabled = !instance1.IsPlaying;
                        this.m_textBoxRelativeDistance.Values = new object[] { instance1.RelativeDistanceX, instance1.RelativeDistanceY, instance1.RelativeDistanceZ };
                        this.m_textBoxDirection.Value = instance1.Direction;
                        this.m_textBoxPitch.Value = instance1.Pitch;

                        this.m_buttonVisibleAreaColor.Color = instance1.Viewshed3D.VisibleAreaColor;
                        this.m_buttonHiddenAreaColor.Color = instance1.Viewshed3D.HiddenAreaColor;
                        foreach (UI.ComboBoxItem item in this.m_comboBoxAnalystQuality.Items)
                        {
                            if ((SuperMap.Realspace.SpatialAnalyst.AnalysisQuality)item.Data == instance1.Viewshed3D.Quality)
                            {
                                this.m_comboBoxAnalystQuality.SelectedItem = item;
                                break;
                            }
                        }
                    }
                    #endregion
                    else
                    {
                        // With several instances, each flag stays true only if every other
                        // instance has the same value as the first one.
                        bool bottomAltitudeSame, relativeDistanceXSame, relativeDistanceYSame, relativeDistanceZSame, directionSame, pitchSame, visibleColorSame, hiddenColorSame, qualitySame;
                        bottomAltitudeSame = true;
                        relativeDistanceXSame = true;
                        relativeDistanceYSame = true;
                        relativeDistanceZSame = true;
                        directionSame = true;
                        pitchSame = true;
                        visibleColorSame = true;
                        hiddenColorSame = true;
                        qualitySame = true;
                        // Starts at 1 because the first instance is the reference that the others
                        // are compared with.
                        for (int i = 1; i < m_instances.Count; i++)
                        {
                            // Each other instance's value is read by name through GetProperty and
                            // compared with the first instance's value using Equals on the boxed
                            // result; for example, altitudes 10, 10 and 12 leave
                            // bottomAltitudeSame false, and a null result from GetProperty also
                            // counts as different.
                            if (!(instance1.BottomAltitde.Equals(this.GetProperty(m_instances[i], "BottomAltitde"))))
                            {
                                if (bottomAltitudeSame)
                                {
                                    bottomAltitudeSame = false;
                                }
                            }
                            if (!(instance1.RelativeDistanceX.Equals(this.GetProperty(m_instances[i], "RelativeDistanceX"))))
                            {
                                if (relativeDistanceXSame)
                                {
                                    relativeDistanceXSame = false;
                                }
                            }
                            if (!(instance1.RelativeDistanceY.Equals(this.GetProperty(m_instances[i], "RelativeDistanceY"))))
                            {
                                if (relativeDistanceYSame)
                                {
                                    relativeDistanceYSame = false;
                                }
                            }
                            if (!(instance1.RelativeDistanceZ.Equals(this.GetProperty(m_instances[i], "RelativeDistanceZ"))))
                            {
                                if (relativeDistanceZSame)
                                {
                                    relativeDistanceZSame = false;
                                }
                            }
                            if (!(instance1.Direction.Equals(this.GetProperty(m_instances[i], "Direction"))))
                            {
                                if (directionSame)
                                {
                                    directionSame = false;
                                }
                            }
                            if (!(instance1.Pitch.Equals(this.GetProperty(m_instances[i], "Pitch"))))
                            {
                                if (pitchSame)
                                {
                                    pitchSame = false;
                                }
                            }
                            if (!(instance1.Viewshed3D.VisibleAreaColor.Equals(this.GetProperty(m_instances[i].Viewshed3D, "VisibleAreaColor"))))
                            {
                                if (visibleColorSame)
                                {
                                    visibleColorSame = false;
                                }
                            }
                            if (!(instance1.Viewshed3D.HiddenAreaColor.Equals(this.GetProperty(m_instances[i].Viewshed3D, "HiddenAreaColor"))))
                            {
                                if (hiddenColorSame)
                                {
                                    hiddenColorSame = false;
                                }
                            }
                            if (!(instance1.Viewshed3D.Quality.Equals(this.GetProperty(m_instances[i].Viewshed3D, "Quality"))))
                            {
                                if (qualitySame)
                                {
                                    qualitySame = false;
                                }
                            }
                        }
                        // Shared values are shown; differing values leave the field blank rather
                        // than showing the first instance's value.
                        if (bottomAltitudeSame)
                        {
                            this.m_textBoxBottomAltitude.Value = instance1.BottomAltitde;
                        }
                        else
                        {
                            this.m_textBoxBottomAltitude.Text = string.Empty;
                        }
                        // In the multi-instance case the box stays enabled even if some instances
                        // are playing; the altitude handler then updates only the ones that are
                        // not playing.
                        this.m_textBoxBottomAltitude.Enabled = true;
                        // Each axis becomes either the shared double or an empty string for a
                        // blank box, so the Values array can mix both types.
                        object test1 = string.Empty;
                        if (relativeDistanceXSame)
                        { test1 = instance1.RelativeDistanceX; }
                        object test2 = string.Empty;
                        if (relativeDistanceYSame)
                        { test2 = instance1.RelativeDistanceY; }
                        object test3 = string.Empty;
                        if (relativeDistanceZSame)
                        { test3 = instance1.RelativeDistanceZ; }
                        this.m_textBoxRelativeDistance.Values = new object[] { test1, test2, test3 };
                        if (directionSame)
                        {
                            this.m_textBoxDirection.Value = instance1.Direction;
                        }
                        else
                        {
                            this.m_textBoxDirection.Text = string.Empty;
                        }
                        if (pitchSame)
                        {
                            this.m_textBoxPitch.Value = instance1.Pitch;
                        }
                        else
                        {
                            this.m_textBoxPitch.Text = string.Empty;
                        }
                        if (visibleColorSame)
                        {
                            this.m_buttonVisibleAreaColor.Color = instance1.Viewshed3D.VisibleAreaColor;
                        }
                        else
                        {
                            // Colors that differ across instances are shown as Transparent.
                            this.m_buttonVisibleAreaColor.Color = System.Drawing.Color.Transparent;
                        }
                        if (hiddenColorSame)
                        {
                            this.m_buttonHiddenAreaColor.Color = instance1.Viewshed3D.HiddenAreaColor;
                        }
                        else
                        {
                            this.m_buttonHiddenAreaColor.Color = System.Drawing.Color.Transparent;
                        }
                        if (qualitySame)
                        {
                            foreach (UI.ComboBoxItem item in this.m_comboBoxAnalystQuality.Items)
                            {
                                if ((SuperMap.Realspace.SpatialAnalyst.AnalysisQuality)item.Data == instance1.Viewshed3D.Quality)
                                {
                                    this.m_comboBoxAnalystQuality.SelectedItem = item;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Index -1 clears the selection when the instances have different
                            // qualities.
                            this.m_comboBoxAnalystQuality.SelectedIndex = -1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Restored in finally so later user edits are written back even if loading threw
                // part way through.
                m_isFocus = true;
            }
        }

        /// <summary>
        /// Reads a public property by name through reflection and returns the boxed value, or null
        /// when no property has that name or when reading it throws; a null classInstance also ends
        /// with null after the exception is logged.
        /// </summary>
        private object GetProperty(object classInstance, string propertyName)
        {
            object value = null;
            try
            {
                Type instanceType = classInstance.GetType();
                PropertyInfo instanceProperty = instanceType.GetProperty(propertyName);
                if (instanceProperty != null)
                {
                    // Passing null as the index arguments reads an ordinary, non-indexed property.
                    value = instanceProperty.GetValue(classInstance, null);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return value;
        }


        /// <summary>
        /// Shared LostFocus handler for all three numeric text boxes.
        /// </summary>
        private void TextBox_LostFocus(object sender, EventArgs e)
        {
            try
            {
                ToolStripDropDown dropDown = this.Parent as ToolStripDropDown;
                // The popup is closed only when focus has left it entirely; after a color pick or
                // quality change it has been refocused and stays open.
                if (dropDown != null && dropDown.Focused == false)
                {
                    dropDown.Close();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// Marks whether the control is embedded in a host.
        /// </summary>
        internal override bool IsInHost
        {
            get
            {
                return base.IsInHost;
            }
            set
            {
                base.IsInHost = value;
                if (value)
                {
                    // When hosted, the panel stops filling the control and keeps its own size of
                    // 305 by 256 set in the designer; setting the property back to false does not
                    // restore Fill.
                    this.m_panel.Dock = DockStyle.None;
                }
            }
        }
    }
}
