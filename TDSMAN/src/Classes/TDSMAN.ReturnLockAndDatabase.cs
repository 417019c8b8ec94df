/*
 * Manages a row lock on a return, held in TEMP_STACK_BASIC_INFO, plus start-up and maintenance
 * helpers for the Access database file and for the XML connection file kept beside the executable.
 * The lock methods look for a row owned by another serial. If that row's LAST_UPDATED_TIME is more
 * than twice T_pLockInterval minutes old, they offer to take it over; then they clear this
 * serial's rows and insert a fresh one. The other methods delete or rename the database file, test
 * whether the configured database path exists, copy setup row 1 for a new machine number and look
 * up T_MACHINE_ID from a server-side XML list. All SQL is built by concatenation into the shared
 * strSQL field and run through dmlService, with text values quoted via EscapeSqlLiteral.
 */
namespace TDSMAN.Classes
{
    #region USING

    using System;
    using System.Data;
    using System.IO;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    using System.Reflection;
    using System.Data.OleDb;
    using System.Configuration.Install;
    using System.Xml;
    #endregion

    public sealed partial class TDSMAN
    {
        #region REGION F26Q: ADD, EDIT, DELETE BASIC INFORMATION DEDUCTION RETURNS

        /// <summary>
        /// This Procedure Insert the ID values of Basic Info records for Editing
        /// based on the User Name and Module.
        /// It checks the ID, if the ID is present and does not match 
        /// with the user the procedure will return false else it will return true.
        /// It also checks for if the Id is not present and another User is present.
        /// </summary>
        /// <param name="strModule">input parameter that holds the Module Name</param>
        /// <returns>boolean value</returns>
        public Boolean LockBasicInfoEntry(String strModule)
        {
            // Holder details taken from the last row read for this ID; they are used only in the
            // message shown when another serial's lock is still fresh.
            IDataReader iDataReader = null;
            String strUser1 = "";
            String strModule1 = "";
            String strDateTime = "";

            // Step one: does this serial already hold a row for this return? T_pBasicInfoId is
            // numeric and goes in unquoted, while the serial is quoted after escaping.
            strSQL = " SELECT COUNT(BASIC_INFO_ID) FROM TEMP_STACK_BASIC_INFO " +
                       " WHERE  BASIC_INFO_ID = " + T_pBasicInfoId + " AND    USER_SERIAL   ='" + EscapeSqlLiteral(T_pProductSerial) + "'";
            if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) > 0)
            {
                // Deletes every row of this serial, not just the one for this ID, so a row this
                // serial holds on any other return is released as well.
                strSQL = "DELETE FROM TEMP_STACK_BASIC_INFO WHERE USER_SERIAL = '" + EscapeSqlLiteral(T_pProductSerial) + "'";
                dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
            }
            // Step two: look for a lock on the same return held by a different serial; only then
            // is the stale-or-busy decision needed.
            strSQL = " SELECT COUNT(BASIC_INFO_ID) FROM TEMP_STACK_BASIC_INFO" +
                       " WHERE  BASIC_INFO_ID = " + T_pBasicInfoId +
                       " AND    USER_SERIAL  <>'" + EscapeSqlLiteral(T_pProductSerial) + "'";
            if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) > 0)
            {
                // Reads the holder's details for the prompt; when several rows match, the loop
                // below keeps the values of the last one read.
                strSQL = " SELECT   BASIC_INFO_ID," +
                                    "USER_SERIAL, " +
                                    "USER_NAME, " +
                                    "MODULE_NAME, " +
                                    "LAST_UPDATED_TIME, " +
                                    "LOGIN_TIME " +
                           " FROM     TEMP_STACK_BASIC_INFO" +
                           " WHERE    BASIC_INFO_ID = " + T_pBasicInfoId;
                iDataReader = dmlService.J_ExecSqlReturnReader(dmlService.J_pCommand, strSQL);
                // A null reader is treated as a failed check, so the lock is refused rather than
                // granted.
                if (iDataReader == null)
                    return false;
                while (iDataReader.Read())
                {
                    strUser1 = Convert.ToString(iDataReader["USER_NAME"]);
                    strModule1 = Convert.ToString(iDataReader["MODULE_NAME"]);
                    strDateTime = Convert.ToString(iDataReader["LAST_UPDATED_TIME"]);
                }
                // The reader is closed before the age query is issued through the same command
                // object.
                iDataReader.Close(); iDataReader.Dispose();
                // Age in minutes between the holder's LAST_UPDATED_TIME and the server time from
                // GetServerDateTime. SQL Server takes the N unit and the time text directly, while
                // Access needs the quoted 'n' unit and CDATE around it.
                if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    strSQL = "SELECT DATEDIFF(N,LAST_UPDATED_TIME," + GetServerDateTime() + ")" +
                           " FROM   TEMP_STACK_BASIC_INFO" +
                           " WHERE  BASIC_INFO_ID = " + T_pBasicInfoId;
                else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    strSQL = "SELECT DATEDIFF('n',LAST_UPDATED_TIME,CDATE(" + GetServerDateTime() + "))" +
                           " FROM   TEMP_STACK_BASIC_INFO" +
                           " WHERE  BASIC_INFO_ID = " + T_pBasicInfoId;
                // A lock counts as abandoned once its age exceeds twice the interval. With
                // T_pLockInterval = 5, a row last updated 11 minutes ago is offered for takeover,
                // while one updated 10 minutes ago is reported as busy.
                if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) > (2 * T_pLockInterval))
                {
                    // Takeover needs the user's consent; Yes removes every row for this return
                    // whatever serial owns it.
                    if (cmnService.J_UserMessage("This Return was used by one user. \n Which has not responded, \n Do you want to proceed with his/her \n Return?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        strSQL = "DELETE FROM TEMP_STACK_BASIC_INFO WHERE BASIC_INFO_ID = " + T_pBasicInfoId;
                        dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
                    }
                    else
                    {
                        // Declining leaves the other serial's row in place and refuses the lock.
                        return false;
                    }
                }
                else
                {
                    // A fresh lock from another serial: show who holds it and since when, then
                    // refuse.
                    cmnService.J_UserMessage("Return is already in use. \n User : " + strUser1 + " \n Module : " + strModule1 + " \n Logged in since : " + strDateTime, MessageBoxIcon.Information);
                    return false;
                }
            }
            // Step three: clear any remaining rows of this serial before claiming, so the row
            // inserted below is the one this serial keeps for T_pBasicInfoId.
            strSQL = "DELETE FROM TEMP_STACK_BASIC_INFO WHERE USER_SERIAL = '" + EscapeSqlLiteral(T_pProductSerial) + "'";
            dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
            // Recounts all rows for the return after the deletes; a non-zero count here means
            // another serial's row is still present, for example one inserted by another client
            // after step two.
            strSQL = " SELECT COUNT(BASIC_INFO_ID) FROM TEMP_STACK_BASIC_INFO" +
                       " WHERE  BASIC_INFO_ID = " + T_pBasicInfoId;
            if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) == 0)
            {
                // Claims the lock: LAST_UPDATED_TIME and LOGIN_TIME both start at the server time,
                // and strModule is what other users will see in their busy message.
                strSQL = " INSERT INTO TEMP_STACK_BASIC_INFO (" +
                            "BASIC_INFO_ID, " +
                            "USER_SERIAL, " +
                            "USER_NAME, " +
                            "MODULE_NAME, " +
                            "LAST_UPDATED_TIME, " +
                            "LOGIN_TIME) VALUES (" + T_pBasicInfoId + ",  '" + EscapeSqlLiteral(T_pProductSerial) +
                            "', '" + EscapeSqlLiteral(T_pProductUser) + "', '" + EscapeSqlLiteral(strModule) + "', " + GetServerDateTime() +
                            ", " + GetServerDateTime() + ")";
                dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
            }
            else
            {
                // Another row exists, so every matching row is reported in its own message box
                // before the lock is refused.
                strSQL = " SELECT   BASIC_INFO_ID," +
                                    "USER_SERIAL, " +
                                    "USER_NAME, " +
                                    "MODULE_NAME, " +
                                    "LAST_UPDATED_TIME, " +
                                    "LOGIN_TIME " +
                           " FROM     TEMP_STACK_BASIC_INFO" +
                           " WHERE    BASIC_INFO_ID = " + T_pBasicInfoId;
                iDataReader = dmlService.J_ExecSqlReturnReader(dmlService.J_pCommand, strSQL);
                if (iDataReader == null)
                    return false;
                while (iDataReader.Read())
                {
                    cmnService.J_UserMessage("Return is already in use. \n User : " + Convert.ToString(iDataReader["USER_NAME"]) +
                                                                        " \n Module : " + Convert.ToString(iDataReader["MODULE_NAME"]) +
                                                                        " \n Logged in since : " + Convert.ToString(iDataReader["LAST_UPDATED_TIME"])
                                                                        , MessageBoxIcon.Information);
                }
                iDataReader.Close(); iDataReader.Dispose();
                return false;
            }
            // True only when this call inserted the lock row.
            return true;
        }
        /// <summary>
        /// This Procedure Insert the ID values of Basic Info records for Editing
        /// based on the User Name and Module.
        /// It checks the ID, if the ID is present and does not match 
        /// with the user the procedure will return false else it will return true.
        /// It also checks for if the Id is not present and another User is present.
        /// </summary>
        /// <param name="strModule">input parameter that holds the Module Name</param>
        /// <returns>boolean value</returns>
        public Boolean LockBasicInfoEntry(String strModule, Boolean blnCorrection)
        {
            // Same four-step lock as the single-argument overload, but rows are keyed by BATCH_ID
            // and scoped by CORRECTION_RETURN and, in most queries, by MODULE_NAME. As a result,
            // rows for the same batch with different CORRECTION_RETURN values do not block each
            // other in these checks.
            IDataReader iDataReader = null;
            String strUser1 = "";
            String strModule1 = "";
            String strDateTime = "";
            // The boolean is stored and compared as 0 or 1 in CORRECTION_RETURN; true gives 1.
            Int32 blnCorrectionAppender = 0;
            if (blnCorrection)
                blnCorrectionAppender = 1;
            // Own-row check on batch, serial, flag and module; if found, this serial's rows for
            // that flag and module are removed, whatever batch they belong to.
            strSQL = " SELECT COUNT(BASIC_INFO_ID) FROM TEMP_STACK_BASIC_INFO " +
                       " WHERE  BATCH_ID         = " + T_pBasicInfoId +
                       " AND    USER_SERIAL       ='" + EscapeSqlLiteral(T_pProductSerial) + "'" +
                       " AND    CORRECTION_RETURN = " + blnCorrectionAppender +
                       " AND    MODULE_NAME       ='" + EscapeSqlLiteral(strModule) + "'";
            if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) > 0)
            {
                strSQL = "DELETE FROM TEMP_STACK_BASIC_INFO " +
                           " WHERE  USER_SERIAL    ='" + EscapeSqlLiteral(T_pProductSerial) + "' " +
                           " AND    CORRECTION_RETURN = " + blnCorrectionAppender +
                           " AND    MODULE_NAME    ='" + EscapeSqlLiteral(strModule) + "'";
                dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
            }
            //If T_pBasicInfoId = 0 IMPORT DATA FOR CORRECTION
            if (T_pBasicInfoId == 0)
                strSQL = " SELECT COUNT(BATCH_ID) FROM TEMP_STACK_BASIC_INFO " +
                           " WHERE  USER_SERIAL       <> '" + EscapeSqlLiteral(T_pProductSerial) + "' " +
                           " AND    CORRECTION_RETURN = " + blnCorrectionAppender +
                           " AND    MODULE_NAME       ='" + EscapeSqlLiteral(strModule) + "'";
            else
            {
                strSQL = " SELECT COUNT(BASIC_INFO_ID) FROM TEMP_STACK_BASIC_INFO" +
                           " WHERE  BATCH_ID          = " + T_pBasicInfoId +
                           " AND    USER_SERIAL       <> '" + EscapeSqlLiteral(T_pProductSerial) + "' " +
                           " AND    CORRECTION_RETURN = " + blnCorrectionAppender;
            }
            // With a non-zero ID, the other-holder test checks batch and flag but not module. With
            // ID 0 it checks module and flag but not batch, so any other serial's row for the same
            // module and flag blocks this one.
            if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) > 0)
            {
                // Details are read with batch, flag and module all in the filter. The module shown
                // to the user is a fixed label chosen by whether the ID is 0, not the stored
                // MODULE_NAME.
                strSQL = " SELECT   BASIC_INFO_ID," +
                                    "USER_SERIAL, " +
                                    "USER_NAME, " +
                                    "MODULE_NAME, " +
                                    "LAST_UPDATED_TIME, " +
                                    "LOGIN_TIME " +
                           " FROM     TEMP_STACK_BASIC_INFO" +
                           " WHERE    BATCH_ID = " + T_pBasicInfoId + " AND CORRECTION_RETURN = " + blnCorrectionAppender +
                           " AND    MODULE_NAME       ='" + EscapeSqlLiteral(strModule) + "'";
                iDataReader = dmlService.J_ExecSqlReturnReader(dmlService.J_pCommand, strSQL);
                if (iDataReader == null)
                    return false;
                while (iDataReader.Read())
                {
                    strUser1 = Convert.ToString(iDataReader["USER_NAME"]);
                    if (T_pBasicInfoId == 0)
                        strModule1 = "IMPORT DATA FOR CORRECTION";
                    else
                        strModule1 = "CORRECTION RETURN";
                    strDateTime = Convert.ToString(iDataReader["LAST_UPDATED_TIME"]);
                }
                iDataReader.Close(); iDataReader.Dispose();
                // Age of the holder's row in minutes, filtered like the details query, with the
                // same SQL Server and Access forms as the single-argument overload.
                if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    strSQL = "SELECT DATEDIFF(N,LAST_UPDATED_TIME," + GetServerDateTime() + ")" +
                               " FROM   TEMP_STACK_BASIC_INFO" +
                               " WHERE  BATCH_ID          = " + T_pBasicInfoId +
                               " AND    CORRECTION_RETURN = " + blnCorrectionAppender + " AND MODULE_NAME ='" + EscapeSqlLiteral(strModule) + "'";
                else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    strSQL = "SELECT DATEDIFF('n',LAST_UPDATED_TIME,CDATE(" + GetServerDateTime() + "))" +
                               " FROM   TEMP_STACK_BASIC_INFO" +
                               " WHERE  BATCH_ID          = " + T_pBasicInfoId +
                               " AND    CORRECTION_RETURN = " + blnCorrectionAppender + " AND MODULE_NAME ='" + EscapeSqlLiteral(strModule) + "'";
                // Same staleness rule of more than 2 * T_pLockInterval minutes: with an interval
                // of 3, a row 7 minutes old is stale and one 6 minutes old is busy.
                if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) > (2 * T_pLockInterval))
                {
                    if (cmnService.J_UserMessage("This Return was used by one user. \n Which has not responded, \n Do you want to proceed with his/her \n Return?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // Takeover removes all rows for the batch under this flag, regardless of
                        // module or serial.
                        strSQL = "DELETE FROM TEMP_STACK_BASIC_INFO WHERE BATCH_ID = " + T_pBasicInfoId + " AND CORRECTION_RETURN = " + blnCorrectionAppender;
                        dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
                    }
                    else
                    {
                        // Declining leaves the existing row and refuses the lock.
                        return false;
                    }
                }
                else
                {
                    cmnService.J_UserMessage("Return is already in use. \n User : " + strUser1 + " \n Module : " + strModule1 + " \n Logged in since : " + strDateTime, MessageBoxIcon.Information);
                    return false;
                }
            }
            // Releases this serial's rows for the same flag and module before claiming.
            strSQL = "DELETE FROM TEMP_STACK_BASIC_INFO WHERE USER_SERIAL = '" + EscapeSqlLiteral(T_pProductSerial) + "' AND CORRECTION_RETURN = " + blnCorrectionAppender + " AND MODULE_NAME ='" + EscapeSqlLiteral(strModule) + "'";
            dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
            // Counts rows for batch, flag and module; zero means the lock can be claimed.
            strSQL = " SELECT COUNT(BATCH_ID) FROM TEMP_STACK_BASIC_INFO" +
                       " WHERE  BATCH_ID          = " + T_pBasicInfoId + "AND    CORRECTION_RETURN = " + blnCorrectionAppender +
                       " AND    MODULE_NAME       ='" + EscapeSqlLiteral(strModule) + "'";
            if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)) == 0)
            {
                // The new row records the batch number in BATCH_ID along with the 0/1 flag; this
                // insert does not set BASIC_INFO_ID.
                strSQL = " INSERT INTO TEMP_STACK_BASIC_INFO (" +
                            "BATCH_ID, " +
                            "USER_SERIAL, " +
                            "USER_NAME, " +
                            "MODULE_NAME, " +
                            "LAST_UPDATED_TIME, " +
                            "LOGIN_TIME," +
                            "CORRECTION_RETURN) VALUES (" + T_pBasicInfoId + ",  '" + EscapeSqlLiteral(T_pProductSerial) +
                            "', '" + EscapeSqlLiteral(T_pProductUser) + "', '" + EscapeSqlLiteral(strModule) + "', " + GetServerDateTime() +
                            ", " + GetServerDateTime() + ", " + blnCorrectionAppender + ")";
                dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
            }
            else
            {
                // Lists each row found, one message per row, and then refuses.
                strSQL = " SELECT   BATCH_ID," +
                                    "USER_SERIAL, " +
                                    "USER_NAME, " +
                                    "MODULE_NAME, " +
                                    "LAST_UPDATED_TIME, " +
                                    "LOGIN_TIME " +
                           " FROM     TEMP_STACK_BASIC_INFO" +
                           " WHERE    BASIC_INFO_ID     = " + T_pBasicInfoId +
                           " AND      CORRECTION_RETURN = " + blnCorrectionAppender;
                iDataReader = dmlService.J_ExecSqlReturnReader(dmlService.J_pCommand, strSQL);
                if (iDataReader == null)
                    return false;
                while (iDataReader.Read())
                {
                    cmnService.J_UserMessage("Return is already in use. \n User : " + Convert.ToString(iDataReader["USER_NAME"]) +
                                                                        " \n Module : " + Convert.ToString(iDataReader["MODULE_NAME"]) +
                                                                        " \n Logged in since : " + Convert.ToString(iDataReader["LAST_UPDATED_TIME"])
                                                                        , MessageBoxIcon.Information);
                }
                iDataReader.Close(); iDataReader.Dispose();
                return false;
            }
            // True only when this call inserted the row.
            return true;
        }
        #endregion

        #region REGION Accounting:


        /// <summary>
        /// Decides whether this machine is treated as the admin. For edition types 8, 17 and 38, it
        /// is true when T_ClientServerMachine is 1 and false for 2 or any other value. For other
        /// editions it is true when the Access .ldb lock file exists beside the database. Any
        /// exception gives false.
        /// </summary>
        public bool CheckAdminUser()
        {
            bool blnChkEditionWhitelist = false;
            try
            {

                if ((T_pEditionType == 8 || T_pEditionType == 17) || T_pEditionType == 38)
                {

                    if (T_ClientServerMachine == 1)
                        blnChkEditionWhitelist = true;
                    else if (T_ClientServerMachine == 2)
                        blnChkEditionWhitelist = false;
                }
                else
                {
                    // Path.ChangeExtension turns the database file name into its .ldb sibling, for
                    // example data.mdb into data.ldb; Jet keeps this file while the database is
                    // open. Because the inner path is already rooted, the outer Path.Combine
                    // returns it unchanged.
                    if (cmnService.J_IsFileExist(Path.Combine(Application.StartupPath, Path.ChangeExtension(Path.Combine(Application.StartupPath, J_Var.J_pMsAccessDatabaseName), "ldb"))) == true)
                        blnChkEditionWhitelist = true;
                    else
                        blnChkEditionWhitelist = false;
                }
            }
            catch (Exception)
            {
                blnChkEditionWhitelist = false;
            }
            return blnChkEditionWhitelist;
        }

        #endregion


        #region REGION Backup & Restore:

        /// <summary>
        /// Deletes the named file from the startup folder after disposing dmlService. A missing
        /// file means nothing is deleted, and any exception is swallowed, so callers get no signal
        /// of failure.
        /// </summary>
        public void DeleteDatabase(String DataBaseName)
        {
            try
            {
                dmlService.Dispose();
                if (File.Exists(Path.Combine(Application.StartupPath, DataBaseName)))
                    File.Delete(Path.Combine(Application.StartupPath, DataBaseName));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The file is renamed rather than deleted, to a name of the form
        /// ddMMyy_HHmmss_PRINONEX.mdb. For example, 14:05:09 on 3 March 2024 gives
        /// 030324_140509_PRINONEX.mdb. Failures are swallowed.
        /// </summary>
        public void RenameDatabase(String DataBaseName)
        {
            try
            {
                // dmlService is disposed before the move, as in DeleteDatabase, whether or not the
                // file exists.
                dmlService.Dispose();
                // The renamed file stays in the startup folder. File.Move throws if a file with
                // the new name already exists, for example after two renames within the same
                // second, and that exception is swallowed.
                if (File.Exists(Path.Combine(Application.StartupPath, DataBaseName)))
                    File.Move(Path.Combine(Application.StartupPath, DataBaseName), Path.Combine(Application.StartupPath,
                        string.Format("{0:ddMMyy}", System.DateTime.Now.Date) + "_" + string.Format("{0:HHmmss}", System.DateTime.Now) + "_" + "PRINONEX.mdb"));
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Reports whether the database file exists in the folder named by the DATABASENAME entry
        /// of the XML connection file in the startup folder; unreadable XML or a missing table,
        /// row, column or file all give false.
        /// </summary>
        public bool GetDatabasePathExists()
        {
            DataSet DSXmlFile = null;
            try
            {
                if (DSXmlFile != null) DSXmlFile.Clear();
                // A null result from J_ConvertXmlToDataSet is the failure signal; dmlService is
                // disposed in that case before returning false.
                DSXmlFile = dmlService.J_ConvertXmlToDataSet(Application.StartupPath + "/" + J_Var.J_pXmlConnectionFileName);
                if (DSXmlFile == null)
                {
                    dmlService.Dispose();
                    return false;
                }
                // The column is looked up by its encoded name, and the cell is passed through
                // J_Decode before being joined with J_pMsAccessDatabaseName.
                String DatabaseName = Path.Combine(cmnService.J_Decode(DSXmlFile.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString()), J_Var.J_pMsAccessDatabaseName);
                if (File.Exists(DatabaseName))
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Like the parameterless overload, but the folder comes from DATABASENAME for edition
        /// types 1, 7 and 21 and from SERVERPATH for every other edition. That folder, without the
        /// file name, is handed back through DatabsePath.
        /// </summary>
        public bool GetDatabasePathExists(out string DatabsePath)
        {
            DataSet DSXmlFile = null;
            try
            {
                // Assigned first so the out value is empty on the early return below.
                DatabsePath = "";
                if (DSXmlFile != null) DSXmlFile.Clear();
                DSXmlFile = dmlService.J_ConvertXmlToDataSet(Application.StartupPath + "/" + J_Var.J_pXmlConnectionFileName);
                if (DSXmlFile == null)
                {
                    dmlService.Dispose();
                    return false;
                }
                String DatabaseName = "";
                if (T_pEditionType == 1 || T_pEditionType == 7 || T_pEditionType == 21)
                    DatabaseName = cmnService.J_Decode(DSXmlFile.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString());
                else
                    DatabaseName = cmnService.J_Decode(DSXmlFile.Tables[0].Rows[0][cmnService.J_Encode("SERVERPATH")].ToString());
                // Set before the existence check, so the caller receives the configured folder
                // even when the database file is not found there.
                DatabsePath = DatabaseName;
                DatabaseName = Path.Combine(DatabaseName, J_Var.J_pMsAccessDatabaseName);
                if (File.Exists(DatabaseName))
                    return true;
                else
                    return false;
            }
            catch
            {
                // The catch reassigns the out value, because the exception may come after it was
                // set.
                DatabsePath = "";
                return false;
            }
        }

        /// <summary>
        /// Ensures MST_SETUP has a row for the client machine number by copying row SETUPID = 1
        /// under the new ID, with MACHINE_NAME set to SerialNo. For example, ClientMachineNo "3"
        /// with no row 3 inserts a clone of row 1 as row 3, while an existing row 3 is left as is.
        /// </summary>
        public void InsertMachineSrlNo(string SerialNo, string ClientMachineNo)
        {
            try
            {
                // Package type 1 skips setup rows entirely; a machine number that is not a valid
                // long, such as empty text, also ends the call without a message.
                if (T_PackageType == 1)
                    return;
                long machineNo;
                if (!long.TryParse(ClientMachineNo, out machineNo))
                    return;
                #region REGION: COMMIT
                // machineNo is a parsed number, so it goes into the SQL unquoted; only the text
                // serial needs EscapeSqlLiteral.
                if (!dmlService.J_IsRecordExist(dmlService.J_pCommand, "MST_SETUP", "SETUPID = " + machineNo))
                {
                    // INSERT ... SELECT pairs columns by position: the first two selected values
                    // fill SETUPID and MACHINE_NAME, and every other column is copied from row 1
                    // in the same order, so both column lists must stay aligned when a setting is
                    // added. If row 1 does not exist, the statement inserts nothing.
                    strSQL = @"INSERT INTO  MST_SETUP(
                               SETUPID,
                               MACHINE_NAME,
                               PROXY_SETTINGS,
                               HOST_ADDRESS,
                               HOST_PORT,
                               HOST_USER_NAME,
                               HOST_PASSWORD,
                               SHOW_BOOKMARK,
                               SHOW_DEDUCTED_DATE,
                               COPY_INTEREST_ALLOCATED,
                               SHOW_NONSALARY_TDS_RATE,
                               SHOW_ALLOCATED_FIELDS, 
                               SHOW_DEDUCTEE_COMPANY_WISE, 
                               PROHIBIT_ZERO_TAX_DEDUCTION, 
                               SHOW_REGULAR_DEDUCTEE_CORRECTION,
                               ALLOT_AUTOMATIC_REF_NO,
                               ENABLE_DEDUCTEE_FIRST,
                               BACKUP_REMINDER_DAYS,
                               AUTO_CALCULATE_TDS_RATE,
                               ROUND_OFF_TAXABLE_AMOUNT,
                               SHOW_COLUMNS_FORM16_PARTB,
                               ENABLE_LOCK_RETURN,
                               ENABLE_REFERENCE_NO,
                               SHARE_REFERENCE_NO_F24Q,
                               SHARE_REFERENCE_NO_F26Q,
                               SHARE_REFERENCE_NO_F27Q,
                               EMBEDDED_DEDUCTEE_SEARCH,
                               DEDUCTED_DATE_EXCEL,
                               ENABLE_AUTO_POPULATE_DEDUCTEE_CODE,
                               ENABLE_EMPLOYEE_SERIAL_NO,
                               BROWSER_LOGIN_TRACES,
                               ENABLE_HIDE_PASSWORD,
                               ENABLE_NSDL_TEXT_CAPS_LOCK,
                               DEFAULT_MINOR_CODE,
                               LOAD_SECTION_AUTO,
                               MAX_REC_EXCEL_IMPORT_ALERT,
                               DO_NOT_SHOW_AGAIN_KEYBOARDSHORTCUT_BANNER,
                               SEC194N_EXCESS_1CRORE_EXCEL_IMPORT_OPTION,
                               CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION,
                               CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION,
                               CERTIFICATE_SECOND_FOOTER_TEXT,
                               PARTY_SEARCH_PAN_WISE,
                               INCOME_LOSS_HOUSE_PROP_SD_MAX_LIMIT,
                               US_16_EA_SD_MAX_LIMIT,
                               US_16_TE_SD_MAX_LIMIT,
                               US_16_IA_SD_MAX_LIMIT,
                               CVIA_SEC80CCD_1B_SD_MAX_LIMIT,
                               CVIA_SEC80D_SD_MAX_LIMIT,
                               CVIA_SEC80TTA_SD_MAX_LIMIT,
                               CVIA_SEC80D_SD_SENIOR_MAX_LIMIT,
                               SHARE_REFERENCE_NO_F27EQ,
                               AUTO_POPULATE_PAID_AMOUNT_TAX_AMOUNT,
                               IGNORE_MENU_MANAGEMENT_FLAG,
                               DEFAULT_HOME_DASHBOARD_FLAG,
                               RETURNS_UNDER_PROCESS_DAYS,
                               RETURNS_READY_FOR_FILING_DAYS,
                               FILED_RETURNS_DAYS,
                               HIDE_SMTP_PASSWORD,
                               TRIAL_CERTIFICATE_VERIFY_RECORDS,
                               FETCH_SECTION_FROM_PAN_NAME,
                               ENABLE_PASSWORD_ITPORTALS_MODULE,
                               FREEZE_CORRECTION_YEARS)
                        SELECT " + machineNo + @",
                               '" + EscapeSqlLiteral(SerialNo) + @"',
                               PROXY_SETTINGS,
                               HOST_ADDRESS,
                               HOST_PORT,
                               HOST_USER_NAME,
                               HOST_PASSWORD,
                               SHOW_BOOKMARK,
                               SHOW_DEDUCTED_DATE,
                               COPY_INTEREST_ALLOCATED,
                               SHOW_NONSALARY_TDS_RATE,
                               SHOW_ALLOCATED_FIELDS, 
                               SHOW_DEDUCTEE_COMPANY_WISE, 
                               PROHIBIT_ZERO_TAX_DEDUCTION, 
                               SHOW_REGULAR_DEDUCTEE_CORRECTION, 
                               ALLOT_AUTOMATIC_REF_NO," +
                           "ENABLE_DEDUCTEE_FIRST," +
                           "BACKUP_REMINDER_DAYS," +
                           "AUTO_CALCULATE_TDS_RATE," +
                           "ROUND_OFF_TAXABLE_AMOUNT," +
                           "SHOW_COLUMNS_FORM16_PARTB," +
                           "ENABLE_LOCK_RETURN," +
                           "ENABLE_REFERENCE_NO," +
                           "SHARE_REFERENCE_NO_F24Q," +
                           "SHARE_REFERENCE_NO_F26Q," +
                           "SHARE_REFERENCE_NO_F27Q," +
                           "EMBEDDED_DEDUCTEE_SEARCH," +
                           "DEDUCTED_DATE_EXCEL," +
                           "ENABLE_AUTO_POPULATE_DEDUCTEE_CODE," +
                           "ENABLE_EMPLOYEE_SERIAL_NO," +
                           "BROWSER_LOGIN_TRACES," +
                           "ENABLE_HIDE_PASSWORD," +
                           "ENABLE_NSDL_TEXT_CAPS_LOCK," +
                           "DEFAULT_MINOR_CODE," +
                           "LOAD_SECTION_AUTO," +
                           "MAX_REC_EXCEL_IMPORT_ALERT," +
                           "DO_NOT_SHOW_AGAIN_KEYBOARDSHORTCUT_BANNER," +
                           "SEC194N_EXCESS_1CRORE_EXCEL_IMPORT_OPTION," +
                           "CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION," +
                           "CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION," +
                           "CERTIFICATE_SECOND_FOOTER_TEXT," +
                           "PARTY_SEARCH_PAN_WISE," +
                           "INCOME_LOSS_HOUSE_PROP_SD_MAX_LIMIT," +
                           "US_16_EA_SD_MAX_LIMIT," +
                           "US_16_TE_SD_MAX_LIMIT," +
                           "US_16_IA_SD_MAX_LIMIT," +
                           "CVIA_SEC80CCD_1B_SD_MAX_LIMIT," +
                           "CVIA_SEC80D_SD_MAX_LIMIT," +
                           "CVIA_SEC80TTA_SD_MAX_LIMIT," +
                           "CVIA_SEC80D_SD_SENIOR_MAX_LIMIT," +
                           "SHARE_REFERENCE_NO_F27EQ," +
                           "AUTO_POPULATE_PAID_AMOUNT_TAX_AMOUNT," +
                           "IGNORE_MENU_MANAGEMENT_FLAG," +
                           "DEFAULT_HOME_DASHBOARD_FLAG," +
                           "RETURNS_UNDER_PROCESS_DAYS," +
                           "RETURNS_READY_FOR_FILING_DAYS," +
                           "FILED_RETURNS_DAYS," +
                           "HIDE_SMTP_PASSWORD," +
                           "TRIAL_CERTIFICATE_VERIFY_RECORDS," +
                           "FETCH_SECTION_FROM_PAN_NAME," +
                           "ENABLE_PASSWORD_ITPORTALS_MODULE," +
                           "FREEZE_CORRECTION_YEARS" +
                        @"
                       FROM   MST_SETUP
                        WHERE  SETUPID = 1";
                    // The insert runs in a transaction begun on dmlService and committed once
                    // J_ExecSql reports success.
                    dmlService.J_BeginTransaction();
                    if (!dmlService.J_ExecSql(strSQL))
                        return;
                    dmlService.J_Commit();
                }
                #endregion
            }
            catch (Exception exx)
            {
                // Any exception, including one raised by the database layer, is shown to the user
                // as its message text.
                cmnService.J_UserMessage(exx.Message);
            }
        }

        /// <summary>
        /// Sets T_MACHINE_ID for this machine. It is 1 when T_ClientServerMachine is 1; when it is
        /// 2, it is the number listed against this machine's name in a server-side XML file. Other
        /// values leave T_MACHINE_ID untouched, and an exception sets it to 0.
        /// </summary>
        public void GetMachineID()
        {
            DataSet DSXmlFile = null;
            string strMachineName = "";
            try
            {

                if (T_ClientServerMachine == 2)
                {
                    // The machine name is read from the registry key built from T_pCompanyName and
                    // GetRegistryFolder(), using the Licensee_Name of T_RegistrationInfo as the
                    // value name.
                    strMachineName = cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + GetRegistryFolder(), T_RegistrationInfo.Licensee_Name.ToString());
                    if (DSXmlFile != null) DSXmlFile.Clear();
                    DSXmlFile = dmlService.J_ConvertXmlToDataSet(Application.StartupPath + "/" + J_Var.J_pXmlConnectionFileName);
                    if (DSXmlFile == null)
                    {
                        dmlService.Dispose();
                        T_MACHINE_ID = 0;
                    }


                    String strDatabasePath = "";
                    // Package type 2 with edition 8, 17 or 38 takes the folder from SERVERPATH;
                    // every other case uses DATABASENAME.
                    if (T_PackageType == 2 &&
                        T_ClientServerMachine == 2 &&
                        ((T_pEditionType == 8 || T_pEditionType == 17) || T_pEditionType == 38))
                    {
                        strDatabasePath = cmnService.J_Decode(DSXmlFile.Tables[0].Rows[0][cmnService.J_Encode("SERVERPATH")].ToString());
                    }
                    else
                    {
                        strDatabasePath = cmnService.J_Decode(DSXmlFile.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString());
                    }

                    XmlDocument xDoc = new XmlDocument();
                    // The file named by T_XmlConnectionFileNameServer is loaded from that folder;
                    // XmlDocument.Load throws if it is missing, which lands in the catch and sets
                    // 0.
                    xDoc.Load(strDatabasePath + "/" + T_XmlConnectionFileNameServer);
                    // Each "en" element is one entry. Its decoded "ncam" child is compared to the
                    // registry name with both sides upper-cased, and the first match supplies the
                    // ID from its decoded "oncam" child. If no entry matches, T_MACHINE_ID keeps
                    // its previous value.
                    XmlNodeList nodeList = xDoc.GetElementsByTagName("en");
                    foreach (XmlNode node in nodeList)
                    {

                        if (strMachineName.ToUpper() == cmnService.J_Decode(node["ncam"].InnerText).ToUpper())
                        {
                            T_MACHINE_ID = cmnService.J_ReturnInt32Value(cmnService.J_Decode(node["oncam"].InnerText).ToUpper());
                            return;
                        }
                    }

                }
                else if (T_ClientServerMachine == 1)
                {
                    // A T_ClientServerMachine of 1 maps to machine ID 1 without reading any file.
                    T_MACHINE_ID = 1;
                    return;
                }
            }
            catch
            {
                T_MACHINE_ID = 0;
            }
        }

        #endregion

        /// <summary>
        /// Doubles each single quote so text can sit inside a '...' SQL literal; for example, a'b
        /// becomes a''b. Null comes back as null, which string concatenation in the callers turns
        /// into the empty literal ''.
        /// </summary>
        private static String EscapeSqlLiteral(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
