/*
 * Part of the RptDialog form class that turns one saved correction batch into a Crystal report
 * preview. Three row counts and a header read come first, because the form number, quarter,
 * financial year and assessment id they yield decide which SQL text is built and which subreports
 * receive data. Each detail query is run at once and its first table is bound to a named subreport
 * on a single crITR24QForm instance. The main header query is not run here but passed as text to
 * rptService.J_PreviewReport along with the form-level rptcls field. The method also writes to the
 * form-level strSQL field.
 */
using System;
using System.Windows.Forms;
using System.Data;
using TDSMAN.Classes;
using TDSMAN.Properties;
using CrystalDecisions.CrystalReports.Engine;
using TDSMAN.Reports.Certificates;


namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {

        /// <summary>
        /// Builds the correction-return report for the batch selected in grdvDescription: a header
        /// query becomes the main report source, and each detail set is bound to its own subreport
        /// before the preview is shown. Any exception raised on the way is caught below and nothing
        /// is shown.
        /// </summary>
        public void PrintCorrectionReturnReports()
        {
            // Starts at zero so the variable has a value before the grid's selected id is read
            // inside the try block.
            long l_Batch_Header_ID = 0;
            // Declared outside the try block so the reader variable exists for the whole method;
            // it is closed and disposed only on the path that reaches the header loop's end.
            IDataReader rstData = null;

            // Every query, conversion and Substring call sits inside this block, so the first
            // failure ends the method at that point. Subreports bound before the failure stay
            // attached to the instance in rptcls, but the preview call is skipped. The early
            // return on a null reader also leaves through this block without any message. A second
            // call starts again from a new report object.
            try
            {
                // A new report instance is made on every call, so subreport data bound on an
                // earlier run does not carry over into this one.
                var rptClsBasic = new crITR24QForm();
                // The form-level rptcls field holds the same instance, because the preview call at
                // the end takes that field by ref rather than the local variable.
                rptcls = rptClsBasic;


                // The grid's selected id is converted to a long. Every query below appends this
                // value straight into its WHERE clause, so all data comes from this one batch.
                l_Batch_Header_ID = Convert.ToInt64(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription));

                // These counts decide which subreports get data. They are also written into the
                // header row as text, so the report itself can test whether challans, deductees or
                // salary rows exist.
                long l_Challan_Rows = 0, l_Deductee_Rows = 0, l_Salary_Rows = 0;
                // Each of these variables holds one SQL text. l_Sql_Str_11 is for challans,
                // l_Sql_Str_2 for the main header, l_Sql_Str_3 for deductees, l_Sql_Str_4 for
                // sections and l_Sql_Str_5 for salary. The challan and deductee strings stay empty
                // when their counts are zero, and they are read only inside the blocks that fill
                // them. l_Sql_Str_2 is the one string that is never executed in this method.
                string l_Sql_Str_11 = "", l_Sql_Str_2 = "", l_Sql_Str_3 = "", l_Sql_Str_4 = "", l_Sql_Str_5 = "";
                // These three take their values from the header reader. If no header row exists
                // they stay empty. Then no quarter-ended branch matches, no deductee subreport is
                // chosen, and the section and reasons queries filter on an empty quoted form name.
                // strFAYear is also placed as a quoted literal in the salary query, so the salary
                // subreport gets the same year text on every row.
                string strQuarter = "", strFAYear = "", strFormNo = "";
                // Both names hold SQL text rather than data. strRemarks selects reasons for the
                // current form number, ordered by REASON. strRemittanceCode selects the active
                // remittance codes, ordered by description. Neither query depends on the batch id.
                string strRemarks = "", strRemittanceCode = "";
                // Holds the country list query. It has no WHERE clause, so every row of
                // MST_COUNTRY is bound, ordered by COUNTRY_DESC.
                string strCountry = "";
                // Declared as int and filled through Convert.ToInt32 from ASST_ID. It is read in
                // two threshold tests: above 7 drops section 194I from a 26Q section list, and
                // above 8 makes the salary query read the stored higher-rate flag. For example, id
                // 8 on a 26Q return removes 194I while the salary column stays the fixed 'NO'. Id
                // 9 gets both. The default 0 passes neither test.
                int lngAssessmentId = 0;


                // Counts are taken before any detail query is built; a count of zero skips the
                // challan and deductee queries completely.
                l_Challan_Rows = cmnService.J_ReturnInt32Value(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM COR_TRN_CHALLAN " +
                                                        " WHERE BATCH_HEADER_ID = " + l_Batch_Header_ID, J_QueryType.DirectQuery).ToString());
                // Counts every deductee row of the batch. The deductee query below inner-joins
                // each row to its challan by TRN_CHALLAN_ID, so it can return fewer rows than this
                // count. A nonzero count only decides whether that query is built and bound. The
                // value is also sent to the report as DEDUCTEE_EXIST.
                l_Deductee_Rows = cmnService.J_ReturnInt32Value(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM COR_TRN_DEDUCTEE_DETAILS " +
                                                        " WHERE BATCH_HEADER_ID = " + l_Batch_Header_ID, J_QueryType.DirectQuery).ToString());
                // The salary count does not gate a block of its own. It takes part, together with
                // form 24Q and quarter Q4, in choosing the salary WHERE clause further down. It
                // also reaches the main report as SALARY_EXIST. With a zero count the salary
                // subreport still receives an empty table.
                l_Salary_Rows = cmnService.J_ReturnInt32Value(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM COR_TRN_SALARY_DETAILS " +
                                                        " WHERE BATCH_HEADER_ID = " + l_Batch_Header_ID, J_QueryType.DirectQuery).ToString());

                //===============
                //HEADER QUERY
                //===============

                strSQL = "SELECT COR_HDR_BATCH.FORM_NO,\r\n" +
                                  "COR_HDR_BATCH.QTR,\r\n" +
                                  "MST_ASSESSMENT.FA_YEAR,\r\n" +
                                  "MST_ASSESSMENT.ASST_ID\r\n" +
                            "FROM   COR_HDR_BATCH\r\n" +
                                  "INNER JOIN MST_ASSESSMENT\r\n" +
                                  "ON COR_HDR_BATCH.ASST_ID = MST_ASSESSMENT.ASST_ID \r\n" +
                            "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID =" + l_Batch_Header_ID;

                // The header query gives the form number, quarter, financial year and assessment
                // id that the later steps depend on.
                rstData = dmlService.J_ExecSqlReturnReader(strSQL);
                // With no reader, the method returns here before any subreport is bound or any
                // preview is shown.
                if (rstData == null) return;

                // If several rows came back, the values from the last row win. If none came back,
                // the defaults stay: empty strings and assessment id 0.
                while (rstData.Read())
                {
                    // The assessment id is later compared with 7 and 8 to choose the section
                    // filter and the higher-rate column, so it has to hold a numeric value.
                    lngAssessmentId = Convert.ToInt32(rstData["ASST_ID"]);
                    // Convert.ToString turns a database null into an empty string. A null FA_YEAR
                    // on a Q1 to Q4 batch then makes the Substring calls below throw, and the
                    // catch shows the message. The same text later goes unchanged into the salary
                    // query as FAYEAR.
                    strFAYear = Convert.ToString(rstData["FA_YEAR"]);
                    // The quarter is compared exactly, case and all, with "Q1" to "Q4". It chooses
                    // the month for the quarter-ended text. "Q4" is also one of the three
                    // conditions that let real salary rows through.
                    strQuarter = Convert.ToString(rstData["QTR"]);
                    // The form number selects which deductee subreport gets data: 24Q, 26Q, 27Q or
                    // 27EQ. It is inserted in quotes into the section and reasons filters and is
                    // tested for 26Q in the section exclusion. Any other value leaves the deductee
                    // subreports unbound, while those two lists are still filtered by that value.
                    strFormNo = Convert.ToString(rstData["FORM_NO"]);
                }

                // The reader is closed before the dataset queries below run on the same service.
                rstData.Close();
                // Dispose follows Close on the same reader, and the variable is not read again
                // afterwards. All later data is fetched as datasets through J_ExecSqlReturnDataSet
                // instead of readers.
                rstData.Dispose();

                // Left empty when the quarter is not Q1 to Q4, and the empty text is then sent to
                // the report as QTR_ENDED.
                string strQuarterEnded = "";
                // Q1 to Q3 take the first four characters of FA_YEAR as the year. Q4 falls in the
                // next calendar year, so it joins the first two characters with the two characters
                // at index 5. For example, "2019-20" gives "March 2020". Any FA_YEAR shorter than
                // the length these Substring calls need throws, and the catch below shows its
                // message.
                if (strQuarter == "Q1")
                    strQuarterEnded = "June " + strFAYear.ToString().Substring(0, 4);
                else if (strQuarter == "Q2")
                    strQuarterEnded = "September " + strFAYear.ToString().Substring(0, 4);
                else if (strQuarter == "Q3")
                    strQuarterEnded = "December " + strFAYear.ToString().Substring(0, 4);
                else if (strQuarter == "Q4")
                    strQuarterEnded = "March " + strFAYear.ToString().Substring(0, 2) + strFAYear.ToString().Substring(5, 2);
                //============
                //Label Data
                string[,] strAryMinistry = new string[,] {
                            { "COR_TRN_COMPANY.MINISTRY_ID > 0" ,"F", "MST_MINISTRY.MINISTRY_NAME" ,"F"},
                            { "COR_TRN_COMPANY.MINISTRY_ID = 0" ,"F", "COR_TRN_COMPANY.MINISTRY_OTHER" ,"F"}
                            };

                // Defined in the same condition/value layout as the ministry array, but none of
                // the queries in this method reads it.
                string[,] strAryConfirmationNo = new string[,] {
                            {"TRN_BASIC_INFO.PRN_NO <> ''" ,"F", "Yes", "T"},
                            {"TRN_BASIC_INFO.PRN_NO = ''" ,"F", "No", "T"}
                            };


                // The header query is not run here. It is handed to the preview call at the end as
                // the main report's source. Quarter-ended text and the three row counts are put in
                // as quoted literals, so the report receives them as strings.
                l_Sql_Str_2 = "SELECT   COR_TRN_COMPANY.HDR_COMPANY_ID                                                  AS COMPANY_ID," +

                            "                       COR_TRN_COMPANY.COMPANY_NAME                                                    AS COMPANY_NAME," +
                            "                       COR_TRN_COMPANY.TAN_NO                                                          AS TAN_NO," +
                            "                       COR_TRN_COMPANY.PAN_NO                                                          AS PAN_NO," +
                            "                       COR_TRN_COMPANY.BRANCH_DIV                                                      AS BRANCH_DIV," +
                            "                       COR_TRN_COMPANY.D_CATEGORY_ID                                                   AS D_CATEGORY_ID," +
                            "                       MST_CATEGORY.CATEGORY_DESCRIPTION                                               AS CATEGORY_DESCRIPTION," +
                            "                       MST_CATEGORY.CATEGORY_CODE                                                      AS CATEGORY_CODE," +
                            "                       ''                                                                               AS ADDRESS_CHANGE," +
                            "                       COR_TRN_COMPANY.ADDRESS1                                                         AS ADDRESS1," +
                            "                       COR_TRN_COMPANY.ADDRESS2                                                         AS ADDRESS2," +
                            "                       COR_TRN_COMPANY.ADDRESS3                                                         AS ADDRESS3," +
                            "                       COR_TRN_COMPANY.ADDRESS4                                                         AS ADDRESS4," +
                            "                       COR_TRN_COMPANY.ADDRESS5                                                         AS ADDRESS5," +
                            "                       COR_TRN_COMPANY.STATE_ID                                                         AS STATE_ID," +
                            "                       MST_STATE.STATE_NAME                                                             AS STATE_NAME," +
                            "                       COR_TRN_COMPANY.PIN_CODE                                                         AS PIN_CODE," +
                            "                       COR_TRN_COMPANY.STD                                                              AS STD," +
                            "                       COR_TRN_COMPANY.PHONE                                                            AS PHONE," +
                            "                       COR_TRN_COMPANY.EMAIL                                                            AS EMAIL," +
                            "                       COR_TRN_COMPANY.PERSON_NAME                                                      AS PERSON_NAME," +
                            "                       COR_TRN_COMPANY.DESIGNATION                                                      AS DESIGNATION," +
                            "                       COR_TRN_COMPANY.FATHER_NAME                                                      AS FATHER_NAME," +
                            "                       ''                                                                               AS P_ADDRESS_CHANGE," +
                            "                       COR_TRN_COMPANY.P_ADDRESS1                                                       AS P_ADDRESS1," +
                            "                       COR_TRN_COMPANY.P_ADDRESS2                                                       AS P_ADDRESS2," +
                            "                       COR_TRN_COMPANY.P_ADDRESS3                                                       AS P_ADDRESS3," +
                            "                       COR_TRN_COMPANY.P_ADDRESS4                                                       AS P_ADDRESS4," +
                            "                       COR_TRN_COMPANY.P_ADDRESS5                                                       AS P_ADDRESS5," +
                            "                       COR_TRN_COMPANY.P_STATE_ID                                                       AS P_STATE_ID," +
                            "                       RP_STATE.STATE_NAME                                                              AS RP_STATE_NAME," +
                            "                       COR_TRN_COMPANY.P_PIN_CODE                                                       AS P_PIN_CODE," +
                            "                       COR_TRN_COMPANY.P_PHONE                                                          AS P_PHONE," +
                            "                       COR_TRN_COMPANY.P_STD                                                            AS P_STD," +
                            "                       COR_TRN_COMPANY.P_EMAIL                                                          AS P_EMAIL," +
                            "                       COR_TRN_COMPANY.P_MOBILE                                                         AS P_MOBILE," +
                            "                       COR_TRN_COMPANY.PAO_CODE                                                         AS PAO_CODE," +
                            "                       COR_TRN_COMPANY.PAO_REG_NO                                                       AS PAO_REG_NO," +
                            "                       COR_TRN_COMPANY.DDO_CODE                                                         AS DDO_CODE," +
                            "                       COR_TRN_COMPANY.DDO_REG_NO                                                       AS DDO_REG_NO," +
                            "                       COR_TRN_COMPANY.D_STATE_ID                                                       AS D_STATE_ID," +
                            "                       COR_TRN_COMPANY.AIN_NO                                                           AS AIN_NO," +
                             "                       COR_TRN_COMPANY.TAN_REG_NO                                                       AS TAN_REG_NO," +
                             "                       COR_TRN_COMPANY.ALT_STD                                                          AS ALT_STD," +
                             "                       COR_TRN_COMPANY.ALT_PHONE                                                        AS ALT_PHONE," +
                             "                       COR_TRN_COMPANY.ALT_EMAIL                                                        AS ALT_EMAIL," +
                             "                       COR_TRN_COMPANY.P_ALT_STD                                                        AS P_ALT_STD," +
                             "                       COR_TRN_COMPANY.P_ALT_PHONE                                                      AS P_ALT_PHONE," +
                             "                       COR_TRN_COMPANY.P_ALT_EMAIL                                                      AS P_ALT_EMAIL," +
                             "                       D_STATE.STATE_NAME                                                               AS D_STATE_NAME," +
                            
                "                       COR_TRN_COMPANY.MINISTRY_OTHER                                                   AS MINISTRY_OTHER," +
                "                   " + cmnService.J_SQLDBFormat(strAryMinistry, J_SQLColFormat.Case_End) +
                "        AS MINISTRY," +
                "                       COR_HDR_BATCH.RECEIPT_NO                                                         AS RECEIPT_NO," +
                "                       COR_HDR_BATCH.FORM_NO                                                            AS FORM_NO," +
                "                       COR_HDR_BATCH.QTR                                                                AS QTR," +
                "                  " + cmnService.J_SQLDBFormat("COR_HDR_BATCH.DATE_OF_FILING", J_SQLColFormat.DateFormatDDMMYYYY) +
                " AS DATE_OF_FILING," +
                "                       MST_ASSESSMENT.ASST_YEAR                                                         AS ASST_YEAR," +
                "                       MST_ASSESSMENT.FA_YEAR                                                           AS FA_YEAR," +
                "                      '" + strQuarterEnded + "'                                                             AS QTR_ENDED," +
                "                      '" + l_Challan_Rows + "'                                                         AS CHALLAN_EXIST," +
                "                      '" + l_Deductee_Rows + "'                                                        AS DEDUCTEE_EXIST," +
                "                      '" + l_Salary_Rows + "'         AS SALARY_EXIST" +

                    "                FROM    (((((((COR_TRN_COMPANY LEFT JOIN MST_CATEGORY" +
                    "                      ON COR_TRN_COMPANY.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID)" +
                    "                      INNER JOIN MST_STATE" +
                    "                      ON COR_TRN_COMPANY.STATE_ID       = MST_STATE.STATE_ID)" +
                    "                      INNER JOIN MST_STATE AS RP_STATE" +
                    "                      ON COR_TRN_COMPANY.P_STATE_ID     = RP_STATE.STATE_ID)" +
                    "                      INNER JOIN COR_HDR_BATCH" +
                    "                      ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID)" +
                    "                      LEFT JOIN  MST_STATE AS D_STATE" +
                    "                      ON COR_TRN_COMPANY.D_STATE_ID      = D_STATE.STATE_ID)" +
                    "                      LEFT JOIN  MST_MINISTRY" +
                    "                      ON COR_TRN_COMPANY.MINISTRY_ID     = MST_MINISTRY.MINISTRY_ID)" +
                    "                     LEFT JOIN MST_ASSESSMENT" +
                    "                      ON MST_ASSESSMENT.ASST_ID          = COR_HDR_BATCH.ASST_ID)" +
                    "              WHERE   COR_HDR_BATCH.BATCH_HEADER_ID     = " + l_Batch_Header_ID + " ";
                //============
                //Challan Data
                if (l_Challan_Rows > 0)
                {
                    // Mode of deposit: book entry 1 prints 'B', anything else prints 'C'. The
                    // values carry their own quotes because the "F" flag appears to mean the value
                    // is inserted as written.
                    string[,] strAryCheChallanNo = new string[,] {
                            { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 " ,"F", "'B'", "F"},
                            { "COR_TRN_CHALLAN.BOOK_ENTRY <> 1 " ,"F", "'C'", "F"}
                            };
                    // A book-entry challan shows its transfer voucher number; otherwise the
                    // challan number is shown. Rows whose BOOK_ENTRY is neither 0 nor 1 fall to
                    // the else part that J_ElsePart.YES requests.
                    string[,] strAryCheFChallanNo = new string[,] {
                            { "COR_TRN_CHALLAN.BOOK_ENTRY = 0 " ,"F", "COR_TRN_CHALLAN.CHALLAN_NO", "F"},
                            { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 " ,"F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"}
                            };
                    // One row per challan in the batch, in SL_NO order. The company and batch
                    // header are joined on BATCH_HEADER_ID, so each challan row repeats the
                    // deductor details the subreport prints.
                    l_Sql_Str_11 = "SELECT  COR_TRN_COMPANY.HDR_COMPANY_ID                                                                          AS COMPANY_ID,"
      + "        COR_TRN_COMPANY.COMPANY_NAME                                                                        AS COMPANY_NAME,"
      + "        COR_TRN_COMPANY.TAN_NO                                                                              AS TAN_NO,"
        + "        MST_ASSESSMENT.FA_YEAR                                                                            AS FA_YEAR,"

      + "        COR_TRN_CHALLAN.TRN_CHALLAN_ID                                                                    AS CHALLAN_ID,"
      + "        COR_HDR_BATCH.FORM_NO                                                                             AS FORM_NO,"
      + "        COR_HDR_BATCH.QTR                                                                                 AS QTR,"
      + "        COR_TRN_CHALLAN.DEPOSIT_DATE                                                                      AS DEPOSIT_DATE,"
      + "        MST_SECTION.SECTION_ID                                                                            AS SECTION_ID,"
      + "        MST_SECTION.SECTION_NAME                                                                          AS SECTION_NO,"
      + "        MST_SECTION.SECTION_DESCRIPTION                                                                   AS SECTION_DESCRIPTION,"
      + "        COR_TRN_CHALLAN.BSR_CODE                                                                          AS BSR_CODE,"
      + "        " + cmnService.J_SQLDBFormat(strAryCheFChallanNo, J_SQLColFormat.Case_End, J_ElsePart.YES) + "     AS CHALLAN_NO,"
      + "        COR_TRN_CHALLAN.CHEQUE_NO                                                                         AS CHEQUE_NO,"
      + "        COR_TRN_CHALLAN.TDS                                                                               AS TDS,"
      + "        COR_TRN_CHALLAN.SURCHARGE                                                                         AS SURCHARGE,"
      + "        COR_TRN_CHALLAN.EDUCATION_CESS                                                                    AS EDUCATION_CESS,"
      + "        COR_TRN_CHALLAN.INTEREST                                                                          AS INTEREST,"
      + "        COR_TRN_CHALLAN.LATE_FEE                                                                          AS LATE_FEE,"
      + "        COR_TRN_CHALLAN.OTHERS                                                                            AS OTHERS, "
      + "        COR_TRN_CHALLAN.SL_NO                                                                             AS SL_NO, "
      + "        " + cmnService.J_SQLDBFormat(strAryCheChallanNo, J_SQLColFormat.Case_End, J_ElsePart.YES) + "       AS MODE_OF_TDS_DEPOSIT,"
      + "        MST_MINOR_HEAD.MINOR_HEAD_CODE                                                                    AS MINOR_HEAD,"
      + "        MST_MINOR_HEAD.MINOR_HEAD_DESC                                                                    AS MINOR_HEAD_DETAILS,"
      + "        COR_TRN_CHALLAN.TOT_TAX                                                                           AS TOT_TAX,"
      + "        COR_TRN_COMPANY.PERSON_NAME                                                                       AS PERSON_NAME,"
      + "        COR_TRN_COMPANY.DESIGNATION                                                                       AS DESIGNATION,"
        + "        COR_TRN_COMPANY.ADDRESS3                                                                          AS P_ADDRESS3"

      + " FROM  (((((COR_TRN_CHALLAN "
      + "              INNER JOIN COR_TRN_COMPANY"
      + "                      ON COR_TRN_CHALLAN.BATCH_HEADER_ID  = COR_TRN_COMPANY.BATCH_HEADER_ID)"
      + "              INNER JOIN COR_HDR_BATCH"
      + "                      ON COR_TRN_CHALLAN.BATCH_HEADER_ID  = COR_HDR_BATCH.BATCH_HEADER_ID)"

        + "              INNER JOIN MST_ASSESSMENT"
        + "                      ON COR_HDR_BATCH.ASST_ID = MST_ASSESSMENT.ASST_ID)"

      + "              LEFT JOIN MST_SECTION"
      + "                      ON COR_TRN_CHALLAN.SECTION_ID       = MST_SECTION.SECTION_ID)"
      + "             LEFT JOIN MST_MINOR_HEAD"
      + "                      ON  COR_TRN_CHALLAN.MINOR_HEAD_ID   = MST_MINOR_HEAD.MINOR_HEAD_ID)"
      + "WHERE  COR_TRN_CHALLAN.BATCH_HEADER_ID    = " + l_Batch_Header_ID + " ORDER BY COR_TRN_CHALLAN.SL_NO ";
                    // Runs only when the count above found challans; with none, the challan
                    // subreport is left without a data source.
                    rptClsBasic.OpenSubreport("crSubRptChallanDetails").SetDataSource(
                        dmlService.J_ExecSqlReturnDataSet(l_Sql_Str_11).Tables
                        [0]);
                }
                //=============
                //Deductee Data
                if (l_Deductee_Rows > 0)
                {
                    // Unlike the challan array, these values are the plain column names with no
                    // table prefix, so CHALLAN_NO_TEXT may come out as a label rather than the
                    // number. CHALLAN_NO is taken from strAryChallannNo below.
                    string[,] strAryCahBookEntryChallanNo = new string[,] {
                            { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 " ,"F", "TRANSFER_VOUCHER_NO", "F"},
                            { "COR_TRN_CHALLAN.BOOK_ENTRY = 0 " ,"F", "CHALLAN_NO", "F"}
                            };
                    // This array is used as a nested CASE on the grossing-up indicator: 'Y' prints
                    // Yes and 'N' prints an empty string.
                    string[,] strAryCahBookEntryGrossUpIndicator = new string[,] {
                            { "='Y'" ,"T", "Yes", "T"},
                            { "='N'" ,"T", "", "T"}
                            };

                    // A single report column carries different data for each form. For 27Q it is
                    // the grossing-up Yes or blank, for 27EQ the total purchase value, and for 26Q
                    // and 24Q an empty string.
                    string[,] strAryGrossingUpIndicatorTOTValuePurchase = new string[,] {
                            { "COR_HDR_BATCH.FORM_NO = '27Q'" ,"F", cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR", J_SQLColFormat.Case_End, strAryCahBookEntryGrossUpIndicator), "F"},
                            { "COR_HDR_BATCH.FORM_NO = '27EQ'" ,"F", "COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE", "F"},
                            { "COR_HDR_BATCH.FORM_NO = '26Q'" ,"F", "", "T"},
                            { "COR_HDR_BATCH.FORM_NO = '24Q'" ,"F", "", "T"}
                    };
                    // Cash Book Entry
                    string[,] strAryCashBookEntry = new string[,] {
                            { "COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1" ,"F", "Y", "T"},
                            { "COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0" ,"F", "N", "T"}
                    };
                    // Has the same content as strAryCheFChallanNo in the challan section, declared
                    // again because that array exists only inside the challan block.
                    string[,] strAryChallannNo = new string[,] {
                            { "COR_TRN_CHALLAN.BOOK_ENTRY = 0 " ,"F", "COR_TRN_CHALLAN.CHALLAN_NO", "F"},
                            { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 " ,"F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"}
                            };

                    // Section is joined twice. MST_SECTION follows the challan's section and gives
                    // SECTION_NO, while DD_MST_SECTION follows the deductee's own section and
                    // gives SECTION_NO_DD. The ordering groups deductees under their challan.
                    l_Sql_Str_3 = "SELECT COR_TRN_COMPANY.HDR_COMPANY_ID              AS COMPANY_ID," +
                        "                    COR_TRN_COMPANY.COMPANY_NAME                   AS COMPANY_NAME," +
                        "                    COR_TRN_COMPANY.TAN_NO                          AS TAN_NO," +
                        "                    COR_TRN_CHALLAN.TRN_CHALLAN_ID                AS CHALLAN_ID," +
                        "                    " + cmnService.J_SQLDBFormat(strAryChallannNo, J_SQLColFormat.Case_End, J_ElsePart.YES) +
                        "    AS CHALLAN_NO," +
                        "                    " + cmnService.J_SQLDBFormat(strAryCahBookEntryChallanNo, J_SQLColFormat.Case_End, J_ElsePart.YES) +
                        "    AS CHALLAN_NO_TEXT," +
                        "                    COR_TRN_CHALLAN.BSR_CODE                      AS BSR_CODE," +
                        "                    COR_TRN_CHALLAN.DEPOSIT_DATE                     AS DEPOSIT_DATE," +
                        "                    COR_TRN_CHALLAN.CTRL_TOT_TAX                    AS TOTAL_TDS," +
                        "                    COR_TRN_CHALLAN.INTEREST_ALLOCATED            AS INTEREST_ALLOCATED," +
                        "                    COR_TRN_CHALLAN.OTHERS_ALLOCATED              AS OTHERS_ALLOCATED," +
                        "                    COR_TRN_CHALLAN.TOT_TAX                       AS TOTAL_ABOVE," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID AS DEDUCTEE_ID," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME          AS DEDUCTEE_NAME," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_REF            AS EMPLOYEE_REF," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN            AS DEDUCTEE_PAN," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.SL_NO                   AS SL_NO," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE            AS PAYMENT_DATE," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE           AS DEDUCTED_DATE," +
                        "                    MST_SECTION.SECTION_NO                          AS SECTION_NO," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT          AS PAYMENT_AMOUNT," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.RATE                    AS RATE," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT              AS TAX_AMOUNT," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT        AS SURCHARGE_AMOUNT," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT             AS CESS_AMOUNT," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT            AS TOTAL_AMOUNT," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT    AS TAX_DEPOSITED_AMOUNT," +
                        "                    MST_REASON.REASON                               AS NON_DEDUCTION_FLAG," +
                        "                    MST_ASSESSMENT.FA_YEAR                          AS FA_YEAR," +
                        "                    COR_HDR_BATCH.FORM_NO                           AS FORM_NO," +
                        "                    COR_HDR_BATCH.QTR                               AS QTR," +
                        "                    '' AS DEDUCTEE_CODE," +
                        "                   " + cmnService.J_SQLDBFormat(strAryCashBookEntry, J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY," +
                        "                   " + cmnService.J_SQLDBFormat(strAryGrossingUpIndicatorTOTValuePurchase, J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE," +
                        "                    COR_TRN_CHALLAN.TDS                             AS TDS," +
                        "                    COR_TRN_CHALLAN.SURCHARGE                       AS SURCHARGE," +
                        "                    COR_TRN_CHALLAN.EDUCATION_CESS                  AS EDUCATION_CESS," +
                        "                    COR_TRN_CHALLAN.OTHERS                          AS OTHERS," +
                        "                    COR_TRN_CHALLAN.INTEREST                        AS INTEREST," +
                        "                    COR_TRN_COMPANY.PERSON_NAME                     AS PERSON_NAME," +
                        "                    COR_TRN_COMPANY.DESIGNATION                     AS DESIGNATION," +
                        "                    COR_TRN_COMPANY.ADDRESS3                        AS P_ADDRESS3," +
                        " DD_MST_SECTION.SECTION_NO                     AS SECTION_NO_DD," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.REASON_ID              AS REASON_ID," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO         AS CERTIFICATE_NO," +
                        "                    MST_REASON.REASON                               AS REASON," +
                        "                    MST_REASON.DESCRIPTION                          AS REASON_DESCRIPTION," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID   AS TDS_APPLICABILITY_ID," +
                        "                    MST_TDS_APPLICABILITY.TDS_APPLICABILITY_CODE    AS TDS_APPLICABILITY_CODE," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.REMITTANCE_ID          AS REMITTANCE_ID," +
                        "                    MST_REMITTANCE.REMITTANCE_DESC                  AS REMITTANCE_DESC," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.UNIQUE_ACKN            AS UNIQUE_ACKN," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.COUNTRY_ID             AS COUNTRY_ID," +
                        "                    MST_COUNTRY.COUNTRY_DESC                        AS COUNTRY_DESC," +
                        "                    COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE     AS TOT_VALUE_PURCHASE" +

                        "              FROM   ((((((((((COR_TRN_DEDUCTEE_DETAILS" +
                        "                               INNER JOIN COR_TRN_CHALLAN" +
                        "                                       ON COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID = COR_TRN_CHALLAN.TRN_CHALLAN_ID)" +
                        "                               INNER JOIN COR_TRN_COMPANY" +
                        "                                       ON COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID)" +
                        "                               INNER JOIN COR_HDR_BATCH" +
                        "                                       ON COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID)" +
                        "                               LEFT  JOIN MST_SECTION" +
                        "                                      ON COR_TRN_CHALLAN.SECTION_ID               = MST_SECTION.SECTION_ID)" +
                        "                              INNER JOIN MST_ASSESSMENT" +
                        "                                       ON COR_HDR_BATCH.ASST_ID                    = MST_ASSESSMENT.ASST_ID)" +
                        "                               LEFT JOIN MST_SECTION  AS DD_MST_SECTION" +
                        "                                     ON COR_TRN_DEDUCTEE_DETAILS.SECTION_ID      = DD_MST_SECTION.SECTION_ID)" +
                        "                              LEFT JOIN MST_REASON" +
                        "                                           ON COR_TRN_DEDUCTEE_DETAILS.REASON_ID       = MST_REASON.REASON_ID)" +
                        "                              LEFT JOIN MST_TDS_APPLICABILITY" +
                        "                                      ON COR_TRN_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID=MST_TDS_APPLICABILITY.TDS_APPLICABILITY_ID)" +
                        "                              LEFT JOIN MST_REMITTANCE" +
                        "                                     ON COR_TRN_DEDUCTEE_DETAILS.REMITTANCE_ID=MST_REMITTANCE.REMITTANCE_ID)" +
                        "                              LEFT JOIN MST_COUNTRY" +
                        "                                     ON COR_TRN_DEDUCTEE_DETAILS.COUNTRY_ID=MST_COUNTRY.COUNTRY_ID)" +
                        "              WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID          = " + l_Batch_Header_ID +
                        "              ORDER BY COR_TRN_CHALLAN.TRN_CHALLAN_ID," +
                        "                        COR_TRN_CHALLAN.SL_NO," +
                        "                       COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                        "                       COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID ";
                    // The same deductee dataset is bound to a subreport chosen by the form number.
                    // Any other form value leaves every deductee subreport unbound.
                    if (strFormNo == "24Q")
                        rptClsBasic.OpenSubreport("crSubRptEmployeeDetails").SetDataSource(
                            dmlService.J_ExecSqlReturnDataSet(l_Sql_Str_3).Tables
                            [0]);
                    else if (strFormNo == "26Q")
                        rptClsBasic.OpenSubreport("crSubRptDeductee_Details_26Q").SetDataSource(
                            dmlService.J_ExecSqlReturnDataSet(l_Sql_Str_3).Tables
                            [0]);
                    else if (strFormNo == "27Q")
                        rptClsBasic.OpenSubreport("crSubRptDeductee_Details_27Q").SetDataSource(
                            dmlService.J_ExecSqlReturnDataSet(l_Sql_Str_3).Tables
                            [0]);
                    else if (strFormNo == "27EQ")
                        rptClsBasic.OpenSubreport("crSubRptDeductee_Details_27EQ").SetDataSource(
                            dmlService.J_ExecSqlReturnDataSet(l_Sql_Str_3).Tables
                            [0]);

                }
                //=============
                //Section Query
                l_Sql_Str_4 =
                     "     SELECT  SECTION_ID           ," +
                     "             FORM_NAME            ," +
                     "             SECTION_TYPE         ," +
                     "             SECTION_NAME         ," +
                     "             SECTION_NO           ," +
                     "             SECTION_DESCRIPTION  ," +
                     "             ASST_ID              ," +
                      "             VALID_UPTO_ASST_ID        " +
                     "   FROM   MST_SECTION " +
                     "   WHERE  FORM_NAME = '" + strFormNo + "' ";
                // For assessment ids above 7, the 26Q section list leaves out section 194I. Other
                // forms and earlier years keep every section.
                if (lngAssessmentId > 7 && strFormNo == "26Q")
                {
                    // The leading spaces keep the clause apart from the closing quote of the form
                    // name. For an assessment id of 8 on 26Q, the text becomes WHERE FORM_NAME =
                    // '26Q' AND SECTION_NO <> '194I' and then gets the ORDER BY. For id 7 it stays
                    // WHERE FORM_NAME = '26Q' ORDER BY SECTION_NO.
                    l_Sql_Str_4 = l_Sql_Str_4 + "     AND    SECTION_NO <> '194I' ";

                }
                // ORDER BY is added last so that the optional AND clause above stays inside the
                // WHERE clause.
                l_Sql_Str_4 = l_Sql_Str_4 + "     ORDER BY SECTION_NO ";

                // Section, remarks, remittance and country lists are bound whatever the row
                // counts, so these reference tables print even for an empty batch.
                rptClsBasic.OpenSubreport("crSubRptSectionDetail")
                                .SetDataSource(
                                       dmlService.J_ExecSqlReturnDataSet(l_Sql_Str_4).Tables[0]);



                //=============
                //Remarks Query
                strRemarks = "SELECT REASON_ID             ," +
                            "             FORM_NO               ," +
                            "             REASON                ," +
                            "             DESCRIPTION           ," +
                            "             CERTIFICATE_REQD      ," +
                            "             CERTIFICATE_NOT_ALLOWED      " +
                            "   FROM   MST_REASON " +
                            "   WHERE  FORM_NO = '" + strFormNo + "'" +
                            "   ORDER BY REASON";

                // Reasons are filtered by form number, so an empty form number from a missing
                // header row gives an empty list.
                rptClsBasic.OpenSubreport("crSubRptRemarksForDeductions")
                                .SetDataSource(
                                       dmlService.J_ExecSqlReturnDataSet(strRemarks).Tables[0]);

                //=============
                //Remittance Query
                strRemittanceCode = "SELECT REMITTANCE_ID         ," +
                            "             REMITTANCE_DESC       ," +
                            "             REMITTANCE_CODE       ," +
                            "             INACTIVE_FLAG              " +
                            "   FROM   MST_REMITTANCE " +
                            "   WHERE  INACTIVE_FLAG = 0 " +
                            "   ORDER BY REMITTANCE_DESC";
                // Only remittance codes with INACTIVE_FLAG = 0 are listed.
                rptClsBasic.OpenSubreport("crSubRptRemittance")
                                .SetDataSource(
                                       dmlService.J_ExecSqlReturnDataSet(strRemittanceCode).Tables[0]);

                //==============
                //Country Query
                strCountry = "SELECT COUNTRY_ID     ," +
                            "             COUNTRY_DESC   ," +
                            "             COUNTRY_CODE       " +
                            "   FROM   MST_COUNTRY " +
                            "   ORDER BY COUNTRY_DESC";
                // Country, remittance, reasons and section lists are bound one after another, each
                // through its own dataset call. Their order does not matter to each other, but all
                // must be in place before the preview runs at the end. The country list does not
                // depend on the batch or the form.
                rptClsBasic.OpenSubreport("crSubRptCountry")
                                .SetDataSource(
                                       dmlService.J_ExecSqlReturnDataSet(strCountry).Tables[0]);

                //=================
                //Salary Data
                string[,] strAryCahBookEntry = new string[,] {
                        { "COR_TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = 1" ,"T", "Yes", "T"},
                        { "COR_TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = 0" ,"T", "No", "T"}
                };

                // Many columns are constant 0 placeholders. They keep the column set the salary
                // subreport expects while the values are not taken from the table.
                l_Sql_Str_5 = "SELECT COR_TRN_COMPANY.HDR_COMPANY_ID     AS COMPANY_ID," +
                    "                    COR_TRN_COMPANY.COMPANY_NAME," +
                    "                    COR_TRN_COMPANY.TAN_NO," +
                    "                    COR_TRN_COMPANY.PAN_NO," +
                    "                    COR_HDR_BATCH.QTR," +
                    "                    COR_HDR_BATCH.FORM_NO," +
                    "                    ''  AS EMPLOYEE_ID," +
                    "                    COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME," +
                    "                    COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN," +
                    "                    COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY   AS CATEGORY," +
                    "                   " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.FROM_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) +
                    "  AS FROM_DATE," +
                    "                   " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.TO_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) +
                    "  AS TO_DATE," +
                    "                    COR_TRN_SALARY_DETAILS.TRN_SALARY_DETAILS_ID, " +
                    "                    COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID, " +
                    "                    COR_TRN_SALARY_DETAILS.FROM_DATE, " +
                    "                    COR_TRN_SALARY_DETAILS.TO_DATE, " +
                    "                    0                                      AS TS_GS_SEC_17_1," +
                    "                    0                                      AS TS_GS_SEC_17_2," +
                    "                    0                          AS TS_GS_SEC_17_3," +
                    "                    0                          AS TS_GS_TOTAL," +
                    "                    0                          AS TS_LA_ITEM_1_DESC," +
                    "                    0                          AS TS_LA_ITEM_1," +
                    "                    0                          AS TS_LA_ITEM_2_DESC," +
                    "                    0                          AS TS_LA_ITEM_2," +
                    "                    0                          AS TS_LA_TOTAL," +
                    "                    COR_TRN_SALARY_DETAILS.TS_BALANCE," +
                    "                    COR_TRN_SALARY_DETAILS.US_16_EA," +
                    "                    COR_TRN_SALARY_DETAILS.US_16_TE," +
                    "                    COR_TRN_SALARY_DETAILS.US_16_AGGREGATE," +
                    "                    COR_TRN_SALARY_DETAILS.INCOME_CHARGEABLE," +
                    "                    0  AS AIS_ITEM_1_DESC," +
                    "                    0                  AS AIS_ITEM_1," +
                    "                    0 AS AIS_ITEM_2_DESC," +
                    "                    0                  AS AIS_ITEM_2," +
                    "                    0 AS AIS_ITEM_3_DESC," +
                    "                    0                  AS AIS_ITEM_3," +
                    "                    0 AS AIS_ITEM_4_DESC," +
                    "                    0                  AS AIS_ITEM_4," +
                    "                    COR_TRN_SALARY_DETAILS.AIS_Total," +
                    "                    COR_TRN_SALARY_DETAILS.GROSS_TOTAL_INCOME," +
                    "                    0 AS CVIA_SEC80C_ITEM_1_DESC," +
                    "                    0                  AS CVIA_SEC80C_ITEM_1," +
                    "                    0 AS CVIA_SEC80C_ITEM_2_DESC," +
                    "                    0                  AS CVIA_SEC80C_ITEM_2," +
                    "                    0 AS CVIA_SEC80C_ITEM_3_DESC," +
                    "                    0                  AS CVIA_SEC80C_ITEM_3," +
                    "                    0 AS CVIA_SEC80C_ITEM_4_DESC," +
                    "                    0                  AS CVIA_SEC80C_ITEM_4," +
                    "                    0 AS CVIA_SEC80C_ITEM_5_DESC," +
                    "                    0                  AS CVIA_SEC80C_ITEM_5," +
                    "                    0 AS CVIA_SEC80C_ITEM_6_DESC," +
                    "                    0                  AS CVIA_SEC80C_ITEM_6," +
                    "                    0                  AS CVIA_SEC80C_GROSS_TOTAL," +
                    "                    0                  AS CVIA_SEC80C_DED_TOTAL," +
                    "                    0                  AS CVIA_SEC80CCC_GROSS_AMOUNT," +
                    "                    0                  AS CVIA_SEC80CCC_DED_AMOUNT," +
                    "                    0                  AS CVIA_SEC80CCD_GROSS_AMOUNT," +
                    "                    0                  AS CVIA_SEC80CCD_DED_AMOUNT," +
                    "                    COR_TRN_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT," +
                    "                    0 AS CVIA_OTH_ITEM_1_DESC," +
                    "                    0                  AS CVIA_OTH_ITEM_1_GROSS_AMOUNT," +
                    "                    0                  AS CVIA_OTH_ITEM_1_QUAL_AMOUNT," +
                    "                    0                  AS CVIA_OTH_ITEM_1_DED_AMOUNT," +
                    "                    0 AS CVIA_OTH_ITEM_2_DESC," +
                    "                    0                  AS CVIA_OTH_ITEM_2_GROSS_AMOUNT," +
                    "                    0                  AS CVIA_OTH_ITEM_2_QUAL_AMOUNT," +
                    "                    0                  AS CVIA_OTH_ITEM_2_DED_AMOUNT," +
                    "                    0 AS CVIA_OTH_ITEM_3_DESC," +
                    "                    0                  AS CVIA_OTH_ITEM_3_GROSS_AMOUNT," +
                    "                    0                  AS CVIA_OTH_ITEM_3_QUAL_AMOUNT," +
                    "                    0                  AS CVIA_OTH_ITEM_3_DED_AMOUNT," +
                    "                    0 AS CVIA_OTH_ITEM_4_DESC," +
                    "                    0                  AS CVIA_OTH_ITEM_4_GROSS_AMOUNT," +
                    "                    0                  AS CVIA_OTH_ITEM_4_QUAL_AMOUNT," +
                    "                    0                  AS CVIA_OTH_ITEM_4_DED_AMOUNT," +
                    "                    0 AS CVIA_OTH_ITEM_5_DESC," +
                    "                    0                  AS CVIA_OTH_ITEM_5_GROSS_AMOUNT," +
                    "                    0                  AS CVIA_OTH_ITEM_5_QUAL_AMOUNT," +
                    "                    0                  AS CVIA_OTH_ITEM_5_DED_AMOUNT," +
                    "                    COR_TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL," +
                    "                    COR_TRN_SALARY_DETAILS.CVIA_DED_TOTAL," +
                    "                    COR_TRN_SALARY_DETAILS.TOTAL_INCOME," +
                    "                    COR_TRN_SALARY_DETAILS.TAX_TOTAL_INCOME," +
                    "                    COR_TRN_SALARY_DETAILS.SCHG_TOTAL_INCOME," +
                    "                    COR_TRN_SALARY_DETAILS.ECESS_TOTAL_INCOME," +
                    "                    COR_TRN_SALARY_DETAILS.TAX_PAYABLE_AGGREGATE," +
                    "                    COR_TRN_SALARY_DETAILS.US_89_LESS," +
                    "                    COR_TRN_SALARY_DETAILS.TAX_PAYABLE," +
                    "                    COR_TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED," +
                    "                    COR_TRN_SALARY_DETAILS.SHORTFALL_TAX," +
                    "                    0  AS ENTRY_MODE," +
                    "                    COR_TRN_SALARY_DETAILS.SL_NO," +
                    "                    0 AS CVIA_SEC80CCF_GROSS_AMOUNT," +
                    "                    COR_TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT," +
                    "                    0 AS TS_LA_ITEM_3_DESC," +
                    "                    0                  AS TS_LA_ITEM_3," +
                    "                    0 AS TS_LA_ITEM_4_DESC," +
                    "                    0                  AS TS_LA_ITEM_4," +
                    "                    0 AS TS_LA_ITEM_5_DESC," +
                    "                    0                  AS TS_LA_ITEM_5," +
                    "                    0 AS CVIA_SEC80CCG_GROSS_AMOUNT," +
                    "                    COR_TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT," +
                    "                    COR_TRN_SALARY_DETAILS.TAXABLE_AMOUNT," +
                    "                    COR_TRN_SALARY_DETAILS.REPORTED_TAXABLE_AMOUNT," +
                    "                    COR_TRN_SALARY_DETAILS.TOTAL_TAX_DEDUCTED_AMOUNT," +
                    "                    COR_TRN_SALARY_DETAILS.PREVIOUS_TAX_DEDUCTED_TOTAL," ;
                    // Assessment ids above 8 read the stored higher-rate flag as Yes or No.
                    // Earlier ids get the fixed text 'NO' so the column always exists.
                    if (lngAssessmentId > 8)
                        l_Sql_Str_5 = l_Sql_Str_5 + " " + cmnService.J_SQLDBFormat(strAryCahBookEntry, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS TAX_DEDUCTED_HIGHER_RATE,";
                    else
                        l_Sql_Str_5 = l_Sql_Str_5 + " 'NO' AS  TAX_DEDUCTED_HIGHER_RATE,";
                // The FROM clause uses comma joins. Their join conditions appear only in the 24Q
                // branch below, so the WHERE clause must always be added before the query runs.
                l_Sql_Str_5 = l_Sql_Str_5 + "                    '" + strFAYear + "'                    AS FAYEAR," +
                      "                    COR_TRN_COMPANY.PERSON_NAME         AS PERSON_NAME," +
                    "                    COR_TRN_COMPANY.DESIGNATION         AS DESIGNATION," +
                    "                    COR_TRN_COMPANY.ADDRESS3          AS P_ADDRESS3" +
                    "              FROM   COR_TRN_SALARY_DETAILS," +
                    "                     COR_TRN_COMPANY," +
                    "                     COR_HDR_BATCH ";
                // Salary data is reported only for a Q4 24Q return that has salary rows.
                if (strFormNo == "24Q" && strQuarter == "Q4" && l_Salary_Rows > 0)
                {
                    // The first two conditions join salary rows to the company and batch rows that
                    // share the same batch header id. Only the third condition limits the result
                    // to the selected batch. Without the first two, the comma joins in the FROM
                    // clause would pair each salary row with every company and batch row. Rows
                    // come out in salary SL_NO order.
                    l_Sql_Str_5 = l_Sql_Str_5 + "             WHERE COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID" +
                    "              AND   COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID" +
                    "              AND   COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID    = " + l_Batch_Header_ID +
                    "              ORDER BY COR_TRN_SALARY_DETAILS.SL_NO";
                }
                else
                {
                    // The query is still run with a condition that is never true. This yields an
                    // empty table with the correct columns, so the salary subreport is always
                    // bound.
                    l_Sql_Str_5 = l_Sql_Str_5 + "             WHERE  1=2";
                }
                // Runs for every batch, whether the WHERE clause above was the real filter or the
                // 1=2 condition. The subreport therefore always has a bound table, either empty or
                // filled. This is the last subreport bound before the preview.
                rptClsBasic.OpenSubreport("crSubRptSalaryDetails")
                                .SetDataSource(
                                       dmlService.J_ExecSqlReturnDataSet(l_Sql_Str_5).Tables[0]);




                // This runs last, after every subreport has its data source, and passes the header
                // query for the main report.
                rptService.J_PreviewReport(ref rptcls, this, l_Sql_Str_2);
            }
            catch (Exception ex)
            {
                // Only the exception's Message text is shown to the user, and nothing is rethrown.
                // The caller gets a normal return whether or not the preview appeared. The report
                // object in rptcls may hold some subreports already bound from this call.
                cmnService.J_UserMessage(ex.Message);
            }

        }
    }
}
