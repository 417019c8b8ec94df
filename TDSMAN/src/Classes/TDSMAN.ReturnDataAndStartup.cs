/*
 * Holds the return-data helpers and the startup licensing flow of the TDSMAN class. The email
 * check reports the first rule an address breaks through cmnService.J_UserMessage and returns
 * false. The delete and renumber helpers build SQL scoped to a return's BASIC_INFO_ID or a
 * CHALLAN_ID, pass it to dmlService, and report whether it ran. At startup, T_LoadLicensedMainForm
 * or T_LoadTrialMainForm reads registration values from the current user's registry and opens a
 * registration form, the login form or the main MDI window. The licensed path depends on
 * T_GenerateActivationNumber reproducing the stored activation number. Many methods write the
 * class-level strSQL field, so each call replaces the SQL text left by the one before.
 */
#pragma warning disable IDE1006 // Naming Styles

using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Management;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Drawing.Printing;
using System.Text;
using System.Configuration.Install;
using System.Text.RegularExpressions;

namespace TDSMAN.Classes
{
    public sealed partial class TDSMAN
    {
        #region Validate Data Consistency

        public bool T_DataConsistency()
        {
            try
            {
                return true;
            }
            catch
            {
                cmnService.J_UserMessage("There seems some Data Inconsistency. Please contact our Customer Care.");
                return false;
            }
        }

        #endregion

        #region Whether Validate Email

        public bool T_ValidateEmail(string Email)
        {
            return true;
        }

        #endregion

        #region Check Email Format

        public bool T_CheckEmailFormat(string Email)
        {
            if (Email != "")
            {
                if (!Email.Contains("@"))
                {
                    cmnService.J_UserMessage("Email should have atleast one '@'");
                    return false;
                }
                else if (!Email.Contains("."))
                {
                    cmnService.J_UserMessage("Email should have atleast one '.'");
                    return false;
                }
                else if (Email.StartsWith("@"))
                {
                    cmnService.J_UserMessage("'@' should be preceded by atleast one character.");
                    return false;
                }
                else if (Email.EndsWith("@"))
                {
                    cmnService.J_UserMessage("'@' should be succeeded by atleast one character.");
                    return false;
                }
                else if (Email.StartsWith("."))
                {
                    cmnService.J_UserMessage("'.' should be preceded by atleast one character.");
                    return false;
                }
                else if (Email.EndsWith("."))
                {
                    cmnService.J_UserMessage("'.' should be succeeded by atleast one character.");
                    return false;
                }
                else if (!Email.Substring(Email.IndexOf("@"), Email.Trim().Length - Email.Trim().IndexOf("@")).Contains("."))
                {
                    cmnService.J_UserMessage("At least one '.' should come after '@'");
                    return false;
                }
                else if (Regex.Matches(Email, "@").Count > 1)
                {
                    cmnService.J_UserMessage("'@' can't be twice in a email.");
                    return false;
                }
                else if (Email.Substring(Email.Trim().IndexOf("@") + 1, 1) == ".")
                {
                    cmnService.J_UserMessage("Invalid Email");
                    return false;
                }
                else
                    return true;
            }
            else
                return false;
        }

        #endregion

        #region Delete Receipt No

        /// <summary>
        /// Resets the filing fields of one TRN_BASIC_INFO row. RECEIPT_NO and PRN_NO become empty
        /// strings, DATE_OF_FILING becomes NULL and NIL_RETURN becomes 0. Other columns and the
        /// return's child rows are left as they are. Returns the success flag from J_ExecSql.
        /// </summary>
        public bool T_DeleteReceiptNo(long BasicInfoID)
        {
            strSQL = "UPDATE TRN_BASIC_INFO " +
                    "SET        RECEIPT_NO     = '', " +
                    "      DATE_OF_FILING = NULL, " +
                    "      NIL_RETURN     = 0, " +
                    "      PRN_NO         = '' " +
                    "WHERE  BASIC_INFO_ID  = " + BasicInfoID;

            if (!dmlService.J_ExecSql(strSQL)) return false;
            else return true;
        }

        #endregion

        #region Delete Salary Details

        /// <summary>
        /// Removes every salary row that belongs to the return. Returns false only when J_ExecSql
        /// reports failure.
        /// </summary>
        public bool T_DeleteSalaryDetails(long BasicInfoID)
        {
            strSQL = "DELETE FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + BasicInfoID;

            if (!dmlService.J_ExecSql(strSQL)) return false;
            else return true;
        }

        #endregion

        #region Delete Form 16A Details

        /// <summary>
        /// Whatever the region title says, this clears the TRN_SALARY_DETAILS_194P rows that belong
        /// to the return.
        /// </summary>
        public bool T_DeleteAnnexureIII(long BasicInfoID)
        {
            strSQL = "DELETE FROM TRN_SALARY_DETAILS_194P WHERE BASIC_INFO_ID = " + BasicInfoID;

            if (!dmlService.J_ExecSql(strSQL)) return false;
            else return true;
        }

