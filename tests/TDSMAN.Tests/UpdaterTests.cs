using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using TDSMAN.Classes;
using Xunit;
using TdsMan = TDSMAN.Classes.TDSMAN;
using Updater = eLicensedUpdateApplication.UpdateApplication.SysUpdateApplicationNew;

namespace TDSMAN.Tests
{
    /// <summary>
    /// The updater and the main program's licence path against the web-service stand-in, started
    /// per test on a free loopback port. The programs reach it through their settings: the proxies'
    /// URL setting, MST_SETUP's proxy columns and the process's HTTP proxy.
    /// </summary>
    public class UpdaterTests
    {
        [Fact]
        public void UpdaterWithoutTempUpdateFileSaysSoAndCloses()
        {
            // The updater reads TempUpdate.txt beside the running program (here the test host, which has
            // none) or in the user's documents folder, where a user's copy is set aside meanwhile.
            string userFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TempUpdate.txt");
            bool userCopy = File.Exists(userFile);
            if (userCopy) File.Move(userFile, userFile + ".test");
            try
            {
                var form = new Updater();
                using (var screens = new Screens())
                {
                    Application.Run(form);
                    Assert.Equal(new[] { "Please call the update application from the software using the utilities menu." }, screens.Boxes);
                }
                Assert.True(form.IsDisposed);
            }
            finally
            {
                if (userCopy) File.Move(userFile + ".test", userFile);
            }
        }

