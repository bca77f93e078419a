// Stand-in for the update server that the version check asks (the vendor's version page).
// Usage:
//   mono UpdateServer.exe PORT KEY VERSION
// Listens on 127.0.0.1:PORT only. It is reached as an HTTP proxy: the version check asks its
// fixed vendor address, and the standard proxy setting of the host process (for example
// http_proxy=http://127.0.0.1:PORT) sends that request here. Every GET, whatever address it
// names, is answered with a version page that carries VERSION between two KEY markers
// (KEY__VERSION__KEY). It prints "Listening on 127.0.0.1:PORT" once it accepts requests and
// "Answered URL" for each request, then runs until its standard input ends.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UpdateServer
{
    internal static class Server
    {
        private static int Main(string[] args)
        {
            int port = int.Parse(args[0]);
            string page = "<html><body>" + args[1] + "__" + args[2] + "__" + args[1] + "</body></html>";
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread serve = new Thread(() => Serve(listener, page)) { IsBackground = true };
            serve.Start();
            Console.WriteLine("Listening on 127.0.0.1:" + port);
            Console.In.ReadToEnd();
            listener.Stop();
            return 0;
        }

        private static void Serve(TcpListener listener, string page)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string requestLine = reader.ReadLine() ?? "";
                    string header;
                    while (!string.IsNullOrEmpty(header = reader.ReadLine()))
                    {
                    }
                    byte[] body = Encoding.UTF8.GetBytes(page);
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(body, 0, body.Length);
                    string[] parts = requestLine.Split(' ');
                    Console.WriteLine("Answered " + (parts.Length > 1 ? parts[1] : requestLine));
                }
            }
        }
    }
}
