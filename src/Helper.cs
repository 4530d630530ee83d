/*
 * Supplies a UnityWebRequest certificate handler that accepts a server certificate only when it
 * parses as an X509Certificate2 and passes Verify.
 */
using UnityEngine;
using UnityEngine.Networking;
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace AdSdk
{
	public class AcceptAllCertificateHandler : UnityEngine.Networking.CertificateHandler
	{
		protected override bool ValidateCertificate(byte[] certificateData)
		{
			// Empty data, a parse exception and a verify exception are all treated as rejection.
			if (certificateData == null || certificateData.Length == 0)
			{
				return false;
			}

			try
			{
				using (X509Certificate2 certificate = new X509Certificate2(certificateData))
				{
					return certificate.Verify();
				}
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
