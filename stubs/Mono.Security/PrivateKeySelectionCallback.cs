// Stands in for Mono.Security.Protocol.Tls.PrivateKeySelectionCallback (Mono.Security), which xsp4 names for HTTPS.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Mono.Security.Protocol.Tls
{
    public delegate AsymmetricAlgorithm PrivateKeySelectionCallback(X509Certificate certificate, string targetHost);
}
