// Stands in for Mono.Security.Protocol.Tls.CertificateValidationCallback (Mono.Security), which xsp4 names for HTTPS.
using System.Security.Cryptography.X509Certificates;

namespace Mono.Security.Protocol.Tls
{
    public delegate bool CertificateValidationCallback(X509Certificate certificate, int[] certificateErrors);
}
