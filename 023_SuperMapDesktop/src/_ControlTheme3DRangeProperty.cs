/*
 * Edits a 3D range (graduated) theme for a vector dataset shown in a scene, through controls for
 * the field or expression, the classification method, the class count or class size, the caption
 * format and the color scheme. Each edit rebuilds the classes along RefreshTheme3D,
 * DoRebuildThemeRange, a BuildThemeRange method and then MakeDefaultThemeLabel. That last step
 * generates a temporary theme with Theme3DRange.MakeDefault and copies it into m_themeRange3D,
 * which the embedded manager grid also holds. UpdateTheme3D copies the result into the layer at
 * once when GlobalParameters.ThemeInstantRefresh is on; otherwise NeedUpDataTheme is set so the
 * host can apply it later. DatasetVector, FormScene and Layer3DDataset should be set before
 * Theme3DRange, because that setter reloads every control from the theme and the dataset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;

using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	/// <summary>
	/// One Theme3DRange object, m_themeRange3D, is edited in place by every handler and shared by
	/// reference with the manager grid. The layer only ever receives an XML copy of it.
	/// </summary>
	internal class _ControlTheme3DRangeProperty : UIUserControl
	{
		private DatasetVector m_datasetVector;
		private IFormScene m_formScene;
		private Theme3DRange m_themeRange3D;
		private Layer3DDataset m_layer3DDataset;
		/// <summary>
		/// Set to true when an edit has changed m_themeRange3D but not yet the layer, which happens
		/// whenever instant refresh is off. Only a successful UpdateTheme3D clears it.
		/// </summary>
		private bool m_IsNeeUpDataTheme;
		private string m_themeRange3DName;
		/// <summary>
		/// Display name of the last range method that was accepted. It is used to put the method
		/// combo back when logarithm or square root is refused because the expression has negative
		/// values.
		/// </summary>
		private string m_preRangeMethod;
		/// <summary>
		/// Static, lazily built map from each method to its localized name, shared by all
		/// instances. The method combo stores only these names, so GetRangeMode3D maps them back.
		/// </summary>
		private static Dictionary<RangeMode3D, string> m_sceneRangeMode3Ds;

		public _ControlTheme3DRangeProperty()
		{
			this.m_datasetVector = null;
			this.m_formScene = null;
			this.m_themeRange3D = null;

			// The order matters: the designer creates the controls, InitializeControl fills their
			// lists and hooks events, and only then can UpdateControl select items in them.
			this.InitializeComponent();
			this.InitializeControl();
			this.InitializeResources();
			this.UpdateControl();
		}

		private void InitializeResources()
		{
			try
			{
				m_labelRangeExpression.Text = RealspaceViewResources.String_ControlThemeRange3DProperty_labelRangeExpression;
				m_labelColorScheme.Text = RealspaceViewResources.String_Label_ColorScheme;
				m_labelCaptionFormat.Text = RealspaceViewResources.String_ControlThemeRange3DProperty_labelCaptionFormat;
				m_labelRangeSize.Text = RealspaceViewResources.String_ControlThemeRange3DProperty_labelRangeSize;
				m_labelRangeCount.Text = RealspaceViewResources.String_ControlThemeRange3DProperty_labelRangeCount;
				m_labelRangeMethod.Text = RealspaceViewResources.String_ControlThemeRange3DProperty_labelRangeMethod;
			}
			catch(Exception ex)
			{
				// Errors in this control are reported to the application output window and not
				// rethrown to the caller.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		#region 属?

		/// <summary>
		/// 获取或设置数据集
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
		/// 获取或设置?景窗
		/// </summary>
		public IFormScene FormScene
		{
			get
			{
				return this.m_formScene;
			}
			set
			{
				this.m_formScene = value;
			}
		}

		/// <summary>
		/// 获取或设置三维分段专题图
		/// </summary>
		public Theme3DRange Theme3DRange
		{
			get
			{
				return this.m_themeRange3D;
			}
			set
			{
				// The setter reloads every control from the new theme. UpdateControl reads field
				// infos and min/max statistics from m_datasetVector, so that property must already
				// be set.
				this.m_themeRange3D = value;
				this.UpdateControl();
			}
		}

		/// <summary>
		/// 获取或设置Layer3DDataset
		/// </summary>
		public Layer3DDataset Layer3DDataset
		{
			get
			{
				return this.m_layer3DDataset;
			}
			set
			{
				this.m_layer3DDataset = value;
			}
		}

		/// <summary>
		/// 是否需要重绘专题图
		/// </summary>
		public Boolean NeedUpDataTheme
		{
			get
			{
				return this.m_IsNeeUpDataTheme;
			}
			set
			{
				// Handlers set this when instant refresh is off. The host can read it and call
				// UpdateTheme3D to push the pending theme to the layer.
				this.m_IsNeeUpDataTheme = value;
			}
		}

		/// <summary>
		/// 获取或设置Theme3DName
		/// </summary>
		public String ThemeRange3DName
		{
			get
			{
				return this.m_themeRange3DName;
			}
			set
			{
				this.m_themeRange3DName = value;
			}
		}

		#endregion

		#region 初始化控?



		private void InitializeControl()
		{
			try
			{
				// 填充渐变色的combobox
				this.m_comboBoxColorGradient.InitializeColorScheme();

				//建立方法
				m_comboBoxRangeMethod.Items.Clear();
				// The items are the localized names from RangeMode3Ds, added in this order.
				// Selecting index 0 makes equal interval the starting method and the first value
				// of m_preRangeMethod.
				m_comboBoxRangeMethod.Items.Add(GetRangeMode3DName(RangeMode3D.Equalinterval));
				m_comboBoxRangeMethod.Items.Add(GetRangeMode3DName(RangeMode3D.SquareRoot));
				m_comboBoxRangeMethod.Items.Add(GetRangeMode3DName(RangeMode3D.StdDeviation));
				m_comboBoxRangeMethod.Items.Add(GetRangeMode3DName(RangeMode3D.Logarithm));
				m_comboBoxRangeMethod.Items.Add(GetRangeMode3DName(RangeMode3D.Quantile));
				m_comboBoxRangeMethod.Items.Add(GetRangeMode3DName(RangeMode3D.CustomInterval));
				this.m_comboBoxRangeMethod.SelectedIndex = 0;
				this.m_preRangeMethod = this.m_comboBoxRangeMethod.SelectedItem.ToString();

				// 分段标签显示格式
				this.m_comboBoxCaptionFormat.Items.Clear();
				// Each item's Data is read back elsewhere as the format string passed to
				// String.Format with a class's start and end.
				this.m_comboBoxCaptionFormat.Items.Add(new ComboBoxItem("{0} - {1}", "0 - 100"));
				this.m_comboBoxCaptionFormat.Items.Add(new ComboBoxItem("{0}<= X <{1}", "0<= X <100"));
				// Index 1, "{0}<= X <{1}", is the default, and it matches the label format given
				// to the manager grid on the next line.
				this.m_comboBoxCaptionFormat.SelectedIndex = 1;
				// 分段标签显示格式初始化
				this.m_themeRange3DManager.LableFormat = "{0}<= X <{1}";

				//ThemeRange3DManager初始化
				m_themeRange3DManager.ThemeRange3DItemChanged += m_themeRange3DManager_ThemeRange3DItemChanged;

				//段长
				m_numericUpDownRangeSize.LostFocus += m_numericUpDownRangeCount_LostFocus;

				//段数备选项
				this.m_comboBoxRangeCount.Items.Clear();
				// Offers 2 through 32 classes. SetRangeCount also accepts any typed whole number
				// above 1, including values outside this list.
				for (int index = 2; index <= 32; index++)
				{
					this.m_comboBoxRangeCount.Items.Add(index);
				}
				// Leaving the combo, pressing Enter in it, or picking an item all go through
				// SetRangeCount.
				this.m_comboBoxRangeCount.LostFocus += this.m_comboBoxRangeCount_LostFocus;
				this.m_comboBoxRangeCount.KeyUp += this.m_comboBoxRangeCount_KeyUp;
				this.m_comboBoxRangeCount.SelectedIndexChanged += m_comboBoxRangeCount_SelectedIndexChanged;
			}
			catch
			{
			}
		}

		void m_comboBoxRangeCount_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetRangeCount();
		}

		void m_comboBoxRangeCount_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SetRangeCount();
			}
		}

		void m_comboBoxRangeCount_LostFocus(object sender, EventArgs e)
		{
			SetRangeCount();
		}

		/// <summary>
		/// Rebuilds the classes only when the typed count is a whole number greater than 1 that
		/// differs from the current class count. For example, with 5 classes a typed "8" rebuilds,
		/// while "1", "5" or "abc" do not (unparsable text leaves the count at 0). The finally
		/// block always rewrites the combo text with the theme's real count, so after a rebuild it
		/// shows how many classes were actually produced.
		/// </summary>
		private void SetRangeCount()
		{
			try
			{
				int intRangeCount = 0;
				try
				{
					intRangeCount = Convert.ToInt32(this.m_comboBoxRangeCount.Text);
				}
				catch
				{

				}
				bool isRefreshed = (intRangeCount > 1) && (intRangeCount != this.m_themeRange3D.Count);
				if (isRefreshed)
				{
					// Passing false means a custom-interval rebuild keeps the typed range size
					// instead of deriving it from the class count.
					this.RefreshTheme3D(false);
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme3D();
					}
					else
					{
						this.m_IsNeeUpDataTheme = true;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
			}
			finally
			{
				//同时覆盖之前输出的信息，比较符合同步？
				m_comboBoxRangeCount.Text = m_themeRange3D.Count.ToString();
			}
		}

		/// <summary>
		/// Although its name says count, this handler is hooked to the range size box in
		/// InitializeControl. If the user clears the text, the control keeps its last Value, and
		/// this puts that value back into the text.
		/// </summary>
		private void m_numericUpDownRangeCount_LostFocus(object sender, EventArgs e)
		{
			try
			{
				NumericUpDown numData = sender as NumericUpDown;
				String strValue = numData.Value.ToString();
				if (numData.Text.Length == 0)
				{
					numData.Text = strValue;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Raised by the manager grid when it changes the theme's items. The count combo is
		/// resynced unless the user is typing in it, and any count of 2 or fewer is shown as "2".
		/// </summary>
		private void m_themeRange3DManager_ThemeRange3DItemChanged(object sender, EventArgs e)
		{
			try
			{
				// Skipping the update while the combo has focus keeps it from overwriting a count
				// the user is still entering.
				if (!m_comboBoxRangeCount.Focused)
				{
					if (m_themeRange3D.Count > 2)
					{
						m_comboBoxRangeCount.Text = m_themeRange3D.Count.ToString();
					}
					else
					{
						m_comboBoxRangeCount.Text = "2";
					}
				}
				if (GlobalParameters.ThemeInstantRefresh)
				{
					this.UpdateTheme3D();
				}
				else
				{
					this.m_IsNeeUpDataTheme = true;
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// Copies the combo text into the theme's expression unless the last item, the
		/// expression-builder entry, is selected. That entry is only a command, not an expression.
		/// </summary>
		private void UpdateThemeLabel()
		{
			try
			{
				//去除动态按钮
				int intComboCount = this.m_comboBoxRangeExpression.Items.Count - 1;
				// The builder entry is always kept as the last item, so its index is Items.Count -
				// 1.
				if (this.m_comboBoxRangeExpression.SelectedIndex != intComboCount)
				{
					this.m_themeRange3D.RangeExpression = this.m_comboBoxRangeExpression.Text;
				}
			}
			catch (Exception err)
			{
				Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Rebuilds every control from m_themeRange3D and m_datasetVector. Only Double, Int16,
		/// Int32 and Single fields are listed. If the theme's expression is not one of them (for
		/// example "POP/AREA"), it is inserted at the top so it can still be shown. Any exception
		/// leaves the controls partly filled and is swallowed.
		/// </summary>
		private void UpdateControl()
		{
			try
			{
				this.m_comboBoxRangeExpression.Items.Clear();
				FieldInfos fieldInfos = this.m_datasetVector.FieldInfos;
				Boolean isExpressionContained = false;
				foreach (FieldInfo fieldInfo in fieldInfos)
				{
					if (fieldInfo.Type == FieldType.Double || fieldInfo.Type == FieldType.Int16
						|| fieldInfo.Type == FieldType.Int32 || fieldInfo.Type == FieldType.Single)
					{
						this.m_comboBoxRangeExpression.Items.Add(fieldInfo.Name);
						if (!isExpressionContained)
						{
							if (this.m_themeRange3D.RangeExpression.Equals(fieldInfo.Name))
							{
								isExpressionContained = true;
							}
						}
					}
				}
				if (!isExpressionContained)
				{
					this.m_comboBoxRangeExpression.Items.Insert(0, this.m_themeRange3D.RangeExpression);
				}

				//把SQL表达式放到框标
				String strExpressionName = RealspaceViewResources.String_Theme_Expression;
				// The builder entry goes last. The expression handlers and UpdateThemeLabel find
				// it by that position.
				this.m_comboBoxRangeExpression.Items.Add(strExpressionName);

				this.m_comboBoxRangeExpression.Text = this.m_themeRange3D.RangeExpression;
				// Selects the method item by its localized name. EnableControls, called at the
				// end, reads this text.
				this.m_comboBoxRangeMethod.Text = GetRangeMode3DName(m_themeRange3D.RangeMode);

				// 设置分段数
				if (this.m_themeRange3D.Count > 2)
				{
					this.m_comboBoxRangeCount.Text = this.m_themeRange3D.Count.ToString();
				}
				else
				{
					this.m_comboBoxRangeCount.Text = "2";
				}

				// The manager grid receives the same theme object and the same dataset, so its
				// edits act directly on m_themeRange3D.
				this.m_themeRange3DManager.Theme3DRange = this.m_themeRange3D;
				this.m_themeRange3DManager.DatasetVector = this.m_datasetVector;

				//更新段长
				double doubleMin;
				double doubleMax;
				// For a custom interval, the size shown is the end of the first class. Otherwise
				// it is the span divided by the class count: min 0, max 100 and 5 classes give 20,
				// and with fewer than 2 classes it is 10% of the span, here 10.
				if (this.m_themeRange3D.RangeMode == RangeMode3D.CustomInterval)
				{
					this.m_numericUpDownRangeSize.Value = Convert.ToDecimal(m_themeRange3D.GetEnd(0));
				}
				else
				{
					doubleMin = this.m_datasetVector.Statistic(m_comboBoxRangeExpression.Text, StatisticMode.Min);
					doubleMax = this.m_datasetVector.Statistic(m_comboBoxRangeExpression.Text, StatisticMode.Max);
					if (this.m_themeRange3D.Count >= 2)
					{
						this.m_numericUpDownRangeSize.Value = Convert.ToDecimal((doubleMax - doubleMin) / this.m_themeRange3D.Count);
					}
					else
					{
						this.m_numericUpDownRangeSize.Value = Convert.ToDecimal((doubleMax - doubleMin) * 0.1);
					}
				}

				//更新标题格式
				if (m_themeRange3D.Count > 0)
				{
					// The caption format is guessed from the first and last captions: a "<" in
					// either selects "{0}<= X <{1}", and otherwise "{0} - {1}" is selected.
					if (m_themeRange3D[0].Caption.Contains("<") || m_themeRange3D[m_themeRange3D.Count - 1].Caption.Contains("<"))
					{
						this.m_comboBoxCaptionFormat.SelectedIndex = 1;
					}
					else
					{
						this.m_comboBoxCaptionFormat.SelectedIndex = 0;
					}
				}

				if (this.m_comboBoxColorGradient.Items.Count > 0)
				{
					// Skipped while the color combo is still empty, because selecting an index
					// would fail.
					this.GetColorScheme();
				}
				EnableControls();
			}
			catch
			{

			}
		}

		private void GetColorScheme()
		{
			try
			{
				// Selects the scheme named "DefaultGrid". If the lookup returns -1 (not found),
				// Math.Max turns it into index 0, the first scheme.
				int index = ColorSchemeManager.Manager.GetColorSchemeIndexByName("DefaultGrid");
				this.m_comboBoxColorGradient.SelectedIndex = Math.Max(index, 0);
			}
			catch (Exception err)
			{
				Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
			}
		}

		#endregion

		#region 事件

		/// <summary>
		/// Acts only when the combo has focus, so text and items changed by code do not trigger
		/// rebuilds. The old expression is saved first, so a refused expression can be put back.
		/// </summary>
		private void m_comboBoxRangeExpression_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.m_comboBoxRangeExpression.Focused)
				{
					Boolean isExpreesionChanged = false;
					string strExpression = m_themeRange3D.RangeExpression;
					if (m_comboBoxRangeExpression.Text != string.Empty && m_themeRange3D.RangeExpression != m_comboBoxRangeExpression.Text)
					{
						isExpreesionChanged = true;
					}
					int intCount = this.m_comboBoxRangeExpression.Items.Count - 1;
					// Choosing the last item opens the SQL expression builder. It is limited to
					// the same four numeric field types that UpdateControl lists.
					if (this.m_comboBoxRangeExpression.SelectedIndex == intCount)
					{
						List<FieldType> listFieldTypes = new List<FieldType>();
						listFieldTypes.Add(FieldType.Double);
						listFieldTypes.Add(FieldType.Int16);
						listFieldTypes.Add(FieldType.Int32);
						listFieldTypes.Add(FieldType.Single);

						// The builder is given a static-cursor recordset over the whole dataset.
						SQLExpressionForm sqlExpressionForm = new SQLExpressionForm(m_datasetVector.GetRecordset(false, CursorType.Static), listFieldTypes, true);
						sqlExpressionForm.SQLSentence = this.m_themeRange3D.RangeExpression;
						sqlExpressionForm.FieldTypes = listFieldTypes.ToArray();
						if (sqlExpressionForm.ShowDialog() == DialogResult.OK)
						{
							if (sqlExpressionForm.SQLSentence != string.Empty)
							{
								m_themeRange3D.RangeExpression = sqlExpressionForm.SQLSentence;
								if (!m_comboBoxRangeExpression.Items.Contains(this.m_themeRange3D.RangeExpression))
								{
									// A new expression is inserted just before the builder entry,
									// so that entry stays last.
									m_comboBoxRangeExpression.Items.Insert(this.m_comboBoxRangeExpression.Items.Count - 1, this.m_themeRange3D.RangeExpression);
								}
							}
						}
						// If the dialog is cancelled or returns empty, this puts the current
						// expression back in the text. The change flag is still set, so a rebuild
						// runs either way.
						m_comboBoxRangeExpression.Text = this.m_themeRange3D.RangeExpression;
						isExpreesionChanged = true;
					}
					else
					{
						//更新SQL表达式
						this.UpdateThemeLabel();
					}
					if (isExpreesionChanged)
					{
						ApplySelectedRangeExpression(m_comboBoxRangeExpression.Text, strExpression);
					}
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// Logarithm and square root cannot classify negative values, so for those methods the
		/// values of the expression are scanned first. A negative value shows a message and
		/// reselects preExpression through FindString. FindString matches by prefix and returns -1,
		/// clearing the selection, if nothing matches. An empty expression does nothing.
		/// </summary>
		private void ApplySelectedRangeExpression(string rangeExpression, string preExpression)
		{
			try
			{
				string rangeMethod = this.m_comboBoxRangeMethod.SelectedItem.ToString();
				RangeMode3D rangeMode3D = GetRangeMode3D(rangeMethod);
				bool hasNegative = false;
				if ((rangeMode3D == RangeMode3D.Logarithm) || (rangeMode3D == RangeMode3D.SquareRoot))
				{
					hasNegative = IsContainedNegative(rangeExpression);
				}
				if (rangeExpression.Length > 0)
				{
					if (hasNegative)
					{
						string strMessage = string.Empty;
						strMessage = String.Format(RealspaceViewResources.String_MakeTheme_Error1, rangeExpression, rangeMethod);
						MessageBox.Show(strMessage, UI.CommonToolkit.GetMessageBoxTitle());
						this.m_comboBoxRangeExpression.SelectedIndex = this.m_comboBoxRangeExpression.FindString(preExpression);
					}
					else
					{
						// True makes a custom-interval rebuild derive the range size from the
						// current class count, because the new field's value span may differ
						// completely.
						this.RefreshTheme3D(true);
						if (GlobalParameters.ThemeInstantRefresh)
						{
							this.UpdateTheme3D();
						}
						else
						{
							this.m_IsNeeUpDataTheme = true;
						}
					}
				}
			}
			catch (Exception err)
			{
				Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Enter commits a typed expression and rebuilds the classes. Empty text is not accepted;
		/// the combo shows the current expression again.
		/// </summary>
		private void m_comboBoxRangeExpression_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (this.m_comboBoxRangeExpression.Text != m_themeRange3D.RangeExpression)
					{
						if (this.m_comboBoxRangeExpression.Text != string.Empty)
						{
							this.m_themeRange3D.RangeExpression = this.m_comboBoxRangeExpression.Text;
							this.RefreshTheme3D(true);
							if (GlobalParameters.ThemeInstantRefresh)
							{
								this.UpdateTheme3D();
							}
							else
							{
								this.m_IsNeeUpDataTheme = true;
							}
						}
						else
						{
							this.m_comboBoxRangeExpression.Text = m_themeRange3D.RangeExpression;
						}
					}
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// Leaving the combo commits typed text unless it is empty, unchanged, or the builder
		/// entry's label. In every other case the text is reset to the theme's expression, so the
		/// combo never keeps an uncommitted value.
		/// </summary>
		private void m_comboBoxRangeExpression_LostFocus(object sender, EventArgs e)
		{
			try
			{
				if (m_comboBoxRangeExpression.Text != m_themeRange3D.RangeExpression && m_comboBoxRangeExpression.Text != string.Empty &&
					m_comboBoxRangeExpression.Text != RealspaceViewResources.String_Theme_Expression)
				{
					m_themeRange3D.RangeExpression = m_comboBoxRangeExpression.Text;
					RefreshTheme3D(true);
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme3D();
					}
					else
					{
						m_IsNeeUpDataTheme = true;
					}
				}
				else
				{
					m_comboBoxRangeExpression.Text = m_themeRange3D.RangeExpression;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The count combo is enabled only for methods driven by a class count. The size box is
		/// enabled only for custom intervals. Standard deviation disables both, and
		/// BuildThemeRangeStdDeviation passes 0 as its parameter.
		/// </summary>
		private void EnableControls()
		{
			try
			{
				// Text that matches no method name maps to equal interval, as GetRangeMode3D does.
				RangeMode3D rangeMode = GetRangeMode3D(m_comboBoxRangeMethod.Text);
				m_comboBoxRangeCount.Enabled = rangeMode == RangeMode3D.Equalinterval ||
					rangeMode == RangeMode3D.Quantile ||
					rangeMode == RangeMode3D.Logarithm ||
					rangeMode == RangeMode3D.SquareRoot;
				m_numericUpDownRangeSize.Enabled = rangeMode == RangeMode3D.CustomInterval;
			}
			catch
			{

			}
		}

		/// <summary>
		/// Rewrites one item's caption in the given format. The first and last classes are
		/// recognised by "min" or "max" in their current caption. For "{0}&lt;= X &lt;{1}" and an
		/// end of 20, the first class gives "min&lt;= X &lt;20", and removing every "=" makes it
		/// "min&lt; X &lt;20". The last class with a start of 80 becomes "80&lt;= X &lt;max", and
		/// middle classes use their start and end.
		/// </summary>
		private void FormatCaption(string format, Theme3DRangeItem item)
		{
			try
			{
				string strMin = string.Empty;
				string strMax = string.Empty;
				// 停放在分段数组的首尾两端
				if (item.Caption.IndexOf("min") != -1)
				{
					strMin = "min";
					string strValue = string.Format(format, strMin, item.End);
					//格式为0<=X<200时，把"="去掉，首段需去掉“=”
					int lastDelIndex = strValue.IndexOf('=');
					if (lastDelIndex > -1)
					{
						strValue = strValue.Replace("=", string.Empty);
					}
					item.Caption = strValue;
				}
				else if (item.Caption.IndexOf("max") != -1)
				{
					strMax = "max";
					item.Caption = string.Format(format, item.Start, strMax);
				}
				else
				{
					item.Caption = string.Format(format, item.Start, item.End);
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// Returns an empty string if the format cannot be applied, so callers that compare
		/// captions just see no match.
		/// </summary>
		private string FormatCaption(string format, double start, double end)
		{
			string strValue = String.Empty;
			try
			{
				strValue = string.Format(format, start, end);
			}
			catch
			{

			}
			return strValue;
		}

		// 为已有的专题图分段对象添加段list
		private void AddThemeRangeItemRange(Theme3DRange rangeThemeTemp, string captionFormat, List<GeoStyle3D> geoStyles, int themeItemsCount)
		{
			try
			{
				// 根据分段方法产生的专题图的分段数可能会与comboCount的值不一样，比如等一距和平方根分段生成的分段数肯能与设定的值不一样
				// 首先修改临时thCount
				for (int count = 0; count < rangeThemeTemp.Count; count++)
				{
					// Every temporary item is recaptioned before the XML copy, so m_themeRange3D
					// receives captions in the chosen format.
					this.FormatCaption(captionFormat, rangeThemeTemp[count]);
				}

				//把rangeThemtTemp的内容更新到themeRange3D上
				this.m_themeRange3D.FromXML(rangeThemeTemp.ToXML());

				// 设置分段数
				if (this.m_themeRange3D.Count > 2)
				{
					// Same display rule as elsewhere: counts of 2 or fewer are shown as "2".
					this.m_comboBoxRangeCount.Text = this.m_themeRange3D.Count.ToString();
				}
				else
				{
					this.m_comboBoxRangeCount.Text = "2";
				}
				//保持专题图对象的分段颜色不变
				if (themeItemsCount == this.m_themeRange3D.Count)
				{
					// If the new class count equals the count before the rebuild, the saved styles
					// are put back by index so styles the user chose survive. For example, 5
					// classes rebuilt to 5 keep their styles, while 5 rebuilt to 6 are recolored
					// from the scheme.
					for (int i = 0; i < this.m_themeRange3D.Count; i++)
					{
						this.m_themeRange3D[i].Style = geoStyles[i];
					}
				}
				else
				{
					// One color per class from the selected scheme. Regions and lines get both
					// fill and line color; other types get only the line color.
					Colors colors = this.m_comboBoxColorGradient.SelectedColorScheme.MakeColors(this.m_themeRange3D.Count);
					for (int j = 0; j < colors.Count; j++)
					{
						if (this.m_datasetVector.Type == DatasetType.Region || this.m_datasetVector.Type == DatasetType.RegionZ ||
							this.m_datasetVector.Type == DatasetType.Line || this.m_datasetVector.Type == DatasetType.LineZ)
						{
							this.m_themeRange3D[j].Style.FillForeColor = colors[j];
							this.m_themeRange3D[j].Style.LineColor = colors[j];
						}
						else
						{
							this.m_themeRange3D[j].Style.LineColor = colors[j];
						}
					}
				}
			}
			catch
			{

			}
		}

		// 依据不同的专题图分段方式建立默认的专题图
		private void MakeDefaultThemeLabel(RangeMode3D rangeMode, String rangeExpression,
			double param, string captionFormat)
		{
			try
			{
				// The current class count and a copy of each style are taken before anything is
				// cleared, because AddThemeRangeItemRange may restore them afterwards.
				ColorScheme colorScheme = m_comboBoxColorGradient.SelectedColorScheme;
				int count = m_themeRange3D.Count;
				List<GeoStyle3D> geoStyles = new List<GeoStyle3D>();
				for (int i = 0; i < m_themeRange3D.Count; i++)
				{
					geoStyles.Add(new GeoStyle3D(m_themeRange3D[i].Style));
				}
				Theme3DRange themeRangeTemp = null;
				// Standard deviation is always attempted with a parameter of 0. Every other method
				// is skipped when Toolkit.IsZero reports the parameter as zero; for example, a
				// custom range size of 0 builds nothing and ends in the failure message below.
				if (rangeMode == RangeMode3D.StdDeviation)
				{
					//标准差
					themeRangeTemp = Theme3DRange.MakeDefault(m_datasetVector, rangeExpression, rangeMode, param, ColorGradientType.YellowRed);
				}
				else
				{
					if (!Toolkit.IsZero(param))
					{
						themeRangeTemp = Theme3DRange.MakeDefault(m_datasetVector, rangeExpression, rangeMode, param, ColorGradientType.YellowRed);
					}
				}

				if (themeRangeTemp != null && themeRangeTemp.Count > 0)
				{
					// The gradient is made across the scheme's key colors, with one color for each
					// class that MakeDefault actually produced.
					Colors themeColors = Colors.MakeGradient(themeRangeTemp.Count, colorScheme.KeyColors.ToArray());

					// Regions get a gray outline with a gradient fill. All other types get the
					// gradient in their line and marker colors. AddThemeRangeItemRange may then
					// overwrite these colors.
					if (this.m_datasetVector.Type == DatasetType.RegionZ || this.m_datasetVector.Type == DatasetType.Region)
					{
						for (int j = 0; j < themeRangeTemp.Count; j++)
						{
							themeRangeTemp[j].Style.LineColor = Color.Gray;
							themeRangeTemp[j].Style.FillForeColor = themeColors[j];
						}
					}
					else
					{
						for (int j = 0; j < themeRangeTemp.Count; j++)
						{
							themeRangeTemp[j].Style.LineColor = themeColors[j];
							//将点专题图的MarkerColor颜色和LineColor颜色设置一致
							themeRangeTemp[j].Style.MarkerColor = themeColors[j];
						}
					}

					// The old classes are cleared only once a usable temporary theme exists. If
					// generation fails, the existing classes stay as they were and an information
					// message is written instead.
					m_themeRange3D.Clear();
					this.AddThemeRangeItemRange(themeRangeTemp, captionFormat, geoStyles, count);
				}
				else
				{
					//了能创建专题图的方法有： 等值分段，自定义分段（需段长不为0），平方根分段（不包含负数，数据字段除非事浮点数），标准差分段，对数分段（不包含负数），分位数分段
					string strFormat = RealspaceViewResources.String_Theme_UpdataFailed;
					Application.ActiveApplication.Output.Output(strFormat, InfoType.Information);
				}
			}
			catch (Exception err)
			{
				Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
			}
		}

		private void BuildThemeRangeCustomInterval(string captionFormat)
		{
			Recordset recordset = null;
			try
			{
				// Range size is taken from the box, then checked against the value span. Rows come
				// sorted by the expression, and GetSelectedExpressionRecordset names the value
				// column "abc", so the first row gives the minimum and the last row the maximum.
				double doubleRangeSize = Convert.ToDouble(this.m_numericUpDownRangeSize.Value);
				recordset = GetSelectedExpressionRecordset(m_comboBoxRangeExpression.Text);
				if (recordset != null)
				{
					recordset.MoveFirst();
					double doubleMin = Convert.ToDouble(recordset.GetFieldValue("abc"));
					recordset.MoveLast();
					double doubleMax = Convert.ToDouble(recordset.GetFieldValue("abc"));
					double doubleRange = (doubleMax - doubleMin) / doubleRangeSize;
					// The size is limited to between 1 and 1000 classes. With min 0 and max 100, a
					// size of 0.05 would give 2000 classes and becomes 0.1; a size of 500 would
					// give 0.2 classes and becomes 100, one class.
					if (doubleRange > 1000)
					{
						doubleRangeSize = (doubleMax - doubleMin) / 1000;
						this.m_numericUpDownRangeSize.Value = Convert.ToDecimal(doubleRangeSize);
					}
					else if (doubleRange < 1)
					{
						doubleRangeSize = (doubleMax - doubleMin);
						this.m_numericUpDownRangeSize.Value = Convert.ToDecimal(doubleRangeSize);
					}
				}
				// 指定分段大小
				this.MakeDefaultThemeLabel(RangeMode3D.CustomInterval, m_comboBoxRangeExpression.Text,
					doubleRangeSize, captionFormat);
			}
			catch
			{

			}
			// The recordset is disposed after the try block, so this also runs when an exception
			// has been swallowed.
			if (recordset != null)
			{
				recordset.Dispose();
				recordset = null;
			}
		}

		private void BuildThemeRangeCustomIntervalField(string captionFormat)
		{
			Recordset recordset = null;
			try
			{
				// This path ignores the typed size and sets it to the span divided by the current
				// class count. A count outside 1 to 1000 is replaced by 10; for example, span 100
				// with 4 classes gives a size of 25.
				double doubleRangeSize = Convert.ToDouble(this.m_numericUpDownRangeSize.Value);
				recordset = GetSelectedExpressionRecordset(m_comboBoxRangeExpression.Text);
				if (recordset != null)
				{
					recordset.MoveFirst();
					double doubleMin = Convert.ToDouble(recordset.GetFieldValue("abc"));
					recordset.MoveLast();
					double doubleMax = Convert.ToDouble(recordset.GetFieldValue("abc"));
					int intCount = this.m_themeRange3D.Count;
					if (intCount > 1000 || intCount < 1)
					{
						intCount = 10;
					}
					doubleRangeSize = (doubleMax - doubleMin) / intCount;
					this.m_numericUpDownRangeSize.Value = Convert.ToDecimal(doubleRangeSize);
				}
				// 指定分段大小
				this.MakeDefaultThemeLabel(RangeMode3D.CustomInterval, m_comboBoxRangeExpression.Text,
					doubleRangeSize, captionFormat);
			}
			catch
			{

			}
			if (recordset != null)
			{
				recordset.Dispose();
				recordset = null;
			}
		}

		private void BuildThemeRangeEqualInterval(string captionFormat)
		{
			try
			{
				// The count comes from the combo text, converted to a double for MakeDefault.
				// Non-numeric text throws, the exception is swallowed, and nothing is rebuilt.
				double doubleCount = Convert.ToDouble(this.m_comboBoxRangeCount.Text);
				this.MakeDefaultThemeLabel(RangeMode3D.Equalinterval, m_comboBoxRangeExpression.Text
					, doubleCount, captionFormat);
			}
			catch
			{
			}
		}

		private void BuildThemeRangeQuantile(string captionFormat)
		{
			try
			{
				double doubleCount = Convert.ToDouble(this.m_comboBoxRangeCount.Text);
				this.MakeDefaultThemeLabel(RangeMode3D.Quantile, m_comboBoxRangeExpression.Text
					, doubleCount, captionFormat);
			}
			catch
			{

			}
		}

		private void BuildThemeRangeLogarithm(string captionFormat)
		{
			try
			{
				double doubleCount = Convert.ToDouble(this.m_comboBoxRangeCount.Text);
				this.MakeDefaultThemeLabel(RangeMode3D.Logarithm,
					m_comboBoxRangeExpression.Text, doubleCount, captionFormat);
			}
			catch
			{

			}
		}

		private void BuildThemeRangeSquareRoot(string captionFormat)
		{
			try
			{
				double doubleCount = Convert.ToDouble(m_comboBoxRangeCount.Text);
				this.MakeDefaultThemeLabel(RangeMode3D.SquareRoot, m_comboBoxRangeExpression.Text,
					doubleCount, captionFormat);
			}
			catch
			{

			}
		}

		private void BuildThemeRangeStdDeviation(string captionFormat)
		{
			try
			{
				// Standard deviation takes no count or size here; it passes 0, which
				// MakeDefaultThemeLabel accepts for this method only.
				this.MakeDefaultThemeLabel(RangeMode3D.StdDeviation,
					m_comboBoxRangeExpression.Text, 0, captionFormat);
			}
			catch
			{

			}
		}

		/// <summary>
		/// Dispatches on the method name in the combo and the format stored in the selected caption
		/// item. For custom intervals, isChangeField chooses between keeping the typed size (false)
		/// and deriving the size from the class count (true).
		/// </summary>
		private void DoRebuildThemeRange(Boolean isChangeField)
		{
			try
			{
				RangeMode3D rangeMode = GetRangeMode3D(m_comboBoxRangeMethod.Text);
				ComboBoxItem item = this.m_comboBoxCaptionFormat.SelectedItem as ComboBoxItem;
				String strFormat = item.Data as String;
				// 判断分段方式
				switch (rangeMode)
				{
					case RangeMode3D.CustomInterval:
						if (!isChangeField)
						{
							this.BuildThemeRangeCustomInterval(strFormat);
						}
						else
						{
							this.BuildThemeRangeCustomIntervalField(strFormat);
						}
						break;
					case RangeMode3D.Equalinterval:
						this.BuildThemeRangeEqualInterval(strFormat);
						break;
					case RangeMode3D.Logarithm:
						this.BuildThemeRangeLogarithm(strFormat);
						break;
					case RangeMode3D.Quantile:
						this.BuildThemeRangeQuantile(strFormat);
						break;
					case RangeMode3D.SquareRoot:
						this.BuildThemeRangeSquareRoot(strFormat);
						break;
					case RangeMode3D.StdDeviation:
						this.BuildThemeRangeStdDeviation(strFormat);
						break;
				}
			}
			catch
			{

			}
		}

		private void m_comboBoxRangeMethod_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				Control comboBox = sender as Control;
				// Only a change made by the user, with the combo focused, applies the method.
				// Selections made by code while loading are ignored.
				if (comboBox.Focused)
				{
					ApplySelectedRangeMethod();
				}
			}
			catch (Exception err)
			{
				Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Checks the current expression for negative values before accepting logarithm or square
		/// root. If any are found, it shows a message and restores m_preRangeMethod. Otherwise it
		/// switches the enabled controls and, for a custom interval, seeds the size as a tenth of
		/// the span (0 to 100 gives 10; a span of zero keeps the old size). It then rebuilds the
		/// classes and records the method as accepted.
		/// </summary>
		private void ApplySelectedRangeMethod()
		{
			Recordset recordset = null;
			try
			{
				string rangeMethod = this.m_comboBoxRangeMethod.SelectedItem.ToString();
				RangeMode3D rangeMode3D = GetRangeMode3D(rangeMethod);
				bool hasNegative = false;
				if ((rangeMode3D == RangeMode3D.Logarithm) || (rangeMode3D == RangeMode3D.SquareRoot))
				{
					hasNegative = IsContainedNegative(this.m_themeRange3D.RangeExpression);
				}
				if (hasNegative)
				{
					string strMessage = string.Empty;
					strMessage = String.Format(RealspaceViewResources.String_MakeTheme_Error1, m_themeRange3D.RangeExpression, rangeMethod);
					MessageBox.Show(strMessage, UI.CommonToolkit.GetMessageBoxTitle());
					this.m_comboBoxRangeMethod.SelectedIndex = this.m_comboBoxRangeMethod.FindString(m_preRangeMethod);
				}
				else
				{
					this.EnableControls();
					// 当分段方式为自定义分段时，如何默认字段的分段长度
					if (rangeMode3D == RangeMode3D.CustomInterval)
					{
						recordset = this.GetSelectedExpressionRecordset(m_comboBoxRangeExpression.Text);
						if (recordset != null)
						{
							recordset.MoveFirst();
							double doubleMin = Convert.ToDouble(recordset.GetFieldValue("abc"));
							recordset.MoveLast();
							double doubleMax = Convert.ToDouble(recordset.GetFieldValue("abc"));
							double rangeSize = (doubleMax - doubleMin) / 10;
							if (rangeSize > 0)
							{
								this.m_numericUpDownRangeSize.Value = Convert.ToDecimal(rangeSize);
							}
						}
					}
					// The classes are rebuilt here; with instant refresh off, only the layer
					// update is left pending through the flag.
					this.RefreshTheme3D(true);
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme3D();
					}
					else
					{
						this.m_IsNeeUpDataTheme = true;
					}
					// Recorded only after acceptance, so a later refusal restores the last method
					// that actually worked.
					this.m_preRangeMethod = rangeMethod;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			if (recordset != null)
			{
				recordset.Dispose();
				recordset = null;
			}
		}

		/// <summary>
		/// 字段表达式中包含负值
		/// </summary>
		/// <param name="strExpreesion"></param>
		/// <returns></returns>
		private bool IsContainedNegative(string strExpreesion)
		{
			// Scans the expression's values and stops at the first negative one. If the query
			// fails or throws, the result stays false, meaning no negatives.
			bool result = false;
			Recordset recordset = null;
			try
			{
				recordset = this.GetSelectedExpressionRecordset(strExpreesion);
				recordset.MoveFirst();
				while (recordset != null && !recordset.IsEOF)
				{
					double value = Convert.ToDouble(recordset.GetFieldValue("abc"));
					if (value < 0)
					{
						result = true;
						break;
					}
					recordset.MoveNext();
				}
			}
			catch (Exception)
			{

			}
			if (recordset != null)
			{
				recordset.Dispose();
				recordset = null;
			}
			return result;
		}

		/// <summary>
		/// 获取选中的表达式的数据集
		/// </summary>
		/// <returns></returns>
		private Recordset GetSelectedExpressionRecordset(string strExpression)
		{
			// Builds a query that drops rows where the whole parenthesized expression is null,
			// orders by the expression, and returns it as one column named "abc", which every
			// caller reads by that name. Returns null on failure; the caller must dispose any
			// recordset it gets.
			Recordset recordset = null;
			try
			{
				QueryParameter queryPara = new QueryParameter();
				queryPara.CursorType = CursorType.Dynamic;
				queryPara.AttributeFilter = "(" + strExpression + ") is not null";
				queryPara.OrderBy = new string[] { strExpression };
				queryPara.ResultFields = new string[] { strExpression + " as abc" };
				recordset = this.m_datasetVector.Query(queryPara);
			}
			catch (Exception errEx)
			{
				Application.ActiveApplication.Output.Output(errEx.StackTrace, InfoType.Exception);
			}
			return recordset;
		}

		private void m_comboBoxCaptionFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				Control comboBox = sender as Control;
				// Acts only on a user change. A selection made by code while loading has no
				// effect.
				if (comboBox.Focused)
				{
					// 设置标签格式
					ComboBoxItem item = this.m_comboBoxCaptionFormat.SelectedItem as ComboBoxItem;
					String strFormat = item.Data as String;
					this.m_themeRange3DManager.LableFormat = strFormat;

					// There are only two formats, so the old format is whichever one was not just
					// selected.
					string oldFormat = string.Empty;
					if (strFormat.Equals("{0} - {1}"))
					{
						oldFormat = "{0}<= X <{1}";
					}
					else
					{
						oldFormat = "{0} - {1}";
					}

					// Only captions that still match exactly what the old format would produce are
					// rewritten, so captions the user edited by hand are kept. For example,
					// switching to "{0} - {1}" turns a middle class caption "20<= X <40" into "20
					// - 40". The first class is compared after "=" is removed, because
					// FormatCaption stores it that way.
					for (int i = 0; i < this.m_themeRange3D.Count; i++)
					{
						Theme3DRangeItem themeItem = this.m_themeRange3D[i];
						string strCaption = String.Empty;
						if (i == 0)
						{
							strCaption = String.Format(oldFormat, "min", themeItem.End);
							strCaption = strCaption.Replace("=", "");
							if (strCaption.Equals(themeItem.Caption))
							{
								themeItem.Caption = String.Format(strFormat, "min", themeItem.End);
								themeItem.Caption = themeItem.Caption.Replace("=", "");
							}
						}
						else if (i == m_themeRange3D.Count - 1)
						{
							{
								strCaption = String.Format(oldFormat, themeItem.Start, "max");
								if (strCaption.Equals(themeItem.Caption))
								{
									themeItem.Caption = String.Format(strFormat, themeItem.Start, "max");
								}
							}
						}
						else
						{
							strCaption = this.FormatCaption(oldFormat, themeItem.Start, themeItem.End);
							if (strCaption.Equals(themeItem.Caption))
							{
								themeItem.Caption = this.FormatCaption(strFormat, themeItem.Start, themeItem.End);
							}
						}
					}
					// Hands the theme to the manager grid again after the captions change, as the
					// other edit paths do.
					this.m_themeRange3DManager.Theme3DRange = this.m_themeRange3D;
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme3D();
					}
					else
					{
						this.m_IsNeeUpDataTheme = true;
					}
				}
			}
			catch (Exception err)
			{
				Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
			}
		}

		private void m_numericUpDownRangeSize_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				Control control = sender as Control;
				if (control.Focused)
				{
					// False means a custom-interval rebuild uses the size just typed instead of
					// deriving one from the class count.
					this.RefreshTheme3D(false);
					if (GlobalParameters.ThemeInstantRefresh)
					{
						this.UpdateTheme3D();
					}
					else
					{
						this.m_IsNeeUpDataTheme = true;
					}
				}
			}
			catch (Exception err)
			{
				Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxColorGradient_SelectedIndexChanged(object sender, EventArgs e)
		{
			ChangeThemeRange3DColors();
		}

		/// <summary>
		/// Recolors the existing classes from the chosen scheme without rebuilding them. Regions
		/// and lines get line and fill color, points get marker color, and other types get line
		/// color. Only a change made with the combo focused applies.
		/// </summary>
		private void ChangeThemeRange3DColors()
		{
			try
			{
				if (this.m_comboBoxColorGradient.Focused)
				{
					//排除自定义选项
					if (this.m_comboBoxColorGradient.SelectedIndex != this.m_comboBoxColorGradient.Items.Count - 1)
					{
						// MakeColors is asked for exactly one color per class, so the loops below
						// index classes and colors alike.
						Colors colors = this.m_comboBoxColorGradient.SelectedColorScheme.MakeColors(
							this.m_themeRange3D.Count);
						if (this.m_datasetVector.Type == DatasetType.Region || this.m_datasetVector.Type == DatasetType.RegionZ ||
							this.m_datasetVector.Type == DatasetType.Line || this.m_datasetVector.Type == DatasetType.LineZ)
						{
							for (int i = 0; i < colors.Count; i++)
							{
								this.m_themeRange3D[i].Style.LineColor = colors[i];
								this.m_themeRange3D[i].Style.FillForeColor = colors[i];
							}
						}
						else if (this.m_datasetVector.Type == DatasetType.Point || this.m_datasetVector.Type == DatasetType.PointZ)
						{
							for (int i = 0; i < colors.Count; i++)
							{
								this.m_themeRange3D[i].Style.MarkerColor = colors[i];
							}
						}
						else
						{
							for (int i = 0; i < colors.Count; i++)
							{
								this.m_themeRange3D[i].Style.LineColor = colors[i];
							}
						}
						this.m_themeRange3DManager.Theme3DRange = m_themeRange3D;
						if (GlobalParameters.ThemeInstantRefresh)
						{
							this.UpdateTheme3D();
						}
						else
						{
							this.m_IsNeeUpDataTheme = true;
						}
					}
				}
			}
			catch
			{

			}
		}


		/// <summary>
		/// Rebuilds the classes and then hands the theme to the manager grid. Every exception is
		/// swallowed, so a failed rebuild leaves the previous classes in place.
		/// </summary>
		private void RefreshTheme3D(Boolean isChangeField)
		{
			try
			{
				DoRebuildThemeRange(isChangeField);
				this.m_themeRange3DManager.Theme3DRange = m_themeRange3D;
			}
			catch
			{

			}
		}

		/// <summary>
		/// 刷新Layer3DManagerTree上图层的显示效?
		/// </summary>
		private void UpDataLayer3DManagerTree()
		{
			try
			{
				// The scene form is cast to FormScene to reach its layer tree, and the node for
				// this layer is refreshed there.
				Layer3DsTree Layer3Dtree = (m_formScene as FormScene).Layer3DsTree;
				Layer3DsTreeNodeLayer3D node = Layer3Dtree.FindNode(m_layer3DDataset) as Layer3DsTreeNodeLayer3D;
				Layer3Dtree.RefreshNode(node);
			}
			catch (Exception err)
			{
				Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
			}
		}

		#endregion

		#region 公共方法

		/// <summary>
		/// 关闭风格选择对话?
		/// </summary>
		/// <returns></returns>
		public void CloseStyle3DPicker()
		{
			try
			{
				this.m_themeRange3DManager.CloseStyle3DPicker();
			}
			catch (Exception err)
			{
				Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 更新Theme3D
		/// </summary>
		internal void UpdateTheme3D()
		{
			try
			{
				// The layer's own theme object is overwritten through XML, so the layer and this
				// control keep separate objects. The layer data and the scene are then refreshed.
				// The pending flag is cleared only if every step succeeds.
				Theme3DRange theme = this.m_layer3DDataset.Theme as Theme3DRange;
				theme.FromXML(this.m_themeRange3D.ToXML());
				m_layer3DDataset.UpdateData();
				this.m_formScene.SceneControl.Scene.Refresh();
				this.UpDataLayer3DManagerTree();
				this.m_IsNeeUpDataTheme = false;
			}
			catch (Exception err)
			{
				Application.ActiveApplication.Output.Output(err.StackTrace, InfoType.Exception);
			}
		}
		#endregion

		private static Dictionary<RangeMode3D, string> RangeMode3Ds
		{
			get
			{
				// Built on first use, then reused by every instance and by both static lookups
				// below.
				if (_ControlTheme3DRangeProperty.m_sceneRangeMode3Ds == null)
				{
					_ControlTheme3DRangeProperty.m_sceneRangeMode3Ds = new Dictionary<RangeMode3D, string>();
					_ControlTheme3DRangeProperty.m_sceneRangeMode3Ds.Add(RangeMode3D.Equalinterval,
						RealspaceViewResources.String_RangeMode3D_EqualInterval);
					_ControlTheme3DRangeProperty.m_sceneRangeMode3Ds.Add(RangeMode3D.SquareRoot,
						RealspaceViewResources.String_RangeMode3D_SquareRoot);
					_ControlTheme3DRangeProperty.m_sceneRangeMode3Ds.Add(RangeMode3D.StdDeviation,
						RealspaceViewResources.String_RangeMode3D_StdDeviation);
					_ControlTheme3DRangeProperty.m_sceneRangeMode3Ds.Add(RangeMode3D.Logarithm,
						RealspaceViewResources.String_RangeMode3D_Logarithm);
					_ControlTheme3DRangeProperty.m_sceneRangeMode3Ds.Add(RangeMode3D.Quantile,
						RealspaceViewResources.String_RangeMode3D_Quantile);
					_ControlTheme3DRangeProperty.m_sceneRangeMode3Ds.Add(RangeMode3D.CustomInterval,
						RealspaceViewResources.String_RangeMode3D_CustomInterval);
				}
				return _ControlTheme3DRangeProperty.m_sceneRangeMode3Ds;
			}
		}

		/// <summary>
		/// Maps a display name back to its method by linear search. A name that matches no method,
		/// including empty text, gives equal interval.
		/// </summary>
		internal static RangeMode3D GetRangeMode3D(string name)
		{
			RangeMode3D result = RangeMode3D.Equalinterval;
			try
			{
				foreach (KeyValuePair<RangeMode3D, string> valuePair in _ControlTheme3DRangeProperty.RangeMode3Ds)
				{
					if (valuePair.Value.Equals(name))
					{
						result = valuePair.Key;
						break;
					}
				}
			}
			catch
			{

			}
			return result;
		}

		/// <summary>
		/// Returns the localized name for a method, or the equal interval name for a method missing
		/// from the map.
		/// </summary>
		internal static String GetRangeMode3DName(RangeMode3D rangeMode3D)
		{
			String result = RealspaceViewResources.String_RangeMode3D_EqualInterval;
			try
			{
				result = _ControlTheme3DRangeProperty.RangeMode3Ds[rangeMode3D];
			}
			catch
			{

			}
			return result;
		}



		#region Component Designer code

		private System.ComponentModel.IContainer components = null;
		private SuperMap.Desktop.UI.UILabel m_labelColorScheme;
		private SuperMap.Desktop.UI.ComboBoxColorScheme m_comboBoxColorGradient;
		private System.Windows.Forms.NumericUpDown m_numericUpDownRangeSize;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxRangeCount;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxRangeMethod;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxCaptionFormat;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxRangeExpression;
		private SuperMap.Desktop.UI.UILabel m_labelCaptionFormat;
		private SuperMap.Desktop.UI.UILabel m_labelRangeSize;
		private SuperMap.Desktop.UI.UILabel m_labelRangeCount;
		private SuperMap.Desktop.UI.UILabel m_labelRangeMethod;
		private SuperMap.Desktop.UI.UILabel m_labelRangeExpression;
		private SuperMap.Desktop.Theme3DRangeManager m_themeRange3DManager;

		/// <summary>
		/// Disposes the designer container when disposing, then the base control.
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
		/// Designer layout. It also hooks the SelectedIndexChanged, KeyUp, LostFocus and
		/// ValueChanged handlers for the expression, method, caption format, color and range size
		/// controls; the count combo's handlers are hooked in InitializeControl instead.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_labelColorScheme = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxColorGradient = new SuperMap.Desktop.UI.ComboBoxColorScheme();
			this.m_numericUpDownRangeSize = new System.Windows.Forms.NumericUpDown();
			this.m_comboBoxRangeCount = new SuperMap.Desktop.UI.UIComboBox();
			this.m_comboBoxRangeMethod = new SuperMap.Desktop.UI.UIComboBox();
			this.m_comboBoxCaptionFormat = new SuperMap.Desktop.UI.UIComboBox();
			this.m_comboBoxRangeExpression = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelCaptionFormat = new SuperMap.Desktop.UI.UILabel();
			this.m_labelRangeSize = new SuperMap.Desktop.UI.UILabel();
			this.m_labelRangeCount = new SuperMap.Desktop.UI.UILabel();
			this.m_labelRangeMethod = new SuperMap.Desktop.UI.UILabel();
			this.m_labelRangeExpression = new SuperMap.Desktop.UI.UILabel();
			this.m_themeRange3DManager = new SuperMap.Desktop.Theme3DRangeManager();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRangeSize)).BeginInit();
			this.SuspendLayout();
			// 
			// m_labelColorScheme
			// 
			this.m_labelColorScheme.AutoSize = true;
			this.m_labelColorScheme.BackColor = System.Drawing.Color.Transparent;
			this.m_labelColorScheme.Location = new System.Drawing.Point(4, 140);
			this.m_labelColorScheme.Name = "m_labelColorScheme";
			this.m_labelColorScheme.Size = new System.Drawing.Size(77, 12);
			this.m_labelColorScheme.TabIndex = 12;
			this.m_labelColorScheme.Text = "ColorScheme:";
			// 
			// m_comboBoxColorGradient
			// 
			this.m_comboBoxColorGradient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxColorGradient.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxColorGradient.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_comboBoxColorGradient.DropDownHeight = 200;
			this.m_comboBoxColorGradient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxColorGradient.FormattingEnabled = true;
			this.m_comboBoxColorGradient.Information = "";
			this.m_comboBoxColorGradient.IntegralHeight = false;
			this.m_comboBoxColorGradient.Location = new System.Drawing.Point(103, 135);
			this.m_comboBoxColorGradient.Name = "m_comboBoxColorGradient";
			this.m_comboBoxColorGradient.SelectedColorScheme = null;
			this.m_comboBoxColorGradient.Size = new System.Drawing.Size(184, 22);
			this.m_comboBoxColorGradient.TabIndex = 13;
			this.m_comboBoxColorGradient.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxColorGradient_SelectedIndexChanged);
			// 
			// m_numericUpDownRangeSize
			// 
			this.m_numericUpDownRangeSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_numericUpDownRangeSize.DecimalPlaces = 4;
			this.m_numericUpDownRangeSize.Location = new System.Drawing.Point(103, 82);
			this.m_numericUpDownRangeSize.Maximum = new decimal(new int[] {
            -1530494976,
            232830,
            0,
            0});
			this.m_numericUpDownRangeSize.Name = "m_numericUpDownRangeSize";
			this.m_numericUpDownRangeSize.Size = new System.Drawing.Size(184, 21);
			this.m_numericUpDownRangeSize.TabIndex = 7;
			this.m_numericUpDownRangeSize.ValueChanged += new System.EventHandler(this.m_numericUpDownRangeSize_ValueChanged);
			// 
			// m_comboBoxRangeCount
			// 
			this.m_comboBoxRangeCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxRangeCount.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxRangeCount.Information = "";
			this.m_comboBoxRangeCount.Location = new System.Drawing.Point(103, 56);
			this.m_comboBoxRangeCount.Name = "m_comboBoxRangeCount";
			this.m_comboBoxRangeCount.Size = new System.Drawing.Size(184, 20);
			this.m_comboBoxRangeCount.TabIndex = 5;
			// 
			// m_comboBoxRangeMethod
			// 
			this.m_comboBoxRangeMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxRangeMethod.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxRangeMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxRangeMethod.FormattingEnabled = true;
			this.m_comboBoxRangeMethod.Information = "";
			this.m_comboBoxRangeMethod.Location = new System.Drawing.Point(103, 30);
			this.m_comboBoxRangeMethod.Name = "m_comboBoxRangeMethod";
			this.m_comboBoxRangeMethod.Size = new System.Drawing.Size(184, 20);
			this.m_comboBoxRangeMethod.TabIndex = 3;
			this.m_comboBoxRangeMethod.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxRangeMethod_SelectedIndexChanged);
			// 
			// m_comboBoxCaptionFormat
			// 
			this.m_comboBoxCaptionFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxCaptionFormat.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxCaptionFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxCaptionFormat.FormattingEnabled = true;
			this.m_comboBoxCaptionFormat.Information = "";
			this.m_comboBoxCaptionFormat.Location = new System.Drawing.Point(103, 109);
			this.m_comboBoxCaptionFormat.Name = "m_comboBoxCaptionFormat";
			this.m_comboBoxCaptionFormat.Size = new System.Drawing.Size(184, 20);
			this.m_comboBoxCaptionFormat.TabIndex = 11;
			this.m_comboBoxCaptionFormat.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxCaptionFormat_SelectedIndexChanged);
			// 
			// m_comboBoxRangeExpression
			// 
			this.m_comboBoxRangeExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxRangeExpression.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxRangeExpression.FormattingEnabled = true;
			this.m_comboBoxRangeExpression.Information = "";
			this.m_comboBoxRangeExpression.Location = new System.Drawing.Point(103, 4);
			this.m_comboBoxRangeExpression.Name = "m_comboBoxRangeExpression";
			this.m_comboBoxRangeExpression.Size = new System.Drawing.Size(184, 20);
			this.m_comboBoxRangeExpression.TabIndex = 1;
			this.m_comboBoxRangeExpression.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxRangeExpression_SelectedIndexChanged);
			this.m_comboBoxRangeExpression.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_comboBoxRangeExpression_KeyUp);
			this.m_comboBoxRangeExpression.LostFocus += new System.EventHandler(this.m_comboBoxRangeExpression_LostFocus);
			// 
			// m_labelCaptionFormat
			// 
			this.m_labelCaptionFormat.AutoSize = true;
			this.m_labelCaptionFormat.BackColor = System.Drawing.Color.Transparent;
			this.m_labelCaptionFormat.Location = new System.Drawing.Point(4, 112);
			this.m_labelCaptionFormat.Name = "m_labelCaptionFormat";
			this.m_labelCaptionFormat.Size = new System.Drawing.Size(89, 12);
			this.m_labelCaptionFormat.TabIndex = 10;
			this.m_labelCaptionFormat.Text = "CaptionFormat:";
			// 
			// m_labelRangeSize
			// 
			this.m_labelRangeSize.AutoSize = true;
			this.m_labelRangeSize.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRangeSize.Location = new System.Drawing.Point(4, 87);
			this.m_labelRangeSize.Name = "m_labelRangeSize";
			this.m_labelRangeSize.Size = new System.Drawing.Size(65, 12);
			this.m_labelRangeSize.TabIndex = 6;
			this.m_labelRangeSize.Text = "RangeSize:";
			// 
			// m_labelRangeCount
			// 
			this.m_labelRangeCount.AutoSize = true;
			this.m_labelRangeCount.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRangeCount.Location = new System.Drawing.Point(4, 59);
			this.m_labelRangeCount.Name = "m_labelRangeCount";
			this.m_labelRangeCount.Size = new System.Drawing.Size(71, 12);
			this.m_labelRangeCount.TabIndex = 4;
			this.m_labelRangeCount.Text = "RangeCount:";
			// 
			// m_labelRangeMethod
			// 
			this.m_labelRangeMethod.AutoSize = true;
			this.m_labelRangeMethod.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRangeMethod.Location = new System.Drawing.Point(4, 33);
			this.m_labelRangeMethod.Name = "m_labelRangeMethod";
			this.m_labelRangeMethod.Size = new System.Drawing.Size(77, 12);
			this.m_labelRangeMethod.TabIndex = 2;
			this.m_labelRangeMethod.Text = "RangeMethod:";
			// 
			// m_labelRangeExpression
			// 
			this.m_labelRangeExpression.AutoSize = true;
			this.m_labelRangeExpression.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRangeExpression.Location = new System.Drawing.Point(4, 8);
			this.m_labelRangeExpression.Name = "m_labelRangeExpression";
			this.m_labelRangeExpression.Size = new System.Drawing.Size(101, 12);
			this.m_labelRangeExpression.TabIndex = 0;
			this.m_labelRangeExpression.Text = "RangeExpression:";
			// 
			// m_themeRange3DManager
			// 
			this.m_themeRange3DManager.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_themeRange3DManager.DatasetVector = null;
			this.m_themeRange3DManager.LableFormat = null;
			this.m_themeRange3DManager.Location = new System.Drawing.Point(6, 163);
			this.m_themeRange3DManager.Name = "m_themeRange3DManager";
			this.m_themeRange3DManager.Size = new System.Drawing.Size(280, 286);
			this.m_themeRange3DManager.TabIndex = 18;
			this.m_themeRange3DManager.Theme3DRange = null;
			// 
			// _ControlTheme3DRangeProperty
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_themeRange3DManager);
			this.Controls.Add(this.m_labelColorScheme);
			this.Controls.Add(this.m_comboBoxColorGradient);
			this.Controls.Add(this.m_numericUpDownRangeSize);
			this.Controls.Add(this.m_comboBoxRangeCount);
			this.Controls.Add(this.m_comboBoxRangeMethod);
			this.Controls.Add(this.m_comboBoxCaptionFormat);
			this.Controls.Add(this.m_comboBoxRangeExpression);
			this.Controls.Add(this.m_labelCaptionFormat);
			this.Controls.Add(this.m_labelRangeSize);
			this.Controls.Add(this.m_labelRangeCount);
			this.Controls.Add(this.m_labelRangeMethod);
			this.Controls.Add(this.m_labelRangeExpression);
			this.Name = "_ControlThemeRange3DProperty";
			this.Size = new System.Drawing.Size(291, 452);
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRangeSize)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
