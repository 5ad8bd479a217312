// Stands in for Mono.Security.Protocol.Tls.SslStreamBase (Mono.Security): the strengths xsp4 reads from an HTTPS stream.
using System;
using System.IO;

namespace Mono.Security.Protocol.Tls
{
    public abstract class SslStreamBase : Stream
    {
        public int CipherStrength
        {
            get { throw new NotSupportedException(); }
        }

        public int KeyExchangeStrength
        {
            get { throw new NotSupportedException(); }
        }
    }
}
