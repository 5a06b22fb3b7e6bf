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
			var path = asm.GetManifestResourceNames().FirstOrDefault(x => x.Contains(".cer"));

			if (!string.IsNullOrEmpty(path))
			{
				using (var stream = asm.GetManifestResourceStream(path))
				{
					if (stream != null)
					{
						var bytes = new byte[stream.Length];
						stream.Read(bytes, 0, bytes.Length);
						return new X509Certificate2(bytes, pwd);
					}
				}
			}

			return null;
		}

		public static TSoapClient InitSoapClient<TSoapClient>(Func<TSoapClient> getClient, string password, string exceptedCache)
			where TSoapClient : SoapHttpClientProtocol
		{
			if (getClient == null)
			{
				throw new ArgumentNullException("getClient");
			}

			ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, error) => cert.GetCertHashString() == exceptedCache || error == SslPolicyErrors.None;

			var client = getClient();

			if (client == null)
			{
				throw new ApplicationException("Failed to construct soap client instance");
			}

			var variable = ReadCertificate(password);
			if (variable != null)
			{
				ServicePointManager.Expect100Continue = true;
				ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
				client.ClientCertificates.Add(variable);
			}

			return client;
		}
	}
}
