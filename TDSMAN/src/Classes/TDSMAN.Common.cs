/*
 * Shared helpers for the TDSMAN partial class. They cover lookups against the MST_ASSESSMENT and
 * TRN_BASIC_INFO tables, next-serial-number queries, grid setup from a column-description array,
 * per-keystroke checks for fixed-layout identifiers, caret-delimited field writers, date helpers,
 * connectivity and proxy checks, and timestamp updates on return headers. Most database methods
 * build their text in the shared strSQL field, overwriting the last query, and run it through
 * dmlService. Overloads that take an IDbCommand run on the caller's command object instead. The
 * connectivity checks try a DNS lookup first and fall back to T_CheckPROXY, which in turn calls
 * T_ConnectWebProxy and then T_ConnectFileTransferProxy.
 */
using System;
using System.Configuration.Install;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Data;
using System.IO;
using System.Management;
using TDSMAN.FormTrn;
using ZALVINOR;

namespace TDSMAN.Classes
{
    public sealed partial class TDSMAN
    {
        /// <summary>
        /// NetRemoteTOD asks the server named by UncServerName for its time of day. It hands back,
        /// through BufferPtr, a buffer that the system allocates and that must be released with
        /// NetApiBufferFree.
        /// </summary>
        [DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
        private static extern uint NetRemoteTOD(
          [MarshalAs(UnmanagedType.LPWStr)] string UncServerName,
          ref IntPtr BufferPtr);

        [DllImport("netapi32.dll")]
        private static extern uint NetApiBufferFree(IntPtr Buffer);

        /// <summary>
        /// Status that the netapi32 calls return on success. Any other value from NetRemoteTOD
        /// means BufferPtr holds no time data to read.
        /// </summary>
        private const uint NERR_Success = 0;

        private string[,] strArray;

        /// <summary>
        /// Sets FVU_VERSION on MST_ASSESSMENT in three disjoint ASST_ID bands: below 6 gets
        /// '2.191', 6 through 21 gets '9.5', and 22 or more gets '1.2'. Because the bands don't
        /// overlap, the order of the three updates doesn't change the result. The updates run only
        /// when J_IsDatabaseObjectExist reports the FVU_VERSION column. The J_ExecSql results are
        /// not checked, so the method returns true in every case.
        /// </summary>
        private bool T_UpdateFVUVersion()
        {
            if (dmlService.J_IsDatabaseObjectExist("MST_ASSESSMENT", "FVU_VERSION"))
            {
                strSQL = "UPDATE MST_ASSESSMENT SET " +
                         "  FVU_VERSION ='9.5' " +
                         "WHERE " +
                         "  ASST_ID >= " + 6 + " " +
                         " AND ASST_ID < " + 22 + " ";
                dmlService.J_ExecSql(strSQL);

                strSQL = "UPDATE MST_ASSESSMENT SET " +
                        "  FVU_VERSION ='2.191' " +
                        "WHERE " +
                        "  ASST_ID < " + 6 + " ";
                dmlService.J_ExecSql(strSQL);

                strSQL = "UPDATE MST_ASSESSMENT SET " +
                        "  FVU_VERSION ='1.2' " +
                        "WHERE " +
                        "  ASST_ID >= " + 22 + " ";
                dmlService.J_ExecSql(strSQL);
            }
            return true;
        }

        /// <summary>
        /// Rebuilds grdDesc from the rows of sQueryString. A leading two-state checkbox column
        /// comes first, followed by one bound column per row of arrColumn. Each row of arrColumn
        /// describes the query column at the same position: [i,0] is the header, [i,1] the width as
        /// an integer string, [i,2] an optional format string, [i,3] the alignment, [i,5] the
        /// visibility and [i,6] the auto-size mode. Index 4 is not read here. Only the first table
        /// of the returned DataSet is bound.
        /// </summary>
        public void PopulateGridView(DataGridView grdDesc, string sQueryString, string[,] arrColumn)
        {
            DataSet DS = new DataSet();
            DS = dmlService.J_ExecSqlReturnDataSet(sQueryString);

            // Starts at 1 because grid column 0 is the checkbox added below. Query column i
            // therefore lands in grid column i + 1.
            int intCol = 1;
            // The checkbox column is added before DataSource is set, so the columns generated from
            // the table follow it instead of pushing it to the end.
            DataGridViewCheckBoxColumn dgvCol = new DataGridViewCheckBoxColumn();
            dgvCol.ThreeState = false;
            grdDesc.Columns.Clear();
            grdDesc.Columns.Add(dgvCol);
            //Populate the grid
            grdDesc.DataSource = DS.Tables[0];
            // This 30-pixel width applies to the checkbox column only.
            grdDesc.Columns[0].Width = 30;

            // Walks every row of arrColumn. An array with no rows has upper bound -1, so the loop
            // is skipped. Matching is by position, not by name: with a query returning NAME and
            // AMOUNT, row 0 styles grid column 1 (NAME) and row 1 styles grid column 2 (AMOUNT). A
            // query with fewer columns than arrColumn has rows makes Columns[i] throw.
            for (int i = 0; i <= arrColumn.GetUpperBound(0); i++)
            {
                // Re-points the grid column at the query column of the same index, keeping the
                // positional mapping even if the generated binding differs.
                grdDesc.Columns[intCol].DataPropertyName = DS.Tables[0].Columns[i].ColumnName;
                grdDesc.Columns[intCol].HeaderText = arrColumn[i, 0];
                // The width must be an integer string, because int.Parse throws on blank or
                // non-numeric text. A width of 0 (a hidden column) is raised to the column's minimum.
                grdDesc.Columns[intCol].Width = Math.Max(grdDesc.Columns[intCol].MinimumWidth, int.Parse(arrColumn[i, 1]));
                grdDesc.Columns[intCol].ReadOnly = true;
                // A blank format leaves the column's default formatting unchanged.
                if (arrColumn[i, 2].Trim() != "")
                    grdDesc.Columns[intCol].DefaultCellStyle.Format = arrColumn[i, 2];
                // A blank value or "LEFT" in any case aligns cell and header left. Any other text,
                // such as "RIGHT", takes the right-aligned branch.
                if (arrColumn[i, 3].Trim() == "" || arrColumn[i, 3].Trim().ToUpper() == "LEFT")
                {
                    grdDesc.Columns[intCol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdDesc.Columns[intCol].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else
                {
                    grdDesc.Columns[intCol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    // Right-aligned columns are also made not sortable, so clicking their header
                    // does not reorder the rows.
                    grdDesc.Columns[intCol].SortMode = DataGridViewColumnSortMode.NotSortable;
                    grdDesc.Columns[intCol].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                // Blank or "T" shows the column. Any other value, such as "F", hides it while
                // keeping it bound.
                if (arrColumn[i, 5].Trim() == "" || arrColumn[i, 5].Trim().ToUpper() == "T")
                    grdDesc.Columns[intCol].Visible = true;
                else
                    grdDesc.Columns[intCol].Visible = false;
                // Blank or "NONE" keeps the fixed width set above. Any other value switches the
                // column to Fill, so it shares the remaining grid width.
                if (arrColumn[i, 6].Trim() == "" || arrColumn[i, 6].Trim().ToUpper() == "NONE")
                    grdDesc.Columns[intCol].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                else
                    grdDesc.Columns[intCol].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                intCol = intCol + 1;
            }
        }
        /// <summary>
        /// Same grid setup as the overload above, except that the query runs through the caller's
        /// command object. This lets it read through whatever connection that command already
        /// carries.
        /// </summary>
        public void PopulateGridView(DataGridView grdDesc, System.Data.IDbCommand command, string sQueryString, string[,] arrColumn)
        {
            DataSet DS = new DataSet();
            DS = dmlService.J_ExecSqlReturnDataSet(command, sQueryString);

            int intCol = 1;
            DataGridViewCheckBoxColumn dgvCol = new DataGridViewCheckBoxColumn();
            dgvCol.ThreeState = false;
            grdDesc.Columns.Clear();
            grdDesc.Columns.Add(dgvCol);
            //Populate the grid
            grdDesc.DataSource = DS.Tables[0];
            grdDesc.Columns[0].Width = 30;

            for (int i = 0; i <= arrColumn.GetUpperBound(0); i++)
            {
                grdDesc.Columns[intCol].DataPropertyName = DS.Tables[0].Columns[i].ColumnName;
                grdDesc.Columns[intCol].HeaderText = arrColumn[i, 0];
                grdDesc.Columns[intCol].Width = Math.Max(grdDesc.Columns[intCol].MinimumWidth, int.Parse(arrColumn[i, 1]));
                grdDesc.Columns[intCol].ReadOnly = true;
                if (arrColumn[i, 2].Trim() != "")
                    grdDesc.Columns[intCol].DefaultCellStyle.Format = arrColumn[i, 2];
                if (arrColumn[i, 3].Trim() == "" || arrColumn[i, 3].Trim().ToUpper() == "LEFT")
                {
                    grdDesc.Columns[intCol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdDesc.Columns[intCol].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else
                {
                    grdDesc.Columns[intCol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdDesc.Columns[intCol].SortMode = DataGridViewColumnSortMode.NotSortable;
                    grdDesc.Columns[intCol].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if (arrColumn[i, 5].Trim() == "" || arrColumn[i, 5].Trim().ToUpper() == "T")
                    grdDesc.Columns[intCol].Visible = true;
                else
                    grdDesc.Columns[intCol].Visible = false;
                if (arrColumn[i, 6].Trim() == "" || arrColumn[i, 6].Trim().ToUpper() == "NONE")
                    grdDesc.Columns[intCol].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                else
                    grdDesc.Columns[intCol].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                intCol = intCol + 1;
            }
        }
        /// <summary>
        /// Decides whether the key in e may be typed at the caret position of TXTBOX, using a fixed
        /// 10-character layout chosen by TanPan. It returns true when the key fits the rule for
        /// that position and false otherwise. Any TanPan value other than TAN or PAN returns false.
        /// </summary>
        public bool gTANNoPANNoValidation(TextBox TXTBOX, KeyPressEventArgs e, T_TANPAN TanPan)
        {
            if (TanPan == T_TANPAN.TAN)
            {
                // TAN layout by caret index: positions 0–3 take character codes 65–122 ('A'
                // through 'z'), 4–8 take 48–57 ('0' through '9'), and 9 takes 65–122 again. Past
                // index 9 only code 8 (backspace) is accepted. The rule depends on the caret
                // position, not the text length, so a key typed at index 5 is checked as a digit
                // even in an empty box.
                if (TXTBOX.SelectionStart >= 0 & TXTBOX.SelectionStart <= 3)
                {
                    // Backspace (code 8) is accepted before the range test, so earlier characters
                    // can always be deleted.
                    if (Convert.ToInt64(e.KeyChar) == 8) { return true; }
                    if (Convert.ToInt64(e.KeyChar) < 65 | Convert.ToInt64(e.KeyChar) > 122) { return false; }

                }
                else if (TXTBOX.SelectionStart >= 4 & TXTBOX.SelectionStart <= 8)
                {
                    if (Convert.ToInt64(e.KeyChar) == 8) { return true; }
                    if (Convert.ToInt64(e.KeyChar) < 48 | Convert.ToInt64(e.KeyChar) > 57) { return false; }

                }
                else if (TXTBOX.SelectionStart >= 9 & TXTBOX.SelectionStart <= 9)
                {
                    if (Convert.ToInt64(e.KeyChar) == 8) { return true; }
                    if (Convert.ToInt64(e.KeyChar) < 65 | Convert.ToInt64(e.KeyChar) > 122) { return false; }

                }
                else if (Convert.ToInt64(e.KeyChar) != 8) { return false; }
                // Reached when the key matched the rule for its position, or was a backspace past
                // index 9.
                return true;
            }
            else if (TanPan == T_TANPAN.PAN)
            {
                // PAN layout differs from TAN only in the split: positions 0–4 take codes 65–122,
                // 5–8 take digits 48–57, 9 takes 65–122, and past 9 only backspace is accepted.
                if (TXTBOX.SelectionStart >= 0 & TXTBOX.SelectionStart <= 4)
                {
                    if (Convert.ToInt64(e.KeyChar) == 8) { return true; }
                    if (Convert.ToInt64(e.KeyChar) < 65 | Convert.ToInt64(e.KeyChar) > 122) { return false; }

                }
                else if (TXTBOX.SelectionStart >= 5 & TXTBOX.SelectionStart <= 8)
                {
                    if (Convert.ToInt64(e.KeyChar) == 8) { return true; }
                    if (Convert.ToInt64(e.KeyChar) < 48 | Convert.ToInt64(e.KeyChar) > 57) { return false; }

                }
                else if (TXTBOX.SelectionStart >= 9 & TXTBOX.SelectionStart <= 9)
                {
                    if (Convert.ToInt64(e.KeyChar) == 8) { return true; }
                    if (Convert.ToInt64(e.KeyChar) < 65 | Convert.ToInt64(e.KeyChar) > 122) { return false; }

                }
                else if (Convert.ToInt64(e.KeyChar) != 8) { return false; }
                return true;
            }
            else { return false; }
        }
        /// <summary>
        /// Per-keystroke check for a 15-character layout keyed on the caret index. Positions 0–1
        /// take digits, 2–5 take codes 65–122, and 6 takes whatever J_IsAlphaNumericString accepts.
        /// Positions 7–10 take digits, 11 takes 65–122, and 12–14 take either a digit or a code in
        /// 65–122. Past index 14 only backspace is accepted. Every position lets backspace (code 8)
        /// through first.
        /// </summary>
        public bool gGSTNValidation(TextBox TXTBOX, KeyPressEventArgs e)
        {
            if (TXTBOX.SelectionStart >= 0 & TXTBOX.SelectionStart <= 1)
            {
                if (Convert.ToInt64(e.KeyChar) == 8) { return true; }
                if (Convert.ToInt64(e.KeyChar) < 48 | Convert.ToInt64(e.KeyChar) > 57) { return false; }
            }
            else if (TXTBOX.SelectionStart >= 2 & TXTBOX.SelectionStart <= 5)
            {
                if (Convert.ToInt64(e.KeyChar) == 8) { return true; }
                if (Convert.ToInt64(e.KeyChar) < 65 | Convert.ToInt64(e.KeyChar) > 122) { return false; }

            }
            else if (TXTBOX.SelectionStart >= 6 & TXTBOX.SelectionStart <= 6)
            {
                if (Convert.ToInt64(e.KeyChar) == 8) { return true; }
                // Position 6 is tested with the shared alphanumeric helper instead of raw
                // character-code ranges.
                if (cmnService.J_IsAlphaNumericString(e.KeyChar.ToString()) == false)
                {
                    return false;
                }

            }
            else if (TXTBOX.SelectionStart >= 7 & TXTBOX.SelectionStart <= 10)
            {
                if (Convert.ToInt64(e.KeyChar) == 8) { return true; }
                if (Convert.ToInt64(e.KeyChar) < 48 | Convert.ToInt64(e.KeyChar) > 57) { return false; }

            }
            else if (TXTBOX.SelectionStart >= 11 & TXTBOX.SelectionStart <= 11)
            {
                if (Convert.ToInt64(e.KeyChar) == 8) { return true; }
                if (Convert.ToInt64(e.KeyChar) < 65 | Convert.ToInt64(e.KeyChar) > 122) { return false; }

            }
            else if (TXTBOX.SelectionStart >= 12 & TXTBOX.SelectionStart <= 12)
            {
                if (Convert.ToInt64(e.KeyChar) == 8) { return true; }
                // Net effect of the nested tests: a code outside 65–122 passes only if it is a
                // digit 48–57. A code inside 65–122 cannot also be in 48–57, so it reaches the
                // inner test and passes. The final else cannot be reached because the two ranges
                // don't overlap. Positions 13 and 14 repeat this same logic.
                if (Convert.ToInt64(e.KeyChar) < 65 | Convert.ToInt64(e.KeyChar) > 122)
                {
                    if (Convert.ToInt64(e.KeyChar) < 48 | Convert.ToInt64(e.KeyChar) > 57) { return false; }
                }
                else
                {
                    if (Convert.ToInt64(e.KeyChar) < 48 | Convert.ToInt64(e.KeyChar) > 57)
                    {
                        if (Convert.ToInt64(e.KeyChar) < 65 | Convert.ToInt64(e.KeyChar) > 122) { return false; }
                    }
                    else { return false; }
                }
            }
            else if (TXTBOX.SelectionStart >= 13 & TXTBOX.SelectionStart <= 13)
            {
                if (Convert.ToInt64(e.KeyChar) == 8) { return true; }
                if (Convert.ToInt64(e.KeyChar) < 65 | Convert.ToInt64(e.KeyChar) > 122)
                {
                    if (Convert.ToInt64(e.KeyChar) < 48 | Convert.ToInt64(e.KeyChar) > 57) { return false; }
                }
                else
                {
                    if (Convert.ToInt64(e.KeyChar) < 48 | Convert.ToInt64(e.KeyChar) > 57)
                    {
                        if (Convert.ToInt64(e.KeyChar) < 65 | Convert.ToInt64(e.KeyChar) > 122) { return false; }
                    }
                    else { return false; }
                }
            }
            else if (TXTBOX.SelectionStart >= 14 & TXTBOX.SelectionStart <= 14)
            {
                if (Convert.ToInt64(e.KeyChar) == 8) { return true; }
                if (Convert.ToInt64(e.KeyChar) < 65 | Convert.ToInt64(e.KeyChar) > 122)
                {
                    if (Convert.ToInt64(e.KeyChar) < 48 | Convert.ToInt64(e.KeyChar) > 57) { return false; }
                }
                else
                {
                    if (Convert.ToInt64(e.KeyChar) < 48 | Convert.ToInt64(e.KeyChar) > 57)
                    {
                        if (Convert.ToInt64(e.KeyChar) < 65 | Convert.ToInt64(e.KeyChar) > 122) { return false; }
                    }
                    else { return false; }
                }
            }
            else if (Convert.ToInt64(e.KeyChar) != 8) { return false; }
            // Reached when the key fits its position's rule, or is a backspace past index 14.
            return true;
        }

        /// <summary>
        /// Finds the TRN_BASIC_INFO row for one combination of assessment id, quarter, company and
        /// form number. It runs on the caller's command, and the scalar goes through J_NullToZero
        /// to produce the long. The quarter and form text pass through J_ReplaceQuote before being
        /// placed inside the quoted literals.
        /// </summary>
        public long T_ReturnBasicInfoId(System.Data.IDbCommand command, long FYID, string Qtr, long CompanyID, string FormNo)
        {
            strSQL = "SELECT " +
                     "  BASIC_INFO_ID " +
                     " FROM " +
                     "  TRN_BASIC_INFO " +
                     "WHERE " +
                     "  ASST_ID    =  " + FYID + " " +
                     "AND " +
                     "  QTR        = '" + cmnService.J_ReplaceQuote(Qtr) + "' " +
                     "AND " +
                     "  COMPANY_ID =  " + CompanyID + " " +
                     "AND " +
                     "  FORM_NO    = '" + cmnService.J_ReplaceQuote(FormNo) + "'";

            // Only the first column of the first row is read. If several rows share the four keys,
            // the value depends on the row order the database returns.
            return cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(command, strSQL));
        }

        /// <summary>
        /// Inserts a TRN_BASIC_INFO header for the four keys, using the caller's command.
        /// CREATE_DATE is taken from J_ReturnServerDateTimeMMDDYYYYHHMMSS, wrapped on both sides by
        /// J_DateOperator. The method returns false when J_ExecSql reports failure. Callers that
        /// need the new id can read it back afterwards with T_ReturnBasicInfoId.
        /// </summary>
        public bool T_GenerateBasicInfoId(System.Data.IDbCommand command, long FYID, string Qtr, long CompanyID, string FormNo)
        {
            string VersionNo = "";
            // Joins the edition type and package year with a dot. For example, an edition of 3 and
            // a year of 15 give 3.15. The value is placed in VERSION_NO without quotes, so it is
            // sent as a numeric literal.
            VersionNo = "" + T_pEditionType + "." + T_pPackageFAYear + "";
            string strDate = "";
            strDate = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");

            strSQL = "INSERT INTO TRN_BASIC_INFO " +
                     "                  (ASST_ID, " +
                     "                   QTR, " +
                     "                   COMPANY_ID, " +
                     "                   FORM_NO, " +
                     "                   CREATE_DATE, " +
                     "                   VERSION_NO) " +
                     "     VALUES      (" + FYID + ", " +
                     "                  '" + cmnService.J_ReplaceQuote(Qtr) + "', " +
                     "                  " + CompanyID + ", " +
                     "                 '" + cmnService.J_ReplaceQuote(FormNo) + "', " +
                     "                  " + cmnService.J_DateOperator() + J_ReturnServerDateTimeMMDDYYYYHHMMSS() + cmnService.J_DateOperator() + ", " +
                     "                  " + VersionNo + ")";
            if (dmlService.J_ExecSql(command, strSQL) == false) { return false; }
            return true;
        }

        /// <summary>
        /// Returns the next serial number, computed as the highest SL_NO plus 1. For challans the
        /// count is scoped to one BASIC_INFO_ID; for deductees it is scoped to one CHALLAN_ID.
        /// J_SQLDBFormat with NullCheck wraps MAX(SL_NO) so that a parent with no rows yet still
        /// yields a number. For example, existing SL_NO values 1, 2 and 5 give 6.
        /// </summary>
        public long T_ReturnSrlNo(long ID, T_SRL_NO ChlnDeductee)
        {
            if (ChlnDeductee == T_SRL_NO.CHALLAN)
                strSQL = "SELECT " +
                         "  " + cmnService.J_SQLDBFormat("MAX(SL_NO)", J_ColumnType.Long, J_SQLColFormat.NullCheck) + " + 1 AS MAX_SL_NO" +
                         " FROM " +
                         "  TRN_CHALLAN" +
                         " WHERE " +
                         "  BASIC_INFO_ID = " + ID + " ";
            else if (ChlnDeductee == T_SRL_NO.DEDUCTEE)
                strSQL = "SELECT " +
                         "  " + cmnService.J_SQLDBFormat("MAX(SL_NO)", J_ColumnType.Long, J_SQLColFormat.NullCheck) + " + 1 AS MAX_SL_NO" +
                         " FROM " +
                         "  TRN_DEDUCTEE_DETAILS" +
                         " WHERE " +
                         "  CHALLAN_ID = " + ID + " ";

            return cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(strSQL));
        }

        /// <summary>
        /// Reads FA_YEAR for one ASST_ID. The FA_YEAR-keyed lookups below then use this text to
        /// reach the other MST_ASSESSMENT columns.
        /// </summary>
        public string ReturnFinancialYear(long FYID)
        {
            strSQL = "SELECT " +
                     "  FA_YEAR " +
                     " FROM " +
                     "  MST_ASSESSMENT " +
                     "WHERE " +
                     "  ASST_ID = " + FYID + "";
            return Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) ?? "";
        }

        /// <summary>
        /// Looks up ASST_YEAR by the FA_YEAR text, so the argument must match the stored text
        /// exactly after quote escaping.
        /// </summary>
        public string T_ReturnAssessmentYear(string FinancialYear)
        {
            strSQL = "SELECT " +
                     "  ASST_YEAR " +
                     " FROM " +
                     "  MST_ASSESSMENT " +
                     "WHERE " +
                     "  FA_YEAR = '" + cmnService.J_ReplaceQuote(FinancialYear) + "'";
            return Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
        }

        /// <summary>
        /// Returns START_DATE exactly as Convert.ToString renders the scalar, so its format depends
        /// on the column type and the current culture.
        /// </summary>
        public string T_ReturnStartDateFinancialYear(string FinancialYear)
        {
            strSQL = "SELECT" +
                     "  START_DATE " +
                     " FROM " +
                     "  MST_ASSESSMENT " +
                     "WHERE " +
                     "  FA_YEAR = '" + cmnService.J_ReplaceQuote(FinancialYear) + "'";
            return Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

        }
        /// <summary>
        /// Same START_DATE lookup as above, but keyed by ASST_ID instead of the FA_YEAR text.
        /// </summary>
        public string T_ReturnStartDateFinancialYear(int FinancialYearID)
        {
            strSQL = "SELECT START_DATE " +
                     " FROM  MST_ASSESSMENT " +
                     "WHERE  ASST_ID = " + FinancialYearID + "";
            return Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
        }

        /// <summary>
        /// Returns END_DATE for the year, rendered the same way as START_DATE above.
        /// </summary>
        public string T_ReturnEndDateFinancialYear(string FinancialYear)
        {
            strSQL = "SELECT" +
                     "  END_DATE " +
                     " FROM " +
                     "  MST_ASSESSMENT " +
                     "WHERE " +
                     "  FA_YEAR = '" + cmnService.J_ReplaceQuote(FinancialYear) + "'";
            return Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
        }

        /// <summary>
        /// Returns LAST_DATE_OF_PAYMENT for the year, rendered the same way as the dates above.
        /// </summary>
        public string T_ReturnLastDateofPaymentFinancialYear(string FinancialYear)
        {
            strSQL = "SELECT" +
                     "  LAST_DATE_OF_PAYMENT " +
                     " FROM " +
                     "  MST_ASSESSMENT " +
                     "WHERE " +
                     "  FA_YEAR = '" + cmnService.J_ReplaceQuote(FinancialYear) + "'";
            return Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
        }

        /// <summary>
        /// Builds a dd/MM/yyyy quarter start from the first four characters of FinancialYear. Q1
        /// starts in April, Q2 in July, Q3 in October, and any other Qtr value is treated as the
        /// last quarter, starting 1 January of the next year. For example, "2019-20" with Q4 gives
        /// "01/01/2020".
        /// </summary>
        public string T_ReturnQuarterStartDate(string Qtr, string FinancialYear)
        {
            if (Qtr == "Q1")
                return "01/04/" + cmnService.J_Left(FinancialYear, 4);
            else if (Qtr == "Q2")
                return "01/07/" + cmnService.J_Left(FinancialYear, 4);
            else if (Qtr == "Q3")
                return "01/10/" + cmnService.J_Left(FinancialYear, 4);
            else
                return "01/01/" + (cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4)) + 1);
        }

        /// <summary>
        /// Mirrors T_ReturnQuarterStartDate for quarter ends: Q1 ends 30/06, Q2 30/09, Q3 31/12 of
        /// the first year, and any other value ends 31/03 of the next year. For example, "2019-20"
        /// with Q4 gives "31/03/2020".
        /// </summary>
        public string T_ReturnQuarterEndDate(string Qtr, string FinancialYear)
        {
            if (Qtr == "Q1")
                return "30/06/" + cmnService.J_Left(FinancialYear, 4);
            else if (Qtr == "Q2")
                return "30/09/" + cmnService.J_Left(FinancialYear, 4);
            else if (Qtr == "Q3")
                return "31/12/" + cmnService.J_Left(FinancialYear, 4);
            else
                return "31/03/" + (cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4)) + 1);
        }

        /// <summary>
        /// Emits one caret-terminated field for the delimited text output. For example, " ABC "
        /// becomes "ABC^".
        /// </summary>
        public string T_WriteField(string str)
        {
            return (str.Trim() + "^");
        }
        public string T_WriteField(string str, string strFormat)
        {
            return String.Format("{0:" + strFormat + "}", Convert.ToDouble(str.Trim() == "" ? "0" : str.Trim())) + "^";
        }
        /// <summary>
        /// Repeats strRepeatCharacter intOccurence times; for example, (3, "^") gives "^^^". Zero
        /// returns at once, and a negative count also returns "" because the loop body never runs.
        /// </summary>
        public string T_WriteBlankField(int intOccurence, string strRepeatCharacter)
        {
            string strField = "";
            if (intOccurence == 0) { return ""; }
            for (int i = 1; i <= intOccurence; i++)
            {
                strField = strField + strRepeatCharacter;
            }
            return strField;
        }

        /// <summary>
        /// Returns true if any running process name contains ProcessName as a case-sensitive
        /// substring. So "note" matches a process named "notepad".
        /// </summary>
        public bool J_IsProcessOpen(string ProcessName)
        {
            foreach (Process PROC in Process.GetProcesses())
            {
                if (PROC.ProcessName.Contains(ProcessName))
                {
                    return true;
                }
            }
            return false;
        }

        public string J_ConvertToIntDDMMYYYY(MaskedTextBox DateMaskedTextBox)
        {
            return J_ConvertToIntDDMMYYYY(DateMaskedTextBox.Text);
        }

        /// <summary>
        /// Drops the separators from a dd/MM/yyyy-shaped string by taking characters 0–1, 3–4 and
        /// 6–9. For example, "25/12/2020" becomes "25122020". Empty or null returns "". Any other
        /// input shorter than 10 characters makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public string J_ConvertToIntDDMMYYYY(string date)
        {
            if (date == "" || date == null)
                return "";
            else
                return Convert.ToString(date.Substring(0, 2) + date.Substring(3, 2) + date.Substring(6, 4));
        }

        /// <summary>
        /// Treats a successful DNS resolution of a public host as proof of connectivity. If the
        /// lookup throws and T_ProxySettings is "Yes", the result comes from T_CheckPROXY instead.
        /// </summary>
        public bool T_CheckInternetConnectivty()
        {
            try
            {
                System.Net.IPHostEntry dnsStatus = System.Net.Dns.GetHostEntry("www.google.com");
                return true;
            }
            catch
            {
                // In this branch T_ProxySettings is already "Yes", so T_CheckPROXY goes on to
                // build the proxies rather than opening its settings dialog.
                if (T_ProxySettings == "Yes")
                {
                    if (T_CheckPROXY() == true)
                        return true;
                    else
                        return false;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Same check as T_CheckInternetConnectivty, but it resolves the service host that the
        /// proxy methods below also target.
        /// </summary>
        public bool T_CheckServerTDSMAN()
        {
            try
            {
                System.Net.IPHostEntry dnsStatus = System.Net.Dns.GetHostEntry("www.returnsportal.example");
                return true;
            }
            catch (Exception ex)
            {
                if (T_ProxySettings == "Yes")
                {
                    if (T_CheckPROXY() == true)
                        return true;
                    else
                        return false;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Asks the system default proxy which address it would use for the service URL. If the
        /// answer is the URL itself, no proxy is configured and the result is false. Otherwise,
        /// with T_ProxySettings set to "Yes", both proxy builds must succeed for true. Without that
        /// setting, the proxy settings dialog is shown modally and the result is false whatever the
        /// user enters. Any exception also gives false.
        /// </summary>
        public bool T_CheckPROXY()
        {
            try
            {
                // GetProxy returns the destination URI unchanged when the request would bypass the
                // proxy, and ToString adds the trailing slash that this comparison expects.
                if (WebRequest.DefaultWebProxy.GetProxy(new Uri("http://www.returnsportal.example")).ToString() == "http://www.returnsportal.example/")
                    return false;
                else
                {
                    if (T_ProxySettings == "Yes")
                    {
                        if (T_ConnectWebProxy())
                        {
                            if (T_ConnectFileTransferProxy())
                                return true;
                            else
                                return false;
                        }
                        else
                            return false;
                    }
                    else
                    {
                        // ShowDialog blocks until the user closes the settings form. Any settings
                        // saved there take effect only on a later check.
                        TrnProxySettings TrnProxy = new TrnProxySettings();
                        TrnProxy.ShowDialog();
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {

                return false;
            }
        }

        /// <summary>
        /// Builds a WebProxy from T_ProxyAddress and the integer value of T_ProxyPort, plus a
        /// request that goes through it. If T_ProxyUsername is blank, default credentials are used
        /// instead. True means only that these objects were built without an exception, for example
        /// that the address forms a valid URI. No response is requested, so no traffic reaches the
        /// proxy here.
        /// </summary>
        public bool T_ConnectWebProxy()
        {
            try
            {
                WebProxy oWebProxy = new WebProxy("http://" + T_ProxyAddress + "/", cmnService.J_ReturnInt32Value(T_ProxyPort));
                if (T_ProxyUsername != "")
                    oWebProxy.Credentials = new System.Net.NetworkCredential(T_ProxyUsername, T_ProxyPassword);
                else
                    oWebProxy.UseDefaultCredentials = true;
                // WebRequest.Create only constructs the request object. The credentials set on it
                // and its proxy do not trigger a connection.
                WebRequest wrqWebRequestCheck = WebRequest.Create("http://www.returnsportal.example");
                wrqWebRequestCheck.Credentials = new System.Net.NetworkCredential(T_ProxyUsername, T_ProxyPassword);
                wrqWebRequestCheck.Proxy.Credentials = new System.Net.NetworkCredential(T_ProxyUsername, T_ProxyPassword);
                wrqWebRequestCheck.Proxy = oWebProxy;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }



        }

        /// <summary>
        /// Builds the same proxy as T_ConnectWebProxy and attaches it to a new request, but sets no
        /// request-level credentials. The result has the same meaning: no exception while building
        /// gives true.
        /// </summary>
        public bool T_ConnectFileTransferProxy()
        {
            try
            {
                WebProxy oWebProxy = new WebProxy("http://" + T_ProxyAddress + "/", cmnService.J_ReturnInt32Value(T_ProxyPort));
                if (T_ProxyUsername != "")
                    oWebProxy.Credentials = new System.Net.NetworkCredential(T_ProxyUsername, T_ProxyPassword);
                else
                    oWebProxy.UseDefaultCredentials = true;
                WebRequest wrqWebRequestCheck = WebRequest.Create("http://www.returnsportal.example");
                wrqWebRequestCheck.Proxy = oWebProxy;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        /// <summary>
        /// Converts the span from startDate to endDate into the unit chosen by DATE_DIFF. The
        /// result is negative when endDate is earlier, and 0 for any unit not listed.
        /// </summary>
        public double T_DateDiff(T_DATE_DIFF DATE_DIFF, System.DateTime startDate, System.DateTime endDate)
        {
            double returnVal = 0;
            // Using the raw tick difference means both dates are compared as given, with no
            // adjustment for DateTimeKind.
            TimeSpan dateDiff = new TimeSpan(endDate.Ticks - startDate.Ticks);

            // Years and months are approximations from the day count: 730 days gives 2 years and
            // 730 / 365 × 12 = 24 months, and 45 days gives about 1.48 months.
            if (DATE_DIFF == T_DATE_DIFF.YEAR)
                returnVal = Convert.ToDouble(dateDiff.TotalDays / 365);
            else if (DATE_DIFF == T_DATE_DIFF.MONTH)
                returnVal = Convert.ToDouble((dateDiff.TotalDays / 365) * 12);
            else if (DATE_DIFF == T_DATE_DIFF.DAY)
                returnVal = Convert.ToDouble(dateDiff.TotalDays);
            else if (DATE_DIFF == T_DATE_DIFF.HOUR)
                returnVal = Convert.ToDouble(dateDiff.TotalHours);
            else if (DATE_DIFF == T_DATE_DIFF.MINUTE)
                returnVal = Convert.ToDouble(dateDiff.TotalMinutes);
            else if (DATE_DIFF == T_DATE_DIFF.SECOND)
                returnVal = Convert.ToDouble(dateDiff.TotalSeconds);
            return returnVal;
        }

        /// <summary>
        /// Stamps LAST_ACCESS_DATETIME with the server time, on TRN_BASIC_INFO for a regular return
        /// or on COR_HDR_BATCH when Correction is true. An id of 0 or less does nothing and returns
        /// true. Any exception is shown through J_UserMessage and returns false.
        /// </summary>
        public bool T_Insert_Update_Access_Datetime(System.Data.IDbCommand command, long BasicInfoBatchHeaderId, bool Correction)
        {
            try
            {
                if (BasicInfoBatchHeaderId > 0)
                {
                    if (Correction == false)
                    {
                        strSQL = "SELECT  COUNT(*)" +
                                 " FROM" +
                                 "  TRN_BASIC_INFO" +
                                 " WHERE" +
                                 "  BASIC_INFO_ID    =  " + BasicInfoBatchHeaderId + "";
                        // A missing TRN_BASIC_INFO row returns false. A header that exists but has
                        // no TRN_CHALLAN rows skips the update and falls through to return true.
                        if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(command, strSQL)) > 0)
                        {
                            strSQL = "SELECT  COUNT(*)" +
                                    " FROM" +
                                    "  TRN_CHALLAN" +
                                    " WHERE" +
                                    "  BASIC_INFO_ID    =  " + BasicInfoBatchHeaderId + "";
                            if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(command, strSQL)) > 0)
                            {
                                strSQL = "UPDATE TRN_BASIC_INFO  SET " +
                                         " LAST_ACCESS_DATETIME = " + cmnService.J_DateOperator() + J_ReturnServerDateTimeMMDDYYYYHHMMSS() + cmnService.J_DateOperator() + "" +
                                         " WHERE" +
                                         " BASIC_INFO_ID =  " + BasicInfoBatchHeaderId + "";
                                if (dmlService.J_ExecSql(command, strSQL) == false) { return false; }
                                return true;
                            }
                        }
                        else { return false; }
                    }
                    else if (Correction == true)
                    {
                        // For corrections, only the existence of the COR_HDR_BATCH row is checked.
                        // A missing row returns false.
                        strSQL = "SELECT  COUNT(*)" +
                                 " FROM" +
                                 "  COR_HDR_BATCH" +
                                 " WHERE" +
                                 "  BATCH_HEADER_ID =  " + BasicInfoBatchHeaderId + "";
                        if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(command, strSQL)) > 0)
                        {
                            strSQL = "UPDATE COR_HDR_BATCH SET " +
                                     " LAST_ACCESS_DATETIME = " + cmnService.J_DateOperator() + J_ReturnServerDateTimeMMDDYYYYHHMMSS() + cmnService.J_DateOperator() + "" +
                                     " WHERE" +
                                     " BATCH_HEADER_ID =  " + BasicInfoBatchHeaderId + "";
                            if (dmlService.J_ExecSql(command, strSQL) == false) { return false; }
                            return true;
                        }
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same checks and return values as T_Insert_Update_Access_Datetime, but it stamps
        /// LAST_UPDATE_DATETIME instead of LAST_ACCESS_DATETIME.
        /// </summary>
        public bool T_Insert_Update_Updated_Datetime(System.Data.IDbCommand command, long BasicInfoBatchHeaderId, bool Correction)
        {
            try
            {
                if (BasicInfoBatchHeaderId > 0)
                {
                    if (Correction == false)
                    {
                        strSQL = "SELECT  COUNT(*)" +
                                 " FROM" +
                                 "  TRN_BASIC_INFO" +
                                 " WHERE" +
                                 "  BASIC_INFO_ID    =  " + BasicInfoBatchHeaderId + "";
                        if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(command, strSQL)) > 0)
                        {
                            strSQL = "SELECT  COUNT(*)" +
                                    " FROM" +
                                    "  TRN_CHALLAN" +
                                    " WHERE" +
                                    "  BASIC_INFO_ID    =  " + BasicInfoBatchHeaderId + "";
                            if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(command, strSQL)) > 0)
                            {
                                strSQL = "UPDATE TRN_BASIC_INFO  SET " +
                                         "            LAST_UPDATE_DATETIME = " + cmnService.J_DateOperator() + J_ReturnServerDateTimeMMDDYYYYHHMMSS() + cmnService.J_DateOperator() + "" +
                                         "            WHERE" +
                                         "            BASIC_INFO_ID =  " + BasicInfoBatchHeaderId + "";
                                if (dmlService.J_ExecSql(command, strSQL) == false) { return false; }
                                return true;
                            }
                        }
                        else { return false; }
                    }
                    else if (Correction == true)
                    {
                        strSQL = "SELECT  COUNT(*)" +
                                 " FROM" +
                                 "  COR_HDR_BATCH" +
                                 " WHERE" +
                                 "  BATCH_HEADER_ID =  " + BasicInfoBatchHeaderId + "";
                        if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(command, strSQL)) > 0)
                        {
                            strSQL = "UPDATE COR_HDR_BATCH SET " +
                                     " LAST_UPDATE_DATETIME = " + cmnService.J_DateOperator() + J_ReturnServerDateTimeMMDDYYYYHHMMSS() + cmnService.J_DateOperator() + "" +
                                     " WHERE" +
                                     " BATCH_HEADER_ID =  " + BasicInfoBatchHeaderId + "";
                            if (dmlService.J_ExecSql(command, strSQL) == false) { return false; }
                            return true;
                        }
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same checks and return values as T_Insert_Update_Access_Datetime, but it stamps
        /// PREDICT_DEFAULTS_ACCESS_DATETIME and stores DefaultStatus in PREDICT_DEFAULTS_STATUS in
        /// the same statement.
        /// </summary>
        public bool T_Insert_Update_PredictDefaultsAccess_Datetime(System.Data.IDbCommand command, long BasicInfoBatchHeaderId, bool Correction, int DefaultStatus)
        {
            try
            {
                if (BasicInfoBatchHeaderId > 0)
                {
                    if (Correction == false)
                    {
                        strSQL = "SELECT  COUNT(*)" +
                                 " FROM" +
                                 "  TRN_BASIC_INFO" +
                                 " WHERE" +
                                 "  BASIC_INFO_ID    =  " + BasicInfoBatchHeaderId + "";
                        if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(command, strSQL)) > 0)
                        {
                            strSQL = "SELECT  COUNT(*)" +
                                    " FROM" +
                                    "  TRN_CHALLAN" +
                                    " WHERE" +
                                    "  BASIC_INFO_ID    =  " + BasicInfoBatchHeaderId + "";
                            if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(command, strSQL)) > 0)
                            {
                                // Both columns change in one UPDATE, so the status and its
                                // timestamp are never written separately.
                                strSQL = "UPDATE TRN_BASIC_INFO  SET " +
                                         " PREDICT_DEFAULTS_ACCESS_DATETIME = " + cmnService.J_DateOperator() + J_ReturnServerDateTimeMMDDYYYYHHMMSS() + cmnService.J_DateOperator() + "," +
                                         " PREDICT_DEFAULTS_STATUS = " + DefaultStatus + "" +
                                         " WHERE" +
                                         " BASIC_INFO_ID =  " + BasicInfoBatchHeaderId + "";
                                if (dmlService.J_ExecSql(command, strSQL) == false) { return false; }
                                return true;
                            }
                        }
                        else { return false; }
                    }
                    else if (Correction == true)
                    {
                        strSQL = "SELECT  COUNT(*)" +
                                 " FROM" +
                                 "  COR_HDR_BATCH" +
                                 " WHERE" +
                                 "  BATCH_HEADER_ID =  " + BasicInfoBatchHeaderId + "";
                        if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(command, strSQL)) > 0)
                        {
                            strSQL = "UPDATE COR_HDR_BATCH SET " +
                                     " PREDICT_DEFAULTS_ACCESS_DATETIME = " + cmnService.J_DateOperator() + J_ReturnServerDateTimeMMDDYYYYHHMMSS() + cmnService.J_DateOperator() + "," +
                                     " PREDICT_DEFAULTS_STATUS = " + DefaultStatus + "" +
                                     " WHERE" +
                                     " BATCH_HEADER_ID =  " + BasicInfoBatchHeaderId + "";
                            if (dmlService.J_ExecSql(command, strSQL) == false) { return false; }
                            return true;
                        }
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }
    }
}
