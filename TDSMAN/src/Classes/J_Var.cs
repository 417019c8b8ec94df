using System.Windows.Forms;

namespace TDSMAN.Classes
{
    /// <summary>
    /// Process-wide settings of the running program: the database it works on, how it reaches it,
    /// the connection file, the main window and the report a report dialog is opened for. The start
    /// code sets them once; every service and screen reads them.
    /// </summary>
    public static class J_Var
    {
        public static J_DatabaseType J_pDatabaseType { get; set; } = J_DatabaseType.MsAccess;
        public static J_ConnectionProviderType J_pConnectionProviderType { get; set; } = J_ConnectionProviderType.OleDb;
        public static J_ApplicationType J_pApplicationType { get; set; } = J_ApplicationType.StandAlone_SingleMachine;
        public static J_LoginScreen J_pLoginScreen { get; set; } = J_LoginScreen.NO;

        /// <summary>File name of the Access database inside the folder the connection file names.</summary>
        public static string J_pMsAccessDatabaseName { get; set; } = "TDSMAN.mdb";
        /// <summary>Name (no extension) of the connection file beside the program.</summary>
        public static string J_pXmlConnectionFileName { get; set; } = "JCSCON";
        /// <summary>The program's file name without extension.</summary>
        public static string J_pProjectName { get; set; } = "TDSMAN";

        /// <summary>The Access database folder, or the SQL Server database name.</summary>
        public static string J_pDatabaseName { get; set; } = "";
        public static string J_pServerName { get; set; } = "";
        public static string J_pEnterpriseServerPath { get; set; } = "";

        /// <summary>Status-bar values only.</summary>
        public static string J_pFABegDate { get; set; } = "";
        public static string J_pFAEndDate { get; set; } = "";
        public static string J_pBranchCode { get; set; } = "";
        public static string J_pBranchName { get; set; } = "";

        /// <summary>The J_Reports (or J_MenuDesigner) value the report dialog was opened for.</summary>
        public static int J_pReportEnumIndex { get; set; }

        /// <summary>The program's main window.</summary>
        public static FormSys.mdiTDSMAN frmMain { get; set; }
    }
}
