// Stand-in for the licence library's SuperMap.Licence.NamedPipe namespace: CloudLicense.2.cs names it in a using
// directive and calls nothing of it, so it holds no members.
namespace SuperMap.Licence.NamedPipe
{
    internal static class NamedPipe
    {
    }
}
