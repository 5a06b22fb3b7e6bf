/*
 * Prepares SOAP clients for HTTPS. It adds a server certificate check to the process-wide
 * ServicePointManager, builds the client through the given factory, and attaches a client
 * certificate read from this assembly's embedded resources when one exists.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Web.Services.Protocols;

namespace CommandPattern
{
	public static class SslHelper
	{
		public static X509Certificate ReadCertificate(string pwd)
		{
			var asm = Assembly.GetExecutingAssembly();
			// Takes the first resource whose name contains ".cer".
			var resourceName = asm.GetManifestResourceNames().FirstOrDefault(x => x.Contains(".cer"));

			if (!string.IsNullOrEmpty(resourceName))
			{
				using (var stream = asm.GetManifestResourceStream(resourceName))
				{
					if (stream != null)
					{
						var bytes = new byte[stream.Length];
						stream.Read(bytes, 0, bytes.Length);
						// The password opens the certificate bytes, and a wrong password makes
						// X509Certificate2 throw.
						return new X509Certificate2(bytes, pwd);
					}
				}
			}

			return null;
		}

		public static TSoapClient InitSoapClient<TSoapClient>(Func<TSoapClient> getClient, string password, string expectedCertHash)
			where TSoapClient : SoapHttpClientProtocol
		{
			if (getClient == null)
			{
				throw new ArgumentNullException("getClient");
			}

			// Accepts a server certificate whose hash string equals expectedCertHash exactly, or
			// any certificate with no policy errors. Each call adds another handler to the shared
			// callback.
			ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, error) => cert.GetCertHashString() == expectedCertHash || error == SslPolicyErrors.None;

			var client = getClient();

			if (client == null)
			{
				throw new ApplicationException("Failed to construct soap client instance");
			}

			var certificate = ReadCertificate(password);
			// Without an embedded certificate, the client is returned with no client certificate
			// and the global TLS settings unchanged.
			if (certificate != null)
			{
				ServicePointManager.Expect100Continue = true;
				ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
				client.ClientCertificates.Add(certificate);
			}

			return client;
		}
	}
}
