/*
 * Makes a four-colour unique-values theme for the first vector layer among the active layers. Run
 * builds a four-entry colour table from four fixed colours and has ThemeUnique.MakeDefault
 * classify the dataset into a fresh colour-index field. It then makes each item's outline match
 * its fill and qualifies the expression with the dataset name. The result is added as a new theme
 * layer with the source layer's display filter. Read-only datasets and a failed classification are
 * reported in a message box, and Enable requires a region dataset.
 */
using System;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Data;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 四色自动分类专题图制作
    /// </summary>
    internal class _CtrlActionThemeUniqueFourColors : CtrlAction
    {
        /// <summary>
        /// 单值专题图四色自动分类类
        /// </summary>
        public _CtrlActionThemeUniqueFourColors()
		{
		}
        /// <summary>
        /// 单值专题图四色自动分类类,重载后可以直接调用相应的Run方法
        /// </summary>
        public _CtrlActionThemeUniqueFourColors(IBaseItem caller, IForm formClass)
			: base(caller,formClass)
        {

        }
        /// <summary>
        /// 单值专题图四色自动分类
        /// </summary>
		public override void Run()
		{
            try
            {
                // 预定义 4色索引方式的4 个颜色
                // 避免通过直接设置Colors[0-3]的颜色来设置四色索引制图的颜色值引起的效率较低的问题
                Color color0 = Color.FromArgb(0xc7, 0xcf, 0xf7);
                Color color1 = Color.FromArgb(0xc1, 0xe3, 0xc9);
                Color color2 = Color.FromArgb(0xf7, 0xd1, 0xc5);
                Color color3 = Color.FromArgb(0xf7, 0xe7, 0xc5);

                IFormMap formMap = Application.ActiveForm as IFormMap;
                // A count of 4 over the four key colours gives a four-entry colour table built
                // from those colours.
                Colors myColors = Colors.MakeGradient(4, new Color[] { color0, color1, color2, color3 });
                // A null layer here throws on the next line and is only logged.
                Layer layer = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLayers(formMap);

                DatasetVector datasetVector = layer.Dataset as DatasetVector;
                // The read-only check comes before MakeDefault, which is given a field name the
                // dataset does not yet use.
                if (datasetVector.IsReadOnly == false)
                {
                    // The requested base name is ColorID; the returned name is what the theme
                    // classifies on.
                    string ColorIndexFiledName = datasetVector.GetAvailableFieldName("ColorID");

                    ThemeUnique themeUnique = ThemeUnique.MakeDefault(datasetVector, ColorIndexFiledName, myColors);
                    if (themeUnique != null)
                    {
                        for (int i = 0; i < themeUnique.Count; i++)
                        {
                            ThemeUniqueItem item = themeUnique[i];
                            // Setting each line colour to its fill colour gives every region an
                            // outline the same colour as its fill.
                            item.Style.LineColor = item.Style.FillForeColor;
                        }
                        // Adds the dataset name as a prefix: a dataset Counties with expression
                        // ColorID gives Counties.ColorID.
                        themeUnique.UniqueExpression = datasetVector.Name + "." + themeUnique.UniqueExpression;
                        // Both adding the layer and showing its properties report under
                        // FunctionID.Ctrl_ThemeLabelRange4Color.
                        Layer newLayer = _ThemeToolkit.ArrayNewThemeLayer(formMap.MapControl.Map, layer, themeUnique, FunctionID.Ctrl_ThemeLabelRange4Color);
                        newLayer.DisplayFilter = new QueryParameter(layer.DisplayFilter);
                        formMap.MapControl.Map.Refresh();
                        _ThemeToolkit.ShowThemeProperty(formMap, newLayer, FunctionID.Ctrl_ThemeLabelRange4Color);
                    }
                    else
                    {
                        // A null theme is reported with the layer caption, and nothing is added to
                        // the map.
                        MessageBox.Show(string.Format(
                            Properties.MapViewResources.
                            String_Message_MakeFourColorUnique_Failed, layer.Caption), Desktop.UI.CommonToolkit.GetMessageBoxTitle(),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                { 
                    // For read-only data, the message names the dataset rather than the layer.
                    MessageBox.Show(string.Format(
                        Properties.MapViewResources.String_Message_CanNotMakeFourColorUnique, datasetVector.Name), Desktop.UI.CommonToolkit.GetMessageBoxTitle(),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);}
            }
            catch (Exception ex)
            {
                // Only the stack trace is written, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

		/// <summary>
		/// 是否可用
		/// </summary>
		/// <returns></returns>
		public override bool Enable()
		{
            // Any exception, such as no map form being active, leaves the button disabled.
            bool enabled = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                Layer layer = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLayers(formMap);

                // 数据集类型必须是面
                // 需要判断数据集是否为空
                enabled = (layer != null && layer.Dataset != null && layer.Dataset.Type == DatasetType.Region);

            }
            catch
            { }
			return enabled;
		}


        /// <summary>
        /// 按钮是否被选中
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            // Never shown as checked.
            return CheckState.Unchecked;
        }
    }
}