        #endregion

        #region Delete Deductee Details

        /// <summary>
        /// Deletes all deductee rows keyed to the given BASIC_INFO_ID and returns whether J_ExecSql
        /// succeeded.
        /// </summary>
        public bool T_DeleteDeducteeDetails(long BasicInfoID)
        {
            strSQL = "DELETE FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + BasicInfoID;

            if (!dmlService.J_ExecSql(strSQL)) return false;
            else return true;
        }

        #endregion

        #region Delete Challan Details

        /// <summary>
        /// Deletes all challan rows of the return. Deductee rows tied to those challans are handled
        /// separately by T_DeleteDeducteeDetails.
        /// </summary>
        public bool T_DeleteChallanDetails(long BasicInfoID)
        {
            strSQL = "DELETE FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + BasicInfoID;

            if (!dmlService.J_ExecSql(strSQL)) return false;
            else return true;
        }

        #endregion

        #region Generate Output File Name

        /// <summary>
        /// Builds the file name as a two-letter lead, the year's prefix, a two-character form code
        /// and the quarter, then passes the result through T_ReplaceSpecialCharacters. For example,
        /// "Tata Steel" with prefix P, FormNo "26Q" and Qtr "Q3" gives "TS" + "P" + "26" + "Q3"
        /// before that final call. Enum values other than Regular and Correction give an empty
        /// lead.
        /// </summary>
        public string T_GenerateOutputFile(string CompanyName,
                                           string FinancialYear,
                                           string Qtr,
                                           string FormNo,
                                           long CompanyID,
                                           GenerateOutputFile GenerateOutputFile)
        {
            string temp = "";
            int spaceindex = 0;
            int Count = 0;
            string InputFilePrefix = "";

            if (GenerateOutputFile == GenerateOutputFile.Regular)
            {
                // The lead uses the company's first character plus the character after its first
                // space. When there is no space, IndexOf returns -1, so the second call repeats
                // the first one and "ACME" gives "AA".
                temp = cmnService.J_Mid(CompanyName, 0, 1);
                spaceindex = CompanyName.IndexOf(" ");
                // A name that begins with a space has its space at index 0, so the second letter
                // is fixed at "A".
                if (spaceindex == 0)
                    temp += "A";
                else
                    temp += cmnService.J_Mid(CompanyName, spaceindex + 1, 1);

                // If trimming leaves a single character, "A" is appended so the lead is still two
                // characters long.
                if (temp.Trim().Length == 1)
                    temp = temp.Trim() + "A";
            }
            else if (GenerateOutputFile == GenerateOutputFile.Correction)
            {
                temp = "CR";
            }

            strSQL = "SELECT COUNT(*) AS COUNT_INPUT_FILE_NAME " +
                     "FROM   TRN_FILE_GENERATION_LOG, " +
                     "       TRN_BASIC_INFO, " +
                     "       MST_COMPANY " +
                     "WHERE  TRN_FILE_GENERATION_LOG.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID " +
                     "AND    TRN_BASIC_INFO.COMPANY_ID             = MST_COMPANY.COMPANY_ID " +
                     "AND    INPUT_FILE_NAME                      LIKE '" + temp + "%' " +
                     "AND    TRN_BASIC_INFO.COMPANY_NAME          <> '" + CompanyName + "'";

            // The year is quoted with doubled apostrophes. Convert.ToString turns a null or DBNull
            // result into an empty string, so a year missing from MST_ASSESSMENT adds no prefix.
            InputFilePrefix = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, "SELECT INPUT_FILE_NAME_PREFIX FROM MST_ASSESSMENT WHERE FA_YEAR = '" + (FinancialYear ?? "").Replace("'", "''") + "'"));

            temp += InputFilePrefix;

            // "27EQ" contributes its last two characters, "EQ". Every other form contributes its
            // first two, so "24Q" gives "24" and "26Q" gives "26".
            if (FormNo == "27EQ")
                temp += cmnService.J_Right(FormNo, 2);
            else
                temp += cmnService.J_Left(FormNo, 2);

