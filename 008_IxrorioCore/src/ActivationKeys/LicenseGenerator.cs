/*
 * Builds the license XML that ActivationKey reads and signs it with an RSA private key given as an
 * XML key string. Generate enforces the bridge/module rule. CreateDocument writes the fields in
 * the formats ActivationKey parses. GetXmlDigitalSignature computes an enveloped signature over
 * the whole document, and Generate appends it inside the license element before writing the
 * document out as indented UTF-8 text.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace Ixrorio.Core.ActivationKeys {
	public class LicenseGenerator {
		private readonly string privateKey;

		public LicenseGenerator(string privateKey) {
			this.privateKey = privateKey;
		}
		public string Generate(Guid id, string version, string name, DateTime expirationDate, bool useTimeServers, bool bridgeService, params string[] modules) {

			// A license is either a bridge license with no modules or a user license with at least
			// one module, which matches how ActivationKey reads bridgeService versus modules.
			if (bridgeService && modules.Any()) {
				throw new Exception("Bridge licenses may not include a module list.");
			}
			if (!bridgeService && !modules.Any()) {
				throw new Exception("User licenses must include a module list.");
			}

			using (var rsa = new RSACryptoServiceProvider()) {

				rsa.FromXmlString(privateKey);

				var doc = CreateDocument(id, version, name, expirationDate, useTimeServers, bridgeService, modules);

				var signature = GetXmlDigitalSignature(doc, rsa);

				// FirstChild is the license root element, so the Signature becomes its last child,
				// where ActivationKey's //sig:Signature search finds it.
				doc.FirstChild.AppendChild(doc.ImportNode(signature, true));

				var memoryStream = new MemoryStream();

				var writer = XmlWriter.Create(memoryStream, new XmlWriterSettings { Indent = true, Encoding = Encoding.UTF8 });

				doc.Save(writer);

				memoryStream.Position = 0;

				return new StreamReader(memoryStream).ReadToEnd();
			}
		}
		private static XmlElement GetXmlDigitalSignature(XmlDocument x, AsymmetricAlgorithm key) {
			var signedXml = new SignedXml(x) { SigningKey = key };
			// An empty Uri references the whole document, and the enveloped transform leaves the
			// Signature element out of the digest so it can be inserted afterwards.
			var reference = new Reference { Uri = "" };
			reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
			signedXml.AddReference(reference);
			signedXml.ComputeSignature();
			return signedXml.GetXml();
		}

		private static XmlDocument CreateDocument(Guid id, string version, string name, DateTime expirationDate, bool useTimeServers, bool bridgeService, string[] modules) {
			var doc = new XmlDocument();
			var license = doc.CreateElement("license");
			doc.AppendChild(license);
			AppendChild(doc, license, "id", id);
			AppendChild(doc, license, "version", version);
			AppendChild(doc, license, "name", name);
			AppendChild(doc, license, "expires", expirationDate.ToString("yyyy-MM-ddTHH:mm:ss.fffffff", CultureInfo.InvariantCulture));
			AppendChild(doc, license, "useTimeServers", useTimeServers);

			if (bridgeService) {
				AppendChild(doc, license, "bridgeService");
			} else {
				// ActivationKey splits on commas and trims each entry, so the ", " separator
				// round-trips.
				AppendChild(doc, license, "modules", string.Join(", ", modules));
			}

			return doc;
		}
		private static void AppendChild(XmlDocument doc, XmlElement license, string element, object value) {
			var xmlElement = doc.CreateElement(element);
			license.AppendChild(xmlElement);
			xmlElement.InnerText = value.ToString();
		}
		private static void AppendChild(XmlDocument doc, XmlElement license, string element) {
			var xmlElement = doc.CreateElement(element);
			license.AppendChild(xmlElement);
		}
	}
}
