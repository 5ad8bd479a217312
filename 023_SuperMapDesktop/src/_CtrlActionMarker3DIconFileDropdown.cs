/*
 * Ribbon dropdown for the marker icon of a 3D point layer. UpdateControl shows a preview of the
 * current marker on the button. Run first runs the related _CtrlActionMarker3DIconFile action and
 * then the base action. For CAD data, the incoming style replaces the old one whole.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;


namespace SuperMap.Desktop
{
	class _CtrlActionMarker3DIconFileDropdown : _CtrlActionGeoStyle3D
	{
		public _CtrlActionMarker3DIconFileDropdown(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{

		}

		internal override void UpdateControl()
		{
			try
			{
				IButton button = Caller as IButton;
				if (Enable())
				{
					string extendName = Path.GetExtension(CurrentGeoStyle3D.MarkerFile);
					// The extension is compared without regard to case, so "Tree.3DS" and
					// "tree.sgm" both count as model files and get the fixed model image instead
					// of a bitmap.
					bool isModelFile = string.Compare(extendName, ".3ds", true) == 0 || string.Compare(extendName, ".sgm", true) == 0;
					if (isModelFile)
					{
						button.Image = RealspaceViewResources.Image_3DModel;
					}
					else if (File.Exists(CurrentGeoStyle3D.MarkerFile))
					{
						button.Image = new Bitmap(CurrentGeoStyle3D.MarkerFile);
					}
					else if (m_layer3D != null && (m_layer3D is Layer3DDataset || m_layer3D is Layer3DVectorFile))
                    {
						// A dataset or vector file layer with no marker file on disk gets a
						// 16-pixel preview drawn from its style on a white background; other layer
						// kinds keep the button's old image.
						button.Image = new Bitmap(_RealspaceToolkit.BuildImage(CurrentLayerStyleType, CurrentGeoStyle3D, 16, Color.White));
					}
				}
				else
				{
					button.Image = RealspaceViewResources.Image_GeoPlacemark;
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		public override void Run()
		{
			try
			{
				IBaseItem handle = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionMarker3DIconFile)];
				if (handle != null)
				{
					(handle.CtrlAction as _CtrlActionMarker3DIconFile).Run();
				}

				base.Run();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		protected override GeoStyle3D ChangeCADGeoStyle(GeoStyle3D style, object changeData)
		{
			style = (GeoStyle3D)changeData;
			return style;
		}

		public override bool Enable()
		{
			bool enable = false;
			// 是Marker图层
			if (!IsThemeLayer && CurrentLayerStyleType == LayerStyleType.PointStyle)
			{
				enable = true;
			}
			
			// 当图层是cad，在选择数据集浏览时，需置灰按钮
			return enable && base.Enable();
		}
	}
}
