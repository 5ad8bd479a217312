namespace WebSocketSharp
{
  /// <summary>
  /// Indicates the state of a WebSocket connection.
  /// </summary>
  public enum WebSocketState : ushort {
    /// <summary>
    /// The WebSocket is connecting.
    /// </summary>
    Connecting,
    /// <summary>
    /// The WebSocket is open.
    /// </summary>
    Open,
    /// <summary>
    /// The WebSocket is closing.
    /// </summary>
    Closing,
    /// <summary>
    /// The WebSocket has been closed.
    /// </summary>
    Closed
  }
}
