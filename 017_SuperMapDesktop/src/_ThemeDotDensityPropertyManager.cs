/*
 * Manages the dot density theme's property tab for a layer. The constructor reuses the control
 * registered under DotDensityProperty, or creates and registers one, binds it to the layer and
 * adds it as a tab. ShowThemePropery later rebinds that control, and ChangeExpressionList passes a
 * layer's join fields to the tab editing it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
	internal class _ThemeDotDensityPropertyManager : _ThemePropertyManager
	{
		private System.ComponentModel.IContainer components;

		public _ThemeDotDensityPropertyManager(Layer layer)
		{
			try
			{
				this.ThemeType = ThemeType.DotDensity;
				ThemeDotDensity theme = layer.Theme as ThemeDotDensity;

				_ThemeDotDensityProperty edit = null;
				// Only when no control is registered under DotDensityProperty is a new one created
				// and added, so later lookups return it.
				Control ctrl = GetControlByType(ThemeUserControlType.DotDensityProperty);

				if (ctrl != null)
				{
					edit = ctrl as _ThemeDotDensityProperty;
				}
				else
				{
					edit = new _ThemeDotDensityProperty();
					m_dicThemeControlType.Add(ThemeUserControlType.DotDensityProperty, edit);

				}

				// Rebinding is skipped when the control already holds this map window and this
				// theme object.
				if (edit.FormMap != this.FormMap || edit.Theme != theme)
				{
					edit.DatasetVector = layer.Dataset as DatasetVector;
					edit.FormMap = this.FormMap;
					edit.Layer = layer;
					edit.Theme = theme;
				}

				AddUserControl(edit, Properties.MapViewResources.String_Theme_Property);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override void ShowThemePropery(Layer layer)
		{
			try
			{
				if (layer.Theme != null)
				{
					// A new ThemeDotDensity is built from the layer's theme and bound in place of
					// the layer's own theme object.
					ThemeDotDensity theme = new ThemeDotDensity(layer.Theme as ThemeDotDensity);

					Control ctrl = GetControlByType(ThemeUserControlType.DotDensityProperty);
					if (ctrl != null)
					{
						(ctrl as _ThemeDotDensityProperty).DatasetVector = layer.Dataset as DatasetVector;
						(ctrl as _ThemeDotDensityProperty).FormMap = this.FormMap;
						(ctrl as _ThemeDotDensityProperty).Layer = layer;
						(ctrl as _ThemeDotDensityProperty).Theme = theme;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}

			// This runs outside the try, so the manager is shown even when binding failed or the
			// layer has no theme.
			this.Visible = true;
		}




		public override void ChangeExpressionList(Layer layer)
		{
			Recordset recordset = null;
			try
			{
				// Only the first control of each tab page is checked, and the search stops at the
				// first dot density property editing this layer; with no match, no recordset is
				// opened.
				foreach (TabPage page in this.TabPages)
				{
					Control ctrl = page.Controls[0];
					_ThemeDotDensityProperty property = ctrl as _ThemeDotDensityProperty;
					if (property != null && property.Layer == layer)
					{
						recordset = CommonToolkit.RecordsetWrap.GetJoinRecordset(layer, true);
						property.ChangeJoinFields(recordset);
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				// The join recordset is disposed whether ChangeJoinFields succeeded or threw.
				if (recordset != null)
				{
					recordset.Dispose();
				}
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
			this.components = new System.ComponentModel.Container();
		}

		#endregion
	}
}
