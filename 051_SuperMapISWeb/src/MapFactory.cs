using SuperMap.IS.Utility;

namespace SuperMap.IS.Web
{
    /// <summary>
    /// 地图工厂类。
    /// </summary>
    public static class MapFactory
    {
        #region TcpMap 操作

        /// <summary>
        /// 通过 <see cref="TcpLinker"/> 对象创建 <see cref="TcpMap"/> 对象。
        /// </summary>
        /// <param name="tcpLinker">指定的 <see cref="TcpLinker"/> 对象。</param>
        /// <returns><see cref="TcpMap"/> 对象。</returns>
        public static TcpMap CreateTcpMap(TcpLinker tcpLinker)
        {
            // -1 tells the overload to keep the map's own history length.
            return CreateTcpMap(tcpLinker, -1);
        }
        /// <summary>
        /// 通过 <see cref="TcpLinker"/> 对象创建 <see cref="TcpMap"/> 对象。
        /// </summary>
        /// <param name="tcpLinker">指定的 <see cref="TcpLinker"/> 对象。</param>
        /// <param name="historyLength">指定操作链长度。</param>
        /// <returns><see cref="TcpMap"/> 对象。</returns>
        public static TcpMap CreateTcpMap(TcpLinker tcpLinker, int historyLength)
        {
            // A null linker yields null rather than an exception, so callers must check the
            // result.
            if (tcpLinker == null)
            {
                return null;
            }

            var result = TcpMap.Create(tcpLinker);
            // Negative lengths mean "leave the default"; zero is applied.
            if (historyLength >= 0)
            {
                result.HistoryLength = historyLength;
            }

            return result;
        }

        #endregion

        #region CachedMap 操作

        /// <summary>
        /// 通过 <see cref="TcpLinker"/> 对象创建 <see cref="CachedMap"/> 对象。
        /// </summary>
        /// <param name="tcpLinker">指定的 <see cref="TcpLinker"/> 对象。</param>
        /// <returns><see cref="CachedMap"/> 对象。</returns>
        public static CachedMap CreateCachedMap(TcpLinker tcpLinker)
        {
            return CreateCachedMap(tcpLinker, -1);
        }
        /// <summary>
        /// 通过 <see cref="TcpLinker"/> 对象创建 <see cref="CachedMap"/> 对象。
        /// </summary>
        /// <param name="tcpLinker">指定的 <see cref="TcpLinker"/> 对象。</param>
        /// <param name="historyLength">指定操作链长度。</param>
        /// <returns><see cref="CachedMap"/> 对象。</returns>
        public static CachedMap CreateCachedMap(TcpLinker tcpLinker, int historyLength)
        {
            // A null linker yields null rather than an exception, so callers must check the
            // result.
            if (tcpLinker == null)
            {
                return null;
            }

            var result = new CachedMap(tcpLinker);
            // Negative lengths mean "leave the default"; zero is applied.
            if (historyLength >= 0)
            {
                result.HistoryLength = historyLength;
            }

            return result;
        }

        #endregion
    }
}