        [Fact]
        public void UpdaterAsksTheServiceAndReportsNoUpdateStartingNothing()
        {
            // The updater works in its own folder (TempUpdate.txt, TDSMAN.exe, the connection file), so it
            // runs as a process from a program folder of its own: the fresh database's folder.
            string folder = TestDatabase.Create();
            string build = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in new[] { "eLicensedUpdateApplication.exe", "TDSMAN.exe" })
                File.Copy(Path.Combine(build, file), Path.Combine(folder, file));
            // As Utilities > Update Software writes it: version type, package year, edition, client/server flag, pointer size.
            File.WriteAllLines(Path.Combine(folder, "TempUpdate.txt"), new[] { TdsMan.T_pVersionType.ToString(), TdsMan.T_pPackageFAYear.ToString(), TdsMan.T_pEditionType.ToString(), TdsMan.T_ClientServerMachine.ToString(), IntPtr.Size.ToString() });
            Process updater = null;
            try
            {
                using (var standIn = new StandIn())
                {
                    standIn.SetProxy();
                    // The proxy URL setting in the updater's configuration file.
                    XmlDocument config = new XmlDocument();
                    config.Load(Path.Combine(build, "eLicensedUpdateApplication.exe.config"));
                    config.SelectSingleNode("//setting[@name='TDSMAN_TDSMAN_WEB_Registration']/value").InnerText = standIn.Url;
                    config.Save(Path.Combine(folder, "eLicensedUpdateApplication.exe.config"));

                    var start = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "eLicensedUpdateApplication.exe") + "\"") { UseShellExecute = false, WorkingDirectory = folder };
                    start.EnvironmentVariables["MONO_PATH"] = build;
                    start.EnvironmentVariables["HOME"] = folder;
                    start.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + standIn.Port + "/";
                    updater = Process.Start(start);
                    for (int i = 0; i < 600 && standIn.Operations().Length < 2 && !updater.HasExited; i++)
                        Thread.Sleep(100);
                    // It then shows "No Updates available" and waits; a download would first make UPDATE_DOWNLOAD.
                    Thread.Sleep(1000);
                    Assert.Equal(new[] { "ForMultipleProducts4", "ForMultipleProducts8" }, standIn.Operations());
                    Assert.False(updater.HasExited);
                    Assert.False(Directory.Exists(Path.Combine(folder, "UPDATE_DOWNLOAD")));
                }
            }
            finally
            {
                if (updater != null && !updater.HasExited)
                    updater.Kill();
                updater?.WaitForExit(5000);
                TDSMAN_DataManipService.Dispose();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void LicencePathStillRefusesWithTheServiceAndTheMainWindowDoesNotOpen()
        {
            TestDatabase.Create();
            // A stored activation code that is not this machine's makes the start code ask the service.
            string company = TdsMan.T_pCompanyName, folder = TdsMan.GetRegistryFolder();
            bool companyExisted = Registry.CurrentUser.OpenSubKey(company) != null;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(company + "\\" + folder))
            {
                key.SetValue("Serial_No", "1234567890");
                key.SetValue("Reg_Date", "01/04/2026");
                key.SetValue("Activ_Code", "not-this-machine");
            }
            try
            {
                using (var standIn = new StandIn())
                {
                    standIn.SetProxy();
                    J_Var.frmMain = null;
                    var tdsMan = new TdsMan();
                    tdsMan.GetMachineID();
                    tdsMan.GetSetup();
                    TdsMan.SET_TEMP_TABLES();
                    using (var screens = new Screens())
                    {
                        screens.Done = () => screens.Forms.Count > 0;
                        tdsMan.T_LoadLicensedMainForm();
                        Assert.Empty(screens.Boxes);
                        Assert.Equal(new[] { "SysRegistration" }, screens.Forms);
                    }
                    Assert.Equal(new[] { "AllowInstallation" }, standIn.Operations());
                    Assert.Null(J_Var.frmMain);
                }
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(companyExisted ? company + "\\" + folder : company);
                TDSMAN_DataManipService.Dispose();
            }
        }

        /// <summary>
        /// While a test shows the program's windows on this thread, closes every message box
        /// (recording its text) and records the other forms that open; once Done answers true, or
        /// after a minute, closes those forms as well.
        /// </summary>
        sealed class Screens : IDisposable
        {
            public readonly List<string> Boxes = new List<string>();
            public readonly List<string> Forms = new List<string>();
            public Func<bool> Done;
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            readonly DateTime deadline = DateTime.Now.AddMinutes(1);
            readonly HashSet<Form> seen = new HashSet<Form>();

            public Screens()
            {
                seen.UnionWith(Application.OpenForms.Cast<Form>());
                timer.Tick += Tick;
                timer.Start();
            }

            void Tick(object sender, EventArgs e)
            {
                int boxes = Boxes.Count;
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        Boxes.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        form.Close();
                    }
                    else if (seen.Add(form))
                        Forms.Add(form.GetType().Name);
                }
                // The code that showed a box goes on after it closes: the other forms close a tick later.
                if ((Boxes.Count == boxes && Done != null && Done()) || DateTime.Now > deadline)
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                        form.Close();
            }

            public void Dispose()
            {
                timer.Dispose();
            }
        }

        /// <summary>The web-service stand-in (stubs/WebService) as a child process on a free loopback port.</summary>
        sealed class StandIn : IDisposable
        {
            readonly Process process;
            readonly List<string> lines = new List<string>();
            public readonly int Port;
            readonly object savedUrl;
            readonly IWebProxy savedProxy = WebRequest.DefaultWebProxy;
            readonly SettingsBase settings = (SettingsBase)typeof(J_Var).Assembly.GetType("TDSMAN.Properties.Settings").GetProperty("Default").GetValue(null);

            public StandIn()
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                process = new Process
                {
                    StartInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebService.exe") + "\" " + Port)
                    {
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        CreateNoWindow = true
                    }
                };
                process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
                process.Start();
                process.BeginOutputReadLine();
                for (int i = 0; i < 200 && Lines().Length == 0; i++)
                    Thread.Sleep(100);
                if (Lines().Length == 0)
                {
                    Dispose();
                    throw new InvalidOperationException("The web-service stand-in did not start.");
                }
                savedUrl = settings["TDSMAN_TDSMAN_WEB_Registration"];
            }

            public string Url => "http://127.0.0.1:" + Port + "/Registration.asmx";

            string[] Lines()
            {
                lock (lines) return lines.ToArray();
            }

            /// <summary>The operations asked of the stand-in so far, in order.</summary>
            public string[] Operations()
            {
                return Lines().Skip(1).Select(line => line.Substring(line.LastIndexOf(" -> ") + 4)).ToArray();
            }

            /// <summary>
            /// Points the program at the stand-in: the proxies' URL setting, the process's HTTP
            /// proxy and the proxy columns of the current database's MST_SETUP.
            /// </summary>
            public void SetProxy()
            {
                settings["TDSMAN_TDSMAN_WEB_Registration"] = Url;
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Port + "/");
                using (var data = new DMLService())
                {
                    IDbCommand command = data.J_pCommand;
                    command.CommandText = "UPDATE MST_SETUP SET PROXY_SETTINGS = 1, HOST_ADDRESS = ?, HOST_PORT = ?";
                    foreach (string value in new[] { "127.0.0.1", Port.ToString() })
                    {
                        IDbDataParameter parameter = command.CreateParameter();
                        parameter.Value = value;
                        command.Parameters.Add(parameter);
                    }
                    command.ExecuteNonQuery();
                }
            }

            public void Dispose()
            {
                if (savedUrl != null)
                    settings["TDSMAN_TDSMAN_WEB_Registration"] = savedUrl;
                WebRequest.DefaultWebProxy = savedProxy;
                if (!process.HasExited)
                    process.Kill();
                process.WaitForExit(5000);
                process.Dispose();
            }
        }
    }
}
