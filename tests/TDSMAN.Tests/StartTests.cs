using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using TDSMAN.Classes;
using TDSMAN.FormSys;
using Xunit;
using TG = TDSMAN.Classes.TDSMAN;

namespace TDSMAN.Tests
{
    /// <summary>
    /// The start path and the main window, behind the licence check: Program.Main's set-up on a fresh
    /// database, then the start code or mdiTDSMAN created directly. No licence is ever stored.
    /// </summary>
    public class StartTests : IDisposable
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        readonly int edition = TG.T_pEditionType, package = TG.T_PackageType, machine = TG.T_ClientServerMachine;

        public void Dispose()
        {
            if (J_Var.frmMain != null) J_Var.frmMain.Dispose();
            J_Var.frmMain = null;
            TG.T_pEditionType = edition;
            TG.T_PackageType = package;
            TG.T_ClientServerMachine = machine;
        }

        // As Program.Main: the single-machine set-up, this machine's id, its setup and scratch tables.
        // The connection file is named from the program's folder, as the main window reads it.
        static void SetUpAsMain(int Edition, int Package, int Machine)
        {
            string folder = TestDatabase.Create();
            Uri startup = new Uri(Application.StartupPath.TrimEnd('/') + "/");
            J_Var.J_pXmlConnectionFileName = Uri.UnescapeDataString(startup.MakeRelativeUri(new Uri(Path.Combine(folder, "JCSCON"))).ToString());
            TG.T_pEditionType = Edition;
            TG.T_PackageType = Package;
            TG.T_ClientServerMachine = Machine;
            TG.T_pVersionType = T_VERSION_TYPE.LICENSED_VERSION;
            TG.T_ProductUpgrade = false;
            TG.MDIExit = false;
            J_Var.frmMain = null;
            TG tdsMan = new TG();
            tdsMan.GetMachineID();
            tdsMan.GetSetup();
            TG.SET_TEMP_TABLES();
        }

        // Runs Action while a timer answers every modal window that shows up: a message box with
        // the button named Answer, any other window by closing it. Returns what was shown.
        static List<string> Answering(string Answer, Action Action)
        {
            List<string> shown = new List<string>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        FieldInfo question = modal.GetType().GetField("msgbox_text", Private);
                        shown.Add(question != null ? Convert.ToString(question.GetValue(modal)) : modal.GetType().Name);
                        Button button = modal.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == Answer);
                        if (button != null) button.PerformClick();
                        else modal.Close();
                    }
                };
                timer.Start();
                Action();
            }
            return shown;
        }

        // The main window as the start code opens it; its Load must finish without any box.
        static mdiTDSMAN OpenMainWindow(int Edition, int Package, int Machine)
        {
            SetUpAsMain(Edition, Package, Machine);
            J_Var.frmMain = new mdiTDSMAN();
            Assert.Empty(Answering("No", () => { J_Var.frmMain.Show(); Application.DoEvents(); }));
            Assert.True(J_Var.frmMain.Visible);
            return J_Var.frmMain;
        }

        static ToolStripItem Item(mdiTDSMAN Main, string Name)
        {
            return (ToolStripItem)typeof(mdiTDSMAN).GetField(Name, Private).GetValue(Main);
        }

        static string[] Available(mdiTDSMAN Main, params string[] Names)
        {
            return Names.Where(name => Item(Main, name).Available).ToArray();
        }

        [Fact]
        public void WithNoLicenceTheStartShowsRegistrationAndNotTheMainWindow()
        {
            SetUpAsMain(7, TDS.p01_SingleUser, T_CLIENT_SERVER_MACHINE.SERVER_MACHINE);
            string licenceKey = TG.T_pCompanyName + "\\" + TG.GetRegistryFolder();
            Assert.Null(Registry.CurrentUser.OpenSubKey(licenceKey));

            List<string> shown = Answering("OK", () => new TG().T_LoadLicensedMainForm());

            Assert.Equal(new[] { "SysRegistration" }, shown.Distinct());
            Assert.Null(J_Var.frmMain);
            Assert.Null(Registry.CurrentUser.OpenSubKey(licenceKey));
        }

        [Fact]
        public void MenusFollowTheEditionAndPackage()
        {
            // Corporate edition, single user: its own menus and the upgrade to multi-user; no
            // multi-user administration.
            mdiTDSMAN main = OpenMainWindow(TDS.e05_CorporateEdition, TDS.p01_SingleUser, T_CLIENT_SERVER_MACHINE.SERVER_MACHINE);
            string[] menus = { "mnuEmailing", "mnuExportDataToExcel", "mnuTagEmployeesToGroup", "mnuUpgradeToMU", "mnuCompressDBSize",
                               "mnuTasks", "mnuClientManagement", "mnuCompanyAccessManagement", "mnuClientManagementStd", "mnuMultiUserManagement" };
            Assert.Equal(new[] { "mnuEmailing", "mnuExportDataToExcel", "mnuTagEmployeesToGroup", "mnuUpgradeToMU", "mnuCompressDBSize", "mnuTasks" },
                         Available(main, menus));
            main.Dispose();

            // Standard edition on a multi-user client machine: no administration, no Corporate menus.
            main = OpenMainWindow(TDS.e01_StandardEdition, TDS.p02_MultiUser, T_CLIENT_SERVER_MACHINE.CLIENT_MACHINE);
            Assert.Empty(Available(main, menus));

            // Activating the menu strip applies the rules again: the multi-user server gets the
            // administration and the Standard client management, but not the multi-user management.
            TG.T_ClientServerMachine = T_CLIENT_SERVER_MACHINE.SERVER_MACHINE;
            typeof(mdiTDSMAN).GetMethod("menuStrip_MenuActivate", Private).Invoke(main, new object[] { null, EventArgs.Empty });
            Assert.Equal(new[] { "mnuCompressDBSize", "mnuTasks", "mnuClientManagement", "mnuCompanyAccessManagement", "mnuClientManagementStd" },
                         Available(main, menus));
        }

        [Fact]
        public void Form26QMenuOpensTheReturnAsAChildWithItsCaption()
        {
            mdiTDSMAN main = OpenMainWindow(7, TDS.p01_SingleUser, T_CLIENT_SERVER_MACHINE.SERVER_MACHINE);

            Assert.Empty(Answering("No", () => { Item(main, "mnuTForm26Q").PerformClick(); Application.DoEvents(); }));

            Form child = main.MdiChildren.Single(f => f is TDSMAN.FormTrn.TrnRegularReturn_26_27);
            Assert.Equal("Form 140 (26Q)", child.Text);
            Assert.Equal("26Q", TG.T_pTabFormCaption);
            Assert.True(child.Visible);
        }

        [Fact]
        public void ClosingAsksFirstAndNoKeepsTheWindowOpen()
        {
            mdiTDSMAN main = OpenMainWindow(7, TDS.p01_SingleUser, T_CLIENT_SERVER_MACHINE.SERVER_MACHINE);
            string question = "Are you sure to exit from application ?";

            Assert.Equal(new[] { question }, Answering("No", () => main.Close()));
            Assert.True(main.Visible);

            Assert.Equal(new[] { question }, Answering("Yes", () => main.Close()));
            Assert.False(main.Visible);
        }
    }
}
