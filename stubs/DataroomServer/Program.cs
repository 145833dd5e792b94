// Stand-in for the dataroom server's web host (IIS hosting EvdavexWebService/v3/Services.svc):
// a TLS listener on 127.0.0.1 with a minimal HTTP/1.1 reader/writer that hands SOAP requests
// to the endpoint named in the path. Mono's ServiceHost/HttpListener fail for MTOM and TLS here.
// Usage: mono DataroomServer.exe --port P --data DIR [--cert server.pfx] [--seed seed.xml]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using SydaRel.EvdavexServices;

namespace DataroomServer
{
    /// <summary>
    /// Main reads its arguments as --name value pairs and opens the certificate, which defaults to
    /// server.pfx in the data folder. It seeds the Store from seed.xml beside the executable unless
    /// told otherwise, and maps each endpoint name to a SoapDispatcher over one shared Services
    /// instance, passing services.RequireSession for all but ISession and IPing. It then serves
    /// each accepted connection on its own background thread. Serve completes the TLS handshake and
    /// repeats HandleRequest until it returns false. HandleRequest reads the headers, answers
    /// Expect: 100-continue, reads a Content-Length or chunked body, and dispatches by the unquoted
    /// SOAPAction.
    /// </summary>
    static class Program
    {
        const string ServicePath = "/EvdavexWebService/v3/Services.svc/";
        static X509Certificate2 certificate;
        static readonly Dictionary<string, SoapDispatcher> endpoints = new Dictionary<string, SoapDispatcher>(StringComparer.OrdinalIgnoreCase);

        static int Main(string[] args)
        {
            var options = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2) options[args[i].TrimStart('-')] = args[i + 1];
            string Option(string name, string fallback) => options.TryGetValue(name, out var v) ? v : fallback;

            var data = Path.GetFullPath(Option("data", "data"));
            var exeDir = AppDomain.CurrentDomain.BaseDirectory;
            certificate = new X509Certificate2(Option("cert", Path.Combine(data, "server.pfx")), Option("cert-password", ""));
            var store = new Store(data);
            store.Seed(Option("seed", Path.Combine(exeDir, "seed.xml")));

            var services = new Services(store);
            endpoints["ISession"] = new SoapDispatcher(services, typeof(ISessionService));
            endpoints["IPing"] = new SoapDispatcher(services, typeof(IPingService));
            endpoints["IDataroom"] = new SoapDispatcher(services, typeof(IDataroomService), services.RequireSession);
            endpoints["IContent_MTOM"] = new SoapDispatcher(services, typeof(IContentService), services.RequireSession);
            endpoints["ICollaboration"] = new SoapDispatcher(services, typeof(ICollaborationService), services.RequireSession);
            endpoints["IReporting"] = new SoapDispatcher(services, typeof(IReportingService), services.RequireSession);
            endpoints["IDataroomAdmin"] = new SoapDispatcher(services, typeof(IDataroomAdminService), services.RequireSession);
            endpoints["ISearch"] = new SoapDispatcher(services, typeof(ISearchService), services.RequireSession);

            var listener = new TcpListener(IPAddress.Loopback, int.Parse(Option("port", "8443")));
            listener.Start();
            store.BaseUrl = string.Format("https://127.0.0.1:{0}/", ((IPEndPoint)listener.LocalEndpoint).Port);
            Console.WriteLine("Listening on " + store.BaseUrl);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (var ssl = new SslStream(client.GetStream(), false))
                {
                    ssl.AuthenticateAsServer(certificate, false, SslProtocols.Tls12, false);
                    var input = new BufferedStream(ssl);
                    while (HandleRequest(input, ssl)) { }
                }
            }
            catch (Exception e) when (e is IOException || e is AuthenticationException || e is ObjectDisposedException)
            {
                // the client closed the connection or failed the handshake
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
        }

        // Reads one request and writes its response; false when the connection is to be closed.
        static bool HandleRequest(Stream input, Stream output)
        {
            var requestLine = ReadLine(input);
            if (string.IsNullOrEmpty(requestLine)) return false;
            var parts = requestLine.Split(' ');
            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (var line = ReadLine(input); !string.IsNullOrEmpty(line); line = ReadLine(input))
            {
                int colon = line.IndexOf(':');
                if (colon > 0) headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            if (headers.TryGetValue("Expect", out var expect) && expect.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                Write(output, Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
            var body = ReadBody(input, headers);
            bool keepAlive = !(headers.TryGetValue("Connection", out var connection) && connection.Equals("close", StringComparison.OrdinalIgnoreCase));

            var path = parts.Length > 1 ? parts[1].Split('?')[0] : "/";
            SoapDispatcher dispatcher = null;
            if (parts[0] == "POST" && path.StartsWith(ServicePath, StringComparison.OrdinalIgnoreCase))
                endpoints.TryGetValue(path.Substring(ServicePath.Length).TrimEnd('/'), out dispatcher);
            if (dispatcher == null)
            {
                // No page of its own (GET /pinmessage included): this server offers no pin messages.
                WriteResponse(output, 404, "Not Found", "text/plain", Encoding.ASCII.GetBytes("Not Found"), keepAlive);
                return keepAlive;
            }
            headers.TryGetValue("Content-Type", out var contentType);
            headers.TryGetValue("SOAPAction", out var action);
            var reply = dispatcher.Dispatch((action ?? "").Trim('"'), contentType ?? "text/xml", body);
            // every reply closes the connection: Mono's client can hang on a reused or faulted one
            keepAlive = false;
            WriteResponse(output, reply.Status, reply.Status == 200 ? "OK" : "Internal Server Error", reply.ContentType, reply.Body, keepAlive);
            return keepAlive;
        }

        static byte[] ReadBody(Stream input, Dictionary<string, string> headers)
        {
            var body = new MemoryStream();
            if (headers.TryGetValue("Transfer-Encoding", out var te) && te.IndexOf("chunked", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                for (int size; (size = Convert.ToInt32(ReadLine(input).Split(';')[0].Trim(), 16)) > 0; ReadLine(input))
                    Copy(input, body, size);
                while (!string.IsNullOrEmpty(ReadLine(input))) { }
            }
            else if (headers.TryGetValue("Content-Length", out var length))
            {
                Copy(input, body, long.Parse(length));
            }
            return body.ToArray();
        }

        static void Copy(Stream input, Stream output, long count)
        {
            var buffer = new byte[81920];
            while (count > 0)
            {
                int read = input.Read(buffer, 0, (int)Math.Min(buffer.Length, count));
                if (read <= 0) throw new IOException("connection closed in the body");
                output.Write(buffer, 0, read);
                count -= read;
            }
        }

        static string ReadLine(Stream input)
        {
            var line = new StringBuilder();
            for (int b; (b = input.ReadByte()) != '\n'; )
            {
                if (b < 0) return line.Length == 0 ? null : line.ToString();
                if (b != '\r') line.Append((char)b);
            }
            return line.ToString();
        }

        static void WriteResponse(Stream output, int status, string reason, string contentType, byte[] body, bool keepAlive)
        {
            var head = string.Format("HTTP/1.1 {0} {1}\r\nContent-Type: {2}\r\nContent-Length: {3}\r\nConnection: {4}\r\n\r\n",
                status, reason, contentType, body.Length, keepAlive ? "keep-alive" : "close");
            Write(output, Encoding.ASCII.GetBytes(head));
            Write(output, body);
        }

        static void Write(Stream output, byte[] bytes)
        {
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }
    }
}
