/*
 * Starts one database server process for the whole test run and gives each test a freshly named
 * database, which the static AppSettings.MainDB then points at. Baslat returns at once while that
 * process is still running, so every test can call YeniDB. The port and temp folder it picks stay
 * in public static fields for other tests to read, and the process is killed when the test process
 * exits.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Framework.lib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Beyan.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in once for the test run (stubs/sqlserver/server.py) and hands
    /// out a fresh database, made from 003_Beyan/db/schema.sql, to each caller.
    /// </summary>
    public static class TestDb
    {
        private static Process sunucu;
        public static int Port;
        public static string Klasor;

        public static string RepoKoku
        {
            get
            {
                // Walks up from the test binaries' folder one parent at a time until it finds a
                // folder holding Beyan.sln. At the filesystem root GetDirectoryName returns null,
                // and Path.Combine then throws.
                string d = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(d, "Beyan.sln"))) d = Path.GetDirectoryName(d);
                return d;
            }
        }

        private static void Baslat()
        {
            if (sunucu != null && !sunucu.HasExited) return;
            // Binding to port 0 lets the OS pick a free loopback port. The listener is stopped at
            // once so the server script can take that number.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Klasor = Path.Combine(Path.GetTempPath(), "beyantest_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(Klasor);
            ProcessStartInfo psi = new ProcessStartInfo("python3",
                "\"" + Path.Combine(RepoKoku, "stubs/sqlserver/server.py") + "\" --until-stdin-closes --port " + Port + " --dir \"" + Klasor + "\"");
            psi.UseShellExecute = false;
            // The script is started with --until-stdin-closes, and redirecting stdin gives it a
            // pipe that the test process holds.
            psi.RedirectStandardInput = true;
            sunucu = Process.Start(psi);
            AppDomain.CurrentDomain.ProcessExit += delegate { try { sunucu.Kill(); } catch { } };
            // Polls up to 100 times, 100 ms apart (about 10 seconds), until a TCP connect
            // succeeds.
            for (int i = 0; i < 100; i++)
            {
                try { using (TcpClient c = new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new Exception("SQL Server stand-in did not start");
        }

        /// <summary>Points AppSettings.MainDB at a new database and returns its parameters.</summary>
        public static DBConnectParams YeniDB()
        {
            Baslat();
            DBConnectParams p = new DBConnectParams();
            p.Server = "127.0.0.1," + Port;
            // The name is "t" plus ten hex digits plus ".accdb", so every call gets a new
            // database.
            p.DBName = "t" + Guid.NewGuid().ToString("N").Substring(0, 10) + ".accdb";
            p.UserName = "admin";
            p.Password = "";
            p.ProviderType = PROVIDERTYPE.SQL;
            // Static helpers that take no connection, such as DataUtil.getValue, read whatever
            // MainDB names, so after this call they work against the new database.
            AppSettings.MainDB = p;
            DBObject.dbGen = null;
            return p;
        }
    }
}
