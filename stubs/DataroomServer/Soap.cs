// Stand-in for the WCF dispatcher of the dataroom server (basicHttpBinding, SOAP 1.1, MTOM on
// IContent_MTOM): reads the envelope (and MTOM parts), finds the operation of the contract by its
// SOAPAction, reads the parameters with DataContractSerializer and SydaRel's contract classes, calls
// the handler method of the same name and writes the reply or an EvdavexFault fault.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using SydaRel.EvdavexServices;

namespace DataroomServer
{
    /// <summary>A fault a handler raises; sent as &lt;detail&gt;&lt;EvdavexFault&gt;.</summary>
    sealed class ServiceFault : Exception
    {
        public readonly EvdavexFault Detail;
        public ServiceFault(EvdavexFaultCode code, EvdavexFaultCode subCode, string text, int? dataroomId = null) : base(text)
        {
            Detail = new EvdavexFault { Code = code, CodeValue = (int)code, SubCode = subCode, SubCodeValue = (int)subCode, Description = text, DataroomID = dataroomId };
        }
    }

    sealed class SoapRequest
    {
        [ThreadStatic] public static SoapRequest Current;
        public XElement Header, Operation;
        public bool Mtom;
        public readonly Dictionary<string, byte[]> Parts = new Dictionary<string, byte[]>();

        /// <summary>Text of a header's child element, matched by local names (e.g. SessionKey/Value).</summary>
        public string HeaderText(string header, string child) =>
            Header?.Elements().FirstOrDefault(e => e.Name.LocalName == header)?.Elements().FirstOrDefault(e => e.Name.LocalName == child)?.Value;
    }

    sealed class SoapReply
    {
        public int Status;
        public string ContentType;
        public byte[] Body;
    }

    sealed class SoapDispatcher
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/", Tempuri = "http://tempuri.org/", XopNs = "http://www.w3.org/2004/08/xop/include";
        static readonly Type[] KnownTypes = typeof(BLItem).Assembly.GetTypes()
            .Where(t => t.IsDefined(typeof(DataContractAttribute), false) && (typeof(BLItem).IsAssignableFrom(t) || typeof(User).IsAssignableFrom(t) || typeof(SearchCriteria).IsAssignableFrom(t)))
            .ToArray();
        readonly object target;
        readonly Action beforeCall;
        readonly Dictionary<string, MethodInfo> operations = new Dictionary<string, MethodInfo>();

        public SoapDispatcher(object target, Type contract, Action beforeCall = null)
        {
            this.target = target;
            this.beforeCall = beforeCall;
            foreach (var method in contract.GetMethods())
            {
                var op = method.GetCustomAttribute<OperationContractAttribute>();
                if (op != null && !typeof(System.Threading.Tasks.Task).IsAssignableFrom(method.ReturnType))
                    operations[op.Action] = method;
            }
        }

        public SoapReply Dispatch(string action, string contentType, byte[] body)
        {
            var request = new SoapRequest { Mtom = contentType.StartsWith("multipart/", StringComparison.OrdinalIgnoreCase) };
            try
            {
                Parse(request, contentType, body);
                SoapRequest.Current = request;
                // An action the contract lacks is answered here with an EvdavexFault whose code
                // and subcode are NotImplemented. WCF instead answers with its own
                // ActionNotSupported fault, which carries no EvdavexFault detail.
                if (!operations.TryGetValue(action, out var op))
                    throw new ServiceFault(EvdavexFaultCode.NotImplemented, EvdavexFaultCode.NotImplemented, "Unknown action " + action);
                var parameters = op.GetParameters();
                var handler = target.GetType().GetMethod(op.Name, parameters.Select(p => p.ParameterType).ToArray());
                if (handler == null)
                    throw new ServiceFault(EvdavexFaultCode.NotImplemented, EvdavexFaultCode.NotImplemented, op.Name + " is not offered by this server");
                var args = parameters.Length == 1 && IsMessageContract(parameters[0].ParameterType)
                    ? new[] { ReadMessage(parameters[0].ParameterType, request) }
                    : parameters.Select(p => ReadParameter(request.Operation, p)).ToArray();
                object result = null;
                lock (target)
                {
                    beforeCall?.Invoke();
                    try { result = handler.Invoke(target, args); }
                    catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                }
                return Reply(request.Mtom, 200, (w, parts) => WriteResult(w, parts, op, result, request.Mtom));
            }
            catch (Exception e)
            {
                if (!(e is ServiceFault)) Console.Error.WriteLine(e);
                // Any other exception goes out as an UnknownError EvdavexFault that carries the
                // exception's message. By default, without IncludeExceptionDetailInFaults, WCF
                // sends a generic fault that does not reveal the message.
                var detail = (e as ServiceFault)?.Detail ?? new ServiceFault(EvdavexFaultCode.UnknownError, EvdavexFaultCode.UnknownError, e.Message).Detail;
                return Reply(request.Mtom, 500, (w, parts) => WriteFault(w, detail));
            }
            finally
            {
                SoapRequest.Current = null;
            }
        }

