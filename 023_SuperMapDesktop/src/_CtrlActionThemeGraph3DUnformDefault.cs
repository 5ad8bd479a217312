/*
 * Builds a default 3D statistical graph theme for the first vector dataset among the active scene
 * layers and adds it to the scene as a new layer. Run records the function as run and started,
 * then as a success or failure. It builds the theme with MakeDefaultThemeTheme3DGraph, computes
 * the theme's extremes from the dataset, adds the themed layer and opens its property panel. The
 * theme holds one bar item based on a default field chosen by _RealspaceToolkit. Enable allows the
 * action for any such dataset except a CAD dataset.
 */
namespace SuperMap.Desktop
{
	using System;

	using SuperMap.Data;
	using SuperMap.Realspace;
	using SuperMap.UI;
	using SuperMap.Desktop.Controls;

	/// <summary>
	/// Mapping 窗口内点击菜单时的操作类
	/// </summary>
	internal class _CtrlActionThemeGraph3DUnformDefault : CtrlAction
	{
		public _CtrlActionThemeGraph3DUnformDefault()
		{

		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="caller">菜单或工具条类</param>
		/// <param name="formClass">调用该菜单项的 Form 窗口类</param>
		public _CtrlActionThemeGraph3DUnformDefault(IBaseItem caller,IForm formClass):base(caller,formClass)
		{
		}		

		public override void Run()
		{
			// Success or failure is recorded according to whether a theme could be built;
			// exceptions are logged against Theme3DGraph.
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Theme3DGraph);
				Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Theme3DGraph);

				FormScene theFormScene = Application.ActiveForm as FormScene;
				DatasetVector datasetVector = _RealspaceToolkit.GetFirstDatasetVectorFromActiveLayers(theFormScene);

                Theme3DGraph theme = MakeDefaultThemeTheme3DGraph(datasetVector, FunctionID.Theme3DGraph);

				if (theme != null)
				{
                    // Extremes are computed from the dataset before the theme is attached to the
                    // new layer.
                    theme.CalculateExtremum(datasetVector);

					Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Theme3DGraph);

					Layer3D layer3D = theFormScene.ActiveLayer3Ds[0];
					int index = theFormScene.SceneControl.Scene.Layers.IndexOf(layer3D.Name);
					
					Layer3DDataset layer3DTheme = theFormScene.SceneControl.Scene.Layers.Add(datasetVector, theme, true);
                    layer3DTheme.Caption = layer3DTheme.Name;

                    _Theme3DToolkit.ShowTheme3DProperty(theFormScene, layer3DTheme, FunctionID.Theme3DGraph);
				}
				else
				{
					Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Theme3DGraph);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex,InfoType.Exception,FunctionID.Theme3DGraph);
			}
		}

		/// <summary>
		/// 根据数据集创建数据统计专题图（柱状图，饼状图，玫瑰图）
		/// 规则：找一个数字型的属性字段，作为专题图的依据
		/// </summary>
		/// <param name="datasetVector"></param>
		/// <returns></returns>
		private Theme3DGraph MakeDefaultThemeTheme3DGraph(DatasetVector datasetVector, FunctionID funID)
		{
            Theme3DGraph result = null;
			try
			{
                // A single-item bar theme with UniValue graduation is built only when the default
                // field exists and has a non-empty name; otherwise result stays null.
                FieldInfoEx fieldInfoEx = _RealspaceToolkit.GetDefaultGraphField(datasetVector);

                if (fieldInfoEx != null && fieldInfoEx.Name.Length > 0)
                {
                    result = new Theme3DGraph();
                    Theme3DGraphItem theme3DGraphItem = new Theme3DGraphItem();
                    theme3DGraphItem.GraphExpression = fieldInfoEx.Name;
                    theme3DGraphItem.Caption = fieldInfoEx.Caption;
                    result.Add(theme3DGraphItem);
                    result.Graph3DType = Theme3DGraphType.Bar;
                    result.GraduatedMode3D = SuperMap.Realspace.GraduatedMode3D.UniValue;
                }

                SuperMap.Desktop.UI.ColorScheme colorScheme = SuperMap.Desktop.UI.ComboBoxColorScheme.GetAllColorSchemes()[21];

                Colors colors = null;
                // The scheme's build method decides the colors: a gradient between its key colors
                // or random colors drawn from them, one per theme item.
                if (colorScheme.IntervalColorBuildMethod == SuperMap.Desktop.UI.IntervalColorBuildMethod.ICBM_GRADIENT)
                {
                    colors = Colors.MakeGradient(result.Count, colorScheme.KeyColors.ToArray());
                }
                else
                {
                    colors = new Colors(Colors.MakeRandom(result.Count, colorScheme.KeyColors.ToArray()));
                }

                // Each item gets a gray line color and the fill color at its own index; with the
                // single item built above, that is the first color.
                for (int i = 0; i < result.Count; i++)
                {
                    Theme3DGraphItem item = result[i];
                    item.UniformStyle.LineColor = System.Drawing.Color.Gray;
                    item.UniformStyle.FillForeColor = colors[i];
                }
			}
			catch(Exception ex)
			{
				// Exceptions are logged and whatever result had been built so far is returned.
				Application.ActiveApplication.Output.Output(ex,InfoType.Exception,funID);
			}

			return result;
		}

		
		public override bool Enable()
		{
            bool result = false;
            try
            {
                // Enabled when the active layers yield a vector dataset whose type is not CAD; any
                // exception leaves the action disabled.
                DatasetVector dv = _RealspaceToolkit.GetFirstDatasetVectorFromActiveLayers(Application.ActiveForm as IFormScene);
                if (dv != null)
                {
                    DatasetType tempType = dv.Type;
                    if (tempType != DatasetType.CAD)
                    {
                        result = true;
                    }
                }
            }
            catch
            { }
            return result;
		}
	}
}
