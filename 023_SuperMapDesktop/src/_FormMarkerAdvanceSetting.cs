/*
 * Lets the user edit seven expression properties of a Theme3DCustom: billboard mode and the X, Y
 * and Z marker rotation and scale. Each property is edited in a searchable combo box. The
 * constructor fills every box with the numeric field names of the layer's join recordset, adds a
 * trailing expression entry, and shows the theme's current value as the box text. A committed edit
 * maps the box's Name to a property name through m_settingDictionary and writes that property by
 * reflection. UpdateTheme3D then redraws the layer, so edits reach the theme as they are committed
 * rather than when OK is pressed.
 */
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;


namespace SuperMap.Desktop
{
	internal class _FormMarkerAdvanceSetting : UIForm
	{
		/// <summary>
		/// Theme whose expression properties are read and written; when null, loading and writing
		/// do nothing.
		/// </summary>
		private Theme3DCustom m_theme;
		/// <summary>
		/// Scene refreshed after each write; when null, the data update still runs but the scene is
		/// not redrawn.
		/// </summary>
		private IFormScene m_formScene;

		/// <summary>
		/// Keys are the combo boxes' Name values set in InitializeComponent, and values are
		/// property names on Theme3DCustom. If a control's Name changes, GetSettingPropertyName
		/// returns empty and that box stops writing.
		/// </summary>
		private Dictionary<string, string> m_settingDictionary;
		/// <summary>
		/// Numeric field types used both to filter the field lists and to restrict the SQL
		/// expression dialog.
		/// </summary>
		private FieldType[] m_fieldTypesNum;
		/// <summary>
		/// One-shot timer, stopped on its first tick, that rewrites a combo's text after the
		/// current selection event has finished.
		/// </summary>
		private Timer m_timer;
		/// <summary>
		/// Set together with m_currentPropertyValue just before the timer starts, and cleared by
		/// the tick.
		/// </summary>
		private UIComboBox m_currentComboBox;
		private string m_currentPropertyValue;

		private IContainer components;
		private UIGroupBox m_groupBoxRotation;
		private ComboBoxSearch m_comboBoxRotateX;
		private UILabel m_labelRotateX;
		private ComboBoxSearch m_comboBoxRotateZ;
		private UILabel m_labelRotateZ;
		private ComboBoxSearch m_comboBoxRotateY;
		private UILabel m_labelRotateY;
		private UIGroupBox m_groupBoxScale;
		private ComboBoxSearch m_comboBoxScaleZ;
		private UILabel m_labelScaleZ;
		private ComboBoxSearch m_comboBoxScaleY;
		private UILabel m_labelScaleY;
		private ComboBoxSearch m_comboBoxScaleX;
		private UILabel m_labelScaleX;
		private UILabel m_labelBillboardMode;
		private ComboBoxSearch m_comboBoxBillboardMode;
		private UIButton m_buttonCancel;
		private UIButton m_buttonOK;

		/// <summary>
		/// The order of these calls matters. InitializeComponent must create the controls first,
		/// because the dictionary keys are their Names. m_fieldTypesNum must be set before
		/// UpdateControl, because a null filter would make GetFilterFieldNames list every field.
		/// The handlers are already attached when UpdateControl fills the boxes, but they skip that
		/// fill because the boxes are not focused.
		/// </summary>
		public _FormMarkerAdvanceSetting(Theme3DCustom theme, IFormScene formScene)
		{
			InitializeComponent();

			m_theme = theme;
			m_formScene = formScene;

			this.InitializeResources();
			this.InitializeSettingDictionary();
			this.RegisterEvents();

			m_currentPropertyValue = string.Empty;
			m_fieldTypesNum = new FieldType[]
			{
				FieldType.Int16,
				FieldType.Int32,
				FieldType.Int64,
				FieldType.Single,
				FieldType.Double
			};
			m_timer = new Timer();
			m_timer.Interval = 50;
			m_timer.Tick += new EventHandler(this.m_timer_Tick);

			this.UpdateControl();
		}

