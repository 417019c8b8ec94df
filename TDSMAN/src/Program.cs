using System;
using System.Windows.Forms;
using TDSMAN.Classes;

namespace TDSMAN
{
    static class Program
    {
        /// <summary>
        /// Sets up the single-machine edition as the updater does (Access database TDSMAN.mdb through
        /// OleDb, connection file JCSCON), checks the connection, reads the setup and hands over to the
        /// start code, which runs the registration, licence and trial checks before the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The connection file names the database folder relative to the program's folder.
            System.IO.Directory.SetCurrentDirectory(Application.StartupPath);

            J_Var.J_pProjectName = "TDSMAN";
            J_Var.J_pMsAccessDatabaseName = "TDSMAN.mdb";
            J_Var.J_pApplicationType = J_ApplicationType.StandAlone_SingleMachine;
            J_Var.J_pDatabaseType = J_DatabaseType.MsAccess;
            J_Var.J_pConnectionProviderType = J_ConnectionProviderType.OleDb;
            J_Var.J_pXmlConnectionFileName = "JCSCON";

            DMLService service = new DMLService();
            if (!service.J_ValidateConnection())
            {
                service.Dispose();
                MessageBox.Show("Database Connection Failed.", J_Var.J_pProjectName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // As the start code does for a server: this machine's id, its setup and its scratch tables.
            Classes.TDSMAN tdsMan = new Classes.TDSMAN();
            tdsMan.GetMachineID();
            tdsMan.GetSetup();
            Classes.TDSMAN.SET_TEMP_TABLES();

            // The build's version type tells a trial build from a licensed one.
            if (Classes.TDSMAN.T_pVersionType == T_VERSION_TYPE.TRIAL_VERSION)
                tdsMan.T_LoadTrialMainForm();
            else
                tdsMan.T_LoadLicensedMainForm();
        }
    }
}