        // ---- reading ----

        static void Parse(SoapRequest request, string contentType, byte[] body)
        {
            var xml = body;
            if (request.Mtom)
            {
                int pos = 0;
                var boundary = ContentTypeParameter(contentType, "boundary");
                if (boundary == null && body.Length > 2 && body[0] == '-' && body[1] == '-')
                    boundary = Encoding.ASCII.GetString(body, 2, IndexOf(body, Crlf, 0) - 2);
                else if (boundary == null)
                    // Mono's client writes MIME-Version and the whole multipart Content-Type at the start of the body.
                    boundary = ContentTypeParameter(ReadPartHeaders(body, ref pos).TryGetValue("Content-Type", out var ct) ? ct : "", "boundary");
                var parts = SplitMultipart(body, pos, boundary);
                xml = parts[0].Value;
                foreach (var part in parts.Skip(1))
                    request.Parts[part.Key.Trim('<', '>')] = part.Value;
            }
            var envelope = XDocument.Load(new MemoryStream(xml), LoadOptions.PreserveWhitespace).Root;
            request.Header = envelope.Element(XName.Get("Header", SoapNs));
            request.Operation = envelope.Element(XName.Get("Body", SoapNs))?.Elements().FirstOrDefault();
        }

        static object ReadParameter(XElement operation, ParameterInfo p)
        {
            var element = operation?.Elements().FirstOrDefault(e => e.Name.LocalName == p.Name);
            if (element == null) return p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null;
            return ReadValue(element, p.ParameterType);
        }

        static object ReadMessage(Type type, SoapRequest request)
        {
            var message = Activator.CreateInstance(type);
            foreach (var field in type.GetFields())
            {
                var header = field.GetCustomAttribute<MessageHeaderAttribute>();
                var member = field.GetCustomAttribute<MessageBodyMemberAttribute>();
                if (header == null && member == null) continue;
                var container = header != null ? request.Header : request.Operation;
                var name = XName.Get((header != null ? header.Name : member.Name) ?? field.Name, (header != null ? header.Namespace : member.Namespace) ?? "");
                var element = container?.Element(name);
                if (element != null) field.SetValue(message, ReadValue(element, field.FieldType));
            }
            return message;
        }

        static object ReadValue(XElement element, Type type)
        {
            if (typeof(Stream).IsAssignableFrom(type))
            {
                var include = element.Element(XName.Get("Include", XopNs));
                if (include == null) return new MemoryStream(Convert.FromBase64String(element.Value));
                var cid = Uri.UnescapeDataString(include.Attribute("href").Value.Substring("cid:".Length));
                return new MemoryStream(SoapRequest.Current.Parts[cid]);
            }
            // prefixes declared further up (used in i:type values) are copied onto the element read
            var copy = new XElement(element);
            for (var ancestor = element.Parent; ancestor != null; ancestor = ancestor.Parent)
                foreach (var ns in ancestor.Attributes().Where(a => a.Name.Namespace == XNamespace.Xmlns))
                    if (copy.Attribute(ns.Name) == null) copy.Add(new XAttribute(ns.Name, ns.Value));
            using (var reader = XmlReader.Create(new StringReader(copy.ToString(SaveOptions.DisableFormatting))))
                return new DataContractSerializer(type, element.Name.LocalName, element.Name.NamespaceName, KnownTypes).ReadObject(reader);
        }

