/*
 * Runs a toolbar drop-down button that lets the user pick a saved style template and apply it to
 * the current map geometry style. Pressing the button, or running the action, opens a new
 * _StyleTemplatePickerDropDown. The picker is filled from the map's resources, or the workspace's,
 * and from the template folder for m_geometryType. When the user picks a template file, its XML is
 * parsed into a GeoStyle and passed to the base class, and ChangeGeoStyle decides which parts of
 * the template replace the current style. Subclasses must set m_geometryType, funID and EnableType
 * in their constructors before the first drop-down opens.
 */
using System;

using System.Windows.Forms;

using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.UI.Controls;

using SuperMap.UI;

namespace SuperMap.Desktop
{
	internal class _CtrlActionStyleTemplate : _CtrlActionChangedStyleBase
	{
		/// <summary>
		/// A new picker is created on every open, so Check only reports the latest one.
		/// </summary>
		private _StyleTemplatePickerDropDown m_styleTemplatePickerDropDown;

		/// <summary>
		/// Passed to FunctionRun on each open and used when logging exceptions, so subclasses must
		/// assign it.
		/// </summary>
		protected FunctionID funID;

		private EventHandler WeakEventDelegate;

		/// <summary>
		/// Chooses both the symbol type and the template folder that the picker lists.
		/// </summary>
		protected GeometryType m_geometryType;

		protected GeometryType GeometryType
		{
			get
			{
				return this.m_geometryType;
			}
			set
			{
				this.m_geometryType = value;
			}
		}

		/// <summary>
		/// Subscribes to the caller's DropDown event through a WeakEventHandler; the
		/// RemoveDelegateCode lambda lets that wrapper detach itself from the same button. The
		/// caller is expected to be an IButtonDropDown.
		/// </summary>
		public _CtrlActionStyleTemplate(IBaseItem caller, IForm formClass) : base(caller, formClass)
		{
			IButtonDropDown buttonDropDown = base.Caller as IButtonDropDown;
			// Kept in a field so the delegate stays referenced for as long as this action exists.
			this.WeakEventDelegate = new EventHandler(this.dropdownButton_DropDown);
			IButtonDropDown target = buttonDropDown;
			WeakEventHandler handler = new WeakEventHandler(this.WeakEventDelegate);
			handler.RemoveDelegateCode = delegate(EventHandler weakEventHandler)
			{
				target.DropDown -= weakEventHandler;
			};
			buttonDropDown.DropDown += handler;
		}

		/// <summary>
		/// Any failure, such as the active form not being a map form, is caught and logged with
		/// funID, so no exception leaves this method.
		/// </summary>
		private void ShowSymbolPickerControl()
		{
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(this.funID);
				this.m_styleTemplatePickerDropDown = new _StyleTemplatePickerDropDown();
				this.m_styleTemplatePickerDropDown.StylePathChanged += new StylePathChangedEventHandler(this.m_styleTemplatePickerDropDown_StylePathChanged);
				this.m_styleTemplatePickerDropDown.IsShowSymbol3D = false;
				SuperMap.Data.Resources resources = Application.ActiveApplication.Workspace.Resources;
				IFormMap formMap = Application.ActiveForm as IFormMap;
				// The map's own resources are used when present; otherwise the workspace resources
				// are kept.
				if (formMap.MapControl.Map.Resources != null)
				{
					resources = formMap.MapControl.Map.Resources;
				}
				this.m_styleTemplatePickerDropDown.Resources = resources;
				var symbolType = _ControlRegularStyleTemplate.GetSymbolType(this.m_geometryType);
				this.m_styleTemplatePickerDropDown.SymbolType = symbolType;
				string symbolPath = CommonToolkit.PathWrap.GetTemplateFilePathRoot(this.m_geometryType);
				this.m_styleTemplatePickerDropDown.StyleTemplatePath = symbolPath;
				IBaseItem caller = base.Caller;
				// Opens just below the button, aligned with its left edge in desktop coordinates.
				this.m_styleTemplatePickerDropDown.Show(caller.DesktopBounds.Left, caller.DesktopBounds.Bottom);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, this.funID);
			}
		}

		/// <summary>
		/// Merges the picked template (changeData) into an existing style and returns the result.
		/// For lines, only line color, symbol and width come from the template. For regions, the
		/// template replaces everything but the outline: a blue 0.5 outline combined with a
		/// template that has a green fill and a black 1 outline gives a green fill with a blue 0.5
		/// outline. For any other type, a clone of the template replaces the style.
		/// </summary>
		protected override GeoStyle ChangeGeoStyle(GeoStyle style, object changeData)
		{
			try
			{
				GeoStyle geoStyle = (GeoStyle)changeData;
				if (base.EnableType == _StyleCtrlAction.EnableType.Line)
				{
					style.LineColor = geoStyle.LineColor;
					style.LineSymbolID = geoStyle.LineSymbolID;
					style.LineWidth = geoStyle.LineWidth;
				}
				else if (base.EnableType == _StyleCtrlAction.EnableType.Region)
				{
					// The copy is taken before style is reassigned, because the original outline
					// values are restored from it.
					GeoStyle geoStyle2 = new GeoStyle(style);
					style = geoStyle.Clone();
					style.LineColor = geoStyle2.LineColor;
					style.LineSymbolID = geoStyle2.LineSymbolID;
					style.LineWidth = geoStyle2.LineWidth;
				}
				else
				{
					style = geoStyle.Clone();
				}
			}
			catch (Exception ex)
			{
				// If changeData is not a GeoStyle, for example, the error is logged and style is
				// returned as it stands.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return style;
		}

		/// <summary>
		/// An empty path, or one naming a missing file, is ignored; otherwise the whole file is
		/// read as GeoStyle XML.
		/// </summary>
		private void m_styleTemplatePickerDropDown_StylePathChanged(object sender, StylePathChangedEventArgs e)
		{
			Recordset recordset = null;
			try
			{
				if (!string.IsNullOrEmpty(e.StylePath) && System.IO.File.Exists(e.StylePath))
				{
					string data = System.IO.File.ReadAllText(e.StylePath);
					GeoStyle geoStyle = new GeoStyle();
					geoStyle.FromXML(data);
					this.SetEnableGeoStyle(geoStyle);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				CommonToolkit.ReleaseRecordset(ref recordset);
			}
		}

		/// <summary>
		/// The wait cursor is reset afterwards, because any exception from opening the picker is
		/// caught before the reset.
		/// </summary>
		private void dropdownButton_DropDown(object sender, EventArgs e)
		{
			Form form = Application.ActiveApplication.MainForm as Form;
			form.Cursor = Cursors.WaitCursor;
			try
			{
				this.ShowSymbolPickerControl();
			}
			catch
			{
			}
			form.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Takes the same path as the drop-down event, for when the action is run directly.
		/// </summary>
		public override void Run()
		{
			Form form = Application.ActiveApplication.MainForm as Form;
			form.Cursor = Cursors.WaitCursor;
			try
			{
				this.ShowSymbolPickerControl();
			}
			catch
			{
			}
			form.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Returns Checked only while a picker has been created and is currently visible.
		/// </summary>
		public override CheckState Check()
		{
			CheckState result = CheckState.Unchecked;
			try
			{
				if (this.m_styleTemplatePickerDropDown != null && this.m_styleTemplatePickerDropDown.Visible)
				{
					result = CheckState.Checked;
				}
			}
			catch
			{
			}
			return result;
		}
	}
}
