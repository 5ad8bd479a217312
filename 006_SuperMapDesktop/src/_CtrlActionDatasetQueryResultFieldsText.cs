/*
 * Ribbon action for the query-result fields text box: Run does nothing, and Enable turns the box
 * on only when the query-dataset ribbon item has a dataset chosen.
 */
namespace SuperMap.Desktop
{
	using SuperMap.Data;

	/// <summary>
	/// 查询面板样式文本框
	/// </summary>
	internal class _CtrlActionDatasetQueryResultFieldsText : CtrlAction
	{
		public _CtrlActionDatasetQueryResultFieldsText()
			: base()
		{
		}

		public override void Run()
		{
		}

		public override bool Enable()
		{
			bool enable = false;
			try
			{
				// 如果没有查询数据集，则该文本框处于不可用状态
				IFormMain mainForm = Application.ActiveApplication.MainForm;
				// The ribbon item is found by the type of its action. A missing item, or an action
				// that is not that type, makes the next lines throw; the catch then leaves enable
				// false.
				IBaseItem datasetBox = mainForm.RibbonManager[typeof(_CtrlActionDatasetQueryQueryDataset)];
				_CtrlActionDatasetQueryQueryDataset _datasetBox = datasetBox.CtrlAction as _CtrlActionDatasetQueryQueryDataset;
				enable = _datasetBox.QueryDataset != null;
			}
			catch
			{
			}
			return enable;
		}
	}
}