        // ---- writing ----

        static void WriteResult(XmlWriter w, List<byte[]> parts, MethodInfo op, object result, bool mtom)
        {
            var type = op.ReturnType;
            var contract = type.GetCustomAttribute<MessageContractAttribute>();
            if (contract == null)
            {
                w.WriteStartElement("s", "Body", SoapNs);
                w.WriteStartElement(op.Name + "Response", Tempuri);
                if (type != typeof(void)) Serialize(w, result, type, op.Name + "Result", Tempuri);
                w.WriteEndElement();
                w.WriteEndElement();
                return;
            }
            var fields = type.GetFields();
            w.WriteStartElement("s", "Header", SoapNs);
            foreach (var f in fields.Where(f => f.IsDefined(typeof(MessageHeaderAttribute))))
            {
                var h = f.GetCustomAttribute<MessageHeaderAttribute>();
                Serialize(w, f.GetValue(result), f.FieldType, h.Name ?? f.Name, h.Namespace ?? "");
            }
            w.WriteEndElement();
            w.WriteStartElement("s", "Body", SoapNs);
            if (contract.IsWrapped) w.WriteStartElement(contract.WrapperName ?? type.Name, contract.WrapperNamespace ?? "");
            foreach (var f in fields.Where(f => f.IsDefined(typeof(MessageBodyMemberAttribute))).OrderBy(f => f.GetCustomAttribute<MessageBodyMemberAttribute>().Order))
            {
                var b = f.GetCustomAttribute<MessageBodyMemberAttribute>();
                if (!typeof(Stream).IsAssignableFrom(f.FieldType))
                {
                    Serialize(w, f.GetValue(result), f.FieldType, b.Name ?? f.Name, b.Namespace ?? "");
                    continue;
                }
                var bytes = new MemoryStream();
                using (var stream = (Stream)f.GetValue(result)) stream?.CopyTo(bytes);
                w.WriteStartElement(b.Name ?? f.Name, b.Namespace ?? "");
                if (mtom)
                {
                    parts.Add(bytes.ToArray());
                    w.WriteStartElement("xop", "Include", XopNs);
                    w.WriteAttributeString("href", "cid:" + PartId(parts.Count));
                    w.WriteEndElement();
                }
                else
                {
                    w.WriteBase64(bytes.GetBuffer(), 0, (int)bytes.Length);
                }
                w.WriteEndElement();
            }
            if (contract.IsWrapped) w.WriteEndElement();
            w.WriteEndElement();
        }

        static void WriteFault(XmlWriter w, EvdavexFault detail)
        {
            w.WriteStartElement("s", "Body", SoapNs);
            w.WriteStartElement("s", "Fault", SoapNs);
            w.WriteElementString("faultcode", "s:Client");
            w.WriteStartElement("faultstring");
            w.WriteAttributeString("xml", "lang", null, "en-US");
            w.WriteString(detail.Description ?? detail.SubCode.ToString());
            w.WriteEndElement();
            w.WriteStartElement("detail");
            new DataContractSerializer(typeof(EvdavexFault)).WriteObject(w, detail);
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();
        }

        static void Serialize(XmlWriter w, object value, Type type, string name, string ns) =>
            new DataContractSerializer(type, name, ns, KnownTypes).WriteObject(w, value);

        static string PartId(int n) => n + ".part@dataroomserver";

