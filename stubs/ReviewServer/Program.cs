// A stand-in for the review server's SOAP service (SOAP 1.1, document/literal, wrapped), for
// tests and local runs where no real review server can be had. It keeps everything in memory,
// starting from the users and groups of seed.xml beside it, and answers on
// http://127.0.0.1:PORT/ (any path) until it is killed.
//
// Usage: ReviewServer.exe [PORT [SEED_FILE]]   (PORT defaults to 8088)
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace ReviewServer
{
    internal static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        private static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8088;
            string seedFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml");
            Service service = new Service(new Store(seedFile));

            HttpListener listener = new HttpListener();
            // Both names: the listener matches a request's Host header against the prefixes.
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Prefixes.Add("http://localhost:" + port + "/");
            try
            {
                listener.Start();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Cannot listen on port " + port + ": " + e.Message);
                return 1;
            }
            Console.WriteLine("Review server stand-in listening on http://127.0.0.1:" + port + "/");
            Console.Out.Flush();

            // One request at a time, so the store needs no locking.
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    if (context.Request.HttpMethod == "POST")
                        AnswerSoap(context, service);
                    else
                        AnswerPage(context, service);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private static void AnswerSoap(HttpListenerContext context, Service service)
        {
            string operation = "?";
            XElement answer;
            try
            {
                XDocument request;
                try
                {
                    request = XDocument.Load(context.Request.InputStream);
                }
                catch (XmlException e)
                {
                    throw new ServiceFault(400, "The request is not XML: " + e.Message);
                }
                XElement body = request.Root == null ? null : request.Root.Elements().FirstOrDefault(e => e.Name.LocalName == "Body");
                XElement call = body == null ? null : body.Elements().FirstOrDefault();
                if (call == null)
                    throw new ServiceFault(400, "The request has no SOAP body");
                operation = call.Name.LocalName;
                answer = new XElement(Service.Msg + operation + "Response",
                    new XAttribute("xmlns", Service.Msg.NamespaceName),
                    service.Call(operation, call, context.Request.Url));
            }
            catch (Exception e)
            {
                string text = e is ServiceFault ? e.Message : "500: " + e.Message;
                Console.Error.WriteLine(operation + ": " + text);
                context.Response.StatusCode = 500;
                answer = new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Server"),
                    new XElement("faultstring", text));
            }

            XElement envelope = new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soap", Soap.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "xsi", Service.Xsi.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "t", Service.Types.NamespaceName),
                new XElement(Soap + "Body", answer));
            using (MemoryStream buffer = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(buffer, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                    envelope.WriteTo(writer);
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = buffer.Length;
                context.Response.OutputStream.Write(buffer.ToArray(), 0, (int)buffer.Length);
            }
        }

        /// <summary>
        /// GET: the pages behind the management and view URLs the service hands out.
        /// </summary>
        private static void AnswerPage(HttpListenerContext context, Service service)
        {
            string contentType;
            string page = service.Page(context.Request.Url, out contentType);
            if (page == null)
            {
                context.Response.StatusCode = 404;
                contentType = "text/plain; charset=utf-8";
                page = "Nothing here. This server answers SOAP calls by POST.";
            }
            byte[] bytes = new UTF8Encoding(false).GetBytes(page);
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
