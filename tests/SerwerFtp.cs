using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace tests
{
    // pyftpdlib on 127.0.0.1 with user "jan" / "tajne", writing to its own folder.
    public sealed class SerwerFtp : IDisposable
    {
        public readonly string Folder = Pomoc.NowyFolder();
        public readonly string Adres;
        readonly Process proces;

        public SerwerFtp()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Adres = "127.0.0.1:" + port;
            proces = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -u jan -P tajne -d " + Folder)
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            });
            proces.BeginErrorReadLine();
            proces.BeginOutputReadLine();
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new Exception("Serwer FTP nie wystartował");
        }

        public string Plik(string nazwa) { return Path.Combine(Folder, nazwa); }

        public void Dispose()
        {
            try { proces.Kill(); } catch (InvalidOperationException) { }
        }
    }
}
