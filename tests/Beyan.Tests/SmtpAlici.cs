/*
 * Listens on loopback in a background thread and serves one SMTP client at a time through a
 * minimal dialogue. It greets, advertises AUTH PLAIN on EHLO, keeps the decoded login in Giris and
 * adds each DATA body to Mailler. It ends a session on QUIT and answers 250 ok to anything else.
 * Tests point mail settings at Port and dispose the receiver to stop it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Beyan.Tests
{
    /// <summary>
    /// A tiny SMTP receiver on a loopback port (a free one unless given): answers one client at a time and keeps the
    /// DATA of each mail it gets and the AUTH PLAIN login.
    /// </summary>
    public class SmtpAlici : IDisposable
    {
        private TcpListener dinleyici;
        public int Port;
        public List<string> Mailler = new List<string>();
        public string Giris = "";

        public SmtpAlici(int port = 0)
        {
            dinleyici = new TcpListener(IPAddress.Loopback, port);
            dinleyici.Start();
            // With port 0 the system picks a free port, so the real one is read back from the
            // endpoint after Start.
            Port = ((IPEndPoint)dinleyici.LocalEndpoint).Port;
            Thread t = new Thread(dinle);
            t.IsBackground = true;
            t.Start();
        }

        private void dinle()
        {
            // Once Dispose stops the listener, AcceptTcpClient throws. That exception, or any
            // exception from a session, ends the loop and the thread.
            try
            {
                while (true)
                {
                    using (TcpClient c = dinleyici.AcceptTcpClient())
                        konus(c.GetStream());
                }
            }
            catch (Exception) { }
        }

        private void konus(NetworkStream s)
        {
            StreamReader r = new StreamReader(s, Encoding.ASCII);
            StreamWriter w = new StreamWriter(s, Encoding.ASCII);
            w.NewLine = "\r\n";
            // SMTP lines end in CRLF. Without AutoFlush each reply would stay in the buffer while
            // the client waits for it.
            w.AutoFlush = true;
            w.WriteLine("220 localhost");
            string satir;
            while ((satir = r.ReadLine()) != null)
            {
                // Commands are matched upper-cased, but the AUTH PLAIN argument is cut from the
                // original line after its 11 characters because Base64 is case-sensitive. Its
                // decoded form is authzid, user and password separated by NUL characters.
                string komut = satir.ToUpperInvariant();
                if (komut.StartsWith("EHLO")) { w.WriteLine("250-localhost"); w.WriteLine("250 AUTH PLAIN"); }
                else if (komut.StartsWith("AUTH PLAIN ")) { Giris = Encoding.UTF8.GetString(Convert.FromBase64String(satir.Substring(11))); w.WriteLine("235 ok"); }
                else if (komut.StartsWith("DATA"))
                {
                    w.WriteLine("354 go on");
                    StringBuilder sb = new StringBuilder();
                    while ((satir = r.ReadLine()) != null && satir != ".")
                        sb.Append(satir).Append("\r\n");
                    lock (Mailler) Mailler.Add(sb.ToString());
                    w.WriteLine("250 ok");
                }
                else if (komut.StartsWith("QUIT"))
                {
                    w.WriteLine("221 bye");
                    return;
                }
                else
                    w.WriteLine("250 ok");
            }
        }

        public void Dispose()
        {
            dinleyici.Stop();
        }
    }
}
