/*
 * Says whether a frame's payload is masked, with Off as 0 and On as 1.
 */
namespace WebSocketSharp
{
  internal enum Mask : byte {
    Off,
    On
  }
}
