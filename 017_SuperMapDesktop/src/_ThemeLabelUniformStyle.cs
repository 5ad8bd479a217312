/*
 * Edits the uniform text style of a label theme through an embedded text style picker. Setting
 * ThemeLabel loads a copy of the theme's style into the picker. Each change in the picker is
 * written to that theme object, marks it as unsaved and raises RefreshLabelTheme. RefreshTheme
 * copies the edited theme onto the layer's own theme and redraws the map. FormMap and ThemeLabel
 * must be set before the user edits, and Layer before RefreshTheme runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
namespace SuperMap.Desktop
{
	public class _ThemeLabelUniformStyle : UIUserControl
	{
		private System.ComponentModel.IContainer components;
		private TextStylePicker m_textStylePicker;
		private TextStyle m_UniformStyle;
		/// <summary>
		/// True after a style change until RefreshTheme succeeds.
		/// </summary>
		public bool m_bNeedSave;
		private IFormMap m_formMap;
		private SuperMap.Mapping.Layer m_layer;
		private ThemeLabel m_themeLabel;
		/// <summary>
		/// When true, changes are never pushed to the map right away, even with instant refresh
		/// turned on.
		/// </summary>
		private bool m_bMatrixlabel;

		public _ThemeLabelUniformStyle()
		{
			this.m_formMap = null;
			this.m_themeLabel = null;
			this.m_UniformStyle = null;
			this.m_bNeedSave = false;
			this.m_bMatrixlabel = false;
			this.InitializeComponent();
			this.m_textStylePicker.TextStyleChanged += new TextStyleChangedEventHandler(this.m_textStylePicker_TextStyleChanged);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.m_textStylePicker = new TextStylePicker();
			this.SuspendLayout();
			this.m_textStylePicker.BackColor = System.Drawing.Color.Transparent;
			this.m_textStylePicker.BelongTheme = true;
			this.m_textStylePicker.BelongTheme3D = false;
			this.m_textStylePicker.CanRotation = false;
			this.m_textStylePicker.Dock = DockStyle.Fill;
			this.m_textStylePicker.IsRotationEnable = true;
			this.m_textStylePicker.IsSelectedGround = false;
			this.m_textStylePicker.Location = new System.Drawing.Point(0, 0);
			this.m_textStylePicker.MapObject = null;
			this.m_textStylePicker.Margin = new Padding(4);
			this.m_textStylePicker.Name = "m_textStylePicker";
			this.m_textStylePicker.RightToLeft = RightToLeft.No;
			this.m_textStylePicker.TabIndex = 0;
			this.m_textStylePicker.TextStyle = null;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.m_textStylePicker);
			this.Name = "_ThemeLabelUniformStyle";
			this.ResumeLayout(false);
		}

		public event RefreshLabelThemeEventHandler RefreshLabelTheme;

		public void RefreshTheme()
		{
			try
			{
				ThemeLabel themeLabel = this.m_layer.Theme as ThemeLabel;
				// The layer's theme is cleared and rebuilt from the XML of the edited theme. This
				// makes it match the edited theme instead of sharing that object. If this fails,
				// the error is ignored and m_bNeedSave stays true.
				themeLabel.Clear();
				themeLabel.FromXML(this.m_themeLabel.ToXML());
				this.m_formMap.MapControl.Map.Refresh();
				this.m_bNeedSave = false;
			}
			catch
			{
			}
		}

		private void m_textStylePicker_TextStyleChanged(object sender, TextStyleChangedEventArgs e)
		{
			try
			{
				this.m_UniformStyle = e.TextStyle;
				this.m_themeLabel.UniformStyle = e.TextStyle;
				this.m_bNeedSave = true;
				if (this.RefreshLabelTheme != null)
				{
					this.RefreshLabelTheme(this, new RefreshLabelThemeEventArgs(this.m_themeLabel));
				}
				// Without instant refresh, the edit stays only on m_themeLabel until RefreshTheme
				// is called from elsewhere.
				if (GlobalParameters.ThemeInstantRefresh && !this.m_bMatrixlabel)
				{
					this.RefreshTheme();
				}
			}
			catch (System.Exception message)
			{
				Application.ActiveApplication.Output.Output(message.StackTrace, InfoType.Exception);
			}
		}

		public IFormMap FormMap
		{
			get
			{
				return this.m_formMap;
			}
			set
			{
				this.m_formMap = value;
				// A null value throws here, because the picker needs the map from the window.
				this.m_textStylePicker.MapObject = this.m_formMap.MapControl.Map;
			}
		}

		public SuperMap.Mapping.Layer Layer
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

		public ThemeLabel ThemeLabel
		{
			get
			{
				return this.m_themeLabel;
			}
			set
			{
				// A null value is ignored, so the previous theme stays in place. The picker is
				// given a new TextStyle copy, so its edits reach the theme only through the change
				// event.
				if (value != null)
				{
					this.m_themeLabel = value;
					this.m_UniformStyle = new TextStyle(this.m_themeLabel.UniformStyle);
					this.m_textStylePicker.TextStyle = new TextStyle(this.m_themeLabel.UniformStyle);
				}
			}
		}

		public bool Matrixlabel
		{
			get
			{
				return this.m_bMatrixlabel;
			}
			set
			{
				this.m_bMatrixlabel = value;
			}
		}
	}
}
