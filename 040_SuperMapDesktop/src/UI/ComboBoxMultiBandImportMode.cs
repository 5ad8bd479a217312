/*
 * A drop-down list for picking one multi-band image import mode. Each item pairs a
 * MultiBandImportMode value with its localized display text. When the window handle is created,
 * the list is filled with all three modes. ResetItems can refill it with a subset chosen by the
 * caller. SelectedImportMode reads and writes the selection by matching the stored mode value, and
 * errors during filling or selection are swallowed rather than thrown.
 */
using SuperMap.UI;

using SuperMap.Desktop.Properties;

using SuperMap.Data.Conversion;



namespace SuperMap.Desktop.UI

{
    /// <summary>

    /// 多波段影像导入模式选择下拉列表

    /// </summary>

    public class ComboBoxMultiBandImportMode : UIComboBox

    {

        /// <summary>

        /// 实例一个 ComboBoxMultiBandImportMode 类。

        /// </summary>

        public ComboBoxMultiBandImportMode()

            : base()

        {

            // DropDownList blocks typed text, so the selection is always one of the list items or
            // nothing.
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

        }



        protected override void CreateHandle()

        {

            base.CreateHandle();

            // Any re-creation of the handle refills the list with the default three modes,
            // replacing a subset set earlier through ResetItems.
            this.Initialize(null);

        }

        /// <summary>

        /// 根据文件类型重新刷新其下拉列表项，主要是因为gdx直接就是单波段导入

        /// </summary>

        internal void ResetItems(MultiBandImportMode[] supportModes)

        {

            // A null array restores all three modes, while an empty array leaves the list with no
            // items.
            this.Initialize(supportModes);

        }

        protected  void Initialize(MultiBandImportMode[] supportModes)

        {

            // Clearing first keeps repeated calls from stacking copies of the same modes.
            this.Items.Clear();

            try

            {

                if (supportModes == null)

                {

                    ComboBoxItem item = new ComboBoxItem(MultiBandImportMode.SingleBand, GetImportModeName(MultiBandImportMode.SingleBand));

                    this.Items.Add(item);

                    item = new ComboBoxItem(MultiBandImportMode.MultiBand, GetImportModeName(MultiBandImportMode.MultiBand));

                    this.Items.Add(item);

                    item = new ComboBoxItem(MultiBandImportMode.Composite, GetImportModeName(MultiBandImportMode.Composite));

                    this.Items.Add(item);

                }

                else

                {

                    // Items follow the array's order, and a mode repeated in the array appears
                    // twice.
                    foreach (MultiBandImportMode mode in supportModes)

                    {

                        ComboBoxItem item = new ComboBoxItem(mode, GetImportModeName(mode));

                        this.Items.Add(item);

                    }

                }



            }

            catch

            {

            }

           

        }

        /// <summary>
        /// A value other than the three handled modes gets string.Empty as its name.
        /// </summary>
        internal static string GetImportModeName(MultiBandImportMode mode)

        {

            string name = string.Empty;

            switch (mode)

            {

                case MultiBandImportMode.Composite:

                    name = ConversionResources.String_ImportImageGridParamControl_ComboBoxComposite;

                    break;

                case MultiBandImportMode.MultiBand:

                    name = ConversionResources.String_ImportImageGridParamControl_ComboBoxMultiBand;

                    break;

                case MultiBandImportMode.SingleBand:

                    name = ConversionResources.String_ImportImageGridParamControl_ComboBoxSingleBand;

                    break;

                default:

                    break;

            }

            return name;

        }





        /// <summary>

        /// 获取或设置下拉列表当前项。

        /// </summary>

        public MultiBandImportMode SelectedImportMode

        {

            get

            {

                // MultiBand is the fallback. With no selection, item is null and reading Data
                // throws, which is caught, so MultiBand is returned.
                MultiBandImportMode mode = MultiBandImportMode.MultiBand;

                try

                {

                    ComboBoxItem item = this.SelectedItem as ComboBoxItem;

                    mode = (MultiBandImportMode)item.Data;

                }

                catch

                {

                }

                return mode;

            }



            set

            {

                try

                {

                    bool isExistItem = false;

                    // The first item whose stored mode equals value is selected, and the loop
                    // stops there.
                    foreach (ComboBoxItem item in this.Items)

                    {

                        if ((MultiBandImportMode)(item.Data) == value)

                        {

                            isExistItem = true;

                            this.SelectedItem = item;

                            break;

                        }

                    }



                    if (!isExistItem)

                    {

                        // A mode absent from the current list clears the selection. For example,
                        // setting Composite after ResetItems(new[] { SingleBand }) leaves nothing
                        // selected, and the getter then reports MultiBand.
                        this.SelectedItem = null;

                    }

                }

                catch

                {

                }

            }



        }



      

    }
}
