 /*
  * Base class for spatial query mode actions. It holds the query mode and the two dataset types
  * that subclasses set in their constructors. It also provides a handler that titles a tabular
  * form with the dataset name, datasource alias and record count. Run is empty, and Enable always
  * returns false.
  */
 using System;
 using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	class _CtrlActionSpatialQueryMode:CtrlAction
	{
		protected SuperMap.Data.SpatialQueryMode m_SpatialQueryMode;
		protected SuperMap.Data.DatasetType m_QueryDatasetDatasetType;
		protected SuperMap.Data.DatasetType m_QueryObjectsDatasetType;

		public _CtrlActionSpatialQueryMode()
        {

        }

        public override void Run()
        {

            
        }

		protected void TabularControl_RecordsetChanged(object sender, EventArgs e)
		{
			try
			{
				SuperMap.Desktop.UI.TabularControl tabularControl = sender as SuperMap.Desktop.UI.TabularControl;
				// Gives a title such as "Roads@World--120". Any failure, such as a sender that is
				// not a TabularControl, is ignored.
				tabularControl.ParentForm.Text = tabularControl.Recordset.Dataset.Name + "@" + tabularControl.Recordset.Dataset.Datasource.Alias + "--" + tabularControl.Recordset.RecordCount.ToString();
			}
			catch
			{
				
			}
		}

		public override bool  Enable()
		{
            bool enable = false;
            return enable;
		}
	}
}
