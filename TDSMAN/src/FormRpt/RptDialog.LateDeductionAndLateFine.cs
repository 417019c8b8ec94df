/*
 * Builds and previews late-deduction and late-fine reports for a deductor's return, as members of
 * the RptDialog form. The three late-deduction methods each build a SELECT in the SQL Server or MS
 * Access dialect, chosen by J_Var.J_pDatabaseType. The SELECT lists deductee rows whose deducted
 * date is after the payment date, with a delay in months and a fee of 1% of tax deposited per
 * month of delay. The correction variants read their header values from COR_HDR_BATCH first, while
 * the regular variant takes them as arguments. Each method puts its query in the shared strSQL
 * field, and the Crystal variants put their report object in the shared rptcls field. The method
 * then passes these, with a table of control-name/text pairs, to rptService.J_PreviewReport or
 * J_PreviewReportRDLC. The late-fine method runs no query and wraps its string arguments in a
 * one-row DataTable instead.
 */
using System;
using TDSMAN.Classes;
using ZALVINOR;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.Common;
using Microsoft.Reporting.WinForms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// This method print Late deduction report for Correction Return.
        /// </summary>
        /// <param name="BasicInfoID">unique Deductor ID</param>
        /// <param name="strDeducteeName">Deductee name</param>
        /// <param name="strDeducteePAN">Deductee PAN</param>
        /// <param name="ReportFooter">report footer</param>
        public void PrintLateDeductionCorr(long BasicInfoID, string strDeducteeName, string strDeducteePAN, string ReportFooter)
        {
            // Creates the Crystal late-deduction report. Storing it in the shared rptcls field
            // lets the text object below be set on it and lets it be passed by ref to the preview
            // service.
            TDSMAN.Reports.Transaction.crLateDeduction Obj = new TDSMAN.Reports.Transaction.crLateDeduction();
            rptcls = Obj;
            // For a correction return, BasicInfoID is used as the COR_HDR_BATCH.BATCH_HEADER_ID.
            // This lookup gets the financial year through the batch's ASST_ID. Convert.ToString
            // turns a missing row or DBNull into an empty string, so the Replace calls below never
            // see null.
            string strFAYear = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MST_ASSESSMENT.FA_YEAR FROM COR_HDR_BATCH, MST_ASSESSMENT WHERE COR_HDR_BATCH.ASST_ID = MST_ASSESSMENT.ASST_ID AND COR_HDR_BATCH.BATCH_HEADER_ID =" + BasicInfoID));
            // Quarter of the batch. It is used both as a literal QTR column in the result and to
            // work out the quarter's start and end dates for the header.
            string strQuarter = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT QTR FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID =" + BasicInfoID));
            // Form number of the batch. It is only echoed into the FORM_NO column; unlike the
            // regular RDLC method, this variant always reads deductee name and PAN from
            // COR_TRN_DEDUCTEE_DETAILS.
            string strFormNo = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID =" + BasicInfoID));
            // Builds the header text as company name followed by the TAN in square brackets, for
            // example "ABC LTD[ABCD12345E]". The join through BATCH_HEADER_ID picks the company
            // row of this batch.
            string strCompanyTAN = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COMPANY_NAME + '[' + TAN_NO + ']' FROM COR_HDR_BATCH, COR_HDR_COMPANY WHERE COR_HDR_BATCH.BATCH_HEADER_ID = COR_HDR_COMPANY.BATCH_HEADER_ID AND COR_HDR_BATCH.BATCH_HEADER_ID =" + BasicInfoID));

            // The two branches differ only in date handling. SQL Server parses the stored dates
            // with CONVERT style 103 (dd/mm/yyyy). Access uses DATEDIFF('m') on columns formatted
            // by cmnService.J_SQLDBFormat. TOTAL_DELAY is 1 plus the month boundaries crossed. For
            // example, payment 15/04 and deduction 02/06 cross 2 boundaries, giving 3 months and,
            // on 10000 deposited, a LATE_FEE of 10000 × 0.01 × 3 = 300. The header values are
            // injected as quoted literals with single quotes doubled.
            if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                strSQL = @"SELECT  COR_TRN_CHALLAN.SL_NO         AS CHALLAN_SL_NO,
                                       COR_TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO,
                                       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, 
                                       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME,                                  
                                       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,
                                       COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,
                                       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 
                                       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS DED_DUE_DATE, 
                                       COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 1 + DATEDIFF(MONTH,CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 103),CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103))  AS TOTAL_DELAY, COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * 0.01 * ( 1 + DATEDIFF(MONTH,CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 103),CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)))  AS LATE_FEE,'" + strFAYear.Replace("'", "''") + @"' AS FA_YEAR,'" + strQuarter.Replace("'", "''") + @"' AS QTR,'" + strFormNo.Replace("'", "''") + @"' AS FORM_NO,
                                  '' AS IMPORT_DETAILS,'" + (ReportFooter ?? "").Replace("'", "''") + @"' AS REPORT_FOOTER 
                           FROM    COR_TRN_DEDUCTEE_DETAILS, 
                                   COR_TRN_CHALLAN
                           WHERE   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID = COR_TRN_CHALLAN.TRN_CHALLAN_ID
                           AND     COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL 
                           AND     COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE  > COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE
                           AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID    = " + BasicInfoID + @" ";

            else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                strSQL = @"SELECT  COR_TRN_CHALLAN.SL_NO         AS CHALLAN_SL_NO,
                                       COR_TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO,
                                       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, 
                                       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME,                                  
                                       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,
                                       COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,
                                       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 
                                       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS DED_DUE_DATE, 
                                       COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 1 + DATEDIFF('m'," + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @"," + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @") AS TOTAL_DELAY, COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * 0.01 * ( 1 + DATEDIFF('m'," + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @"," + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @")) AS LATE_FEE ,'" + strFAYear.Replace("'", "''") + @"' AS FA_YEAR,'" + strQuarter.Replace("'", "''") + @"' AS QTR,'" + strFormNo.Replace("'", "''") + @"' AS FORM_NO,
                                  '' AS IMPORT_DETAILS,'" + (ReportFooter ?? "").Replace("'", "''") + @"' AS REPORT_FOOTER 
                           FROM    COR_TRN_DEDUCTEE_DETAILS, 
                                   COR_TRN_CHALLAN
                           WHERE   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID = COR_TRN_CHALLAN.TRN_CHALLAN_ID
                           AND     COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL 
                           AND     COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE  > COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE
                           AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID    = " + BasicInfoID + @" ";

            // A non-empty name adds a prefix match, so "ABC" also matches "ABC TRADERS". A null
            // name passes this test and becomes LIKE '%', which drops rows whose name is NULL.
            if (strDeducteeName != "")
                strSQL = strSQL + " AND COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME LIKE '" + (strDeducteeName ?? "").Replace("'", "''") + "%'";
            // The PAN filter is added whenever a PAN is given, with or without a name filter.
            if (strDeducteePAN != "")
                strSQL = strSQL + " AND COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN LIKE '" + (strDeducteePAN ?? "").Replace("'", "''") + "%'";
            // ORDER BY is appended last because it must follow every optional WHERE condition. It
            // groups deductee rows under their challan in serial order.
            strSQL = strSQL + " ORDER BY COR_TRN_CHALLAN.SL_NO, COR_TRN_DEDUCTEE_DETAILS.SL_NO ";
            // The period text is set directly on the object named txtFromToDate in section index 2
            // of the report. If the report layout moves or renames that object, this cast or
            // lookup fails.
            TextObject uaa = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
            // The quarter and financial year are read from the batch above. The dates shown
            // therefore come from TdsMan's quarter helpers, not from the row data.
            uaa.Text = "From : " + TdsMan.T_ReturnQuarterStartDate(strQuarter, strFAYear) + " To : " + TdsMan.T_ReturnQuarterEndDate(strQuarter, strFAYear);
            // Each pair gives a report control name and the text to put in it. The preview service
            // applies these alongside the query, so the names must exist in crLateDeduction.
            string[,] strControlControlTarget = {    
                                                {   "txtReportTitle", "Late Deduction (Correction Return)" },
                                                {   "txtCompanyTANNo", strCompanyTAN }
                                            };
            // The cursor is reset before the preview opens so that a wait cursor set by the caller
            // does not stay over the report viewer.
            this.Cursor = Cursors.Default;
            // The preview receives the report by ref together with the current form, the finished
            // SQL and the control texts; running the query is left to rptService.
            rptService.J_PreviewReport(ref rptcls, TDSMAN.Classes.TDSMAN.T_pCurrentForm, strSQL, strControlControlTarget);
        }

        /// <summary>
        /// This method print Late deduction report for Regular Return.
        /// </summary>
        /// <param name="BasicInfoID">unique Deductor ID</param>
        /// <param name="strDeducteeName">Deductee name</param>
        /// <param name="strDeducteePAN">Deductee PAN</param>
        /// <param name="ReportFooter">report footer</param>
        public void PrintLateDeductionRegular_RDLC(long BasicInfoID, string strFormNo, string strQuarter, string strFAYear, string strDeducteeName, string strDeducteePAN, string strCompanyTAN, string ReportFooter)
        {
            // These four names are put straight into the SQL text. They decide which master table
            // supplies the party's name and PAN and how it joins to TRN_DEDUCTEE_DETAILS.PARTY_ID.
            string strPartyTableName = "";
            string strPartyNameColumn = "";
            string strPartyPanColumn = "";
            string strPartyIdColumn = "";
            // Only an exact "24Q" selects the employee master. Any other value, including null or
            // lowercase, falls through to the deductee master.
            if (strFormNo == "24Q")
            {
                // The employee master's columns are aliased below to DEDUCTEE_PAN and
                // DEDUCTEE_NAME, so the same RDLC fields work for both forms.
                strPartyTableName = "MST_EMPLOYEE";
                strPartyNameColumn = "EMPLOYEE_NAME";
                strPartyPanColumn = "EMPLOYEE_PAN";
                strPartyIdColumn = "EMPLOYEE_ID";
            }
            else
            {
                // Deductee master columns used for every form other than 24Q.
                strPartyTableName = "MST_DEDUCTEE";
                strPartyNameColumn = "DEDUCTEE_NAME";
                strPartyPanColumn = "DEDUCTEE_PAN";
                strPartyIdColumn = "DEDUCTEE_ID";
            }


            // This is the same delay and fee calculation as the correction queries. Here rows are
            // tied to TRN_BASIC_INFO by BASIC_INFO_ID, and name and PAN come from the chosen
            // master table. Rows without a matching master record or challan are left out by the
            // inner joins.
            if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                strSQL = @"SELECT  TRN_CHALLAN.SL_NO          AS CHALLAN_SL_NO,
                                       TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO," + strPartyTableName + "." + strPartyPanColumn + @"  AS DEDUCTEE_PAN, " + strPartyTableName + "." + strPartyNameColumn + @" AS DEDUCTEE_NAME, TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,
                                       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT,
                                       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS PAYMENT_DATE, 
                                       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS DED_DUE_DATE, 
                                       TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 1 + DATEDIFF(MONTH,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 103),CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103))  AS TOTAL_DELAY, TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * 0.01 * ( 1 + DATEDIFF(MONTH,CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 103),CONVERT(DATETIME, TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)))  AS LATE_FEE ,'" + (strFAYear ?? "").Replace("'", "''") + @"'  AS FA_YEAR,'" + (strQuarter ?? "").Replace("'", "''") + @"' AS QTR,'" + (strFormNo ?? "").Replace("'", "''") + @"'  AS FORM_NO, 
                                '' AS IMPORT_DETAILS,'" + (ReportFooter ?? "").Replace("'", "''") + @"' AS REPORT_FOOTER 
                           FROM    TRN_DEDUCTEE_DETAILS,                       
                                   TRN_CHALLAN, 
                                   TRN_BASIC_INFO," + strPartyTableName + @" WHERE   TRN_DEDUCTEE_DETAILS.PARTY_ID   = " + strPartyTableName + "." + strPartyIdColumn + @"  AND     TRN_DEDUCTEE_DETAILS.CHALLAN_ID = TRN_CHALLAN.CHALLAN_ID 
                              AND     TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID       = TRN_BASIC_INFO.BASIC_INFO_ID 
                              AND      TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL 
                              AND      TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE  > TRN_DEDUCTEE_DETAILS.PAYMENT_DATE
                              AND     TRN_BASIC_INFO.BASIC_INFO_ID    = " + BasicInfoID + @" ";

            else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                strSQL = @"SELECT  TRN_CHALLAN.SL_NO          AS CHALLAN_SL_NO,
                                       TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO," + strPartyTableName + "." + strPartyPanColumn + @"  AS DEDUCTEE_PAN, " + strPartyTableName + "." + strPartyNameColumn + @" AS DEDUCTEE_NAME, TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,
                                       TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS TAX_DEPOSITED_AMOUNT,
                                       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 
                                       TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS DED_DUE_DATE, 
                                       TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 1 + DATEDIFF('m'," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @"," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @") AS TOTAL_DELAY, TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * 0.01 * ( 1 + DATEDIFF('m'," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @"," + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @")) AS LATE_FEE,'" + (strFAYear ?? "").Replace("'", "''") + @"'  AS FA_YEAR,'" + (strQuarter ?? "").Replace("'", "''") + @"' AS QTR,'" + (strFormNo ?? "").Replace("'", "''") + @"'  AS FORM_NO, 
                                '' AS IMPORT_DETAILS,'" + (ReportFooter ?? "").Replace("'", "''") + @"' AS REPORT_FOOTER 
                          FROM    TRN_DEDUCTEE_DETAILS,                       
                                  TRN_CHALLAN, 
                                  TRN_BASIC_INFO," + strPartyTableName + @" WHERE   TRN_DEDUCTEE_DETAILS.PARTY_ID   = " + strPartyTableName + "." + strPartyIdColumn + @"  AND     TRN_DEDUCTEE_DETAILS.CHALLAN_ID = TRN_CHALLAN.CHALLAN_ID 
                          AND      TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID       = TRN_BASIC_INFO.BASIC_INFO_ID 
                          AND      TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL 
                          AND      TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE  > TRN_DEDUCTEE_DETAILS.PAYMENT_DATE
                          AND      TRN_BASIC_INFO.BASIC_INFO_ID    = " + BasicInfoID + @" ";

            // The name filter runs on the master table column chosen above, not on
            // TRN_DEDUCTEE_DETAILS. A 24Q report therefore filters on EMPLOYEE_NAME.
            if (strDeducteeName != "")
                strSQL = strSQL + " AND " + strPartyTableName + "." + strPartyNameColumn + " LIKE '" + (strDeducteeName ?? "").Replace("'", "''") + "%'";
            // The PAN prefix filter likewise runs on the master table's PAN column. It is combined
            // with AND, so giving both name and PAN narrows the result to rows that match both.
            if (strDeducteePAN != "")
                strSQL = strSQL + " AND " + strPartyTableName + "." + strPartyPanColumn + " LIKE '" + (strDeducteePAN ?? "").Replace("'", "''") + "%'";
            // Sorting by challan serial and then deductee serial must come after the optional
            // filters to keep the statement valid.
            strSQL = strSQL + " ORDER BY TRN_CHALLAN.SL_NO, TRN_DEDUCTEE_DETAILS.SL_NO ";
            // The cursor is reset before the viewer opens.
            this.Cursor = Cursors.Default;
            // RDLC parameters use different control names from the Crystal path. The caption joins
            // TAN, year and quarter into one string because the RDLC report has no separate
            // company field.
            string[,] strControlControlTarget = {
                                                {   "ReportHeader", "Late Deduction" },
                                                {   "ReportCaption", strCompanyTAN + " FA. Year : " + strFAYear + " Qtr : " + strQuarter},
                                                {   "ReportFromToDate", "From : " + TdsMan.T_ReturnQuarterStartDate(strQuarter, strFAYear) + " To : " + TdsMan.T_ReturnQuarterEndDate(strQuarter, strFAYear) },
                                                {   "ReportFormNo", "Form No : " + strFormNo}
                                            };
            // The regular and correction RDLC methods both use the report file
            // crLateDeduction.rdlc and the dataset name "DataSet1". The query's column aliases
            // must therefore match that dataset's fields.
            J_PreviewReportRDLC("\\Reports\\crLateDeduction.rdlc", "DataSet1", strSQL, strControlControlTarget);
        }

        /// <summary>
        /// This method print Late deduction report for Correction Return.
        /// </summary>
        /// <param name="BasicInfoID">unique Deductor ID</param>
        /// <param name="strDeducteeName">Deductee name</param>
        /// <param name="strDeducteePAN">Deductee PAN</param>
        /// <param name="ReportFooter">report footer</param>
        public void PrintLateDeductionCorr_RDLC(long BasicInfoID, string strDeducteeName, string strDeducteePAN, string ReportFooter)
        {
            // Same batch lookups as the Crystal correction method. An unknown BasicInfoID leaves
            // these strings empty, so the header shows blanks and the date helpers get empty
            // inputs.
            string strFAYear = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MST_ASSESSMENT.FA_YEAR FROM COR_HDR_BATCH, MST_ASSESSMENT WHERE COR_HDR_BATCH.ASST_ID = MST_ASSESSMENT.ASST_ID AND COR_HDR_BATCH.BATCH_HEADER_ID =" + BasicInfoID));
            // The quarter drives both the QTR column and the From/To header dates.
            string strQuarter = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT QTR FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID =" + BasicInfoID));
            // The form number is only displayed. Correction rows always take name and PAN from
            // COR_TRN_DEDUCTEE_DETAILS whatever the form.
            string strFormNo = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID =" + BasicInfoID));
            // Company name with the TAN in brackets. It becomes the first part of the
            // ReportCaption text below.
            string strCompanyTAN = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COMPANY_NAME + '[' + TAN_NO + ']' FROM COR_HDR_BATCH, COR_HDR_COMPANY WHERE COR_HDR_BATCH.BATCH_HEADER_ID = COR_HDR_COMPANY.BATCH_HEADER_ID AND COR_HDR_BATCH.BATCH_HEADER_ID =" + BasicInfoID));

            // The dialect split matches the Crystal correction method. SQL Server parses dates as
            // dd/mm/yyyy with style 103 and Access formats them through cmnService. Delay months
            // are counted as 1 + DATEDIFF in months, and LATE_FEE is 1% of tax deposited per delay
            // month.
            if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                strSQL = @"SELECT  COR_TRN_CHALLAN.SL_NO         AS CHALLAN_SL_NO,
                                       COR_TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO,
                                       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, 
                                       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME,                                  
                                       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,
                                       COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,
                                       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 
                                       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS DED_DUE_DATE, 
                                       COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 1 + DATEDIFF(MONTH,CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 103),CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103))  AS TOTAL_DELAY, COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * 0.01 * ( 1 + DATEDIFF(MONTH,CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 103),CONVERT(DATETIME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 103)))  AS LATE_FEE,'" + strFAYear.Replace("'", "''") + @"' AS FA_YEAR,'" + strQuarter.Replace("'", "''") + @"' AS QTR,'" + strFormNo.Replace("'", "''") + @"' AS FORM_NO,
                                  '' AS IMPORT_DETAILS,'" + (ReportFooter ?? "").Replace("'", "''") + @"' AS REPORT_FOOTER 
                           FROM    COR_TRN_DEDUCTEE_DETAILS, 
                                   COR_TRN_CHALLAN
                           WHERE   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID = COR_TRN_CHALLAN.TRN_CHALLAN_ID
                           AND     COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL 
                           AND     COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE  > COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE
                           AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID    = " + BasicInfoID + @" ";

            else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                strSQL = @"SELECT  COR_TRN_CHALLAN.SL_NO         AS CHALLAN_SL_NO,
                                       COR_TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO,
                                       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, 
                                       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME,                                  
                                       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,
                                       COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,
                                       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 
                                       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE AS DED_DUE_DATE, 
                                       COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 1 + DATEDIFF('m'," + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @"," + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @") AS TOTAL_DELAY, COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * 0.01 * ( 1 + DATEDIFF('m'," + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @"," + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + @")) AS LATE_FEE ,'" + strFAYear.Replace("'", "''") + @"' AS FA_YEAR,'" + strQuarter.Replace("'", "''") + @"' AS QTR,'" + strFormNo.Replace("'", "''") + @"' AS FORM_NO,
                                  '' AS IMPORT_DETAILS,'" + (ReportFooter ?? "").Replace("'", "''") + @"' AS REPORT_FOOTER 
                           FROM    COR_TRN_DEDUCTEE_DETAILS, 
                                   COR_TRN_CHALLAN
                           WHERE   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID = COR_TRN_CHALLAN.TRN_CHALLAN_ID
                           AND     COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL 
                           AND     COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE  > COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE
                           AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID    = " + BasicInfoID + @" ";

            // Prefix match on the correction row's own deductee name. An empty string skips the
            // filter.
            if (strDeducteeName != "")
                strSQL = strSQL + " AND COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME LIKE '" + (strDeducteeName ?? "").Replace("'", "''") + "%'";
            // Prefix match on the correction row's own PAN, added independently of the name
            // filter.
            if (strDeducteePAN != "")
                strSQL = strSQL + " AND COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN LIKE '" + (strDeducteePAN ?? "").Replace("'", "''") + "%'";
            // Orders by challan then deductee serial, appended after any filters.
            strSQL = strSQL + " ORDER BY COR_TRN_CHALLAN.SL_NO, COR_TRN_DEDUCTEE_DETAILS.SL_NO ";
            // The cursor is reset before the RDLC viewer opens.
            this.Cursor = Cursors.Default;
            // The title differs from the regular RDLC method only by the "(Correction Return)"
            // suffix. This text is the only thing telling the two kinds of report apart on screen.
            string[,] strControlControlTarget = {    
                                                {   "ReportHeader", "Late Deduction (Correction Return)" },
                                                {   "ReportCaption", strCompanyTAN + " FA. Year : " + strFAYear + " Qtr : " + strQuarter},
                                                {   "ReportFromToDate", "From : " + TdsMan.T_ReturnQuarterStartDate(strQuarter, strFAYear) + " To : " + TdsMan.T_ReturnQuarterEndDate(strQuarter, strFAYear)},
                                                {   "ReportFormNo", "Form No : " + strFormNo}
                                            }; 
            // Uses the same RDLC layout and dataset name as the regular variant, so the correction
            // query must produce the same column aliases.
            J_PreviewReportRDLC("\\Reports\\crLateDeduction.rdlc", "DataSet1", strSQL, strControlControlTarget);
        }

        /// <summary>
        /// This method print Late filing report
        /// </summary>
        /// <param name="strFormNo">Form number</param>
        /// <param name="strQuarter">Quarter</param>
        /// <param name="strFAYear">Financial year</param>
        /// <param name="strCompanyTAN">Deductor TAN</param>
        /// <param name="strScheduleLastDate">Schedule last date</param>
        /// <param name="strNoOfDelayDays">No of delay days</param>
        /// <param name="strLateFee">Late fee</param>
        /// <param name="strFeeAlreadyPaid">Fee already paid</param>
        /// <param name="strPayableFee">Payable fee</param>
        public void PrintLateFineRegularReturn(string strFormNo, string strQuarter, string strFAYear, string strCompanyTAN, string strScheduleLastDate, string strNoOfDelayDays, string strLateFee, string strFeeAlreadyPaid, string strPayableFee, string strDateofFiling)
        {
            // This report takes all its figures from arguments; the method runs no database query.
            TDSMAN.Reports.Transaction.crLateFine Obj = new TDSMAN.Reports.Transaction.crLateFine();
            // Stored in the shared rptcls field so the preview service can receive it by ref.
            rptcls = Obj;

            TextObject uaa;
            // Section index 2 must hold a text object named txtFromToDate, or the cast or lookup
            // fails.
            uaa = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
            // Period text built from the quarter and financial year arguments through TdsMan's
            // quarter date helpers.
            uaa.Text = "From : " + TdsMan.T_ReturnQuarterStartDate(strQuarter, strFAYear) + " To : " + TdsMan.T_ReturnQuarterEndDate(strQuarter, strFAYear);
            // These pairs fill the report's text objects, and most of them repeat values that also
            // go into the data row below. strCompanyTAN appears only here and is not in the table.
            string[,] strControlControlTarget = {    
                                                {   "txtReportTitle", "Late Fine" },
                                                {   "txtCompanyTANNo", strCompanyTAN },
                                                {   "txtFormNo", strFormNo},
                                                {   "txtQuarter", strQuarter},
                                                {   "txtFAYear", strFAYear},
                                                {   "txtScheduleLastDate", strScheduleLastDate},
                                                {   "txtNoOfDelayDays", strNoOfDelayDays},
                                                {   "txtLateFee", strLateFee},
                                                {   "txtFeeAlreadyPaid", strFeeAlreadyPaid},
                                                {   "txtPayableFee", strPayableFee},
                                                {   "txtDateofFiling", strDateofFiling}
                                            };
            // The cursor is reset before the preview opens.
            this.Cursor = Cursors.Default;

            // A one-row DataSet stands in for a query result. The report reads its fields from
            // this table instead of from SQL.
            DataSet iDataSet = new DataSet();
            DataTable iDataTable = new DataTable();

            // Every column is a string, so the caller's formatting of dates, days and amounts is
            // shown unchanged. The column names must match the field names the report expects.
            iDataTable.Columns.Add("FormNo", typeof(String));
            iDataTable.Columns.Add("Quarter", typeof(String));
            iDataTable.Columns.Add("FAYear", typeof(String));
            iDataTable.Columns.Add("ScheduleLastDate", typeof(String));
            iDataTable.Columns.Add("NoOfDelayDays", typeof(String));
            iDataTable.Columns.Add("LateFee", typeof(String));
            iDataTable.Columns.Add("FeeAlreadyPaid", typeof(String));
            iDataTable.Columns.Add("PayableFee", typeof(String));
            iDataTable.Columns.Add("DateofFiling", typeof(String));

            // The values are positional and follow the Columns.Add order exactly, so any column
            // added or moved above must also be added or moved here. Null arguments become null
            // cells in the row.
            iDataTable.Rows.Add(strFormNo, strQuarter, strFAYear, strScheduleLastDate, strNoOfDelayDays, strLateFee, strFeeAlreadyPaid, strPayableFee, strDateofFiling);
            // The table is added to the DataSet because the preview overload used below takes a
            // DataSet, not a DataTable.
            iDataSet.Tables.Add(iDataTable);

            // This overload of J_PreviewReport receives the in-memory DataSet in place of a SQL
            // string, along with the same control-text pairs used by the other previews.
            rptService.J_PreviewReport(ref rptcls, TDSMAN.Classes.TDSMAN.T_pCurrentForm, iDataSet, strControlControlTarget);
        }
    }
}