        /// <summary>Writes the envelope (the callback writes Header/Body) as text/xml, or as an MTOM package when the request was one.</summary>
        static SoapReply Reply(bool mtom, int status, Action<XmlWriter, List<byte[]>> writeContent)
        {
            var xml = new MemoryStream();
            var parts = new List<byte[]>();
            using (var w = XmlWriter.Create(xml, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartElement("s", "Envelope", SoapNs);
                writeContent(w, parts);
                w.WriteEndElement();
            }
            if (!mtom) return new SoapReply { Status = status, ContentType = "text/xml; charset=utf-8", Body = xml.ToArray() };

            const string boundary = "uuid:dataroomserver-mime-boundary";
            var package = new MemoryStream();
            void Ascii(string s) { var b = Encoding.ASCII.GetBytes(s); package.Write(b, 0, b.Length); }
            Ascii("--" + boundary + "\r\nContent-ID: <root.message@dataroomserver>\r\nContent-Transfer-Encoding: 8bit\r\nContent-Type: application/xop+xml;charset=utf-8;type=\"text/xml\"\r\n\r\n");
            xml.WriteTo(package);
            for (int i = 0; i < parts.Count; i++)
            {
                Ascii("\r\n--" + boundary + "\r\nContent-ID: <" + PartId(i + 1) + ">\r\nContent-Transfer-Encoding: binary\r\nContent-Type: application/octet-stream\r\n\r\n");
                package.Write(parts[i], 0, parts[i].Length);
            }
            Ascii("\r\n--" + boundary + "--\r\n");
            return new SoapReply
            {
                Status = status,
                ContentType = "multipart/related; type=\"application/xop+xml\"; start=\"<root.message@dataroomserver>\"; boundary=\"" + boundary + "\"; start-info=\"text/xml\"",
                Body = package.ToArray()
            };
        }

        // ---- MIME helpers ----

        static readonly byte[] Crlf = { 13, 10 };

        static bool IsMessageContract(Type type) => type.IsDefined(typeof(MessageContractAttribute), false);

        static string ContentTypeParameter(string contentType, string name)
        {
            var m = Regex.Match(contentType, @"(?:^|;)\s*" + name + @"\s*=\s*(?:""([^""]*)""|([^;\s]+))", RegexOptions.IgnoreCase);
            return m.Success ? (m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value) : null;
        }

        /// <summary>Parts as (Content-ID, content); the root part first.</summary>
        static List<KeyValuePair<string, byte[]>> SplitMultipart(byte[] body, int pos, string boundary)
        {
            var parts = new List<KeyValuePair<string, byte[]>>();
            var delimiter = Encoding.ASCII.GetBytes("\r\n--" + boundary);
            int at = IndexOf(body, Encoding.ASCII.GetBytes("--" + boundary), pos);
            while (at >= 0)
            {
                int p = at + delimiter.Length - 2;
                if (p + 1 < body.Length && body[p] == '-' && body[p + 1] == '-') break;
                p = IndexOf(body, Crlf, p) + 2;
                var headers = ReadPartHeaders(body, ref p);
                int next = IndexOf(body, delimiter, p);
                if (next < 0) break;
                var content = new byte[next - p];
                Array.Copy(body, p, content, 0, content.Length);
                parts.Add(new KeyValuePair<string, byte[]>(headers.TryGetValue("Content-ID", out var id) ? id : "", content));
                at = next + 2;
            }
            return parts;
        }

        static Dictionary<string, string> ReadPartHeaders(byte[] body, ref int pos)
        {
            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            while (pos < body.Length)
            {
                int end = IndexOf(body, Crlf, pos);
                if (end < 0) end = body.Length;
                var line = Encoding.ASCII.GetString(body, pos, end - pos);
                pos = end + 2;
                if (line.Length == 0) break;
                int colon = line.IndexOf(':');
                if (colon > 0) headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            return headers;
        }

        static int IndexOf(byte[] data, byte[] pattern, int start)
        {
            for (int i = start; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j]) j++;
                if (j == pattern.Length) return i;
            }
            return -1;
        }
    }
}
