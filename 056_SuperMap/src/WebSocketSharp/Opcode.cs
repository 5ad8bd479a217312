/*
 * Frame opcodes, whose values are the four-bit codes carried in a frame header, e.g. Close is 0x8.
 */
namespace WebSocketSharp
{
  internal enum Opcode : byte {
    Cont   = 0x0,
    Text   = 0x1,
    Binary = 0x2,
    Close  = 0x8,
    Ping   = 0x9,
    Pong   = 0xa
  }
}
