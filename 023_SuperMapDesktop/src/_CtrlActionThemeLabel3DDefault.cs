/*
 * Adds a default 3D label theme for the first vector dataset among the active scene layers.
 * MakeDefaultThemeLabel3D builds the theme. Run inserts it as a new layer at the index of the
 * first active layer and opens its property page. Enable allows the command only when such a
 * dataset exists.
 */
using System;

using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	/// <summary>
	/// “添加文本专题图”工具类
	/// </summary>
	internal class _CtrlActionThemeLabel3DDefault : CtrlAction
	{
		public _CtrlActionThemeLabel3DDefault()
			: base()
		{
		}

		public _CtrlActionThemeLabel3DDefault(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		} 

		/// <summary>
		/// 创建缺省的文本专题图
		/// </summary>
		/// <param name="dataset">用来产生专题图的矢量数据集</param>
		/// <param name="funID">记录日志时的功能ID标识</param>
		/// <returns></returns>
		public Theme3DLabel MakeDefaultThemeLabel3D(DatasetVector dataset, FunctionID funID)
		{
			// Stays null if any step fails, and Run treats null as a failed function.
			Theme3DLabel theme = null;

			try
			{
				string defaultField = _RealspaceToolkit.GetDefaultLabelField(dataset);

				theme = new Theme3DLabel();
				// Labels show the dataset's default label field.
				theme.LabelExpression = defaultField;

				// Region and 3D region datasets get middle-aligned labels. Other dataset types
				// keep the default alignment.
				if (dataset.Type == DatasetType.Region || dataset.Type == DatasetType.Region3D)
				{
					theme.UniformStyle.Alignment = TextAlignment.Middle;
				}
			}
			catch (Exception exp)
			{
				// The failure is logged under the caller's function ID.
				Application.ActiveApplication.Output.Output(exp, InfoType.Exception, funID);
			}

			return theme;
		}

        /// <summary>
        /// 执行方法
        /// </summary>
		public override void Run()
		{
			try
			{
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Realspace_ThemeLabel);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.Realspace_ThemeLabel);

                IFormScene form = Application.ActiveForm as IFormScene;

				DatasetVector temDataset = _RealspaceToolkit.GetFirstDatasetVectorFromActiveLayers(form);

				Theme3DLabel theme = MakeDefaultThemeLabel3D(temDataset, FunctionID.Realspace_ThemeLabel);

                int index = 0;
				
				if (theme != null)
				{
                    // Success is logged before the layer is inserted. An exception during the
                    // insert is then only written to the output.
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.Realspace_ThemeLabel);
					Layer3D layer3D = form.ActiveLayer3Ds[0];
                    index = form.SceneControl.Scene.Layers.IndexOf(layer3D.Name);
                    // The new theme layer is inserted at the index currently held by the first
                    // active layer.
                    Layer3D createdLayer3D = form.SceneControl.Scene.Layers.Insert(index, temDataset, theme);
                    // The caption is set to the name the scene generated for the new layer.
                    createdLayer3D.Caption = createdLayer3D.Name;
                    form.SceneControl.Scene.Refresh();

					_Theme3DToolkit.ShowTheme3DProperty(form, createdLayer3D, FunctionID.Realspace_ThemeLabel);
				}
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Realspace_ThemeLabel);
                }
			}
			catch (Exception exp)
			{
                Application.ActiveApplication.Output.Output(exp, InfoType.Exception, FunctionID.Realspace_ThemeLabel);
			}
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				DatasetVector dataset = _RealspaceToolkit.GetFirstDatasetVectorFromActiveLayers(Application.ActiveForm as IFormScene);
				// The command is disabled when there is no scene form or no vector dataset among
				// the active layers.
				enable = dataset != null;
			}
			catch
			{ }

			return enable;
		}
	}
}
