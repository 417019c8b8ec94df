/*
 * Builds the SQL texts for a quarterly return printout from a company id, year id, form number,
 * quarter and year text. It looks up the matching TRN_BASIC_INFO id and stops with a message when
 * none is found. Otherwise it counts the return's challan, deductee and salary rows, works out a
 * quarter-end label, and assembles header, challan, deductee, master-list and salary queries. The
 * counts decide which queries get real text, and the form number picks one of three deductee query
 * shapes. The lookup text goes into the class member strSQL, while the 26Q and 27Q/27EQ queries
 * read cmbCombo4 and cmbCombo2 text at the moment they run.
 */
using System;
using System.Windows.Forms;

using DGControl;
using ZALVINOR.VB;
using TDSMAN.Classes;
using CrystalDecisions.Shared;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Looks up the filed return for the chosen company, year id, form and quarter, then builds
        /// the report queries for it. Every query depends on finding that return first. If no
        /// return is found, the user is told and nothing else is built.
        /// </summary>
        private void PrintITReturnQForm_RDLCNOtinUse(int CompanyID, int FAYearID, string FormNo, string Qtr, string FAYear)
        {
            // Zero means "no return found" and is tested below. It stays zero if the lookup
            // returns nothing.
            long basic_info_id = 0;

            // Every step from the lookup through the last query text runs inside this block, so a
            // database error, a failed integer conversion, or a null FAYear when Qtr is Q1 to Q4
            // all reach the one catch at the end. strSQL is assigned before the first call that
            // can fail, so it already holds the lookup text whenever the catch runs. Nothing is
            // rethrown. The method returns normally in all three outcomes: queries built, no
            // return found, or an exception shown.
            try
            {
                // Single quotes in FormNo and Qtr are doubled so the values stay inside their SQL
                // string literals. A null for either is treated as an empty string.
                strSQL = "SELECT BASIC_INFO_ID FROM TRN_BASIC_INFO     " +
                         " WHERE  COMPANY_ID = " + CompanyID + "     " +
                         " AND    ASST_ID    = " + FAYearID + "     " +
                         " AND    FORM_NO    ='" + (FormNo ?? "").Replace("'", "''") + "'     " +
                         " AND    QTR        ='" + (Qtr ?? "").Replace("'", "''") + "' ";

                // The scalar is turned into text before the integer conversion, so the lookup must
                // return a number or nothing at all.
                basic_info_id = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                // Only a positive id counts as a found return. Zero or a negative value falls
                // through to the "No return found" message.
                if (basic_info_id > 0)
                {
                    // strSQL1 to strSQL6 start empty at this scope, so each of them is defined
                    // whichever branches run below. An empty text is how a query left out for this
                    // return appears. For example, a 24Q return with challan rows but no deductee
                    // rows ends with strSQL2 filled and strSQL3 still empty.
                    string strSQL1 = "";
                    // strSQL2 keeps its empty start value whenever challan_exist is zero, because
                    // its only assignment sits inside the challan check.
                    string strSQL2 = "";
                    // strSQL3 can stay empty in two ways: deductee_exist is zero, or FormNo
                    // matches none of 24Q, 26Q, 27Q and 27EQ. The form tests below are separate if
                    // statements rather than an else-if chain. The form numbers they compare are
                    // all distinct, so at most one of them assigns strSQL3.
                    string strSQL3 = "";
                    // strSQL4, strSQL5 and strSQL6 are always assigned further down, whatever the
                    // counts and the form, so their empty start values never last once a return is
                    // found. strSQL7 to strSQL9 are declared later, where they are assigned.
                    string strSQL4 = "";
                    string strSQL5 = "";
                    string strSQL6 = "";

                    // Stays empty if Qtr is not one of Q1 to Q4. In that case the report gets a
                    // blank QTR_ENDED value.
                    string qtrEndDate = "";

                    #region Quarter End Date
                    // FAYear must look like "2023-24". Q1 to Q3 use its first four characters, so
                    // Q1 gives "June 2023". Q4 joins its first two characters with characters 5
                    // and 6, so it gives "March 2024". A FAYear shorter than seven characters
                    // throws here, and the catch below reports the error.
                    if (Qtr == "Q1")
                        qtrEndDate = "June " + FAYear.ToString().Substring(0, 4);
                    else if (Qtr == "Q2")
                        qtrEndDate = "September " + FAYear.ToString().Substring(0, 4);
                    else if (Qtr == "Q3")
                        qtrEndDate = "December " + FAYear.ToString().Substring(0, 4);
                    else if (Qtr == "Q4")
                        qtrEndDate = "March " + FAYear.ToString().Substring(0, 2) + FAYear.ToString().Substring(5, 2);
                    #endregion

                    #region No. of Records
                    // These row counts are passed to the report as flags. They also decide whether
                    // the challan, deductee and salary queries return data.
                    long challan_exist = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + basic_info_id + "", J_QueryType.DirectQuery)));
                    // Deductee entries are counted by the found id, not by company and quarter.
                    // The result passes through text and then the integer conversion, just as the
                    // lookup result does. For a return with 12 entries, deductee_exist becomes 12
                    // and the literal '12' lands in the DEDUCTEE_EXIST column of the header query.
                    // The per-deductee query is then built. A count of zero leaves strSQL3 empty
                    // while the header still shows '0'.
                    long deductee_exist = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM TRN_DEDUCTEE_DETAILS WHERE BASIC_INFO_ID = " + basic_info_id + "", J_QueryType.DirectQuery)));
                    // Salary rows are counted for this return's id only. The count feeds two
                    // places: the SALARY_EXIST literal in the header query, and the test that
                    // chooses between the real salary query and the one that matches nothing. So a
                    // 24Q Q4 return whose own id has no salary rows gets the empty salary result,
                    // even though the real query would match salary rows by company and year
                    // alone.
                    long salary_exist = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + basic_info_id + "", J_QueryType.DirectQuery)));
                    #endregion

                    #region Address Change
                    // Each row pairs an SQL condition with the text to output when the condition
                    // holds. The result becomes a single CASE column.
                    string[,] doAddressChange = {{"TRN_BASIC_INFO.ADDRESS_CHANGE = 1", "F", "Yes", "T"},
                                                 {"TRN_BASIC_INFO.ADDRESS_CHANGE = 0", "F", "No", "T"}};
                    #endregion

                    #region Person Address Change
                    // Same shape as doAddressChange, but for the responsible person's flag
                    // P_ADDRESS_CHANGE; it feeds the P_ADDRESS_CHANGE column of the header query.
                    // Only 1 and 0 are listed, so any other stored value, or a NULL, meets neither
                    // condition. The fourth entry is "T" here, as in every row whose output is
                    // plain text such as Yes. Rows whose output names a column, like those in
                    // doMinistry, carry "F" instead.
                    string[,] doPerAddressChange = {{"TRN_BASIC_INFO.P_ADDRESS_CHANGE = 1", "F", "Yes", "T"},
                                                    {"TRN_BASIC_INFO.P_ADDRESS_CHANGE = 0", "F", "No", "T"}};
                    #endregion

                    #region Ministry
                    // The ministry name comes from the master table when an id is set. With an id
                    // of zero, the free-text "other" value is shown instead.
                    string[,] doMinistry = {{"TRN_COMPANY_INFO.MINISTRY_ID > 0", "F", "MST_MINISTRY.MINISTRY_NAME", "F"},
                                            {"TRN_COMPANY_INFO.MINISTRY_ID = 0", "F", "TRN_COMPANY_INFO.MINISTRY_OTHER", "F"}};
                    #endregion

                    #region Book Entry
                    // Yes or No depends on whether PRN_NO holds text. Under standard SQL
                    // comparison rules a NULL PRN_NO fails both the <> '' test and the = '' test,
                    // so only a stored empty string gives No. A value such as 'X1' gives Yes, ''
                    // gives No, and NULL matches neither row.
                    string[,] doBookEntry = {{"TRN_BASIC_INFO.PRN_NO <> ''", "F", "Yes", "T"},
                                             {"TRN_BASIC_INFO.PRN_NO = ''",  "F", "No", "T"}};
                    #endregion

                    #region SQL1 TRN_COMPANY_INFOR
                    // Deductor header for the return. The company's state and its person's state
                    // are inner joins, so if either has no matching state, no header row comes
                    // back. The D_STATE and ministry lookups are left joins, so a missing value
                    // leaves those columns empty instead.
                    strSQL1 = "SELECT  TRN_COMPANY_INFO.COMPANY_ID                                                   AS COMPANY_ID,                     " +
                             "       TRN_COMPANY_INFO.COMPANY_NAME                                                   AS COMPANY_NAME,                     " +
                             "       TRN_COMPANY_INFO.TAN_NO                                                         AS TAN_NO,                     " +
                             "       TRN_COMPANY_INFO.PAN_NO                                                         AS PAN_NO,                     " +
                             "       TRN_COMPANY_INFO.BRANCH_DIV                                                     AS BRANCH_DIV,                     " +
                             "       TRN_COMPANY_INFO.D_CATEGORY_ID                                                  AS D_CATEGORY_ID,                     " +
                             "       MST_CATEGORY.CATEGORY_DESCRIPTION                                               AS CATEGORY_DESCRIPTION,                     " +
                             "       MST_CATEGORY.CATEGORY_CODE                                                      AS CATEGORY_CODE,                  " +
                             "    " + cmnService.J_SQLDBFormat(doAddressChange, J_SQLColFormat.Case_End) + "  AS ADDRESS_CHANGE,                     " +
                             "       TRN_COMPANY_INFO.ADDRESS1                                                       AS ADDRESS1,                     " +
                             "       TRN_COMPANY_INFO.ADDRESS2                                                       AS ADDRESS2,                     " +
                             "       TRN_COMPANY_INFO.ADDRESS3                                                       AS ADDRESS3,                     " +
                             "       TRN_COMPANY_INFO.ADDRESS4                                                       AS ADDRESS4,                     " +
                             "       TRN_COMPANY_INFO.ADDRESS5                                                       AS ADDRESS5,                     " +
                             "       TRN_COMPANY_INFO.STATE_ID                                                      AS STATE_ID,                     " +
                             "       MST_STATE.STATE_NAME                                                            AS STATE_NAME,                     " +
                             "       TRN_COMPANY_INFO.PIN_CODE                                                       AS PIN_CODE,                     " +
                             "       TRN_COMPANY_INFO.STD                                                            AS STD,                     " +
                             "       TRN_COMPANY_INFO.PHONE                                                          AS PHONE,                     " +
                             "       TRN_COMPANY_INFO.EMAIL                                                          AS EMAIL,                     " +
                             "       TRN_COMPANY_INFO.PERSON_NAME                                                    AS PERSON_NAME,                     " +
                             "       TRN_COMPANY_INFO.DESIGNATION                                                    AS DESIGNATION,                     " +
                             "       TRN_COMPANY_INFO.FATHER_NAME                                                    AS FATHER_NAME,                  " +
                             " " + cmnService.J_SQLDBFormat(doPerAddressChange, J_SQLColFormat.Case_End) + " AS P_ADDRESS_CHANGE,                     " +
                             "       TRN_COMPANY_INFO.P_ADDRESS1                                                     AS P_ADDRESS1,                     " +
                             "       TRN_COMPANY_INFO.P_ADDRESS2                                                     AS P_ADDRESS2,                     " +
                             "       TRN_COMPANY_INFO.P_ADDRESS3                                                     AS P_ADDRESS3,                     " +
                             "       TRN_COMPANY_INFO.P_ADDRESS4                                                     AS P_ADDRESS4,                     " +
                             "       TRN_COMPANY_INFO.P_ADDRESS5                                                     AS P_ADDRESS5,                     " +
                             "       TRN_COMPANY_INFO.P_STATE_ID                                                     AS P_STATE_ID,                     " +
                             "       RP_STATE.STATE_NAME                                                             AS RP_STATE_NAME,                     " +
                             "       TRN_COMPANY_INFO.P_PIN_CODE                                                     AS P_PIN_CODE,                     " +
                             "       TRN_COMPANY_INFO.P_PHONE                                                        AS P_PHONE,                     " +
                             "       TRN_COMPANY_INFO.P_STD                                                          AS P_STD,                     " +
                             "       TRN_COMPANY_INFO.P_EMAIL                                                        AS P_EMAIL,                     " +
                             "       TRN_COMPANY_INFO.P_MOBILE                                                       AS P_MOBILE,                     " +
                             "       TRN_COMPANY_INFO.PAO_CODE                                                       AS PAO_CODE,                     " +
                             "       TRN_COMPANY_INFO.PAO_REG_NO                                                     AS PAO_REG_NO,                     " +
                             "       TRN_COMPANY_INFO.DDO_CODE                                                       AS DDO_CODE,                     " +
                             "       TRN_COMPANY_INFO.DDO_REG_NO                                                     AS DDO_REG_NO,                     " +
                             "       TRN_COMPANY_INFO.D_STATE_ID                                                     AS D_STATE_ID,                     " +
                             "       TRN_COMPANY_INFO.AIN_NO                                                         AS AIN_NO,                      " +
                             "       TRN_COMPANY_INFO.TAN_REG_NO                                                     AS TAN_REG_NO,                      " +
                             "       TRN_COMPANY_INFO.ALT_STD                                                        AS ALT_STD,                      " +
                             "       TRN_COMPANY_INFO.ALT_PHONE                                                      AS ALT_PHONE,                      " +
                             "       TRN_COMPANY_INFO.ALT_EMAIL                                                      AS ALT_EMAIL,                      " +
                             "       TRN_COMPANY_INFO.P_ALT_STD                                                      AS P_ALT_STD,                      " +
                             "       TRN_COMPANY_INFO.P_ALT_PHONE                                                    AS P_ALT_PHONE,                      " +
                             "       TRN_COMPANY_INFO.P_ALT_EMAIL                                                    AS P_ALT_EMAIL,                      " +
                             "       D_STATE.STATE_NAME                                                              AS D_STATE_NAME,                      " +
                             "       TRN_COMPANY_INFO.ministry_other                                                 AS ministry_other,                   " +
                             "    " + cmnService.J_SQLDBFormat(doMinistry, J_SQLColFormat.Case_End) + "       AS MINISTRY,                     " +
                             "       TRN_BASIC_INFO.RECEIPT_NO                                                       AS RECEIPT_NO,                     " +
                             "       TRN_BASIC_INFO.FORM_NO                                                          AS FORM_NO,                     " +
                             "       TRN_BASIC_INFO.QTR                                                              AS QTR,                  " +
                             "    " + cmnService.J_SQLDBFormat("TRN_BASIC_INFO.DATE_OF_FILING", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_FILING,                     " +
                             "       MST_ASSESSMENT.ASST_YEAR                                                        AS ASST_YEAR,                     " +
                             "       MST_ASSESSMENT.FA_YEAR                                                          AS FA_YEAR,                    " +
                             "      '" + qtrEndDate + "'                                                            AS QTR_ENDED,                    " +
                             "      '" + challan_exist + "'                                                        AS CHALLAN_EXIST,                    " +
                             "      '" + deductee_exist + "'                                                       AS DEDUCTEE_EXIST,                    " +
                             "      '" + salary_exist + "'                                                  AS SALARY_EXIST,                      " +
                             "       TRN_COMPANY_INFO.P_PAN                                                          AS P_PAN              " +
                             "FROM    (((((((TRN_COMPANY_INFO INNER JOIN MST_CATEGORY                      ON TRN_COMPANY_INFO.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID)                      " +
                             "               INNER JOIN MST_STATE                      ON TRN_COMPANY_INFO.STATE_ID      = MST_STATE.STATE_ID)                      " +
                             "               INNER JOIN MST_STATE AS RP_STATE                      ON TRN_COMPANY_INFO.P_STATE_ID    = RP_STATE.STATE_ID)                      " +
                             "               LEFT JOIN  MST_STATE AS D_STATE                      ON TRN_COMPANY_INFO.D_STATE_ID    = D_STATE.STATE_ID)                      " +
                             "               LEFT JOIN  MST_MINISTRY                      ON TRN_COMPANY_INFO.MINISTRY_ID   = MST_MINISTRY.MINISTRY_ID)                     " +
                             "               INNER JOIN TRN_BASIC_INFO                      ON TRN_COMPANY_INFO.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)                      " +
                             "               INNER JOIN MST_ASSESSMENT                      ON MST_ASSESSMENT.ASST_ID         = TRN_BASIC_INFO.ASST_ID)              " +
                             "WHERE   TRN_BASIC_INFO.BASIC_INFO_ID        = " + basic_info_id + " ";
                    #endregion

                    #region SQL2 TRN_CHALLAN
                    // The challan query is only built when the return has at least one challan.
                    if (challan_exist > 0)
                    {
                        // Maps each challan's BOOK_ENTRY to Yes for 1 and No for 0. It is declared
                        // inside the challan check, so it and the two arrays after it exist only
                        // when the return has challans. The extra spaces inside the conditions do
                        // not change the comparison once the text is part of the SQL. Values other
                        // than 0 and 1 match neither row here. In doCOrB, by contrast, the <> 1
                        // row catches every value except 1.
                        string[,] doBookEntry2 = {{"TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "Yes", "T"},
                                                  {"TRN_CHALLAN.BOOK_ENTRY    = 0 ", "F", "No", "T"}};

                        // Challans with BOOK_ENTRY 0 show their challan number. Challans with
                        // BOOK_ENTRY 1 show their transfer voucher number.
                        string[,] doCheOrTresVchNo = {{"TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "TRN_CHALLAN.CHALLAN_NO", "F"},
                                                      {"TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"}};

                        // Only BOOK_ENTRY = 1 gives mode "B". Every other value gives "C".
                        string[,] doCOrB = {{"TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "B", "T"},
                                            {"TRN_CHALLAN.BOOK_ENTRY <> 1 ", "F", "C", "T"}};

                        // The filter uses company, year, form and quarter rather than the found
                        // id. Rows are ordered by the challan's serial number.
                        strSQL2 = "SELECT MST_COMPANY.COMPANY_ID                                               " +
                                  "        AS COMPANY_ID,        MST_COMPANY.COMPANY_NAME                         " +
                                  "        AS COMPANY_NAME,        MST_COMPANY.TAN_NO                               " +
                                  "        AS TAN_NO,        MST_ASSESSMENT.FA_YEAR                                 " +
                                  "        AS FA_YEAR,        TRN_CHALLAN.CHALLAN_ID                                 " +
                                  "        AS CHALLAN_ID,        TRN_BASIC_INFO.FORM_NO                           " +
                                  "        AS FORM_NO,        TRN_BASIC_INFO.QTR                                 " +
                                  "        AS QTR,        TRN_CHALLAN.DEPOSIT_DATE                                 " +
                                  "        AS DEPOSIT_DATE,        MST_SECTION.SECTION_ID                         " +
                                  "        AS SECTION_ID,        MST_SECTION.SECTION_NAME                         " +
                                  "        AS SECTION_NO,        MST_SECTION.SECTION_DESCRIPTION                  " +
                                  "        AS SECTION_DESCRIPTION,        TRN_CHALLAN.BSR_CODE                     " +
                                  "        AS BSR_CODE,        " + cmnService.J_SQLDBFormat(doCheOrTresVchNo, J_SQLColFormat.Case_End, J_ElsePart.YES) + "                         " +
                                  "    AS CHALLAN_NO,        TRN_CHALLAN.CHEQUE_NO                            " +
                                  "        AS CHEQUE_NO,        TRN_CHALLAN.TDS                                  " +
                                  "        AS TDS,        TRN_CHALLAN.SURCHARGE                                    " +
                                  "        AS SURCHARGE,        TRN_CHALLAN.EDUCATION_CESS                       " +
                                  "        AS EDUCATION_CESS,        TRN_CHALLAN.INTEREST                        " +
                                  "        AS INTEREST,        TRN_CHALLAN.LATE_FEE                             " +
                                  "        AS LATE_FEE,        TRN_CHALLAN.OTHERS                               " +
                                  "        AS OTHERS,         TRN_CHALLAN.SL_NO                                " +
                                  "        AS SL_NO,         " + cmnService.J_SQLDBFormat(doCOrB, J_SQLColFormat.Case_End, J_ElsePart.YES) + "                         " +
                                  "        AS MODE_OF_TDS_DEPOSIT,        MST_MINOR_HEAD.MINOR_HEAD_CODE           " +
                                  "        AS MINOR_HEAD,        MST_MINOR_HEAD.MINOR_HEAD_DESC                   " +
                                  "        AS MINOR_HEAD_DETAILS,        TRN_CHALLAN.TOT_TAX                        " +
                                  "        AS TOT_TAX,        MST_COMPANY.PERSON_NAME                            " +
                                  "        AS PERSON_NAME,        MST_COMPANY.DESIGNATION                          " +
                                  "        AS DESIGNATION,        MST_COMPANY.ADDRESS3                           " +
                                  "        AS P_ADDRESS3 FROM   (((((TRN_CHALLAN              INNER JOIN TRN_BASIC_INFO                      " +
                                  "    ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID)             INNER JOIN MST_COMPANY                     " +
                                  "    ON TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID)                         " +
                                  "        INNER JOIN MST_ASSESSMENT                    ON TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID)                    " +
                                  "           LEFT  JOIN MST_SECTION                  ON TRN_CHALLAN.SECTION_ID = MST_SECTION.SECTION_ID)                     " +
                                  "            LEFT JOIN MST_MINOR_HEAD                 ON TRN_CHALLAN.MINOR_HEAD_ID = MST_MINOR_HEAD.MINOR_HEAD_ID)      " +
                                  "WHERE  TRN_BASIC_INFO.COMPANY_ID    = " + CompanyID + "                        " +
                                  "AND    TRN_BASIC_INFO.ASST_ID       = " + FAYearID + "                        " +
                                  "AND    TRN_BASIC_INFO.FORM_NO       ='" + FormNo + "'                      " +
                                  "AND    TRN_BASIC_INFO.QTR           ='" + Qtr + "'                         " +
                                  "ORDER BY TRN_CHALLAN.SL_NO ";
                    }
                    #endregion

                    #region SQL3 TRN_DEDUCTEE_DETAILS
                    // The deductee query is only built when the return has at least one deductee
                    // entry.
                    if (deductee_exist > 0)
                    {
                        // Gives the column name as text, so the report can label the number shown
                        // in CHALLAN_NO.
                        string[,] doTraVchOrChe = {{"TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "TRANSFER_VOUCHER_NO", "T"},
                                                   {"TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "CHALLAN_NO", "T"}};

                        // Maps a two-character status code: '01' to Company and '02' to
                        // Non-Company. Unlike the arrays above, each condition here is only a
                        // comparison such as ='01', with no column before it, and its second entry
                        // is "T" rather than "F". doGWS has the same shape, and in the 24Q query
                        // it is passed to J_SQLDBFormat together with a separate column name,
                        // MST_EMPLOYEE.CATEGORY. A code other than the two listed matches no row.
                        string[,] doStatus = {{"='01'",     "T", "Company",      "T"},
                                              {"='02'",     "T", "Non-Company",  "T"}};

                        // Maps the employee category code to a display label. An empty code maps
                        // to empty text.
                        string[,] doGWS = {{"='G'", "T", "G - General",               "T"},
                                           {"='W'", "T", "W - Female",                "T"},
                                           {"='S'", "T", "S - Senior Citizen",        "T"},
                                           {"='O'", "T", "O - Very Senior Citizen",   "T"},
                                           {"=''",  "T", "",   "T"}};

                        // Maps a one-letter code to a label: A to Lower Deduction, B to No
                        // Deduction, C to Higher Rate, and an empty code to empty text. It carries
                        // no column of its own, in the same comparison-only shape as doGWS. Its
                        // empty-code row is written "= ''" with a space, which compares the same
                        // as "=''" once it follows a column name.
                        string[,] doABC = {{"='A'", "T", "Lower Deduction",  "T"},
                                           {"='B'", "T", "No Deduction",     "T"},
                                           {"='C'", "T", "Higher Rate",      "T"},
                                           {"= ''", "T", "",                 "T"}};

                        // Extends the doABC mapping with three more codes: T to Transporter, S to
                        // Software Vendor and Y to Below Threshold limit. A, B and C keep the same
                        // labels as in doABC. Every code in the table is distinct, so each stored
                        // value maps to at most one label. A code not listed, such as 'Z', matches
                        // no row.
                        string[,] doNewABC = {{"='A'", "T", "Lower Deduction",       "T"},
                                              {"='B'", "T", "No Deduction",          "T"},
                                              {"='C'", "T", "Higher Rate",           "T"},
                                              {"='T'", "T", "Transporter",           "T"},
                                              {"='S'", "T", "Software Vendor",       "T"},
                                              {"='Y'", "T", "Below Threshold limit", "T"},
                                              {"= ''", "T", "",   "T"}};

                        // A shorter mapping: A to Lower Collection, B to Any Other Reason, and an
                        // empty code to empty text. It shares the comparison-only shape of doGWS
                        // and doABC, yet gives the letter A a different label than doABC and
                        // doNewABC do. Which label a row gets therefore depends on which of these
                        // tables is paired with the column.
                        string[,] doNewAB = {{"='A'", "T", "Lower Collection",      "T"},
                                             {"='B'", "T", "Any Other Reason",      "T"},
                                             {"=''",  "T", "",                      "T"}};

                        // Maps the grossing-up flag: 'Y' gives Yes and 'N' gives empty text, so
                        // this flag never prints as No. It must be declared before
                        // doGrsUpAndPurchase, because that array's initializer formats
                        // GROSSING_UP_INDICATOR with it at once. The resulting CASE text becomes
                        // the output of the 27Q row there. A flag that is neither 'Y' nor 'N'
                        // matches no row here.
                        string[,] doYesNo = {{"='Y'", "T", "Yes", "T"},
                                             {"='N'", "T", "", "T"}};

                        // This per-form column holds different data for each form. For 27Q it is
                        // the grossing-up flag shown as "Yes" or blank. For 27EQ it is the total
                        // purchase value. For 24Q and 26Q it is empty.
                        string[,] doGrsUpAndPurchase = { { "TRN_BASIC_INFO.FORM_NO = '27Q'", "F", cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR", J_SQLColFormat.Case_End, doYesNo), "F" },
                                                         { "TRN_BASIC_INFO.FORM_NO = '27EQ'","F", "TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE", "F" },
                                                         { "TRN_BASIC_INFO.FORM_NO = '26Q'", "F", "", "T" },
                                                         { "TRN_BASIC_INFO.FORM_NO = '24Q'", "F", "", "T" }};

                        // Shows the cash/book entry flag as "Y" for 1 and "N" for 0.
                        string[,] doCasBokEve = {{"TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1",  "F", "Y", "T"},
                                                 {"TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0",  "F", "N", "T"}};

                        // Holds the same two rows as doCheOrTresVchNo in the challan block:
                        // BOOK_ENTRY 0 takes CHALLAN_NO and 1 takes TRANSFER_VOUCHER_NO. That
                        // earlier array is declared inside the challan check and is out of scope
                        // here, so the deductee block needs its own copy. It is paired with
                        // doTraVchOrChe, so each row carries both the number and the name of the
                        // column it came from. For a book-entry challan, the row shows the
                        // transfer voucher number alongside the text TRANSFER_VOUCHER_NO.
                        string[,] doCheOrVchNo = { { "TRN_CHALLAN.BOOK_ENTRY = 0 ",    "F", "TRN_CHALLAN.CHALLAN_NO", "F" },
                                                   { "TRN_CHALLAN.BOOK_ENTRY = 1 ",    "F", "TRN_CHALLAN.TRANSFER_VOUCHER_NO","F" }};

                        // Exactly one of the branches below matches a known form number. Any other
                        // form number leaves strSQL3 empty.
                        if (FormNo == "24Q")
                        {
                            #region 24Q
                            // For 24Q the deductees are employees. Rows are ordered by challan
                            // first, so each challan's entries stay together in the report. The
                            // deductee's section is an inner join, so entries without a valid
                            // section are left out. The challan's section is a left join, so
                            // challans without a section are kept.
                            strSQL3 = "SELECT MST_COMPANY.COMPANY_ID                 AS COMPANY_ID,                     " +
                                      "       MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME,                     " +
                                      "       MST_COMPANY.TAN_NO                        AS TAN_NO,                     " +
                                      "       TRN_CHALLAN.CHALLAN_ID                    AS CHALLAN_ID,                    " +
                                      "       " + cmnService.J_SQLDBFormat(doCheOrVchNo, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CHALLAN_NO,                    " +
                                      "       " + cmnService.J_SQLDBFormat(doTraVchOrChe, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CHALLAN_NO_TEXT,                     " +
                                      "       TRN_CHALLAN.BSR_CODE                      AS BSR_CODE,                     " +
                                      "       TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE,                     " +
                                      "       TRN_CHALLAN.CTRL_TOT_TAX                  AS TOTAL_TDS,                     " +
                                      "       TRN_CHALLAN.INTEREST_ALLOCATED            AS INTEREST_ALLOCATED,                     " +
                                      "       TRN_CHALLAN.OTHERS_ALLOCATED              AS OTHERS_ALLOCATED,                     " +
                                      "       TRN_CHALLAN.TOT_TAX                       AS TOTAL_ABOVE,                     " +
                                      "       MST_EMPLOYEE.EMPLOYEE_ID                  AS DEDUCTEE_ID,                     " +
                                      "       MST_EMPLOYEE.EMPLOYEE_NAME                AS DEDUCTEE_NAME,                     " +
                                      "       MST_EMPLOYEE.EMPLOYEE_REF                 AS EMPLOYEE_REF,                     " +
                                      "       MST_EMPLOYEE.EMPLOYEE_PAN                 AS DEDUCTEE_PAN,                     " +
                                      "       TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO,                     " +
                                      "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE,                     " +
                                      "       TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE,                     " +
                                      "       MST_SECTION.SECTION_NO                    AS SECTION_NO,                     " +
                                      "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT,                     " +
                                      "       TRN_DEDUCTEE_DETAILS.RATE                 AS RATE,                     " +
                                      "       TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT,                     " +
                                      "       TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT,                     " +
                                      "       TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT,                     " +
                                      "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT,                     " +
                                      "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT,                     " +
                                      "       TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG  AS NON_DEDUCTION_FLAG,                     " +
                                      "       MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR,                     " +
                                      "       TRN_BASIC_INFO.FORM_NO                    AS FORM_NO,                     " +
                                      "       TRN_BASIC_INFO.QTR                        AS QTR,                    " +
                                      "    " + cmnService.J_SQLDBFormat("MST_EMPLOYEE.CATEGORY", J_SQLColFormat.Case_End, doGWS) + " AS DEDUCTEE_CODE,                    " +
                                      "    " + cmnService.J_SQLDBFormat(doCasBokEve, J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY,                    " +
                                      "    " + cmnService.J_SQLDBFormat(doGrsUpAndPurchase, J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE,                     " +
                                      "       TRN_CHALLAN.TDS                 AS TDS,                     " +
                                      "       TRN_CHALLAN.SURCHARGE           AS SURCHARGE,                     " +
                                      "       TRN_CHALLAN.EDUCATION_CESS      AS EDUCATION_CESS,                     " +
                                      "       TRN_CHALLAN.OTHERS              AS OTHERS,                     " +
                                      "       TRN_CHALLAN.INTEREST            AS INTEREST,                     " +
                                      "       MST_COMPANY.PERSON_NAME         AS PERSON_NAME,                     " +
                                      "       MST_COMPANY.DESIGNATION         AS DESIGNATION,                     " +
                                      "       MST_COMPANY.ADDRESS3          AS P_ADDRESS3,                     " +
                                      "       DD_MST_SECTION.SECTION_NO       AS SECTION_NO_DD,                     " +
                                      "       TRN_DEDUCTEE_DETAILS.REASON_ID  AS REASON_ID,                     " +
                                      "       TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO  AS CERTIFICATE_NO,                     " +
                                      "       MST_REASON.REASON               AS REASON,                     " +
                                      "       MST_REASON.DESCRIPTION          AS REASON_DESCRIPTION              " +
                                      "FROM   (((((((((TRN_CHALLAN                               " +
                                      "              INNER JOIN TRN_DEDUCTEE_DETAILS                                       " +
                                      "                      ON TRN_CHALLAN.challan_id = TRN_DEDUCTEE_DETAILS.challan_id)                              " +
                                      "                      INNER JOIN MST_SECTION AS DD_MST_SECTION                                      " +
                                      "                      ON DD_MST_SECTION.section_id =TRN_DEDUCTEE_DETAILS.section_id)                             " +
                                      "                     INNER JOIN MST_EMPLOYEE                                     " +
                                      "                     ON TRN_DEDUCTEE_DETAILS.party_id =MST_EMPLOYEE.employee_id)                            " +
                                      "                    INNER JOIN TRN_BASIC_INFO                                    " +
                                      "                    ON TRN_BASIC_INFO.basic_info_id = TRN_CHALLAN.basic_info_id)                          " +
                                      "                   INNER JOIN MST_COMPANY                                   " +
                                      "                   ON TRN_BASIC_INFO.company_id = MST_COMPANY.company_id)                          " +
                                      "                  INNER JOIN MST_ASSESSMENT                                  " +
                                      "                  ON TRN_BASIC_INFO.asst_id = MST_ASSESSMENT.asst_id)                         " +
                                      "                 INNER JOIN MST_CATEGORY                                 " +
                                      "                 ON MST_CATEGORY.category_id = MST_COMPANY.d_category_id)                       " +
                                      "                LEFT JOIN MST_SECTION                               " +
                                      "                ON TRN_CHALLAN.section_id = MST_SECTION.section_id)                      " +
                                      "               LEFT JOIN MST_REASON                              " +
                                      "               ON TRN_DEDUCTEE_DETAILS.reason_id = MST_REASON.reason_id)              " +
                                      "WHERE  TRN_BASIC_INFO.COMPANY_ID          = " + CompanyID + "              " +
                                      "AND    TRN_BASIC_INFO.ASST_ID             = " + FAYearID + "              " +
                                      "AND    TRN_BASIC_INFO.FORM_NO             ='24Q'              " +
                                      "AND    TRN_BASIC_INFO.QTR                 ='" + Qtr + "'              " +
                                      "ORDER BY TRN_CHALLAN.SL_NO,                       " +
                                      "         TRN_CHALLAN.CHALLAN_ID,                        " +
                                      "         TRN_DEDUCTEE_DETAILS.SL_NO,                       " +
                                      "         TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID ";
                            #endregion
                        }
                        // For 26Q the deductees come from MST_DEDUCTEE rather than MST_EMPLOYEE.
                        // Rows are ordered only by the deductee entry's serial number.
                        if (FormNo == "26Q")
                        {
                            #region 26Q
                            // The quarter end date here comes from the current combo box texts,
                            // not from the parameters. Reason lookups are left joins, so entries
                            // without a reason are kept.
                            strSQL3 = "SELECT MST_COMPANY.COMPANY_ID                     AS COMPANY_ID,                    " +
                                      "       MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME,                    " +
                                      "       MST_COMPANY.TAN_NO                        AS TAN_NO,                    " +
                                      "       TRN_CHALLAN.CHALLAN_ID                    AS CHALLAN_ID,                   " +
                                      "       " + cmnService.J_SQLDBFormat(doCheOrVchNo, J_SQLColFormat.Case_End) + " AS CHALLAN_NO,                   " +
                                      "       " + cmnService.J_SQLDBFormat(doTraVchOrChe, J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT,                    " +
                                      "       TRN_CHALLAN.BSR_CODE                      AS BSR_CODE,                    " +
                                      "       TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE,                    " +
                                      "       MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID,                    " +
                                      "       MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME,                    " +
                                      "       MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN,                    " +
                                      "       MST_DEDUCTEE.DEDUCTEE_REF                 AS DEDUCTEE_REF,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE,                   " +
                                      "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE,                    " +
                                      "       MST_SECTION.SECTION_NO                    AS SECTION_NO,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.RATE                 AS RATE,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG   AS NON_DEDUCTION_FLAG,                    " +
                                      "       MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR,                    " +
                                      "       TRN_BASIC_INFO.FORM_NO                    AS FORM_NO,                    " +
                                      "       TRN_BASIC_INFO.QTR                        AS QTR,                    " +
                                      "       MST_DEDUCTEE.DEDUCTEE_CODE                AS DEDUCTEE_CODE,      " +
                                      "    " + cmnService.J_SQLDBFormat(doCasBokEve, J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY,      " +
                                      "    " + cmnService.J_SQLDBFormat(doGrsUpAndPurchase, J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE,                    " +
                                      "       TRN_CHALLAN.TDS                           AS TDS,                    " +
                                      "       TRN_CHALLAN.SURCHARGE                     AS SURCHARGE,                    " +
                                      "       TRN_CHALLAN.EDUCATION_CESS                AS EDUCATION_CESS,                    " +
                                      "       TRN_CHALLAN.OTHERS                        AS OTHERS,                    " +
                                      "       TRN_CHALLAN.INTEREST                      AS INTEREST,                    " +
                                      "       TRN_CHALLAN.CTRL_TOT_TAX                  AS TOTAL_TDS,                    " +
                                      "       TRN_CHALLAN.INTEREST_ALLOCATED            AS INTEREST_ALLOCATED,                    " +
                                      "       TRN_CHALLAN.OTHERS_ALLOCATED              AS OTHERS_ALLOCATED,                    " +
                                      "       TRN_CHALLAN.TOT_TAX                       AS TOTAL_ABOVE,                    " +
                                      "       MST_COMPANY.PERSON_NAME                   AS PERSON_NAME,                    " +
                                      "       MST_COMPANY.DESIGNATION                   AS DESIGNATION,                    " +
                                      "       MST_COMPANY.ADDRESS3                    AS P_ADDRESS3,                    " +
                                      "      '" + TdsMan.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text) + "' AS QTR_END_DATE,                    " +
                                      "       DD_MST_SECTION.SECTION_NO                 AS SECTION_NO_DD,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO       AS CERTIFICATE_NO,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.reason_id            AS REASON_ID,                    " +
                                      "       MST_REASON.REASON                         AS REASON,                    " +
                                      "       MST_REASON.description                    AS DESCRIPTION              " +
                                      "FROM  (((((((((TRN_CHALLAN LEFT JOIN MST_SECTION              " +
                                      "              ON     TRN_CHALLAN.SECTION_ID       = MST_SECTION.SECTION_ID)                    " +
                                      "              INNER JOIN TRN_DEDUCTEE_DETAILS              " +
                                      "              ON     TRN_CHALLAN.CHALLAN_ID       = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)                    " +
                                      "              INNER JOIN MST_SECTION AS DD_MST_SECTION              " +
                                      "              ON     DD_MST_SECTION.SECTION_ID       = TRN_DEDUCTEE_DETAILS.SECTION_ID)                    " +
                                      "              INNER JOIN MST_DEDUCTEE              " +
                                      "              ON     TRN_DEDUCTEE_DETAILS.PARTY_ID= MST_DEDUCTEE.DEDUCTEE_ID)                    " +
                                      "              INNER JOIN TRN_BASIC_INFO              " +
                                      "              ON     TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID)                    " +
                                      "              INNER JOIN MST_COMPANY              " +
                                      "              ON     TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID)                    " +
                                      "              INNER JOIN MST_ASSESSMENT              " +
                                      "              ON     TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID)                    " +
                                      "              INNER JOIN MST_CATEGORY              " +
                                      "              ON     MST_CATEGORY.CATEGORY_ID     = MST_COMPANY.D_CATEGORY_ID)                    " +
                                      "              LEFT JOIN MST_REASON              " +
                                      "              ON TRN_DEDUCTEE_DETAILS.REASON_ID=MST_REASON.REASON_ID)              " +
                                      "WHERE  TRN_BASIC_INFO.COMPANY_ID          = " + CompanyID + "              " +
                                      "AND    TRN_BASIC_INFO.ASST_ID             = " + FAYearID + "              " +
                                      "AND    TRN_BASIC_INFO.FORM_NO             ='" + FormNo + "'              " +
                                      "AND    TRN_BASIC_INFO.QTR                 ='" + Qtr + "'              " +
                                      "ORDER BY TRN_DEDUCTEE_DETAILS.SL_NO";
                            #endregion
                        }
                        // 27Q and 27EQ share one query. It adds applicability, remittance, country
                        // and purchase value through left joins, so entries missing any of these
                        // are still listed.
                        if (FormNo == "27Q" || FormNo == "27EQ")
                        {
                            #region 27Q/27EQ
                            // Unlike the 24Q query, this one puts FormNo into the filter, so one
                            // text serves both 27Q and 27EQ. The per-form column then differs: 27Q
                            // rows carry the formatted grossing-up flag, and 27EQ rows carry the
                            // purchase value, which is also selected on its own as
                            // TOT_VALUE_PURCHASE. P_ADDRESS3 comes from MST_COMPANY.P_ADDRESS3
                            // here, while the 24Q and 26Q queries label MST_COMPANY.ADDRESS3 as
                            // P_ADDRESS3. FROM opens twelve parentheses, one closed by each of the
                            // twelve joins, so adding or dropping a join means changing that
                            // count. The inner join to MST_CATEGORY drops every row for a company
                            // with no matching category.
                            strSQL3 = "SELECT MST_COMPANY.COMPANY_ID                                                                AS COMPANY_ID,                    " +
                                      "       MST_COMPANY.COMPANY_NAME                                                         AS COMPANY_NAME,                    " +
                                      "       MST_COMPANY.TAN_NO                                                               AS TAN_NO,                    " +
                                      "       TRN_CHALLAN.CHALLAN_ID                                                           AS CHALLAN_ID,                   " + 
                                      "      " + cmnService.J_SQLDBFormat(doCheOrVchNo, J_SQLColFormat.Case_End) + "    AS CHALLAN_NO,                   " +
                                      "      " + cmnService.J_SQLDBFormat(doTraVchOrChe, J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT,                    " +
                                      "       TRN_CHALLAN.BSR_CODE                                                             AS BSR_CODE,                    " +
                                      "       TRN_CHALLAN.DEPOSIT_DATE                                                         AS DEPOSIT_DATE,                    " +
                                      "       MST_DEDUCTEE.DEDUCTEE_ID                                                         AS DEDUCTEE_ID,                    " +
                                      "       MST_DEDUCTEE.DEDUCTEE_NAME                                                       AS DEDUCTEE_NAME,                    " +
                                      "       MST_DEDUCTEE.DEDUCTEE_PAN                                                        AS DEDUCTEE_PAN,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE                                               AS DEDUCTED_DATE,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE                                                AS PAYMENT_DATE,                    " +
                                      "       MST_SECTION.SECTION_NO                                                           AS SECTION_NO,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.SL_NO                                                       AS SL_NO,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT                                              AS PAYMENT_AMOUNT,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.RATE                                                        AS RATE,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.TAX_AMOUNT                                                  AS TAX_AMOUNT,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT                                            AS SURCHARGE_AMOUNT,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.CESS_AMOUNT                                                 AS CESS_AMOUNT,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT                                                AS TOTAL_AMOUNT,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT                                        AS TAX_DEPOSITED_AMOUNT,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.NON_DEDUCTION_FLAG                                          AS NON_DEDUCTION_FLAG,                    " +
                                      "       MST_ASSESSMENT.FA_YEAR                                                           AS FA_YEAR,                    " +
                                      "       TRN_BASIC_INFO.FORM_NO                                                           AS FORM_NO,                    " +
                                      "       TRN_BASIC_INFO.QTR                                                               AS QTR,                    " +
                                      "       MST_DEDUCTEE.DEDUCTEE_CODE                                                       AS DEDUCTEE_CODE,      " +
                                      "    " + cmnService.J_SQLDBFormat(doCasBokEve, J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY,      " +
                                      "   " + cmnService.J_SQLDBFormat(doGrsUpAndPurchase, J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE,                    " +
                                      "       TRN_CHALLAN.TDS                                                                  AS TDS,                    " +
                                      "       TRN_CHALLAN.SURCHARGE                                                            AS SURCHARGE,                    " +
                                      "       TRN_CHALLAN.EDUCATION_CESS                                                       AS EDUCATION_CESS,                    " +
                                      "       TRN_CHALLAN.OTHERS                                                               AS OTHERS,                    " +
                                      "       TRN_CHALLAN.INTEREST                                                             AS INTEREST,                    " +
                                      "       TRN_CHALLAN.CTRL_TOT_TAX                                                         AS TOTAL_TDS,                    " +
                                      "       TRN_CHALLAN.INTEREST_ALLOCATED                                                   AS INTEREST_ALLOCATED,                    " +
                                      "       TRN_CHALLAN.OTHERS_ALLOCATED                                                     AS OTHERS_ALLOCATED,                    " +
                                      "       TRN_CHALLAN.TOT_TAX                                                              AS TOTAL_ABOVE,                    " +
                                      "       MST_COMPANY.PERSON_NAME                                                          AS PERSON_NAME,                    " +
                                      "       MST_COMPANY.DESIGNATION                                                          AS DESIGNATION,                    " +
                                      "       MST_COMPANY.P_ADDRESS3                                                           AS P_ADDRESS3,                    " +
                                      "      '" + TdsMan.T_ReturnQuarterEndDate(cmbCombo4.Text, cmbCombo2.Text) + "' AS QTR_END_DATE,                    " +
                                      "       DD_MST_SECTION.SECTION_NO                                                        AS SECTION_NO_DD,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO                                              AS CERTIFICATE_NO,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.REASON_ID                                                   AS REASON_ID,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID                                        AS TDS_APPLICABILITY_ID,                    " +
                                      "       MST_TDS_APPLICABILITY.TDS_APPLICABILITY_CODE                                     AS TDS_APPLICABILITY_CODE,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.REMITTANCE_ID                                               AS REMITTANCE_ID,                    " +
                                      "       MST_REMITTANCE.REMITTANCE_DESC                                                   AS REMITTANCE_DESC,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.UNIQUE_ACKN                                                 AS UNIQUE_ACKN,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.COUNTRY_ID                                                  AS COUNTRY_ID,                    " +
                                      "       MST_COUNTRY.COUNTRY_DESC                                                         AS COUNTRY_DESC,                    " +
                                      "       TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE                                          AS TOT_VALUE_PURCHASE,                    " +
                                      "       MST_REASON.REASON                                                                AS REASON,                    " +
                                      "       MST_REASON.DESCRIPTION                                                           AS DESCRIPTION              " +
                                      "FROM  ((((((((((((TRN_CHALLAN LEFT JOIN MST_SECTION              " +
                                      "              ON     TRN_CHALLAN.SECTION_ID       = MST_SECTION.SECTION_ID)                    " +
                                      "              INNER JOIN TRN_DEDUCTEE_DETAILS              " +
                                      "              ON     TRN_CHALLAN.CHALLAN_ID       = TRN_DEDUCTEE_DETAILS.CHALLAN_ID)                    " +
                                      "              INNER JOIN MST_SECTION as DD_MST_SECTION              " +
                                      "              ON     DD_MST_SECTION.SECTION_ID       = TRN_DEDUCTEE_DETAILS.SECTION_ID)                    " +
                                      "              INNER JOIN MST_DEDUCTEE              " +
                                      "              ON     TRN_DEDUCTEE_DETAILS.PARTY_ID= MST_DEDUCTEE.DEDUCTEE_ID)                    " +
                                      "              INNER JOIN TRN_BASIC_INFO              " +
                                      "              ON     TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID)                    " +
                                      "              INNER JOIN MST_COMPANY              " +
                                      "              ON     TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID)                    " +
                                      "              INNER JOIN MST_ASSESSMENT              " +
                                      "              ON     TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID)                    " +
                                      "              INNER JOIN MST_CATEGORY              " +
                                      "              ON     MST_CATEGORY.CATEGORY_ID     = MST_COMPANY.D_CATEGORY_ID)                    " +
                                      "              LEFT JOIN MST_REASON              " +
                                      "              ON     TRN_DEDUCTEE_DETAILS.REASON_ID=MST_REASON.REASON_ID)                     " +
                                      "              LEFT JOIN MST_TDS_APPLICABILITY              " +
                                      "              ON     TRN_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID=MST_TDS_APPLICABILITY.TDS_APPLICABILITY_ID)                     " +
                                      "              LEFT JOIN MST_REMITTANCE             " +
                                      "              ON     TRN_DEDUCTEE_DETAILS.REMITTANCE_ID=MST_REMITTANCE.REMITTANCE_ID)                     " +
                                      "              LEFT JOIN MST_COUNTRY             " +
                                      "              ON     TRN_DEDUCTEE_DETAILS.COUNTRY_ID=MST_COUNTRY.COUNTRY_ID)              " +
                                      "WHERE  TRN_BASIC_INFO.COMPANY_ID          = " + CompanyID + "              " +
                                      "AND    TRN_BASIC_INFO.ASST_ID             = " + FAYearID + "              " +
                                      "AND    TRN_BASIC_INFO.FORM_NO             ='" + FormNo + "'              " +
                                      "AND    TRN_BASIC_INFO.QTR                 ='" + Qtr + "'              " +
                                      "ORDER BY TRN_DEDUCTEE_DETAILS.SL_NO";
                            #endregion
                        }
                    }
                    #endregion

                    #region SQL4 MST_CATEGORY
                    // Full category list for the report's lookups. It does not depend on the
                    // return.
                    strSQL4 = "SELECT CATEGORY_ID          ,           " +
                              "       CATEGORY_CODE        ,           " +
                              "       CATEGORY_DESCRIPTION      " +
                              "FROM   MST_CATEGORY    " +
                              "ORDER BY CATEGORY_CODE ";
                    #endregion

                    #region SQL5 MST_SECTION
                    // Sections are limited to the form being reported.
                    strSQL5 = "     SELECT  SECTION_ID           ,             " +
                              "             FORM_NAME            ,             " +
                              "             SECTION_TYPE         ,             " +
                              "             SECTION_NAME         ,             " +
                              "             SECTION_NO           ,             " +
                              "             SECTION_DESCRIPTION  ,             " +
                              "             ASST_ID              ,             " +
                              "             VALID_UPTO_ASST_ID        " +
                              "      FROM   MST_SECTION      " +
                              "      WHERE  FORM_NAME = '" + FormNo + "' ";

                    // For year ids above 7, the 26Q section list leaves out section 194I.
                    if (FAYearID > 7 && FormNo == "26Q")
                    {
                        // This condition is appended before the ORDER BY added next, so it stays
                        // part of the WHERE clause. Year id 8 with 26Q gives WHERE FORM_NAME =
                        // '26Q' AND SECTION_NO <> '194I' ORDER BY SECTION_NO. Year id 7 with 26Q,
                        // or any year id with 24Q, keeps every section of that form. The leading
                        // spaces in each fragment keep the joined words apart.
                        strSQL5 += "     AND    SECTION_NO <> '194I' ";
                    }

                    // ORDER BY is always added last, after the optional 194I condition, because it
                    // has to follow the whole WHERE clause. Moving it above the optional condition
                    // would put an AND after ORDER BY and break the statement whenever that
                    // condition applies.
                    strSQL5 += "     ORDER BY SECTION_NO ";
                    #endregion

                    #region SQL6 MST_REASON
                    // Lists the reasons defined for the form being printed, sorted by reason text,
                    // together with the two certificate columns. The deductee queries above join
                    // MST_REASON by REASON_ID alone, so they show whatever reason an entry points
                    // to. This list, by contrast, is limited to rows whose FORM_NO equals FormNo.
                    // For 27EQ, for example, it returns only reasons stored with FORM_NO 27EQ.
                    strSQL6 = "SELECT REASON_ID             ,             " +
                              "       FORM_NO               ,             " +
                              "       REASON                ,             " +
                              "       DESCRIPTION           ,             " +
                              "       CERTIFICATE_REQD      ,             " +
                              "       CERTIFICATE_NOT_ALLOWED      " +
                              "FROM   MST_REASON      " +
                              "WHERE  FORM_NO = '" + FormNo + "'      " +
                              "ORDER BY REASON";
                    #endregion

                    #region SQL7 MST_REMITTANCE
                    // Only remittance types with INACTIVE_FLAG = 0 are listed.
                    string strSQL7 = "SELECT REMITTANCE_ID         ,             " +
                                     "       REMITTANCE_DESC       ,             " +
                                     "       REMITTANCE_CODE       ,             " +
                                     "       INACTIVE_FLAG                " +
                                     "FROM   MST_REMITTANCE      " +
                                     "WHERE  INACTIVE_FLAG = 0     " +
                                     "ORDER BY REMITTANCE_DESC";
                    #endregion

                    #region SQL8 MST_COUNTRY
                    // Lists every country, sorted by description, with no active filter. The
                    // remittance list above, by contrast, drops rows whose INACTIVE_FLAG is not 0.
                    // The 27Q/27EQ deductee query reaches this table through a left join on
                    // COUNTRY_ID, so an entry whose country is missing here still appears there,
                    // with an empty COUNTRY_DESC.
                    string strSQL8 = "SELECT COUNTRY_ID     ,             " +
                                     "       COUNTRY_DESC   ,             " +
                                     "       COUNTRY_CODE          " +
                                     "FROM   MST_COUNTRY      " +
                                     "ORDER BY COUNTRY_DESC";
                    #endregion

                    #region SQL9 TRN_SALARY_DETAILS
                    // Shows the higher-rate flag as "Yes" for 1 and "No" for 0.
                    string[,] doSalHig = {{"TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = 1", "F", "Yes", "T"},
                                          {"TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = 0", "F", "No", "T"}};

                    // The tables are joined through the WHERE clause added below. The text must
                    // therefore end right after the FROM list.
                    string strSQL9 = "SELECT MST_COMPANY.COMPANY_ID," +
                             "       MST_COMPANY.COMPANY_NAME," +
                             "       MST_COMPANY.TAN_NO," +
                             "       MST_COMPANY.PAN_NO," +
                             "       TRN_BASIC_INFO.QTR," +
                             "       TRN_BASIC_INFO.FORM_NO," +
                             "       MST_EMPLOYEE.EMPLOYEE_ID," +
                             "       MST_EMPLOYEE.EMPLOYEE_NAME," +
                             "       MST_EMPLOYEE.EMPLOYEE_PAN," +
                             "       MST_EMPLOYEE.CATEGORY," +
                             "      " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.FROM_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS FROM_DATE," +
                             "      " + cmnService.J_SQLDBFormat("TRN_SALARY_DETAILS.TO_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS TO_DATE," +
                             "       TRN_SALARY_DETAILS.SALARY_DETAILS_ID," +
                             "       TRN_SALARY_DETAILS.BASIC_INFO_ID," +
                             "       TRN_SALARY_DETAILS.EMPLOYEE_ID," +
                             "       TRN_SALARY_DETAILS.FROM_DATE," +
                             "       TRN_SALARY_DETAILS.TO_DATE," +
                             "       TRN_SALARY_DETAILS.TS_GS_SEC_17_1," +
                             "       TRN_SALARY_DETAILS.TS_GS_SEC_17_2," +
                             "       TRN_SALARY_DETAILS.TS_GS_SEC_17_3," +
                             "       TRN_SALARY_DETAILS.TS_GS_TOTAL," +
                             "       TRN_SALARY_DETAILS.TS_LA_ITEM_1_DESC," +
                             "       TRN_SALARY_DETAILS.TS_LA_ITEM_1," +
                             "       TRN_SALARY_DETAILS.TS_LA_ITEM_2_DESC," +
                             "       TRN_SALARY_DETAILS.TS_LA_ITEM_2," +
                             "       TRN_SALARY_DETAILS.TS_LA_TOTAL," +
                             "       TRN_SALARY_DETAILS.TS_BALANCE," +
                             "       TRN_SALARY_DETAILS.US_16_EA," +
                             "       TRN_SALARY_DETAILS.US_16_TE," +
                             "       TRN_SALARY_DETAILS.US_16_AGGREGATE," +
                             "       TRN_SALARY_DETAILS.INCOME_CHARGEABLE," +
                             "       TRN_SALARY_DETAILS.AIS_ITEM_1_DESC," +
                             "       TRN_SALARY_DETAILS.AIS_ITEM_1," +
                             "       TRN_SALARY_DETAILS.AIS_ITEM_2_DESC," +
                             "       TRN_SALARY_DETAILS.AIS_ITEM_2," +
                             "       TRN_SALARY_DETAILS.AIS_ITEM_3_DESC," +
                             "       TRN_SALARY_DETAILS.AIS_ITEM_3," +
                             "       TRN_SALARY_DETAILS.AIS_ITEM_4_DESC," +
                             "       TRN_SALARY_DETAILS.AIS_ITEM_4," +
                             "       TRN_SALARY_DETAILS.AIS_Total," +
                             "       TRN_SALARY_DETAILS.GROSS_TOTAL_INCOME," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_1_DESC," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_1," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_2_DESC," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_2," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_3_DESC," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_3," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_4_DESC," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_4," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_5_DESC," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_5," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_6_DESC," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80C_ITEM_6," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80C_GROSS_TOTAL," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80C_DED_TOTAL," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80CCC_GROSS_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80CCC_DED_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80CCD_GROSS_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80CCD_DED_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_ITEM_1_DESC," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_ITEM_1_GROSS_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_ITEM_1_QUAL_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_ITEM_1_DED_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_ITEM_2_DESC," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_ITEM_2_GROSS_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_ITEM_2_QUAL_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_ITEM_2_DED_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_ITEM_3_DESC," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_ITEM_3_GROSS_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_ITEM_3_QUAL_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_ITEM_3_DED_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_ITEM_4_DESC," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_ITEM_4_GROSS_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_ITEM_4_QUAL_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_ITEM_4_DED_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_ITEM_5_DESC," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_ITEM_5_GROSS_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_ITEM_5_QUAL_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_ITEM_5_DED_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL," +
                             "       TRN_SALARY_DETAILS.CVIA_DED_TOTAL," +
                             "       TRN_SALARY_DETAILS.TOTAL_INCOME," +
                             "       TRN_SALARY_DETAILS.TAX_TOTAL_INCOME," +
                             "       TRN_SALARY_DETAILS.SCHG_TOTAL_INCOME," +
                             "       TRN_SALARY_DETAILS.ECESS_TOTAL_INCOME," +
                             "       TRN_SALARY_DETAILS.TAX_PAYABLE_AGGREGATE," +
                             "       TRN_SALARY_DETAILS.US_89_LESS," +
                             "       TRN_SALARY_DETAILS.TAX_PAYABLE," +
                             "       TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED," +
                             "       TRN_SALARY_DETAILS.SHORTFALL_TAX," +
                             "       TRN_SALARY_DETAILS.ENTRY_MODE," +
                             "       TRN_SALARY_DETAILS.SL_NO," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80CCF_GROSS_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT," +
                             "       TRN_SALARY_DETAILS.TS_LA_ITEM_3_DESC," +
                             "       TRN_SALARY_DETAILS.TS_LA_ITEM_3," +
                             "       TRN_SALARY_DETAILS.TS_LA_ITEM_4_DESC," +
                             "       TRN_SALARY_DETAILS.TS_LA_ITEM_4," +
                             "       TRN_SALARY_DETAILS.TS_LA_ITEM_5_DESC," +
                             "       TRN_SALARY_DETAILS.TS_LA_ITEM_5," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80CCG_GROSS_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT," +
                             "       TRN_SALARY_DETAILS.TAXABLE_AMOUNT," +
                             "       TRN_SALARY_DETAILS.REPORTED_TAXABLE_AMOUNT," +
                             "       TRN_SALARY_DETAILS.TOTAL_TAX_DEDUCTED_AMOUNT," +
                             "       TRN_SALARY_DETAILS.PREVIOUS_TAX_DEDUCTED_TOTAL," +
                             "      " + cmnService.J_SQLDBFormat(doSalHig, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS TAX_DEDUCTED_HIGHER_RATE," +
                             "       TRN_SALARY_DETAILS.LANDLORD_1_PAN," +
                             "       TRN_SALARY_DETAILS.LENDER_1_PAN," +
                             "       TRN_SALARY_DETAILS.US_16_IA," +
                             "       TRN_SALARY_DETAILS.AIS_TOTAL," +
                             "       TRN_SALARY_DETAILS.SEC10_5_AMOUNT," +
                             "       TRN_SALARY_DETAILS.SEC10_10_AMOUNT," +
                             "       TRN_SALARY_DETAILS.SEC10_10A_AMOUNT," +
                             "       TRN_SALARY_DETAILS.SEC10_10AA_AMOUNT," +
                             "       TRN_SALARY_DETAILS.SEC10_13A_AMOUNT," +
                             "       TRN_SALARY_DETAILS.SEC10_TOTAL_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80C_DED_TOTAL," +
                             "       TRN_SALARY_DETAILS.REBATE_US_87A_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80CCD_DED_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80CCC_DED_AMOUNT ," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80CCD_1B_DED_AMOUNT ," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80CCD_2_DED_AMOUNT ," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80D_DED_AMOUNT ," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80E_DED_AMOUNT ," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80G_DED_AMOUNT ," +
                             "       TRN_SALARY_DETAILS.CVIA_SEC80TTA_DED_AMOUNT," +
                             "       TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL ," +
                             "       TRN_SALARY_DETAILS.CVIA_DED_TOTAL ," +
                             "      '" + FAYear + "'                AS FAYEAR," +
                             "       MST_COMPANY.PERSON_NAME         AS PERSON_NAME," +
                             "       MST_COMPANY.DESIGNATION         AS DESIGNATION," +
                             "       MST_COMPANY.ADDRESS3          AS P_ADDRESS3" +
                             "      " +
                             "FROM   MST_COMPANY," +
                             "       MST_EMPLOYEE," +
                             "       TRN_BASIC_INFO," +
                             "       TRN_SALARY_DETAILS";

                    // Salary details are shown only for a 24Q fourth-quarter return that has
                    // salary rows. These rows are filtered by company and year, not by quarter.
                    if (FormNo == "24Q" && Qtr == "Q4" && salary_exist > 0)
                    {
                        // The join conditions sit in WHERE because the FROM list names four tables
                        // separated by commas. The three equalities link all four tables; without
                        // them every company, employee, return and salary row would be combined
                        // with every other. For CompanyID 5 and FAYearID 9, the text ends with
                        // ASST_ID = 9 ORDER BY TRN_SALARY_DETAILS.SL_NO. Each fragment starts with
                        // spaces, so WHERE never runs into TRN_SALARY_DETAILS. The other branch
                        // keeps the same three links and adds 1=2, which no row meets, so it gives
                        // the same columns with no rows.
                        strSQL9 += "" +
                        "             WHERE  TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID" +
                        "             AND    TRN_BASIC_INFO.BASIC_INFO_ID =  TRN_SALARY_DETAILS.BASIC_INFO_ID" +
                        "             AND    MST_EMPLOYEE.EMPLOYEE_ID     =  TRN_SALARY_DETAILS.EMPLOYEE_ID" +
                        "             AND    TRN_BASIC_INFO.COMPANY_ID    = " + CompanyID + " " +
                        "             AND    TRN_BASIC_INFO.ASST_ID       = " + FAYearID + " " +
                        "             ORDER BY TRN_SALARY_DETAILS.SL_NO";
                    }
                    else
                    {
                        //If Not Q4 then don't display
                        strSQL9 = strSQL9 + "" +
                        "             WHERE  TRN_BASIC_INFO.COMPANY_ID    = MST_COMPANY.COMPANY_ID" +
                        "             AND    TRN_BASIC_INFO.BASIC_INFO_ID =  TRN_SALARY_DETAILS.BASIC_INFO_ID" +
                        "             AND    MST_EMPLOYEE.EMPLOYEE_ID     =  TRN_SALARY_DETAILS.EMPLOYEE_ID" +
                        "             AND    1=2";
                    }
                    #endregion
                }
                else
                    cmnService.J_UserMessage("No return found for the selected parameters.");

            }
            catch (Exception ex)
            {
                // Any failure is shown to the user as its message, including a FAYear too short
                // for the quarter-end date.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
