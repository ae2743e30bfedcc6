/*
 * A BouncyCastle TLS client that keeps the default behaviour but returns a
 * DefaultTlsAuthentication.
 */
using Org.BouncyCastle.Crypto.Tls;

namespace Albenor.Commons.Network {
    public class ConnectTlsClient : DefaultTlsClient {
        public ConnectTlsClient() {
        }
        
        public override TlsAuthentication GetAuthentication() {
            return new DefaultTlsAuthentication();
        }
    }
}
