/*
 * State of a reserved header bit in a frame, with Off as 0 and On as 1.
 */
namespace WebSocketSharp
{
  internal enum Rsv : byte {
    Off,
    On
  }
}
