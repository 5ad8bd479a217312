/*
 * Modal dialog that lets the user pick one map of the current workspace by name. The caller may
 * pass a name to preselect. On Load, the combo box is filled with the workspace's map names and
 * the first one is selected; the passed name replaces that choice if it is present. OK copies the
 * chosen text into m_strMapName, which GetSelectedMapName returns, so the caller reads it after
 * ShowDialog reports OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
	/// <summary>
	/// SuperMap内部使用的窗口类，请不要直接使用.
	/// </summary>
	public class _FormMapSelect : SuperMap.Desktop.UI.UIForm
	{
		#region 变量定义
		/// <summary>
		/// Holds the preselection on entry and the chosen name after OK; after Cancel it still
		/// holds the value given to the constructor.
		/// </summary>
		private string m_strMapName;

		private System.ComponentModel.IContainer components;
		private SuperMap.Desktop.UI.UIButton m_buttonOK;
		private SuperMap.Desktop.UI.UIButton m_buttonCancle;
		private SuperMap.Desktop.UI.UILabel m_labelSelectMap;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxSelectMap;
		#endregion

		#region 控件事件

		public _FormMapSelect()
		{
			InitializeComponent();
			this.m_strMapName = string.Empty;			
		}

		public _FormMapSelect(string strMapName)
		{
			InitializeComponent();
			this.m_strMapName = strMapName;			
		}

		/// <summary>
		/// 获得返回值，一般用于DialogReturn结果的判断中
		/// </summary>
		/// <returns></returns>
		public string GetSelectedMapName()
		{
			string strRet = string.Empty;
			try
			{
				strRet = this.m_strMapName;
			}
			catch
			{
			}
			return strRet;
		}
	
	
		/// <summary>
		/// 窗口装载，初始化窗口的状态和相应的数据
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _FormMapSelect_Load(object sender, EventArgs e)
		{
			try
			{
				ProcessUIString();
				///将地图添加到ComboBox中
				Maps currentMaps = Application.ActiveApplication.Workspace.Maps;
				// Enumerating Maps yields the map names, which go into the combo box unchanged.
				foreach (string item in currentMaps)
				{
					this.m_comboBoxSelectMap.Items.Add(item);
				}

				///如果有地图的话，默认设置为第一个地图
				if ( this.m_comboBoxSelectMap.Items.Count > 0 )
				{
					this.m_comboBoxSelectMap.SelectedIndex = 0;
				}

				///如果地图名称不为空，那么设置为地图名称
				if (this.m_strMapName.Length > 0)
				{
					// IndexOf needs an exact match, so a name that is not in the workspace leaves
					// the first map selected.
					int index = this.m_comboBoxSelectMap.Items.IndexOf(this.m_strMapName);
					if (index >= 0)
					{
						this.m_comboBoxSelectMap.SelectedIndex = index;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		///替换每个控件的字符串资源  
		/// </summary>
		private void ProcessUIString()
		{
			base.Text = LayoutViewResources.String_FormMapSelect_Text;
			m_labelSelectMap.Text = LayoutViewResources.String_FormMapSelect_LabelSelectMap;
			m_buttonOK.Text = Properties.Resources.String_Button_OK;
			m_buttonCancle.Text = Properties.Resources.String_Button_Cancel;
		}

		/// <summary>
		/// OK 按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				// For a DropDownList box, Text is the selected item's text, or an empty string
				// when the workspace has no maps.
				this.m_strMapName = this.m_comboBoxSelectMap.Text;
				this.DialogResult = DialogResult.OK;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Cancel 按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_buttonCancle_Click(object sender, EventArgs e)
		{
			try
			{
				// The button's own DialogResult, set in InitializeComponent, already closes the
				// form with Cancel, and as CancelButton it also answers Escape.
				this.DialogResult = DialogResult.Cancel;
			}
			catch
			{
			}
		}
		#endregion
		
		#region 自动生成代码
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancle = new SuperMap.Desktop.UI.UIButton();
            this.m_labelSelectMap = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSelectMap = new SuperMap.Desktop.UI.UIComboBox();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(180, 67);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "ok";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancle
            // 
            this.m_buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancle.Location = new System.Drawing.Point(261, 67);
            this.m_buttonCancle.Name = "m_buttonCancle";
            this.m_buttonCancle.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancle.TabIndex = 3;
            this.m_buttonCancle.Text = "cancel";
            this.m_buttonCancle.UseVisualStyleBackColor = true;
            this.m_buttonCancle.Click += new System.EventHandler(this.m_buttonCancle_Click);
            // 
            // m_labelSelectMap
            // 
            this.m_labelSelectMap.AutoSize = true;
            this.m_labelSelectMap.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSelectMap.Location = new System.Drawing.Point(12, 30);
            this.m_labelSelectMap.Name = "m_labelSelectMap";
            this.m_labelSelectMap.Size = new System.Drawing.Size(65, 12);
            this.m_labelSelectMap.TabIndex = 0;
            this.m_labelSelectMap.Text = "SelectMap:";
            // 
            // m_comboBoxSelectMap
            // 
            this.m_comboBoxSelectMap.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxSelectMap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSelectMap.FormattingEnabled = true;
            this.m_comboBoxSelectMap.Location = new System.Drawing.Point(94, 27);
            this.m_comboBoxSelectMap.Name = "m_comboBoxSelectMap";
            this.m_comboBoxSelectMap.Size = new System.Drawing.Size(240, 20);
            this.m_comboBoxSelectMap.TabIndex = 1;
            // 
            // _FormMapSelect
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancle;
            this.ClientSize = new System.Drawing.Size(348, 96);
            this.Controls.Add(this.m_comboBoxSelectMap);
            this.Controls.Add(this.m_labelSelectMap);
            this.Controls.Add(this.m_buttonCancle);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormMapSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelectMapToFill";
            this.Load += new System.EventHandler(this._FormMapSelect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
		#endregion
	}
}
