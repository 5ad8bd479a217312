namespace WebSocketSharp
{
  /// <summary>
  /// Specifies the compression method used to compress the message on the WebSocket connection.
  /// </summary>
  public enum CompressionMethod : byte {
    /// <summary>
    /// Indicates non compression.
    /// </summary>
    None,
    /// <summary>
    /// Indicates using DEFLATE.
    /// </summary>
    Deflate
  }
}