            temp += Qtr;
            temp = T_ReplaceSpecialCharacters(temp, "Q");
            return temp;
        }

        #endregion

        #region Generate Data Grid View Selected Item

        /// <summary>
        /// Column 0 is read as a checkbox. From each row whose box is checked, the value in the
        /// requested column is collected into a comma-separated list. A null checkbox value skips
        /// the row, and a non-bool value would fail the cast. Returns an empty string when the grid
        /// has no rows or nothing is checked.
        /// </summary>
        public string T_GenerateDataGridViewSelectedItem(DataGridView dataGridView,
                                                         int Column)
        {
            string temp = "";

            if (dataGridView.RowCount > 0)
            {
                // Each value is added with a leading comma. If checked rows hold 12 and 15, this
                // builds ",12,15".
                foreach (DataGridViewRow dr in dataGridView.Rows)
                    if (dr.Cells[0].Value != null && (bool)dr.Cells[0].Value == true)
                    {
                        if (dr.Cells[Column].Value != "")
                            temp += "," + dr.Cells[Column].Value.ToString();
                    }
                // J_Mid is called from position 1 for length minus one characters, which drops the
                // leading comma: ",12,15" becomes "12,15".
                if (temp.Length > 0)
                    temp = cmnService.J_Mid(temp, 1, temp.Length - 1);
            }
            return temp;
        }

        #endregion

        #region PopulateListBox

        /// <summary>
        /// Fills the list with the string in column index 1 of each result row. The query must
        /// therefore return at least two columns, with text in the second. Returns false when no
        /// reader is obtained or any step throws. The reader is closed on both the success and the
        /// failure paths.
        /// </summary>
        public bool T_PopulateListBox(IDbCommand command,
                                      string SqlText,
                                      ref CheckedListBox checkedlistbox)
        {
            IDataReader dataReader = null;

            try
            {
                // A null command sends the query through the service's own reader overload.
                // Otherwise the caller's command is used, for example one already enlisted in a
                // transaction.
                if (command == null)
                    dataReader = dmlService.J_ExecSqlReturnReader(SqlText);
                else if (command != null)
                    dataReader = dmlService.J_ExecSqlReturnReader(command, SqlText);

                if (dataReader == null)
                    return false;

                // The list is cleared only after the reader is obtained, so a query that returns
                // no reader leaves the old items in place. Items added before an exception stay in
                // the list.
                checkedlistbox.Items.Clear();

                while (dataReader.Read())
                    checkedlistbox.Items.Add(dataReader.GetString(1).ToString());
                
                dataReader.Close();
                dataReader.Dispose();

                return true;
            }
            catch
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader.Dispose();
                }
                return false;
            }
        }

        #endregion

        #region Update Last Worked Table

        /// <summary>
        /// Keeps a single TRN_LAST_WORKED row that records the last company, assessment, form and
        /// quarter used. When the table is empty, a seed row is inserted first, because the UPDATE
        /// only changes the row with LAST_WORKED_ID 1 and changes nothing if that row is missing.
        /// Text values have their apostrophes doubled; numeric IDs are concatenated directly.
        /// </summary>
        public void T_UpdateLastWorked(long AsstID,
                                       string Qtr,
                                       string FormNo,
                                       long CompanyID)
        {
            if (dmlService.J_ReturnNoOfRows("TRN_LAST_WORKED") == 0)
            {
                strSQL = "INSERT INTO TRN_LAST_WORKED (COMPANY_ID) VALUES (1)";
                dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
            }

            strSQL = "UPDATE TRN_LAST_WORKED SET " +
                     "       COMPANY_ID     = " + CompanyID + ", " +
                     "       ASST_ID        = " + AsstID + ", " +
                     "       FORM_NO        ='" + (FormNo ?? "").Replace("'", "''") + "', " +
                     "       QTR            ='" + (Qtr ?? "").Replace("'", "''") + "' " +
                     "WHERE  LAST_WORKED_ID = 1";

            dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
        }

        /// <summary>
        /// Runs the same seed-then-update sequence on the caller's command. The row count is still
        /// read through J_ReturnNoOfRows without that command.
        /// </summary>
        public void T_UpdateLastWorked(IDbCommand command,
                                       long AsstID,
                                       string Qtr,
                                       string FormNo,
                                       long CompanyID)
        {
            if (dmlService.J_ReturnNoOfRows("TRN_LAST_WORKED") == 0)
            {
                strSQL = "INSERT INTO TRN_LAST_WORKED (COMPANY_ID) VALUES (1)";
                dmlService.J_ExecSql(command, strSQL);
            }

            strSQL = "UPDATE TRN_LAST_WORKED SET " +
                     "       COMPANY_ID     = " + CompanyID + ", " +
                     "       ASST_ID        = " + AsstID + ", " +
                     "       FORM_NO        ='" + (FormNo ?? "").Replace("'", "''") + "', " +
                     "       QTR            ='" + (Qtr ?? "").Replace("'", "''") + "' " +
                     "WHERE  LAST_WORKED_ID = 1";

            dmlService.J_ExecSql(command, strSQL);
        }

        #endregion

        #region Update Sl No

        #region On Deletion

        /// <summary>
        /// Closes the gap left by a deleted row. Every sibling with a larger SL_NO moves down by
        /// one, so rows 1 to 5 with row 3 deleted become 1 to 4. Challan and salary rows are
        /// numbered within a BASIC_INFO_ID, and deductee rows within a CHALLAN_ID, so UniqueValue
        /// must be the matching parent key. Exceptions are shown to the user, and the method then
        /// returns false.
        /// </summary>
        public bool T_UpdateSrlNo(IDbCommand Command,
                                  long DeletedSrlNo,
                                  long UniqueValue,
                                  Updt_SrlNo ChlnDed)
        {
            try
            {
                if (ChlnDed == Updt_SrlNo.ChlnSrlNo)
                {
                    strSQL = "UPDATE TRN_CHALLAN SET " +
                             "    SL_NO = SL_NO - 1 WHERE  SL_NO > " + DeletedSrlNo +
                             " AND    BASIC_INFO_ID = " + UniqueValue;
                }
                else if (ChlnDed == Updt_SrlNo.DeducteeSrlNo)
                {
                    strSQL = "UPDATE TRN_DEDUCTEE_DETAILS SET " +
                             "    SL_NO = SL_NO - 1 WHERE  SL_NO > " + DeletedSrlNo +
                             " AND    CHALLAN_ID = " + UniqueValue;
                }
                else if (ChlnDed == Updt_SrlNo.SalaryDetailSrlNo)
                {
                    strSQL = "UPDATE TRN_SALARY_DETAILS SET " +
                                "    SL_NO = SL_NO - 1 WHERE  SL_NO > " + DeletedSrlNo +
                                " AND    BASIC_INFO_ID = " + UniqueValue;
                }

                if (!dmlService.J_ExecSql(Command, strSQL)) return false;

                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }

        #endregion

        #region On file import
        /// <summary>
        /// Renumbers all rows in one scope from scratch, giving each row its rank by primary key.
        /// Challans with CHALLAN_IDs 10, 14 and 20 get SL_NO 1, 2 and 3, whatever numbers they had
        /// before. Unlike the deletion overload, this one has no try/catch, so exceptions reach the
        /// caller.
        /// </summary>
        public bool T_UpdateSrlNo(IDbCommand Command,
                                  long UniqueValue,
                                  Updt_SrlNo ChlnDed)
        {
            if (ChlnDed == Updt_SrlNo.ChlnSrlNo)
            {
                // DCOUNT is the Access domain aggregate. For each row T, the criteria string is
                // assembled with '&' and counts the rows of the same return whose ID is at most
                // T's ID. The joined subquery then supplies that count as the new SL_NO.
                strSQL = @"UPDATE TRN_CHALLAN INNER 
                                          JOIN       (SELECT DCOUNT('CHALLAN_ID','TRN_CHALLAN','CHALLAN_ID <= ' & T.CHALLAN_ID & ' and  BASIC_INFO_ID = " + UniqueValue + @"') AS NEW_SL_NO,
                                                         CHALLAN_ID,
                                                         BASIC_INFO_ID
                                                   FROM TRN_CHALLAN AS T
                                                   WHERE BASIC_INFO_ID = " + UniqueValue + @") AS T_NEW_SL_NO 
                                          ON  (TRN_CHALLAN.BASIC_INFO_ID = T_NEW_SL_NO.BASIC_INFO_ID)
                                           AND (TRN_CHALLAN.CHALLAN_ID = T_NEW_SL_NO.CHALLAN_ID)
                                           SET TRN_CHALLAN.SL_NO = T_NEW_SL_NO.NEW_SL_NO";

            }
            else if (ChlnDed == Updt_SrlNo.DeducteeSrlNo)
            {
                // Same ranking as for challans, but deductee rows are scoped by CHALLAN_ID and
                // ordered by DEDUCTEE_DETAIL_ID.
                strSQL = @"UPDATE TRN_DEDUCTEE_DETAILS INNER 
                                                  JOIN       (SELECT DCOUNT('DEDUCTEE_DETAIL_ID','TRN_DEDUCTEE_DETAILS','DEDUCTEE_DETAIL_ID <= ' & T.DEDUCTEE_DETAIL_ID & ' and  CHALLAN_ID = " + UniqueValue + @"') AS NEW_SL_NO,
                                                                 DEDUCTEE_DETAIL_ID,
                                                                 CHALLAN_ID
                                                           FROM TRN_DEDUCTEE_DETAILS AS T
                                                           WHERE CHALLAN_ID = " + UniqueValue + @") AS T_NEW_SL_NO 
                                                  ON  (TRN_DEDUCTEE_DETAILS.CHALLAN_ID = T_NEW_SL_NO.CHALLAN_ID)
                                                   AND (TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID = T_NEW_SL_NO.DEDUCTEE_DETAIL_ID)
                                                   SET TRN_DEDUCTEE_DETAILS.SL_NO = T_NEW_SL_NO.NEW_SL_NO";
            }
            else if (ChlnDed == Updt_SrlNo.SalaryDetailSrlNo)
            {
                // Same ranking for salary rows, scoped by BASIC_INFO_ID and ordered by
                // SALARY_DETAILS_ID.
                strSQL = @"UPDATE TRN_SALARY_DETAILS INNER 
                                  JOIN       (SELECT DCOUNT('SALARY_DETAILS_ID','TRN_SALARY_DETAILS','SALARY_DETAILS_ID <= ' & T.SALARY_DETAILS_ID & ' and  BASIC_INFO_ID = " + UniqueValue + @"') AS NEW_SL_NO,
                                                 SALARY_DETAILS_ID,
                                                 BASIC_INFO_ID
                                           FROM TRN_SALARY_DETAILS AS T
                                           WHERE BASIC_INFO_ID = " + UniqueValue + @") AS T_NEW_SL_NO 
                                  ON  (TRN_SALARY_DETAILS.BASIC_INFO_ID = T_NEW_SL_NO.BASIC_INFO_ID)
                                   AND (TRN_SALARY_DETAILS.SALARY_DETAILS_ID = T_NEW_SL_NO.SALARY_DETAILS_ID)
                                   SET TRN_SALARY_DETAILS.SL_NO = T_NEW_SL_NO.NEW_SL_NO";
            }

            if (!dmlService.J_ExecSql(Command, strSQL)) return false;
            else return true;
        }
        #endregion
        #endregion
        #region Generate Machine ID

        public string T_GetMotherBoardID()
        {
            return "";
        }

        #endregion

        #region Load Licensed Main Form

        /// <summary>
        /// Decides what to open at startup, based on the stored registration values and the machine
        /// role. A virtual-server client must pass these checks in order: the connection file
        /// exists, the connection is valid, MST_SETUP exists, the machine is still attached to the
        /// server, and its version matches the server's. Only then does it open the login or main
        /// form. Any other machine compares the stored activation number with one it regenerates
        /// from the registration date.
        /// </summary>
        public void T_LoadLicensedMainForm()
        {
            string SerialNo = "";
            string RegDate = "";
            string ActivationNo = "";

            // Serial number, registration date and activation code all come from the same
            // company\GetRegistryFolder() key. A missing value is compared as an empty string
            // below.
            SerialNo = cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + GetRegistryFolder(), T_RegistrationInfo.Serial_No.ToString());

            RegDate = cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + GetRegistryFolder(), T_RegistrationInfo.Reg_Date.ToString());

            ActivationNo = cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + GetRegistryFolder(), T_RegistrationInfo.Activ_Code.ToString());

            // On a virtual-server client, an empty serial number means the machine was never
            // registered, so only the registration dialog is shown.
            if (T_ClientServerMachine == (int)T_ClientServerMachineOption.VIRTUAL_SERVER)
            {

                if (SerialNo == "")
                {
                    FormSys.SysRegistration registrationForm = new FormSys.SysRegistration();
                    registrationForm.ShowDialog();
                }
                else
                {
                    //Check files and database available 
                    if (!cmnService.J_IsFileExist(Application.StartupPath + "/" + J_Var.J_pXmlConnectionFileName))
                    {
                        // Each failed precondition disposes dmlService and returns without opening
                        // a main form.
                        dmlService.Dispose();
                        FormSys.SysServerDisconnected Disconnected = new FormSys.SysServerDisconnected();
                        Disconnected.StartPosition = FormStartPosition.CenterScreen;
                        Disconnected.ShowDialog();
                        return;
                    }

                    if (!dmlService.J_ValidateConnection())
                    {
                        dmlService.Dispose();
                        FormSys.SysServerDisconnected Disconnected = new FormSys.SysServerDisconnected();
                        Disconnected.StartPosition = FormStartPosition.CenterScreen;
                        Disconnected.ShowDialog();

                        return;
                    }

                    if (!dmlService.J_IsDatabaseObjectExist("MST_SETUP"))
                    {
                        dmlService.Dispose();
                        cmnService.J_UserMessage("Invalid database structure.\nPlease check the database", MessageBoxIcon.Warning);
                        return;
                    }

                    // The connection XML stores its column names in encoded form. Lookups
                    // therefore encode the column name and decode the stored value.
                    DataSet Set = dmlService.J_ConvertXmlToDataSet(Application.StartupPath + "/" + J_Var.J_pXmlConnectionFileName);

                    if (Set == null)
                        return;

                    string serverPath = "";

                    // Editions 1 and 7 and the Trial edition read the location from DATABASENAME.
                    // Every other edition uses SERVERPATH.
                    if (T_pEditionType == 1 || T_pEditionType == 7)
                        serverPath = cmnService.J_Decode(Set.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString());
                    else if (T_pEditionType == (int)global::TDSMAN.Classes.EditionType.Trial)
                        serverPath = cmnService.J_Decode(Set.Tables[0].Rows[0][cmnService.J_Encode("DATABASENAME")].ToString());
                    else
                        serverPath = cmnService.J_Decode(Set.Tables[0].Rows[0][cmnService.J_Encode("SERVERPATH")].ToString());

                    // The attachment, version and edition checks run only when the server-side
                    // connection file is found under serverPath. Otherwise startup goes straight
                    // to the setup calls below.
                    if (File.Exists(Path.Combine(serverPath, T_XmlConnectionFileNameServer)))
                    {
                        // This activation code is read from the company\T_pPackageName key, not
                        // from GetRegistryFolder().
                        string strActivCode = cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + T_pPackageName, T_RegistrationInfo.Activ_Code.ToString());

                        XmlDocument doc = new XmlDocument();
                        doc.Load(Path.Combine(serverPath, T_XmlConnectionFileNameServer));

                        // The machine counts as attached when the decoded "oncam" text of any "en"
                        // element equals its activation code.
                        XmlNodeList nl = doc.GetElementsByTagName("en");
                        int flag = 0;

                        foreach (XmlNode node in nl)
                        {
                            if (strActivCode == cmnService.J_Decode(node["oncam"].InnerText))
                                flag += 1;
                        }

                        // With no match, the user is told the machine was detached. Its
                        // registration key tree is deleted, so the next start asks for
                        // registration again.
                        if (flag == 0)
                        {
                            cmnService.J_UserMessage("This machine has been detached from the server.\n To use this machine again, re-register the software with the server.");
                            RegistryKey softwareRegKey = Registry.CurrentUser.OpenSubKey(T_pCompanyName + "\\" + T_pPackageName);

                            if (!(softwareRegKey is null))
                            {
                                Registry.CurrentUser.DeleteSubKeyTree(T_pCompanyName + "\\" + T_pPackageName);
                                return;
                            }
                            return;
                        }

                        //Update checking

                        FileVersionInfo MyFileVersionInfo_Client = FileVersionInfo.GetVersionInfo(Path.Combine(Application.StartupPath, J_Var.J_pProjectName + ".exe"));
                        // The major and minor parts are joined as text and parsed as a number, so
                        // 4 and 2 give 4.2.
                        double ClientMaVersion = Convert.ToDouble(MyFileVersionInfo_Client.FileMajorPart + "." + MyFileVersionInfo_Client.FileMinorPart);

                        double ServerMaVersion = Convert.ToDouble(GetServerVersion());

                        // A server version of zero or below is treated as unreadable, and startup
                        // stops after the message further down.
                        if (ServerMaVersion > 0)
                        {
                            // A client newer than the server stops startup. A client older than
                            // the server offers an update.
                            if (ClientMaVersion > ServerMaVersion)
                            {
                                cmnService.J_UserMessage("SERVER application is of the previous version.\n Kindly update the SERVER application.");
                                return;
                            }
                            else if (ClientMaVersion < ServerMaVersion)
                            {
                                if (cmnService.J_UserMessage("This application file is of the previous version.\n Click on 'Yes' to update the file now or click 'No' to exit the software.",
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question)
                                                    == System.Windows.Forms.DialogResult.Yes)
                                {

                                    // The updater is downloaded when it is missing, or replaced
                                    // when Get_Latest_Updater_version reports a newer one. This
                                    // happens only if T_CheckServerTDSMAN succeeds.
                                    if (T_CheckServerTDSMAN())
                                    {
                                        if (!File.Exists(Path.Combine(Application.StartupPath, T_pLicensedUpdateApplication)))
                                        {
                                            //Get file from web (licensed)
                                            FormUtl.UtUpdateApplicationUpdate updt = new FormUtl.UtUpdateApplicationUpdate();
                                            updt.ShowDialog();
                                        }
                                        else
                                        {
                                            //Update the updater application if any new version is available
                                            FileVersionInfo MyFileVersionInfo_Updater = FileVersionInfo.GetVersionInfo(Path.Combine(Application.StartupPath, T_pLicensedUpdateApplication));
                                            double UpdaterVersion = Convert.ToDouble(MyFileVersionInfo_Updater.FileMajorPart + "." + MyFileVersionInfo_Updater.FileMinorPart);

                                            if (Registration.Get_Latest_Updater_version(UpdaterVersion))
                                            {
                                                //Get file from web (licensed)
                                                FormUtl.UtUpdateApplicationUpdate updt = new FormUtl.UtUpdateApplicationUpdate();
                                                updt.ShowDialog();
                                            }
                                        }
                                    }

                                    //Write values to the update text file
                                    StreamWriter XmlFile = new StreamWriter(Path.Combine(Application.StartupPath, "TempUpdate.txt"));
                                    XmlFile.WriteLine(T_pVersionType.ToString());
                                    XmlFile.WriteLine(T_pPackageFAYear.ToString());
                                    XmlFile.WriteLine(T_pEditionType.ToString());
                                    XmlFile.WriteLine(T_ClientServerMachine.ToString());
                                    XmlFile.WriteLine(IntPtr.Size.ToString());
                                    XmlFile.Flush();
                                    XmlFile.Dispose();
                                    XmlFile.Close();

                                    // Application.Exit returns after asking the message loops to
                                    // end, so the updater is still launched on the next line.
                                    // MDIExit is set just before it.
                                    if (File.Exists(Application.StartupPath + "/" + T_pLicensedUpdateApplication))
                                    {
                                        dmlService.Dispose();
                                        MDIExit = true;
                                        Application.Exit();
                                        Process.Start(Application.StartupPath + "/" + T_pLicensedUpdateApplication);
                                    }
                                }
                            }

                        }
                        else
                        {
                            cmnService.J_UserMessage("Due to some techinical error the server version is not getting accessed.\n Kindly call us on 000-00000000/+00-00-00000000/0000000000 for further assistance.");
                            return;
                        }

                        // After the checks, the edition reported by the server replaces the local
                        // T_pEditionType.
                        T_pEditionType = cmnService.J_ReturnInt16Value(GetServerEdition());
                    }

                    // These calls run before the MST_SETUP password lookup, which is keyed on
                    // T_MACHINE_ID.
                    GetMachineID();
                    GetSetup();
                    SET_TEMP_TABLES();

                    // A non-empty password stored for this machine routes through the login form.
                    // An empty or null password opens the main MDI window directly.
                    if (Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PASSWD FROM MST_SETUP WHERE SETUPID =" + T_MACHINE_ID)) != "")
                    {
                        FormCmn.CmnLogin loginForm = new FormCmn.CmnLogin();
                        loginForm.ShowDialog();
                        loginForm.Dispose();
                    }
                    else
                    {
                        J_Var.frmMain = new FormSys.mdiTDSMAN();
                        J_Var.frmMain.ShowDialog();
                    }
                }
            }
            else
            {
                // On this path, an empty activation code means the machine is unregistered. Trial
                // editions get the trial registration form and all others get the full one.
                if (ActivationNo == "")
                {
                    if (T_pEditionType == (int)global::TDSMAN.Classes.EditionType.Trial)
                    {
                        FormSys.SysTrialRegistration registrationForm = new FormSys.SysTrialRegistration();
                        registrationForm.ShowDialog();
                    }
                    else
                    {
                        FormSys.SysRegistration registrationForm = new FormSys.SysRegistration();
                        registrationForm.ShowDialog();
                    }

                }
                else
                {
                    // The stored date is parsed and reformatted as dd/MM/yyyy before the
                    // configuration number is derived from it.
                    RegDate = String.Format("{0:dd/MM/yyyy}", Convert.ToDateTime(RegDate));
                    string ConfigurationNo = T_GenerateConfigNo(RegDate);

                    // A mismatch does not end startup at once. First, any attached external drive
                    // stops it; the drive names are written only to the console.
                    if (ActivationNo != T_GenerateActivationNumber(ConfigurationNo, T_pPackageFAYear.ToString()))
                    {
                        List<string> ExternalDriveList = GetConnectedExternalDrives();

                        if (ExternalDriveList.Count > 0)
                        {
                            foreach (string ename in ExternalDriveList)
                            {
                                Console.WriteLine(ename);
                            }

                            cmnService.J_UserMessage("It seems you have external Pen Drive/Hard Drive attached.\nPlease remove and start the software again.", MessageBoxIcon.Error);
                            return;
                        }
                        else
                        {
                            bool Flag = false;
                            Flag = AllowInstallation(SerialNo, T_pPackageFAYear.ToString(), T_pEditionType, ConfigurationNo);

                            // Startup proceeds if either the configuration number or the disk
                            // signature contains "TM99", or if AllowInstallation returns true.
                            // Otherwise a registration form is shown.
                            if (ConfigurationNo.IndexOf("TM99") > -1 || GetHardDiskSignatureId().IndexOf("TM99") > -1 || Flag == true)
                            {
                                if (Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PASSWD FROM MST_SETUP WHERE SETUPID =" + T_MACHINE_ID)) != "")
                                {
                                    FormCmn.CmnLogin loginForm = new FormCmn.CmnLogin();
                                    loginForm.ShowDialog();
                                    loginForm.Dispose();
                                }
                                else
                                {
                                    J_Var.frmMain = new FormSys.mdiTDSMAN();
                                    J_Var.frmMain.ShowDialog();
                                }
                            }
                            else
                            {
                                if (T_pEditionType == (int)global::TDSMAN.Classes.EditionType.Trial)
                                {
                                    FormSys.SysTrialRegistration registrationForm = new FormSys.SysTrialRegistration();
                                    registrationForm.ShowDialog();
                                }
                                else
                                {
                                    FormSys.SysRegistration registrationForm = new FormSys.SysRegistration();
                                    registrationForm.ShowDialog();
                                }
                                return;
                            }
                        }
                    }
                    else
                    {
                        // The activation number matches, so the flow goes straight to the same
                        // login-or-main-form choice.
                        if (Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PASSWD FROM MST_SETUP WHERE SETUPID =" + T_MACHINE_ID)) != "")
                        {
                            FormCmn.CmnLogin loginForm = new FormCmn.CmnLogin();
                            loginForm.ShowDialog();
                            loginForm.Dispose();
                        }
                        else
                        {
                            J_Var.frmMain = new FormSys.mdiTDSMAN();
                            J_Var.frmMain.ShowDialog();
                        }
                    }
                }
            }
        }

        #endregion

        #region Load Trial Main Form

        /// <summary>
        /// Trial values live in a separate registry folder: GetRegistryFolder() with "(Trial)"
        /// appended. On first run, the keys are created and a random serial number is stored before
        /// the trial registration form is shown. With a serial but no activation code, the form is
        /// shown again. With both present, the main form opens only if no password is set and
        /// J_pLoginScreen is NO.
        /// </summary>
        public void T_LoadTrialMainForm()
        {
            string TrialRegFolder = GetRegistryFolder() + "(Trial)";
            T_pTrialRandomNumber = cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + TrialRegFolder, T_RegistrationInfo.Serial_No.ToString());

            if (T_pTrialRandomNumber == "")
            {
                cmnService.J_CreateRegistryKey(T_pCompanyName);
                cmnService.J_CreateRegistryKey(T_pCompanyName, TrialRegFolder);
                T_pTrialRandomNumber = T_GenerateRandomNumbers();
                cmnService.J_CreateRegistryKey(T_pCompanyName, TrialRegFolder, T_RegistrationInfo.Serial_No.ToString(), T_pTrialRandomNumber);

                FormSys.SysTrialRegistration registrationForm = new FormSys.SysTrialRegistration();
                registrationForm.ShowDialog();
            }
            else
            {
                string ActivCode = cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + TrialRegFolder, T_RegistrationInfo.Activ_Code.ToString());

                if (ActivCode == "")
                {
                    FormSys.SysTrialRegistration registrationForm = new FormSys.SysTrialRegistration();
                    registrationForm.ShowDialog();
                }
                else
                {
                    // The counter update is best effort. It runs only when the internet is
                    // reachable, and any exception is swallowed so startup continues.
                    try
                    {

                        if (T_CheckInternetConnectivty())
                        {
                            // The activation code is read from the registry again and converted to
                            // Int32 for Update_Trial_Counter.
                            Registration.Update_Trial_Counter(cmnService.J_ReturnInt32Value(cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + TrialRegFolder, T_RegistrationInfo.Activ_Code.ToString())));
                        }
                    }
                    catch
                    {

                    }

                    if (Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PASSWD FROM MST_SETUP WHERE SETUPID =" + T_MACHINE_ID)) != "")
                    {
                        FormCmn.CmnLogin loginForm = new FormCmn.CmnLogin();
                        loginForm.ShowDialog();
                        loginForm.Dispose();
                    }
                    else if (J_Var.J_pLoginScreen == J_LoginScreen.NO)
                    {
                        J_Var.frmMain = new FormSys.mdiTDSMAN();
                        J_Var.frmMain.ShowDialog();
                    }
                }
            }
        }

        #endregion

        #region Generate Password

        /// <summary>
        /// The password is the input reversed character by character, so "20240315" becomes
        /// "51304202".
        /// </summary>
        public string T_GeneratePassword(string strCurrentDate)
        {
            char[] array = strCurrentDate.ToCharArray();
            Array.Reverse(array);
            return new string(array);

        }

        #endregion

        #region Generate ActivationNumber

        /// <summary>
        /// Derives the activation number from the configuration number and Version. For
        /// "1234-AB-5678", dashes are removed to give "1234AB5678". Then 12 + 34 + 5678 = 5724,
        /// which gives "57" and "24". The middle "AB" supplies the two letter pairs. With Version
        /// "1", the text becomes "57ABAB241". Each character's code is then appended as a decimal
        /// number: 53 55 65 66 65 66 50 52 49. Any exception, such as a configuration shorter than
        /// eight characters, returns "".
        /// </summary>
        public string T_GenerateActivationNumber(string ConfigurationNumber, string Version)
        {
            try
            {
                string temp = "";
                string finalstr = "";
                string FstrPart1 = "";
                string FstrPart2 = "";
                string FstrPart3 = "";
                string FstrPart4 = "";
                string StrPart1 = "";
                string StrPart2 = "";

                ConfigurationNumber = ConfigurationNumber.Replace("-", "");
                FstrPart2 = cmnService.J_Left(ConfigurationNumber, 4) + cmnService.J_Right(ConfigurationNumber, 4);
                // The sum is at most 99 + 99 + 9999 = 10197, which fits in Int16. A three-digit
                // sum such as 150 gives overlapping parts, "15" and "50".
                FstrPart2 = Convert.ToString(cmnService.J_ReturnInt16Value(cmnService.J_Left(FstrPart2, 2)) + cmnService.J_ReturnInt16Value(FstrPart2.Substring(2, 2)) + cmnService.J_ReturnInt16Value(cmnService.J_Right(FstrPart2, 4)));
                FstrPart1 = cmnService.J_Left(FstrPart2, 2);
                FstrPart3 = cmnService.J_Right(FstrPart2, 2);

                StrPart1 = ConfigurationNumber.Substring(4, ConfigurationNumber.Length - 8);
                StrPart2 = cmnService.J_Left(StrPart1, 2).ToUpper();
                FstrPart4 = cmnService.J_Right(StrPart1, 2).ToUpper();
                temp = FstrPart1 + FstrPart4 + StrPart2 + FstrPart3 + Version;

                string name = temp;
                foreach (char c in name)
                {
                    // Appends each character's numeric code, so '5' adds "53" and 'A' adds "65".
                    finalstr += (int)c;
                }
                return finalstr;
            }
            catch
            {
                return "";
            }
        }

        #endregion
    }
}
