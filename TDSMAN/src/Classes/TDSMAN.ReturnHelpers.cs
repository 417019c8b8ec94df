using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;

namespace TDSMAN.Classes
{
    public partial class TDSMAN
    {
        #region Form numbers

        /// <summary>
        /// The Income-tax Act 2025 form numbers 138, 140, 143 and 144 as the Income-tax Act 1961
        /// form numbers 24Q, 26Q, 27EQ and 27Q; any other value comes back unchanged.
        /// </summary>
        public string GetFormNoIT1961(string FormNo)
        {
            switch (FormNo)
            {
                case T_FormNo.F138_24Q: return T_FormNo.F24Q;
                case T_FormNo.F140_26Q: return T_FormNo.F26Q;
                case T_FormNo.F143_27EQ: return T_FormNo.F27EQ;
                case T_FormNo.F144_27Q: return T_FormNo.F27Q;
                default: return FormNo;
            }
        }

        #endregion

        #region Challan and deductee checks

        /// <summary>
        /// True when the challan amount has no decimal value: "1500" and "1500.00" pass, "1500.50"
        /// does not. A blank amount counts as 0.
        /// </summary>
        public bool T_CheckChallanAmount(string Amount)
        {
            double dblAmount = Math.Round(cmnService.J_ReturnDoubleValue(Amount), 2);
            return dblAmount == Math.Truncate(dblAmount);
        }

        /// <summary>
        /// Checks the number of a certificate for lower or no deduction (section 197). The
        /// statement file takes it as 10 letters and digits. Message says what is wrong; it is
        /// empty when the number passes.
        /// </summary>
        public bool Certificate197Check(string CertificateNo, out string Message, int AsstId, string FormNo, int Quarter, string RemarkCode)
        {
            Message = "";
            string strCertificateNo = (CertificateNo ?? "").Trim();
            if (strCertificateNo.Length != 10)
                Message = "Certificate No. for Remarks '" + RemarkCode + "' should be of 10 characters";
            else if (!cmnService.J_IsAlphaNumericString(strCertificateNo))
                Message = "Certificate No. for Remarks '" + RemarkCode + "' should have only letters and digits";
            return Message == "";
        }

        #endregion

        #region Multi-user access

        /// <summary>
        /// True when TRN_TAN_USER lets the machine (its MST_SETUP id) work on the company. The
        /// callers ask only on a client of a client/server set-up, and only when the table exists.
        /// </summary>
        public bool IsCompanyAccessible(long CompanyId, long MachineId)
        {
            strSQL = "SELECT COUNT(*) FROM TRN_TAN_USER WHERE COMPANY_ID = ? AND SETUP_ID = ?";
            return cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalarWithParameters(strSQL, CompanyId, MachineId)) > 0;
        }

        #endregion

        #region Reference numbers

        /// <summary>
        /// Gives every employee (24Q) or deductee (26Q) of the current return (T_pBasicInfoId) who
        /// has no PAN ("PANNOTAVBL") and no reference number the next free reference number of the
        /// master: one above the highest numeric reference there. Only the regular statement
        /// (T_OTHERMODULENAME.REGULAR_FORM) is handled.
        /// </summary>
        public void AutoReferenceNoAllotment(string FormNo, string Quarter, string StatementType)
        {
            string strTable = "";
            string strCode = "";
            if (GetFormNoIT1961(FormNo) == T_FormNo.F24Q)
            {
                strTable = "MST_EMPLOYEE";
                strCode = "EMPLOYEE_";
            }
            else if (GetFormNoIT1961(FormNo) == T_FormNo.F26Q)
            {
                strTable = "MST_DEDUCTEE";
                strCode = "DEDUCTEE_";
            }
            if (strTable == "" || StatementType != T_OTHERMODULENAME.REGULAR_FORM) return;

            // The highest reference already given; text references that are not numbers are passed over.
            long lngLastRefNo = 0;
            long lngRefNo;
            IDataReader reader = dmlService.J_ExecSqlReturnReader("SELECT " + strCode + "REF FROM " + strTable + " WHERE " + strCode + "REF <> ''");
            if (reader == null) return;
            while (reader.Read())
                if (long.TryParse(Convert.ToString(reader[0]).Trim(), out lngRefNo) && lngRefNo > lngLastRefNo)
                    lngLastRefNo = lngRefNo;
            reader.Close();

            // The same rows the manual reference dialog is opened for.
            List<long> lstPartyId = new List<long>();
            strSQL = "SELECT DISTINCT " + strTable + "." + strCode + "ID" +
                     "  FROM   TRN_DEDUCTEE_DETAILS, " + strTable +
                     "  WHERE  TRN_DEDUCTEE_DETAILS.PARTY_ID      = " + strTable + "." + strCode + "ID" +
                     "  AND    " + strTable + "." + strCode + "PAN = 'PANNOTAVBL'" +
                     "  AND    (" + strTable + "." + strCode + "REF = '' OR " + strTable + "." + strCode + "REF IS NULL)" +
                     "  AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = ?";
            IDbCommand command = dmlService.J_ParameterCommand(ref strSQL, T_pBasicInfoId);
            try
            {
                reader = dmlService.J_ExecSqlReturnReader(command, strSQL);
                if (reader == null) return;
                while (reader.Read())
                    lstPartyId.Add(cmnService.J_NullToZero(reader[0]));
                reader.Close();
            }
            finally { command.Parameters.Clear(); }

            foreach (long lngPartyId in lstPartyId)
            {
                lngLastRefNo++;
                if (!dmlService.J_ExecSqlWithParameters("UPDATE " + strTable + " SET " + strCode + "REF = ? WHERE " + strCode + "ID = ?", lngLastRefNo.ToString(), lngPartyId))
                    return;
            }
        }

