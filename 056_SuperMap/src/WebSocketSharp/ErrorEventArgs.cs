using System;

namespace WebSocketSharp
{
  /// <summary>
  /// Represents the event data for the <see cref="WebSocket.OnError"/> event.
  /// </summary>
  /// <remarks>
  /// If you would like to get the error message, you should access
  /// the <see cref="ErrorEventArgs.Message"/> property.
  /// </remarks>
  public class ErrorEventArgs : EventArgs
  {
    #region Private Fields

    private Exception _exception;
    private string    _message;

    #endregion

    #region Internal Constructors

    /// <summary>
    /// Exception is left null here, so handlers must check it for null before use.
    /// </summary>
    internal ErrorEventArgs (string message)
      : this (message, null)
    {
    }

    /// <summary>
    /// Both values are set only here and have no setters, so every handler of one event sees the
    /// same data.
    /// </summary>
    internal ErrorEventArgs (string message, Exception exception)
    {
      _message = message;
      _exception = exception;
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// Gets the exception that caused the error.
    /// </summary>
    /// <value>
    /// An <see cref="System.Exception"/> instance that caused the error.
    /// </value>
    public Exception Exception {
      get {
        return _exception;
      }
    }

    /// <summary>
    /// Gets the error message.
    /// </summary>
    /// <value>
    /// A <see cref="string"/> that represents the error message.
    /// </value>
    public string Message {
      get {
        return _message;
      }
    }

    #endregion
  }
}
