/*
 * A dialog that gathers route playback settings: a total time, a speed derived from it, a 3D model
 * and a loop flag. The route distance comes from the constructor and is shown read-only. Time and
 * speed are linked by speed = distance / time. Each box's handler updates the other only while
 * that box has focus, so the two don't keep re-triggering each other. CheckButtonOKEnabled runs
 * after edits to keep OK disabled while a value is invalid or a user-defined model has no path.
 * Clicking OK copies the choices into fields that callers read through Model and Suntime after the
 * dialog closes.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
	/// <summary>
	/// Summary description for FormPathGuideSetting.
	/// </summary>
	public class _FormPathGuideSetting : SuperMap.Desktop.UI.UIForm
	{
		#region 定义变量
		private System.ComponentModel.IContainer components;
		private SuperMap.Desktop.UI.UILabel m_labelSumWeight;
		private SuperMap.Desktop.UI.UILabel m_labelSumTime;
		private SuperMap.Desktop.UI.UILabel m_labelSpeed;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSumWeight;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSumTime;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSpeed;
		private SuperMap.Desktop.UI.UIButton m_buttonOK;
		private SuperMap.Desktop.UI.UIButton m_buttonCancel;
		private SuperMap.Desktop.UI.UIButton m_buttonuserdefinedSymbol;
		private SuperMap.Desktop.UI.UILabel m_labelUserDefined;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxSymbol;
		private SuperMap.Desktop.UI.UITextBox m_textBoxPath;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxsybol;
		private SuperMap.Desktop.UI.UILabel m_labelpath;
		private UIGroupBox m_groupBoxsetting;
		private UICheckBox m_uiCheckBoxIsLoop;
		private SuperMap.Data.GeoStyle3D m_pathModel;
		private double m_speed;
		private double m_sumtime;
		private double m_sumDistance;
		private PathGuideModel m_model = null;
		private bool m_isLoop = false;
		#endregion

	   /// <summary>
	   /// Designer components are released only on explicit disposal, then the base form frees its
	   /// own resources.
	   /// </summary>
	   protected override void Dispose(bool disposing)
		{
			if( disposing && components != null )
				components.Dispose();					
			base.Dispose(disposing);
		 }
		
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_labelSumWeight = new SuperMap.Desktop.UI.UILabel();
			this.m_labelSumTime = new SuperMap.Desktop.UI.UILabel();
			this.m_labelSpeed = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxSumWeight = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxSumTime = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxSpeed = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonuserdefinedSymbol = new SuperMap.Desktop.UI.UIButton();
			this.m_labelUserDefined = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxSymbol = new SuperMap.Desktop.UI.UIComboBox();
			this.m_textBoxPath = new SuperMap.Desktop.UI.UITextBox();
			this.m_groupBoxsybol = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_labelpath = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxsetting = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_uiCheckBoxIsLoop = new SuperMap.Desktop.UI.UICheckBox();
			this.m_groupBoxsybol.SuspendLayout();
			this.m_groupBoxsetting.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_labelSumWeight
			// 
			this.m_labelSumWeight.AutoSize = true;
			this.m_labelSumWeight.BackColor = System.Drawing.Color.Transparent;
			this.m_labelSumWeight.Location = new System.Drawing.Point(6, 22);
			this.m_labelSumWeight.Name = "m_labelSumWeight";
			this.m_labelSumWeight.Size = new System.Drawing.Size(59, 12);
			this.m_labelSumWeight.TabIndex = 1;
			this.m_labelSumWeight.Text = "SumWeight";
			// 
			// m_labelSumTime
			// 
			this.m_labelSumTime.AutoSize = true;
			this.m_labelSumTime.BackColor = System.Drawing.Color.Transparent;
			this.m_labelSumTime.Location = new System.Drawing.Point(6, 49);
			this.m_labelSumTime.Name = "m_labelSumTime";
			this.m_labelSumTime.Size = new System.Drawing.Size(47, 12);
			this.m_labelSumTime.TabIndex = 2;
			this.m_labelSumTime.Text = "SumTime";
			// 
			// m_labelSpeed
			// 
			this.m_labelSpeed.AutoSize = true;
			this.m_labelSpeed.BackColor = System.Drawing.Color.Transparent;
			this.m_labelSpeed.Location = new System.Drawing.Point(6, 76);
			this.m_labelSpeed.Name = "m_labelSpeed";
			this.m_labelSpeed.Size = new System.Drawing.Size(35, 12);
			this.m_labelSpeed.TabIndex = 3;
			this.m_labelSpeed.Text = "Speed";
			// 
			// m_textBoxSumWeight
			// 
			this.m_textBoxSumWeight.DecimalDigits = 22;
			this.m_textBoxSumWeight.Enabled = false;
			this.m_textBoxSumWeight.Location = new System.Drawing.Point(94, 19);
			this.m_textBoxSumWeight.Name = "m_textBoxSumWeight";
			this.m_textBoxSumWeight.Size = new System.Drawing.Size(219, 21);
			this.m_textBoxSumWeight.TabIndex = 4;
			this.m_textBoxSumWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxSumWeight.Value = 0;
			this.m_textBoxSumWeight.WordWrap = false;
			// 
			// m_textBoxSumTime
			// 
			this.m_textBoxSumTime.DecimalDigits = 22;
			this.m_textBoxSumTime.Location = new System.Drawing.Point(94, 46);
			this.m_textBoxSumTime.Name = "m_textBoxSumTime";
			this.m_textBoxSumTime.Size = new System.Drawing.Size(219, 21);
			this.m_textBoxSumTime.TabIndex = 5;
			this.m_textBoxSumTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxSumTime.Value = 0;
			this.m_textBoxSumTime.TextChanged += new System.EventHandler(this.m_textBoxSumTime_TextChanged);
			// 
			// m_textBoxSpeed
			// 
			this.m_textBoxSpeed.DecimalDigits = 22;
			this.m_textBoxSpeed.Enabled = false;
			this.m_textBoxSpeed.Location = new System.Drawing.Point(94, 73);
			this.m_textBoxSpeed.Name = "m_textBoxSpeed";
			this.m_textBoxSpeed.Size = new System.Drawing.Size(219, 21);
			this.m_textBoxSpeed.TabIndex = 6;
			this.m_textBoxSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxSpeed.Value = 0;
			this.m_textBoxSpeed.WordWrap = false;
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_buttonOK.Location = new System.Drawing.Point(180, 219);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 14;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(261, 219);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 15;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonuserdefinedSymbol
            // 
            this.m_buttonuserdefinedSymbol.Location = new System.Drawing.Point(282, 42);
            this.m_buttonuserdefinedSymbol.Name = "m_buttonuserdefinedSymbol";
            this.m_buttonuserdefinedSymbol.Size = new System.Drawing.Size(31, 23);
            this.m_buttonuserdefinedSymbol.TabIndex = 12;
            this.m_buttonuserdefinedSymbol.Text = "...";
            this.m_buttonuserdefinedSymbol.UseVisualStyleBackColor = false;
            this.m_buttonuserdefinedSymbol.Click += new System.EventHandler(this.m_buttonuserdefinedSymbol_Click);
            // 
            // m_labelUserDefined
            // 
            this.m_labelUserDefined.AutoSize = true;
            this.m_labelUserDefined.BackColor = System.Drawing.Color.Transparent;
            this.m_labelUserDefined.Location = new System.Drawing.Point(6, 21);
            this.m_labelUserDefined.Name = "m_labelUserDefined";
            this.m_labelUserDefined.Size = new System.Drawing.Size(41, 12);
            this.m_labelUserDefined.TabIndex = 8;
            this.m_labelUserDefined.Text = "Symbol";
            // 
            // m_comboBoxSymbol
            // 
            this.m_comboBoxSymbol.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSymbol.FormattingEnabled = true;
            this.m_comboBoxSymbol.Location = new System.Drawing.Point(94, 18);
            this.m_comboBoxSymbol.Name = "m_comboBoxSymbol";
            this.m_comboBoxSymbol.Size = new System.Drawing.Size(219, 20);
            this.m_comboBoxSymbol.TabIndex = 10;
            // 
            // m_textBoxPath
            // 
			this.m_textBoxPath .Enabled = false;
            this.m_textBoxPath.Location = new System.Drawing.Point(94, 44);
            this.m_textBoxPath.Name = "m_textBoxPath";
            this.m_textBoxPath.Size = new System.Drawing.Size(182, 21);
            this.m_textBoxPath.TabIndex = 11;
            // 
            // m_groupBoxsybol
            // 
            this.m_groupBoxsybol.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxsybol.Controls.Add(this.m_labelpath);
            this.m_groupBoxsybol.Controls.Add(this.m_textBoxPath);
            this.m_groupBoxsybol.Controls.Add(this.m_comboBoxSymbol);
            this.m_groupBoxsybol.Controls.Add(this.m_buttonuserdefinedSymbol);
            this.m_groupBoxsybol.Controls.Add(this.m_labelUserDefined);
            this.m_groupBoxsybol.Location = new System.Drawing.Point(12, 118);
            this.m_groupBoxsybol.Name = "m_groupBoxsybol";
            this.m_groupBoxsybol.Size = new System.Drawing.Size(324, 73);
            this.m_groupBoxsybol.TabIndex = 7;
            this.m_groupBoxsybol.TabStop = false;
            this.m_groupBoxsybol.Text = "symbol";
            // 
            // m_labelpath
            // 
            this.m_labelpath.AutoSize = true;
            this.m_labelpath.BackColor = System.Drawing.Color.Transparent;
            this.m_labelpath.Location = new System.Drawing.Point(6, 49);
            this.m_labelpath.Name = "m_labelpath";
            this.m_labelpath.Size = new System.Drawing.Size(29, 12);
            this.m_labelpath.TabIndex = 9;
            this.m_labelpath.Text = "path";
            // 
            // m_groupBoxsetting
            // 
            this.m_groupBoxsetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxsetting.Controls.Add(this.m_textBoxSpeed);
            this.m_groupBoxsetting.Controls.Add(this.m_textBoxSumTime);
            this.m_groupBoxsetting.Controls.Add(this.m_textBoxSumWeight);
            this.m_groupBoxsetting.Controls.Add(this.m_labelSumWeight);
            this.m_groupBoxsetting.Controls.Add(this.m_labelSpeed);
            this.m_groupBoxsetting.Controls.Add(this.m_labelSumTime);
            this.m_groupBoxsetting.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxsetting.Name = "m_groupBoxsetting";
            this.m_groupBoxsetting.Size = new System.Drawing.Size(324, 100);
            this.m_groupBoxsetting.TabIndex = 0;
            this.m_groupBoxsetting.TabStop = false;
            this.m_groupBoxsetting.Text = "Setting";
            // 
            // m_uiCheckBoxIsLoop
            // 
            this.m_uiCheckBoxIsLoop.AutoSize = true;
            this.m_uiCheckBoxIsLoop.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxIsLoop.Location = new System.Drawing.Point(20, 197);
            this.m_uiCheckBoxIsLoop.Name = "m_uiCheckBoxIsLoop";
            this.m_uiCheckBoxIsLoop.Size = new System.Drawing.Size(60, 16);
            this.m_uiCheckBoxIsLoop.TabIndex = 13;
            this.m_uiCheckBoxIsLoop.Text = "IsLoop";
            this.m_uiCheckBoxIsLoop.UseVisualStyleBackColor = false;
            this.m_uiCheckBoxIsLoop.CheckedChanged += new System.EventHandler(this.m_uiCheckBoxIsLoop_CheckedChanged);
            // 
            // FormPathGuideSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(346, 250);
            this.Controls.Add(this.m_uiCheckBoxIsLoop);
            this.Controls.Add(this.m_groupBoxsetting);
            this.Controls.Add(this.m_groupBoxsybol);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormPathGuideSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormPathGuideSetting";
            this.Load += new System.EventHandler(this._FormPathGuideSetting_Load);
            this.m_groupBoxsybol.ResumeLayout(false);
            this.m_groupBoxsybol.PerformLayout();
            this.m_groupBoxsetting.ResumeLayout(false);
            this.m_groupBoxsetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		/// <summary>
		/// 构造函数
		/// </summary>
		public _FormPathGuideSetting(double sumDistance)
		{
			InitializeComponent();
			m_sumtime = 0;
			m_sumDistance = sumDistance;
			
			// These handlers are attached before InitalizeControls runs, so the default selection
			// made there already fires the combo handler and sets the OK state.
			m_textBoxSpeed.ValueChanged+=new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(m_textBoxSpeed_ValueChanged);			
			m_comboBoxSymbol.SelectedIndexChanged+=new EventHandler(m_comboBoxSymbol_SelectedIndexChanged);
			m_textBoxPath.TextChanged+=new EventHandler(m_textBoxPath_TextChanged);
            // m_sumtime was just set to 0, so this branch always runs: the default time is 50 and
            // speed follows from distance. For example, a distance of 1000 gives a speed of 20.
            if (m_sumtime == 0)
            {
                m_sumtime = 50;
                m_speed = (m_sumDistance * 1.0) / m_sumtime;
            }
            InitalizeResources();
			InitalizeControls();
		}

		/// <summary>
		/// Both built-in models lock the path box and browse button; only the user-defined entry
		/// unlocks them. Matching is done on the display text against the resource strings.
		/// </summary>
		private void m_comboBoxSymbol_SelectedIndexChanged(object sender,System.EventArgs e)
		{
			if (m_comboBoxSymbol.Text==NetworkAnalystResources.String_Plane)
			{
				m_textBoxPath.Enabled=false;
				m_buttonuserdefinedSymbol.Enabled=false;
				
			}
			if(m_comboBoxSymbol.Text==NetworkAnalystResources.String_car)
			{
				m_textBoxPath.Enabled=false;
				m_buttonuserdefinedSymbol.Enabled=false;

			}
			if (m_comboBoxSymbol.Text==NetworkAnalystResources.String_userDefine)
			{
				m_textBoxPath.Enabled=true;
				m_buttonuserdefinedSymbol.Enabled=true;

			}
            CheckButtonOKEnabled();
		}
		private void m_textBoxPath_TextChanged(object sender, System.EventArgs e)
		{
			CheckButtonOKEnabled();
		}
		private void m_textBoxSpeed_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The focus check limits this to user edits of the speed box. The time is distance
				// / speed rounded to 2 decimals, e.g. 1000 / 30 gives 33.33.
				if (m_textBoxSpeed.Focused && this.m_textBoxSpeed.CurrentErrorType==SuperMap.Desktop.UI.TextBoxNumeric.ErrorType.None)
				{
					m_textBoxSumTime.Value = Math.Round(m_sumDistance/m_textBoxSpeed.Value,2);
				}
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
	
		}
		#region 属性
		public GeoStyle3D PathModel
		{
			get
			{
				return m_pathModel;
			}
			set
			{
				m_pathModel = value;
			}
		}

		public double Suntime
		{
			get
			{
				return m_sumtime;
			}
			set 
			{
				m_sumtime = value;

			}
		}
		public double SumDistance
		{
			get
			{
				return m_sumDistance;
			}
			set
			{
				m_sumDistance = value;
			}
		}

	    /// <summary>
	    /// Stays null until OK is clicked with an item selected.
	    /// </summary>
	    internal PathGuideModel Model
		{
			get
			{
				return m_model;
			}
		}

		/// <summary>
		/// Returns null when nothing is selected or the selected item isn't a ComboBoxItem holding
		/// a PathGuideModel.
		/// </summary>
		private PathGuideModel GetSelectedPathGuideModel()
		{
		    PathGuideModel result = null;
			ComboBoxItem item = m_comboBoxSymbol.SelectedItem as ComboBoxItem;
            if (item != null)
            {
                result = item.Data as PathGuideModel;
            }
			return result;
		}

		/// <summary>
		/// Set on every checkbox toggle rather than on OK, so it holds the last checked state even
		/// after Cancel.
		/// </summary>
		public bool IsLoop
		{
			get
			{
				return m_isLoop;
			}
		}

		#endregion

		#region 方法
        /// <summary>
        /// 初始化控件的值和下拉列表项
        /// </summary>
		private void InitalizeControls()
		{
			try
			{
			// Time and speed are the divisors in the two conversion handlers; both boxes get a
			// minimum of 0 with RangeType.Greater to validate against.
			m_textBoxSumTime.MinValue = 0;
			m_textBoxSumTime.RangeType = SuperMap.Desktop.RangeType.Greater;
			m_textBoxSumWeight.Value = m_sumDistance;
			m_textBoxSumTime.Value = m_sumtime;
			m_textBoxSpeed.MinValue = 0;
			m_textBoxSpeed.RangeType = SuperMap.Desktop.RangeType.Greater;
			m_textBoxSpeed.Value=m_speed;

			#region 添加下拉列表项
			m_comboBoxSymbol.Items.Clear();
			// Template paths sit in a Templates folder beside the application's base directory;
			// GetFullPath resolves the "..". The user-defined entry has an empty path, which is
			// filled in from the path box on OK.
			PathGuideModel model = new PathGuideModel(NetworkAnalystResources.String_Plane, System.IO.Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + @"..\Templates\NetworkAnalyst\plane\pathguide.3ds"), PathGuideModelType.Plane);
			m_comboBoxSymbol.Items.Add(new ComboBoxItem(model, model.Name));

			model = new PathGuideModel(NetworkAnalystResources.String_car, System.IO.Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + @"..\Templates\NetworkAnalyst\car\car.3ds"), PathGuideModelType.Car);
			m_comboBoxSymbol.Items.Add(new ComboBoxItem(model, model.Name));

			model = new PathGuideModel(NetworkAnalystResources.String_userDefine, string.Empty, PathGuideModelType.UserDefined);
			m_comboBoxSymbol.Items.Add(new ComboBoxItem(model, model.Name));
			#endregion

			// Index 1 is the car entry, the second one added, which makes it the default model.
			m_comboBoxSymbol.SelectedIndex = 1;
			m_uiCheckBoxIsLoop.Checked = false;

			
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		
		/// <summary>
		/// 加载资源字符串
		/// </summary>
		private void InitalizeResources()
		{
			try
			{
				this.Text = NetworkAnalystResources.String_FormPathGuidePlaySetting_Text;
			this.m_labelSumWeight.Text = NetworkAnalystResources.String_Label_SumDistance;
			this.m_labelSumTime.Text = NetworkAnalystResources.String_Label_SumTime;
			this.m_labelSpeed.Text = NetworkAnalystResources.String_Speed;
			this.m_groupBoxsybol.Text = NetworkAnalystResources.String_Label_Play;
			this.m_labelpath.Text = NetworkAnalystResources.String_Label_Path;
			this.m_labelUserDefined.Text = NetworkAnalystResources.String_Label_Model;
			this.m_groupBoxsetting.Text = NetworkAnalystResources.String_ParameterSetting;
			this.m_buttonOK.Text = Resources.String_Button_OK;
			this.m_buttonCancel.Text = Resources.String_Button_Cancel;

			this.m_uiCheckBoxIsLoop.Text = NetworkAnalystResources.String_PlayLoop;
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			
		}
		#endregion

		/// <summary>
		/// Values are reapplied on load, so changes made through SumDistance or Suntime after
		/// construction show up. For example, distance 1000 with Suntime set to 40 gives a speed of
		/// 25.
		/// </summary>
		private void _FormPathGuideSetting_Load(object sender, System.EventArgs e)
		{
			m_textBoxSumWeight.Value = m_sumDistance;
			m_textBoxSumTime.Value = m_sumtime;
			m_textBoxSpeed.Value = m_sumDistance*1.0/m_sumtime;
		}

		/// <summary>
		/// Both numeric boxes must report no error. Even then, a user-defined model with empty path
		/// text forces OK off.
		/// </summary>
		private void CheckButtonOKEnabled()
		{
            try
            {
                //  判断窗体信息是否都是有效的
				if (this.m_textBoxSumTime.CurrentErrorType == TextBoxNumeric.ErrorType.None
					 && this.m_textBoxSpeed.CurrentErrorType == TextBoxNumeric.ErrorType.None)
				{
					this.m_buttonOK.Enabled = true;
				}
				else
				{
					this.m_buttonOK.Enabled = false;
				}

                // 判断是否可以确定
                PathGuideModel model = this.GetSelectedPathGuideModel();
                if (model != null && model.ModelType == PathGuideModelType.UserDefined && this.m_textBoxPath.Text == string.Empty)
                {
                    this.m_buttonOK.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
		}

		/// <summary>
		/// The designer sets DialogResult.OK on this button, so the form closes after this handler
		/// finishes.
		/// </summary>
		private void m_buttonOK_Click(object sender, System.EventArgs e)
		{
			//获取要设置的参数
			m_sumtime = m_textBoxSumTime.Value;
			PathGuideModel model = this.GetSelectedPathGuideModel();
            if (model != null)
            {
                if (model.ModelType == PathGuideModelType.UserDefined)
                {
					string filename=this.m_textBoxPath.Text.Trim();
					// If the typed file is missing or blank, the built-in car model is used
					// instead and a message is written to the output window.
					if (string.IsNullOrEmpty(filename)||(!File.Exists(filename)))
					{
						m_model=GetModel(PathGuideModelType.Car);
						Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_ModelAddField);

					}else
					{
						m_model = new PathGuideModel(model.Name, filename, model.ModelType);
					}
                }
                else
                {
                    // Built-in models are stored as they are. If nothing is selected, m_model
                    // keeps its previous value.
                    m_model = model;
                }
            }
			m_speed = m_textBoxSpeed.Value;
		}

		/// <summary>
		/// Scans the combo items in order and returns the first model of the requested type, or
		/// null if none matches.
		/// </summary>
		private PathGuideModel GetModel(PathGuideModelType type)
		{
			PathGuideModel result=null;
			PathGuideModel model=null;
			ComboBoxItem item = null;
			for (int i=0;i<this.m_comboBoxSymbol.Items.Count;i++)
			{
				item=this.m_comboBoxSymbol.Items[i] as ComboBoxItem;
				if (item!=null)
				{
					model=item.Data as PathGuideModel;
					if (model!=null)
					{
						if (model.ModelType==type)
						{
							result=model;
							break;
						}
					}
				}
			}
			return result;
		}
		private void m_buttonuserdefinedSymbol_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = NetworkAnalystResources.String_path;
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				// The path box is disabled, so this dialog is the only way to set its text.
				// Cancelling the file dialog leaves the text unchanged.
				m_textBoxPath.Text=dialog.FileName;
			}
            CheckButtonOKEnabled();
		}

		/// <summary>
		/// Speed is distance / time rounded to 6 decimals, e.g. 1000 / 30 gives 33.333333. The OK
		/// check runs even when the entry is invalid, so a bad time disables OK.
		/// </summary>
		private void m_textBoxSumTime_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (m_textBoxSumTime.Focused)
				{
					if (this.m_textBoxSumTime.CurrentErrorType == TextBoxNumeric.ErrorType.None)
					{
						m_textBoxSpeed.Value = Math.Round(m_sumDistance / m_textBoxSumTime.Value, 6);
					}

					this.CheckButtonOKEnabled();
				}
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_uiCheckBoxIsLoop_CheckedChanged(object sender, System.EventArgs e)
		{
			// sender is cast through UICheckBox to CheckBox to read Checked.
			m_isLoop = ((CheckBox)(sender as UICheckBox)).Checked;
		}

	}
}
