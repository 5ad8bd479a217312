/*
 * Menu action that opens a data conversion dialog, and base class for actions that fix the
 * conversion by overriding ConversionType. Run picks the dialog from ConversionType. Enable allows
 * the action only while the workspace has a datasource that is not read-only.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 数据转换菜单项
	/// </summary>
	// ReSharper disable once InconsistentNaming
	internal class _CtrlActionDataConversion : CtrlAction
	{
		public _CtrlActionDataConversion(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		/// <summary>
		/// Virtual so that subclasses can return a fixed type; Run reads this property, so an
		/// overriding getter decides which dialog opens.
		/// </summary>
		public virtual DataConversionType ConversionType { get; set; }

		public override void Run()
		{
			try
			{
				// Types not listed below do nothing, and exceptions thrown by the dialogs are
				// swallowed.
				switch (ConversionType)
				{
					// These seventeen geometry and field conversions share one form; it is given
					// the type and shown modally with the main form as owner.
					case DataConversionType.DCT_LINE_REGION:
					case DataConversionType.DCT_REGION_LINE:
					case DataConversionType.DCT_NETWORK_LINE:
					case DataConversionType.DCT_NETWORK_POINT:
					case DataConversionType.DCT_REGION_POINT:
					case DataConversionType.DCT_LINE_POINT:
					case DataConversionType.DCT_TEXT_POINT:
					case DataConversionType.DCT_TABULAR_POINT:
					case DataConversionType.DCT_FIELD_TEXT:
					case DataConversionType.DCT_2DPOINT_3DPOINT:
					case DataConversionType.DCT_3DPOINT_2DPOINT:
					case DataConversionType.DCT_2DLINE_3DLINE:
					case DataConversionType.DCT_3DLINE_2DLINE:
					case DataConversionType.DCT_2DREGION_3DREGION:
					case DataConversionType.DCT_3DREGION_2DREGION:
					case DataConversionType.DCT_LINEM_LINE:
					case DataConversionType.DCT_POINT_LINE:
						_FormCommonDataConversion dataConversion = new _FormCommonDataConversion
						{
							ConversionType = ConversionType
						};
						dataConversion.ShowDialog(Application.ActiveApplication.MainForm as IWin32Window);
						break;
					case DataConversionType.DCT_TEXT_FIELD:
						{
							// Records the function use before opening the dedicated form; the CAD
							// and GIS cases below follow the same order.
							Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID._DataConversion_TextToField);
                            _FormTextToField textToField = new _FormTextToField();
						    textToField.ShowDialog();
                            break;
						}
					case DataConversionType.DCT_CAD_GIS:
						{
							Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID._DataConversion_CadGis);
                            _FormCADToGIS cad2gisfrom = new _FormCADToGIS();
						    cad2gisfrom.ShowDialog();
						    break;
						}
					case DataConversionType.DCT_GIS_CAD:
						{
							Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID._DataConversion_GisCad);
                            _FormGISToCAD gis2cadfrom = new _FormGISToCAD();
						    gis2cadfrom.ShowDialog();
						    break;
						}
				}
			}
			catch
			{

			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				// Enabled as soon as one datasource is not read-only; with no datasources, all of
				// them read-only, or any exception, the action stays disabled.
				int count = Application.ActiveApplication.Workspace.Datasources.Count;
				if (count > 0)
				{
					for (int i = 0; i < count; i++)
					{
						if (!Application.ActiveApplication.Workspace.Datasources[i].IsReadOnly)
						{
							enable = true;
							break;
						}
					}
				}
			}
			catch
			{
			}

			return enable;
		}
	}
}
