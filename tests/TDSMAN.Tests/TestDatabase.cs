using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using TDSMAN.Classes;

namespace TDSMAN.Tests
{
    /// <summary>
    /// Sets the program up as Program.Main does for the single-machine edition, on a fresh
    /// database that the engine makes from the shipped script in a temporary folder.
    /// </summary>
    static class TestDatabase
    {
        // As the programs' start does: the data layer reads its provider from the configuration
        // before any web-service proxy replaces Mono's configuration system.
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void ReadConfiguration()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DMLService).TypeHandle);
        }

        public static string Create()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-IN");
            string folder = Path.Combine(Path.GetTempPath(), "tdsman-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "TDSMAN.sql"), Path.Combine(folder, "TDSMAN.sql"));
            WriteConnectionFile(folder, folder);

            J_Var.J_pProjectName = "TDSMAN";
            J_Var.J_pMsAccessDatabaseName = "TDSMAN.mdb";
            J_Var.J_pApplicationType = J_ApplicationType.StandAlone_SingleMachine;
            J_Var.J_pDatabaseType = J_DatabaseType.MsAccess;
            J_Var.J_pConnectionProviderType = J_ConnectionProviderType.OleDb;
            J_Var.J_pXmlConnectionFileName = Path.Combine(folder, "JCSCON");
            TDSMAN_DataManipService.Dispose();
            return folder;
        }

        // The connection file as the program reads it: names and values written with J_Encode.
        public static void WriteConnectionFile(string folder, string databaseFolder)
        {
            DataTable table = new DataTable("Table1");
            string[] values = { "", databaseFolder, "" };
            string[] names = { "SERVERNAME", "DATABASENAME", "SERVERPATH" };
            for (int i = 0; i < names.Length; i++)
                table.Columns.Add(J_CommonService.J_Encode(names[i]));
            table.Rows.Add(Array.ConvertAll(values, J_CommonService.J_Encode));
            DataSet file = new DataSet();
            file.Tables.Add(table);
            file.WriteXml(Path.Combine(folder, "JCSCON"));
        }
    }
}

namespace System.Runtime.CompilerServices
{
    // The compiler's module initializer attribute, which .NET Framework 4.8 does not define.
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    sealed class ModuleInitializerAttribute : Attribute { }
}
