// Stand-in for the native engine core's UGC.UGMessageTransport (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGMessageTransport
    {
        internal enum UGMessageTransportType
        {
        SocketServer,
        SocketClient,
        }
    }
}
