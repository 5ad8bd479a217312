using SourceGrid.Cells.Models;
namespace SourceGrid.Cells

{
	/// <summary>
	/// Image Cell.
	/// </summary>
	internal class Image: Cell
    {
        #region 与基类中的构造函数不同，这里调用了另外一个构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public Image()
			: this(null)
		{
		}

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="value">指定 CellValue</param>
        public Image(object value)
			: base(value)
		{
            //替换掉Model和Editor,以便适应Image显示.
            Model.RemoveModel(Model.FindModel(typeof(SourceGrid.Cells.Models.Image)));
			// Models.Image is removed before ValueImage is added, so the cell ends with ValueImage
			// rather than both image models.
			Model.AddModel(ValueImage.Default);
			Editor = new SourceGrid.Cells.Editors.ImagePicker();
		}
        #endregion
	}
}
