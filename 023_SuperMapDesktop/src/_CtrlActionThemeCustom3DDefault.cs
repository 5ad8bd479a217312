/*
 * Inserts a new layer that renders the dataset of the first active vector layer with a default
 * Theme3DCustom. The new layer goes in at that layer's index in the scene, takes its name as its
 * caption, and gets the theme property panel after a scene refresh. Usage is tracked through run,
 * start, success and failure records. Enable allows the command when the first active vector
 * dataset is a point, line or region dataset (2D or 3D), or a network.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop;
using System.Windows.Forms;
using SuperMap.Realspace;
using SuperMap.Data.Processing;

namespace SuperMap.Desktop
{
	internal class _CtrlActionThemeCustom3DDefault : CtrlAction
	{
		public _CtrlActionThemeCustom3DDefault()
			: base()
		{
		}

		public _CtrlActionThemeCustom3DDefault(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{

		}

		public override void Run()
		{
			try
			{
				// The run record and the start record are written back to back, before any layer
				// is looked up.
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.fidThemeCustom3DDefault);
				Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.fidThemeCustom3DDefault);
				// 获取当前的Scene
				IFormScene FormScene = Application.ActiveForm as IFormScene;
				// 获取当前定义的第一个Layer3DDataset
				Layer3DDataset layer3D = _RealspaceToolkit.GetFirstLayer3DVectorFromActiveLayers(FormScene);
				// With no vector layer among the active layers nothing else happens, and neither
				// success nor failure is recorded.
				if (layer3D != null)
				{
					// 创建Custom专题图
					Theme3DCustom themeCustom = new Theme3DCustom();
					// 记录当前Layer所在的索引位置
					int index = 0;
					// 判断当前专题图是不是为空，为空则表示专题图创建失败
					if (themeCustom != null)
					{
						Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.fidThemeCustom3DDefault);
						// 在Scene中重置新生成的专题图
						Layer3DDataset layer3DDataset = _RealspaceToolkit.GetFirstLayer3DVectorFromActiveLayers(FormScene);
						if (layer3DDataset != null)
						{
							// 查找原来图层的索引
							index = FormScene.SceneControl.Scene.Layers.IndexOf(layer3DDataset.Name);
							// 在索引的位置插入新的图层
							Layer3D newLayer = FormScene.SceneControl.Scene.Layers.Insert(index, layer3DDataset.Dataset, themeCustom);
							// 设置图层的提示名为图层名
							newLayer.Caption = newLayer.Name;
							// 刷新Scene
							FormScene.SceneControl.Scene.Refresh();
							// 显示该图层的专题图属性
							_Theme3DToolkit.ShowTheme3DProperty(FormScene, newLayer, FunctionID.fidThemeCustom3DDefault);
						}
					}
					else
					{
						Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.fidThemeCustom3DDefault);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.fidThemeCustom3DDefault);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				// 获取当前定义的第一个DatasetVector
				DatasetVector datasetVector = _RealspaceToolkit.GetFirstDatasetVectorFromActiveLayers(Application.ActiveForm as IFormScene);
				if (datasetVector != null)
				{
					// Any other dataset type, or no dataset at all, leaves the command disabled.
					switch (datasetVector.Type)
					{
						case DatasetType.Point:
						case DatasetType.Point3D:
						case DatasetType.Line:
						case DatasetType.Line3D:
						case DatasetType.Region:
						case DatasetType.Region3D:
						case DatasetType.Network:
							enable = true;
							break;
					}
				}
			}
			catch (Exception ex)
			{
				// On an exception only the stack trace is logged and the command stays disabled.
				Application.ActiveApplication.Output.Output(ex.StackTrace);
			}
			return enable;
		}
	}
}
