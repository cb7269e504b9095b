// Stand-in for the licence activation web service (IntellilockWS.ActivationService, reached by the
// back-office program through its setting time_track_IntellilockWS_ActivationService): a SOAP 1.1
// endpoint on 127.0.0.1 that reads each request's operation and refuses it with a SOAP fault. It
// activates, renews and updates nothing.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace ActivationService
{
    public static class Program
    {
        /// <summary>
        /// ActivationService.exe [port] [seconds]: listens on http://127.0.0.1:port/ (8731 by default)
        /// until stopped, or for the given number of seconds.
        /// </summary>
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
            int seconds = args.Length > 1 ? int.Parse(args[1]) : 0;

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Activation service stand-in on http://127.0.0.1:" + port + "/ (refuses every request)");

            if (seconds > 0)
            {
                new Timer(_ => listener.Stop(), null, seconds * 1000, Timeout.Infinite);
            }

            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    break;
                }
                catch (ObjectDisposedException)
                {
                    break;
                }
                Refuse(context);
            }
            return 0;
        }

        /// <summary>
        /// Answers with HTTP 500 and a SOAP fault naming the operation that was asked for.
        /// </summary>
        private static void Refuse(HttpListenerContext context)
        {
            string operation = ReadOperation(context.Request);
            Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + operation + ": refused");

            XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
            XDocument fault = new XDocument(
                new XElement(soap + "Envelope",
                    new XAttribute(XNamespace.Xmlns + "soap", soap.NamespaceName),
                    new XElement(soap + "Body",
                        new XElement(soap + "Fault",
                            new XElement("faultcode", "soap:Server"),
                            new XElement("faultstring", "Activation refused: " + operation + " is not available on this server.")))));

            byte[] body = Encoding.UTF8.GetBytes(fault.Declaration + fault.ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = 500;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        /// <summary>
        /// The operation: the SOAPAction header's last part, else the first element of the SOAP body.
        /// </summary>
        private static string ReadOperation(HttpListenerRequest request)
        {
            string action = (request.Headers["SOAPAction"] ?? "").Trim('"');
            if (action != "")
            {
                return action.Substring(action.LastIndexOf('/') + 1);
            }
            try
            {
                using (StreamReader reader = new StreamReader(request.InputStream, request.ContentEncoding))
                {
                    XElement body = XDocument.Parse(reader.ReadToEnd()).Descendants().FirstOrDefault(e => e.Name.LocalName == "Body");
                    XElement call = body?.Elements().FirstOrDefault();
                    if (call != null)
                    {
                        return call.Name.LocalName;
                    }
                }
            }
            catch (Exception)
            {
            }
            return "(no operation)";
        }
    }
}