		/// <summary>
		/// The timer stops itself at once, so each Start produces exactly one rewrite.
		/// </summary>
		private void m_timer_Tick(object sender, EventArgs e)
		{
			try
			{
				Timer timer = sender as Timer;
				if (timer != null)
				{
					timer.Stop();

					// AddItem重写后触发SelectedIndexChanged，导致获取表达式失败，此处重新赋值
					if (m_currentComboBox != null)
					{
						m_currentComboBox.Text = m_currentPropertyValue;
						m_currentComboBox = null;
						m_currentPropertyValue = string.Empty;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Enter commits typed text the same way leaving the box does.
		/// </summary>
		private void m_comboBox_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					this.ComboBoxSetPropertyValue(sender as UIComboBox);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Runs when focus leaves a box, so text typed without Enter is still written to the theme.
		/// </summary>
		private void m_comboBox_Validated(object sender, EventArgs e)
		{
			try
			{
				this.ComboBoxSetPropertyValue(sender as UIComboBox);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Replaces the designer's placeholder captions with localized resource strings.
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				this.Text = RealspaceViewResources.String_Advance;
				m_groupBoxRotation.Text = RealspaceViewResources.String_GroupBox_MarkerRotate;
				m_groupBoxScale.Text = RealspaceViewResources.String_GroupBox_MarkerScale;
				m_labelBillboardMode.Text = RealspaceViewResources.String_Label_BillboardMode;
				m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
				m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Every box gets the shared KeyDown and Validated handlers. It also gets its own
		/// SelectedIndexChanged handler, which must be separate because it detaches and reattaches
		/// itself.
		/// </summary>
		private void RegisterEvents()
		{
			try
			{
				m_comboBoxBillboardMode.SelectedIndexChanged += new EventHandler(this.m_comboBoxBillboardMode_SelectedIndexChanged);
				m_comboBoxBillboardMode.KeyDown += new KeyEventHandler(this.m_comboBox_KeyDown);
				m_comboBoxBillboardMode.Validated += new EventHandler(this.m_comboBox_Validated);

				m_comboBoxRotateY.SelectedIndexChanged += new EventHandler(this.m_comboBoxRotateY_SelectedIndexChanged);
				m_comboBoxRotateY.KeyDown += new KeyEventHandler(this.m_comboBox_KeyDown);
				m_comboBoxRotateY.Validated += new EventHandler(this.m_comboBox_Validated);
				m_comboBoxRotateZ.SelectedIndexChanged += new EventHandler(this.m_comboBoxRotateZ_SelectedIndexChanged);
				m_comboBoxRotateZ.KeyDown += new KeyEventHandler(this.m_comboBox_KeyDown);
				m_comboBoxRotateZ.Validated += new EventHandler(this.m_comboBox_Validated);
				m_comboBoxRotateX.SelectedIndexChanged += new EventHandler(this.m_comboBoxRotateX_SelectedIndexChanged);
				m_comboBoxRotateX.KeyDown += new KeyEventHandler(this.m_comboBox_KeyDown);
				m_comboBoxRotateX.Validated += new EventHandler(this.m_comboBox_Validated);

				m_comboBoxScaleX.SelectedIndexChanged += new EventHandler(this.m_comboBoxScaleX_SelectedIndexChanged);
				m_comboBoxScaleX.KeyDown += new KeyEventHandler(this.m_comboBox_KeyDown);
				m_comboBoxScaleX.Validated += new EventHandler(this.m_comboBox_Validated);
				m_comboBoxScaleY.SelectedIndexChanged += new EventHandler(this.m_comboBoxScaleY_SelectedIndexChanged);
				m_comboBoxScaleY.KeyDown += new KeyEventHandler(this.m_comboBox_KeyDown);
				m_comboBoxScaleY.Validated += new EventHandler(this.m_comboBox_Validated);
				m_comboBoxScaleZ.SelectedIndexChanged += new EventHandler(this.m_comboBoxScaleZ_SelectedIndexChanged);
				m_comboBoxScaleZ.KeyDown += new KeyEventHandler(this.m_comboBox_KeyDown);
				m_comboBoxScaleZ.Validated += new EventHandler(this.m_comboBox_Validated);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Acts only when the box has focus, so selection changes caused by filling the items in
		/// code are ignored. During the work it detaches its own SelectedIndexChanged and Validated
		/// handlers. This stops the text reset and the focus loss to the modal expression dialog
		/// from re-entering or writing twice. The finally block reattaches them; removal with a new
		/// delegate works because delegates with the same target and method compare equal.
		/// </summary>
		private void m_comboBoxBillboardMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_comboBoxBillboardMode.Focused)
			{
				try
				{
					m_comboBoxBillboardMode.SelectedIndexChanged -= new EventHandler(this.m_comboBoxBillboardMode_SelectedIndexChanged);
					m_comboBoxBillboardMode.Validated -= new EventHandler(this.m_comboBox_Validated);
					this.ComboBoxSelectedIndexChanged(m_comboBoxBillboardMode);
				}
				finally
				{
					m_comboBoxBillboardMode.SelectedIndexChanged += new EventHandler(this.m_comboBoxBillboardMode_SelectedIndexChanged);
					m_comboBoxBillboardMode.Validated += new EventHandler(this.m_comboBox_Validated);
				}
			}
		}

		/// <summary>
		/// Same guard and detach pattern as the billboard handler, applied to the X rotation box.
		/// </summary>
		private void m_comboBoxRotateX_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_comboBoxRotateX.Focused)
			{
				try
				{
					m_comboBoxRotateX.SelectedIndexChanged -= new EventHandler(this.m_comboBoxRotateX_SelectedIndexChanged);
					m_comboBoxRotateX.Validated -= new EventHandler(this.m_comboBox_Validated);
					this.ComboBoxSelectedIndexChanged(m_comboBoxRotateX);
				}
				finally
				{
					m_comboBoxRotateX.SelectedIndexChanged += new EventHandler(this.m_comboBoxRotateX_SelectedIndexChanged);
					m_comboBoxRotateX.Validated += new EventHandler(this.m_comboBox_Validated);
				}
			}
		}

		/// <summary>
		/// Same guard and detach pattern, applied to the Y rotation box.
		/// </summary>
		private void m_comboBoxRotateY_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_comboBoxRotateY.Focused)
			{
				try
				{
					m_comboBoxRotateY.SelectedIndexChanged -= new EventHandler(this.m_comboBoxRotateY_SelectedIndexChanged);
					m_comboBoxRotateY.Validated -= new EventHandler(this.m_comboBox_Validated);
					this.ComboBoxSelectedIndexChanged(m_comboBoxRotateY);
				}
				finally
				{
					m_comboBoxRotateY.SelectedIndexChanged += new EventHandler(this.m_comboBoxRotateY_SelectedIndexChanged);
					m_comboBoxRotateY.Validated += new EventHandler(this.m_comboBox_Validated);
				}
			}
		}

		/// <summary>
		/// Same guard and detach pattern, applied to the Z rotation box.
		/// </summary>
		private void m_comboBoxRotateZ_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_comboBoxRotateZ.Focused)
			{
				try
				{
					m_comboBoxRotateZ.SelectedIndexChanged -= new EventHandler(this.m_comboBoxRotateZ_SelectedIndexChanged);
					m_comboBoxRotateZ.Validated -= new EventHandler(this.m_comboBox_Validated);
					this.ComboBoxSelectedIndexChanged(m_comboBoxRotateZ);
				}
				finally
				{
					m_comboBoxRotateZ.SelectedIndexChanged += new EventHandler(this.m_comboBoxRotateZ_SelectedIndexChanged);
					m_comboBoxRotateZ.Validated += new EventHandler(this.m_comboBox_Validated);
				}
			}
		}

