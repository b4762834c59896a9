/*
 * Picks a free loopback port and starts the server as a python3 child process with its output
 * drained. The constructor returns only once the port accepts a connection, and Dispose kills the
 * process. With ssl, openssl first writes a one-day key and certificate next to Folder, and an
 * inline script runs instead of the module's command line.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace tests
{
    // pyftpdlib on 127.0.0.1 with user "jan" / "tajne", writing to its own folder;
    // with ssl it takes only TLS (its own certificate, which the tests trust while it runs).
    public sealed class SerwerFtp : IDisposable
    {
        public readonly string Folder = Pomoc.NowyFolder();
        public readonly string Adres;
        readonly Process proces;

        const string SerwerTls = @"import sys
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import TLS_FTPHandler
from pyftpdlib.servers import FTPServer
a = DummyAuthorizer(); a.add_user('jan', 'tajne', sys.argv[2], perm='elradfmwMT')
h = TLS_FTPHandler; h.authorizer = a; h.certfile = sys.argv[3]; h.tls_control_required = h.tls_data_required = True
FTPServer(('127.0.0.1', int(sys.argv[1])), h).serve_forever()
";

        public SerwerFtp(bool ssl = false)
        {
            // Port 0 lets the system choose a free port, which is read and then released for the
            // server to bind.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Adres = "127.0.0.1:" + port;
            string argumenty = "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -u jan -P tajne -d " + Folder;
            if (ssl)
            {
                Process.Start(new ProcessStartInfo("openssl", "req -x509 -newkey rsa:2048 -nodes -keyout " + Folder + ".pem -out " + Folder + ".pem -subj /CN=127.0.0.1 -days 1")
                { UseShellExecute = false, RedirectStandardError = true }).WaitForExit();
                File.WriteAllText(Folder + ".py", SerwerTls);
                // The script reads the port, home folder and certificate file as sys.argv 1 to 3.
                argumenty = Folder + ".py " + port + " " + Folder + " " + Folder + ".pem";
                // The callback is process-wide, so every ServicePointManager connection accepts
                // any certificate until Dispose resets it to null.
                ServicePointManager.ServerCertificateValidationCallback = (s, c, ch, e) => true;
            }
            proces = Process.Start(new ProcessStartInfo("/usr/bin/python3", argumenty)
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            });
            // Reading both streams keeps the child from blocking on a full pipe.
            proces.BeginErrorReadLine();
            proces.BeginOutputReadLine();
            // Up to 100 attempts 100 ms apart, about 10 seconds, before giving up.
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
            // Kill throws InvalidOperationException when the process has already exited, and that
            // case is ignored.
            try { proces.Kill(); } catch (InvalidOperationException) { }
            ServicePointManager.ServerCertificateValidationCallback = null;
        }
    }
}
