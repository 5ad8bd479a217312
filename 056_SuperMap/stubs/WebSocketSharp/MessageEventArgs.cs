// Stand-in for websocket-sharp's WebSocketSharp.MessageEventArgs, compiled into part 056 beside its own
// WebSocketSharp files: the text of one message that the WebSocket received.
using System;

namespace WebSocketSharp
{
  public class MessageEventArgs : EventArgs
  {
    internal MessageEventArgs (string data)
    {
      Data = data;
    }

    public string Data { get; private set; }
  }
}
