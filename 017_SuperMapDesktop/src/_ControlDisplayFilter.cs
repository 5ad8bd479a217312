/*
 * Edits a map layer's display filter, meaning its attribute filter expression and its join items,
 * from a small panel hosted in a drop-down. Setting Layer loads the current expression into the
 * text box. Pressing Enter, leaving the text box, or closing the drop-down each call Refresh,
 * which writes the text back to the layer and redraws the active map. The two buttons open modal
 * dialogs for building the expression or choosing join items, then show the hosting drop-down
 * again. Exceptions in handlers are caught and their stack traces written to the application
 * output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
	internal class _ControlDisplayFilter : SuperMap.Desktop.UI.UIUserControl
	{
		private System.ComponentModel.IContainer components;
		private SuperMap.Desktop.UI.UILabel m_Label;
		private SuperMap.Desktop.UI.UITextBox m_TextBoxAttributeFilter;
		private SuperMap.Desktop.UI.UIButton m_ButtonSQLDialog;
		private SuperMap.Desktop.UI.UIButton m_ButtonJoinItems;
		private SuperMap.Desktop.UI._CustomizeToolStripDropDown m_dropDown;
		private SuperMap.Mapping.Layer m_layer;
		private Point m_showPoint;

		public _ControlDisplayFilter()
		{
			InitializeComponent();
			this.IsInHost = true;

			// The text box handlers are attached here, and the button Click handlers in
			// InitializeComponent.
			this.Load += new EventHandler(this._ControlDisplayFilter_Load);
			this.m_TextBoxAttributeFilter.KeyUp += new KeyEventHandler(m_TextBoxAttributeFilter_KeyUp);
			this.m_TextBoxAttributeFilter.Validated += new EventHandler(m_TextBoxAttributeFilter_Validated);
		}

		internal _CustomizeToolStripDropDown DropDown
		{
			get
			{
				return m_dropDown;
			}
			// A null value is ignored. The Closing handler is moved from the old drop-down to the
			// new one. Reassigning the same instance unsubscribes first, so the handler is never
			// attached twice.
			set
			{
				if (value != null)
				{
					if (m_dropDown != null)
					{
						m_dropDown.Closing -= new ToolStripDropDownClosingEventHandler(m_dropDown_Closing);
					}
					m_dropDown = value;
					if (m_dropDown != null)
					{
						m_dropDown.Closing += new ToolStripDropDownClosingEventHandler(m_dropDown_Closing);
					}
				}
			}
		}

		private void m_TextBoxAttributeFilter_Validated(object sender, EventArgs e)
		{
			try
			{
				Refresh();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_dropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
		{
			try
			{
				Refresh();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			
		}

		private void _ControlDisplayFilter_Load(object sender, EventArgs e)
		{
			try
			{
				// Replaces the designer's placeholder texts with localized resource strings.
				this.m_Label.Text = MapViewResources.String_ControlDisplayFilter_LabelFilterExpression;
				this.m_ButtonJoinItems.Text = MapViewResources.String_ControlDisplayFilter_ButtonSetJoinField;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_TextBoxAttributeFilter_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Enter)
				{
					Refresh();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public SuperMap.Mapping.Layer Layer
		{
			get
			{
				return m_layer;
			}
			// Stores the layer before reading its filter, so a layer without a display filter is
			// still kept while the text box is cleared.
			set
			{
				try
				{
					m_layer = value;
					this.m_TextBoxAttributeFilter.Text = m_layer.DisplayFilter != null ? m_layer.DisplayFilter.AttributeFilter : string.Empty;
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}

			}
		}

		private void m_ButtonSQLDialog_Click(object sender, EventArgs e)
		{
			try
			{
				// The expression dialog gets the layer's dataset first, then each join foreign
				// table found by name in the same datasource. For example, with two join items
				// where only one foreign table exists, the array holds two datasets and the
				// missing table is skipped.
				List<Dataset> datasets = new List<Dataset>();
				datasets.Add(m_layer.Dataset);
				if (m_layer.DisplayFilter != null && m_layer.DisplayFilter.JoinItems.Count > 0)
				{
					Datasource datasource = m_layer.Dataset.Datasource;
					foreach (JoinItem joinItem in m_layer.DisplayFilter.JoinItems)
					{
						if (datasource.Datasets.Contains(joinItem.ForeignTable))
						{
							Dataset item = datasource.Datasets[joinItem.ForeignTable];
							datasets.Add(item);
						}
					}
				}

				SQLExpressionForm frm = new SQLExpressionForm(datasets.ToArray());
				frm.SQLSentence = m_TextBoxAttributeFilter.Text;
				IWin32Window owner = Application.ActiveApplication.MainForm as Form;
				if (frm.ShowDialog(owner) == DialogResult.OK)
				{
					m_TextBoxAttributeFilter.Text = frm.SQLSentence;
					Refresh();
				}

				// The drop-down is shown again at ShowPoint with the cursor moved there. This
				// happens whether the dialog was accepted or cancelled, so the host should set
				// ShowPoint beforehand.
				if (this.Parent is ToolStripDropDown)
				{
					(this.Parent as ToolStripDropDown).Show(this.ShowPoint);
					Cursor.Position = this.ShowPoint;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_ButtonJoinItems_Click(object sender, EventArgs e)
		{
			try
			{
				FormJoinItems frm = new FormJoinItems();
				// This is null when the layer's dataset is not a DatasetVector.
				frm.QueryDataset = Layer.Dataset as DatasetVector;
				frm.Location = Cursor.Position;
				if (this.Layer.DisplayFilter != null)
				{
					frm.JoinItems = this.Layer.DisplayFilter.JoinItems;
				}
				IWin32Window owner = Application.ActiveApplication.MainForm as Form;
				if (frm.ShowDialog(owner) == DialogResult.OK)
				{
					// A layer without a display filter gets a new QueryParameter, so the chosen
					// join items have somewhere to live.
					if (Layer.DisplayFilter == null)
					{
						Layer.DisplayFilter = new QueryParameter();
					}
					// This is a reference comparison, so the join items are assigned only when the
					// form returned a different collection object.
					if (Layer.DisplayFilter.JoinItems != frm.JoinItems)
					{
						Layer.DisplayFilter.JoinItems = frm.JoinItems;
					}

					IFormMap form = Application.ActiveForm as IFormMap;
					form.MapControl.Map.IsModified = true;
					// When the theme property dock bar is visible and the layer has a theme, its
					// expression list is rebuilt so it reflects the new join items.
					IDockBar bar = Application.ActiveApplication.MainForm.DockBarManager[typeof(_ControlThemePropertyDockBar)];
					if (bar.Visible && Layer.Theme != null)
					{
						_ControlThemePropertyDockBar themeDockBar = bar.Control as _ControlThemePropertyDockBar;
						_ThemePropertyContainer container = themeDockBar.UserControl as _ThemePropertyContainer;
						if (container != null)
						{
							container.ThemePropertyManager.ChangeExpressionList(Layer);
						}
					}
				}

				if (this.Parent is ToolStripDropDown)
				{
					(this.Parent as ToolStripDropDown).Show();
				}
			}
			catch (Exception ex)
			{

				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

		}

		/// <summary>
		/// Expects Layer and its DisplayFilter to be set, and the active form to be an IFormMap.
		/// Exceptions propagate to the calling handler, which logs them.
		/// </summary>
		private void Refresh()
		{
			IFormMap form = Application.ActiveForm as IFormMap;
			// A culture-sensitive comparison. The filter is written and the map marked modified
			// only when the text changed, but the map is redrawn every time.
			if (!string.Equals(this.m_TextBoxAttributeFilter.Text, this.Layer.DisplayFilter.AttributeFilter, StringComparison.CurrentCulture))
			{
				this.Layer.DisplayFilter.AttributeFilter = this.m_TextBoxAttributeFilter.Text;
				form.MapControl.Map.IsModified = true;
			}
			form.MapControl.Map.Refresh();
		}

		/// <summary>
		/// A screen point where the SQL button handler reopens the hosting drop-down and places the
		/// cursor.
		/// </summary>
		internal Point ShowPoint
		{
			get
			{
				return m_showPoint;
			}
			set
			{
				m_showPoint = value;
			}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_Label = new SuperMap.Desktop.UI.UILabel();
			this.m_TextBoxAttributeFilter = new SuperMap.Desktop.UI.UITextBox();
			this.m_ButtonSQLDialog = new SuperMap.Desktop.UI.UIButton();
			this.m_ButtonJoinItems = new SuperMap.Desktop.UI.UIButton();
			this.SuspendLayout();
			// 
			// m_Label
			// 
			this.m_Label.AutoSize = true;
			this.m_Label.Location = new System.Drawing.Point(14, 10);
			this.m_Label.Name = "m_Label";
			this.m_Label.Size = new System.Drawing.Size(107, 12);
			this.m_Label.TabIndex = 0;
			this.m_Label.Text = "FilterExpression:";
			// 
			// m_TextBoxAttributeFilter
			// 
			this.m_TextBoxAttributeFilter.Location = new System.Drawing.Point(127, 7);
			this.m_TextBoxAttributeFilter.Name = "m_TextBoxAttributeFilter";
			this.m_TextBoxAttributeFilter.Size = new System.Drawing.Size(141, 21);
			this.m_TextBoxAttributeFilter.TabIndex = 1;
			// 
			// m_ButtonSQLDialog
			// 
			this.m_ButtonSQLDialog.Location = new System.Drawing.Point(274, 5);
			this.m_ButtonSQLDialog.Name = "m_ButtonSQLDialog";
			this.m_ButtonSQLDialog.Size = new System.Drawing.Size(32, 23);
			this.m_ButtonSQLDialog.TabIndex = 2;
			this.m_ButtonSQLDialog.Text = "...";
			this.m_ButtonSQLDialog.UseVisualStyleBackColor = true;
			this.m_ButtonSQLDialog.Click += new System.EventHandler(this.m_ButtonSQLDialog_Click);
			// 
			// m_ButtonJoinItems
			// 
			this.m_ButtonJoinItems.Location = new System.Drawing.Point(16, 37);
			this.m_ButtonJoinItems.Name = "m_ButtonJoinItems";
			this.m_ButtonJoinItems.Size = new System.Drawing.Size(252, 23);
			this.m_ButtonJoinItems.TabIndex = 3;
			this.m_ButtonJoinItems.Text = "setJoinField...";
			this.m_ButtonJoinItems.UseVisualStyleBackColor = true;
			this.m_ButtonJoinItems.Click += new System.EventHandler(this.m_ButtonJoinItems_Click);
			// 
			// _ControlDisplayFilter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_ButtonJoinItems);
			this.Controls.Add(this.m_ButtonSQLDialog);
			this.Controls.Add(this.m_TextBoxAttributeFilter);
			this.Controls.Add(this.m_Label);
			this.Name = "_ControlDisplayFilter";
			this.Size = new System.Drawing.Size(314, 73);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}
}
