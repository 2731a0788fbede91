using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Common;
using Common.PO;
using Microsoft.Win32;
using TSMgr;
using Xunit;

namespace Hosts.Tests
{
    /// <summary>
    /// ServerCtrl.GetServerState from the processes and the State value the server writes. The
    /// processes are copies of sleep named TSMgrSvc / TSHost: Mono names a process after its
    /// executable. StartServer / ShutdownServer run in bin/server, where TSMgr is started.
    /// </summary>
    public class ServerCtrlTests : IDisposable
    {
        /// <summary>
        /// A separate folder for each test instance, so copies named TSMgrSvc never collide.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "hosts-tests-" + Guid.NewGuid().ToString("N"));
        readonly List<Process> started = new List<Process>();

        void Run(string name)
        {
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            // It is copied, not linked, so the running executable carries the service's name.
            File.Copy("/bin/sleep", path);
            // The copy is marked executable before it is started.
            Process.Start("chmod", "+x " + path).WaitForExit();
            // A 60 s sleep outlives the test. Dispose kills it.
            started.Add(Process.Start(path, "60"));
        }

        // Mono throws when a process of the machine exits between listing and naming; ask again.
        static ServerState State()
        {
            // Exceptions are caught while i < 5, so there are six tries at most and the sixth
            // failure is thrown.
            for (int i = 0; ; i++)
            {
                try
                {
                    return ServerCtrl.GetServerState();
                }
                catch (InvalidOperationException) when (i < 5)
                {
                }
            }
        }

        [Fact]
        public void NoService_Uninstalled()
        {
            // This assumes no TSMgrSvc process is running on the machine.
            Assert.Equal(ServerState.Uninstalled, State());
        }

        [Fact]
        public void ServiceWithoutHost_Stopped()
        {
            Run("TSMgrSvc");
            Assert.Equal(ServerState.Stopped, State());
        }

        [Fact]
        public void ServiceAndHost_StateFromRegistry()
        {
            Run("TSMgrSvc");
            Run("TSHost");
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Def.REG_TINYSERVER))
            {
                object old = key.GetValue("State");
                try
                {
                    key.SetValue("State", (int)ServerState.Running, RegistryValueKind.DWord);
                    Assert.Equal(ServerState.Running, State());
                    key.SetValue("State", (int)ServerState.Pending, RegistryValueKind.DWord);
                    Assert.Equal(ServerState.Pending, State());
                }
                finally
                {
                    // The machine-wide State value is restored, or removed if there was none.
                    // Passing false keeps DeleteValue from throwing when it is missing.
                    if (old != null)
                        key.SetValue("State", old, RegistryValueKind.DWord);
                    else
                        key.DeleteValue("State", false);
                }
            }
        }

        static bool Listens()
        {
            try
            {
                // A completed connect counts as listening. The client is closed at once.
                using (new TcpClient("127.0.0.1", ServerProfile.MasterServer_Port)) { }
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        static bool Within(int seconds, Func<bool> done)
        {
            // Polls every 250 ms, so 30 s allows 120 sleeps. The last done() after the loop is the
            // final check.
            for (int i = 0; i < seconds * 4 && !done(); i++)
                Thread.Sleep(250);
            return done();
        }

        [Fact]
        public void StartServer_TheServerListens_ShutdownServer_ItStops()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Security.sln")))
                root = Path.GetDirectoryName(root);
            string cwd = Environment.CurrentDirectory;
            // The current directory is process-wide, so it is restored in finally.
            Environment.CurrentDirectory = Path.Combine(root, "bin", "server");
            try
            {
                // The port must be free first, or the check below would pass without StartServer.
                Assert.False(Listens());
                ServerCtrl.StartServer();
                Assert.True(Within(30, Listens));
                ServerCtrl.ShutdownServer();
                Assert.True(Within(10, () => !Listens()));
            }
            finally
            {
                // This runs before the directory is restored, so the relative pid path resolves in
                // bin/server.
                if (File.Exists("TSMgrSvc.pid"))
                    ServerCtrl.ShutdownServer();
                Environment.CurrentDirectory = cwd;
            }
        }

        public void Dispose()
        {
            foreach (Process p in started)
            {
                // The process must have exited before its folder can be deleted below.
                p.Kill();
                p.WaitForExit();
            }
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }
    }
}
