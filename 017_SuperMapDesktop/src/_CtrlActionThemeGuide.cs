/*
 * Menu action that opens the thematic-map wizard and lets it build the theme only after the user
 * confirms. Enable turns the action on only when a map window is active and exactly one layer node
 * is selected whose dataset is a vector or grid dataset other than Text or Model. Check always
 * reports unchecked.
 */
using System;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using System.Windows.Forms;
namespace SuperMap.Desktop
{
	/// <summary>
	/// 专题图向导
	/// </summary>
	class _CtrlActionThemeGuide : CtrlAction 
	{
		#region//构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public _CtrlActionThemeGuide()
			: base()
		{

		}
		#endregion

		#region//CtrlAction的继承成员
		/// <summary>
		/// 打开专题图向导
		/// </summary>
		public override void Run()
		{
			try
			{
				_FormThemeGuide formThemeGuide = new _FormThemeGuide();
				if (formThemeGuide.ShowDialog() == DialogResult.OK)
				{
					// Runs only after OK, so cancelling the wizard creates nothing.
					formThemeGuide.BuildTheme();
				}
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 激活
		/// </summary>
		public override bool Enable()
		{
			bool enable = false;
			try
			{
				//如果当前ActiveFrom为FormMap时可用
				//并且图层树中仅选中一个图层，其数据集为矢量或栅格数据集（文本、模型数据集除外）时可用
				FormMap formMap = Application.ActiveForm as FormMap;
				if (formMap != null)
				{
					LayersTree layersTree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
					if (layersTree != null && layersTree.SelectedNodes.Length == 1 && layersTree.SelectedNodes[0] is LayersTreeNodeLayer)
					{
						LayersTreeNodeLayer layersTreeNodelayer = layersTree.SelectedNodes[0] as LayersTreeNodeLayer;
						Layer layer = layersTreeNodelayer.GetData() as Layer;
						if (layer.Dataset != null)
						{
							if (layer.Dataset is DatasetVector || layer.Dataset is DatasetGrid)
							{
								// Text and Model types are rejected even when they pass the class
								// check above.
								if (layer.Dataset.Type != DatasetType.Text && layer.Dataset.Type != DatasetType.Model)
								{
									enable = true;
								}
							}
						}
					}
				}
			}
			catch
			{
				// Any exception during these checks, such as a node whose data is not a Layer,
				// leaves the action disabled.
				enable = false;
			}
			return enable;
		}

		/// <summary>
		/// 选中
		/// </summary>
		public override CheckState Check()
		{
			return CheckState.Unchecked;
		}
		#endregion
	}
}
