namespace SuperMap.IS.Web
{
    /// <summary>
    /// 连接仿真器类。
    /// </summary>
    public class MulticastLinker : Linker
    {
        /// <summary>
        /// 初始化 <see cref="MulticastLinker"/> 类的新实例。
        /// </summary>
        public MulticastLinker() { }

        /// <summary>
        /// 使用url连接地址初始化 <see cref="MulticastLinker"/> 类的新实例。
        /// </summary>
        /// <param name="url">连接的地址</param>
        public MulticastLinker(string url) { }
    }
}
