// Stand-in for the licence server of the 002 licence engine. Usage:
//   mono LicenseServer.exe URL          (for example http://127.0.0.1:PORT/)
// Serves the SOAP ActivationService (operation Activate, namespace http://tempuri.org/) over HTTP
// at URL and answers every request with the refusal reply: one byte, 1. It
// prints "Listening on URL" once it accepts requests, and "Refused N bytes" for each request it
// answered, then runs until its standard input ends.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace LicenseServer
{
    internal static class Server
    {
        private const string Refusal =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
            "<ActivateResponse xmlns=\"http://tempuri.org/\"><ActivateResult>AQ==</ActivateResult></ActivateResponse>" +
            "</soap:Body></soap:Envelope>";

        private static int Main(string[] args)
        {
            string url = args[0];
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Thread serve = new Thread(() => Serve(listener)) { IsBackground = true };
            serve.Start();
            Console.WriteLine("Listening on " + url);
            Console.In.ReadToEnd();
            listener.Stop();
            return 0;
        }

        private static void Serve(HttpListener listener)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                string request;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    request = reader.ReadToEnd();
                }
                byte[] reply = Encoding.UTF8.GetBytes(Refusal);
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = reply.Length;
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
                Console.WriteLine("Refused " + ActivateBytes(request) + " bytes");
            }
        }

        /// <summary>
        /// The length of the request's licence argument (base64 in the Activate element), -1 when
        /// the request holds none.
        /// </summary>
        private static int ActivateBytes(string request)
        {
            int start = request.IndexOf("<license>", StringComparison.Ordinal);
            int end = request.IndexOf("</license>", StringComparison.Ordinal);
            if (start < 0 || end < start)
            {
                return -1;
            }
            start += "<license>".Length;
            return Convert.FromBase64String(request.Substring(start, end - start)).Length;
        }
    }
}
