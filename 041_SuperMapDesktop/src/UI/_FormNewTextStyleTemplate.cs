/*
 * Dialog that edits a TextStyle object and a template name. Assigning TextStyle stores the
 * caller's object and copies its values into the controls through UpdataControl. Reading TextStyle
 * copies the control values back into that same object through UpdataTextStyle, so the caller gets
 * its own instance back, modified. User edits also write into the object as they happen: focused
 * value controls through TextStyleValueChanged, and the color buttons directly. Assign TextStyle
 * before the dialog is used, because every handler writes into the stored object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
	internal partial class _FormNewTextStyleTemplate : UIForm
	{
		/// <summary>
		/// The caller's own style object, not a copy: every write below changes the instance the
		/// caller passed in.
		/// </summary>
		private TextStyle m_textStyle;
		/// <summary>
		/// Last template name taken from the setter or from a non-empty text box, with spaces
		/// removed.
		/// </summary>
		private string m_strName;

		public _FormNewTextStyleTemplate()
		{
			this.InitializeComponent();
			this.m_comboBoxName.InitializeFontComboBox();
			// Caps the font list's drop-down at half the form height; for example, a form 460
			// pixels high limits it to 230.
			this.m_comboBoxName.DropDownHeight = Math.Min(this.m_comboBoxName.DropDownHeight, this.Height / 2);

			// Each item pairs a TextAlignment value with its display text. UpdataControl and
			// UpdataTextStyle match on Data, so the item order only affects what the user sees.
			this.m_comboBoxAlignment.Items.Clear();
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.TopLeft, ControlsResources.String_TextAlignment_LeftTop));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.MiddleLeft, ControlsResources.String_TextAlignment_LeftMid));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.BottomLeft, ControlsResources.String_TextAlignment_LeftBottom));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.TopCenter, ControlsResources.String_TextAlignment_MidTop));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.MiddleCenter, ControlsResources.String_TextAlignment_MidMid));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.BottomCenter, ControlsResources.String_TextAlignment_MidBottom));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.TopRight, ControlsResources.String_TextAlignment_RightTop));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.MiddleRight, ControlsResources.String_TextAlignment_RightMid));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.BottomRight, ControlsResources.String_TextAlignment_RightBottom));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.BaselineLeft, ControlsResources.String_TextAlignment_LeftBaseline));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.BaselineRight, ControlsResources.String_TextAlignment_RightBaseline));
			this.m_comboBoxAlignment.Items.Add(new ComboBoxItem(TextAlignment.BaselineCenter, ControlsResources.String_TextAlignment_MidBaseline));
			// These limits bound what the numeric boxes accept: rotation from 0 to 360, italic
			// angle from -60 to 60.
			this.m_textBoxRotation.MinValue = 0;
			this.m_textBoxRotation.MaxValue = 360;
			this.m_textBoxItalicAngle.MinValue = -60;
			this.m_textBoxItalicAngle.MaxValue = 60;

			// Color changes go straight into the style with no focus check, so the colors assigned
			// in UpdataControl are also written back.
			this.m_colorButtonBackColor.ColorChanged += new EventHandler(this.m_colorButtonBackColor_ColorChanged);
			this.m_colorButtonForeColor.ColorChanged += new EventHandler(this.m_colorButtonForeColor_ColorChanged);

			this.Text = ControlsResources.String_NewTextStyleTemplate;
			this.m_labelTemplateName.Text = ControlsResources.String_Label_TemplateName;

			this.m_checkBoxBold.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxBold;
			this.m_checkBoxFixedSize.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxIsSizeFixed;
			this.m_checkBoxItalic.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxItalic;
			this.m_checkBoxOutline.Text = ControlsResources.String_Outline;
			this.m_checkBoxShadow.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxShadow;
			this.m_checkBoxStrikeout.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxStrikeout;
			this.m_checkBoxTransparent.Text = SuperMap.Desktop.Properties.CoreResources.String_BackOpaque;
			this.m_checkBoxUnderline.Text = ControlsResources.String_GeometryPropertyTextControl_CheckBoxUnderline;
			this.m_labelAlignment.Text = ControlsResources.String_GeometryPropertyTextControl_LabelAlinement;
			this.m_labelBackColor.Text = SuperMap.Desktop.Properties.CoreResources.String_Label_BackColor;
			this.m_labelFontName.Text = ControlsResources.String_GeometryPropertyTextControl_LabelFontName;
			this.m_labelForeColor.Text = ControlsResources.String_Label_TextStyleForeColor;
			this.m_labelHeight.Text = ControlsResources.String_GeometryPropertyTextControl_LabelFontHeight;
			this.m_labelRotation.Text = ControlsResources.String_Label_SymbolAngle;
			this.m_labelWidth.Text = ControlsResources.String_GeometryPropertyTextControl_LabelFontWidth;
			this.m_groupBoxFontEffect.Text = ControlsResources.String_GeometryPropertyTextControl_GroupBoxFontEffect;
			this.m_labelItalicAngle.Text = ControlsResources.String_Label_ItalicAngle;

			this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
			this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
		}

		public TextStyle TextStyle
		{
			get
			{
				// Every read first syncs the controls into m_textStyle, so the getter has side
				// effects on the stored object.
				this.UpdataTextStyle();
				return this.m_textStyle;
			}
			set
			{
				// A null value is ignored, and the previous style and controls stay as they were.
				if(value != null)
				{
					this.m_textStyle = value;
					this.UpdataControl();
				}
			}
		}

		/// <summary>
		/// 通过本地的TextStyle 更新窗体控件
		/// </summary>
		private void UpdataControl()
		{
			try
			{
				// 字体名称
				this.m_comboBoxName.SelectedIndex = this.m_comboBoxName.FindString(this.m_textStyle.FontName);

				// 对象对齐方式
				foreach (ComboBoxItem item in this.m_comboBoxAlignment.Items)
				{
					// Stops at the first match. If no item matches, the previous alignment
					// selection stays.
					if ((TextAlignment)item.Data == this.m_textStyle.Alignment)
					{
						this.m_comboBoxAlignment.SelectedItem = item;
						break;
					}
				}

				// 字体高度
				this.m_textBoxTextHeight.Value = this.m_textStyle.FontHeight;
				// 字体宽度
				this.m_textBoxTextWidth.Value = this.m_textStyle.FontWidth;
				// 倾斜角度
				this.m_textBoxItalicAngle.Value = this.m_textStyle.ItalicAngle;
				// 旋转角度
				this.m_textBoxRotation.Value = this.m_textStyle.Rotation;

				// 背景颜色
				this.m_colorButtonBackColor.Color = this.m_textStyle.BackColor;
				// 前景颜色
				this.m_colorButtonForeColor.Color = this.m_textStyle.ForeColor;
				// 背影透明
				this.m_checkBoxTransparent.Checked = !this.m_textStyle.BackOpaque;
				// 是否加粗
				this.m_checkBoxBold.Checked = this.m_textStyle.Bold;
				// 是否固定大小
				this.m_checkBoxFixedSize.Checked = this.m_textStyle.IsSizeFixed;
				// 斜体
				this.m_checkBoxItalic.Checked = this.m_textStyle.Italic;
				// 轮廓线
				this.m_checkBoxOutline.Checked = this.m_textStyle.Outline;
				// 阴影
				this.m_checkBoxShadow.Checked = this.m_textStyle.Shadow;
				// 删除线
				this.m_checkBoxStrikeout.Checked = this.m_textStyle.Strikeout;
				// 下划线
				this.m_checkBoxUnderline.Checked = this.m_textStyle.Underline;

				// These three controls are disabled whenever a style is loaded, and
				// UpdataTextStyle never reads them.
				this.m_checkBoxHalo.Enabled = false;
				this.m_numericTextBoxText3DOpaque.Enabled = false;
				this.m_numericTextBoxText3DScale.Enabled = false;
			}
			catch
			{
			}
		}
		/// <summary>
		/// 更新TextStyle 输出
		/// </summary>
		private void UpdataTextStyle()
		{
			// An exception on any assignment skips all the assignments after it, with no error
			// shown.
			try
			{
				// 字体名称
				this.m_textStyle.FontName = this.m_comboBoxName.Text;
				// 对象对齐方式
				ComboBoxItem item = this.m_comboBoxAlignment.SelectedItem as ComboBoxItem;
				// With nothing selected, the style keeps its current alignment.
				if (item != null)
				{
					this.m_textStyle.Alignment = (TextAlignment)item.Data;
				}

				// 字体高度
				this.m_textStyle.FontHeight = this.m_textBoxTextHeight.Value;
				// 字体宽度
				this.m_textStyle.FontWidth = this.m_textBoxTextWidth.Value;
				// 倾斜角度
				this.m_textStyle.ItalicAngle = this.m_textBoxItalicAngle.Value;
				// 旋转角度
				this.m_textStyle.Rotation = this.m_textBoxRotation.Value;
				// 背影透明
				this.m_textStyle.BackOpaque = !this.m_checkBoxTransparent.Checked;
				// 是否加粗
				this.m_textStyle.Bold = this.m_checkBoxBold.Checked;
				// 是否固定大小
				this.m_textStyle.IsSizeFixed = this.m_checkBoxFixedSize.Checked;
				// 斜体
				this.m_textStyle.Italic = this.m_checkBoxItalic.Checked;
				// The italic angle box is editable only while Italic is checked. This is refreshed
				// on each sync, not when the style is loaded.
				this.m_textBoxItalicAngle.Enabled = this.m_textStyle.Italic;
				// 轮廓线
				this.m_textStyle.Outline = this.m_checkBoxOutline.Checked;
				// 阴影
				this.m_textStyle.Shadow = this.m_checkBoxShadow.Checked;
				// 删除线
				this.m_textStyle.Strikeout = this.m_checkBoxStrikeout.Checked;
				// 下划线
				this.m_textStyle.Underline = this.m_checkBoxUnderline.Checked;
			}
			catch
			{
			}
		}

		/// <summary>
		/// 生成的文件名称
		/// </summary>
		public string FileName
		{
			get
			{
				// Removes every space and writes the result back to the box; for example, "my
				// style" becomes "mystyle".
				this.m_textBoxTemplateName.Text = this.m_textBoxTemplateName.Text.Replace(" ", string.Empty);
				// An empty box keeps the earlier m_strName, which is null if no name was ever set.
				if (this.m_textBoxTemplateName.Text.Length > 0)
				{
					this.m_strName = this.m_textBoxTemplateName.Text;
				}
				return this.m_strName;
			}
			set
			{
				// A null name is ignored, so the box keeps its text.
				if (value != null)
				{
					this.m_strName = value;
					this.m_textBoxTemplateName.Text = value;
				}
			}
		}

		#region 事件

		private void m_colorButtonForeColor_ColorChanged(object sender, EventArgs e)
		{
			try
			{
				// The error is swallowed, so a failed write leaves the style's color unchanged
				// without notice.
				this.m_textStyle.ForeColor = this.m_colorButtonForeColor.Color;
			}
			catch
			{
			}
		}

		private void m_colorButtonBackColor_ColorChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_textStyle.BackColor = this.m_colorButtonBackColor.Color;
			}
			catch
			{
			}
		}

		private void TextStyleValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Only the control that has focus syncs the style, so assignments made by
				// UpdataControl do not trigger a full write-back. A sender that is not a Control
				// throws, and the catch swallows it.
				if ((sender as Control).Focused)
				{
					UpdataTextStyle();
				}
			}
			catch
			{
			}
		}

		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			// Setting DialogResult on a modal form closes it. The caller then reads TextStyle and
			// FileName to get the results.
			this.DialogResult = DialogResult.OK;
		}

		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			// Escape reaches here through CancelButton. Edits already written into the caller's
			// style are not undone.
			this.DialogResult = DialogResult.Cancel;
		}

		#endregion
	}
}
