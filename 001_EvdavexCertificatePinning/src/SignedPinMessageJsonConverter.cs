using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Evdavex.CertificatePinning
{
    /// <summary>
    /// Converts a PinMessage from and to JSON.
    /// Adds the custom attribute Pinmessagejsonorigin (represents the json string of the signed pin message
    /// to a signed PinMessage). This is used for signature verification
    /// because the original json decoding of the signedPinMessage element may mess up the posistion of keys and values.
    /// </summary>
    public class SignedPinMessageJsonConverter : JsonConverter
    {
        /// <summary>
        /// Add the following objectType to the converter.
        /// </summary>
        /// <param name="objectType">Type of the object.</param>
        /// <returns>true if convert</returns>
        public override bool CanConvert(Type objectType)
        {
            // Only PinMessage is handled, so other types use the default serialization.
            return objectType == typeof(PinMessage);
        }

        /// <summary>
        /// Writes the object to the JSON string.
        /// </summary>
        /// <param name="writer">serialized object</param>
        /// <param name="value">to write</param>
        /// <param name="serializer">The JSON serialize</param>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // A fresh serializer without this converter, so it is not applied again to the same object.
            JsonSerializer.Create().Serialize(writer, value);
        }

        /// <summary>
        /// Reads the json.
        /// </summary>
        /// <param name="reader">The JsonReader</param>
        /// <param name="objectType">Type of the object.</param>
        /// <param name="existingValue">The existing value of object being read.</param>
        /// <param name="serializer">The calling serializer.</param>
        /// <returns>The object value</returns>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Parsing into a JObject means the body below is rebuilt text, not the raw received
            // bytes.
            string jsonString = JObject.Load(reader).ToString();
            // Uses a fresh default deserializer, not the given serializer, so this converter is
            // not applied again to the same object.
            PinMessage pinmessage = JsonConvert.DeserializeObject<PinMessage>(jsonString);

            string tmp = "signedPinMessage";

            // An entry without a "signedPinMessage" property gives an empty text and no signed message.
            string pinmessageJsonSub = JObject.Load(new JsonTextReader(new StringReader(jsonString)))[tmp]?.ToString() ?? string.Empty;
            String temp = Regex.Replace(pinmessageJsonSub, @"\t|\n|\r", string.Empty);
            // Removing all spaces, spaces inside string values included, gives a compact form. For
            // example {"a": "x y"} becomes {"a":"xy"}. The signature is checked against this text,
            // so the signer must sign the same form.
            pinmessage.PinmessageJsonOrigin = temp.Replace(" ", "");
            return pinmessage;
        }
    }
}
