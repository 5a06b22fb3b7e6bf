/*
 * Loads a client certificate from an embedded resource and prepares a SOAP client with it.
 * InitSoapClient first adds a process-wide server certificate check and builds the client from the
 * given factory. It then attaches the certificate and sets TLS 1.2 only when a certificate was
 * found.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Web.Services.Protocols;

namespace CommandPattern {
	public static class SslHelper {

		public static X509Certificate ReadCertificate(string pwd) {
			var assembly = Assembly.GetExecutingAssembly();
			// Takes the first manifest resource whose name contains ".cer"; if there is none, the
			// method returns null.
			var resName = assembly.GetManifestResourceNames().FirstOrDefault(x => x.Contains(".cer"));
			if (!string.IsNullOrEmpty(resName)) {
                using(var dataStream = assembly.GetManifestResourceStream(resName))
                    if (dataStream != null) {
						var data = new byte[dataStream.Length];
						dataStream.Read(data, 0, data.Length);
                        return new X509Certificate2(data, pwd);
                    }
            }
		    return null;
		}

        public static TSoapClient InitSoapClient<TSoapClient>(Func<TSoapClient> getClient, string password, string expectedCertHash) where TSoapClient: SoapHttpClientProtocol {
            if (getClient == null) {
                throw new ArgumentNullException("getClient");
            }
            // The handler is added on every call and applies to all connections in the process. A
            // certificate passes if its hash equals the expected one or if there are no policy
            // errors.
            ServicePointManager.ServerCertificateValidationCallback
                += (sender, cert, chain, error) => cert.GetCertHashString() == expectedCertHash || error == SslPolicyErrors.None;
			var soapClient = getClient();
			if (soapClient == null) {
                throw new ApplicationException("Failed to construct soap client instance");
            }
			var certificate = ReadCertificate(password);
			// Without an embedded certificate, the client is returned as built and the global
			// protocol settings stay as they were.
			if (certificate != null) {
				ServicePointManager.Expect100Continue = true;
				ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
				soapClient.ClientCertificates.Add(certificate);
			}
			return soapClient;
        }
    }
}
