/*
 * Checks whether the public key seen on a TLS connection matches a pinned key. VerifyConnection
 * first initializes the trusted-key storage, then parses a JSON envelope of pin messages. It keeps
 * only the messages signed by at least two distinct trusted entities. Their commands can replace
 * trusted entities' keys in storage. The SSL key of the highest-numbered verified message, or the
 * stored valid keys when none has one, is then compared with the connection key, and compromised
 * keys are rejected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Crypto;

namespace Evdavex.CertificatePinning
{
	public class CertificatePinningService : ICertificatePinningService
	{
		private readonly ITrustedPublicKeyStorageService _trustedPublicKeyStorageService;
		private readonly ITrustedPublicKeyInitializationService _trustedPublicKeyInitializationService;

		public CertificatePinningService(ITrustedPublicKeyStorageService trustedPublicKeyStorageService, ITrustedPublicKeyInitializationService trustedPublicKeyInitializationService)
		{
			_trustedPublicKeyStorageService = trustedPublicKeyStorageService;
			_trustedPublicKeyInitializationService = trustedPublicKeyInitializationService;
		}

		public bool VerifyConnection(string sslPublicKeyConnection, string pinMessageEnvelope)
		{
			List<string> checkPins;

			// Initialization runs on every call, before anything is read from storage.
			_trustedPublicKeyInitializationService.Initialize(_trustedPublicKeyStorageService);

			var pinMessageList = JsonConvert.DeserializeObject<PinMessageList>(pinMessageEnvelope, new SignedPinMessageJsonConverter());

			var verifiedSignedPinMessages = GetVerifiedSignedPinMessages(pinMessageList);

			var sslPublicKey = FindSslPublicKey(verifiedSignedPinMessages);

			// A key taken from a message is decoded to its raw bit-string form. Stored valid keys
			// are compared as they are, so the connection key must be in that same raw base64
			// form.
			if (!string.IsNullOrEmpty(sslPublicKey))
			{
				checkPins = new List<string> { DecodePublicKey(sslPublicKey) };
			}
			else
			{
				checkPins = _trustedPublicKeyStorageService.GetValidPublicKeys().ToList();
			}

			foreach (var validPublicKey in checkPins)
			{
				if (string.IsNullOrEmpty(validPublicKey))
				{
					continue;
				}

				if (!IsValidConnection(validPublicKey, sslPublicKeyConnection))
				{
					continue;
				}

				// The key that matched is written back through the storage service before success
				// is returned.
				_trustedPublicKeyStorageService.SetValidPublicKey(validPublicKey);

				return true;
			}

			return false;
		}

		/// <summary>
		/// Returns the SslPublicKey of the message with the highest Ordernumber that has a
		/// non-empty one, or an empty string. For example, with Ordernumbers 1, 2 and 3 where only
		/// 1 and 2 carry a key, the key of 2 is returned.
		/// </summary>
		private static string FindSslPublicKey(List<SignedPinMessage> orderedSignedPinMessages)
		{
			if (orderedSignedPinMessages == null)
			{
				return string.Empty;
			}

			foreach (var pinMessage in orderedSignedPinMessages.OrderByDescending(m => m.Ordernumber).ToList())
			{
				if (!string.IsNullOrEmpty(pinMessage.SslPublicKey))
				{
					return pinMessage.SslPublicKey;
				}
			}
			return string.Empty;
		}

		private bool IsValidConnection(string validSslPublicKey, string sslPublicKeyConnection)
		{
			if (string.IsNullOrEmpty(validSslPublicKey))
			{
				return false;
			}

			if (string.IsNullOrEmpty(sslPublicKeyConnection))
			{
				return false;
			}

			List<string> compromisedKeys;
			// Uses exact string equality; the compromised list is fetched only after the keys
			// match.
			if (validSslPublicKey == sslPublicKeyConnection)
			{
				compromisedKeys = _trustedPublicKeyStorageService.GetCompromisedPublicKeys().ToList();
			}
			else
			{
				return false;
			}

			if (compromisedKeys == null)
			{
				return true;
			}

			if (!compromisedKeys.Any())
			{
				return true;
			}

			foreach (var compromisedKey in compromisedKeys)
			{
				// Compromised keys are decoded first, so they are compared in the same raw form as
				// the pinned key.
				if (DecodePublicKey(compromisedKey) == validSslPublicKey)
				{
					return false;
				}
			}

			return true;
		}

		public static string DecodePublicKey(string publicKey)
		{
			// Reads a SubjectPublicKeyInfo structure and returns base64 of its second element, the
			// key bit string. Input that is not base64, or whose ASN.1 has a different shape,
			// throws.
			var asn1Object = Asn1Object.FromByteArray(Convert.FromBase64String(publicKey));
			var asn1Sequence = (Asn1Sequence) asn1Object;
			var derBitString = (DerBitString)asn1Sequence[1];

			var publicKeyRaw = derBitString.GetBytes();

			var asn1Encoded = Convert.ToBase64String(publicKeyRaw);

			return asn1Encoded;
		}

		private List<SignedPinMessage> GetVerifiedSignedPinMessages(PinMessageList pinMessageList)
		{
			var verifiedSignedPinMessages = new List<SignedPinMessage>();
			if (pinMessageList == null || pinMessageList.Messages == null)
			{
				return verifiedSignedPinMessages;
			}
			// Processing in ascending Ordernumber means key changes from one message are stored
			// before the next message's signatures are checked.
			var messages = pinMessageList.Messages.Where(m => m != null && m.SignedPinMessage != null).OrderBy(m => m.SignedPinMessage.Ordernumber).ToList();
			foreach (var pinMessage in messages)
			{
				if (VerifyPinMessageSignatures(pinMessage))
				{
					verifiedSignedPinMessages.Add(pinMessage.SignedPinMessage);
					AddCertificateAndOrRevoke(pinMessage.SignedPinMessage);
				}
			}
			return verifiedSignedPinMessages;
		}

		private bool VerifyPinMessageSignatures(PinMessage pinMessage)
		{
			if (pinMessage == null || pinMessage.Signatures == null)
			{
				return false;
			}
			var trustedEntities = _trustedPublicKeyStorageService.GetTrustedEntities().ToList();
			var signingEntities = new List<object>();
			var validSignatureCount = 0;

			foreach (var teSignature in pinMessage.Signatures)
			{
				// A signature is matched to a trusted entity by its type alone. SingleOrDefault
				// throws if two trusted entities share a PublicKeyType.
				var trustedEntity = trustedEntities.SingleOrDefault(te => te.PublicKeyType == teSignature.SignatureType);

				if (trustedEntity == null)
				{
					continue;
				}

				// Each entity counts once. For example, two valid signatures of the same type give
				// a count of 1, so the message is rejected.
				if (signingEntities.Contains(trustedEntity))
				{
					continue;
				}

				var publicKey = RSAUtils.GetRSAPublicKeyFromX509PemString(trustedEntity.PublicKey);
				if (RSAUtils.VerifyData(pinMessage.PinmessageJsonOrigin, publicKey, teSignature))
				{
					signingEntities.Add(trustedEntity);
					validSignatureCount++;
				}
			}
			if (validSignatureCount >= 2)
			{
				return true;
			}
			return false;
		}

		private bool AddCertificateAndOrRevoke(SignedPinMessage pinMessage)
		{
			if (pinMessage == null || pinMessage.Commands == null)
			{
				return false;
			}

			// Returns false for no commands and no SSL key, and true for an SSL key with no
			// commands.
			if (pinMessage.Commands.Count <= 0 && string.IsNullOrEmpty(pinMessage.SslPublicKey))
			{
				return false;
			}

			if (pinMessage.Commands.Count <= 0)
			{
				return true;
			}

			var addCommandAccepted = false;
			foreach (var command in pinMessage.Commands)
			{
				var newPublicKey = RSAUtils.GetRSAPublicKeyFromX509PemString(command.CertificateToRevoke);
				var trustedEntities = _trustedPublicKeyStorageService.GetTrustedEntities().ToList();

				foreach (var trustedEntity in trustedEntities)
				{
					var trustedPublicKey = RSAUtils.GetRSAPublicKeyFromX509PemString(trustedEntity.PublicKey);

					if (!trustedPublicKey.Equals(newPublicKey))
					{
						continue;
					}

					if (trustedEntity.PublicKeyType != command.SignatureType)
					{
						continue;
					}

					// Every trusted entity whose key equals CertificateToRevoke and whose type
					// equals SignatureType gets AertificateToAdd as its new key, which is then
					// saved.
					trustedEntity.PublicKey = command.AertificateToAdd;
					_trustedPublicKeyStorageService.SetTrustedEntity(trustedEntity);
					addCommandAccepted = true;
				}
			}

			return addCommandAccepted;
		}
	}
}
