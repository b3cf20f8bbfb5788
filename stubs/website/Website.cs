// Stand-in for the vendor's web site that "Check for latest version..." asks: a small HTTP server on
// 127.0.0.1 that answers every request, whatever host and path it names, with the version file
// beside it (read anew for each request). The program reaches it when http_proxy names it:
//   mono Website.exe 8317 &  http_proxy=http://127.0.0.1:8317/ mono DolphinTextEditorMenu.exe
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

public static class Website
{
    public static readonly string VersionFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dolphin-text-editor-menu-version.txt");

    public static void Main(string[] args)
    {
        var listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 8317);
        listener.Start();
        Console.WriteLine("Serving " + VersionFile + " on http://" + listener.LocalEndpoint);
        Serve(listener);
    }

    /// <summary>
    /// Answers the requests of the listener's clients, one after the other, until it is stopped
    /// </summary>
    public static void Serve(TcpListener listener)
    {
        while (true)
        {
            using (var client = listener.AcceptTcpClient())
            using (var stream = client.GetStream())
            {
                // the request's head ends with an empty line
                var reader = new StreamReader(stream, Encoding.ASCII);
                while (!string.IsNullOrEmpty(reader.ReadLine())) { }

                byte[] body = File.ReadAllBytes(VersionFile);
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
            }
        }
    }
}
