/*
 * Edits a graduated symbol theme for one map layer through a panel of combo boxes, check boxes, a
 * numeric box and symbol-style dialogs. Setting Theme fills the controls from that theme and from
 * the layer's joined numeric fields, so Layer and FormMap should be assigned before it. Each edit
 * sets m_bNeedSave. When GlobalParameters.ThemeInstantRefresh is on, the edit also writes its one
 * property into m_theme and calls RefreshMap, which copies m_theme into the layer's own theme as
 * XML and redraws the map. Otherwise chosen styles wait in the four style fields, and RefreshTheme
 * pushes every control value into the theme at once. Handlers catch their exceptions, either
 * ignoring them or writing the stack trace to the application output, so a failing step leaves the
 * remaining state as it was.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 标签统计图
	/// </summary>
	internal class _ThemeGraduatedSymbolProperty : UIUserControl
	{
		/// <summary>
		/// The four style fields cache styles: UpdateControl loads them from the theme, the symbol
		/// dialogs replace them, and RefreshTheme writes them back, so a style picked without
		/// instant refresh is applied later.
		/// </summary>
		private GeoStyle m_PositiveStyle;//正值风格
		private GeoStyle m_NegativeStyle;//负值风格
		private GeoStyle m_ZeroStyle;//零值风格
		private GeoStyle m_LeaderLineStyle;//引导线风格

		/// <summary>
		/// Dirty flag read from outside. The edit handlers set it, and only a RefreshMap that
		/// reaches its end clears it, so true means edits have not yet been copied into the layer's
		/// theme.
		/// </summary>
		public bool m_bNeedSave;
		private ErrorProvider m_errorProvider;
		/// <summary>
		/// Number of numeric field names at the head of the expression list; ChangeJoinFields
		/// removes exactly that many entries from the head before inserting the new fields.
		/// </summary>
		private int m_oldExpressionFieldCount = 0;
		/// <summary>
		/// Same count for the offset lists; it is measured on the X list and used for both X and Y.
		/// </summary>
		private int m_oldOffsetFieldCount = 0;

		private DatasetVector m_datasetVector = null;
		private Layer m_layer = null;
		private ThemeGraduatedSymbol m_theme = null;
		private IFormMap m_formMap = null;
		/// <summary>
		/// Re-entry guard while the expression dialog is open, because setting the combo text
		/// inside that branch can raise SelectedIndexChanged again.
		/// </summary>
		private bool m_expressionIsShown = false;

		private System.ComponentModel.IContainer components = null;
		private ComboBoxSearch m_comboBoxExpression;
		private UILabel m_labelExpression;
		private UILabel m_labelBaseValue;
		private TextBoxNumeric m_numericTextBoxBaseValue;
		private UIComboBox m_comboBoxStatisticMode;
		private UILabel m_labelStatisticMode;
		private UILabel m_labelPositive;
		private UIButton m_buttonPositive;
		private UIButton m_buttonZero;
		private UIButton m_buttonNegative;
		private UICheckBox m_checkBoxZero;
		private UICheckBox m_checkBoxNegative;
		private UIGroupBox m_groupBoxOffset;
		private UIComboBox m_comboBoxOffsetY;
		private UIComboBox m_comboBoxOffsetX;
		private UIButton m_buttonLeaderLine;
		private UIComboBox m_comboBoxOffsetUnit;
		private UILabel m_labelOffsetUnit;
		private UILabel m_labelOffsetX;
		private UILabel m_labelOffsetY;
		private UICheckBox m_checkBoxLeaderLine;
		private UICheckBox m_checkBoxFlow;
		private UIGroupBox m_groupBoxStyle;
		private UILabel m_labelUnitX;
		private UILabel m_labelUnitY;

		/// <summary>
		/// InitializeComponent must run before InitializeControls, which fills combo boxes it
		/// creates; the localized captions are applied later, in the Load handler.
		/// </summary>
		public _ThemeGraduatedSymbolProperty()
		{
			m_PositiveStyle = null;
			m_NegativeStyle = null;
			m_ZeroStyle = null;
			m_LeaderLineStyle = null;

			m_bNeedSave = false;
			InitializeComponent();
			this.Load += new System.EventHandler(_ThemeGraduatedSymbolProperty_Load);
			InitializeControls();

			this.m_errorProvider = new ErrorProvider();

			//设置数值输入框
			this.m_numericTextBoxBaseValue.ValueType = TextBoxNumeric.NumericType.Double;
			this.m_numericTextBoxBaseValue.TextChanged += new EventHandler(m_numericTextBoxBaseValue_TextChanged);

			this.m_comboBoxExpression.KeyDown += new KeyEventHandler(m_comboBoxExpression_KeyDown);
			this.m_comboBoxExpression.DropDown += new EventHandler(m_comboBoxExpression_DropDown);
		}

		/// <summary>
		/// Removes a head entry that duplicates a later one and selects the surviving copy, which
		/// has moved down to i-1. Example: ["B","A","B",expr] at i=2 becomes ["A","B",expr] with
		/// "B" selected. Count is re-read on every pass, so the loop follows the shrinking list.
		/// </summary>
		private void m_comboBoxExpression_DropDown(object sender, EventArgs e)
		{
			try
			{
				for (int i = 1; i < this.m_comboBoxExpression.Items.Count; i++)
				{
					if (this.m_comboBoxExpression.Items[0].Equals(this.m_comboBoxExpression.Items[i]))
					{
						//新加的字段项，同原有字段相同则将该项移除
						this.m_comboBoxExpression.Items.RemoveAt(0);
						this.m_comboBoxExpression.SelectedItem = this.m_comboBoxExpression.Items[i - 1];
					}
				}	 
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 窗口加载的时候处理界面国际化字符串
		/// </summary>
		void _ThemeGraduatedSymbolProperty_Load(object sender, EventArgs e)
		{
			// Captions are replaced on Load, overwriting the English placeholder texts set in
			// InitializeComponent.
			ProcessUIString();
		}

		/// <summary>
		/// 国际化目前控件上面的字符串
		/// </summary>
		void ProcessUIString()
		{
			// Any missing resource string stops the remaining assignments, and the stack trace
			// goes to the output window.
			try
			{
				this.m_buttonLeaderLine.Text = SuperMap.Desktop.Properties.MapViewResources.String_Button_LineStyle;
				this.m_checkBoxFlow.Text = SuperMap.Desktop.Properties.MapViewResources.String_CheckBox_ShowFlow;
				this.m_checkBoxLeaderLine.Text = SuperMap.Desktop.Properties.MapViewResources.String_ShowLeaderLine;
				this.m_checkBoxNegative.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraduatedSymbolProperty_CheckBoxNegative;
				this.m_checkBoxZero.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraduatedSymbolProperty_CheckBoxZero;
				this.m_groupBoxOffset.Text = SuperMap.Desktop.Properties.MapViewResources.String_GroupBoxOffset;
				this.m_groupBoxStyle.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraduatedSymbolProperty_GroupBoxSymbolStyle;
				this.m_labelBaseValue.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraduatedSymbolProperty_LabelBaseValue;
				this.m_labelExpression.Text = SuperMap.Desktop.Properties.MapViewResources.String_Label_Expression;
				this.m_labelOffsetUnit.Text = SuperMap.Desktop.Properties.MapViewResources.String_LabelOffsetUnit;
				this.m_labelOffsetX.Text = SuperMap.Desktop.Properties.MapViewResources.String_LabelOffsetX;
				this.m_labelOffsetY.Text = SuperMap.Desktop.Properties.MapViewResources.String_LabelOffsetY;
				this.m_labelPositive.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraduatedSymbolProperty_LabelPositive;
				this.m_labelStatisticMode.Text = SuperMap.Desktop.Properties.MapViewResources.String_ThemeGraduatedSymbolProperty_LabelStatisticMode;
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Enter commits a typed expression. The typed text is added to the list, the base value is
		/// derived from it, and the theme is refreshed if instant refresh is on.
		/// </summary>
		private void m_comboBoxExpression_KeyDown(object sender, KeyEventArgs e)
		{
			Recordset recordset = null;
			try
			{
				if (e.KeyCode == Keys.Enter && this.m_comboBoxExpression.Focused && (this.m_comboBoxExpression.Text.Length > 0))
				{
					Dictionary<string, FieldInfo> dicFieldsInfo = null;
					Dictionary<string, DatasetVector> dicDatasourceVector = null;

					if (!this.m_comboBoxExpression.Items.Contains(this.m_comboBoxExpression.Text))
					{
						// The new entry goes before the last item, so the expression-dialog entry
						// stays last. An empty list gives Count-1 = -1, which is clamped to 0.
						int nIndex = this.m_comboBoxExpression.Items.Count - 1;
						if (nIndex == -1)
						{
							nIndex = 0;
						}
						this.m_comboBoxExpression.Items.Insert(nIndex, this.m_comboBoxExpression.Text);
					}

					string strIndex = this.m_comboBoxExpression.Text;
					// Both maps are keyed by the field name as it is shown in the combo, covering
					// the joined tables too.
					dicFieldsInfo = SuperMap.Desktop.CommonToolkit.RecordsetWrap.GetJoinFieldNamesAndFieldInfo(m_layer);
					dicDatasourceVector = SuperMap.Desktop.CommonToolkit.RecordsetWrap.GetJoinFieldNamesAndDataset(m_layer);
					//根据索引表达式更新基础值
					if (dicDatasourceVector.ContainsKey(strIndex))
					{
						DatasetVector datasetVector = dicDatasourceVector[strIndex];
						FieldInfo fieldInfo = dicFieldsInfo[strIndex];
						this.m_numericTextBoxBaseValue.Value = datasetVector.Statistic(fieldInfo.Name, StatisticMode.Max);
					}
					else
					{
                        this.m_numericTextBoxBaseValue.Value = 0;
					}

					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.RefreshTheme();
					}
				}
			}
			catch
			{
			}
			finally
			{
				if (recordset != null)
				{
					recordset.Dispose();
				}
			}
		}

		/// <summary>
		/// 刷新专题图
		/// </summary>
		public void RefreshTheme()
		{
			try
			{
				// The expression is written only when the text is non-empty and the selection is
				// not the last item, because the last item is the dialog entry and its caption is
				// no expression. Typed text has SelectedIndex -1, which passes.
				if (this.m_comboBoxExpression.Text.Length > 0 &&
					this.m_comboBoxExpression.SelectedIndex != this.m_comboBoxExpression.Items.Count - 1)
				{
					this.m_theme.Expression = this.m_comboBoxExpression.Text;
				}

				ComboBoxItem item = this.m_comboBoxStatisticMode.SelectedItem as ComboBoxItem;
				if (item != null)
				{
					this.m_theme.GraduatedMode = (GraduatedMode)item.Data;
				}
				// Separate try, so an unreadable base value skips only that property and the other
				// settings are still applied.
				try
				{
					this.m_theme.BaseValue = this.m_numericTextBoxBaseValue.Value;
				}
				catch
				{
				}
				this.m_theme.PositiveStyle = this.m_PositiveStyle;
				this.m_theme.IsNegativeDisplayed = this.m_checkBoxNegative.Checked;
				this.m_theme.NegativeStyle = this.m_NegativeStyle;
				this.m_theme.IsZeroDisplayed = this.m_checkBoxZero.Checked;
				this.m_theme.ZeroStyle = this.m_ZeroStyle;
				this.m_theme.IsFlowEnabled = this.m_checkBoxFlow.Checked;
				this.m_theme.IsLeaderLineDisplayed = this.m_checkBoxLeaderLine.Checked;
				this.m_theme.LeaderLineStyle = m_LeaderLineStyle;
				// Index 0 of the unit list is millimetres, which maps to IsOffsetFixed = true;
				// index 1 means map units.
				this.m_theme.IsOffsetFixed = this.m_comboBoxOffsetUnit.SelectedIndex == 0;

                // An empty offset box is stored as "0" rather than an empty expression.
                if (this.m_comboBoxOffsetX.Text == string.Empty)
                {
                    this.m_theme.OffsetX = "0";
                }
                else
                {
                    this.m_theme.OffsetX = this.m_comboBoxOffsetX.Text;
                }

                if (this.m_comboBoxOffsetY.Text == string.Empty)
                {
                    this.m_theme.OffsetY = "0";
                }
                else
                {
                    this.m_theme.OffsetY = this.m_comboBoxOffsetY.Text;
                }

				RefreshMap();
			}
			catch
			{
			}
		}

		/// <summary>
		/// 初始化控件
		/// </summary>
		void InitializeControls()
		{
			// The mode order fixes each index: Constant 0, Logarithm 1, SquareRoot 2. Each
			// ComboBoxItem carries its GraduatedMode in Data, which UpdateControl and the handlers
			// cast back.
			ComboBoxItem item = new ComboBoxItem(GraduatedMode.Constant, SuperMap.Desktop.Properties.MapViewResources.String_GraduatedMode_Constant);
			m_comboBoxStatisticMode.Items.Add(item);
			item = new ComboBoxItem(GraduatedMode.Logarithm, SuperMap.Desktop.Properties.MapViewResources.String_GraduatedMode_Logarithm);
			m_comboBoxStatisticMode.Items.Add(item);
			item = new ComboBoxItem(GraduatedMode.SquareRoot, SuperMap.Desktop.Properties.MapViewResources.String_GraduatedMode_SquareRoot);
			m_comboBoxStatisticMode.Items.Add(item);

			// 先清空单位引用再加载，因为此函数可能会被调用两次，从而导致加载重复项
			m_comboBoxOffsetUnit.Items.Clear();
			// Index 0 must stay millimetres: RefreshTheme, UpdateControl and the unit handler all
			// treat index 0 as a fixed offset.
			m_comboBoxOffsetUnit.Items.Add(SuperMap.Desktop.Properties.MapViewResources.String_ThemeLabelOffsetUnit_Millimeter);
			m_comboBoxOffsetUnit.Items.Add(SuperMap.Desktop.Properties.MapViewResources.String_ThemeLabelOffsetUnit_Map);
		}

		/// <summary>
		/// 数据集
		/// </summary>
		public DatasetVector DatasetVector
		{
			get
			{
				return this.m_datasetVector;
			}

			set
			{
				this.m_datasetVector = value;
			}
		}

		/// <summary>
		/// 图层
		/// </summary>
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
        /// 等级符号专题图
        /// </summary>
		public ThemeGraduatedSymbol Theme
		{
			get
			{
				return this.m_theme;
			}

			set
			{
                // A null value is ignored and the previous theme kept. UpdateControl reads m_layer
                // and UpdataOffsetUnit reads m_formMap, so both should be set before this.
                if (value != null)
                {
                    this.m_theme = value;
                    UpdateControl();

                    UpdataOffsetUnit(this.m_theme.IsOffsetFixed);
                }
			}
		}

        private void UpdataOffsetUnit(bool bIsFixed)
		{
			try
			{
				// Fixed offsets are in millimetres. Otherwise the labels show the name of the map
				// projection's coordinate unit, looked up in UnitWrap.DistanceUnitNames. If the
				// lookup fails, the catch leaves the labels as they were.
				if (bIsFixed)
				{
					m_labelUnitX.Text = SuperMap.Desktop.Properties.MapViewResources.String_DistanceUnit_Millimeter;
					m_labelUnitY.Text = SuperMap.Desktop.Properties.MapViewResources.String_DistanceUnit_Millimeter;
				}
				else
				{
					string unit = SuperMap.Desktop.CommonToolkit.UnitWrap.DistanceUnitNames[m_formMap.MapControl.Map.PrjCoordSys.CoordUnit];
					m_labelUnitX.Text = unit;
					m_labelUnitY.Text = unit;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 依据当前的等级符号专题图刷新属性界面
		/// </summary>
		private void UpdateControl()
		{
			// Rebuilds every list from the layer and theme. The expression list ends up as numeric
			// fields, then the theme expression if it is not a field, then the dialog entry last.
			// The offset lists use the same layout.
			try
			{
				//清空当前字段索引
				this.m_comboBoxExpression.Items.Clear();

				// The two lists run in parallel: name k belongs to FieldInfo k.
				List<FieldInfo> joinFieldInfo = SuperMap.Desktop.CommonToolkit.RecordsetWrap.GetJoinFieldInfos(this.m_layer);
				List<string> joinFieldNames = SuperMap.Desktop.CommonToolkit.RecordsetWrap.GetJoinFieldNames(this.m_layer);
				bool isExpressionExist = false;

				for (int k = 0; joinFieldInfo != null && k < joinFieldInfo.Count; k++)
				{
					FieldInfo fieldInfo = joinFieldInfo[k];
					string fieldName = joinFieldNames[k];
					// Only Int16, Int32, Single and Double count as numeric, here and in
					// ChangeJoinFields and the dialog filters.
					if (fieldInfo.Type == FieldType.Int16 || fieldInfo.Type == FieldType.Int32 ||
						fieldInfo.Type == FieldType.Single || fieldInfo.Type == FieldType.Double)
					{
						this.m_comboBoxExpression.Items.Add(fieldName);
						if (!isExpressionExist && fieldName.Equals(this.m_theme.Expression))
						{
							isExpressionExist = true;
						}
					}
				}
				// Counted before the theme expression and dialog entry are appended, so the count
				// covers field names only.
				this.m_oldExpressionFieldCount = this.m_comboBoxExpression.Items.Count;

				// A formula expression that is not a field name gets its own entry, so the current
				// expression is visible.
				if (!isExpressionExist)
				{
					this.m_comboBoxExpression.Items.Add(this.m_theme.Expression);
				}
				// Handlers detect the dialog request by this entry being the last item.
				string sqlExpression = SuperMap.Desktop.Properties.MapViewResources.String_Theme_Expression;
				this.m_comboBoxExpression.Items.Add(sqlExpression);
				this.m_comboBoxExpression.Text = this.m_theme.Expression;

				// Selects the item whose Data matches the theme mode; if none matches, index 0
				// (Constant) is chosen below.
				foreach (ComboBoxItem item in this.m_comboBoxStatisticMode.Items)
				{
					if ((GraduatedMode)item.Data == m_theme.GraduatedMode)
					{
						this.m_comboBoxStatisticMode.SelectedItem = item;
						break;
					}
				}
				if (this.m_comboBoxStatisticMode.SelectedIndex < 0)
				{
					this.m_comboBoxStatisticMode.SelectedIndex = 0;
				}

				m_numericTextBoxBaseValue.Value = m_theme.BaseValue;

				m_PositiveStyle = m_theme.PositiveStyle;

				// Setting Checked raises CheckedChanged. The zero and flow handlers return while
				// unfocused, but the negative and leader-line handlers do not check focus.
				this.m_checkBoxZero.Checked = m_theme.IsZeroDisplayed;
				this.m_buttonZero.Enabled = m_theme.IsZeroDisplayed;
				m_ZeroStyle = m_theme.ZeroStyle;

				m_checkBoxNegative.Checked = m_theme.IsNegativeDisplayed;
				this.m_buttonNegative.Enabled = m_theme.IsNegativeDisplayed;
				m_NegativeStyle = m_theme.NegativeStyle;

				m_checkBoxFlow.Checked = m_theme.IsFlowEnabled;
				// This raises SelectedIndexChanged. Its handler sets m_bNeedSave but applies the
				// value only when the control is focused.
				this.m_comboBoxOffsetUnit.SelectedIndex = this.m_theme.IsOffsetFixed ? 0 : 1;
				this.m_comboBoxOffsetX.Items.Clear();
				this.m_comboBoxOffsetY.Items.Clear();

				for (int k = 0; joinFieldInfo != null && k < joinFieldInfo.Count; k++)
				{
					FieldInfo fieldInfo = joinFieldInfo[k];
					string fieldName = joinFieldNames[k];
					if (fieldInfo.Type == FieldType.Int16 || fieldInfo.Type == FieldType.Int32 ||
						fieldInfo.Type == FieldType.Single || fieldInfo.Type == FieldType.Double)
					{
						this.m_comboBoxOffsetX.Items.Add(fieldName);
						this.m_comboBoxOffsetY.Items.Add(fieldName);
					}
				}
				m_oldOffsetFieldCount = this.m_comboBoxOffsetX.Items.Count;
				// A non-empty offset that is not a field name, such as a formula, is added before
				// the dialog entry.
				if (!this.m_comboBoxOffsetX.Items.Contains(this.m_theme.OffsetX) &&
					this.m_theme.OffsetX.Length > 0)
				{
					this.m_comboBoxOffsetX.Items.Add(this.m_theme.OffsetX);
					this.m_comboBoxOffsetX.Text = this.m_theme.OffsetX;
				}
				if (!this.m_comboBoxOffsetY.Items.Contains(this.m_theme.OffsetY) &&
					this.m_theme.OffsetY.Length > 0)
				{
					this.m_comboBoxOffsetY.Items.Add(this.m_theme.OffsetY);
					this.m_comboBoxOffsetY.Text = this.m_theme.OffsetY;
				}
				string sqlExpression1 = SuperMap.Desktop.Properties.MapViewResources.String_Theme_Expression;
				this.m_comboBoxOffsetX.Items.Add(sqlExpression1);
				this.m_comboBoxOffsetY.Items.Add(sqlExpression1);

				// Empty theme offsets are normalized to "0" in the theme object itself, not only
				// in the text boxes.
				if (this.m_theme.OffsetX.Length == 0)
				{
					this.m_theme.OffsetX = "0";
				}
				if (this.m_theme.OffsetY.Length == 0)
				{
					this.m_theme.OffsetY = "0";
				}
				// These assignments raise TextChanged, and that handler sets m_bNeedSave even
				// though nothing was edited.
				this.m_comboBoxOffsetX.Text = this.m_theme.OffsetX;
				this.m_comboBoxOffsetY.Text = this.m_theme.OffsetY;

				this.m_checkBoxLeaderLine.Checked = this.m_theme.IsLeaderLineDisplayed;
				this.m_buttonLeaderLine.Enabled = this.m_theme.IsLeaderLineDisplayed;
				m_LeaderLineStyle = m_theme.LeaderLineStyle;
			}
			catch
			{
			}
		}

        /// <summary>
        /// 当属性表关联后更新等级符号专题图
        /// </summary>
        public void ChangeJoinFields(Recordset recordset)
        {
            // Called after the layer's join changes. It keeps the current texts, drops the old
            // field names from the head of each list, and inserts the recordset's numeric fields
            // in their place. Entries after the field names are kept.
            try
            {
                string strExpression = this.m_comboBoxExpression.Text;
                string strOffsetX = this.m_comboBoxOffsetX.Text;
                string strOffsetY = this.m_comboBoxOffsetY.Text;

                FieldInfos fieldInfos = recordset.GetFieldInfos();

                // nCountExp is the number of entries after the old field names; the loop pops the
                // head until only those remain. Example: 5 items with 3 fields gives 2, so three
                // removals.
                int nCountExp = this.m_comboBoxExpression.Items.Count - this.m_oldExpressionFieldCount;
                while (nCountExp != this.m_comboBoxExpression.Items.Count)
                {
                    this.m_comboBoxExpression.Items.RemoveAt(0);
                }

                // The Y list is trimmed with the X count, because both were filled with the same
                // field names.
                int nCount = this.m_comboBoxOffsetX.Items.Count - m_oldOffsetFieldCount;
                while (nCount != this.m_comboBoxOffsetX.Items.Count)
                {
                    this.m_comboBoxOffsetX.Items.RemoveAt(0);
                    this.m_comboBoxOffsetY.Items.RemoveAt(0);
                }

                // Walking backwards and inserting at 0 keeps the recordset order. Fields a, b, c
                // are inserted as c, then b, then a, giving a, b, c.
                for (int k = fieldInfos.Count - 1; k >= 0; k--)
                {
                    if (fieldInfos[k].Type == FieldType.Int16 ||
                        fieldInfos[k].Type == FieldType.Int32 ||
                        fieldInfos[k].Type == FieldType.Single ||
                        fieldInfos[k].Type == FieldType.Double)
                    {
                        this.m_comboBoxExpression.Items.Insert(0, fieldInfos[k].Name);
                        this.m_comboBoxOffsetX.Items.Insert(0, fieldInfos[k].Name);
                        this.m_comboBoxOffsetY.Items.Insert(0, fieldInfos[k].Name);
                    }
                }
                // Both counts become the number of numeric fields inserted.
                m_oldExpressionFieldCount = this.m_comboBoxExpression.Items.Count - nCountExp;
                m_oldOffsetFieldCount = this.m_comboBoxOffsetX.Items.Count - nCount;

                // The removals can clear or shift the selection, so the saved texts are put back.
                this.m_comboBoxExpression.Text = strExpression;
                this.m_comboBoxOffsetX.Text = strOffsetX;
                this.m_comboBoxOffsetY.Text = strOffsetY;
            }
            catch
            {
            }
        }

		/// <summary>
		/// The map form supplies the map refreshed by RefreshMap and the scroll handler, and the
		/// projection unit shown by UpdataOffsetUnit.
		/// </summary>
		public IFormMap FormMap
		{
			get
			{
				return m_formMap;
			}

			set
			{
				m_formMap = value;
			}
		}

		/// <summary>
		/// Handles the expression choice: the dialog entry opens the SQL expression editor, and any
		/// other new value resets the base value and may refresh.
		/// </summary>
		private void m_comboBoxExpression_SelectedIndexChanged(object sender, EventArgs e)
		{
			Recordset recordset = null;
			Dictionary<string, FieldInfo> dicFieldsInfo = null;
			Dictionary<string, DatasetVector> dicDatasourceVector = null;

			try
			{
				// Only user-driven changes are handled; programmatic changes made while the
				// control is unfocused are skipped.
				if (this.m_comboBoxExpression.Focused)
				{
					string sqlExpression = m_theme.Expression;
					// Opens the dialog only when the last item is selected, its caption is
					// showing, and the dialog is not already open.
					if (this.m_comboBoxExpression.SelectedIndex == this.m_comboBoxExpression.Items.Count - 1
						&& this.m_comboBoxExpression.Text == SuperMap.Desktop.Properties.MapViewResources.String_Theme_Expression && !m_expressionIsShown)
					{
						m_expressionIsShown = true;

						List<SuperMap.Data.FieldType> fieldTypeFilters = new List<FieldType>();
						fieldTypeFilters.Add(FieldType.Double);
						fieldTypeFilters.Add(FieldType.Int16);
						fieldTypeFilters.Add(FieldType.Int32);
						fieldTypeFilters.Add(FieldType.Single);

						// 连接属性字段
						JoinItems joinItems = SuperMap.Desktop.CommonToolkit.LayerWrap.GetJoinItems(m_layer);
						List<string> listFieldNames;
						// The joined recordset and its field names let the dialog offer fields
						// from joined tables, filtered to the four numeric types.
						recordset = SuperMap.Desktop.CommonToolkit.RecordsetWrap.GetJoinRecordset(m_layer.Dataset as DatasetVector, true, joinItems, out listFieldNames);
						SQLExpressionForm exprForm = new SQLExpressionForm(recordset, fieldTypeFilters, listFieldNames);
						// The dialog starts from the theme's current expression. On Cancel,
						// sqlExpression keeps that value, so the comparison below finds no change.
						exprForm.SQLSentence = sqlExpression;
						if (exprForm.ShowDialog() == DialogResult.OK)
						{
							sqlExpression = exprForm.SQLSentence;
							if (!this.m_comboBoxExpression.Items.Contains(sqlExpression) && sqlExpression.Length > 0)
							{
                                // A new expression is inserted before the dialog entry so that
                                // entry stays last.
                                this.m_comboBoxExpression.Items.Insert(this.m_comboBoxExpression.Items.Count - 1, sqlExpression);
							}
						}

						recordset.Dispose();
						recordset = null;
						this.m_comboBoxExpression.Text = sqlExpression;
						m_expressionIsShown = false;
					}
					else
					{
						sqlExpression = this.m_comboBoxExpression.Text;
					}

					if (sqlExpression.Length > 0)
					{
						// Work happens only when the expression really changes; reselecting the
						// current one does nothing.
						if (!sqlExpression.Equals(m_theme.Expression))
						{
							dicFieldsInfo = SuperMap.Desktop.CommonToolkit.RecordsetWrap.GetJoinFieldNamesAndFieldInfo(m_layer);
							dicDatasourceVector = SuperMap.Desktop.CommonToolkit.RecordsetWrap.GetJoinFieldNamesAndDataset(m_layer);

							//根据索引表达式更新基础值
							if (dicDatasourceVector.ContainsKey(sqlExpression))
							{
								DatasetVector datasetVector = dicDatasourceVector[sqlExpression];
								FieldInfo fieldInfo = dicFieldsInfo[sqlExpression];
								this.m_numericTextBoxBaseValue.Value = datasetVector.Statistic(fieldInfo.Name, StatisticMode.Max);
							}
							else
							{
                                this.m_numericTextBoxBaseValue.Value = 0;
							}

							this.m_bNeedSave = true;
							if (GlobalParameters.ThemeInstantRefresh)
							{
								this.RefreshTheme();
							}
						}
					}
					else
					{
						// An empty choice reverts the text to the theme's expression.
						this.m_comboBoxExpression.Text = this.m_theme.Expression;
					}
				}
			}
			catch
			{
			}
			finally
			{
				if (recordset != null)
				{
					recordset.Dispose();
				}
			}
		}

		private void m_comboBoxExpression_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// m_bNeedSave is set even for programmatic changes from UpdateControl. The mode is applied
		/// live only when the combo has focus.
		/// </summary>
		private void m_comboBoxStatisticMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_bNeedSave = true;
				if (GlobalParameters.ThemeInstantRefresh && this.m_comboBoxStatisticMode.Focused)
				{
					ComboBoxItem item = this.m_comboBoxStatisticMode.SelectedItem as ComboBoxItem;
					m_theme.GraduatedMode = (GraduatedMode)item.Data;
					RefreshMap();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Live-applies a positive base value, flags zero with an error icon, and turns negatives
		/// positive. Example: typing "-5" sets Value to 5. That raises TextChanged again, and the
		/// "5" pass applies it if the box has focus.
		/// </summary>
		private void m_numericTextBoxBaseValue_TextChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_bNeedSave = true;
                if (GlobalParameters.ThemeInstantRefresh &&
                    this.m_numericTextBoxBaseValue.Focused &&
                    this.m_numericTextBoxBaseValue.Text.Length > 0 &&
                    Convert.ToDouble(this.m_numericTextBoxBaseValue.Text) > 0
                    )
                {
                    m_theme.BaseValue = m_numericTextBoxBaseValue.Value;
                    RefreshMap();
                }
                
				this.m_errorProvider.Clear();
				if ( Convert.ToDouble(this.m_numericTextBoxBaseValue.Text)==0)
				{
					this.m_errorProvider.SetIconAlignment(this.m_numericTextBoxBaseValue, ErrorIconAlignment.MiddleLeft);
					this.m_errorProvider.SetError(this.m_numericTextBoxBaseValue, SuperMap.Desktop.Properties.MapViewResources.String_BaseValueIsnotZero);
				}
                else if (Convert.ToDouble(this.m_numericTextBoxBaseValue.Text) < 0)  //负数变成正数
                {
                    this.m_numericTextBoxBaseValue.Value = System.Math.Abs(Convert.ToDouble(this.m_numericTextBoxBaseValue.Text));
                }
				
			}
			catch
			{
			}

		}

		/// <summary>
		/// Picks a marker style for positive values. The map's resources are used when present,
		/// otherwise the workspace's. The dialog starts from the theme's current style, not the
		/// cached field.
		/// </summary>
		private void m_buttonPositive_MouseClick(object sender, MouseEventArgs e)
		{
			SymbolDialog symbolDialog = null;
			try
			{
				SuperMap.Data.Resources currentResource = Application.ActiveApplication.Workspace.Resources;
				IFormMap formMap = Application.ActiveForm as IFormMap;

				if (formMap.MapControl.Map.Resources != null)
				{
					currentResource = formMap.MapControl.Map.Resources;
				}

				symbolDialog = SuperMap.Desktop.CommonToolkit.FormWrap.InitSymbolDialog(currentResource, SymbolType.Marker,
					m_theme.PositiveStyle, true);
				// The handler is attached only while the modal dialog is open and removed in
				// finally. Removal works with a new delegate because delegates with the same
				// target and method compare equal.
				symbolDialog.GeoStyleChanged += new GeoStyleChangedEventHandler(symbolStylePickerDropDown_PositiveGeoStyleChanged);

				Form main = Application.ActiveApplication.MainForm as Form;
				(Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;

				symbolDialog.ShowDialog(main);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				if (symbolDialog != null)
				{
					symbolDialog.GeoStyleChanged -= new GeoStyleChangedEventHandler(symbolStylePickerDropDown_PositiveGeoStyleChanged);
				}
				(Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The cache is updated even when instant refresh is off, so a later RefreshTheme still
		/// applies the chosen style.
		/// </summary>
		private void symbolStylePickerDropDown_PositiveGeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
		{
			try
			{
				this.m_bNeedSave = true;
				if (GlobalParameters.ThemeInstantRefresh)
				{
					m_theme.PositiveStyle = e.GeoStyle;
					RefreshMap();
				}
				m_PositiveStyle = e.GeoStyle;
			}
			catch
			{
			}
		}

		/// <summary>
		/// The focus guard ignores Checked changes made by UpdateControl; the style button is
		/// usable only while zero values are shown.
		/// </summary>
		private void m_checkBoxZero_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.m_checkBoxZero.Focused)
				{
					this.m_buttonZero.Enabled = this.m_checkBoxZero.Checked;
					this.m_bNeedSave = true;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						m_theme.IsZeroDisplayed = this.m_checkBoxZero.Checked;
						RefreshMap();
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same flow as the positive button, for the zero-value style.
		/// </summary>
		private void m_buttonZero_Click(object sender, EventArgs e)
		{
			SymbolDialog symbolDialog = null;
			try
			{
				SuperMap.Data.Resources currentResource = Application.ActiveApplication.Workspace.Resources;
				IFormMap formMap = Application.ActiveForm as IFormMap;

				if (formMap.MapControl.Map.Resources != null)
				{
					currentResource = formMap.MapControl.Map.Resources;
				}

				symbolDialog = SuperMap.Desktop.CommonToolkit.FormWrap.InitSymbolDialog(currentResource, SymbolType.Marker,
					m_theme.ZeroStyle, true);
				symbolDialog.GeoStyleChanged += new GeoStyleChangedEventHandler(symbolStylePickerDropDown_ZeroGeoStyleChanged);

				Form main = Application.ActiveApplication.MainForm as Form;
				(Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;

				symbolDialog.ShowDialog(main);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				if (symbolDialog != null)
				{
					symbolDialog.GeoStyleChanged -= new GeoStyleChangedEventHandler(symbolStylePickerDropDown_ZeroGeoStyleChanged);
				}
				(Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The cache is stored regardless of instant refresh, for RefreshTheme to apply later.
		/// </summary>
		private void symbolStylePickerDropDown_ZeroGeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
		{
			try
			{
				if (GlobalParameters.ThemeInstantRefresh)
				{
					m_theme.ZeroStyle = e.GeoStyle;
					RefreshMap();
				}
				m_bNeedSave = true;
				m_ZeroStyle = e.GeoStyle;
			}
			catch
			{
			}
		}

		/// <summary>
		/// No focus guard here, so UpdateControl's assignment also runs this handler, which sets
		/// the flag and may refresh.
		/// </summary>
		private void m_checkBoxNegative_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_buttonNegative.Enabled = this.m_checkBoxNegative.Checked;
				this.m_bNeedSave = true;
				if (GlobalParameters.ThemeInstantRefresh)
				{
					m_theme.IsNegativeDisplayed = this.m_checkBoxNegative.Checked;
					RefreshMap();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same flow as the positive button, for the negative-value style.
		/// </summary>
		private void m_buttonNegative_Click(object sender, EventArgs e)
		{
			SymbolDialog symbolDialog = null;
			try
			{
				SuperMap.Data.Resources currentResource = Application.ActiveApplication.Workspace.Resources;
				IFormMap formMap = Application.ActiveForm as IFormMap;

				if (formMap.MapControl.Map.Resources != null)
				{
					currentResource = formMap.MapControl.Map.Resources;
				}

				symbolDialog = SuperMap.Desktop.CommonToolkit.FormWrap.InitSymbolDialog(currentResource, SymbolType.Marker,
					m_theme.NegativeStyle, true);
				symbolDialog.GeoStyleChanged += new GeoStyleChangedEventHandler(symbolStylePickerDropDown_NegativeGeoStyleChanged);

				Form main = Application.ActiveApplication.MainForm as Form;
				(Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;

				symbolDialog.ShowDialog(main);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				if (symbolDialog != null)
				{
					symbolDialog.GeoStyleChanged -= new GeoStyleChangedEventHandler(symbolStylePickerDropDown_NegativeGeoStyleChanged);
				}
				(Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The cache is kept for RefreshTheme when instant refresh is off.
		/// </summary>
		private void symbolStylePickerDropDown_NegativeGeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
		{
			try
			{
				this.m_bNeedSave = true;
				if (GlobalParameters.ThemeInstantRefresh)
				{
					m_theme.NegativeStyle = e.GeoStyle;
					RefreshMap();
				}
				m_NegativeStyle = e.GeoStyle;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Besides the flow setting, this re-syncs the leader-line button's enabled state with its
		/// check box.
		/// </summary>
		private void m_checkBoxFlow_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.m_checkBoxFlow.Focused)
				{
					this.m_bNeedSave = true;

					this.m_buttonLeaderLine.Enabled = (this.m_checkBoxLeaderLine.Checked);
					if (GlobalParameters.ThemeInstantRefresh)
					{
						m_theme.IsFlowEnabled = this.m_checkBoxFlow.Checked;
						RefreshMap();
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The offset texts are rewritten together with the unit because each offset is read in the
		/// new unit. An empty box becomes "0".
		/// </summary>
		private void m_comboBoxOffsetUnit_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_bNeedSave = true;

				if (GlobalParameters.ThemeInstantRefresh && this.m_comboBoxOffsetUnit.Focused)
				{
					this.m_theme.IsOffsetFixed = this.m_comboBoxOffsetUnit.SelectedIndex == 0;
					if (this.m_comboBoxOffsetX.Text == string.Empty)
					{
						this.m_theme.OffsetX = "0";
					}
					else
					{
						this.m_theme.OffsetX = this.m_comboBoxOffsetX.Text;
					}
					if (this.m_comboBoxOffsetY.Text == string.Empty)
					{
						this.m_theme.OffsetY = "0";
					}
					else
					{
						this.m_theme.OffsetY = this.m_comboBoxOffsetY.Text;
					}

					// The unit labels change only on this live path; otherwise they keep the old
					// unit until the theme is set again.
					this.UpdataOffsetUnit(this.m_theme.IsOffsetFixed);
					RefreshMap();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// SelectionChangeCommitted is raised for user picks only. Choosing the last entry opens
		/// the expression editor on the joined recordset.
		/// </summary>
		private void m_comboBoxOffsetX_SelectionChangeCommitted(object sender, EventArgs e)
		{
			Recordset recordset = null;
			try
			{
				if (this.m_comboBoxOffsetX.Focused)
				{
					string strOffset = string.Empty;
					if (this.m_comboBoxOffsetX.SelectedIndex == this.m_comboBoxOffsetX.Items.Count - 1)
					{
						List<SuperMap.Data.FieldType> fieldTypeFilters = new List<FieldType>();
						fieldTypeFilters.Add(FieldType.Double);
						fieldTypeFilters.Add(FieldType.Int16);
						fieldTypeFilters.Add(FieldType.Int32);
						fieldTypeFilters.Add(FieldType.Single);

						recordset = SuperMap.Desktop.CommonToolkit.RecordsetWrap.GetJoinRecordset(m_layer, true);
						SQLExpressionForm exprForm = new SQLExpressionForm(recordset, fieldTypeFilters);
						exprForm.SQLSentence = this.m_comboBoxOffsetX.Text;
						if (exprForm.ShowDialog() == DialogResult.OK)
						{
							strOffset = exprForm.SQLSentence;
							if (!this.m_comboBoxOffsetX.Items.Contains(strOffset))
							{
								// A new expression goes before the dialog entry so that entry
								// stays last.
								this.m_comboBoxOffsetX.Items.Insert(this.m_comboBoxOffsetX.Items.Count - 1, strOffset);
							}
							this.m_comboBoxOffsetX.Text = strOffset;
						}
						else
						{
							// On Cancel the selection is cleared so the dialog entry is not left
							// selected, and the text takes the dialog's current sentence.
							this.m_comboBoxOffsetX.SelectedIndex = -1;
							this.m_comboBoxOffsetX.Text = exprForm.SQLSentence;
						}
						recordset.Dispose();
						recordset = null;
					}
					// An empty result reverts to the theme's offset; a changed one marks the panel
					// dirty and may refresh.
					if (this.m_comboBoxOffsetX.Text.Length == 0)
					{
						this.m_comboBoxOffsetX.Text = m_theme.OffsetX;
					}
					else if (!this.m_theme.OffsetX.Equals(this.m_comboBoxOffsetX.Text))
					{
						this.m_bNeedSave = true;
						if (GlobalParameters.ThemeInstantRefresh)
						{
							m_theme.OffsetX = this.m_comboBoxOffsetX.Text;
							RefreshMap();
						}
					}
				}
			}
			catch
			{
			}
			finally
			{
				if (recordset != null)
				{
					recordset.Dispose();
				}
			}
		}

		/// <summary>
		/// Every keystroke is applied live when focused, with an empty box sent as "0"; the flag is
		/// set even for programmatic text changes.
		/// </summary>
		private void m_comboBoxOffsetX_TextChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_bNeedSave = true;
                if(GlobalParameters.ThemeInstantRefresh && this.m_comboBoxOffsetX.Focused)
                {
                    if(this.m_comboBoxOffsetX.Text == string.Empty)
                    {
                        this.m_theme.OffsetX = "0";
                    }
                    else
                    {
                        this.m_theme.OffsetX = this.m_comboBoxOffsetX.Text;
                    }
                    RefreshMap();
                }                 
			}
			catch
			{
			}
		}

		/// <summary>
		/// Mirror of the X text handler for the Y offset.
		/// </summary>
		private void m_comboBoxOffsetY_TextChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_bNeedSave = true;
                if(GlobalParameters.ThemeInstantRefresh && this.m_comboBoxOffsetY.Focused)
                {
                    if(this.m_comboBoxOffsetY.Text == string.Empty)
                    {
                        this.m_theme.OffsetY = "0";
                    }
                    else
                    {
                        this.m_theme.OffsetY = this.m_comboBoxOffsetY.Text;
                    }
                    RefreshMap();
                }
			}
			catch
			{
			}
		}

		/// <summary>
		/// Mirror of the X commit handler: the last entry opens the expression editor, and a Cancel
		/// clears the selection.
		/// </summary>
		private void m_comboBoxOffsetY_SelectionChangeCommitted(object sender, EventArgs e)
		{
			Recordset recordset = null;
			try
			{
				if (this.m_comboBoxOffsetY.Focused)
				{
					string strOffset = string.Empty;
					if (this.m_comboBoxOffsetY.SelectedIndex == this.m_comboBoxOffsetY.Items.Count - 1)
					{
						List<SuperMap.Data.FieldType> fieldTypeFilters = new List<FieldType>();
						fieldTypeFilters.Add(FieldType.Double);
						fieldTypeFilters.Add(FieldType.Int16);
						fieldTypeFilters.Add(FieldType.Int32);
						fieldTypeFilters.Add(FieldType.Single);

						recordset = SuperMap.Desktop.CommonToolkit.RecordsetWrap.GetJoinRecordset(m_layer, true);
						SQLExpressionForm exprForm = new SQLExpressionForm(recordset, fieldTypeFilters);
						exprForm.SQLSentence = this.m_comboBoxOffsetY.Text;
						if (exprForm.ShowDialog() == DialogResult.OK)
						{
							strOffset = exprForm.SQLSentence;

							if (!this.m_comboBoxOffsetY.Items.Contains(strOffset))
							{
								this.m_comboBoxOffsetY.Items.Insert(this.m_comboBoxOffsetY.Items.Count - 1, strOffset);
							}
							this.m_comboBoxOffsetY.Text = strOffset;
						}
						else
						{
							this.m_comboBoxOffsetY.SelectedIndex = -1;
							this.m_comboBoxOffsetY.Text = exprForm.SQLSentence;
						}

						recordset.Dispose();
						recordset = null;
					}
					
					if (this.m_comboBoxOffsetY.Text.Length == 0)
					{
						this.m_comboBoxOffsetY.Text = m_theme.OffsetY;
					}
					else if (!this.m_theme.OffsetY.Equals(this.m_comboBoxOffsetY.Text))
					{
						this.m_bNeedSave = true;
						if (GlobalParameters.ThemeInstantRefresh)
						{
							m_theme.OffsetY = this.m_comboBoxOffsetY.Text;
							RefreshMap();
						}	 
					}
				}
			}
			catch
			{
			}
			finally
			{
				if (recordset != null)
				{
					recordset.Dispose();
				}
			}
		}

		/// <summary>
		/// No focus guard, so programmatic Checked changes also set the flag and may refresh. The
		/// style button follows the check box.
		/// </summary>
		private void m_checkBoxLeaderLine_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				this.m_bNeedSave = true;

				this.m_buttonLeaderLine.Enabled = this.m_checkBoxLeaderLine.Checked;
				if (GlobalParameters.ThemeInstantRefresh)
				{
					m_theme.IsLeaderLineDisplayed = this.m_checkBoxLeaderLine.Checked;
					RefreshMap();
				}
			}
			catch
			{
			}	 
		}

		/// <summary>
		/// Same flow as the positive button, but it offers line symbols for the leader-line style.
		/// </summary>
		private void m_buttonLeaderLine_Click(object sender, EventArgs e)
		{
			SymbolDialog symbolDialog = null;
			try
			{
				SuperMap.Data.Resources currentResource = Application.ActiveApplication.Workspace.Resources;
				IFormMap formMap = Application.ActiveForm as IFormMap;

				if (formMap.MapControl.Map.Resources != null)
				{
					currentResource = formMap.MapControl.Map.Resources;
				}

				symbolDialog = SuperMap.Desktop.CommonToolkit.FormWrap.InitSymbolDialog(currentResource, SymbolType.Line,
					m_theme.LeaderLineStyle, true);
				symbolDialog.GeoStyleChanged += new GeoStyleChangedEventHandler(symbolStylePickerDropDown_LeaderLineGeoStyleChanged);

				Form main = Application.ActiveApplication.MainForm as Form;
				(Application.ActiveApplication.MainForm as Form).Cursor = Cursors.WaitCursor;

				symbolDialog.ShowDialog(main);
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				if (symbolDialog != null)
				{
					symbolDialog.GeoStyleChanged -= new GeoStyleChangedEventHandler(symbolStylePickerDropDown_LeaderLineGeoStyleChanged);
				}
				(Application.ActiveApplication.MainForm as Form).Cursor = Cursors.Default;
			}	 
		}

		private void symbolStylePickerDropDown_LeaderLineGeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
		{
			try
			{
				this.m_bNeedSave = true;
				if (GlobalParameters.ThemeInstantRefresh)
				{
					m_theme.LeaderLineStyle = e.GeoStyle;
					RefreshMap();
				}
				m_LeaderLineStyle = e.GeoStyle;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Pushes the edited theme to the layer by an XML round trip, so the layer's own theme
		/// object receives every setting of m_theme. If the layer's theme is not a
		/// ThemeGraduatedSymbol, the cast yields null, the catch ends the method, and m_bNeedSave
		/// stays set.
		/// </summary>
		private void RefreshMap()
		{
			try
			{
				ThemeGraduatedSymbol themeLayer = m_layer.Theme as ThemeGraduatedSymbol;
				themeLayer.FromXML(m_theme.ToXML());
				m_formMap.MapControl.Map.Refresh();
				m_bNeedSave = false;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Maps a 0–100 scroll position linearly between the expression field's minimum and
		/// maximum. Example: min 10, max 110, position 25 gives 10 + 100 × 0.25 = 35. It redraws
		/// the map directly, without copying m_theme into the layer or clearing m_bNeedSave.
		/// </summary>
		private void scrollBar_ValueChanged(object sender, EventArgs e)
		{
			Recordset recordset = null;
			try
			{
				HScrollBar scrollBar = (HScrollBar)sender;

				recordset = SuperMap.Desktop.CommonToolkit.RecordsetWrap.GetJoinRecordset(m_layer, false);
				double dMin = recordset.Statistic(this.m_comboBoxExpression.Text, StatisticMode.Min);
				double dMax = recordset.Statistic(this.m_comboBoxExpression.Text, StatisticMode.Max);
				recordset.Dispose();
				recordset = null;
				this.m_numericTextBoxBaseValue.Value = dMin + (dMax - dMin) * (0.01 * scrollBar.Value);
				m_theme.BaseValue = this.m_numericTextBoxBaseValue.Value;
				m_formMap.MapControl.Map.Refresh();
			}
			catch
			{
			}
			finally
			{
				if (recordset != null)
				{
					recordset.Dispose();
				}
			}
		}

		/// <summary>
		/// Standard disposal of designer components, followed by the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout with the event wiring for the combos, check boxes and buttons. The
		/// English texts here are placeholders that ProcessUIString replaces on Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_comboBoxExpression = new ComboBoxSearch();
			this.m_labelExpression = new UILabel();
			this.m_labelBaseValue = new UILabel();
			this.m_numericTextBoxBaseValue = new TextBoxNumeric();
			this.m_comboBoxStatisticMode = new UIComboBox();
			this.m_labelStatisticMode = new UILabel();
			this.m_labelPositive = new UILabel();
			this.m_buttonPositive = new UIButton();
			this.m_buttonZero = new UIButton();
			this.m_buttonNegative = new UIButton();
			this.m_checkBoxZero = new UICheckBox();
			this.m_checkBoxNegative = new UICheckBox();
			this.m_groupBoxOffset = new UIGroupBox();
			this.m_labelUnitX = new UILabel();
			this.m_labelUnitY = new UILabel();
			this.m_comboBoxOffsetY = new UIComboBox();
			this.m_comboBoxOffsetX = new UIComboBox();
			this.m_buttonLeaderLine = new UIButton();
			this.m_comboBoxOffsetUnit = new UIComboBox();
			this.m_labelOffsetUnit = new UILabel();
			this.m_labelOffsetX = new UILabel();
			this.m_labelOffsetY = new UILabel();
			this.m_checkBoxLeaderLine = new UICheckBox();
			this.m_checkBoxFlow = new UICheckBox();
			this.m_groupBoxStyle = new UIGroupBox();
			this.m_groupBoxOffset.SuspendLayout();
			this.m_groupBoxStyle.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_comboBoxExpression
			// 
			this.m_comboBoxExpression.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_comboBoxExpression.FormattingEnabled = true;
			this.m_comboBoxExpression.Location = new System.Drawing.Point(107, 3);
			this.m_comboBoxExpression.Name = "m_comboBoxExpression";
			this.m_comboBoxExpression.Size = new System.Drawing.Size(93, 20);
			this.m_comboBoxExpression.TabIndex = 1;
			this.m_comboBoxExpression.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxExpression_SelectedIndexChanged);
			this.m_comboBoxExpression.TextChanged += new System.EventHandler(this.m_comboBoxExpression_TextChanged);
			// 
			// m_labelExpression
			// 
			this.m_labelExpression.AutoSize = true;
			this.m_labelExpression.Location = new System.Drawing.Point(3, 6);
			this.m_labelExpression.Name = "m_labelExpression";
			this.m_labelExpression.Size = new System.Drawing.Size(73, 17);
			this.m_labelExpression.TabIndex = 0;
			this.m_labelExpression.Text = "Expression:";
			this.m_labelExpression.UseCompatibleTextRendering = true;
			// 
			// m_labelBaseValue
			// 
			this.m_labelBaseValue.AutoSize = true;
			this.m_labelBaseValue.Location = new System.Drawing.Point(3, 56);
			this.m_labelBaseValue.Name = "m_labelBaseValue";
			this.m_labelBaseValue.Size = new System.Drawing.Size(65, 12);
			this.m_labelBaseValue.TabIndex = 4;
			this.m_labelBaseValue.Text = "BaseValue:";
			// 
			// m_numericTextBoxBaseValue
			// 
			this.m_numericTextBoxBaseValue.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_numericTextBoxBaseValue.Location = new System.Drawing.Point(107, 53);
			this.m_numericTextBoxBaseValue.Name = "m_numericTextBoxBaseValue";
			this.m_numericTextBoxBaseValue.ShowErrorTip = true;
			this.m_numericTextBoxBaseValue.Size = new System.Drawing.Size(93, 21);
			this.m_numericTextBoxBaseValue.NeedLimitDecimalDigits = true;
			this.m_numericTextBoxBaseValue.TabIndex = 5;
			this.m_numericTextBoxBaseValue.Text = "";
			this.m_numericTextBoxBaseValue.TextAlign = HorizontalAlignment.Left;
			// 
			// m_comboBoxStatisticMode
			// 
			this.m_comboBoxStatisticMode.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_comboBoxStatisticMode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxStatisticMode.FormattingEnabled = true;
			this.m_comboBoxStatisticMode.Location = new System.Drawing.Point(107, 28);
			this.m_comboBoxStatisticMode.Name = "m_comboBoxStatisticMode";
			this.m_comboBoxStatisticMode.Size = new System.Drawing.Size(93, 20);
			this.m_comboBoxStatisticMode.TabIndex = 3;
			this.m_comboBoxStatisticMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxStatisticMode_SelectedIndexChanged);
			// 
			// m_labelStatisticMode
			// 
			this.m_labelStatisticMode.AutoSize = true;
			this.m_labelStatisticMode.Location = new System.Drawing.Point(3, 31);
			this.m_labelStatisticMode.Name = "m_labelStatisticMode";
			this.m_labelStatisticMode.Size = new System.Drawing.Size(89, 12);
			this.m_labelStatisticMode.TabIndex = 2;
			this.m_labelStatisticMode.Text = "StatisticMode:";
			// 
			// m_labelPositive
			// 
			this.m_labelPositive.AutoSize = true;
			this.m_labelPositive.Location = new System.Drawing.Point(7, 19);
			this.m_labelPositive.Name = "m_labelPositive";
			this.m_labelPositive.Size = new System.Drawing.Size(89, 12);
			this.m_labelPositive.TabIndex = 6;
			this.m_labelPositive.Text = "PositiveStyle:";
			// 
			// m_buttonPositive
			// 
			this.m_buttonPositive.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_buttonPositive.Location = new System.Drawing.Point(102, 15);
			this.m_buttonPositive.Name = "m_buttonPositive";
			this.m_buttonPositive.Size = new System.Drawing.Size(93, 21);
			this.m_buttonPositive.TabIndex = 7;
			this.m_buttonPositive.Text = "...";
			this.m_buttonPositive.UseVisualStyleBackColor = true;
			this.m_buttonPositive.MouseClick += new MouseEventHandler(this.m_buttonPositive_MouseClick);
			// 
			// m_buttonZero
			// 
			this.m_buttonZero.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_buttonZero.Location = new System.Drawing.Point(102, 42);
			this.m_buttonZero.Name = "m_buttonZero";
			this.m_buttonZero.Size = new System.Drawing.Size(93, 21);
			this.m_buttonZero.TabIndex = 9;
			this.m_buttonZero.Text = "...";
			this.m_buttonZero.UseVisualStyleBackColor = true;
			this.m_buttonZero.Click += new System.EventHandler(this.m_buttonZero_Click);
			// 
			// m_buttonNegative
			// 
			this.m_buttonNegative.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_buttonNegative.Location = new System.Drawing.Point(102, 69);
			this.m_buttonNegative.Name = "m_buttonNegative";
			this.m_buttonNegative.Size = new System.Drawing.Size(93, 21);
			this.m_buttonNegative.TabIndex = 11;
			this.m_buttonNegative.Text = "...";
			this.m_buttonNegative.UseVisualStyleBackColor = true;
			this.m_buttonNegative.Click += new System.EventHandler(this.m_buttonNegative_Click);
			// 
			// m_checkBoxZero
			// 
			this.m_checkBoxZero.AutoSize = true;
			this.m_checkBoxZero.Location = new System.Drawing.Point(6, 45);
			this.m_checkBoxZero.Name = "m_checkBoxZero";
			this.m_checkBoxZero.Size = new System.Drawing.Size(72, 16);
			this.m_checkBoxZero.TabIndex = 8;
			this.m_checkBoxZero.Text = "ZeroShow";
			this.m_checkBoxZero.UseVisualStyleBackColor = true;
			this.m_checkBoxZero.CheckedChanged += new System.EventHandler(this.m_checkBoxZero_CheckedChanged);
			// 
			// m_checkBoxNegative
			// 
			this.m_checkBoxNegative.AutoSize = true;
			this.m_checkBoxNegative.Location = new System.Drawing.Point(6, 72);
			this.m_checkBoxNegative.Name = "m_checkBoxNegative";
			this.m_checkBoxNegative.Size = new System.Drawing.Size(96, 16);
			this.m_checkBoxNegative.TabIndex = 10;
			this.m_checkBoxNegative.Text = "NegativeShow";
			this.m_checkBoxNegative.UseVisualStyleBackColor = true;
			this.m_checkBoxNegative.CheckedChanged += new System.EventHandler(this.m_checkBoxNegative_CheckedChanged);
			// 
			// m_groupBoxOffset
			// 
			this.m_groupBoxOffset.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_groupBoxOffset.Controls.Add(this.m_labelUnitX);
			this.m_groupBoxOffset.Controls.Add(this.m_labelUnitY);
			this.m_groupBoxOffset.Controls.Add(this.m_comboBoxOffsetY);
			this.m_groupBoxOffset.Controls.Add(this.m_comboBoxOffsetX);
			this.m_groupBoxOffset.Controls.Add(this.m_buttonLeaderLine);
			this.m_groupBoxOffset.Controls.Add(this.m_comboBoxOffsetUnit);
			this.m_groupBoxOffset.Controls.Add(this.m_labelOffsetUnit);
			this.m_groupBoxOffset.Controls.Add(this.m_labelOffsetX);
			this.m_groupBoxOffset.Controls.Add(this.m_labelOffsetY);
			this.m_groupBoxOffset.Controls.Add(this.m_checkBoxLeaderLine);
			this.m_groupBoxOffset.Location = new System.Drawing.Point(4, 203);
			this.m_groupBoxOffset.Name = "m_groupBoxOffset";
			this.m_groupBoxOffset.Size = new System.Drawing.Size(199, 123);
			this.m_groupBoxOffset.TabIndex = 13;
			this.m_groupBoxOffset.TabStop = false;
			this.m_groupBoxOffset.Text = "Offset";
			// 
			// m_labelUnitX
			// 
			this.m_labelUnitX.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.m_labelUnitX.AutoSize = true;
			this.m_labelUnitX.Location = new System.Drawing.Point(161, 45);
			this.m_labelUnitX.Name = "m_labelUnitX";
			this.m_labelUnitX.Size = new System.Drawing.Size(35, 12);
			this.m_labelUnitX.TabIndex = 17;
			this.m_labelUnitX.Text = "UnitX";
			// 
			// m_labelUnitY
			// 
			this.m_labelUnitY.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.m_labelUnitY.AutoSize = true;
			this.m_labelUnitY.Location = new System.Drawing.Point(161, 71);
			this.m_labelUnitY.Name = "m_labelUnitY";
			this.m_labelUnitY.Size = new System.Drawing.Size(35, 12);
			this.m_labelUnitY.TabIndex = 20;
			this.m_labelUnitY.Text = "UnitY";
			// 
			// m_comboBoxOffsetY
			// 
			this.m_comboBoxOffsetY.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_comboBoxOffsetY.FormattingEnabled = true;
			this.m_comboBoxOffsetY.Location = new System.Drawing.Point(102, 67);
			this.m_comboBoxOffsetY.Name = "m_comboBoxOffsetY";
			this.m_comboBoxOffsetY.Size = new System.Drawing.Size(59, 20);
			this.m_comboBoxOffsetY.TabIndex = 19;
			this.m_comboBoxOffsetY.SelectionChangeCommitted += new System.EventHandler(this.m_comboBoxOffsetY_SelectionChangeCommitted);
			this.m_comboBoxOffsetY.TextChanged += new System.EventHandler(this.m_comboBoxOffsetY_TextChanged);
			// 
			// m_comboBoxOffsetX
			// 
			this.m_comboBoxOffsetX.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_comboBoxOffsetX.FormattingEnabled = true;
			this.m_comboBoxOffsetX.Location = new System.Drawing.Point(102, 42);
			this.m_comboBoxOffsetX.Name = "m_comboBoxOffsetX";
			this.m_comboBoxOffsetX.Size = new System.Drawing.Size(59, 20);
			this.m_comboBoxOffsetX.TabIndex = 16;
			this.m_comboBoxOffsetX.SelectionChangeCommitted += new System.EventHandler(this.m_comboBoxOffsetX_SelectionChangeCommitted);
			this.m_comboBoxOffsetX.TextChanged += new System.EventHandler(this.m_comboBoxOffsetX_TextChanged);
			// 
			// m_buttonLeaderLine
			// 
			this.m_buttonLeaderLine.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_buttonLeaderLine.Location = new System.Drawing.Point(102, 93);
			this.m_buttonLeaderLine.Name = "m_buttonLeaderLine";
			this.m_buttonLeaderLine.Size = new System.Drawing.Size(93, 21);
			this.m_buttonLeaderLine.TabIndex = 22;
			this.m_buttonLeaderLine.Text = "LineStyle";
			this.m_buttonLeaderLine.UseVisualStyleBackColor = true;
			this.m_buttonLeaderLine.Click += new System.EventHandler(this.m_buttonLeaderLine_Click);
			// 
			// m_comboBoxOffsetUnit
			// 
			this.m_comboBoxOffsetUnit.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_comboBoxOffsetUnit.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxOffsetUnit.FormattingEnabled = true;
			this.m_comboBoxOffsetUnit.Location = new System.Drawing.Point(102, 17);
			this.m_comboBoxOffsetUnit.Name = "m_comboBoxOffsetUnit";
			this.m_comboBoxOffsetUnit.Size = new System.Drawing.Size(93, 20);
			this.m_comboBoxOffsetUnit.TabIndex = 14;
			this.m_comboBoxOffsetUnit.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxOffsetUnit_SelectedIndexChanged);
			// 
			// m_labelOffsetUnit
			// 
			this.m_labelOffsetUnit.AutoSize = true;
			this.m_labelOffsetUnit.Location = new System.Drawing.Point(5, 21);
			this.m_labelOffsetUnit.Name = "m_labelOffsetUnit";
			this.m_labelOffsetUnit.Size = new System.Drawing.Size(71, 12);
			this.m_labelOffsetUnit.TabIndex = 13;
			this.m_labelOffsetUnit.Text = "OffsetUnit:";
			// 
			// m_labelOffsetX
			// 
			this.m_labelOffsetX.AutoSize = true;
			this.m_labelOffsetX.Location = new System.Drawing.Point(5, 47);
			this.m_labelOffsetX.Name = "m_labelOffsetX";
			this.m_labelOffsetX.Size = new System.Drawing.Size(53, 12);
			this.m_labelOffsetX.TabIndex = 115;
			this.m_labelOffsetX.Text = "OffsetX:";
			// 
			// m_labelOffsetY
			// 
			this.m_labelOffsetY.AutoSize = true;
			this.m_labelOffsetY.Location = new System.Drawing.Point(7, 71);
			this.m_labelOffsetY.Name = "m_labelOffsetY";
			this.m_labelOffsetY.Size = new System.Drawing.Size(53, 12);
			this.m_labelOffsetY.TabIndex = 18;
			this.m_labelOffsetY.Text = "OffsetY:";
			// 
			// m_checkBoxLeaderLine
			// 
			this.m_checkBoxLeaderLine.AutoSize = true;
			this.m_checkBoxLeaderLine.Location = new System.Drawing.Point(7, 96);
			this.m_checkBoxLeaderLine.Name = "m_checkBoxLeaderLine";
			this.m_checkBoxLeaderLine.Size = new System.Drawing.Size(84, 16);
			this.m_checkBoxLeaderLine.TabIndex = 21;
			this.m_checkBoxLeaderLine.Text = "LeaderLine";
			this.m_checkBoxLeaderLine.UseVisualStyleBackColor = true;
			this.m_checkBoxLeaderLine.CheckedChanged += new System.EventHandler(this.m_checkBoxLeaderLine_CheckedChanged);
			// 
			// m_checkBoxFlow
			// 
			this.m_checkBoxFlow.AutoSize = true;
			this.m_checkBoxFlow.Location = new System.Drawing.Point(6, 95);
			this.m_checkBoxFlow.Name = "m_checkBoxFlow";
			this.m_checkBoxFlow.Size = new System.Drawing.Size(84, 16);
			this.m_checkBoxFlow.TabIndex = 12;
			this.m_checkBoxFlow.Text = "FlowEnable";
			this.m_checkBoxFlow.UseVisualStyleBackColor = true;
			this.m_checkBoxFlow.CheckedChanged += new System.EventHandler(this.m_checkBoxFlow_CheckedChanged);
			// 
			// m_groupBoxStyle
			// 
			this.m_groupBoxStyle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_groupBoxStyle.Controls.Add(this.m_labelPositive);
			this.m_groupBoxStyle.Controls.Add(this.m_checkBoxFlow);
			this.m_groupBoxStyle.Controls.Add(this.m_buttonPositive);
			this.m_groupBoxStyle.Controls.Add(this.m_buttonZero);
			this.m_groupBoxStyle.Controls.Add(this.m_checkBoxNegative);
			this.m_groupBoxStyle.Controls.Add(this.m_buttonNegative);
			this.m_groupBoxStyle.Controls.Add(this.m_checkBoxZero);
			this.m_groupBoxStyle.Location = new System.Drawing.Point(4, 80);
			this.m_groupBoxStyle.Name = "m_groupBoxStyle";
			this.m_groupBoxStyle.Size = new System.Drawing.Size(199, 117);
			this.m_groupBoxStyle.TabIndex = 6;
			this.m_groupBoxStyle.TabStop = false;
			this.m_groupBoxStyle.Text = "Style";
			// 
			// _ThemeGraduatedSymbolProperty
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.m_groupBoxStyle);
			this.Controls.Add(this.m_groupBoxOffset);
			this.Controls.Add(this.m_comboBoxStatisticMode);
			this.Controls.Add(this.m_labelStatisticMode);
			this.Controls.Add(this.m_numericTextBoxBaseValue);
			this.Controls.Add(this.m_labelBaseValue);
			this.Controls.Add(this.m_comboBoxExpression);
			this.Controls.Add(this.m_labelExpression);
			this.Name = "_ThemeGraduatedSymbolProperty";
			this.Size = new System.Drawing.Size(207, 332);
			this.m_groupBoxOffset.ResumeLayout(false);
			this.m_groupBoxOffset.PerformLayout();
			this.m_groupBoxStyle.ResumeLayout(false);
			this.m_groupBoxStyle.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
