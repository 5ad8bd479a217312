/*
 * Provides an image column whose cells paint both an image and text.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    internal class DataGridViewImageAndTextColumn : DataGridViewImageColumn
    {
        #region 构造函数

        /// <summary>
        /// 新建一个TextImage类型列实例
        /// </summary>
        public DataGridViewImageAndTextColumn()
        {
            this.CellTemplate = new DataGridViewImageAndTextCell();
        }


        #endregion 构造函数

    }
}
