/*
 * A drop-down list offering the 2D and 3D dataset categories, each item pairing a DatasetCategory
 * value with a localized caption. Initialize fills the list lazily, either from CreateHandle or
 * from either accessor of SelectedCategory when the list is still empty. The getter reads the
 * selected item's data and falls back to Dataset2D on any failure; the setter selects the matching
 * item or clears the selection.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

#pragma warning disable 1591
namespace SuperMap.Desktop.UI
{
    internal class ComboBoxDatasetCategory : UIComboBox
    {
        public ComboBoxDatasetCategory()
        {
            // DropDownList blocks typed text, so SelectedItem is always one of the added items or
            // null.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override void CreateHandle()
        {
            base.CreateHandle();
            // Items are filled once the handle exists, unless they are already filled, so resource
            // strings are not loaded while the designer builds the control.
            if (this.Items.Count == 0)
            {
                this.Initialize();
            }
        }

        protected void Initialize()
        {
            try
            {
                // In design mode nothing is added, so the list stays empty and any later call
                // tries again.
                if (!DesignMode)
                {
                    // Clearing first keeps a repeated call from adding the two items twice.
                    this.Items.Clear();
                    ComboBoxItem item = new ComboBoxItem(DatasetCategory.Dataset2D, ConversionResources.String_ComboBoxDatasetCategory_Dataset2D);
                    this.Items.Add(item);

                    item = new ComboBoxItem(DatasetCategory.Dataset3D, ConversionResources.String_ComboBoxDatasetCategory_Dataset3D);
                    this.Items.Add(item);
                }
            }
            catch
            {

            }
        }

        public DatasetCategory SelectedCategory
        {
            get
            {
                if (this.Items.Count == 0)
                {
                    this.Initialize();
                }

                // If nothing is selected, item is null and reading item.Data throws; the empty
                // catch then leaves this default, so the getter returns Dataset2D.
                DatasetCategory datasetType = DatasetCategory.Dataset2D;
                try
                {
                    ComboBoxItem item = this.SelectedItem as ComboBoxItem;
                    datasetType = (DatasetCategory)item.Data;
                }
                catch
                {
                }

                return datasetType;
            }
            set
            {
                try
                {
                    if (this.Items.Count == 0)
                    {
                        this.Initialize();
                    }

                    bool isSelected = false;
                    foreach (ComboBoxItem item in this.Items)
                    {
                        if ((DatasetCategory)item.Data == value)
                        {
                            isSelected = true;
                            this.SelectedItem = item;
                            break;
                        }
                    }

                    // A value with no matching item clears the selection, after which the getter
                    // reports Dataset2D.
                    if (!isSelected)
                    {
                        this.SelectedItem = null;
                    }
                }
                catch
                {
                    // ignored
                }
            }
        }
    }
}
