/*
 * Slope-analysis settings panel that mirrors the base class's analyst instances into a typed list
 * of SlopeMapInstance and binds three controls to them: display mode, color scheme and opacity.
 * UpdateData reads the instances into the controls while the change handlers are detached. Each
 * handler then writes the control's value back to every instance and calls SlopeMap.Build so the
 * change is redrawn. Opacity is shown inverted, as 100 minus SlopeMap.Opacity, in both directions.
 * The constructor fills the display-mode list and sets defaults before it attaches the handlers.
 */
using System;
using System.Collections.Generic;
using SuperMap.Desktop.Properties;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 坡度分析设置面板
    /// </summary>
    internal partial class SlopeAnalystControl : RealspaceSpatialAnalystControl
    {
        public override List<RealspaceAnalystInstance> AnalystInstances
        {
            get
            {
                return base.AnalystInstances;
            }
            // Rebuilds the typed list with an as-cast per item, so it keeps the same count and
            // order as value, and does so before handing value to the base property.
            set
            {
                m_instances = new List<SlopeMapInstance>();
                foreach (var item in value)
                {
                    m_instances.Add(item as SlopeMapInstance);
                }
                base.AnalystInstances = value;
            }
        }

        /// <summary>
        /// Typed view of the current instances, null until AnalystInstances is first set; every
        /// handler and UpdateData index into it.
        /// </summary>
        List<SlopeMapInstance> m_instances;
        public SlopeAnalystControl()
        {
            InitializeComponent();
            ProcessUIString();
            // Each item carries its SlopeMap.DisplayMode in Data; UpdateData matches on that value
            // and the display-mode handler casts it back.
            ComboBoxItem item = new ComboBoxItem(SlopeMap.DisplayMode.Face, SpatialAnalystResources.String_DisplayMode_Face);
            this.m_ComboBoxDisplayMode.Items.Add(item);
            item = new ComboBoxItem(SlopeMap.DisplayMode.Arrow, SpatialAnalystResources.String_DisplayMode_Arrow);
            this.m_ComboBoxDisplayMode.Items.Add(item);
            item = new ComboBoxItem(SlopeMap.DisplayMode.FaceArrow, SpatialAnalystResources.String_DisplayMode_Face_And_Arrow);
            this.m_ComboBoxDisplayMode.Items.Add(item);

            // The scheme list must be filled before an index can be chosen; choosing index 10 here
            // triggers no rebuild because the handlers are not attached yet.
            this.m_comboBoxColorScheme.InitializeColorScheme();
            this.m_comboBoxColorScheme.SelectedIndex = 10;
            // The designer leaves the full int range; narrowing it to 0–100 matches the 100-minus
            // conversion used when reading and writing Opacity.
            this.m_TrackBarTextBoxOpacity.MaxValue = 100;
            this.m_TrackBarTextBoxOpacity.MinValue = 0;
            // Allowing empty text lets UpdateData blank the box when the selected instances have
            // different opacities.
            this.m_TrackBarTextBoxOpacity.AllowTextEmpty = true;
            this.m_TrackBarTextBoxOpacity.Value = 0;
            // Attached last so the defaults set above do not reach instances (m_instances is still
            // null at this point).
            this.RegisterEvent(true);
        }

        public override void UpdateData()
        {
            try
            {
                // Detached so that filling the controls below does not fire the handlers, which
                // would write the same values back and rebuild every instance.
                this.RegisterEvent(false);
                if (this.m_instances != null && this.m_instances.Count > 0)
                {
                    SlopeMapInstance singleInstance = this.m_instances[0];
                    if (singleInstance.SlopeMap != null)
                    {
                        bool isSameDisplayStyle = true;
                        bool isSameColorScheme = true;
                        bool isSameResampleSize = true;

                        // Starts at 1 because index 0 is the reference; with a single instance all
                        // three flags stay true.
                        for (int i = 1; i < this.m_instances.Count; i++)
                        {
                            if (!singleInstance.SlopeMap.DisplayStyle.Equals(GetProperty(this.m_instances[i].SlopeMap, "DisplayStyle")))
                            {
                                if (isSameDisplayStyle)
                                {
                                    isSameDisplayStyle = false;
                                }
                            }

                            if (!singleInstance.ColorSchemeName.Equals(GetProperty(this.m_instances[i], "ColorSchemeName")))
                            {
                                if (isSameColorScheme)
                                {
                                    isSameColorScheme = false;
                                }
                            }

                            // The flag named isSameResampleSize records whether Opacity matches
                            // across instances and drives the opacity box below.
                            if (!singleInstance.SlopeMap.Opacity.Equals(GetProperty(this.m_instances[i].SlopeMap, "Opacity")))
                            {
                                if (isSameResampleSize)
                                {
                                    isSameResampleSize = false;
                                }
                            }
                        }

                        if (isSameDisplayStyle)
                        {
                            ComboBoxItem item = null;
                            foreach (ComboBoxItem tempItem in this.m_ComboBoxDisplayMode.Items)
                            {
                                // If no item carries the reference style, item stays null and that
                                // null is assigned as the selection.
                                if ((SlopeMap.DisplayMode)tempItem.Data == singleInstance.SlopeMap.DisplayStyle)
                                {
                                    item = tempItem;
                                    break;
                                }
                            }
                            this.m_ComboBoxDisplayMode.SelectedItem = item;
                        }
                        else
                        {
                            this.m_ComboBoxDisplayMode.SelectedIndex = -1;
                        }

                        if (isSameColorScheme)
                        {
                            // Math.Max clamps a negative lookup result to 0, so an unmatched name,
                            // for example -1, selects the first scheme instead.
                            this.m_comboBoxColorScheme.SelectedIndex = Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName(singleInstance.ColorSchemeName), 0);
                        }
                        else
                        {
                            this.m_comboBoxColorScheme.SelectedIndex = -1;
                        }

                        if (isSameResampleSize)
                        {
                            // Converts stored opacity to the displayed value: an Opacity of 30 is
                            // shown as 70.
                            this.m_TrackBarTextBoxOpacity.Value = (100 - (int)singleInstance.SlopeMap.Opacity);
                        }
                        else
                        {
                            // Empty text marks mixed values; the opacity handler skips empty text,
                            // so this blank writes nothing back.
                            this.m_TrackBarTextBoxOpacity.Text = string.Empty;
                        }

                        // Pick-up only works on one instance because the click handler acts on
                        // m_instances[0] alone.
                        this.m_buttonPickUP.Enabled = m_instances.Count == 1;
                    }
                }
                this.RegisterEvent(true);
            }
            catch (Exception ex)
            {
                // Failures are written to the application output as a stack trace and not
                // rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies the chosen scheme to each instance that is not disposed: stores its name,
        /// derives a new ColorDictTable from the current table and the scheme, then rebuilds.
        /// </summary>
        private void m_comboBoxColorScheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ColorScheme colorScheme = this.m_comboBoxColorScheme.SelectedColorScheme;
                if (this.m_instances != null && this.m_instances.Count > 0)
                {
                    for (int i = 0; i < this.m_instances.Count; i++)
                    {
                        if (!m_instances[i].IsDisposed)
                        {
                            //写入当前的颜色表名字，为了后续树节点名的显示
                            this.m_instances[i].ColorSchemeName = this.m_comboBoxColorScheme.SelectedColorScheme.Name;
                            this.m_instances[i].SlopeMap.ColorDictTable = _RealspaceSpatialAnalystToolkit.GetColorDicTableByScheme(this.m_instances[i].SlopeMap.ColorDictTable, this.m_comboBoxColorScheme.SelectedColorScheme);
                            this.m_instances[i].SlopeMap.Build();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_CheckBoxIsShowText_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void m_TrackBarTextBoxOpacity_TextChanged(object sender, EventArgs e)
        {
           try
            {
                // Empty text means the instances had mixed values or the box was cleared; writing
                // is skipped so no instance takes a value from it. Otherwise a shown 70 becomes
                // Opacity 30.
                if (!this.m_TrackBarTextBoxOpacity.Text.Equals(string.Empty))
                {
                    for (int i = 0; i < this.m_instances.Count; i++)
                    {
                        //注意坡度的不透明性设置方式与其他分析的不透明性设置方式不同
                        this.m_instances[i].SlopeMap.Opacity = (100 - this.m_TrackBarTextBoxOpacity.Value);
                        this.m_instances[i].SlopeMap.Build();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies the mode carried in the selected item's Data to every instance and rebuilds each
        /// one.
        /// </summary>
        private void m_ComboBoxDisplayMode_SelectedIndexChanged(object sender, EventArgs e)
        {
           try
            {
                ComboBoxItem item = this.m_ComboBoxDisplayMode.SelectedItem as ComboBoxItem;
                for (int i = 0; i < this.m_instances.Count; i++)
                {
                    this.m_instances[i].SlopeMap.DisplayStyle = (SlopeMap.DisplayMode)item.Data;
                    this.m_instances[i].SlopeMap.Build();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        /// <param name="register"></param>
        private void RegisterEvent(bool register)
        {
            // Both branches handle the same four handlers, so a detach followed by an attach
            // restores the exact set; the order within each branch does not matter.
            if (register)
            {
                this.m_CheckBoxIsShowText.CheckedChanged += new EventHandler(this.m_CheckBoxIsShowText_CheckedChanged);
                this.m_TrackBarTextBoxOpacity.TextChanged += new EventHandler(this.m_TrackBarTextBoxOpacity_TextChanged);
                this.m_comboBoxColorScheme.SelectedIndexChanged += new EventHandler(this.m_comboBoxColorScheme_SelectedIndexChanged);
                this.m_ComboBoxDisplayMode.SelectedIndexChanged += new EventHandler(this.m_ComboBoxDisplayMode_SelectedIndexChanged);
            }
            else
            {
                // Removing a newly created delegate works because delegates compare equal by
                // target and method.
                this.m_CheckBoxIsShowText.CheckedChanged -= new EventHandler(this.m_CheckBoxIsShowText_CheckedChanged);
                this.m_TrackBarTextBoxOpacity.TextChanged -= new EventHandler(this.m_TrackBarTextBoxOpacity_TextChanged);
                this.m_ComboBoxDisplayMode.SelectedIndexChanged -= new EventHandler(this.m_ComboBoxDisplayMode_SelectedIndexChanged);
                this.m_comboBoxColorScheme.SelectedIndexChanged -= new EventHandler(this.m_comboBoxColorScheme_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// 处理界面字符串
        /// </summary>
        private void ProcessUIString()
        {
            // Replaces the designer's placeholder texts with localized resource strings.
            this.Text = SpatialAnalystResources.String_Form_SlopeAnalyst;
            this.m_LabelColorTable.Text = SpatialAnalystResources.String_Label_SlopeColorTable;
            this.m_CheckBoxIsShowText.Text = SpatialAnalystResources.String_CheckBox_IsShowText;
            this.m_LabelDisplayMode.Text = SpatialAnalystResources.String_Label_DisplayMode;
            this.m_LabelOpacity.Text = SpatialAnalystResources.String_Label_Opacity;
            this.m_GroupBoxDispalySetting.Text = SpatialAnalystResources.String_GroupBox_DispalySetting;
            //查看坡度值
            this.m_labelShowSlopInfo.Text = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Label_ShowSlopInfo;
            //设置按钮位
            this.m_buttonPickUP.Image = SpatialAnalystResources.Image_QueryValueByMouse;
            this.m_buttonPickUP.TipText = SpatialAnalystResources.String_RealspaceSpatialAnalyst_Message_ShowSlopInfo;
        }

        /// <summary>
        /// 通过坡度实例类进行相关控件的初始化设置
        /// </summary>
        /// <param name="slopemapInstance"></param>
        private void InitControlBySlopeMapInstance(SlopeMapInstance slopemapInstance)
        {
        }
        /// <summary>
        /// 查看坡度值
        /// </summary>
        private void m_buttonPickUP_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancels the checked state in the shared analyst container, then calls
                // CloseSlopInfo before ShowSlopInfo on the first instance.
                RealspaceSpatialAnalystControlsContainer instance = _RealspaceSpatialAnalystToolkit.GetRealspaceSpatialAnalystContainer();
                instance.CancelCheckedState();
                this.m_instances[0].CloseSlopInfo();
                this.m_instances[0].ShowSlopInfo();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

    }
}
