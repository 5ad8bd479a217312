/*
 * Keeps the caller text box showing the engine type name of the single active datasource, or else
 * of the datasource that owns the first active dataset. The constructor subscribes to both change
 * events, and each calls SetDatasourceType; Run does nothing.
 */
using System;

using SuperMap.Desktop.UI;

using SuperMap.Data;
namespace SuperMap.Desktop
{
	/// <summary>
	/// <para type="description">数据源文本窗口操作类。</para>
	/// </summary>
	internal class _CtrlActionDatasourceType: CtrlAction
	{
		public _CtrlActionDatasourceType()
		{
			Application.ActiveDatasetsChanged += new EventHandler(Application_ActiveDatasetsChanged);
			Application.ActiveDatasourcesChanged += new EventHandler(Application_ActiveDatasourcesChanged);
		}

		/// <summary>
		/// <para type="description">数据源文本窗口操作运行方法。</para>
		/// </summary>
		public override void Run()
		{
		}
		/// <summary>
		/// <para type="description">数据源文本窗口操作执行状态。</para>
		/// </summary>
		/// <returns type="bool">状态值，判断该数据源文本窗口菜单项是否可用。</returns>
		public override bool Enable()
		{
			bool result = false;
			try
			{
				// True with at least one active dataset or exactly one active datasource; any
				// exception is swallowed and leaves the result false.
				result = Application.ActiveDatasets.Length > 0 || Application.ActiveDatasources.Length == 1;
			}
			catch
			{
			}

			return result;
		}

		private void Application_ActiveDatasourcesChanged(object sender, EventArgs e)
		{
			SetDatasourceType();
		}

		private void Application_ActiveDatasetsChanged(object sender, EventArgs e)
		{
			SetDatasourceType();
		}

		private void SetDatasourceType()
		{
			try
			{
				// If the caller is not an ITextBox, pTextBox is null, and the resulting exception
				// is swallowed by the empty catch.
				ITextBox pTextBox = this.Caller as ITextBox;
				// A single active datasource takes precedence over datasets; with two or more
				// datasources and no active datasets, the text is cleared.
				if (Application.ActiveDatasources.Length == 1)
				{
					EngineType engineType = Application.ActiveDatasources[0].EngineType;
					pTextBox.Text = CommonToolkit.EngineTypeWrap.GetEngineTypeName(engineType);
				}
				else if (Application.ActiveDatasets.Length > 0)
				{
					EngineType engineType = Application.ActiveDatasets[0].Datasource.EngineType;
					pTextBox.Text = CommonToolkit.EngineTypeWrap.GetEngineTypeName(engineType);
				}
				else
				{
					pTextBox.Text = string.Empty;
				}
			}
			catch
			{
			}
		}
	}
}
