namespace WebSocketSharp
{
  /// <summary>
  /// Specifies the byte order for the <see cref="WebSocket"/> communication.
  /// </summary>
  public enum ByteOrder {
    /// <summary>
    /// Indicates that the byte order is little-endian.
    /// </summary>
    Little = 0,
    /// <summary>
    /// Indicates that the byte order is big-endian.
    /// </summary>
    Big    = 1
  }
}