        #endregion

        #region Return header

        /// <summary>The code of the company's deductor category (MST_CATEGORY.CATEGORY_CODE, e.g. "A").</summary>
        public string GetDeductorType(int CompanyId)
        {
            strSQL = "SELECT MST_CATEGORY.CATEGORY_CODE" +
                     "  FROM   MST_COMPANY, MST_CATEGORY" +
                     "  WHERE  MST_COMPANY.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID" +
                     "  AND    MST_COMPANY.COMPANY_ID    = ?";
            return cmnService.J_NullToText(dmlService.J_ExecSqlReturnScalarWithParameters(strSQL, CompanyId)).Trim();
        }

        /// <summary>
        /// The due date (dd/MM/yyyy) of the quarterly statement of FinancialYear ("2024-25"): TDS
        /// statements 31 July, 31 October, 31 January and 31 May for Q1 to Q4, TCS (27EQ) the 15th
        /// of the same months. The due dates are the same for every deductor type and year.
        /// </summary>
        public string T_ReturnFilingLastDate(string Quarter, string FinancialYear, string DeductorType, int AsstId, string FormNo)
        {
            int intStartYear = cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4));
            string strDay = GetFormNoIT1961(FormNo) == T_FormNo.F27EQ ? "15" : "31";
            if (Quarter == "Q1")
                return strDay + "/07/" + intStartYear;
            else if (Quarter == "Q2")
                return strDay + "/10/" + intStartYear;
            else if (Quarter == "Q3")
                return strDay + "/01/" + (intStartYear + 1);
            else
                return strDay + "/05/" + (intStartYear + 1);
        }

        /// <summary>
        /// Keeps on the return header the token number of the previous regular statement
        /// (PREV_TOKEN_NO) and the answer to "regular statement filed earlier" (REGULAR_STATEMENT:
        /// 0 for Yes, 1 for No, as the caller passes it).
        /// </summary>
        public void SaveLastTokenNumber(long BasicInfoId, int RegularStatement, string TokenNo)
        {
            dmlService.J_ExecSqlWithParameters("UPDATE TRN_BASIC_INFO SET PREV_TOKEN_NO = ?, REGULAR_STATEMENT = ? WHERE BASIC_INFO_ID = ?",
                               TokenNo ?? "", RegularStatement, BasicInfoId);
        }

        #endregion

        #region Database upkeep

        /// <summary>
        /// Shrinks the SQL Server database in use. An Access database is compressed by the
        /// separate compress program instead (T_pCompressDatabase), so nothing is done for it here.
        /// </summary>
        public void SHRINK_DATABASE()
        {
            if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                dmlService.J_ExecSql("DBCC SHRINKDATABASE (0)");
        }

        /// <summary>
        /// Copies the Access database file into the Backup folder beside the program, named
        /// ddMMyy_HHmmss_Reason_file name, e.g. 050325_101502_Before update_TDSMAN.mdb. The
        /// automatic backup applies to a file database only, so SQL Server is left alone.
        /// </summary>
        public void AutoBackupData(string Reason)
        {
            if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer) return;
            try
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = dmlService.J_pCommand.Connection.ConnectionString;
                string strDatabaseFile = Convert.ToString(builder["Data Source"]);
                // The connection is closed first so that the file is not in use while it is copied.
                dmlService.Dispose();

                string strReason = Reason ?? "";
                foreach (char c in Path.GetInvalidFileNameChars())
                    strReason = strReason.Replace(c, '_');
                string strBackupFolder = Path.Combine(Application.StartupPath, "Backup");
                Directory.CreateDirectory(strBackupFolder);
                File.Copy(strDatabaseFile, Path.Combine(strBackupFolder,
                    string.Format("{0:ddMMyy}_{0:HHmmss}_", DateTime.Now) + strReason + "_" + Path.GetFileName(strDatabaseFile)), true);
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage("Backup not taken: " + ex.Message);
            }
        }

        /// <summary>
        /// True when the database holds the program's tables. No version of the database is
        /// recorded anywhere to compare with the program's, so the check is that the set-up and
        /// assessment-year tables the program starts from exist.
        /// </summary>
        public bool T_CheckDatabaseCompatibility()
        {
            return dmlService.J_IsDatabaseObjectExist("MST_SETUP") && dmlService.J_IsDatabaseObjectExist("MST_ASSESSMENT");
        }

        #endregion
    }
}
