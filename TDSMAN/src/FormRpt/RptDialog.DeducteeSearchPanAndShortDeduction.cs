/*
 * Builds and previews three kinds of reports for the RptDialog form through four methods: an
 * advance deductee search listing, a PAN verification sheet in Crystal and RDLC forms, and a
 * short-deduction register. The Crystal methods follow one sequence. They create the report
 * object, store it in the shared rptcls field, write caller values into named text objects found
 * by section index, then hand rptcls, a SQL string and optionally a name/value parameter array to
 * rptService.J_PreviewReport, which takes rptcls by reference. The short-deduction method builds
 * its own SQL, choosing employee or deductee tables by form number and CASE or IIF syntax by the
 * configured database type, then appends optional filters and an ORDER BY. Every method catches
 * any exception and shows only its message through cmnService.J_UserMessage, so a failure ends
 * without a preview.
 */
using System;
using System.Windows.Forms;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Fills the header text objects of the advance deductee search report with the caller's
        /// company, TAN, year, quarter and form values, and puts the filter description into a
        /// separate section. It then previews the report over SQL supplied by the caller. The SQL
        /// is handed to the preview unchanged; this method builds none of it.
        /// </summary>
        public void PrintAdvDeducteeSearch(string SearchFilters, string SQL, string CompanyName, string TAN, string FinYr, string Qtr, string FormNo)
        {
            try
            {
                CrystalDecisions.CrystalReports.Engine.TextObject  TextObj;

                // A new report instance is created on every call, so text set by an earlier call
                // does not carry over.
                TDSMAN.Reports.Transaction.crAdvDeducteeSearch Rpt = new TDSMAN.Reports.Transaction.crAdvDeducteeSearch();
                // The report is kept in the shared rptcls field because J_PreviewReport takes it
                // by reference. The text-object lookups below all go through rptcls, so this
                // assignment must come first.
                rptcls = Rpt;
                // Sections are addressed by position, so index 2 must be the section that holds
                // txtCompanyName in the report layout. If the object under that name is not a
                // TextObject, the cast throws and the catch below shows the message instead of a
                // preview.
                TextObj = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompanyName"];
                TextObj.Text = CompanyName;

                TextObj = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFinancialYear"];
                TextObj.Text = FinYr;

                TextObj = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTAN"];
                TextObj.Text = TAN;

                TextObj = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtQtr"];
                TextObj.Text = Qtr;

                TextObj = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormNo"];
                TextObj.Text = FormNo;

                // The filter description goes into section index 4, not the header section 2.
                // Moving txtSearchFilters to another section in the layout means changing this
                // index.
                TextObj = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[4].ReportObjects["txtSearchFilters"];
                TextObj.Text = SearchFilters;

                // Each row of this two-column array is a name and value pair; here a single pair
                // sets txtReportTitle.
                string[,] ParametersArray = { { "txtReportTitle", "Advance Deductee Search" } };
                // The preview is owned by the form held in TDSMAN.Classes.TDSMAN.T_pCurrentForm
                // rather than by this dialog.
                rptService.J_PreviewReport(ref rptcls, TDSMAN.Classes.TDSMAN.T_pCurrentForm, SQL, ParametersArray);
            }
            catch (Exception ex)
            {
                // Any failure, from a failed cast to a failed query, is reduced to its message
                // text. Nothing is rethrown, so the void caller gets no sign that no report was
                // shown.
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Writes ten PAN and assessing-officer values into header text objects of the Crystal PAN
        /// verification report, then previews it. The PAN details reach the report through these
        /// text objects, while the query supplies the MST_SETUP rows.
        /// </summary>
        public void PANVerification(string strPAN, string strSurname, string strMiddleName, string strFirstName, string strAreaCode, string strAOType, string strRangeCode, string strAONumber, string strJurisdiction, string strBuildingName)
        {
            try
            {
                CrystalDecisions.CrystalReports.Engine.TextObject TextObj;

                TDSMAN.Reports.Listing.crPANVerification Rpt = new TDSMAN.Reports.Listing.crPANVerification();
                rptcls = Rpt;

                // All ten objects sit in section index 2, and the same cast rule applies as in the
                // search report: a failure at any one of them stops the method before the preview.
                TextObj = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPAN"];
                TextObj.Text = strPAN;

                TextObj = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtSurname"];
                TextObj.Text = strSurname;

                TextObj = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtMiddleName"];
                TextObj.Text = strMiddleName;

                TextObj = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFirstName"];
                TextObj.Text = strFirstName;

                TextObj = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAreaCode"];
                TextObj.Text = strAreaCode;

                TextObj = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAOType"];
                TextObj.Text = strAOType;

                TextObj = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtRangeCode"];
                TextObj.Text = strRangeCode;

                TextObj = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAONumber"];
                TextObj.Text = strAONumber;

                TextObj = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtJurisdiction"];
                TextObj.Text = strJurisdiction;

                TextObj = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtBuildingName"];
                TextObj.Text = strBuildingName;

                // MST_SETUP is read in full, with no WHERE clause.
                string strSQL = "SELECT * FROM MST_SETUP";
                // Unlike the other Crystal methods, this one passes the dialog itself as the owner
                // and sends no parameter array.
                rptService.J_PreviewReport(ref rptcls, this, strSQL);
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// RDLC form of the PAN verification report. It uses no text objects; instead it passes
        /// values as named report parameters to J_PreviewReportRDLC, over the same MST_SETUP query.
        /// </summary>
        public void PANVerification_RDLC(string strPAN, string strSurname, string strMiddleName, string strFirstName, string strAreaCode, string strAOType, string strRangeCode, string strAONumber, string strJurisdiction, string strBuildingName)
        {
            try
            {
                string strSQL = "SELECT * FROM MST_SETUP";
                // Three parameters are sent: a single space as ReportHeader, the PAN, and the
                // surname under the name PANName.
                string[,] ParametersArray = { { "ReportHeader", " " }, { "PAN", strPAN }, { "PANName", strSurname } };
                // The report path is relative, with a leading backslash, and "DataSet1" must match
                // the dataset name defined in the RDLC file for the query rows to bind to it.
                J_PreviewReportRDLC(@"\Reports\crPANVerification.rdlc", "DataSet1", strSQL, ParametersArray);
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }


        /// <summary>
        /// Lists payments in one return (BasicInfoID) where the tax deposited is below the tax the
        /// row should have carried, computing that expected tax per row inside the SQL. Form 24Q
        /// rows are checked against a flat 20 percent. Other forms use rates from
        /// MST_NONSALARY_TAX_SLAB, chosen by PAN status, a compliance flag and the fourth character
        /// of the PAN. Optional section, name and PAN filters narrow the list.
        /// </summary>
        public void PrintShortDeductionRegular(long BasicInfoID, string strFormNo, string strQuarter, string strFAYear, int intSectionNo, string strDeducteeName, string strDeducteePAN, string strCompanyTAN)
        {
            try
            {
                CrystalDecisions.CrystalReports.Engine.TextObject TextObj;

                TDSMAN.Reports.Transaction.crShortDeduction Rpt = new TDSMAN.Reports.Transaction.crShortDeduction();
                // As in the other Crystal methods, rptcls must be set before txtFromToDate is
                // looked up near the end.
                rptcls = Rpt;

                // These four names are spliced into the SQL as table and column identifiers. They
                // are set once from the form number and then reused in every branch.
                string strTableName = "";
                string strName = "";
                string strPAN = "";
                string strFldID = "";
                string strValidPANRate = "";
                // Year, quarter and form number are echoed into each result row as string
                // literals. Doubling each single quote keeps a value such as O'X inside its
                // literal, and a null value becomes an empty literal.
                string strFAYearLiteral = (strFAYear ?? "").Replace("'", "''");
                string strQuarterLiteral = (strQuarter ?? "").Replace("'", "''");
                string strFormNoLiteral = (strFormNo ?? "").Replace("'", "''");

                // Form 24Q reads the employee master columns; any other value, including null,
                // reads the deductee master.
                if (strFormNo == "24Q")
                {
                    strTableName = "MST_EMPLOYEE";
                    strName = "EMPLOYEE_NAME";
                    strPAN = "EMPLOYEE_PAN";
                    strFldID = "EMPLOYEE_ID";
                }
                else
                {
                    strTableName = "MST_DEDUCTEE";
                    strName = "DEDUCTEE_NAME";
                    strPAN = "DEDUCTEE_PAN";
                    strFldID = "DEDUCTEE_ID";
                }

                // strSQL is not declared in this method, so these assignments write the strSQL
                // member of RptDialog. The branches cover the two table sets crossed with the
                // SqlServer and MsAccess database types.
                if (strFormNo == "24Q")
                {
                    if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                    {
                        // Expected tax for employees is 20 percent of the payment, rounded to
                        // whole units, when the PAN is one of the three placeholder values or its
                        // verified status is 1 or 2. For example, 1234 gives 246.8, which rounds
                        // to 247. The CASE has no ELSE, so any other row yields NULL. The same
                        // expression is used both as a column and in the WHERE test because a
                        // SELECT alias cannot be referenced in WHERE.
                        strValidPANRate = "CASE WHEN  " + strTableName + "." + strPAN + " = 'PANNOTAVBL'  OR " + strTableName + "." + strPAN + " = 'PANAPPLIED'  OR " + strTableName + "." + strPAN + " = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2)" +
                                            "      THEN ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * 20 ) / 100,0)" +
                                            "                                           \r\n" +
                                            "                                     END ";
                        // The WHERE clause requires VERIFIED_STATUS 1 or 2, so only PANs with a
                        // matching MST_VERIFIED_PAN row are listed, and for those rows the CASE
                        // returns the 20 percent amount. A payment of 50000 with 5000 deposited is
                        // listed, since 5000 is below 10000. The join parentheses follow the
                        // Access nesting style and are the same in every branch. BasicInfoID is a
                        // long, so it is concatenated as a bare number.
                        strSQL = "SELECT TRN_CHALLAN.SL_NO                                        AS CHALLAN_SL_NO,\r\n" + "                                      TRN_DEDUCTEE_DETAILS.SL_NO                               AS DEDUCTEE_SL_NO," + strTableName + "." + strPAN + "                     AS DEDUCTEE_PAN, " +
                                            strTableName + "." + strName + "                    AS DEDUCTEE_NAME, MST_SECTION.SECTION_NO,\r\n" + "                                      TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, " + "\r\n                                      TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT," +
                                            "\r\n                                      TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT, " + "\r\n                                      CASE WHEN  " + strTableName + "." + strPAN +
                                            " = 'PANNOTAVBL' OR " + strTableName + "." + strPAN + " = 'PANAPPLIED' OR " + strTableName + "." + strPAN + " = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2) THEN 20" +
                                            "                                            " + "\r\n                                      END" + "                                                      AS RATE," +
                                            strValidPANRate + "                                         AS ACTUAL_TAX_AMOUNT,'" + strFAYearLiteral + "'                                    AS FA_YEAR,'" + strQuarterLiteral + "'                                   AS QTR,'" + strFormNoLiteral + "'                                    AS FORM_NO,\r\n" +
                                            "                                       '' AS IMPORT_DETAILS" + " FROM  ((((TRN_DEDUCTEE_DETAILS " + "\r\n                                   INNER JOIN " + strTableName +
                                            "\r\n                                        ON TRN_DEDUCTEE_DETAILS.PARTY_ID = " + strTableName + "." + strFldID + ") \r\n" + "                                   INNER JOIN TRN_CHALLAN" +
                                            "\r\n                                        ON  TRN_DEDUCTEE_DETAILS.CHALLAN_ID     = TRN_CHALLAN.CHALLAN_ID) " + "\r\n" + "                                   INNER JOIN MST_SECTION" +
                                            "\r\n                                        ON TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_SECTION.SECTION_ID ) " + "\r\n" + "                                   LEFT JOIN MST_VERIFIED_PAN" +
                                            "\r\n                                        ON  " + strTableName + "." + strPAN +
                                            " = MST_VERIFIED_PAN.PAN) WHERE   TRN_DEDUCTEE_DETAILS.PAYMENT_DATE IS NOT NULL " + "\r\n" + "                           AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID    = " + BasicInfoID +
                                            " AND    MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2) " + "\r\n" + "                           AND    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT < " + strValidPANRate + " ";
                    }

                    else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                    {
                        // Access SQL has no CASE, so IIF carries the same test. FORMAT(..., '0')
                        // renders the 20 percent amount as a whole-number string, and VAL turns it
                        // back into a number before ROUND.
                        strValidPANRate = "IIF(" + strTableName + "." + strPAN + " = 'PANNOTAVBL' OR " + strTableName + "." + strPAN + " = 'PANAPPLIED' OR " + strTableName + "." + strPAN + " = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2), " +
                                            "ROUND(VAL(FORMAT((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * 20 ) / 100, '0')),0))";

                        // Same columns, joins and filters as the SQL Server query for 24Q, written
                        // with IIF. The WHERE again limits rows to verified status 1 or 2 with a
                        // deposit below strValidPANRate.
                        strSQL = "SELECT TRN_CHALLAN.SL_NO                                        AS CHALLAN_SL_NO,\r\n" + "                                  TRN_DEDUCTEE_DETAILS.SL_NO                               AS DEDUCTEE_SL_NO," + strTableName + "." + strPAN +
                                           " AS DEDUCTEE_PAN, " + strTableName + "." + strName + " AS DEDUCTEE_NAME, MST_SECTION.SECTION_NO,\r\n" + "                                  TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, " + "\r\n                                  TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT," + "\r\n                                  TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT, " +
                                           "\r\n                                  IIF(" + strTableName + "." + strPAN + " = 'PANNOTAVBL' OR " + strTableName + "." + strPAN + " = 'PANAPPLIED' OR " + strTableName + "." + strPAN + " = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2), 20)          AS RATE," + strValidPANRate + "                                  AS ACTUAL_TAX_AMOUNT,'" + strFAYearLiteral + "' AS FA_YEAR,'" + strQuarterLiteral +
                                           "' AS QTR,'" + strFormNoLiteral + "'                                    AS FORM_NO,\r\n" + "                                       '' AS IMPORT_DETAILS" + " FROM  ((((TRN_DEDUCTEE_DETAILS " + "\r\n                        INNER JOIN " + strTableName +
                                           "\r\n                            ON TRN_DEDUCTEE_DETAILS.PARTY_ID = " + strTableName + "." + strFldID + ") " + "\r\n                        INNER JOIN TRN_CHALLAN" +
                                           "\r\n                            ON  TRN_DEDUCTEE_DETAILS.CHALLAN_ID     = TRN_CHALLAN.CHALLAN_ID)" + "\r\n" + "                        INNER JOIN MST_SECTION" +
                                           "\r\n                            ON TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_SECTION.SECTION_ID ) " + "\r\n" + "                        LEFT JOIN MST_VERIFIED_PAN" +
                                           "\r\n                            ON  " + strTableName + "." + strPAN + " = MST_VERIFIED_PAN.PAN) WHERE  TRN_DEDUCTEE_DETAILS.PAYMENT_DATE IS NOT NULL " + "\r\n" +
                                           "                       AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID    = " + BasicInfoID + " AND    MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2) " + "\r\n" +
                                           "                       AND    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT < " + strValidPANRate + " ";
                    }
                }
                else
                {
                    // Non-24Q rows also join MST_NONSALARY_TAX_SLAB on section, which adds a fifth
                    // join and a fifth opening parenthesis in FROM. A row qualifies when its PAN
                    // has verified status 1 or 2 or its REASON_ID is in the fixed list, and its
                    // deposit is below the computed amount. A row that qualifies only by
                    // REASON_ID, with a PAN that is not a placeholder, gets its amount from the
                    // later branches of the CASE.
                    if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                    {
                        // Expected tax picks one rate in this order. First, INVALID_PAN_RATE for a
                        // placeholder PAN or verified status 1 or 2. Otherwise,
                        // COMPLIANCE_HIGHER_RATE when the party's COMPLIANCE_HIGHER_RATE_FLAG is 1
                        // and the payment date is on or after the fixed cutoff literal. Otherwise,
                        // NON_COMPANY_RATE when the fourth PAN character (SUBSTRING is 1-based) is
                        // P or H, and COMPANY_RATE for anything else. Each amount is payment times
                        // rate over 100, rounded to whole units, so 25000 at a slab rate of 10
                        // gives 2500.
                        strValidPANRate = "CASE WHEN  " + strTableName + "." + strPAN + " = 'PANNOTAVBL'  OR " + strTableName + "." + strPAN + " = 'PANAPPLIED'  OR " + strTableName + "." + strPAN + " = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2)" +
                                                  "      THEN ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE ) / 100,0) \r\n                                          ELSE " +
                                                  " CASE\r\n\t\t\t                                        WHEN " + strTableName +
                                                  ".COMPLIANCE_HIGHER_RATE_FLAG = 1 AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= '07/01/2021' THEN Round(( trn_deductee_details.payment_amount *\r\n                                                                             mst_nonsalary_tax_slab.COMPLIANCE_HIGHER_RATE ) / 100, 0)\r\n" +
                                                  "                                               ELSE CASE WHEN SUBSTRING(" + strTableName + "." + strPAN + ", 4, 1) = 'P' OR SUBSTRING(" + strTableName + "." + strPAN +
                                                  ", 4, 1) = 'H'                THEN ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE ) / 100,0) \r\n" + "                                                    ELSE ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.COMPANY_RATE ) / 100,0)\r\n" +
                                                  "                                               END \r\n" + "                                               END\r\n" + "                                     END ";

                        // RATE must follow the same branch order as strValidPANRate, so the listed
                        // rate and the amount always come from the same branch. The slab join,
                        // together with the BETWEEN on FROM_DATE and TO_DATE, picks the slab row
                        // in force on the payment date. A payment outside every slab range is not
                        // listed.
                        strSQL = "SELECT TRN_CHALLAN.SL_NO                                        AS CHALLAN_SL_NO,\r\n" + "                                      TRN_DEDUCTEE_DETAILS.SL_NO                               AS DEDUCTEE_SL_NO," +
                                            strTableName + "." + strPAN + "                     AS DEDUCTEE_PAN, " + strTableName + "." + strName +
                                            "                    AS DEDUCTEE_NAME, MST_SECTION.SECTION_NO,\r\n" + "                                      TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, " + "\r\n                                      TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT," +
                                            "\r\n                                      TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT, " + "\r\n                                      CASE WHEN  " + strTableName + "." + strPAN +
                                            " = 'PANNOTAVBL' OR " + strTableName + "." + strPAN + " = 'PANAPPLIED' OR " + strTableName + "." + strPAN +
                                            " = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2) THEN MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE\r\n" + "                                            ELSE  CASE\r\n" + "                                                    WHEN " + strTableName +
                                            ".COMPLIANCE_HIGHER_RATE_FLAG = 1 AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= '07/01/2021' THEN MST_NONSALARY_TAX_SLAB.COMPLIANCE_HIGHER_RATE\r\n" +
                                            "                                                                             \r\n" + "                                               ELSE CASE WHEN SUBSTRING(" + strTableName + "." + strPAN +
                                            ", 4, 1) = 'P' OR SUBSTRING(" + strTableName + "." + strPAN + ", 4, 1) = 'H' \r\n" + "                                                  THEN MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE \r\n" + "                                                     ELSE MST_NONSALARY_TAX_SLAB.COMPANY_RATE\r\n" +
                                            "                                                END\r\n" + "                                                END\r\n" + "                                      END" + "                                                      AS RATE," +
                                            strValidPANRate + "                                         AS ACTUAL_TAX_AMOUNT,'" + strFAYearLiteral + "'                                    AS FA_YEAR,'" + strQuarterLiteral + "'                                   AS QTR,'" + strFormNoLiteral + "'                                    AS FORM_NO,\r\n" +
                                            "                                       '' AS IMPORT_DETAILS" + " FROM  (((((TRN_DEDUCTEE_DETAILS " + "\r\n                                   INNER JOIN " + strTableName +
                                            "\r\n                                        ON TRN_DEDUCTEE_DETAILS.PARTY_ID = " + strTableName + "." + strFldID + ") " + "\r\n" + "                                   INNER JOIN TRN_CHALLAN" +
                                            "\r\n                                        ON  TRN_DEDUCTEE_DETAILS.CHALLAN_ID     = TRN_CHALLAN.CHALLAN_ID)" + "\r\n" + "                                   INNER JOIN MST_NONSALARY_TAX_SLAB" +
                                            "\r\n                                        ON  TRN_DEDUCTEE_DETAILS.SECTION_ID = MST_NONSALARY_TAX_SLAB.SECTION_ID)  " + "\r\n" +
                                            "                                   INNER JOIN MST_SECTION" + "\r\n                                        ON TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_SECTION.SECTION_ID ) " + "\r\n" +
                                            "                                   LEFT JOIN MST_VERIFIED_PAN" + "\r\n                                        ON  " + strTableName + "." + strPAN +
                                            " = MST_VERIFIED_PAN.PAN) WHERE  TRN_DEDUCTEE_DETAILS.PAYMENT_DATE BETWEEN MST_NONSALARY_TAX_SLAB.FROM_DATE AND MST_NONSALARY_TAX_SLAB.TO_DATE  " + "\r\n" +
                                            "                           AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE IS NOT NULL " + "\r\n" + "                           AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID    = " + BasicInfoID + " AND    (MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2) OR TRN_DEDUCTEE_DETAILS.REASON_ID IN (3,7,15,4,12,17,20)) " + "\r\n" +
                                            "                           AND    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT < " + strValidPANRate + " ";
                    }

                    else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                    {
                        // Access version of the same four-way rate choice, using nested IIFs in
                        // the same order as the CASE, with MID in place of SUBSTRING at the same
                        // 1-based position. The cutoff date is wrapped on both sides in the
                        // delimiter returned by cmnService.J_DateOperator, where the SQL Server
                        // text uses single quotes. Each amount passes through VAL(FORMAT(...,
                        // '0')) before ROUND.
                        strValidPANRate = "IIF(" + strTableName + "." + strPAN + " = 'PANNOTAVBL' OR " + strTableName + "." + strPAN + " = 'PANAPPLIED' OR " + strTableName + "." + strPAN + " = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2), " +
                                          "ROUND(VAL(FORMAT((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE ) / 100, '0')),0), \r\n                                           iif(" +
                                          strTableName + ".COMPLIANCE_HIGHER_RATE_FLAG = 1 AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + "07/01/2021" + cmnService.J_DateOperator() +
                                          ", Round(Val(Format(( trn_deductee_details.payment_amount * mst_nonsalary_tax_slab.COMPLIANCE_HIGHER_RATE) / 100, '0')), 0),\r\n" + "                                    IIF(MID(" + strTableName + "." + strPAN +
                                          ", 4, 1) = 'P' OR MID(" + strTableName + "." + strPAN + ", 4, 1) = 'H', ROUND(VAL(FORMAT((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE ) / 100, '0')),0), \r\n" +
                                          "                                    ROUND(VAL(FORMAT((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.COMPANY_RATE ) / 100, '0')),0))))";

                        // Same query shape as the SQL Server non-24Q text, including the slab-date
                        // BETWEEN and the REASON_ID alternative. The RATE column is built from
                        // nested IIFs in the order used in strValidPANRate.
                        strSQL = "SELECT TRN_CHALLAN.SL_NO                                        AS CHALLAN_SL_NO,\r\n" + "                                  TRN_DEDUCTEE_DETAILS.SL_NO                               AS DEDUCTEE_SL_NO," + strTableName + "." + strPAN +
                                           " AS DEDUCTEE_PAN, " + strTableName + "." + strName + " AS DEDUCTEE_NAME, MST_SECTION.SECTION_NO,\r\n" + "                                  TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, " + "\r\n                                  TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT," + "\r\n                                  TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT, " +
                                           "\r\n                                  IIF(" + strTableName + "." + strPAN + " = 'PANNOTAVBL' OR " + strTableName + "." + strPAN + " = 'PANAPPLIED' OR " + strTableName + "." + strPAN + " = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2), MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE,  " +
                                           "\r\n                                              IIF(" + strTableName + ".COMPLIANCE_HIGHER_RATE_FLAG = 1 AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + "07/01/2021" + cmnService.J_DateOperator() + ", mst_nonsalary_tax_slab.COMPLIANCE_HIGHER_RATE,\r\n" + "                                           IIF(MID(" + strTableName + "." + strPAN +
                                           ", 4, 1) = 'P' OR MID(" + strTableName + "." + strPAN + ", 4, 1) = 'H', MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE, " + "\r\n                                               MST_NONSALARY_TAX_SLAB.COMPANY_RATE))\r\n" + "                                      )          AS RATE," +
                                           strValidPANRate + "                                  AS ACTUAL_TAX_AMOUNT,'" + strFAYearLiteral + "' AS FA_YEAR,'" + strQuarterLiteral + "' AS QTR,'" + strFormNoLiteral + "'                                    AS FORM_NO,\r\n" + "                                       '' AS IMPORT_DETAILS" + " FROM  (((((TRN_DEDUCTEE_DETAILS " + "\r\n                        INNER JOIN " + strTableName +
                                           "\r\n                            ON TRN_DEDUCTEE_DETAILS.PARTY_ID = " + strTableName + "." + strFldID + ") " + "\r\n" + "                        INNER JOIN TRN_CHALLAN" + "\r\n                            ON  TRN_DEDUCTEE_DETAILS.CHALLAN_ID     = TRN_CHALLAN.CHALLAN_ID)" + "\r\n" + "                        INNER JOIN MST_NONSALARY_TAX_SLAB" +
                                           "\r\n                            ON  TRN_DEDUCTEE_DETAILS.SECTION_ID = MST_NONSALARY_TAX_SLAB.SECTION_ID)  " + "\r\n" + "                        INNER JOIN MST_SECTION" + "\r\n                            ON TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_SECTION.SECTION_ID ) " + "\r\n" +
                                           "                        LEFT JOIN MST_VERIFIED_PAN" + "\r\n                            ON  " + strTableName + "." + strPAN + " = MST_VERIFIED_PAN.PAN) WHERE  TRN_DEDUCTEE_DETAILS.PAYMENT_DATE BETWEEN MST_NONSALARY_TAX_SLAB.FROM_DATE AND MST_NONSALARY_TAX_SLAB.TO_DATE  " + "\r\n" +
                                           "                           AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE IS NOT NULL " + "\r\n" + "                           AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID    = " + BasicInfoID + " AND    (MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2) OR TRN_DEDUCTEE_DETAILS.REASON_ID IN (3,7,15,4,12,17,20)) " + "\r\n" +
                                           "                           AND    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT < " + strValidPANRate + " ";
                    }
                }

                // A positive intSectionNo is compared with MST_SECTION.SECTION_ID; zero or a
                // negative value adds no section filter.
                if (intSectionNo > 0)
                    strSQL += " AND MST_SECTION.SECTION_ID =" + intSectionNo + " ";
                // Name and PAN filters are prefix matches, so a value of AB becomes LIKE 'AB%'. A
                // null argument passes the != "" test and turns into LIKE '%', which keeps every
                // row whose column is not NULL.
                if (strDeducteeName != "")
                    strSQL = strSQL + " AND " + strTableName + "." + strName + " LIKE '" + (strDeducteeName ?? "").Replace("'", "''") + "%'";
                // The PAN prefix is quoted the same way as the name, with each single quote
                // doubled.
                if (strDeducteePAN != "")
                    strSQL = strSQL + " AND " + strTableName + "." + strPAN + "  LIKE '" + (strDeducteePAN ?? "").Replace("'", "''") + "%'";
                // ORDER BY must come last, after every optional AND. Rows are ordered by challan
                // serial, then by deductee serial within each challan.
                strSQL = strSQL + " ORDER BY TRN_CHALLAN.SL_NO, TRN_DEDUCTEE_DETAILS.SL_NO ";

                // The period in the header comes from TdsMan's quarter start and end helpers,
                // which are given the raw quarter and year strings rather than the quote-escaped
                // copies.
                TextObj = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
                TextObj.Text = "From : " + TdsMan.T_ReturnQuarterStartDate(strQuarter, strFAYear) + " To : " + TdsMan.T_ReturnQuarterEndDate(strQuarter, strFAYear);

                // The title and the company TAN reach the report as named parameters rather than
                // through text objects.
                string[,] ParametersArray = { { "txtReportTitle", "Short Deduction" }, { "txtCompanyTANNo", strCompanyTAN } };
                // Sets this dialog's mouse pointer to the default arrow before the preview is
                // opened.
                Cursor = Cursors.Default;
                // As with the search report, the preview is owned by T_pCurrentForm and runs the
                // strSQL built above.
                rptService.J_PreviewReport(ref rptcls, TDSMAN.Classes.TDSMAN.T_pCurrentForm, strSQL, ParametersArray);
            }
            catch (Exception ex)
            {
                // A failure while building the header, running the query or opening the preview
                // produces only this message.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