		/// <summary>
		/// Same guard and detach pattern, applied to the X scale box.
		/// </summary>
		private void m_comboBoxScaleX_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_comboBoxScaleX.Focused)
			{
				try
				{
					m_comboBoxScaleX.SelectedIndexChanged -= new EventHandler(this.m_comboBoxScaleX_SelectedIndexChanged);
					m_comboBoxScaleX.Validated -= new EventHandler(this.m_comboBox_Validated);
					this.ComboBoxSelectedIndexChanged(m_comboBoxScaleX);
				}
				finally
				{
					m_comboBoxScaleX.SelectedIndexChanged += new EventHandler(this.m_comboBoxScaleX_SelectedIndexChanged);
					m_comboBoxScaleX.Validated += new EventHandler(this.m_comboBox_Validated);
				}
			}
		}

		/// <summary>
		/// Same guard and detach pattern, applied to the Y scale box.
		/// </summary>
		private void m_comboBoxScaleY_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_comboBoxScaleY.Focused)
			{
				try
				{
					m_comboBoxScaleY.SelectedIndexChanged -= new EventHandler(this.m_comboBoxScaleY_SelectedIndexChanged);
					m_comboBoxScaleY.Validated -= new EventHandler(this.m_comboBox_Validated);
					this.ComboBoxSelectedIndexChanged(m_comboBoxScaleY);
				}
				finally
				{
					m_comboBoxScaleY.SelectedIndexChanged += new EventHandler(this.m_comboBoxScaleY_SelectedIndexChanged);
					m_comboBoxScaleY.Validated += new EventHandler(this.m_comboBox_Validated);
				}
			}
		}

		/// <summary>
		/// Same guard and detach pattern, applied to the Z scale box.
		/// </summary>
		private void m_comboBoxScaleZ_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_comboBoxScaleZ.Focused)
			{
				try
				{
					m_comboBoxScaleZ.SelectedIndexChanged -= new EventHandler(this.m_comboBoxScaleZ_SelectedIndexChanged);
					m_comboBoxScaleZ.Validated -= new EventHandler(this.m_comboBox_Validated);
					this.ComboBoxSelectedIndexChanged(m_comboBoxScaleZ);
				}
				finally
				{
					m_comboBoxScaleZ.SelectedIndexChanged += new EventHandler(this.m_comboBoxScaleZ_SelectedIndexChanged);
					m_comboBoxScaleZ.Validated += new EventHandler(this.m_comboBox_Validated);
				}
			}
		}

		/// <summary>
		/// Dictionary.Add throws on a duplicate key, so a second call would stop at the first Add.
		/// The exception is logged and the existing entries are kept.
		/// </summary>
		private void InitializeSettingDictionary()
		{
			try
			{
				if (m_settingDictionary == null)
				{
					m_settingDictionary = new Dictionary<string, string>();
				}

				m_settingDictionary.Add(m_comboBoxBillboardMode.Name, "BillboardModeExpression");

				m_settingDictionary.Add(m_comboBoxRotateX.Name, "Marker3DRotateXExpression");
				m_settingDictionary.Add(m_comboBoxRotateY.Name, "Marker3DRotateYExpression");
				m_settingDictionary.Add(m_comboBoxRotateZ.Name, "Marker3DRotateZExpression");

				m_settingDictionary.Add(m_comboBoxScaleX.Name, "Marker3DScaleXExpression");
				m_settingDictionary.Add(m_comboBoxScaleY.Name, "Marker3DScaleYExpression");
				m_settingDictionary.Add(m_comboBoxScaleZ.Name, "Marker3DScaleZExpression");
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void UpdateControl()
		{
			// Kept outside the try so the finally block can dispose it if ChangeJoinFields throws.
			Recordset recordset = null;
			try
			{
				if (m_theme != null)
				{
					recordset = CommonToolkit.RecordsetWrap.GetJoinRecordset(m_theme.ThemeDataLayer3D, true);
					this.ChangeJoinFields(recordset);
					recordset.Dispose();
					// Nulling after Dispose stops the finally block from disposing the recordset a
					// second time.
					recordset = null;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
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
		/// Items become the field names followed by the expression entry as the last item. The text
		/// is set to the theme's current value even when that value is not in the list, such as a
		/// typed formula. A null items array leaves the box untouched.
		/// </summary>
		private void AddComboboxItems(ComboBoxSearch comboBox, string[] items, string selectedItem)
		{
			try
			{
				if (comboBox != null && items != null)
				{
					comboBox.Items.Clear();
					comboBox.Items.AddRange(items);
					string expressionItemName = RealspaceViewResources.String_Theme_Expression;
					comboBox.Items.Add(expressionItemName);

					comboBox.Text = selectedItem;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// With a null recordset each box lists only the expression entry. For example, fields ID
		/// (Int32), NAME (Text) and HEIGHT (Double) give the items ID, HEIGHT and the expression
		/// entry.
		/// </summary>
		public void ChangeJoinFields(Recordset recordset)
		{
			try
			{
				if (m_theme != null)
				{
					string[] jionFieldNames = new string[] { };
					if (recordset != null)
					{
						jionFieldNames = GetFilterFieldNames(recordset.Dataset.FieldInfos, m_fieldTypesNum);
					}

					this.AddComboboxItems(m_comboBoxBillboardMode, jionFieldNames, m_theme.BillboardModeExpression);

					this.AddComboboxItems(m_comboBoxRotateX, jionFieldNames, m_theme.Marker3DRotateXExpression);
					this.AddComboboxItems(m_comboBoxRotateY, jionFieldNames, m_theme.Marker3DRotateYExpression);
					this.AddComboboxItems(m_comboBoxRotateZ, jionFieldNames, m_theme.Marker3DRotateZExpression);

					this.AddComboboxItems(m_comboBoxScaleX, jionFieldNames, m_theme.Marker3DScaleXExpression);
					this.AddComboboxItems(m_comboBoxScaleY, jionFieldNames, m_theme.Marker3DScaleYExpression);
					this.AddComboboxItems(m_comboBoxScaleZ, jionFieldNames, m_theme.Marker3DScaleZExpression);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// A null filter returns every field name in order. Otherwise a field is kept when its type
		/// equals any entry in the filter. The break keeps a field from being added twice if a type
		/// appears twice in the filter. Null fieldInfos returns an empty array.
		/// </summary>
		private string[] GetFilterFieldNames(FieldInfos fieldInfos, FieldType[] filterTypes)
		{
			string[] names = new string[] { };

			try
			{
				if (fieldInfos != null)
				{
					if (filterTypes == null)
					{
						names = new string[fieldInfos.Count];
						for (int i = 0; i < fieldInfos.Count; i++)
						{
							names[i] = fieldInfos[i].Name;
						}
					}
					else
					{
						List<string> lists = new List<string>();
						for (int i = 0; i < fieldInfos.Count; i++)
						{
							for (int j = 0; j < filterTypes.Length; j++)
							{
								if (filterTypes[j] == fieldInfos[i].Type)
								{
									lists.Add(fieldInfos[i].Name);
									break;
								}
							}
						}
						names = lists.ToArray();
						lists.Clear();
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return names;
		}

		/// <summary>
		/// Returns empty for a null box or a Name missing from the dictionary; callers treat empty
		/// as "not editable".
		/// </summary>
		private string GetSettingPropertyName(UIComboBox comboBox)
		{
			string propertyName = string.Empty;
			try
			{
				if (comboBox != null && m_settingDictionary != null && m_settingDictionary.ContainsKey(comboBox.Name))
				{
					propertyName = m_settingDictionary[comboBox.Name];
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return propertyName;
		}

		/// <summary>
		/// Looks up a public property by name at run time. An unknown name or a null theme yields
		/// null, and callers then cast the result with "as string".
		/// </summary>
		private object GetThemePropertyValue(string propertyName)
		{
			object value = null;

			try
			{
				if (m_theme != null)
				{
					Type type = typeof(Theme3DCustom);
					if (type != null)
					{
						PropertyInfo propertyInfo = type.GetProperty(propertyName);
						if (propertyInfo != null)
						{
							value = propertyInfo.GetValue(m_theme, null);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			return value;
		}

		/// <summary>
		/// An unknown property name is silently ignored; exceptions thrown by the setter are
		/// logged.
		/// </summary>
		private void SetThemePropertyValue(string propertyName, object value)
		{
			try
			{
				if (m_theme != null)
				{
					Type type = typeof(Theme3DCustom);
					if (type != null)
					{
						PropertyInfo propertyInfo = type.GetProperty(propertyName);
						if (propertyInfo != null)
						{
							propertyInfo.SetValue(m_theme, value, null);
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
		/// Handles a list selection in one of two ways. Choosing the expression entry opens the SQL
		/// expression dialog, prefilled with the current value. Choosing a field name writes that
		/// name directly.
		/// </summary>
		private void ComboBoxSelectedIndexChanged(UIComboBox comboBox)
		{
			try
			{
				string settingPropertyName = this.GetSettingPropertyName(comboBox);
				if (comboBox != null && !string.IsNullOrEmpty(settingPropertyName))
				{
					Recordset recordset = null;
					try
					{
						string oldValue = this.GetThemePropertyValue(settingPropertyName) as string;

						// 表达式
						if (comboBox.Text.Equals(RealspaceViewResources.String_Theme_Expression))
						{
							// Puts the old value back so the expression entry's caption is not
							// left as the box text if the dialog is cancelled.
							comboBox.Text = oldValue;
							recordset = CommonToolkit.RecordsetWrap.GetJoinRecordset(m_theme.ThemeDataLayer3D, true);

							List<FieldType> listTypes = new List<SuperMap.Data.FieldType>();
							listTypes.AddRange(this.m_fieldTypesNum);
							SQLExpressionForm sqlExpressionForm = new SQLExpressionForm(recordset, listTypes);
							sqlExpressionForm.SQLSentence = oldValue;

							// Only OK writes. The new expression is then rewritten into the box by
							// the timer after this event returns.
							if (sqlExpressionForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
							{
								this.SetThemePropertyValue(settingPropertyName, sqlExpressionForm.SQLSentence);
								this.UpdateTheme3D();
								m_currentComboBox = comboBox;
								m_currentPropertyValue = sqlExpressionForm.SQLSentence;
								m_timer.Start();
							}
						}
						// 字段名
						else
						{
							// The comparison ignores case, so selecting "HEIGHT" when the theme
							// holds "height" writes nothing. A null current value also skips the
							// write.
							if (oldValue != null && !oldValue.ToLower().Equals(comboBox.Text.ToLower()))
							{
								this.SetThemePropertyValue(settingPropertyName, comboBox.Text);
								this.UpdateTheme3D();
								m_currentComboBox = comboBox;
								m_currentPropertyValue = comboBox.Text;
								m_timer.Start();
							}
						}
					}
					catch
					{
						// Any failure in either branch blanks the box text.
						comboBox.Text = string.Empty;
					}
					finally
					{
						// Releases the recordset, which is still null when the field-name branch
						// ran.
						CommonToolkit.ReleaseRecordset(ref recordset);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Applies text that was typed or committed by Enter or by focus loss. The comparison is
		/// exact, unlike the selection path. For example, "height" to "HEIGHT" is written here, and
		/// a null current value against any text counts as a change. Exceptions are discarded
		/// without logging.
		/// </summary>
		private void ComboBoxSetPropertyValue(UIComboBox comboBox)
		{
			try
			{
				if (comboBox != null)
				{
					string settingPropertyName = this.GetSettingPropertyName(comboBox);
					if (!string.IsNullOrEmpty(settingPropertyName))
					{
						string oldValue = this.GetThemePropertyValue(settingPropertyName) as string;
						if (oldValue != comboBox.Text)
						{
							this.SetThemePropertyValue(settingPropertyName, comboBox.Text);
							this.UpdateTheme3D();
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Writes the theme data back to the layer first and then redraws the scene, so the new
		/// expression becomes visible.
		/// </summary>
		private void UpdateTheme3D()
		{
			try
			{
				if (m_theme != null)
				{
					m_theme.ThemeDataLayer3D.UpdateData();
				}

				if (m_formScene != null)
				{
					m_formScene.SceneControl.Scene.Refresh();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// Disposes the designer container when called from Dispose rather than from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The Name strings assigned here are the keys of m_settingDictionary,
		/// and the captions set here are replaced by InitializeResources.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_groupBoxRotation = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_comboBoxRotateZ = new SuperMap.Desktop.UI.ComboBoxSearch();
			this.m_labelRotateZ = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxRotateY = new SuperMap.Desktop.UI.ComboBoxSearch();
			this.m_labelRotateY = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxRotateX = new SuperMap.Desktop.UI.ComboBoxSearch();
			this.m_labelRotateX = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxScale = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_comboBoxScaleZ = new SuperMap.Desktop.UI.ComboBoxSearch();
			this.m_labelScaleZ = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxScaleY = new SuperMap.Desktop.UI.ComboBoxSearch();
			this.m_labelScaleY = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxScaleX = new SuperMap.Desktop.UI.ComboBoxSearch();
			this.m_labelScaleX = new SuperMap.Desktop.UI.UILabel();
			this.m_labelBillboardMode = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxBillboardMode = new SuperMap.Desktop.UI.ComboBoxSearch();
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();

			this.m_groupBoxRotation.SuspendLayout();
			this.m_groupBoxScale.SuspendLayout();
			this.SuspendLayout();

			this.m_groupBoxRotation.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_groupBoxRotation.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxRotation.Controls.Add(this.m_comboBoxRotateZ);
			this.m_groupBoxRotation.Controls.Add(this.m_labelRotateZ);
			this.m_groupBoxRotation.Controls.Add(this.m_comboBoxRotateY);
			this.m_groupBoxRotation.Controls.Add(this.m_labelRotateY);
			this.m_groupBoxRotation.Controls.Add(this.m_comboBoxRotateX);
			this.m_groupBoxRotation.Controls.Add(this.m_labelRotateX);
			this.m_groupBoxRotation.Location = new System.Drawing.Point(12, 12);
			this.m_groupBoxRotation.Name = "m_groupBoxRotation";
			this.m_groupBoxRotation.Size = new System.Drawing.Size(240, 102);
			this.m_groupBoxRotation.TabIndex = 0;
			this.m_groupBoxRotation.TabStop = false;
			this.m_groupBoxRotation.Text = "Rotation";

			this.m_comboBoxRotateZ.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_comboBoxRotateZ.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxRotateZ.FormattingEnabled = true;
			this.m_comboBoxRotateZ.Location = new System.Drawing.Point(77, 72);
			this.m_comboBoxRotateZ.Name = "m_comboBoxRotateZ";
			this.m_comboBoxRotateZ.Size = new System.Drawing.Size(157, 20);
			this.m_comboBoxRotateZ.TabIndex = 5;

			this.m_labelRotateZ.AutoSize = true;
			this.m_labelRotateZ.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRotateZ.Location = new System.Drawing.Point(11, 76);
			this.m_labelRotateZ.Name = "m_labelRotateZ";
			this.m_labelRotateZ.Size = new System.Drawing.Size(17, 12);
			this.m_labelRotateZ.TabIndex = 4;
			this.m_labelRotateZ.Text = "Z:";
			this.m_comboBoxRotateY.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_comboBoxRotateY.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxRotateY.FormattingEnabled = true;
			this.m_comboBoxRotateY.Location = new System.Drawing.Point(77, 46);
			this.m_comboBoxRotateY.Name = "m_comboBoxRotateY";
			this.m_comboBoxRotateY.Size = new System.Drawing.Size(157, 20);
			this.m_comboBoxRotateY.TabIndex = 3;

			this.m_labelRotateY.AutoSize = true;
			this.m_labelRotateY.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRotateY.Location = new System.Drawing.Point(11, 50);
			this.m_labelRotateY.Name = "m_labelRotateY";
			this.m_labelRotateY.Size = new System.Drawing.Size(17, 12);
			this.m_labelRotateY.TabIndex = 2;
			this.m_labelRotateY.Text = "Y:";

			this.m_comboBoxRotateX.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_comboBoxRotateX.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxRotateX.FormattingEnabled = true;
			this.m_comboBoxRotateX.Location = new System.Drawing.Point(77, 20);
			this.m_comboBoxRotateX.Name = "m_comboBoxRotateX";
			this.m_comboBoxRotateX.Size = new System.Drawing.Size(157, 20);
			this.m_comboBoxRotateX.TabIndex = 1;

			this.m_labelRotateX.AutoSize = true;
			this.m_labelRotateX.BackColor = System.Drawing.Color.Transparent;
			this.m_labelRotateX.Location = new System.Drawing.Point(11, 24);
			this.m_labelRotateX.Name = "m_labelRotateX";
			this.m_labelRotateX.Size = new System.Drawing.Size(17, 12);
			this.m_labelRotateX.TabIndex = 0;
			this.m_labelRotateX.Text = "X:";
			this.m_groupBoxScale.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_groupBoxScale.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxScale.Controls.Add(this.m_comboBoxScaleZ);
			this.m_groupBoxScale.Controls.Add(this.m_labelScaleZ);
			this.m_groupBoxScale.Controls.Add(this.m_comboBoxScaleY);
			this.m_groupBoxScale.Controls.Add(this.m_labelScaleY);
			this.m_groupBoxScale.Controls.Add(this.m_comboBoxScaleX);
			this.m_groupBoxScale.Controls.Add(this.m_labelScaleX);
			this.m_groupBoxScale.Location = new System.Drawing.Point(12, 120);
			this.m_groupBoxScale.Name = "m_groupBoxScale";
			this.m_groupBoxScale.Size = new System.Drawing.Size(240, 102);
			this.m_groupBoxScale.TabIndex = 1;
			this.m_groupBoxScale.TabStop = false;
			this.m_groupBoxScale.Text = "Scale";

			this.m_comboBoxScaleZ.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_comboBoxScaleZ.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxScaleZ.FormattingEnabled = true;
			this.m_comboBoxScaleZ.Location = new System.Drawing.Point(77, 73);
			this.m_comboBoxScaleZ.Name = "m_comboBoxScaleZ";
			this.m_comboBoxScaleZ.Size = new System.Drawing.Size(157, 20);
			this.m_comboBoxScaleZ.TabIndex = 5;

			this.m_labelScaleZ.AutoSize = true;
			this.m_labelScaleZ.BackColor = System.Drawing.Color.Transparent;
			this.m_labelScaleZ.Location = new System.Drawing.Point(11, 76);
			this.m_labelScaleZ.Name = "m_labelScaleZ";
			this.m_labelScaleZ.Size = new System.Drawing.Size(17, 12);
			this.m_labelScaleZ.TabIndex = 4;
			this.m_labelScaleZ.Text = "Z:";

			this.m_comboBoxScaleY.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_comboBoxScaleY.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxScaleY.FormattingEnabled = true;
			this.m_comboBoxScaleY.Location = new System.Drawing.Point(77, 47);
			this.m_comboBoxScaleY.Name = "m_comboBoxScaleY";
			this.m_comboBoxScaleY.Size = new System.Drawing.Size(157, 20);
			this.m_comboBoxScaleY.TabIndex = 3;

			this.m_labelScaleY.AutoSize = true;
			this.m_labelScaleY.BackColor = System.Drawing.Color.Transparent;
			this.m_labelScaleY.Location = new System.Drawing.Point(11, 50);
			this.m_labelScaleY.Name = "m_labelScaleY";
			this.m_labelScaleY.Size = new System.Drawing.Size(17, 12);
			this.m_labelScaleY.TabIndex = 2;
			this.m_labelScaleY.Text = "Y:";

			this.m_comboBoxScaleX.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_comboBoxScaleX.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxScaleX.FormattingEnabled = true;
			this.m_comboBoxScaleX.Location = new System.Drawing.Point(77, 20);
			this.m_comboBoxScaleX.Name = "m_comboBoxScaleX";
			this.m_comboBoxScaleX.Size = new System.Drawing.Size(157, 20);
			this.m_comboBoxScaleX.TabIndex = 1;

			this.m_labelScaleX.AutoSize = true;
			this.m_labelScaleX.BackColor = System.Drawing.Color.Transparent;
			this.m_labelScaleX.Location = new System.Drawing.Point(11, 24);
			this.m_labelScaleX.Name = "m_labelScaleX";
			this.m_labelScaleX.Size = new System.Drawing.Size(17, 12);
			this.m_labelScaleX.TabIndex = 0;
			this.m_labelScaleX.Text = "X:";

			this.m_labelBillboardMode.AutoSize = true;
			this.m_labelBillboardMode.BackColor = System.Drawing.Color.Transparent;
			this.m_labelBillboardMode.Location = new System.Drawing.Point(18, 235);
			this.m_labelBillboardMode.Name = "m_labelBillboardMode";
			this.m_labelBillboardMode.Size = new System.Drawing.Size(65, 12);
			this.m_labelBillboardMode.TabIndex = 2;
			this.m_labelBillboardMode.Text = "Billboard:";

			this.m_comboBoxBillboardMode.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.m_comboBoxBillboardMode.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxBillboardMode.FormattingEnabled = true;
			this.m_comboBoxBillboardMode.Location = new System.Drawing.Point(89, 232);
			this.m_comboBoxBillboardMode.Name = "m_comboBoxBillboardMode";
			this.m_comboBoxBillboardMode.Size = new System.Drawing.Size(157, 20);
			this.m_comboBoxBillboardMode.TabIndex = 3;

			this.m_buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(177, 259);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 5;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_buttonOK.Location = new System.Drawing.Point(96, 259);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 4;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(264, 291);
			this.Controls.Add(m_buttonCancel);
			this.Controls.Add(m_buttonOK);
			this.Controls.Add(this.m_groupBoxScale);
			this.Controls.Add(this.m_groupBoxRotation);
			this.Controls.Add(this.m_comboBoxBillboardMode);
			this.Controls.Add(this.m_labelBillboardMode);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormMarkerAdvanceSetting";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "_FormMarkerAdvanceSetting";

			this.m_groupBoxRotation.ResumeLayout(false);
			this.m_groupBoxRotation.PerformLayout();
			this.m_groupBoxScale.ResumeLayout(false);
			this.m_groupBoxScale.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
