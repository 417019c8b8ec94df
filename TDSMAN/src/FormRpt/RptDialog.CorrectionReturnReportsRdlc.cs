/*
 * Builds the SQL text for a preview of one corrected statement batch and opens it in an RDLC
 * layout chosen by form number and assessment ID. The batch ID comes from the row selected in
 * grdvDescription. Three row counts and one header read (form, quarter, financial year, assessment
 * ID) then decide which queries get a real batch filter and which stay as queries that return no
 * rows. Apart from the counts and the header read, every query here is only a string; each is
 * paired with a dataset name and passed to one of the J_PreviewReportRDLC6, 7, 8 or 10 DataSet
 * helpers. The method writes to the strSQL member of RptDialog and uses the cmnService and
 * dmlService members for SQL fragments, counts and readers.
 */
using System;
using System.Data;
using System.Windows.Forms;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

using Microsoft.Reporting.WinForms;


namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Builds the queries for every dataset of the corrected-statement preview for the batch
        /// selected in grdvDescription, then opens the layout that matches the form and assessment.
        /// Any exception is shown as a message by the catch at the end, and no preview opens.
        /// </summary>
        public void PrintCorrectionReturnReports_RDLC()
        {

            // The batch ID is declared before the try and holds 0 until the grid selection is
            // converted. It is joined straight into every WHERE clause below. As an Int64 it can
            // only print as digits with an optional minus sign, which keeps those hand-built
            // statements well formed. If its type changed to string, whatever text the grid
            // returned would land in the SQL unchanged.
            Int64 intBatchHeaderID = 0;
            // The reader is declared outside the try, so it is in scope for the whole method, and
            // it stays null until the header query runs. Only one reader is opened here, for the
            // COR_HDR_BATCH header row. On the path that reaches a preview helper, it is closed
            // and disposed before that helper is called.
            IDataReader reader = null;
            try
            {
                // J_GenerateDataGridViewSelectedId reads the ID from the selected row of
                // grdvDescription, and Convert.ToInt64 turns it into a number. If that value can't
                // be converted, Convert throws, the catch at the end shows the message, and
                // nothing after this line runs. The same ID drives the three counts, the header
                // query and the WHERE clause of every detail and summary query, so all datasets
                // describe one batch.
                intBatchHeaderID = Convert.ToInt64(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription));
                // The company query starts empty but is always replaced before any preview call,
                // because it is built unconditionally once the header row has been read. Every
                // layout receives it as DataSet1, so every branch below prints from it.
                string strSQLRptCompanyDetails = "";
                // WHERE 1=2 is never true, so this default returns no rows but still carries
                // COR_TRN_CHALLAN's columns. It is kept when the batch has no challans. The
                // default exposes the table's own column names, such as TRN_CHALLAN_ID. The full
                // query below renames them, for example to CHALLAN_ID and SECTION_NO, so an empty
                // DataSet2 and a filled one do not have the same column set.
                string strSQLRptChallanDetails = "SELECT * FROM COR_TRN_CHALLAN WHERE 1=2";
                // The deductee default works the same way: a query of no rows over
                // COR_TRN_DEDUCTEE_DETAILS, kept when intDeducteeCount is 0. As with the challan
                // default, its columns are the raw table columns, not aliases such as DEDUCTEE_ID,
                // CHALLAN_NO_TEXT or SECTION_NO_DD, which the full deductee query returns.
                string strSQLRptDeducteeDetails = "SELECT * FROM COR_TRN_DEDUCTEE_DETAILS WHERE 1=2";
                // The salary query is always built below from a fixed column list, and only its
                // WHERE part varies: either the real batch filter or WHERE 1=2. It is passed only
                // to the two 24Q layouts, each time as DataSet7.
                string strSQLRptSalaryDetails = "";
                // Assigned below, after the header read, because its WHERE clause embeds
                // strFormName. Every layout receives it as DataSet5, including the two older
                // layouts that swap DataSet3 and DataSet4.
                string strSQLRptSectionMaster = "";
                // Like the section master, the reason master is filtered by form name, and every
                // layout receives it as DataSet6. The deductee query separately LEFT JOINs
                // MST_REASON, which prints each deductee's own REASON and DESCRIPTION next to the
                // full list.
                string strSQLRptReasonMaster = "";
                // Used only by the two 27Q layouts, as DataSet7 in both. Their deductee rows also
                // carry REMITTANCE_ID and REMITTANCE_DESC, which come from a LEFT JOIN on the same
                // master table.
                string strSQLRptRemittanceMaster = "";
                // Used only by the 27Q layouts, as DataSet8 in both. The deductee query joins
                // MST_COUNTRY on its own to give each row its COUNTRY_DESC, so this full list is a
                // separate dataset.
                string strSQLRptCountryMaster = "";
                // The category list goes to DataSet4 in the 24Q, 26Q and newer 27Q and 27EQ
                // layouts, and to DataSet3 in the older 27Q and 27EQ layouts.
                string strSQLRptCategoryMaster = "";

                // Quarter text from COR_HDR_BATCH.QTR. It is compared case-sensitively with "Q1"
                // to "Q4", both for QTR_ENDED and for the 24Q salary filter. A stored value such
                // as "q4" or "Q4 " would match neither, leaving QTR_ENDED blank and the salary
                // dataset empty.
                string strQtr = "";
                // Stays empty unless the quarter is one of Q1 to Q4. It is then embedded, with
                // single quotes doubled, as the QTR_ENDED literal of the company query, so an
                // unrecognised quarter prints a blank there rather than failing.
                string strQtrEnded = "";
                // Financial-year text from MST_ASSESSMENT.FA_YEAR, used in two places: sliced for
                // QTR_ENDED and embedded as the FAYEAR literal of the salary query. The Q4 slice
                // reads indexes 5 and 6, so an FA_YEAR shorter than seven characters makes
                // Substring throw for a Q4 batch, while Q1 to Q3 need only four characters.
                string strFaYear = "";
                // Form number from the header row, possibly replaced by the result of
                // TdsMan.GetFormNoIT1961. It filters the section and reason masters, decides the
                // 194I exclusion and the salary filter, and finally selects the layout branch. An
                // empty or unrecognised name matches none of the four branches, so no preview
                // opens and no message is shown.
                string strFormName = "";
                // Assessment ID from the header row, 0 if none was read. Three thresholds read it:
                // above 7 for the 26Q 194I exclusion, above 8 for the real higher-rate column, and
                // 22 or more for the form-number mapping and the newer layout files. For example,
                // a 26Q batch with ID 21 gets the exclusion, the real higher-rate column and the
                // older six-dataset layout. With ID 22, if the mapped name is still 26Q, it gets
                // the ten-dataset F140 layout instead.
                int intAsstID = 0;

                // The three counts decide which detail queries are built, and they are also
                // embedded in the company query as the quoted text columns CHALLAN_EXIST,
                // DEDUCTEE_EXIST and SALARY_EXIST.
                Int64 intChallanCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ReturnNoOfRows(
                                      "SELECT COUNT(*) FROM COR_TRN_CHALLAN WHERE BATCH_HEADER_ID = " + intBatchHeaderID
                                      , Classes.J_QueryType.DirectQuery)));

                // Counted separately from the challans, so a batch can have challans but no
                // deductees. In that case DataSet2 is filled while DataSet3 stays the empty
                // default query.
                Int64 intDeducteeCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ReturnNoOfRows(
                                     "SELECT COUNT(*) FROM COR_TRN_DEDUCTEE_DETAILS WHERE BATCH_HEADER_ID = " + intBatchHeaderID
                                     , Classes.J_QueryType.DirectQuery)));

                // Salary rows count only for 24Q Q4 batches. For any other form or quarter, the
                // salary query ends in WHERE 1=2 even when this count is above 0. For example, a
                // 24Q Q3 batch with 5 salary rows still yields an empty DataSet7, while its
                // company row reads '5' in SALARY_EXIST.
                Int64 intSalaryCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ReturnNoOfRows(
                                    "SELECT COUNT(*) FROM COR_TRN_SALARY_DETAILS WHERE BATCH_HEADER_ID = " + intBatchHeaderID
                                    , Classes.J_QueryType.DirectQuery)));

                // strSQL is not declared in this method, so it is a member of RptDialog, and this
                // assignment replaces whatever it held. The header query joins the batch to
                // MST_ASSESSMENT with an INNER JOIN. A batch whose ASST_ID has no assessment row
                // therefore returns nothing, and the local variables keep their defaults.
                strSQL = "SELECT COR_HDR_BATCH.FORM_NO,"
                                  + "       COR_HDR_BATCH.QTR,"
                                  + "       MST_ASSESSMENT.FA_YEAR,"
                                  + "       MST_ASSESSMENT.ASST_ID"

                         + @" FROM   COR_HDR_BATCH"

                                  + "       INNER JOIN MST_ASSESSMENT"
                                  + "       ON COR_HDR_BATCH.ASST_ID = MST_ASSESSMENT.ASST_ID "

                         + @" WHERE  COR_HDR_BATCH.BATCH_HEADER_ID =" + intBatchHeaderID;
                // dmlService.J_ExecSqlReturnReader runs the header query and returns an
                // IDataReader. The null check below covers the case where it returns none, and the
                // method then ends silently.
                reader = dmlService.J_ExecSqlReturnReader(strSQL);

                // Without a reader, the method returns before any query is built and no preview
                // opens.
                if (reader == null) return;
                // If the header query returned more than one row, the values from the last row
                // would win. One row is expected per BATCH_HEADER_ID.
                while (reader.Read())
                {
                    // Convert.ToInt32 throws on a DBNull ASST_ID, and the catch then shows the
                    // message. The other three fields use Convert.ToString, which turns DBNull
                    // into an empty string instead of throwing.
                    intAsstID = Convert.ToInt32(reader["ASST_ID"]);
                    // The QTR_ENDED slicing below assumes the "2023-24" shape: four year digits at
                    // the start and the second year's last two digits at index 5. Any other shape
                    // either throws in Substring or builds a different month-and-year text.
                    strFaYear = Convert.ToString(reader["FA_YEAR"]);
                    // QTR is copied exactly as stored, with no trimming or case change, so later
                    // comparisons see the raw value.
                    strQtr = Convert.ToString(reader["QTR"]);
                    // The stored FORM_NO is kept as read for assessment IDs below 22. From 22 on,
                    // the mapping below replaces it before any comparison.
                    strFormName = Convert.ToString(reader["FORM_NO"]);

                    // From this assessment ID on, the stored form number is passed through
                    // GetFormNoIT1961. Every later comparison with "24Q", "26Q", "27Q" or "27EQ"
                    // sees the mapped value, so if the mapping returns another name, no layout
                    // branch matches.
                    if (intAsstID >= 22)
                    {
                        // The mapped name also feeds the section and reason master filters and the
                        // 26Q 194I check, not only the layout choice. A change in what
                        // GetFormNoIT1961 returns therefore also changes which master rows are
                        // printed.
                        strFormName = TdsMan.GetFormNoIT1961(strFormName);
                    }
                }
                // The header reader is closed here, before the preview helpers run their own
                // queries.
                reader.Close();
                // Dispose follows Close. The local reader is not touched again after this line,
                // and the code below only builds strings until a preview helper is called.
                reader.Dispose();


                // QTR_ENDED is built from FA_YEAR. Q1 to Q3 take its first four characters, and Q4
                // joins the first two characters with the two at index 5. For "2023-24" this gives
                // "June 2023" for Q1 and "March 2024" for Q4. If no header row was read, strFaYear
                // is empty, Substring throws, and the catch ends the method.
                if (strQtr == "Q1") strQtrEnded = "June " + strFaYear.ToString().Substring(0, 4);
                else if (strQtr == "Q2") strQtrEnded = "September " + strFaYear.ToString().Substring(0, 4);
                else if (strQtr == "Q3") strQtrEnded = "December " + strFaYear.ToString().Substring(0, 4);
                else if (strQtr == "Q4") strQtrEnded = "March " + strFaYear.ToString().Substring(0, 2) + strFaYear.ToString().Substring(5, 2);


                // This builds a CASE for the ministry name: the master name when MINISTRY_ID is
                // above 0, and the free-text MINISTRY_OTHER when it is 0.
                string[,] arrMinistry = new string[,]
		        {
	                { "COR_TRN_COMPANY.MINISTRY_ID > 0"        , "F", "MST_MINISTRY.MINISTRY_NAME"        , "F"},
	                { "COR_TRN_COMPANY.MINISTRY_ID = 0"        , "F", "COR_TRN_COMPANY.MINISTRY_OTHER"        , "F"},
		        };

                // A CASE table for a PR column: 'Yes' when TRN_BASIC_INFO.PRN_NO is not '' and
                // 'No' when it equals ''. In SQL a NULL PRN_NO meets neither condition. Its rows
                // have the same four-entry shape (condition, flag, result, flag) as the other
                // arrays given to J_SQLDBFormat.
                string[,] arrPR = new string[,]
		        {
	                { "TRN_BASIC_INFO.PRN_NO <> ''"        , "F", "Yes", "T"},
	                { "TRN_BASIC_INFO.PRN_NO = ''"        , "F", "No", "T"},
		        };


                // The company query LEFT JOINs category, deductor state, ministry and assessment
                // so that a missing master row does not drop the company row. Address state and
                // responsible-person state are INNER joins, so both state IDs must match MST_STATE
                // or the company dataset comes back empty.
                strSQLRptCompanyDetails = "SELECT COR_TRN_COMPANY.HDR_COMPANY_ID                                                  AS COMPANY_ID," +
                @"                      COR_TRN_COMPANY.COMPANY_NAME                                                    AS COMPANY_NAME," +
                @"                      COR_TRN_COMPANY.TAN_NO                                                          AS TAN_NO," +
                @"                      COR_TRN_COMPANY.PAN_NO                                                          AS PAN_NO," +
                @"                      COR_TRN_COMPANY.BRANCH_DIV                                                      AS BRANCH_DIV," +
                @"                      COR_TRN_COMPANY.D_CATEGORY_ID                                                   AS D_CATEGORY_ID," +
                @"                      MST_CATEGORY.CATEGORY_DESCRIPTION                                               AS CATEGORY_DESCRIPTION," +
                @"                      MST_CATEGORY.CATEGORY_CODE                                                      AS CATEGORY_CODE," +
               @"                     ''                                                                               AS ADDRESS_CHANGE," +
               @"                     COR_TRN_COMPANY.ADDRESS1                                                         AS ADDRESS1," +
               @"                     COR_TRN_COMPANY.ADDRESS2                                                         AS ADDRESS2," +
               @"                     COR_TRN_COMPANY.ADDRESS3                                                         AS ADDRESS3," +
               @"                     COR_TRN_COMPANY.ADDRESS4                                                         AS ADDRESS4," +
               @"                     COR_TRN_COMPANY.ADDRESS5                                                         AS ADDRESS5," +
               @"                     COR_TRN_COMPANY.STATE_ID                                                         AS STATE_ID," +
               @"                     MST_STATE.STATE_NAME                                                             AS STATE_NAME," +
               @"                     COR_TRN_COMPANY.PIN_CODE                                                         AS PIN_CODE," +
               @"                     COR_TRN_COMPANY.STD                                                              AS STD," +
               @"                     COR_TRN_COMPANY.PHONE                                                            AS PHONE," +
               @"                     COR_TRN_COMPANY.EMAIL                                                            AS EMAIL," +
               @"                     COR_TRN_COMPANY.PERSON_NAME                                                      AS PERSON_NAME," +
               @"                     COR_TRN_COMPANY.DESIGNATION                                                      AS DESIGNATION," +
               @"                     COR_TRN_COMPANY.FATHER_NAME                                                      AS FATHER_NAME," +

               @"                     ''                                                                               AS P_ADDRESS_CHANGE," +
               @"                     COR_TRN_COMPANY.P_ADDRESS1                                                       AS P_ADDRESS1," +
               @"                     COR_TRN_COMPANY.P_ADDRESS2                                                       AS P_ADDRESS2," +
               @"                     COR_TRN_COMPANY.P_ADDRESS3                                                       AS P_ADDRESS3," +
               @"                     COR_TRN_COMPANY.P_ADDRESS4                                                       AS P_ADDRESS4," +
               @"                     COR_TRN_COMPANY.P_ADDRESS5                                                       AS P_ADDRESS5," +
               @"                     COR_TRN_COMPANY.P_STATE_ID                                                       AS P_STATE_ID," +
               @"                     RP_STATE.STATE_NAME                                                              AS RP_STATE_NAME," +
               @"                     COR_TRN_COMPANY.P_PIN_CODE                                                       AS P_PIN_CODE," +
               @"                     COR_TRN_COMPANY.P_PHONE                                                          AS P_PHONE," +
               @"                     COR_TRN_COMPANY.P_STD                                                            AS P_STD," +
               @"                     COR_TRN_COMPANY.P_EMAIL                                                          AS P_EMAIL," +
               @"                     COR_TRN_COMPANY.P_MOBILE                                                         AS P_MOBILE," +
               @"                     COR_TRN_COMPANY.PAO_CODE                                                         AS PAO_CODE," +
               @"                     COR_TRN_COMPANY.PAO_REG_NO                                                       AS PAO_REG_NO," +
               @"                     COR_TRN_COMPANY.DDO_CODE                                                         AS DDO_CODE," +
               @"                     COR_TRN_COMPANY.DDO_REG_NO                                                       AS DDO_REG_NO," +
               @"                     COR_TRN_COMPANY.D_STATE_ID                                                       AS D_STATE_ID," +
               @"                     COR_TRN_COMPANY.AIN_NO                                                           AS AIN_NO," +

                @"                      COR_TRN_COMPANY.TAN_REG_NO                                                       AS TAN_REG_NO," +
                @"                      COR_TRN_COMPANY.ALT_STD                                                          AS ALT_STD," +
                @"                      COR_TRN_COMPANY.ALT_PHONE                                                        AS ALT_PHONE," +
                @"                      COR_TRN_COMPANY.ALT_EMAIL                                                        AS ALT_EMAIL," +
                @"                      COR_TRN_COMPANY.P_ALT_STD                                                        AS P_ALT_STD," +
                @"                      COR_TRN_COMPANY.P_ALT_PHONE                                                      AS P_ALT_PHONE," +
                @"                      COR_TRN_COMPANY.P_ALT_EMAIL                                                      AS P_ALT_EMAIL," +
                @"                      D_STATE.STATE_NAME                                                               AS D_STATE_NAME," +
                @"                      COR_TRN_COMPANY.MINISTRY_OTHER                                                   AS MINISTRY_OTHER," +

                  @"                   " + cmnService.J_SQLDBFormat(arrMinistry, Classes.J_SQLColFormat.Case_End) + "        AS MINISTRY," +

                  @"                     COR_HDR_BATCH.RECEIPT_NO                                                         AS RECEIPT_NO," +
               @"                     COR_HDR_BATCH.FORM_NO                                                            AS FORM_NO," +
               @"                     COR_HDR_BATCH.QTR                                                                AS QTR," +

                  @"                  " + cmnService.J_SQLDBFormat("COR_HDR_BATCH.DATE_OF_FILING", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_FILING," +

                  @"                     MST_ASSESSMENT.ASST_YEAR                                                         AS ASST_YEAR," +
               @"                     MST_ASSESSMENT.FA_YEAR                                                           AS FA_YEAR," +

               @"                     '" + strQtrEnded.Replace("'", "''") + "'                                                             AS QTR_ENDED," +

               @"                     '" + intChallanCount + "'                                                         AS CHALLAN_EXIST," +

               @"                     '" + intDeducteeCount + "'                                                        AS DEDUCTEE_EXIST," +

               @"                     '" + intSalaryCount + "'                                                   AS SALARY_EXIST," +

                @"                      COR_TRN_COMPANY.P_PAN                                                       AS P_PAN," +

                @"                      COR_TRN_COMPANY.ISD_CODE                                                    AS ISD_CODE," +
                @"                      COR_TRN_COMPANY.P_ISD_CODE                                                  AS P_ISD_CODE" +

                  @"              FROM    (((((((COR_TRN_COMPANY LEFT JOIN MST_CATEGORY" +
                 @"                     ON COR_TRN_COMPANY.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID)" +
                 @"                     INNER JOIN MST_STATE" +
                 @"                     ON COR_TRN_COMPANY.STATE_ID       = MST_STATE.STATE_ID)" +
                 @"                     INNER JOIN MST_STATE AS RP_STATE" +
                 @"                     ON COR_TRN_COMPANY.P_STATE_ID     = RP_STATE.STATE_ID)" +
                 @"                     INNER JOIN COR_HDR_BATCH" +
                 @"                     ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID)" +
                 @"                     LEFT JOIN  MST_STATE AS D_STATE" +
                 @"                     ON COR_TRN_COMPANY.D_STATE_ID      = D_STATE.STATE_ID)" +
                 @"                     LEFT JOIN  MST_MINISTRY" +
                 @"                     ON COR_TRN_COMPANY.MINISTRY_ID     = MST_MINISTRY.MINISTRY_ID)" +
                @"                     LEFT JOIN MST_ASSESSMENT" +
               @"                     ON MST_ASSESSMENT.ASST_ID          = COR_HDR_BATCH.ASST_ID)" +

                  @"             WHERE   COR_HDR_BATCH.BATCH_HEADER_ID     = " + intBatchHeaderID + " ";


                //CHALLAN

                if (intChallanCount > 0)
                {
                    // The deposit mode is 'B' when BOOK_ENTRY is 1 and 'C' for any other value, so
                    // a null or unexpected value also prints as 'C'.
                    string[,] arrBookEntry = new string[,]
		            {
	                    { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 "        , "F", "'B'", "F"},
	                    { "COR_TRN_CHALLAN.BOOK_ENTRY <> 1 "        , "F", "'C'", "F"},
		            };

                    // The number shown is CHALLAN_NO for cash deposits (BOOK_ENTRY 0) and
                    // TRANSFER_VOUCHER_NO for book entries (BOOK_ENTRY 1). The ELSE branch from
                    // J_ElsePart.YES covers any other value.
                    string[,] arrChallanNo = new string[,]
		            {
	                    { "COR_TRN_CHALLAN.BOOK_ENTRY = 0 "        , "F", "COR_TRN_CHALLAN.CHALLAN_NO", "F"},
	                    { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 "        , "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
		            };

                    // This query runs only when the batch has challans. Otherwise
                    // strSQLRptChallanDetails stays the query of no rows it starts as, and the
                    // preview gets an empty table. Rows are ordered by the challan serial number.
                    strSQLRptChallanDetails = "SELECT  COR_TRN_COMPANY.HDR_COMPANY_ID                                                                          AS COMPANY_ID,"
                                            + @"       COR_TRN_COMPANY.COMPANY_NAME                                                                        AS COMPANY_NAME,"
                                            + @"       COR_TRN_COMPANY.TAN_NO                                                                              AS TAN_NO,"
                                            + @"       MST_ASSESSMENT.FA_YEAR                                                                            AS FA_YEAR,"
                                            + @"       COR_TRN_CHALLAN.TRN_CHALLAN_ID                                                                    AS CHALLAN_ID,"
                                            + @"       COR_HDR_BATCH.FORM_NO                                                                             AS FORM_NO,"
                                            + @"       COR_HDR_BATCH.QTR                                                                                 AS QTR,"
                                            + @"       COR_TRN_CHALLAN.DEPOSIT_DATE                                                                      AS DEPOSIT_DATE,"
                                            + @"       MST_SECTION.SECTION_ID                                                                            AS SECTION_ID,"
                                            + @"       MST_SECTION.SECTION_NAME                                                                          AS SECTION_NO,"
                                            + @"       MST_SECTION.SECTION_DESCRIPTION                                                                   AS SECTION_DESCRIPTION,"
                                            + @"       COR_TRN_CHALLAN.BSR_CODE                                                                          AS BSR_CODE,"
                                            + @"       " + cmnService.J_SQLDBFormat(arrChallanNo, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + "     AS CHALLAN_NO,"
                                            + @"       COR_TRN_CHALLAN.CHEQUE_NO                                                                         AS CHEQUE_NO,"
                                            + @"       COR_TRN_CHALLAN.TDS                                                                               AS TDS,"
                                            + @"       COR_TRN_CHALLAN.SURCHARGE                                                                         AS SURCHARGE,"
                                            + @"       COR_TRN_CHALLAN.EDUCATION_CESS                                                                    AS EDUCATION_CESS,"
                                            + @"       COR_TRN_CHALLAN.INTEREST                                                                          AS INTEREST,"
                                            + @"       COR_TRN_CHALLAN.LATE_FEE                                                                          AS LATE_FEE,"
                                            + @"       COR_TRN_CHALLAN.OTHERS                                                                            AS OTHERS," +
                                              @"        COR_TRN_CHALLAN.SL_NO                                                                             AS SL_NO," +
                                              @"        " + cmnService.J_SQLDBFormat(arrBookEntry, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + "       AS MODE_OF_TDS_DEPOSIT,"

                                              + @"       MST_MINOR_HEAD.MINOR_HEAD_CODE                                                                    AS MINOR_HEAD,"
                                              + @"       MST_MINOR_HEAD.MINOR_HEAD_DESC                                                                    AS MINOR_HEAD_DETAILS,"
                                              + @"       COR_TRN_CHALLAN.TOT_TAX                                                                           AS TOT_TAX,"
                                              + @"       COR_TRN_COMPANY.PERSON_NAME                                                                       AS PERSON_NAME,"
                                              + @"       COR_TRN_COMPANY.DESIGNATION                                                                       AS DESIGNATION,"
                                              + @"       COR_TRN_COMPANY.ADDRESS3                                                                          AS P_ADDRESS3"

                                          + @"       FROM  (((((COR_TRN_CHALLAN"

                                          + @"                          INNER JOIN COR_TRN_COMPANY"
                                          + @"                          ON COR_TRN_CHALLAN.BATCH_HEADER_ID  = COR_TRN_COMPANY.BATCH_HEADER_ID)"

                                          + @"                          INNER JOIN COR_HDR_BATCH"
                                          + @"                          ON COR_TRN_CHALLAN.BATCH_HEADER_ID  = COR_HDR_BATCH.BATCH_HEADER_ID)"

                                          + @"                          INNER JOIN MST_ASSESSMENT"
                                          + @"                          ON COR_HDR_BATCH.ASST_ID = MST_ASSESSMENT.ASST_ID)"

                                          + @"                          LEFT JOIN MST_SECTION"
                                          + @"                          ON COR_TRN_CHALLAN.SECTION_ID       = MST_SECTION.SECTION_ID)"


                                         + @"                         LEFT JOIN MST_MINOR_HEAD"
                                         + @"                          ON  COR_TRN_CHALLAN.MINOR_HEAD_ID   = MST_MINOR_HEAD.MINOR_HEAD_ID)"

                                       + @"WHERE  COR_TRN_CHALLAN.BATCH_HEADER_ID    = " + intBatchHeaderID + " ORDER BY COR_TRN_CHALLAN.SL_NO ";
                }
                // The section master is restricted to the batch's form name. Quotes are doubled,
                // and a null name becomes an empty string so Replace cannot throw.
                strSQLRptSectionMaster = @"     SELECT  SECTION_ID           ,
                                                        FORM_NAME            ,
                                                        SECTION_TYPE         ,
                                                        SECTION_NAME         ,
                                                        SECTION_NO           ,
                                                        SECTION_DESCRIPTION  ,
                                                        ASST_ID              ,
                                                        VALID_UPTO_ASST_ID
                                               FROM   MST_SECTION
                                              WHERE  FORM_NAME = '" + (strFormName ?? "").Replace("'", "''") + @"' ";

                // For 26Q batches with intAsstID above 7, section 194I is left out of the section
                // master list.
                if (intAsstID > 7 && strFormName == "26Q")
                {
                    // The leading spaces keep this fragment apart from the closing quote of the
                    // FORM_NAME literal. Because strFormName can be mapped when intAsstID is 22 or
                    // more, the exclusion applies to those IDs only if the mapped name is still
                    // exactly "26Q".
                    strSQLRptSectionMaster += @"     AND    SECTION_NO <> '194I' ";
                }

                // ORDER BY has to come last, after the optional 194I condition. For a 26Q batch
                // with ID 10, the tail reads FORM_NAME = '26Q' AND SECTION_NO <> '194I' ORDER BY
                // SECTION_NO. For a 24Q batch it is just FORM_NAME = '24Q' ORDER BY SECTION_NO.
                // Any further condition must be appended before this line.
                strSQLRptSectionMaster += "     ORDER BY SECTION_NO ";


                // Reasons are restricted to the batch's form, in the same way as the section
                // master.
                strSQLRptReasonMaster = @"SELECT REASON_ID             ,
                                                 FORM_NO               ,
                                                 REASON                ,
                                                 DESCRIPTION           ,
                                                 CERTIFICATE_REQD      ,
                                                 CERTIFICATE_NOT_ALLOWED
                                      FROM   MST_REASON
                                      WHERE  FORM_NO = '" + (strFormName ?? "").Replace("'", "''") + @"'
                                      ORDER BY REASON";

                // Only remittance types with INACTIVE_FLAG 0 are listed.
                strSQLRptRemittanceMaster = @"SELECT REMITTANCE_ID         ,
                                                     REMITTANCE_DESC       ,
                                                     REMITTANCE_CODE       ,
                                                     INACTIVE_FLAG
                                        FROM   MST_REMITTANCE
                                        WHERE  INACTIVE_FLAG = 0
                                     ORDER BY REMITTANCE_DESC";

                // The country master is not filtered by form or batch: every country is listed,
                // sorted by description, and only the 27Q layouts receive it.
                strSQLRptCountryMaster = @"SELECT COUNTRY_ID     ,
                                                  COUNTRY_DESC   ,
                                                  COUNTRY_CODE
                                    FROM   MST_COUNTRY
                                    ORDER BY COUNTRY_DESC";

                // Categories are not filtered either. The company query separately LEFT JOINs
                // MST_CATEGORY for the deductor's own category, so the layout gets both the full
                // list and the company's entry.
                strSQLRptCategoryMaster = @"SELECT CATEGORY_ID          ,
                                                   CATEGORY_CODE        ,
                                                   CATEGORY_DESCRIPTION
                                      FROM   MST_CATEGORY
                                    ORDER BY CATEGORY_CODE ";


                // Maps TAX_DEDUCTED_HIGHER_RATE 1 to Yes and 0 to No. It is used only when
                // intAsstID is above 8, and then with J_ElsePart.YES, so a NULL or any other value
                // falls to the ELSE branch that J_SQLDBFormat adds.
                string[,] arrGSHigherSlb = new string[,]
		        {
	                { "COR_TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = 1"        , "T", "Yes", "T"},
	                { "COR_TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = 0"        , "T", "No", "T"},
		        };


                // The many constant 0 columns keep the column names and order the salary layouts
                // bind to, even though this table holds only the summary amounts.
                strSQLRptSalaryDetails = "SELECT COR_TRN_COMPANY.HDR_COMPANY_ID     AS COMPANY_ID," +
                                      @"                    COR_TRN_COMPANY.COMPANY_NAME,
                                                    COR_TRN_COMPANY.TAN_NO,
                                                    COR_TRN_COMPANY.PAN_NO,                    
                                                    COR_HDR_BATCH.QTR,
                                                    COR_HDR_BATCH.FORM_NO,
                                                    ''  AS EMPLOYEE_ID,
                                                    COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME,
                                                    COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN,
                                                    COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY   AS CATEGORY,
                                                   " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.FROM_DATE", Classes.J_ColumnType.Date, Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS FROM_DATE,"
                                                   + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.TO_DATE", Classes.J_ColumnType.Date, Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS TO_DATE,"

                                                   + @"COR_TRN_SALARY_DETAILS.TRN_SALARY_DETAILS_ID, 
                                                         COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID, 
                                                         COR_TRN_SALARY_DETAILS.FROM_DATE, 
                                                         COR_TRN_SALARY_DETAILS.TO_DATE, 
                                                         0                                      AS TS_GS_SEC_17_1,
                                                         0                                      AS TS_GS_SEC_17_2,
                                                         0  AS TS_GS_SEC_17_3,
                                                         0  AS TS_GS_TOTAL,
                                                         0  AS TS_LA_ITEM_1_DESC,
                                                         0  AS TS_LA_ITEM_1,
                                                         0  AS TS_LA_ITEM_2_DESC,
                                                         0  AS TS_LA_ITEM_2,
                                                         0  AS TS_LA_TOTAL,
                                                         COR_TRN_SALARY_DETAILS.TS_BALANCE,
                                                         COR_TRN_SALARY_DETAILS.US_16_EA,
                                                         COR_TRN_SALARY_DETAILS.US_16_TE,
                                                         COR_TRN_SALARY_DETAILS.US_16_AGGREGATE,
                                                         COR_TRN_SALARY_DETAILS.INCOME_CHARGEABLE,
                                                         0  AS AIS_ITEM_1_DESC,
                                                         0  AS AIS_ITEM_1,
                                                         0  AS AIS_ITEM_2_DESC,
                                                         0  AS AIS_ITEM_2,
                                                         0  AS AIS_ITEM_3_DESC,
                                                         0  AS AIS_ITEM_3,
                                                         0  AS AIS_ITEM_4_DESC,
                                                         0  AS AIS_ITEM_4,
                                                         COR_TRN_SALARY_DETAILS.AIS_Total,
                                                         COR_TRN_SALARY_DETAILS.GROSS_TOTAL_INCOME,
                                                         0  AS CVIA_SEC80C_ITEM_1_DESC,
                                                         0  AS CVIA_SEC80C_ITEM_1,
                                                         0  AS CVIA_SEC80C_ITEM_2_DESC,
                                                         0  AS CVIA_SEC80C_ITEM_2,
                                                         0  AS CVIA_SEC80C_ITEM_3_DESC,
                                                         0  AS CVIA_SEC80C_ITEM_3,
                                                         0  AS CVIA_SEC80C_ITEM_4_DESC,
                                                         0  AS CVIA_SEC80C_ITEM_4,
                                                         0  AS CVIA_SEC80C_ITEM_5_DESC,
                                                         0  AS CVIA_SEC80C_ITEM_5,
                                                         0  AS CVIA_SEC80C_ITEM_6_DESC,
                                                         0  AS CVIA_SEC80C_ITEM_6,
                                                         0  AS CVIA_SEC80C_GROSS_TOTAL,
                                                         0  AS CVIA_SEC80C_DED_TOTAL,
                                                         0  AS CVIA_SEC80CCC_GROSS_AMOUNT,
                                                         0  AS CVIA_SEC80CCC_DED_AMOUNT,
                                                         0  AS CVIA_SEC80CCD_GROSS_AMOUNT,
                                                         0  AS CVIA_SEC80CCD_DED_AMOUNT,
                                                         COR_TRN_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT,
                                                         0  AS CVIA_OTH_ITEM_1_DESC,
                                                         0  AS CVIA_OTH_ITEM_1_GROSS_AMOUNT,
                                                         0  AS CVIA_OTH_ITEM_1_QUAL_AMOUNT,
                                                         0  AS CVIA_OTH_ITEM_1_DED_AMOUNT,
                                                         0  AS CVIA_OTH_ITEM_2_DESC,
                                                         0  AS CVIA_OTH_ITEM_2_GROSS_AMOUNT,
                                                         0  AS CVIA_OTH_ITEM_2_QUAL_AMOUNT,
                                                         0  AS CVIA_OTH_ITEM_2_DED_AMOUNT,
                                                         0  AS CVIA_OTH_ITEM_3_DESC,
                                                         0  AS CVIA_OTH_ITEM_3_GROSS_AMOUNT,
                                                         0  AS CVIA_OTH_ITEM_3_QUAL_AMOUNT,
                                                         0  AS CVIA_OTH_ITEM_3_DED_AMOUNT,
                                                         0  AS CVIA_OTH_ITEM_4_DESC,
                                                         0  AS CVIA_OTH_ITEM_4_GROSS_AMOUNT,
                                                         0  AS CVIA_OTH_ITEM_4_QUAL_AMOUNT,
                                                         0  AS CVIA_OTH_ITEM_4_DED_AMOUNT,
                                                         0  AS CVIA_OTH_ITEM_5_DESC,
                                                         0  AS CVIA_OTH_ITEM_5_GROSS_AMOUNT,
                                                         0  AS CVIA_OTH_ITEM_5_QUAL_AMOUNT,
                                                         0  AS CVIA_OTH_ITEM_5_DED_AMOUNT,
                                                         COR_TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL,
                                                         COR_TRN_SALARY_DETAILS.CVIA_DED_TOTAL,
                                                         COR_TRN_SALARY_DETAILS.TOTAL_INCOME,
                                                         COR_TRN_SALARY_DETAILS.TAX_TOTAL_INCOME,
                                                         COR_TRN_SALARY_DETAILS.SCHG_TOTAL_INCOME,
                                                         COR_TRN_SALARY_DETAILS.ECESS_TOTAL_INCOME,
                                                         COR_TRN_SALARY_DETAILS.TAX_PAYABLE_AGGREGATE,
                                                         COR_TRN_SALARY_DETAILS.US_89_LESS,
                                                         COR_TRN_SALARY_DETAILS.TAX_PAYABLE,
                                                         COR_TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED,
                                                         COR_TRN_SALARY_DETAILS.SHORTFALL_TAX,
                                                         0  AS ENTRY_MODE,
                                                         COR_TRN_SALARY_DETAILS.SL_NO,
                                                         0  AS CVIA_SEC80CCF_GROSS_AMOUNT,
                                                         COR_TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT,
                                                         0  AS TS_LA_ITEM_3_DESC,
                                                         0  AS TS_LA_ITEM_3,
                                                         0  AS TS_LA_ITEM_4_DESC,
                                                         0  AS TS_LA_ITEM_4,
                                                         0  AS TS_LA_ITEM_5_DESC,
                                                         0  AS TS_LA_ITEM_5,
                                                         0  AS CVIA_SEC80CCG_GROSS_AMOUNT,
                                                         COR_TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT, 
                                                         COR_TRN_SALARY_DETAILS.TAXABLE_AMOUNT,
                                                         COR_TRN_SALARY_DETAILS.REPORTED_TAXABLE_AMOUNT,
                                                         COR_TRN_SALARY_DETAILS.TOTAL_TAX_DEDUCTED_AMOUNT,
                                                         COR_TRN_SALARY_DETAILS.PREVIOUS_TAX_DEDUCTED_TOTAL, ";


                // A real higher-rate Yes/No value is produced only when intAsstID is above 8.
                // Earlier assessments get the literal 'NO', so the column always exists.
                if (intAsstID > 8)
                    strSQLRptSalaryDetails += " " + cmnService.J_SQLDBFormat(arrGSHigherSlb, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + " AS TAX_DEDUCTED_HIGHER_RATE,";
                else
                    strSQLRptSalaryDetails += " 'NO' AS  TAX_DEDUCTED_HIGHER_RATE,";

                // The quarter's FA_YEAR is embedded as a quoted literal, with single quotes
                // doubled so the value cannot end the SQL string early.
                strSQLRptSalaryDetails += @"                    '" + strFaYear.Replace("'", "''") + @"'                    AS FAYEAR,
                                                    COR_TRN_COMPANY.PERSON_NAME         AS PERSON_NAME,
                                                    COR_TRN_COMPANY.DESIGNATION         AS DESIGNATION,
                                                    COR_TRN_COMPANY.ADDRESS3          AS P_ADDRESS3

                                                FROM   COR_TRN_SALARY_DETAILS,
                                                     COR_TRN_COMPANY,
                                                     COR_HDR_BATCH ";

                // Salary rows are fetched only for a 24Q Q4 batch that actually has salary detail
                // rows. In every other case the empty query below is used.
                if (strFormName == "24Q" && strQtr == "Q4" && intSalaryCount > 0)
                {
                    // The salary FROM clause lists three tables separated by commas, so these two
                    // equalities are what join them. Without either one, every salary row would
                    // pair with every company or batch row. The third condition limits the rows to
                    // this batch, and SL_NO sets their print order.
                    strSQLRptSalaryDetails += @"             WHERE COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID
                                                            AND   COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID
                                                            AND   COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID    = " + intBatchHeaderID + @"
                                                            ORDER BY COR_TRN_SALARY_DETAILS.SL_NO";
                }
                else
                {
                    // WHERE 1=2 returns no rows but keeps the full column list, so DataSet7 still
                    // gets its schema for layouts that do not print salary details.
                    strSQLRptSalaryDetails += "             WHERE  1=2";
                }


                // Deductee rows are queried only when the batch has any. Otherwise
                // strSQLRptDeducteeDetails stays the query of no rows it starts as.
                if (intDeducteeCount > 0)
                {
                    // CHALLAN_NO_TEXT yields the column name itself as text, TRANSFER_VOUCHER_NO
                    // or CHALLAN_NO, so the layout can label which number is printed beside it.
                    string[,] arrTaxDedRemittance = new string[,]
		            {
	                    { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 "        , "F", "TRANSFER_VOUCHER_NO", "F"},
	                    { "COR_TRN_CHALLAN.BOOK_ENTRY = 0 "        , "F", "CHALLAN_NO", "F"},
		            };

                    // This is the inner CASE for the 27Q grossing-up flag: 'Y' prints as Yes and
                    // 'N' as blank. It is used only through arrGrossingUpIndicator1.
                    string[,] arrGrossingUpIndicator = new string[,]
		            {
	                    { "='Y'"        , "T", "Yes", "T"},
	                    { "='N'"        , "T", "", "T"},
		            };


                    // One column serves two forms: the grossing-up flag for 27Q and the total
                    // purchase value for 27EQ. For 26Q and 24Q it is blank.
                    string[,] arrGrossingUpIndicator1 = new string[,]
		            {
	                     { "COR_HDR_BATCH.FORM_NO = '27Q'"       , "F", cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR", Classes.J_SQLColFormat.Case_End, arrGrossingUpIndicator), "F"},
	                     { "COR_HDR_BATCH.FORM_NO = '27EQ'"       , "F", "COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE", "F"},
	                     { "COR_HDR_BATCH.FORM_NO = '26Q'"       , "F", "", "T"},
	                     { "COR_HDR_BATCH.FORM_NO = '24Q'"       , "F", "", "T"},
		            };

                    // The cash/book flag prints as Y for 1 and N for 0.
                    string[,] arrTaxCashBook = new string[,]
		            {
	                    { "COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1"        , "F", "Y", "T"},
	                    { "COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0"        , "F", "N", "T"},
		            };

                    // Gives deductee rows their CHALLAN_NO: the challan number for BOOK_ENTRY 0
                    // and the transfer voucher number for BOOK_ENTRY 1, with an ELSE branch from
                    // J_ElsePart.YES for other values. It reads COR_TRN_CHALLAN columns, so it
                    // depends on the INNER JOIN from each deductee to its challan through
                    // TRN_CHALLAN_ID.
                    string[,] arrTaxforAdd = new string[,]
		            {
	                    { "COR_TRN_CHALLAN.BOOK_ENTRY = 0 "        , "F", "COR_TRN_CHALLAN.CHALLAN_NO", "F"},
	                    { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 "        , "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
		            };

                    // Each deductee is joined to its challan through TRN_CHALLAN_ID. MST_SECTION
                    // is joined twice: once through the challan's section (SECTION_NO) and once
                    // through the deductee's own section (SECTION_NO_DD). Sorting by challan first
                    // keeps each challan's deductees together.
                    strSQLRptDeducteeDetails = "SELECT COR_TRN_COMPANY.HDR_COMPANY_ID             AS COMPANY_ID,"
                                             + @" COR_TRN_COMPANY.COMPANY_NAME                  AS COMPANY_NAME,
                                                  COR_TRN_COMPANY.TAN_NO                        AS TAN_NO,
                                                  COR_TRN_CHALLAN.TRN_CHALLAN_ID                AS CHALLAN_ID,"
                                             + @"" + cmnService.J_SQLDBFormat(arrTaxforAdd, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + @" AS CHALLAN_NO,"
                                             + @"" + cmnService.J_SQLDBFormat(arrTaxDedRemittance, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + @" AS CHALLAN_NO_TEXT,

                                                  COR_TRN_CHALLAN.BSR_CODE                      AS BSR_CODE,
                                                  COR_TRN_CHALLAN.DEPOSIT_DATE                  AS DEPOSIT_DATE,
                                                  COR_TRN_CHALLAN.CTRL_TOT_TAX                  AS TOTAL_TDS,
                                                  COR_TRN_CHALLAN.INTEREST_ALLOCATED            AS INTEREST_ALLOCATED,
                                                  COR_TRN_CHALLAN.OTHERS_ALLOCATED              AS OTHERS_ALLOCATED,
                                                  COR_TRN_CHALLAN.TOT_TAX                       AS TOTAL_ABOVE,
                                                  COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID AS DEDUCTEE_ID,
                                                  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME        AS DEDUCTEE_NAME,
                                                  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_REF         AS EMPLOYEE_REF,
                                                  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN         AS DEDUCTEE_PAN,
                                                  COR_TRN_DEDUCTEE_DETAILS.SL_NO                AS SL_NO,
                                                  COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE         AS PAYMENT_DATE,
                                                  COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE        AS DEDUCTED_DATE,
                                                  MST_SECTION.SECTION_NO                        AS SECTION_NO,
                                                  COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT       AS PAYMENT_AMOUNT,
                                                  COR_TRN_DEDUCTEE_DETAILS.RATE                 AS RATE,
                                                  COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           AS TAX_AMOUNT,
                                                  COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT     AS SURCHARGE_AMOUNT,
                                                  COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT          AS CESS_AMOUNT,
                                                  COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT         AS TOTAL_AMOUNT,
                                                  COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT,
                                                  MST_REASON.REASON                             AS NON_DEDUCTION_FLAG,
                                                  MST_ASSESSMENT.FA_YEAR                        AS FA_YEAR,
                                                  COR_HDR_BATCH.FORM_NO                         AS FORM_NO,
                                                  COR_HDR_BATCH.QTR                             AS QTR,
                                                  '' AS DEDUCTEE_CODE,"
                                                    + @"" + cmnService.J_SQLDBFormat(arrTaxCashBook, Classes.J_SQLColFormat.Case_End) + @" AS CASH_BOOK_ENTRY,"
                                                    + @"" + cmnService.J_SQLDBFormat(arrGrossingUpIndicator1, Classes.J_SQLColFormat.Case_End) + @" AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE,
                                                  COR_TRN_CHALLAN.TDS                           AS TDS,
                                                  COR_TRN_CHALLAN.SURCHARGE                     AS SURCHARGE,
                                                  COR_TRN_CHALLAN.EDUCATION_CESS                AS EDUCATION_CESS,
                                                  COR_TRN_CHALLAN.OTHERS                        AS OTHERS,
                                                  COR_TRN_CHALLAN.INTEREST                      AS INTEREST,
                                                  COR_TRN_COMPANY.PERSON_NAME                   AS PERSON_NAME,
                                                  COR_TRN_COMPANY.DESIGNATION                   AS DESIGNATION,
                                                  COR_TRN_COMPANY.ADDRESS3                      AS P_ADDRESS3,
                                                  DD_MST_SECTION.SECTION_NO                     AS SECTION_NO_DD,
                                                  COR_TRN_DEDUCTEE_DETAILS.REASON_ID            AS REASON_ID,
                                                  COR_TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO       AS CERTIFICATE_NO,
                                                  MST_REASON.REASON                             AS REASON,
                                                  MST_REASON.DESCRIPTION                        AS REASON_DESCRIPTION,"

                                                + @"COR_TRN_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID AS TDS_APPLICABILITY_ID,
                                                  MST_TDS_APPLICABILITY.TDS_APPLICABILITY_CODE  AS TDS_APPLICABILITY_CODE,
                                                  COR_TRN_DEDUCTEE_DETAILS.REMITTANCE_ID        AS REMITTANCE_ID,
                                                  MST_REMITTANCE.REMITTANCE_DESC                AS REMITTANCE_DESC,
                                                  COR_TRN_DEDUCTEE_DETAILS.UNIQUE_ACKN          AS UNIQUE_ACKN,
                                                  COR_TRN_DEDUCTEE_DETAILS.COUNTRY_ID           AS COUNTRY_ID,
                                                  MST_COUNTRY.COUNTRY_DESC                      AS COUNTRY_DESC,
                                                  COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE   AS TOT_VALUE_PURCHASE"

                                                + @" FROM   ((((((((((COR_TRN_DEDUCTEE_DETAILS
                                                              INNER JOIN COR_TRN_CHALLAN
                                                                      ON COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID = COR_TRN_CHALLAN.TRN_CHALLAN_ID)

                                                              INNER JOIN COR_TRN_COMPANY
                                                                      ON COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID)

                                                              INNER JOIN COR_HDR_BATCH
                                                                      ON COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID)

                                                              LEFT  JOIN MST_SECTION
                                                                     ON COR_TRN_CHALLAN.SECTION_ID               = MST_SECTION.SECTION_ID)

                                                             INNER JOIN MST_ASSESSMENT
                                                                      ON COR_HDR_BATCH.ASST_ID                    = MST_ASSESSMENT.ASST_ID)

                                                              LEFT JOIN MST_SECTION  AS DD_MST_SECTION
                                                                    ON COR_TRN_DEDUCTEE_DETAILS.SECTION_ID      = DD_MST_SECTION.SECTION_ID)

                                                             LEFT JOIN MST_REASON
                                                                  ON COR_TRN_DEDUCTEE_DETAILS.REASON_ID       = MST_REASON.REASON_ID)

                                                             LEFT JOIN MST_TDS_APPLICABILITY
                                                                     ON COR_TRN_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID=MST_TDS_APPLICABILITY.TDS_APPLICABILITY_ID)

                                                             LEFT JOIN MST_REMITTANCE
                                                                    ON COR_TRN_DEDUCTEE_DETAILS.REMITTANCE_ID=MST_REMITTANCE.REMITTANCE_ID)

                                                             LEFT JOIN MST_COUNTRY
                                                                    ON COR_TRN_DEDUCTEE_DETAILS.COUNTRY_ID=MST_COUNTRY.COUNTRY_ID)"

                                            + @" WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID          = " + intBatchHeaderID + @"
                                               ORDER BY COR_TRN_CHALLAN.TRN_CHALLAN_ID, 
                                                       COR_TRN_CHALLAN.SL_NO, 
                                                       COR_TRN_DEDUCTEE_DETAILS.SL_NO, 
                                                       COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID ";
                }

                // The layout is chosen by form name, then by whether intAsstID is at least 22. A
                // form name outside these four opens nothing.
                if (strFormName == "24Q")
                {

                    // This branch tests the form name after mapping, so an ID of 22 or more
                    // reaches it only if GetFormNoIT1961 returned exactly "24Q". Both 24Q layouts
                    // get the same seven query strings, so only the layout file differs.
                    if (intAsstID >= 22)
                    {
                        // From this assessment on, the 24Q layout uses the _F138 file with the
                        // same seven datasets as the older layout.
                        J_PreviewReportRDLC7DataSet(@"\Reports\crITR24QForm1819_2627_F138.rdlc",
                                                         "DataSet1", strSQLRptCompanyDetails,
                                                         "DataSet2", strSQLRptChallanDetails,
                                                         "DataSet3", strSQLRptDeducteeDetails,
                                                         "DataSet4", strSQLRptCategoryMaster,
                                                         "DataSet5", strSQLRptSectionMaster,
                                                         "DataSet6", strSQLRptReasonMaster,
                                                         "DataSet7", strSQLRptSalaryDetails, null);
                    }
                    else
                    {
                        // The older 24Q layout. Its DataSet7 holds real salary rows only for a Q4
                        // batch with salary details. Batches from Q1 to Q3 pass the WHERE 1=2
                        // version, which has all the columns and no rows.
                        J_PreviewReportRDLC7DataSet(@"\Reports\crITR24QForm1819.rdlc",
                                                         "DataSet1", strSQLRptCompanyDetails,
                                                         "DataSet2", strSQLRptChallanDetails,
                                                         "DataSet3", strSQLRptDeducteeDetails,
                                                         "DataSet4", strSQLRptCategoryMaster,
                                                         "DataSet5", strSQLRptSectionMaster,
                                                         "DataSet6", strSQLRptReasonMaster,
                                                         "DataSet7", strSQLRptSalaryDetails, null);
                    }
                }
                else if (strFormName == "26Q")
                {
                    // Only this branch builds the four section summaries. They are local strings,
                    // so the other forms never build them. As with 24Q, an ID of 22 or more
                    // reaches this branch only if the mapped name is exactly "26Q".
                    if (intAsstID >= 22)
                    {
                        // This is the same challan-or-voucher CASE as above, rebuilt for the
                        // grouped summary query.
                        string[,] arrPGM1 = new string[,]
		                {
	                        { "COR_TRN_CHALLAN.BOOK_ENTRY = 0 "        , "F", "COR_TRN_CHALLAN.CHALLAN_NO", "F"},
	                        { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 "        , "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
		                };

                        // The first summary query sums TAX_DEPOSITED_AMOUNT per deductee section
                        // and challan, for the two section numbers listed. BOOK_ENTRY, CHALLAN_NO
                        // and TRANSFER_VOUCHER_NO are in the GROUP BY because the CASE column
                        // reads them; removing them makes the query invalid. Only deductees whose
                        // section exists in MST_SECTION are counted, because of the INNER JOIN.
                        string strSQLRptReport1Master = @"SELECT   DD_MST_SECTION.SECTION_NO                         AS SECTION_NO,
                                                                    COR_TRN_CHALLAN.TRN_CHALLAN_ID                            AS CHALLAN_ID,
                                                                    SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)    AS TAX_PAID,
                                                                    COR_TRN_CHALLAN.BSR_CODE                              AS BSR_CODE,
                                                                    COR_TRN_CHALLAN.DEPOSIT_DATE                          AS DEPOSIT_DATE,
                                               " + cmnService.J_SQLDBFormat(arrPGM1, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + @" AS CHALLAN_NO
                                        FROM   ((COR_TRN_CHALLAN
                                                INNER JOIN COR_TRN_DEDUCTEE_DETAILS
                                                        ON COR_TRN_CHALLAN.TRN_CHALLAN_ID =
                                                           COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)
                                                INNER JOIN MST_SECTION AS DD_MST_SECTION
                                                        ON DD_MST_SECTION.SECTION_ID =
                                                           COR_TRN_DEDUCTEE_DETAILS.SECTION_ID)
                                               INNER JOIN COR_HDR_BATCH
                                                       ON COR_HDR_BATCH.BATCH_HEADER_ID =
                                                          COR_TRN_CHALLAN.BATCH_HEADER_ID
                                       WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID          = " + intBatchHeaderID + @"
                                       AND    DD_MST_SECTION.SECTION_NO IN ('1033','1034')
                                       GROUP BY
                                               DD_MST_SECTION.SECTION_NO,
                                               COR_TRN_CHALLAN.TRN_CHALLAN_ID,
                                               COR_TRN_CHALLAN.BSR_CODE,
                                               COR_TRN_CHALLAN.DEPOSIT_DATE,
                                               COR_TRN_CHALLAN.BOOK_ENTRY,
                                               COR_TRN_CHALLAN.CHALLAN_NO,
                                               COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO
                                       ORDER BY
                                               DD_MST_SECTION.SECTION_NO,
                                               COR_TRN_CHALLAN.TRN_CHALLAN_ID ";


                        // arrPGM holds the same challan-or-voucher mapping as arrPGM1, built again
                        // for the second summary. DataSet7's summary names the challan key
                        // CHALLAN_ID, while this summary and the next two use TRN_CHALLAN_ID, so
                        // the four summary datasets do not share one column set.
                        string[,] arrPGM = new string[,]
		                {
	                        { "COR_TRN_CHALLAN.BOOK_ENTRY = 0 "        , "F", "COR_TRN_CHALLAN.CHALLAN_NO", "F"},
	                        { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 "        , "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
		                };

                        // This is the same grouped sum as the first summary query, for the next
                        // pair of section numbers.
                        string strSQLRptReport2Master = @"SELECT   DD_MST_SECTION.SECTION_NO                         AS SECTION_NO,
                                                                    COR_TRN_CHALLAN.TRN_CHALLAN_ID                            AS TRN_CHALLAN_ID,
                                                                    SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)    AS TAX_PAID,
                                                                   COR_TRN_CHALLAN.BSR_CODE                              AS BSR_CODE,
                                                                  COR_TRN_CHALLAN.DEPOSIT_DATE                          AS DEPOSIT_DATE,
                                               " + cmnService.J_SQLDBFormat(arrPGM, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + @" AS CHALLAN_NO
                                        FROM   ((COR_TRN_CHALLAN
                                                INNER JOIN COR_TRN_DEDUCTEE_DETAILS
                                                        ON COR_TRN_CHALLAN.TRN_CHALLAN_ID =
                                                           COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)
                                                INNER JOIN MST_SECTION AS DD_MST_SECTION
                                                        ON DD_MST_SECTION.SECTION_ID =
                                                           COR_TRN_DEDUCTEE_DETAILS.SECTION_ID)
                                               INNER JOIN COR_HDR_BATCH
                                                       ON COR_HDR_BATCH.BATCH_HEADER_ID =
                                                          COR_TRN_CHALLAN.BATCH_HEADER_ID
                                       WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID          = " + intBatchHeaderID + @"
                                       AND    DD_MST_SECTION.SECTION_NO IN ('1037', '1038')
                                       GROUP BY
                                               DD_MST_SECTION.SECTION_NO,
                                               COR_TRN_CHALLAN.TRN_CHALLAN_ID,
                                               COR_TRN_CHALLAN.BSR_CODE,
                                               COR_TRN_CHALLAN.DEPOSIT_DATE,
                                               COR_TRN_CHALLAN.BOOK_ENTRY,
                                               COR_TRN_CHALLAN.CHALLAN_NO,
                                               COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO
                                       ORDER BY
                                               DD_MST_SECTION.SECTION_NO,
                                               COR_TRN_CHALLAN.TRN_CHALLAN_ID ";

                        // Third copy of the challan-or-voucher CASE table, for the third summary.
                        // The section pair it serves, 1058 and 1059, is the same pair the first
                        // summary of the newer 27Q layout uses.
                        string[,] arrPGM3 = new string[,]
		                {
	                        { "COR_TRN_CHALLAN.BOOK_ENTRY = 0 "        , "F", "COR_TRN_CHALLAN.CHALLAN_NO", "F"},
	                        { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 "        , "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
		                };

                        // This is the same grouped sum, for the third pair of section numbers.
                        string strSQLRptReport3Master = @"SELECT   DD_MST_SECTION.SECTION_NO                         AS SECTION_NO,
                                                                    COR_TRN_CHALLAN.TRN_CHALLAN_ID                            AS TRN_CHALLAN_ID,
                                                                    SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)    AS TAX_PAID,
                                                                    COR_TRN_CHALLAN.BSR_CODE                              AS BSR_CODE,
                                                                    COR_TRN_CHALLAN.DEPOSIT_DATE                          AS DEPOSIT_DATE,
                                               " + cmnService.J_SQLDBFormat(arrPGM3, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + @" AS CHALLAN_NO
                                        FROM   ((COR_TRN_CHALLAN
                                                INNER JOIN COR_TRN_DEDUCTEE_DETAILS
                                                        ON COR_TRN_CHALLAN.TRN_CHALLAN_ID =
                                                           COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)
                                                INNER JOIN MST_SECTION AS DD_MST_SECTION
                                                        ON DD_MST_SECTION.SECTION_ID =
                                                           COR_TRN_DEDUCTEE_DETAILS.SECTION_ID)
                                               INNER JOIN COR_HDR_BATCH
                                                       ON COR_HDR_BATCH.BATCH_HEADER_ID =
                                                          COR_TRN_CHALLAN.BATCH_HEADER_ID
                                       WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID          = " + intBatchHeaderID + @"
                                       AND    DD_MST_SECTION.SECTION_NO IN ('1058', '1059')
                                       GROUP BY
                                               DD_MST_SECTION.SECTION_NO,
                                               COR_TRN_CHALLAN.TRN_CHALLAN_ID,
                                               COR_TRN_CHALLAN.BSR_CODE,
                                               COR_TRN_CHALLAN.DEPOSIT_DATE,
                                               COR_TRN_CHALLAN.BOOK_ENTRY,
                                               COR_TRN_CHALLAN.CHALLAN_NO,
                                               COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO
                                       ORDER BY
                                               DD_MST_SECTION.SECTION_NO,
                                               COR_TRN_CHALLAN.TRN_CHALLAN_ID ";

                        // Fourth copy, for the 1060 and 1061 summary, the same pair as the second
                        // summary of the newer 27Q layout. Each summary groups per section and per
                        // challan. For example, a challan whose deductees fall under both 1060 and
                        // 1061 yields two rows here, one sum for each section.
                        string[,] arrPGM4 = new string[,]
		                {
	                        { "COR_TRN_CHALLAN.BOOK_ENTRY = 0 "        , "F", "COR_TRN_CHALLAN.CHALLAN_NO", "F"},
	                        { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 "        , "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
		                };

                        // This is the same grouped sum, for the fourth pair of section numbers.
                        string strSQLRptReport4Master = @"SELECT   DD_MST_SECTION.SECTION_NO                         AS SECTION_NO,
                                                                     COR_TRN_CHALLAN.TRN_CHALLAN_ID                            AS TRN_CHALLAN_ID,
                                                                     SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)    AS TAX_PAID,
                                                                     COR_TRN_CHALLAN.BSR_CODE                              AS BSR_CODE,
                                                                     COR_TRN_CHALLAN.DEPOSIT_DATE                          AS DEPOSIT_DATE,
                                               " + cmnService.J_SQLDBFormat(arrPGM4, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + @" AS CHALLAN_NO
                                        FROM   ((COR_TRN_CHALLAN
                                                INNER JOIN COR_TRN_DEDUCTEE_DETAILS
                                                        ON COR_TRN_CHALLAN.TRN_CHALLAN_ID =
                                                           COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)
                                                INNER JOIN MST_SECTION AS DD_MST_SECTION
                                                        ON DD_MST_SECTION.SECTION_ID =
                                                           COR_TRN_DEDUCTEE_DETAILS.SECTION_ID)
                                               INNER JOIN COR_HDR_BATCH
                                                       ON COR_HDR_BATCH.BATCH_HEADER_ID =
                                                          COR_TRN_CHALLAN.BATCH_HEADER_ID
                                       WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID          = " + intBatchHeaderID + @"
                                       AND    DD_MST_SECTION.SECTION_NO IN ('1060', '1061')
                                       GROUP BY
                                               DD_MST_SECTION.SECTION_NO,
                                               COR_TRN_CHALLAN.TRN_CHALLAN_ID,
                                               COR_TRN_CHALLAN.BSR_CODE,
                                               COR_TRN_CHALLAN.DEPOSIT_DATE,
                                               COR_TRN_CHALLAN.BOOK_ENTRY,
                                               COR_TRN_CHALLAN.CHALLAN_NO,
                                               COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO
                                       ORDER BY
                                               DD_MST_SECTION.SECTION_NO,
                                               COR_TRN_CHALLAN.TRN_CHALLAN_ID ";

                        // The newer 26Q layout takes ten datasets: the six shared ones plus the
                        // four section summaries as DataSet7 to DataSet10.
                        J_PreviewReportRDLC10DataSet(@"\Reports\crITR26QForm1819_2627_F140.rdlc",
                                                         "DataSet1", strSQLRptCompanyDetails,
                                                         "DataSet2", strSQLRptChallanDetails,
                                                         "DataSet3", strSQLRptDeducteeDetails,
                                                         "DataSet4", strSQLRptCategoryMaster,
                                                         "DataSet5", strSQLRptSectionMaster,
                                                         "DataSet6", strSQLRptReasonMaster,
                                                         "DataSet7", strSQLRptReport1Master,
                                                          "DataSet8", strSQLRptReport2Master,
                                                          "DataSet9", strSQLRptReport3Master,
                                                          "DataSet10", strSQLRptReport4Master, null);
                    }
                    else
                    {
                        // The older 26Q layout takes only the six shared datasets.
                        J_PreviewReportRDLC6DataSet(@"\Reports\crITR26QForm1819.rdlc",
                                                     "DataSet1", strSQLRptCompanyDetails,
                                                     "DataSet2", strSQLRptChallanDetails,
                                                     "DataSet3", strSQLRptDeducteeDetails,
                                                     "DataSet4", strSQLRptCategoryMaster,
                                                     "DataSet5", strSQLRptSectionMaster,
                                                     "DataSet6", strSQLRptReasonMaster, null);
                    }
                }
                else if (strFormName == "27Q")
                {
                    // The newer 27Q branch. As with the other forms, an ID of 22 or more reaches
                    // it only if the mapped form name is exactly "27Q".
                    if (intAsstID >= 22)
                    {
                        // The challan-or-voucher CASE table for the first 27Q summary, with an
                        // ELSE branch from J_ElsePart.YES for BOOK_ENTRY values other than 0 and
                        // 1.
                        string[,] arrChallanForAdd = new string[,]
		                {
	                        { "COR_TRN_CHALLAN.BOOK_ENTRY = 0 "        , "F", "COR_TRN_CHALLAN.CHALLAN_NO", "F"},
	                        { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 "        , "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
		                };

                        // This is the 27Q summary for the first section pair. It is grouped the
                        // same way as the 26Q summaries, and the same GROUP BY rule applies.
                        string strSQLRptReport5Master = @"SELECT   DD_MST_SECTION.SECTION_NO                         AS SECTION_NO,
                                                                   COR_TRN_CHALLAN.TRN_CHALLAN_ID                            AS TRN_CHALLAN_ID,
                                                                   SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)    AS TAX_PAID,
                                                                   COR_TRN_CHALLAN.BSR_CODE                              AS BSR_CODE,
                                                                   COR_TRN_CHALLAN.DEPOSIT_DATE                          AS DEPOSIT_DATE,"
                                    + cmnService.J_SQLDBFormat(arrChallanForAdd, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + @" AS CHALLAN_NO
                                        FROM   ((COR_TRN_CHALLAN
                                                INNER JOIN COR_TRN_DEDUCTEE_DETAILS
                                                        ON COR_TRN_CHALLAN.TRN_CHALLAN_ID =
                                                           COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)
                                                INNER JOIN MST_SECTION AS DD_MST_SECTION
                                                        ON DD_MST_SECTION.SECTION_ID =
                                                           COR_TRN_DEDUCTEE_DETAILS.SECTION_ID)
                                               INNER JOIN COR_HDR_BATCH
                                                       ON COR_HDR_BATCH.BATCH_HEADER_ID =
                                                          COR_TRN_CHALLAN.BATCH_HEADER_ID
                                       WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID          = " + intBatchHeaderID + @"
                                       AND    DD_MST_SECTION.SECTION_NO IN ('1058', '1059')
                                       GROUP BY
                                               DD_MST_SECTION.SECTION_NO,
                                               COR_TRN_CHALLAN.TRN_CHALLAN_ID,
                                               COR_TRN_CHALLAN.BSR_CODE,
                                               COR_TRN_CHALLAN.DEPOSIT_DATE,
                                               COR_TRN_CHALLAN.BOOK_ENTRY,
                                               COR_TRN_CHALLAN.CHALLAN_NO,
                                               COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO
                                       ORDER BY
                                               DD_MST_SECTION.SECTION_NO,
                                               COR_TRN_CHALLAN.TRN_CHALLAN_ID ";

                        // A second copy of the same table, for the second 27Q summary. Each
                        // summary builds its own CASE text from its own array.
                        string[,] arrChallanForAdd2 = new string[,]
		                {
	                        { "COR_TRN_CHALLAN.BOOK_ENTRY = 0 "        , "F", "COR_TRN_CHALLAN.CHALLAN_NO", "F"},
	                        { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 "        , "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
		                };

                        // This is the 27Q summary for the second section pair.
                        string strSQLRptReport6Master = @"SELECT   DD_MST_SECTION.SECTION_NO                         AS SECTION_NO,
                                                                   COR_TRN_CHALLAN.TRN_CHALLAN_ID                            AS TRN_CHALLAN_ID,
                                                                   SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)    AS TAX_PAID,
                                                                   COR_TRN_CHALLAN.BSR_CODE                              AS BSR_CODE,
                                                                   COR_TRN_CHALLAN.DEPOSIT_DATE                          AS DEPOSIT_DATE,"
                                    + cmnService.J_SQLDBFormat(arrChallanForAdd2, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + @" AS CHALLAN_NO
                                        FROM   ((COR_TRN_CHALLAN
                                                INNER JOIN COR_TRN_DEDUCTEE_DETAILS
                                                        ON COR_TRN_CHALLAN.TRN_CHALLAN_ID =
                                                           COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)
                                                INNER JOIN MST_SECTION AS DD_MST_SECTION
                                                        ON DD_MST_SECTION.SECTION_ID =
                                                           COR_TRN_DEDUCTEE_DETAILS.SECTION_ID)
                                               INNER JOIN COR_HDR_BATCH
                                                       ON COR_HDR_BATCH.BATCH_HEADER_ID =
                                                          COR_TRN_CHALLAN.BATCH_HEADER_ID
                                       WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID          = " + intBatchHeaderID + @"
                                       AND    DD_MST_SECTION.SECTION_NO IN ('1060', '1061')
                                       GROUP BY
                                               DD_MST_SECTION.SECTION_NO,
                                               COR_TRN_CHALLAN.TRN_CHALLAN_ID,
                                               COR_TRN_CHALLAN.BSR_CODE,
                                               COR_TRN_CHALLAN.DEPOSIT_DATE,
                                               COR_TRN_CHALLAN.BOOK_ENTRY,
                                               COR_TRN_CHALLAN.CHALLAN_NO,
                                               COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO
                                       ORDER BY
                                               DD_MST_SECTION.SECTION_NO,
                                               COR_TRN_CHALLAN.TRN_CHALLAN_ID ";

                        // The newer 27Q layout adds the remittance and country masters as DataSet7
                        // and DataSet8, and the two section summaries as DataSet9 and DataSet10.
                        J_PreviewReportRDLC10DataSet(@"\Reports\crITR27QForm1819_2627_F144.rdlc",
                                                         "DataSet1", strSQLRptCompanyDetails,
                                                         "DataSet2", strSQLRptChallanDetails,
                                                         "DataSet3", strSQLRptDeducteeDetails,
                                                         "DataSet4", strSQLRptCategoryMaster,
                                                         "DataSet5", strSQLRptSectionMaster,
                                                         "DataSet6", strSQLRptReasonMaster,
                                                         "DataSet7", strSQLRptRemittanceMaster,
                                                         "DataSet8", strSQLRptCountryMaster,
                                                         "DataSet9", strSQLRptReport5Master,
                                                         "DataSet10", strSQLRptReport6Master, null);
                    }
                    else
                    {
                        // This older 27Q layout binds the deductee query to DataSet4 and the
                        // category master to DataSet3, the reverse of the other layouts. Keep this
                        // pairing as long as the layout expects it.
                        J_PreviewReportRDLC8DataSet(@"\Reports\crITR27QForm1819.rdlc",
                                                         "DataSet1", strSQLRptCompanyDetails,
                                                         "DataSet2", strSQLRptChallanDetails,
                                                         "DataSet4", strSQLRptDeducteeDetails,
                                                         "DataSet3", strSQLRptCategoryMaster,
                                                         "DataSet5", strSQLRptSectionMaster,
                                                         "DataSet6", strSQLRptReasonMaster,
                                                         "DataSet7", strSQLRptRemittanceMaster,
                                                         "DataSet8", strSQLRptCountryMaster, null);
                    }
                }
                else if (strFormName == "27EQ")
                {
                    // The 27EQ branch opens six datasets in both cases. Its deductee rows fill
                    // GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE from TOT_VALUE_PURCHASE through
                    // arrGrossingUpIndicator1. That CASE tests the stored COR_HDR_BATCH.FORM_NO,
                    // while this branch tests the mapped strFormName, so the two can differ from
                    // ID 22 on.
                    if (intAsstID >= 22)
                    {
                        // From this assessment on, 27EQ uses the _F143 layout with the usual
                        // dataset order: DataSet3 for deductees and DataSet4 for categories.
                        J_PreviewReportRDLC6DataSet(@"\Reports\crITR27EQForm1819_2627_F143.rdlc",
                                                         "DataSet1", strSQLRptCompanyDetails,
                                                         "DataSet2", strSQLRptChallanDetails,
                                                         "DataSet3", strSQLRptDeducteeDetails,
                                                         "DataSet4", strSQLRptCategoryMaster,
                                                         "DataSet5", strSQLRptSectionMaster,
                                                         "DataSet6", strSQLRptReasonMaster, null);
                    }
                    else
                    {
                        // As with the older 27Q layout, DataSet3 and DataSet4 are swapped here:
                        // deductees go to DataSet4 and categories to DataSet3.
                        J_PreviewReportRDLC6DataSet(@"\Reports\crITR27EQForm1819.rdlc",
                                                         "DataSet1", strSQLRptCompanyDetails,
                                                         "DataSet2", strSQLRptChallanDetails,
                                                         "DataSet4", strSQLRptDeducteeDetails,
                                                         "DataSet3", strSQLRptCategoryMaster,
                                                         "DataSet5", strSQLRptSectionMaster,
                                                         "DataSet6", strSQLRptReasonMaster, null);
                    }
                }


            }
            catch (Exception ex)
            {
                // Only the exception's message is shown, and nothing is rethrown, so the caller
                // sees a normal return whether a preview opened or not.
                cmnService.J_UserMessage(ex.Message);
            }
        }

      
    }
}
