/*
 * Shared helpers for the UI tests: they drive WinForms on the test's own thread by pumping its
 * message queue, open a filled-in main window, dismiss message boxes on a timer, and provide a
 * class fixture that runs MallSites.exe under mono on a free loopback port. Tests call Pump after
 * any action that finishes through window messages. Answer must be started before the call that
 * shows the box, because that call blocks until the box closes. Tests run one at a time, since
 * they share files under AppData, Settings.Default and process-wide state such as MALLSITES_URL.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MallLauncher.Tests
{
    /// <summary>Helpers for driving the forms on the test's own thread.</summary>
    static class Ui
    {
        internal static string AppData { get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData); } }

        /// <summary>Runs the thread's messages until done() or the time runs out.</summary>
        internal static void Pump(Func<bool> done, int seconds = 30)
        {
            // done() is checked before each round, so a condition that is already true returns at
            // once. When the limit passes, Pump returns quietly and the caller's own Assert
            // reports the failure. Each round handles pending messages and then sleeps 20 ms.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches every nested control. No match throws IndexOutOfRangeException, and a
            // control of another type throws InvalidCastException, so a renamed control fails the
            // test at once.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>F_Main reads key.dat, which Program.cs makes sure exists; this one is not a valid key.</summary>
        internal static F_Main OpenMain()
        {
            Directory.CreateDirectory(AppData + "/SampleVendor/MallLauncher");
            // Writes the same 12-character key that LicenceTests expects Check to refuse, so the
            // window opens without a valid key.
            File.WriteAllText(AppData + "/SampleVendor/MallLauncher/key.dat", "SLSSSSSSSSSS");
            F_Main main = new F_Main();
            // Show, not ShowDialog, so the call returns and the test can set controls and pump
            // messages itself.
            main.Show();
            return main;
        }

        /// <summary>Answers the next message box with the given button, so that no test hangs on it.</summary>
        internal static System.Windows.Forms.Timer Answer(DialogResult result)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                // Runs every 200 ms and spots a message box by its form's type name. The timer
                // stops before setting DialogResult, so each timer answers one box only.
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        timer.Stop();
                        f.DialogResult = result;
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }
    }

    /// <summary>Starts the MallSites stand-in with this test's own accounts and points the engine at it.</summary>
    public sealed class MallSitesServer : IDisposable
    {
        readonly Process server;

        public MallSitesServer()
        {
            // Port 0 makes the system pick a free loopback port. The listener is stopped at once
            // so the server process can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string accounts = Path.GetTempFileName();
            File.WriteAllLines(accounts, new[] {
                "yahoo.login=y-id", "yahoo.passwd=y-pass",
                "amazon.email=a@example.jp", "amazon.password=a-pass",
                "bidders.login_id=b@example.jp", "bidders.password=b-pass",
                "groupon.skey=g-key", "groupon.shop_id=g-id", "groupon.shop_passwd=g-pass",
                "ponpare.clientId=p-id", "ponpare.clientPwd=p-pass",
                "colorme.id=c-id", "colorme.password=c-pass" });
            string exe = Path.Combine(Path.GetDirectoryName(typeof(MallSitesServer).Assembly.Location), "MallSites.exe");
            // Passes the port and the accounts file as arguments. The credentials in that file are
            // the only ones the login tests treat as right.
            server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + accounts + "\"") { UseShellExecute = false });
            Environment.SetEnvironmentVariable("MALLSITES_URL", "http://127.0.0.1:" + port);
            // Retries a TCP connect up to 100 times, 100 ms apart (about 10 s). If no connect
            // succeeds, the constructor still returns without error.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        public void Dispose()
        {
            // Kills the server once the test class that owns this fixture has finished.
            server.Kill();
        }
    }
}
