/*
 * Fills a ribbon combo box with the workspace's vector datasets each time it drops down. The
 * constructor attaches comboBox_DropDown through a WeakEventHandler, so the list is rebuilt on
 * every opening. Each entry is shown as name@alias, which _CtrlActionQueryExecute later splits on
 * '@' to find the dataset. Run does nothing, and the action is enabled while any datasource is
 * open.
 */
namespace SuperMap.Desktop
{
    using System;
    using SuperMap.Data;
    using SuperMap.Desktop.UI;
    using System.Windows.Forms;

    internal class _CtrlActionQueryDataset : CtrlAction
    {
        private EventHandler WeakEventDelegate;

        public _CtrlActionQueryDataset(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // Caller is expected to be an IComboBox; otherwise comboBox is null and the
            // subscription below throws inside the constructor.
            IComboBox comboBox = this.Caller as IComboBox;
            WeakEventDelegate = new EventHandler(comboBox_DropDown);
            WeakEventHandler weakHandler = new WeakEventHandler(WeakEventDelegate);
            weakHandler.RemoveDelegateCode = (weakEventHandler) =>
            {
                comboBox.DropDown -= weakEventHandler;
            };
            comboBox.DropDown += (EventHandler)weakHandler;
        }

        private void comboBox_DropDown(object sender, EventArgs e)
        {
            IComboBox comboBox = this.Caller as IComboBox;
            // Cleared first so that repeated drop-downs do not duplicate entries.
            comboBox.Items.Clear();
            _ComboBoxItem item = null;
            Dataset dataset = null;
            Datasource datasource = null;
            Workspace workspace = Application.ActiveApplication.Workspace;
            Datasources datasources = workspace.Datasources;
            WorkspaceManagerImageList imageList = new WorkspaceManagerImageList();
            for (int i = 0; i < datasources.Count; i++)
            {
                datasource = datasources[i];
                for (int j = 0; j < datasource.Datasets.Count; j++)
                {
                    dataset = datasource.Datasets[j];
                    // Exact type comparison: only objects whose runtime type is exactly
                    // DatasetVector are listed, and derived types are skipped.
                    if (dataset.GetType() == typeof(DatasetVector))
                    {
                        // The key is built from the dataset type's name, so a Region type gives
                        // "Image_DatasetRegion_Normal"; a key missing from the list yields null,
                        // and the item then has no image.
                        string imageKey = string.Format("Image_Dataset{0}_{1}", dataset.Type.ToString(), "Normal");
                        System.Drawing.Bitmap image = imageList.ImageList.Images[imageKey] as System.Drawing.Bitmap;
                        item = new _ComboBoxItem();
                        item.Text = dataset.Name + "@" + datasource.Alias;
                        item.Image = image;
                        comboBox.Items.Add(item);
                    }
                }
            }
        }

        #region 重载基类方法

        public override void Run()
        {
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return enable;
        }
        #endregion
    }
}
