// Stand-in for the Mono.Security.Protocol.Tls types that Mono 6 removed and Debian's xsp4 names; SSL is refused.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Mono.Security.Protocol.Tls
{
    public enum SecurityProtocolType { Default = -1073741824, Ssl2 = 12, Ssl3 = 48, Tls = 192 }
    public delegate AsymmetricAlgorithm PrivateKeySelectionCallback(X509Certificate certificate, string host);
    public delegate bool CertificateValidationCallback(X509Certificate certificate, int[] errors);

    public abstract class SslStreamBase : MemoryStream
    {
        /// <summary>
        /// These two properties are never set in this stub, so both read 0, whereas Mono's report
        /// the negotiated cipher and key-exchange strengths.
        /// </summary>
        public int CipherStrength { get; }
        public int KeyExchangeStrength { get; }
    }

    public class SslServerStream : SslStreamBase
    {
        public SslServerStream(Stream stream, X509Certificate certificate, bool clientCertificateRequired, bool ownsStream)
        {
            throw new NotSupportedException("SSL");
        }
        public PrivateKeySelectionCallback PrivateKeyCertSelectionDelegate { get; set; }
        public CertificateValidationCallback ClientCertValidationDelegate { get; set; }
    }
}
