namespace SuperMap.IS.Ajax
{
    /// <summary>
    /// 处理程序的安全验证：站点在配置中指定实现它的类型（“类型名,程序集文件名”），
    /// 处理程序在执行每个方法前调用它。
    /// </summary>
    public interface IHandlerSecurity
    {
        /// <summary>
        /// 验证请求能否执行指定的方法；不能执行时返回 false，并在 message 中说明原因。
        /// </summary>
        /// <param name="userCustomInfo">请求带来的用户信息</param>
        /// <param name="methodName">要执行的方法名</param>
        /// <param name="message">不能执行时的原因</param>
        bool RequestSecurity(string userCustomInfo, string methodName, ref string message);
    }
}
