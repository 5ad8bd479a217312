namespace WebSocketSharp.Net
{
  /// <summary>
  /// Contains the values of the schemes that are specified according to
  /// the values of WWW-Authenticate and Proxy-Authenticate headers.
  /// </summary>
  public enum AuthenticationSchemes {
    /// <summary>
    /// Indicates no authentication is allowed.
    /// </summary>
    None      = 0,
    /// <summary>
    /// Indicates digest authentication is allowed.
    /// </summary>
    Digest    = 1,
    /// <summary>
    /// Indicates basic authentication is allowed.
    /// </summary>
    Basic     = 1 << 3,
    /// <summary>
    /// Indicates anonymous authentication is allowed.
    /// </summary>
    Anonymous = 1 << 15
  }
}
