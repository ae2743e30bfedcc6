using Org.BouncyCastle.Crypto.Tls;

namespace Albenor.Commons.Network
{
    /// <summary>
    /// The client's side of TLS authentication: takes the server's certificate as given (game
    /// servers use self-signed ones) and offers no client certificate.
    /// </summary>
    public class DefaultTlsAuthentication : TlsAuthentication
    {
        public void NotifyServerCertificate(Certificate serverCertificate)
        {
        }

        public TlsCredentials GetClientCredentials(CertificateRequest certificateRequest)
        {
            return null;
        }
    }
}
