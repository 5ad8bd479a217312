/*
 * Label-theme style page that holds the dataset, layer, map window and an edited ThemeLabel. It
 * offers an SQL expression dialog limited to numeric fields. Assigning a non-null ThemeLabel runs
 * UpdateControl, which fills the field type list that GetSQLExpression later passes to the dialog,
 * so DatasetVector should be set first. RefreshTheme writes the edited label back into the layer's
 * theme through XML, then redraws the map.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	internal class _ThemeLabelCustomStyle : SuperMap.Desktop.UI.UIUserControl
	{
		private enum CustomItemType
		{
			Type_FontWeight,
			Type_FontHeight,
			Type_ForColor,
			Type_BackColor,
			Type_Angle
		}

		private System.ComponentModel.IContainer components;

		private List<FieldType> m_fieldTypes;
		/// <summary>
		/// Public change flag; it is false after construction and after each successful
		/// RefreshTheme, and is left unchanged when RefreshTheme fails.
		/// </summary>
		public Boolean m_bNeedSave;
		private DatasetVector m_datasetVector;
		private Layer m_layer;
		private IFormMap m_formMap;
		private ThemeLabel m_themeLabel;

		private SuperMap.Desktop.UI.UILabel m_labelFontHeight;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxFontHeight;
		private SuperMap.Desktop.UI.UILabel m_labelFontWeight;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxFontWeight;
		private SuperMap.Desktop.UI.UILabel m_labelAngle;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxAngle;
		private SuperMap.Desktop.UI.UILabel m_labelForColor;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxForColor;
		private SuperMap.Desktop.UI.UILabel m_labelBackColor;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxBackColor;
		
		public _ThemeLabelCustomStyle()
		{
			this.InitializeComponent();
			m_bNeedSave = false;
		}

		// 加载界面
		private void _ThemeLabelCustomStyle_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 得到SQL表达式
		/// </summary>
		/// <param name="comboBoxControl"></param>
		/// <returns></returns>
		private string GetSQLExpression(ComboBox comboBoxControl)
		{
			// The label's current expression is returned when the dialog is cancelled or throws.
			string strSQL = this.m_themeLabel.LabelExpression;
			try
			{
				SQLExpressionForm form = new SQLExpressionForm(new Dataset[] { this.m_datasetVector });
				form.FieldTypes = this.m_fieldTypes.ToArray();
				form.SQLSentence = comboBoxControl.Text;

				if (form.ShowDialog() == DialogResult.OK)
				{
					strSQL = form.SQLSentence;
					// A new non-empty sentence that is not already listed is inserted before the
					// last item, so the last item stays last; for example, with 3 items it goes to
					// index 2. A duplicate sentence is still returned but not added again.
					if (!comboBoxControl.Items.Contains(strSQL) && strSQL.Length > 0)
					{
						comboBoxControl.Items.Insert(comboBoxControl.Items.Count - 1, strSQL);
						comboBoxControl.Text = strSQL;
					}
				}
			}
			catch
			{
			}
			return strSQL;
		}

		public DatasetVector DatasetVector
		{
			get
			{
				return this.m_datasetVector;
			}
			set
			{
				m_datasetVector = value;
			}
		}

		public Layer Layer
		{
			get
			{
				return this.m_layer;
			}
			set
			{
				this.m_layer = value;
			}
		}

		/// <summary>
		/// 关联的地图窗口
		/// </summary>
		internal IFormMap FormMap
		{
			get
			{
				return this.m_formMap;
			}
			set
			{
				this.m_formMap = value;
			}
		}

		/// <summary>
		/// 当前标签专题图
		/// </summary>
		public ThemeLabel ThemeLabel
		{
			get
			{
				return this.m_themeLabel;
			}
			set
			{
				this.m_themeLabel = value;
				if (value != null)
				{
					this.UpdateControl();
				}
			}
		}

		/// <summary>
		/// 更新控件
		/// </summary>
		private void UpdateControl()
		{
			try
			{
				// 记录编辑字段类型数组，注意：SQL表达式不能编辑系统二进制等类型字段
				m_fieldTypes = new List<FieldType>();
				// Only Double, Int16, Int32 and Single are allowed. The list is assigned before
				// FieldInfos is read, so it is filled even when a null dataset makes that read
				// throw.
				m_fieldTypes.Add(FieldType.Double);
				m_fieldTypes.Add(FieldType.Int16);
				m_fieldTypes.Add(FieldType.Int32);
				m_fieldTypes.Add(FieldType.Single);

				// 简单表达式不能编辑二进制字段
				List<string> listName = new List<string>();
				FieldInfos fieldInfos = m_datasetVector.FieldInfos;
				foreach (FieldInfo fieldInfo in fieldInfos)
				{
					if (m_fieldTypes.Contains(fieldInfo.Type))
					{
						listName.Add(fieldInfo.Name);
					}
				}
			}
			catch
			{

			}
		}

		//刷新专题图
		public void RefreshTheme()
		{
			try
			{
				ThemeLabel themeLabel = (ThemeLabel)this.m_layer.Theme;
				// Clear followed by FromXML makes the layer's own theme object take the edited
				// copy's content instead of replacing the object. A layer whose theme is not a
				// ThemeLabel throws at the cast, and nothing changes.
				themeLabel.Clear();
				themeLabel.FromXML(this.m_themeLabel.ToXML());
				this.m_formMap.MapControl.Map.Refresh();
				m_bNeedSave = false;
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
			this.m_labelFontHeight = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxFontHeight = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelFontWeight = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxFontWeight = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelAngle = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxAngle = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelForColor = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxForColor = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelBackColor = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxBackColor = new SuperMap.Desktop.UI.UIComboBox();
			this.SuspendLayout();
			// 
			// m_labelFontHeight
			// 
			this.m_labelFontHeight.AutoSize = true;
			this.m_labelFontHeight.Location = new System.Drawing.Point(13, 16);
			this.m_labelFontHeight.Name = "m_labelFontHeight";
			this.m_labelFontHeight.Size = new System.Drawing.Size(35, 12);
			this.m_labelFontHeight.TabIndex = 0;
			this.m_labelFontHeight.Text = "字高;";
			// 
			// m_comboBoxFontHeight
			// 
			this.m_comboBoxFontHeight.FormattingEnabled = true;
			this.m_comboBoxFontHeight.Location = new System.Drawing.Point(66, 13);
			this.m_comboBoxFontHeight.Name = "m_comboBoxFontHeight";
			this.m_comboBoxFontHeight.Size = new System.Drawing.Size(137, 20);
			this.m_comboBoxFontHeight.TabIndex = 1;
			// 
			// m_labelFontWeight
			// 
			this.m_labelFontWeight.AutoSize = true;
			this.m_labelFontWeight.Location = new System.Drawing.Point(13, 42);
			this.m_labelFontWeight.Name = "m_labelFontWeight";
			this.m_labelFontWeight.Size = new System.Drawing.Size(35, 12);
			this.m_labelFontWeight.TabIndex = 0;
			this.m_labelFontWeight.Text = "字宽;";
			// 
			// m_comboBoxFontWeight
			// 
			this.m_comboBoxFontWeight.FormattingEnabled = true;
			this.m_comboBoxFontWeight.Location = new System.Drawing.Point(66, 39);
			this.m_comboBoxFontWeight.Name = "m_comboBoxFontWeight";
			this.m_comboBoxFontWeight.Size = new System.Drawing.Size(137, 20);
			this.m_comboBoxFontWeight.TabIndex = 1;
			// 
			// m_labelAngle
			// 
			this.m_labelAngle.AutoSize = true;
			this.m_labelAngle.Location = new System.Drawing.Point(13, 68);
			this.m_labelAngle.Name = "m_labelAngle";
			this.m_labelAngle.Size = new System.Drawing.Size(35, 12);
			this.m_labelAngle.TabIndex = 0;
			this.m_labelAngle.Text = "角度;";
			// 
			// m_comboBoxAngle
			// 
			this.m_comboBoxAngle.FormattingEnabled = true;
			this.m_comboBoxAngle.Location = new System.Drawing.Point(66, 65);
			this.m_comboBoxAngle.Name = "m_comboBoxAngle";
			this.m_comboBoxAngle.Size = new System.Drawing.Size(137, 20);
			this.m_comboBoxAngle.TabIndex = 1;
			// 
			// m_labelForColor
			// 
			this.m_labelForColor.AutoSize = true;
			this.m_labelForColor.Location = new System.Drawing.Point(13, 94);
			this.m_labelForColor.Name = "m_labelForColor";
			this.m_labelForColor.Size = new System.Drawing.Size(47, 12);
			this.m_labelForColor.TabIndex = 0;
			this.m_labelForColor.Text = "前景色;";
			// 
			// m_comboBoxForColor
			// 
			this.m_comboBoxForColor.FormattingEnabled = true;
			this.m_comboBoxForColor.Location = new System.Drawing.Point(66, 91);
			this.m_comboBoxForColor.Name = "m_comboBoxForColor";
			this.m_comboBoxForColor.Size = new System.Drawing.Size(137, 20);
			this.m_comboBoxForColor.TabIndex = 1;
			// 
			// m_labelBackColor
			// 
			this.m_labelBackColor.AutoSize = true;
			this.m_labelBackColor.Location = new System.Drawing.Point(13, 120);
			this.m_labelBackColor.Name = "m_labelBackColor";
			this.m_labelBackColor.Size = new System.Drawing.Size(47, 12);
			this.m_labelBackColor.TabIndex = 0;
			this.m_labelBackColor.Text = "背景色;";
			// 
			// m_comboBoxBackColor
			// 
			this.m_comboBoxBackColor.FormattingEnabled = true;
			this.m_comboBoxBackColor.Location = new System.Drawing.Point(66, 117);
			this.m_comboBoxBackColor.Name = "m_comboBoxBackColor";
			this.m_comboBoxBackColor.Size = new System.Drawing.Size(137, 20);
			this.m_comboBoxBackColor.TabIndex = 1;
			// 
			// _ThemeLabelCustomStyle
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_comboBoxBackColor);
			this.Controls.Add(this.m_labelBackColor);
			this.Controls.Add(this.m_comboBoxForColor);
			this.Controls.Add(this.m_labelForColor);
			this.Controls.Add(this.m_comboBoxAngle);
			this.Controls.Add(this.m_labelAngle);
			this.Controls.Add(this.m_comboBoxFontWeight);
			this.Controls.Add(this.m_labelFontWeight);
			this.Controls.Add(this.m_comboBoxFontHeight);
			this.Controls.Add(this.m_labelFontHeight);
			this.Name = "_ThemeLabelCustomStyle";
			this.Size = new System.Drawing.Size(213, 389);
			this.Load += new System.EventHandler(this._ThemeLabelCustomStyle_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
