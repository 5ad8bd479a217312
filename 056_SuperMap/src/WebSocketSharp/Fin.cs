/*
 * Frame flag: More means further fragments follow, and Final ends the message.
 */
namespace WebSocketSharp
{
  internal enum Fin : byte {
    More,
    Final
  }
}
