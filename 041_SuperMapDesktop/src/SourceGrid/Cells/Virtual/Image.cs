/*
 * Virtual cell that adds the shared image value model and an image-picker editor to show and edit
 * images.
 */
namespace SourceGrid.Cells.Virtual
{
    /// <summary>
    /// 图片单元格
    /// </summary>
    internal class Image:CellVirtual
    {
        public Image()
        {
            //添加Model和Editor,以便适应Image显示.
            Model.AddModel(SourceGrid.Cells.Models.ValueImage.Default);

            Editor = new SourceGrid.Cells.Editors.ImagePicker();
        }
    }
}
