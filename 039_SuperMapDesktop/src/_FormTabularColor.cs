/*
 * Lets the user edit the tabular view's colors: on Load the buttons and the opacity slider are
 * filled from TabularColorManager, Reverse resets only the controls to system defaults, and OK
 * writes the controls back to TabularColorManager, persists them and restyles the view. Cancel
 * closes without calling SaveColor, so the manager keeps its values. Opacity is shown as a 0–100
 * slider but stored on a 0–255 scale, so it is converted in both directions.
 */
using SuperMap.Desktop.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    public partial class _FormTabularColor : SuperMap.Desktop.UI.UIForm
    {
        public _FormTabularColor()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized strings replace the designer's
            // placeholder texts.
            InitialResources();
        }

        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitialResources()
        {
            //界面内容赋值
            Text = TabularViewResources.String_Setting_TabularColor;
            m_groupBoxEditZone.Text = TabularViewResources.String_EditZone;
            m_groupBoxNotEditZone.Text = TabularViewResources.String_NotEditZone;
            m_groupBoxBackgroupColor.Text = TabularViewResources.String_BackGroupZone;
            m_labelEditbackColor.Text = TabularViewResources.String_BackColor;
            m_labelEditTextColor.Text = TabularViewResources.String_TextColor;
            m_labelNotEditBackColor.Text = TabularViewResources.String_BackColor;
            m_labelNotEditTextColor.Text = TabularViewResources.String_TextColor;
            m_labelbackgroupColor.Text = TabularViewResources.String_BackColor;
            m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;

            m_buttonReverse.Text = TabularViewResources.String_Reverse;
            m_groupBoxselectedcell.Text = TabularViewResources.String_SelectedZone;
            m_labelSelectedBackcolor.Text = TabularViewResources.String_MasksColor;
            m_labelOpacity.Text = TabularViewResources.String_MasksOpacity;
        }

        /// <summary>
        /// UI颜色赋值
        /// </summary>
        private void InitialUIColor()
        {
            // Called before any property below is read, so the controls show the loaded values.
            TabularColorManager.InitialGetDefaultColor();
            //文本框编辑颜色
            m_buttonEditTextColor.Color = TabularColorManager.NormalForeColor;
            //文本框编辑背景颜色
            m_colorButtonEditBackColor.Color = TabularColorManager.NormalBackColor;
            //文本框非编辑颜色
            m_colorButtonNotEditTextColor.Color = TabularColorManager.SystemFieldForeColor;
            //文本框非编辑背景颜色
            m_colorButtonNotEditBackColor.Color = TabularColorManager.SystemFieldBackColor;
            //遮罩颜色
            m_colorButtonselectedCellcolor.Color = TabularColorManager.SelectedCellColor;
            //遮罩透明度
            m_trackBarTextBoxOpacity.Value = Convert.ToInt32(100 - Convert.ToInt32(TabularColorManager.SelectedCellOpacity * 0.392));
            //背景颜色
            m_colorButtonbackgroupColor.Color = TabularColorManager.BackGroupColor;
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void SaveColor()
        {
            //保存可编辑文本颜色
            TabularColorManager.NormalForeColor = m_buttonEditTextColor.Color;
            //保存可编辑背景颜色
            TabularColorManager.NormalBackColor = m_colorButtonEditBackColor.Color;
            //保存不可编辑文本颜色
            TabularColorManager.SystemFieldForeColor = m_colorButtonNotEditTextColor.Color;
            //保存不可编辑背景颜色
            TabularColorManager.SystemFieldBackColor = m_colorButtonNotEditBackColor.Color;
            //遮罩颜色
            TabularColorManager.SelectedCellColor = m_colorButtonselectedCellcolor.Color;
            //遮罩透明度
            TabularColorManager.SelectedCellOpacity = Convert.ToInt32((100 - m_trackBarTextBoxOpacity.Value) * 2.55);
            //背景颜色
            TabularColorManager.BackGroupColor = m_colorButtonbackgroupColor.Color;
            //保存到Config文件里
            //改颜色后立即改变
            TabularColorManager.SaveDefaultColor();
            // Text lines skip this one.
            IFormSuperTabular activeForm = Application.ActiveForm as IFormSuperTabular;
            activeForm.SuperTabular.ChangeTabularStyle();
        }

        /// <summary>
        /// 恢复默认的颜色
        /// </summary>
        private void BackToDefaultColor()
        {
            //可编辑文本颜色
            m_buttonEditTextColor.Color = SystemColors.WindowText;
            //可编辑背景颜色
            m_colorButtonEditBackColor.Color = SystemColors.Window;
            //不可编辑文本颜色
            m_colorButtonNotEditTextColor.Color = SystemColors.GrayText;
            //不可编辑背景颜色
            m_colorButtonNotEditBackColor.Color = SystemColors.Control;
            //遮罩颜色
            m_colorButtonselectedCellcolor.Color = Color.FromArgb( 75, Color.FromKnownColor(KnownColor.Highlight));
            //遮罩透明度
            m_trackBarTextBoxOpacity.Value = 100 - Convert.ToInt32((75.0 / 255) * 100);
            //背景颜色
            m_colorButtonbackgroupColor.Color = SystemColors.Control;
        }

        #region 事件处理

        /// <summary>
        /// Colors are filled here on Load rather than in the constructor, so each showing of the
        /// form re-reads the manager.
        /// </summary>
        private void _FormTabularColor_Load(object sender, EventArgs e)
        {
            InitialUIColor();
        }

        /// <summary>
        /// The OK button also carries DialogResult.OK, so the caller sees OK once Close runs after
        /// saving.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            SaveColor();
            Close();
        }

        /// <summary>
        /// Only the controls change here; the defaults reach the manager only if the user then
        /// presses OK.
        /// </summary>
        private void m_buttonReverse_Click(object sender, EventArgs e)
        {
            BackToDefaultColor();
        }

        #endregion 事件处理

    }
}
