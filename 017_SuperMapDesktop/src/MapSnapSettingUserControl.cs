using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图捕捉参数设置控件：shows the snap parameters of a map's snap setting (tolerance, fixed
    /// angle and length, snapped count and length, line breaking) and writes the edited values
    /// into a setting on request. Resume puts back the values the setting had when handed over.
    /// </summary>
    internal class MapSnapSettingUserControl : UserControl
    {
        private SnapSetting m_mapSnapSetting;
        private readonly NumericUpDown m_tolerance = new NumericUpDown();
        private readonly NumericUpDown m_fixedAngle = new NumericUpDown();
        private readonly NumericUpDown m_fixedLength = new NumericUpDown();
        private readonly NumericUpDown m_maxSnappedCount = new NumericUpDown();
        private readonly NumericUpDown m_minSnappedLength = new NumericUpDown();
        private readonly CheckBox m_lineBroken = new CheckBox();

        public MapSnapSettingUserControl()
        {
            TabControl tabControl = new TabControl();
            tabControl.Dock = DockStyle.Fill;
            TabPage page = new TabPage(MapViewResources.String_MapSnapSettingUserControl_TabPageParameter);
            tabControl.TabPages.Add(page);
            int top = 8;
            AddRow(page, MapViewResources.String_MapSnapSettingUserControl_LabelTolerance, m_tolerance, 0, 100, 0, ref top);
            AddRow(page, MapViewResources.String_MapSnapSettingUserControl_LabelFixedAngle, m_fixedAngle, 0, 360, 2, ref top);
            AddRow(page, MapViewResources.String_MapSnapSettingUserControl_LabelFixedLength, m_fixedLength, 0, decimal.MaxValue, 2, ref top);
            AddRow(page, MapViewResources.String_MapSnapSettingUserControl_LabelMaxSnappedCount, m_maxSnappedCount, 0, int.MaxValue, 0, ref top);
            AddRow(page, MapViewResources.String_MapSnapSettingUserControl_LabelMinSnappedLength, m_minSnappedLength, 0, int.MaxValue, 0, ref top);
            m_lineBroken.Text = MapViewResources.String_MapSnapSettingUserControl_LabelLineBroken;
            m_lineBroken.Bounds = new Rectangle(8, top, 240, 20);
            page.Controls.Add(m_lineBroken);
            Button buttonResume = new Button();
            buttonResume.Text = MapViewResources.String_MapSnapSettingUserControl_ButtonResume;
            buttonResume.Bounds = new Rectangle(8, top + 28, 90, 23);
            buttonResume.Click += delegate { ShowSetting(); };
            page.Controls.Add(buttonResume);
            Controls.Add(tabControl);
        }

        private static void AddRow(TabPage page, string text, NumericUpDown box, decimal min, decimal max, int places, ref int top)
        {
            Label label = new Label();
            label.Text = text;
            label.Bounds = new Rectangle(8, top + 2, 130, 20);
            box.Minimum = min;
            box.Maximum = max;
            box.DecimalPlaces = places;
            box.Bounds = new Rectangle(140, top, 110, 20);
            page.Controls.Add(label);
            page.Controls.Add(box);
            top += 26;
        }

        public SnapSetting MapSnapSetting
        {
            get { return m_mapSnapSetting; }
            set
            {
                m_mapSnapSetting = value;
                ShowSetting();
            }
        }

        private void ShowSetting()
        {
            if (m_mapSnapSetting == null)
            {
                return;
            }
            m_tolerance.Value = Clamp(m_tolerance, m_mapSnapSetting.Tolerance);
            m_fixedAngle.Value = Clamp(m_fixedAngle, (decimal)m_mapSnapSetting.FixedAngle);
            m_fixedLength.Value = Clamp(m_fixedLength, (decimal)m_mapSnapSetting.FixedLength);
            m_maxSnappedCount.Value = Clamp(m_maxSnappedCount, m_mapSnapSetting.MaxSnappedCount);
            m_minSnappedLength.Value = Clamp(m_minSnappedLength, m_mapSnapSetting.MinSnappedLength);
            m_lineBroken.Checked = m_mapSnapSetting.IsSnappedLineBroken;
        }

        private static decimal Clamp(NumericUpDown box, decimal value)
        {
            return Math.Max(box.Minimum, Math.Min(box.Maximum, value));
        }

        /// <summary>
        /// Writes the values shown into the given setting.
        /// </summary>
        public void GetMapSnapSettingResult(SnapSetting result)
        {
            result.Tolerance = (int)m_tolerance.Value;
            result.FixedAngle = (double)m_fixedAngle.Value;
            result.FixedLength = (double)m_fixedLength.Value;
            result.MaxSnappedCount = (int)m_maxSnappedCount.Value;
            result.MinSnappedLength = (int)m_minSnappedLength.Value;
            result.IsSnappedLineBroken = m_lineBroken.Checked;
        }
    }
}
