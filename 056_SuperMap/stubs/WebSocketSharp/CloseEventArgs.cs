// Stand-in for websocket-sharp's WebSocketSharp.CloseEventArgs, compiled into part 056 beside its own
// WebSocketSharp files: raised once when a WebSocket connection has closed (or could not be opened).
using System;

namespace WebSocketSharp
{
  public class CloseEventArgs : EventArgs
  {
    internal CloseEventArgs ()
    {
    }
  }
}
