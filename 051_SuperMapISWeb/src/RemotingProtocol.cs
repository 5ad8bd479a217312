/*
 * Public choice of remoting transport; Tcp is the zero default value.
 */
namespace SuperMap.IS.Web
{
    public enum RemotingProtocol
    {
        Tcp,
        Http
    }
}
