/*
 * Checks a signed XML license string and exposes its fields. The constructor runs Validate, which
 * parses the XML, verifies its XML digital signature against an RSA public key, reads the license
 * elements into the properties, and rejects a license whose expiry has passed; IsValid holds the
 * outcome. TryValidate does the same using a public key read from an embedded resource. When the
 * license asks for time servers and a callback is given, a later network time check can set
 * IsValid to false and call the callback.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;
using Meldemex.Core.Extensions;

#pragma warning disable 1591

namespace Ixrorio.Core.ActivationKeys {
	public class ActivationKey {
		private readonly Action<ActivationKey> _timeServerExpirationCallback;

		public Guid Id { get; private set; }
		public string Version { get; private set; }
		public string Name { get; private set; }
		public DateTime ExpirationDate { get; private set; }
		public bool UseTimeServers { get; private set; }
		public bool BridgeService { get; private set; }
		/// <summary>
		/// Each license is either a bridge license or a user license, and a bridge license carries
		/// an empty Modules array, so the three Allow flags are false for it.
		/// </summary>
		public bool IsUserActivation => !BridgeService;
		public bool AllowAllModules => Modules.Contains("ALL");
		public bool AllowCustomModules => Modules.Contains("CUSTOM");
		public bool AllowTelluric => Modules.Contains("TELLURIC");
		public string[] Modules { get; private set; }
		public bool IsValid { get; private set; }

		public ActivationKey(string license, string publicKey) : this(license, publicKey, null) {
		}
		public ActivationKey(string license, string publicKey, Action<ActivationKey> timeServerExpirationCallback) {
			_timeServerExpirationCallback = timeServerExpirationCallback;
			IsValid = Validate(publicKey, license);
		}
		private bool Validate(string publicKey, string license) {
			if (license.IsEmpty()) {
				return false;
			}

			// Any exception becomes an invalid license instead of propagating, such as malformed
			// XML, an unparsable id, date or boolean, or a key string that FromXmlString rejects.
			try {
				var doc = new XmlDocument();
				doc.LoadXml(license);

				if (HasValidSignature(publicKey, doc) && TryParseLicenseProperties(doc)) {
					// Expiry is exclusive and is compared against UtcNow, so the stored date is
					// treated as UTC.
					if (DateTime.UtcNow < ExpirationDate) {

						if (UseTimeServers && _timeServerExpirationCallback != null) {
							ValidateUsingNetworkTime();
						}

						return true;
					}
				}

				return false;

			} catch (Exception) {
				return false;
			}
		}
		private void ValidateUsingNetworkTime() {
			if (!NetworkInterface.GetIsNetworkAvailable()) {
				return;
			}

			var client = new SntpClient();

			// The check is asynchronous, so the constructor and TryValidate may already have
			// reported success. If the network time later exceeds ExpirationDate, IsValid turns
			// false and the callback receives this key. With no network available, the check is
			// skipped.
			client.BeginGetDate(time => {
				if (time > ExpirationDate) {
					IsValid = false;
					
					_timeServerExpirationCallback.Invoke(this);
				}
			}, () => { });
		}
		private bool TryParseLicenseProperties(XmlDocument doc) {
			var idNode = doc.SelectSingleNode("/license/id/text()");
			if (idNode == null) {
				return false;
			}
			Id = new Guid(idNode.Value);

			var versionNode = doc.SelectSingleNode("/license/version/text()");
			if (versionNode == null) {
				return false;
			}
			Version = versionNode.Value;

			var nameNode = doc.SelectSingleNode("/license/name/text()");
			if (nameNode == null) {
				return false;
			}
			Name = nameNode.Value;

			var expiresNode = doc.SelectSingleNode("/license/expires/text()");
			if (expiresNode == null) {
				return false;
			}
			ExpirationDate = DateTime.ParseExact(expiresNode.Value, "yyyy-MM-ddTHH:mm:ss.fffffff",
				CultureInfo.InvariantCulture);

			var useTimeServersNode = doc.SelectSingleNode("/license/useTimeServers/text()");
			if (useTimeServersNode == null) {
				return false;
			}
			UseTimeServers = bool.Parse(useTimeServersNode.Value);

			// Only the presence of the bridgeService element matters, not its text, and a bridge
			// license stops here without reading modules.
			var bridgeServiceNode = doc.SelectSingleNode("/license/bridgeService");
			if (bridgeServiceNode != null) {
				Modules = new string[0];
				BridgeService = true;
				return true;
			}

			var modulesNode = doc.SelectSingleNode("/license/modules/text()");
			if (modulesNode == null) {
				return false;
			}

			// Example: "all, Custom,ALL," yields ["ALL", "CUSTOM"] because entries are split on
			// commas, trimmed, upper-cased and de-duplicated.
			Modules = modulesNode.Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(module => module.Trim().ToUpper()).Distinct().ToArray();
			return true;
		}
		private static bool HasValidSignature(string licensePublicKey, XmlDocument doc) {
			var rsa = new RSACryptoServiceProvider();
			rsa.FromXmlString(licensePublicKey);
			var nsMgr = new XmlNamespaceManager(doc.NameTable);
			nsMgr.AddNamespace("sig", "http://www.w3.org/2000/09/xmldsig#");
			var signedXml = new SignedXml(doc);

			// The first xmldsig Signature element anywhere in the document is checked, and a
			// license without one is invalid.
			var signedXmlElement = (XmlElement)doc.SelectSingleNode("//sig:Signature", nsMgr);

			if (signedXmlElement == null) {
				return false;
			}
			signedXml.LoadXml(signedXmlElement);
			return signedXml.CheckSignature(rsa);
		}
		public static bool TryValidate(string activationKey, out ActivationKey result) {
			return TryValidate(activationKey, null, out result);
		}
		public static bool TryValidate(string activationKey, Action<ActivationKey> timeServerExpirationCallback, out ActivationKey result) {
			var license = new ActivationKey(activationKey, GetActivationPublicKey(), timeServerExpirationCallback);
			if (license.IsValid) {
				result = license;
				return true;
			}
			result = null;
			return false;
		}
		private static string GetActivationPublicKey() {
			var type = typeof(ActivationKey);
			var assembly = type.Assembly;
			// The resource name is the namespace plus the file name, here
			// Ixrorio.Core.ActivationKeys.ActivationPublicKey.xml. If the resource is absent, null
			// is returned and validation then fails.
			using (var file = assembly.GetManifestResourceStream(type.Namespace + ".ActivationPublicKey.xml")) {
				if (file != null) {
					using (var streamReader = new StreamReader(file)) {
						return streamReader.ReadToEnd();
					}
				}
			}

			return null;
		}
	}
}
