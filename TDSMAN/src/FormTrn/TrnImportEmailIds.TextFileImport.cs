/*
 * Loads delimited text files into this form's database tables, using the text driver's schema.ini
 * to describe each file. Each method first rewrites schema.ini in the folder that holds the text
 * file, then drops or empties the target table and loads it. When a statement fails, it rolls
 * back, shows "Import Failed!" and returns false. Both methods build their statements in the
 * shared strSQL field.
 */
using System;
using TDSMAN.Classes;
using TDSMAN.FormGen;

namespace TDSMAN.FormTrn
{
    public partial class TrnImportEmailIds : GenForm
    {
        /// <summary>
        /// Reads StartupPath\ImportTableName.txt as comma-delimited text and returns true when the
        /// SELECT INTO succeeds. For example, "Emails" reads Emails.txt into a new table [Emails].
        /// </summary>
        bool T_BulkImportFromCSVFile(string ImportTableName, bool FirstRowAsColumnHeader)
        {
            //For MS-Access schema.ini file should be created in the folder containing source file.
            string filecontent;

            // The old file is deleted so that schema.ini holds only the section written below.
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + @"\schema.ini"))
                System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + @"\schema.ini");

            System.IO.StreamWriter fileOut =
                new System.IO.StreamWriter(System.Windows.Forms.Application.StartupPath + @"\schema.ini");

            // The section name must match the file name in the FROM clause below, or the driver
            // does not apply these settings to that file.
            fileOut.WriteLine("[" + ImportTableName + ".txt]");
            fileOut.WriteLine("ColNameHeader=" + (FirstRowAsColumnHeader ? "True" : "False"));
            fileOut.WriteLine("Format=Delimited(,)");
            fileOut.WriteLine("MaxScanRows=0");
            fileOut.WriteLine("HDR = Yes");
            fileOut.WriteLine("CharacterSet=ANSI");
            fileOut.WriteLine(@"Col1 = SERIAL_NO Char
                                    Col2 = PARTY_PAN Char
                                    Col3 = PARTY_NAME Char
                                    Col4 = PARTY_EMAIL Char");

            // The writer is closed before the query runs so that the driver reads the complete
            // schema.ini.
            fileOut.Close();

            if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
            {
                // The table is dropped because SELECT INTO creates it. This happens only on
                // Access; on other database types the SELECT INTO runs without a drop.
                if (dmlService.J_IsDatabaseObjectExist(ImportTableName))
                {
                    strSQL = "DROP TABLE [" + ImportTableName + "]";
                    if (!dmlService.J_ExecSql(strSQL, J_SQLType.DDL))
                    {
                        dmlService.J_Rollback();
                        cmnService.J_UserMessage("Import Failed!");
                        return false;
                    }
                }
            }

            TdsMan.T_ReplaceDoubleQuotesinFile(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, ImportTableName + ".txt"), false);

            // DATABASE names the folder, and the bracketed name is the text file that the
            // schema.ini section describes.
            strSQL = @"SELECT * INTO [" + ImportTableName + "] FROM [Text; DATABASE=" + System.Windows.Forms.Application.StartupPath
                   + @"].[" + ImportTableName + ".txt]";

            if (!dmlService.J_ExecSql(strSQL))
            {
                dmlService.J_Rollback();
                cmnService.J_UserMessage("Import Failed!");
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Loads a caret-delimited file into tbl. Here txtfile is the base name without ".txt" and
        /// must match the schema section, FilePath is the full path used by BULK INSERT, and hdr
        /// sets ColNameHeader. schema.ini is written to the folder of strTempPartyMasterPath, so on
        /// Access the text file must be in that folder.
        /// </summary>
        private bool ImportTextToTables(string tbl, string txtfile, string FilePath, bool hdr)
        {
            string strInitFolder = cmnService.J_GetDirectoryName(strTempPartyMasterPath);

            if (System.IO.File.Exists(strInitFolder + @"\schema.ini"))
            {
                System.IO.File.Delete(strInitFolder + @"\schema.ini");
            }


            System.IO.StreamWriter fileOut =
                new System.IO.StreamWriter(strInitFolder + @"\schema.ini");

            fileOut.WriteLine("[" + txtfile + ".txt]");
            fileOut.WriteLine("ColNameHeader=" + (hdr ? "True" : "False"));
            fileOut.WriteLine("Format=Delimited(^)");
            fileOut.WriteLine("MaxScanRows=0");
            fileOut.WriteLine("CharacterSet=ANSI");
            // Only "PartyMaster" gets an explicit column list. For other files the driver takes
            // column names from the header or uses its default names.
            if (txtfile == "PartyMaster")
            {
                fileOut.WriteLine(@"Col1=PARTY_ID Integer
                                         Col2=PARTY_PAN Char
                                         Col3=PARTY_PAN_CELL Char
                                         Col4=PARTY_NAME Char
                                         Col5=PARTY_NAME_CELL Char
                                         Col6=PARTY_EMAIL Char
                                         Col7=PARTY_EMAIL_CELL Char");
            }

            fileOut.Close();

            // On SQL Server the table is kept and its rows are deleted, because BULK INSERT loads
            // into an existing table; schema.ini is not read on this path.
            if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
            {
                if (dmlService.J_IsDatabaseObjectExist(tbl))
                {
                    strSQL = "DELETE FROM [" + tbl + "]";
                    if (!dmlService.J_ExecSql(strSQL))
                    {
                        dmlService.J_Rollback();
                        cmnService.J_UserMessage("Import Failed!");
                        return false;
                    }
                }
                if (System.Convert.ToString(System.IO.File.ReadAllLines(FilePath)) != string.Empty)
                {
                    // Single quotes in the path are doubled so the path stays a valid SQL string
                    // literal. The field terminator matches the caret delimiter.
                    strSQL = "BULK INSERT [" + tbl + "] FROM '" + FilePath.Replace("'", "''") + "' WITH (fieldterminator = '^', rowterminator = '\n')";  //fieldterminator is taken as delimiter
                    if (!dmlService.J_ExecSql(strSQL))
                    {
                        dmlService.J_Rollback();
                        cmnService.J_UserMessage("Import Failed!");
                        return false;
                    }
                }

                TdsMan.SHRINK_DATABASE();
            }

            else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
            {
                // On Access the existing table is dropped because SELECT INTO creates it.
                if (dmlService.J_IsDatabaseObjectExist(tbl))
                {
                    strSQL = "DROP TABLE [" + tbl + "]";
                    if (!dmlService.J_ExecSql(strSQL))
                    {
                        dmlService.J_Rollback();
                        cmnService.J_UserMessage("Import Failed!");
                        return false;
                    }
                }
                strSQL = @"SELECT * INTO [" + tbl + "] FROM [Text; DATABASE=" + strInitFolder
                       + @"].[" + txtfile + ".txt]";

                if (!dmlService.J_ExecSql(strSQL))
                {
                    dmlService.J_Rollback();
                    cmnService.J_UserMessage("Import Failed!");
                    return false;
                }
            }
            // Also returns true when the database type is neither SQL Server nor Access, in which
            // case only schema.ini has been written.
            return true;
        }
    }
}
