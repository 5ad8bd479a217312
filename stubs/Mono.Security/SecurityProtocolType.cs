// Stands in for Mono.Security.Protocol.Tls.SecurityProtocolType (Mono.Security): xsp4 keeps its --protocols option in it.
namespace Mono.Security.Protocol.Tls
{
    public enum SecurityProtocolType
    {
        Default = -1073741824,
        Ssl2 = 12,
        Ssl3 = 48,
        Tls = 192
    }
}
