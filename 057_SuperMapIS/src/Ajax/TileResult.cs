/*
 * Carries what a tile handler's GetTile produced on to OutputTile: either a tile URL, with a flag
 * choosing a client redirect or a server-side fetch, or the tile image bytes.
 */
namespace SuperMap.IS.Ajax
{
    /// <summary>
    /// 瓦片结果类。   
    /// </summary>
    public class TileResult
    {
        #region 字段

        private bool redirect;
        private string tileUrl;
        private byte[] tileBinaryData;

        #endregion

        #region 属性

        /// <summary>
        /// 是否跳转到瓦片URL地址。
        /// </summary>
        public bool Redirect
        {
            get { return redirect; }
            set { redirect = value; }
        }

        /// <summary>
        /// 瓦片URL地址。
        /// </summary>
        public string TileUrl
        {
            get { return tileUrl; }
            set { tileUrl = value; }
        }

        /// <summary>
        /// 瓦片二进制数据。
        /// </summary>
        public byte[] TileBinaryData
        {
            get { return tileBinaryData; }
            set { tileBinaryData = value; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化瓦片结果类新实例。
        /// </summary>
        public TileResult()
        {
            // A new result has neither URL nor data, which OutputTile treats as nothing to write;
            // Redirect only matters once TileUrl is set.
            redirect = false;
            tileUrl = null;
            tileBinaryData = null;
        }

        #endregion
    }
}
