/*
 * Builds the SQL for the dialog's email listings and sends it to one of two preview paths. One
 * path creates a Crystal Reports class and previews it through rptService.J_PreviewReport; the
 * other hands an .rdlc path and the data set name DataSet1 to J_PreviewReportRDLC. Each method
 * writes its statement into the shared strQueryString field, so the value left there belongs to
 * whichever method ran last. Syntax that differs by database (string concatenation, date
 * delimiters, lower-casing) comes from cmnService and J_Var.J_pDatabaseType when the method runs.
 * Filters are read from the two combo boxes, the From/To date boxes and the rows selected in
 * grdvDescription.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using TDSMAN.Classes;
using TDSMAN.Reports.Listing;
using TDSMAN.Reports.Transaction;
using System.Data.SqlClient;
using Microsoft.Win32;
using static TDSMAN.Classes.J_Var;
using TDSMAN.Properties;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        #region Consumption Report 
        private void PrintConsumptionReport()
        {

        }

        #endregion

        #region PrintEmailFormatReport
        /// <summary>
        /// Lists email format rows with their company and certificate description through the
        /// Crystal class crEmailFormatReport. The two-row array pairs the HTML_FORMAT = 1 and = 0
        /// tests with the texts Yes and No, and J_SQLDBFormat with Case_End turns it into the
        /// column expression aliased HTML_FORMAT, so the report shows a word instead of the stored
        /// number. No control value enters this query, so the dialog's company, form and date
        /// choices do not affect the listing.
        /// </summary>
        public void PrintEmailFormatReport()
        {
            //SQL Query To Display Reports
            string[,] J_preformattedArray =
            {
                {"SYS_EMAIL_FORMAT.HTML_FORMAT = 1", "F",   "Yes",  "T"},
                {"SYS_EMAIL_FORMAT.HTML_FORMAT = 0", "F",   "No",   "T"},
            };

            // The LEFT JOIN keeps formats whose COMPANY_ID finds no company, while the INNER JOIN
            // drops formats whose EMAIL_CERTIFICATE_ID has no match in MST_EMAIL_CERTIFICATES.
            // COMPANY is built as company name, '[', TAN number, ']' with the concatenation
            // operator for the current database. Rows are sorted by format id, then company name.
            strQueryString = "SELECT " +
                             " SYS_EMAIL_FORMAT.EMAIL_FORMAT_ID        AS EMAIL_FORMAT_ID, " +
                             " SYS_EMAIL_FORMAT.EMAIL_FORMAT_DESC      AS EMAIL_FORMAT_DESC, " +
                             " SYS_EMAIL_FORMAT.COMPANY_ID             AS COMPANY_ID, " +
                             " MST_COMPANY.COMPANY_NAME " + cmnService.J_ConcateSQLSyntaxOperator() +
                             " '[' " + cmnService.J_ConcateSQLSyntaxOperator() + " MST_COMPANY.TAN_NO " +
                             "" + cmnService.J_ConcateSQLSyntaxOperator() + " ']' AS COMPANY," +
                             " SYS_EMAIL_FORMAT.EMAIL_CERTIFICATE_ID   AS EMAIL_CERTIFICATE_ID, " +
                             " MST_EMAIL_CERTIFICATES.CERTIFICATE_DESC AS CERTIFICATE_DESC, " +
                             " SYS_EMAIL_FORMAT.EMAIL_SUBJECT          AS EMAIL_SUBJECT, " +
                             " SYS_EMAIL_FORMAT.EMAIL_BODY             AS EMAIL_BODY, " +
                             " " + cmnService.J_SQLDBFormat(J_preformattedArray, J_SQLColFormat.Case_End) + 
                             " AS HTML_FORMAT, " +
                             " SYS_EMAIL_FORMAT.INACTIVE_FLAG          AS INACTIVE_FLAG " +
                             " FROM ((SYS_EMAIL_FORMAT LEFT JOIN MST_COMPANY " +
                             " ON     SYS_EMAIL_FORMAT.COMPANY_ID = MST_COMPANY.COMPANY_ID) " +
                             "       INNER JOIN MST_EMAIL_CERTIFICATES " +
                             " ON     SYS_EMAIL_FORMAT.EMAIL_CERTIFICATE_ID = " +
                             " MST_EMAIL_CERTIFICATES.EMAIL_CERTIFICATE_ID) " +
                             " ORDER BY SYS_EMAIL_FORMAT.EMAIL_FORMAT_ID, MST_COMPANY.COMPANY_NAME";

            // Create the report
            rptcls = new crEmailFormatReport();

            //Set Footer Report Title
            string[,] J_DirField1 =
            {
                 { "txtReportTitle", "List of Email Formats for TDS / TCS Certificates" }
            };


            //Print The Report
            rptService.J_PreviewReport(ref rptcls, this, strQueryString, J_DirField1);
        }
        #endregion

        #region PrintEmailSetupReport
        /// <summary>
        /// Same flow as PrintEmailFormatReport, but for SYS_EMAIL_SETUP rows and the Crystal class
        /// crEmailSetupReport. SMTP_SSL is shown as Yes or No through the same J_SQLDBFormat call
        /// with its own pair of tests. Like the format listing, it takes no filter from the
        /// dialog's controls.
        /// </summary>
        public void PrintEmailSetupReport()
        {
            //SQL Query To Display Reports
            string[,] J_preformattedArray =
            {
               { "SYS_EMAIL_SETUP.SMTP_SSL = 1", "F",   "Yes",  "T"},
               { "SYS_EMAIL_SETUP.SMTP_SSL = 0", "F",   "No",   "T"},
            };

            // The comma-separated FROM list plus the WHERE test acts as an inner join, so a setup
            // whose COMPANY_ID matches no company is left out. Ordering is by company name, then
            // by EMAIL_SETUP_ID descending, so within one company the highest id comes first.
            // COMPANY_NAME here carries the name with the TAN number in brackets, not the bare
            // name.
            strQueryString = "SELECT SYS_EMAIL_SETUP.EMAIL_SETUP_ID AS EMAIL_SETUP_ID, " + 
                             " SYS_EMAIL_SETUP.COMPANY_ID     AS COMPANY_ID, " +
                             " MST_COMPANY.COMPANY_NAME " + cmnService.J_ConcateSQLSyntaxOperator() +
                             " '[' " + cmnService.J_ConcateSQLSyntaxOperator() + " MST_COMPANY.TAN_NO " +
                             " " + cmnService.J_ConcateSQLSyntaxOperator() + " ']' AS COMPANY_NAME, " +
                             " SYS_EMAIL_SETUP.SETUP_DESC     AS SETUP_DESC, " +
                             " SYS_EMAIL_SETUP.FROM_EMAIL_ID  AS FROM_EMAIL_ID, " +
                             " SYS_EMAIL_SETUP.FROM_NAME      AS FROM_NAME, " +
                             " SYS_EMAIL_SETUP.SMTP_USERNAME  AS SMTP_USERNAME, " +
                             " SYS_EMAIL_SETUP.SMTP_PASSWORD  AS SMTP_PASSWORD, " +
                             " SYS_EMAIL_SETUP.SMTP_PORT      AS SMTP_PORT, " +
                             " SYS_EMAIL_SETUP.SMTP_HOST      AS SMTP_HOST, " +
                             " " + cmnService.J_SQLDBFormat(J_preformattedArray,J_SQLColFormat.Case_End) + 
                             "  AS SMTP_SSL, " +
                             " SYS_EMAIL_SETUP.EMAIL_REPLY_TO AS EMAIL_REPLY_TO, " +
                             " SYS_EMAIL_SETUP.EMAIL_CC       AS EMAIL_CC, " +
                             " SYS_EMAIL_SETUP.EMAIL_CC2      AS EMAIL_CC2, " +
                             " SYS_EMAIL_SETUP.EMAIL_BCC      AS EMAIL_BCC, " +
                             " SYS_EMAIL_SETUP.EMAIL_BCC2     AS EMAIL_BCC2, " +
                             " SYS_EMAIL_SETUP.INACTIVE_FLAG AS INACTIVE_FLAG, " +
                             " SYS_EMAIL_SETUP.SERVER_AUTHENTICATION AS SERVER_AUTHENTICATION " +
                             "  FROM    SYS_EMAIL_SETUP, " +
                             " MST_COMPANY " +
                             "  WHERE   SYS_EMAIL_SETUP.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                             "  ORDER BY MST_COMPANY.COMPANY_NAME, SYS_EMAIL_SETUP.EMAIL_SETUP_ID DESC";

            // Create the report
            rptcls = new crEmailSetupReport();

            //Set Footer Report Title
            string[,] J_DirField1 =
            {
                 { "txtReportTitle", "List of Email Setup for TDS / TCS Certificates" }
            };


            //Print The Report
            rptService.J_PreviewReport(ref rptcls, this, strQueryString, J_DirField1);
        }
        #endregion

        #region PrintEmailDetailReport
        /// <summary>
        /// Lists one row per detail log entry for the header logs selected in grdvDescription,
        /// through crEmailDetailReport. The party name and PAN come from employees when cmbCombo2
        /// shows 24Q and from deductees for any other text. Both branches alias them as PARTY_NAME
        /// and PARTY_PAN, so the one report reads the same columns either way.
        /// </summary>
        public void PrintEmailDetailReport()
        {
            // Name of the SQL lower-case function for the current database. It stays empty for any
            // other database type, which leaves TO_EMAIL_ID in plain parentheses with its case
            // unchanged.
            string x = "";
            // SQL Server spells the function LOWER and Access spells it LCASE, so the choice has
            // to follow J_pDatabaseType rather than be fixed in the query text.
            if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
            {
               x = "LOWER";
            }
            else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
            {
               x = "LCASE";
            }

            //SQL Query To Display Reports
            if (cmbCombo2.Text == "24Q")
            {
                // Employee branch: TRN_EMAIL_DETAIL_LOG.PARTY_ID is matched to
                // MST_EMPLOYEE.EMPLOYEE_ID. Every join is inner, so a detail row whose
                // certificate, basic info, company, assessment or employee finds no match is
                // dropped. FORM_FY_QTR joins FORM_NO, the last five characters of FA_YEAR and QTR
                // with ' - ' between each. The only filter is the IN list built from the grid's
                // selected rows; the dates and the company combo are not applied here.
                strQueryString = "SELECT TRN_EMAIL_HEADER_LOG.EMAIL_HEADER_LOG_ID AS EMAIL_HEADER_LOG_ID, " +
                                 "                    TRN_EMAIL_DETAIL_LOG.EMAIL_DETAIL_LOG_ID AS EMAIL_DETAIL_LOG_ID, " +
                                 "                    TRN_EMAIL_HEADER_LOG.EMAIL_SEND_DATETIME AS EMAIL_SEND_DATETIME, " +
                                 "                    MST_COMPANY.TAN_NO                       AS TAN_NO, " +
                                 "                    MST_COMPANY.COMPANY_NAME                 AS COMPANY_NAME, " +
                                 "                    TRN_BASIC_INFO.FORM_NO " + cmnService.J_ConcateSQLSyntaxOperator() +
                                 " ' - ' " + cmnService.J_ConcateSQLSyntaxOperator() +
                                 " RIGHT(MST_ASSESSMENT.FA_YEAR, 5) " + cmnService.J_ConcateSQLSyntaxOperator() +
                                 " ' - ' " + cmnService.J_ConcateSQLSyntaxOperator() +
                                 "" +
                                 " TRN_BASIC_INFO.QTR AS FORM_FY_QTR, " +
                                 "                    MST_EMAIL_CERTIFICATES.CERTIFICATE_DESC  AS CERTIFICATE_DESC, " +
                                 " " + x + "(TRN_EMAIL_DETAIL_LOG.TO_EMAIL_ID) AS TO_EMAIL_ID, " +
                                 "                    TRN_EMAIL_DETAIL_LOG.EMAIL_SEND_DATE_TIME AS EMAIL_SEND_DATE_TIME, " +
                                 "                    MST_EMPLOYEE.EMPLOYEE_NAME AS PARTY_NAME, " +
                                 "                    MST_EMPLOYEE.EMPLOYEE_PAN AS PARTY_PAN " +
                                 "              FROM ((((((TRN_EMAIL_HEADER_LOG INNER JOIN MST_EMAIL_CERTIFICATES " +
                                 "              ON   TRN_EMAIL_HEADER_LOG.EMAIL_CERTIFICATE_ID = MST_EMAIL_CERTIFICATES.EMAIL_CERTIFICATE_ID)" +
                                 "              INNER JOIN TRN_BASIC_INFO " +
                                 "              ON  TRN_EMAIL_HEADER_LOG.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)" +
                                 "              INNER JOIN MST_COMPANY " +
                                 "              ON  MST_COMPANY.COMPANY_ID = TRN_BASIC_INFO.COMPANY_ID)" +
                                 "              INNER JOIN MST_ASSESSMENT " +
                                 "              ON  MST_ASSESSMENT.ASST_ID = TRN_BASIC_INFO.ASST_ID)" +
                                 "              INNER JOIN TRN_EMAIL_DETAIL_LOG " +
                                 "              ON TRN_EMAIL_HEADER_LOG.EMAIL_HEADER_LOG_ID = TRN_EMAIL_DETAIL_LOG.EMAIL_HEADER_LOG_ID)" +
                                 "              INNER JOIN MST_EMPLOYEE " +
                                 "              ON TRN_EMAIL_DETAIL_LOG.PARTY_ID = MST_EMPLOYEE.EMPLOYEE_ID)" +
                                 "              WHERE TRN_EMAIL_HEADER_LOG.EMAIL_HEADER_LOG_ID " +
                                 " IN(" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") ";
            }
            else
            {
                // Any cmbCombo2 text other than 24Q takes this branch. It differs from the
                // employee branch only in reading the party from MST_DEDUCTEE by DEDUCTEE_ID. The
                // two statements must keep the same column list and aliases, because one report
                // serves both.
                strQueryString = "SELECT TRN_EMAIL_HEADER_LOG.EMAIL_HEADER_LOG_ID AS EMAIL_HEADER_LOG_ID, " +
                                 "                    TRN_EMAIL_DETAIL_LOG.EMAIL_DETAIL_LOG_ID AS EMAIL_DETAIL_LOG_ID, " +
                                 "                    TRN_EMAIL_HEADER_LOG.EMAIL_SEND_DATETIME AS EMAIL_SEND_DATETIME, " +
                                 "                    MST_COMPANY.TAN_NO                       AS TAN_NO, " +
                                 "                    MST_COMPANY.COMPANY_NAME                 AS COMPANY_NAME, " +
                                 "                    TRN_BASIC_INFO.FORM_NO " + cmnService.J_ConcateSQLSyntaxOperator() +
                                 " ' - ' " + cmnService.J_ConcateSQLSyntaxOperator() +
                                 " RIGHT(MST_ASSESSMENT.FA_YEAR, 5) " + cmnService.J_ConcateSQLSyntaxOperator() +
                                 " ' - ' " + cmnService.J_ConcateSQLSyntaxOperator() +
                                 " " +
                                 "TRN_BASIC_INFO.QTR AS FORM_FY_QTR, " +
                                 "                    MST_EMAIL_CERTIFICATES.CERTIFICATE_DESC  AS CERTIFICATE_DESC, " +
                                 " " + x + "(TRN_EMAIL_DETAIL_LOG.TO_EMAIL_ID) AS TO_EMAIL_ID, " +
                                 "                    TRN_EMAIL_DETAIL_LOG.EMAIL_SEND_DATE_TIME AS EMAIL_SEND_DATE_TIME, " +
                                 "                    MST_DEDUCTEE.DEDUCTEE_NAME AS PARTY_NAME, " +
                                 "                    MST_DEDUCTEE.DEDUCTEE_PAN AS PARTY_PAN " +
                                 "              FROM ((((((TRN_EMAIL_HEADER_LOG INNER JOIN MST_EMAIL_CERTIFICATES " +
                                 "              ON   TRN_EMAIL_HEADER_LOG.EMAIL_CERTIFICATE_ID = MST_EMAIL_CERTIFICATES.EMAIL_CERTIFICATE_ID)" +
                                 "              INNER JOIN TRN_BASIC_INFO " +
                                 "              ON  TRN_EMAIL_HEADER_LOG.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)" +
                                 "              INNER JOIN MST_COMPANY " +
                                 "              ON  MST_COMPANY.COMPANY_ID = TRN_BASIC_INFO.COMPANY_ID)" +
                                 "              INNER JOIN MST_ASSESSMENT " +
                                 "              ON  MST_ASSESSMENT.ASST_ID = TRN_BASIC_INFO.ASST_ID)" +
                                 "              INNER JOIN TRN_EMAIL_DETAIL_LOG " +
                                 "              ON TRN_EMAIL_HEADER_LOG.EMAIL_HEADER_LOG_ID = TRN_EMAIL_DETAIL_LOG.EMAIL_HEADER_LOG_ID)" +
                                 "              INNER JOIN MST_DEDUCTEE " +
                                 "              ON TRN_EMAIL_DETAIL_LOG.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)" +
                                 "              WHERE TRN_EMAIL_HEADER_LOG.EMAIL_HEADER_LOG_ID " +
                                 " IN(" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") ";
            }


            // Create the report
            rptcls = new crEmailDetailReport();

            //Set Footer Report Title
            TextObject txtDateRange;

            // The date range goes straight into the object named txtDate in section index 2 of the
            // report definition, and the cast requires that object to be a TextObject. The dates
            // are shown as typed in mskFromDate and mskToDate, even though the query above does
            // not filter on them.
            txtDateRange = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
            txtDateRange.Text = "From : " + mskFromDate.Text + " To : " + mskToDate.Text;


            // Name/value pairs for J_PreviewReport. Each row names a report object and gives its
            // text; here the only row fills txtReportTitle.
            string[,] J_DirField1 =
            {
                 { "txtReportTitle", "TDS / TCS Certificates on Email (Details)" }
            };

            //Print The Report
            rptService.J_PreviewReport(ref rptcls, this, strQueryString, J_DirField1);
        }
        #endregion

        #region PrintEmailSummaryReport_RDLC
        /// <summary>
        /// Counts the emails sent per header log between the From and To dates, optionally narrowed
        /// to one company and one form, and previews crEmailSummaryReport.rdlc. Unlike the detail
        /// reports, it filters on the dates and combo boxes rather than on the grid selection.
        /// </summary>
        public void PrintEmailSummaryReport_RDLC()
        {
            //SQL Query To Display Reports
            ComboBoxItem ComboItem2 = (ComboBoxItem)cmbCombo2.SelectedItem;
            // Value is read before the SelectedIndex checks below, so cmbCombo2 must have a
            // selected item even when no form filter is wanted. The cast also requires that item
            // to be a ComboBoxItem.
            string strComboItem2 = ComboItem2.Value.ToString();

            // A row is kept when EMAIL_SEND_DATETIME is at or after the From date and strictly
            // before the day after the To date, so a send at any time of day on the To date still
            // counts. The converted To date is parsed as MM/dd/yyyy and moved forward one day. For
            // example, a To date on the last day of a month becomes the first day of the next
            // month, and the last day of a year rolls into the next year. ParseExact throws a
            // FormatException if J_ConvertMMddyyyy returns any other pattern. J_DateOperator is
            // written on both sides of each date literal.
            strQueryString = "SELECT TRN_EMAIL_HEADER_LOG.EMAIL_HEADER_LOG_ID AS EMAIL_HEADER_LOG_ID, " +
                             "                    TRN_EMAIL_HEADER_LOG.EMAIL_SEND_DATETIME AS EMAIL_SEND_DATETIME, " +
                             "                    MST_COMPANY.TAN_NO                       AS TAN_NO, " +
                             "                    MST_COMPANY.COMPANY_NAME                 AS COMPANY_NAME, " +
                             "                    TRN_BASIC_INFO.FORM_NO " + cmnService.J_ConcateSQLSyntaxOperator() +
                             " ' - ' " + cmnService.J_ConcateSQLSyntaxOperator() +
                             " RIGHT(MST_ASSESSMENT.FA_YEAR, 5) " + cmnService.J_ConcateSQLSyntaxOperator() + 
                             " ' - ' " + cmnService.J_ConcateSQLSyntaxOperator() + 
                             " " +
                             "TRN_BASIC_INFO.QTR AS FORM_FY_QTR, " +
                             "                    MST_EMAIL_CERTIFICATES.CERTIFICATE_DESC  AS CERTIFICATE_DESC, " +
                             " COUNT(TRN_EMAIL_DETAIL_LOG.EMAIL_DETAIL_LOG_ID) AS EMAIL_COUNT " +
                             "              FROM (((((TRN_EMAIL_HEADER_LOG INNER JOIN MST_EMAIL_CERTIFICATES " +
                             "              ON   TRN_EMAIL_HEADER_LOG.EMAIL_CERTIFICATE_ID = MST_EMAIL_CERTIFICATES.EMAIL_CERTIFICATE_ID)" +
                             "              INNER JOIN TRN_BASIC_INFO " +
                             "              ON  TRN_EMAIL_HEADER_LOG.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)" +
                             "              INNER JOIN MST_COMPANY " +
                             "              ON  MST_COMPANY.COMPANY_ID = TRN_BASIC_INFO.COMPANY_ID)" +
                             "              INNER JOIN MST_ASSESSMENT " +
                             "              ON  MST_ASSESSMENT.ASST_ID = TRN_BASIC_INFO.ASST_ID)" +
                             "              INNER JOIN TRN_EMAIL_DETAIL_LOG " +
                             "              ON TRN_EMAIL_HEADER_LOG.EMAIL_HEADER_LOG_ID = TRN_EMAIL_DETAIL_LOG.EMAIL_HEADER_LOG_ID)" +
                             "              WHERE TRN_EMAIL_HEADER_LOG.EMAIL_SEND_DATETIME >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskFromDate) + cmnService.J_DateOperator() + "" +
                             "              AND   TRN_EMAIL_HEADER_LOG.EMAIL_SEND_DATETIME < " + cmnService.J_DateOperator() + DateTime.ParseExact(dtService.J_ConvertMMddyyyy(mskToDate), "MM/dd/yyyy", CultureInfo.InvariantCulture).AddDays(1).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + cmnService.J_DateOperator() + " ";

            // Index 0 of cmbCombo1 means no company filter. Any later item adds its item data,
            // converted to an integer, as the COMPANY_ID test, which is why the value is written
            // without quotes.
            if (cmbCombo1.SelectedIndex > 0)
            {
                strQueryString = strQueryString +
                                 " AND TRN_BASIC_INFO.COMPANY_ID = " + Convert.ToInt32(VB6.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "";
            }

            // Index 0 of cmbCombo2 likewise means all forms. Otherwise the item's Value is
            // compared with FORM_NO as a quoted string, with each single quote doubled so that a
            // quote in the value stays inside the literal.
            if (cmbCombo2.SelectedIndex > 0)
            {
                strQueryString = strQueryString +
                                 " AND TRN_BASIC_INFO.FORM_NO = '" + strComboItem2.Replace("'", "''") + "' ";
            }

            // GROUP BY lists every non-aggregated select expression, so the FORM_FY_QTR
            // concatenation is repeated in full here rather than named by its alias. A change to
            // that expression in the SELECT has to be copied here as well. Each group is one
            // header log, and the COUNT above gives how many detail log rows joined to it. The
            // ORDER BY uses the alias EMAIL_SEND_DATETIME descending, which puts the newest send
            // first.
            strQueryString = strQueryString +
                             " GROUP BY TRN_EMAIL_HEADER_LOG.EMAIL_HEADER_LOG_ID, " +
                             "              TRN_EMAIL_HEADER_LOG.EMAIL_SEND_DATETIME, " +
                             "              MST_COMPANY.TAN_NO, " +
                             "              MST_COMPANY.COMPANY_NAME, " +
                             "              TRN_BASIC_INFO.FORM_NO " + cmnService.J_ConcateSQLSyntaxOperator() + 
                             " ' - ' " + cmnService.J_ConcateSQLSyntaxOperator() + 
                             " RIGHT(MST_ASSESSMENT.FA_YEAR, 5) " + cmnService.J_ConcateSQLSyntaxOperator() + 
                             " ' - ' " + cmnService.J_ConcateSQLSyntaxOperator() + 
                             " " +
                             "TRN_BASIC_INFO.QTR, " +
                             "              MST_EMAIL_CERTIFICATES.CERTIFICATE_DESC " +
                             "              ORDER BY EMAIL_SEND_DATETIME DESC";

            // The footer lists only the filters in use. With both combos set and 24Q chosen, it
            // reads 'Selected Company : ' plus the company text, a line break, then 'Selected Form
            // : 24Q'. With only the form set, it has no leading line. With neither set, it stays
            // empty.
            string strSubTitle = "";
            if (cmbCombo1.SelectedIndex > 0) strSubTitle = "Selected Company : " + cmbCombo1.Text + "\n";
            if (cmbCombo2.SelectedIndex > 0) strSubTitle = strSubTitle + "Selected Form : " + cmbCombo2.Text;

            // Each row names a report item and its text, for HeaderReportName, ReportFooter and
            // HeaderFromToDate. They are passed to J_PreviewReportRDLC together with the .rdlc
            // path, the data set name DataSet1 and the query.
            string[,] J_DirField1 =
           {
              {"HeaderReportName", "Summary of TDS / TCS Certificates on Email" },
              {"ReportFooter", strSubTitle },
              {"HeaderFromToDate", "From : " + mskFromDate.Text + " To : " + mskToDate.Text }
           };

            J_PreviewReportRDLC("\\Reports\\crEmailSummaryReport.rdlc", "DataSet1", strQueryString, J_DirField1);
        }
        #endregion

        #region PrintEmailFormatReport_RDLC
        /// <summary>
        /// Same query as PrintEmailFormatReport, previewed from crEmailFormatReport.rdlc, with the
        /// title going to HeaderReportName instead of txtReportTitle. The SQL is written out
        /// separately in both methods, so a change to one listing has to be repeated in the other
        /// to keep the two reports alike.
        /// </summary>
        public void PrintEmailFormatReport_RDLC()
        {
            //SQL Query To Display Reports
            string[,] J_preformattedArray =
           {
                {"SYS_EMAIL_FORMAT.HTML_FORMAT = 1", "F",   "Yes",  "T"},
                {"SYS_EMAIL_FORMAT.HTML_FORMAT = 0", "F",   "No",   "T"},
            };

            strQueryString = "SELECT " +
                             " SYS_EMAIL_FORMAT.EMAIL_FORMAT_ID        AS EMAIL_FORMAT_ID, " +
                             " SYS_EMAIL_FORMAT.EMAIL_FORMAT_DESC      AS EMAIL_FORMAT_DESC, " +
                             " SYS_EMAIL_FORMAT.COMPANY_ID             AS COMPANY_ID, " +
                             " MST_COMPANY.COMPANY_NAME " + cmnService.J_ConcateSQLSyntaxOperator() +
                             " '[' " + cmnService.J_ConcateSQLSyntaxOperator() + " MST_COMPANY.TAN_NO " +
                             "" + cmnService.J_ConcateSQLSyntaxOperator() + " ']' AS COMPANY," +
                             " SYS_EMAIL_FORMAT.EMAIL_CERTIFICATE_ID   AS EMAIL_CERTIFICATE_ID, " +
                             " MST_EMAIL_CERTIFICATES.CERTIFICATE_DESC AS CERTIFICATE_DESC, " +
                             " SYS_EMAIL_FORMAT.EMAIL_SUBJECT          AS EMAIL_SUBJECT, " +
                             " SYS_EMAIL_FORMAT.EMAIL_BODY             AS EMAIL_BODY, " +
                             " " + cmnService.J_SQLDBFormat(J_preformattedArray, J_SQLColFormat.Case_End) + 
                             " AS HTML_FORMAT, " +
                             " SYS_EMAIL_FORMAT.INACTIVE_FLAG          AS INACTIVE_FLAG " +
                             " FROM ((SYS_EMAIL_FORMAT LEFT JOIN MST_COMPANY " +
                             " ON     SYS_EMAIL_FORMAT.COMPANY_ID = MST_COMPANY.COMPANY_ID) " +
                             "       INNER JOIN MST_EMAIL_CERTIFICATES " +
                             " ON     SYS_EMAIL_FORMAT.EMAIL_CERTIFICATE_ID = " +
                             " MST_EMAIL_CERTIFICATES.EMAIL_CERTIFICATE_ID) " +
                             " ORDER BY SYS_EMAIL_FORMAT.EMAIL_FORMAT_ID, MST_COMPANY.COMPANY_NAME";

            //Set Footer Report Title
            string[,] J_DirField1 =
            {
                 { "HeaderReportName", "List of Email Formats for TDS / TCS Certificates" }
            };

            //Print The Report
            J_PreviewReportRDLC("\\Reports\\crEmailFormatReport.rdlc", "DataSet1", strQueryString, J_DirField1);
        }
        #endregion

        #region PrintEmailSetupReport_RDLC
        /// <summary>
        /// RDLC counterpart of PrintEmailSetupReport. It uses the same statement, join and
        /// ordering, is previewed from crEmailSetupReport.rdlc, and takes its title in
        /// HeaderReportName.
        /// </summary>
        public void PrintEmailSetupReport_RDLC()
        {
            //SQL Query To Display Reports
            string[,] J_preformattedArray =
           {
               { "SYS_EMAIL_SETUP.SMTP_SSL = 1", "F",   "Yes",  "T"},
               { "SYS_EMAIL_SETUP.SMTP_SSL = 0", "F",   "No",   "T"},
            };

            strQueryString = "SELECT SYS_EMAIL_SETUP.EMAIL_SETUP_ID AS EMAIL_SETUP_ID, " +
                             " SYS_EMAIL_SETUP.COMPANY_ID     AS COMPANY_ID, " +
                             " MST_COMPANY.COMPANY_NAME " + cmnService.J_ConcateSQLSyntaxOperator() +
                             " '[' " + cmnService.J_ConcateSQLSyntaxOperator() + " MST_COMPANY.TAN_NO " +
                             " " + cmnService.J_ConcateSQLSyntaxOperator() + " ']' AS COMPANY_NAME, " +
                             " SYS_EMAIL_SETUP.SETUP_DESC     AS SETUP_DESC, " +
                             " SYS_EMAIL_SETUP.FROM_EMAIL_ID  AS FROM_EMAIL_ID, " +
                             " SYS_EMAIL_SETUP.FROM_NAME      AS FROM_NAME, " +
                             " SYS_EMAIL_SETUP.SMTP_USERNAME  AS SMTP_USERNAME, " +
                             " SYS_EMAIL_SETUP.SMTP_PASSWORD  AS SMTP_PASSWORD, " +
                             " SYS_EMAIL_SETUP.SMTP_PORT      AS SMTP_PORT, " +
                             " SYS_EMAIL_SETUP.SMTP_HOST      AS SMTP_HOST, " +
                             " " + cmnService.J_SQLDBFormat(J_preformattedArray,J_SQLColFormat.Case_End) + "  AS SMTP_SSL, " +
                             " SYS_EMAIL_SETUP.EMAIL_REPLY_TO AS EMAIL_REPLY_TO, " +
                             " SYS_EMAIL_SETUP.EMAIL_CC       AS EMAIL_CC, " +
                             " SYS_EMAIL_SETUP.EMAIL_CC2      AS EMAIL_CC2, " +
                             " SYS_EMAIL_SETUP.EMAIL_BCC      AS EMAIL_BCC, " +
                             " SYS_EMAIL_SETUP.EMAIL_BCC2     AS EMAIL_BCC2, " +
                             " SYS_EMAIL_SETUP.INACTIVE_FLAG AS INACTIVE_FLAG, " +
                             " SYS_EMAIL_SETUP.SERVER_AUTHENTICATION AS SERVER_AUTHENTICATION " +
                             "  FROM    SYS_EMAIL_SETUP, " +
                             " MST_COMPANY " +
                             "  WHERE   SYS_EMAIL_SETUP.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                             "  ORDER BY MST_COMPANY.COMPANY_NAME, SYS_EMAIL_SETUP.EMAIL_SETUP_ID DESC";

            //Set Footer Report Title
            string[,] J_DirField1 =
            {
                 { "HeaderReportName", "List of Email Setup for TDS / TCS Certificates" }
            };

            //Print The Report
            J_PreviewReportRDLC("\\Reports\\crEmailSetupReport.rdlc", "DataSet1", strQueryString, J_DirField1);
        }
        #endregion

        #region PrintEmailDetailReport_RDLC
        /// <summary>
        /// RDLC counterpart of PrintEmailDetailReport. It uses the same two branch queries on the
        /// grid selection and is previewed from crEmailDetailReport.rdlc. The date range is passed
        /// as the HeaderFromToDate item instead of being written into a Crystal text object.
        /// </summary>
        public void PrintEmailDetailReport_RDLC()
        {

            // Chosen exactly as in PrintEmailDetailReport. For a database type other than SQL
            // Server or Access it stays empty, and the address is selected as stored.
            string x = "";
            if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
            {
                x = "LOWER";
            }
            else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
            {
                x = "LCASE";
            }
            //SQL Query To Display Reports
            if (cmbCombo2.Text == "24Q")
            {
                // Employee branch for 24Q. It must stay column-for-column identical to the
                // deductee branch below and to both queries in the Crystal detail method, because
                // the same aliases feed the report.
                strQueryString = "SELECT TRN_EMAIL_HEADER_LOG.EMAIL_HEADER_LOG_ID AS EMAIL_HEADER_LOG_ID, " +
                                 "                    TRN_EMAIL_DETAIL_LOG.EMAIL_DETAIL_LOG_ID AS EMAIL_DETAIL_LOG_ID, " +
                                 "                    TRN_EMAIL_HEADER_LOG.EMAIL_SEND_DATETIME AS EMAIL_SEND_DATETIME, " +
                                 "                    MST_COMPANY.TAN_NO                       AS TAN_NO, " +
                                 "                    MST_COMPANY.COMPANY_NAME                 AS COMPANY_NAME, " +
                                 "                    TRN_BASIC_INFO.FORM_NO " + cmnService.J_ConcateSQLSyntaxOperator() +
                                 " ' - ' " + cmnService.J_ConcateSQLSyntaxOperator() +
                                 " RIGHT(MST_ASSESSMENT.FA_YEAR, 5) " + cmnService.J_ConcateSQLSyntaxOperator() +
                                 " ' - ' " + cmnService.J_ConcateSQLSyntaxOperator() +
                                 "" +
                                 " TRN_BASIC_INFO.QTR AS FORM_FY_QTR, " +
                                 "                    MST_EMAIL_CERTIFICATES.CERTIFICATE_DESC  AS CERTIFICATE_DESC, " +
                                 " " + x + "(TRN_EMAIL_DETAIL_LOG.TO_EMAIL_ID) AS TO_EMAIL_ID, " +
                                 "                    TRN_EMAIL_DETAIL_LOG.EMAIL_SEND_DATE_TIME AS EMAIL_SEND_DATE_TIME, " +
                                 "                    MST_EMPLOYEE.EMPLOYEE_NAME AS PARTY_NAME, " +
                                 "                    MST_EMPLOYEE.EMPLOYEE_PAN AS PARTY_PAN " +
                                 "              FROM ((((((TRN_EMAIL_HEADER_LOG INNER JOIN MST_EMAIL_CERTIFICATES " +
                                 "              ON   TRN_EMAIL_HEADER_LOG.EMAIL_CERTIFICATE_ID = MST_EMAIL_CERTIFICATES.EMAIL_CERTIFICATE_ID)" +
                                 "              INNER JOIN TRN_BASIC_INFO " +
                                 "              ON  TRN_EMAIL_HEADER_LOG.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)" +
                                 "              INNER JOIN MST_COMPANY " +
                                 "              ON  MST_COMPANY.COMPANY_ID = TRN_BASIC_INFO.COMPANY_ID)" +
                                 "              INNER JOIN MST_ASSESSMENT " +
                                 "              ON  MST_ASSESSMENT.ASST_ID = TRN_BASIC_INFO.ASST_ID)" +
                                 "              INNER JOIN TRN_EMAIL_DETAIL_LOG " +
                                 "              ON TRN_EMAIL_HEADER_LOG.EMAIL_HEADER_LOG_ID = TRN_EMAIL_DETAIL_LOG.EMAIL_HEADER_LOG_ID)" +
                                 "              INNER JOIN MST_EMPLOYEE " +
                                 "              ON TRN_EMAIL_DETAIL_LOG.PARTY_ID = MST_EMPLOYEE.EMPLOYEE_ID)" +
                                 "              WHERE TRN_EMAIL_HEADER_LOG.EMAIL_HEADER_LOG_ID " +
                                 " IN(" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") ";
            }
            else
            {
                // Deductee branch for every other form. The IN list comes from the rows selected
                // in grdvDescription, so the result holds only the detail rows of the header logs
                // picked there.
                strQueryString = "SELECT TRN_EMAIL_HEADER_LOG.EMAIL_HEADER_LOG_ID AS EMAIL_HEADER_LOG_ID, " +
                                 "                    TRN_EMAIL_DETAIL_LOG.EMAIL_DETAIL_LOG_ID AS EMAIL_DETAIL_LOG_ID, " +
                                 "                    TRN_EMAIL_HEADER_LOG.EMAIL_SEND_DATETIME AS EMAIL_SEND_DATETIME, " +
                                 "                    MST_COMPANY.TAN_NO                       AS TAN_NO, " +
                                 "                    MST_COMPANY.COMPANY_NAME                 AS COMPANY_NAME, " +
                                 "                    TRN_BASIC_INFO.FORM_NO " + cmnService.J_ConcateSQLSyntaxOperator() +
                                 " ' - ' " + cmnService.J_ConcateSQLSyntaxOperator() +
                                 " RIGHT(MST_ASSESSMENT.FA_YEAR, 5) " + cmnService.J_ConcateSQLSyntaxOperator() +
                                 " ' - ' " + cmnService.J_ConcateSQLSyntaxOperator() +
                                 " " +
                                 "TRN_BASIC_INFO.QTR AS FORM_FY_QTR, " +
                                 "                    MST_EMAIL_CERTIFICATES.CERTIFICATE_DESC  AS CERTIFICATE_DESC, " +
                                 " " + x + "(TRN_EMAIL_DETAIL_LOG.TO_EMAIL_ID) AS TO_EMAIL_ID, " +
                                 "                    TRN_EMAIL_DETAIL_LOG.EMAIL_SEND_DATE_TIME AS EMAIL_SEND_DATE_TIME, " +
                                 "                    MST_DEDUCTEE.DEDUCTEE_NAME AS PARTY_NAME, " +
                                 "                    MST_DEDUCTEE.DEDUCTEE_PAN AS PARTY_PAN " +
                                 "              FROM ((((((TRN_EMAIL_HEADER_LOG INNER JOIN MST_EMAIL_CERTIFICATES " +
                                 "              ON   TRN_EMAIL_HEADER_LOG.EMAIL_CERTIFICATE_ID = MST_EMAIL_CERTIFICATES.EMAIL_CERTIFICATE_ID)" +
                                 "              INNER JOIN TRN_BASIC_INFO " +
                                 "              ON  TRN_EMAIL_HEADER_LOG.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID)" +
                                 "              INNER JOIN MST_COMPANY " +
                                 "              ON  MST_COMPANY.COMPANY_ID = TRN_BASIC_INFO.COMPANY_ID)" +
                                 "              INNER JOIN MST_ASSESSMENT " +
                                 "              ON  MST_ASSESSMENT.ASST_ID = TRN_BASIC_INFO.ASST_ID)" +
                                 "              INNER JOIN TRN_EMAIL_DETAIL_LOG " +
                                 "              ON TRN_EMAIL_HEADER_LOG.EMAIL_HEADER_LOG_ID = TRN_EMAIL_DETAIL_LOG.EMAIL_HEADER_LOG_ID)" +
                                 "              INNER JOIN MST_DEDUCTEE " +
                                 "              ON TRN_EMAIL_DETAIL_LOG.PARTY_ID = MST_DEDUCTEE.DEDUCTEE_ID)" +
                                 "              WHERE TRN_EMAIL_HEADER_LOG.EMAIL_HEADER_LOG_ID " +
                                 " IN(" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") ";
            }

            // The From/To text is for display only, since this query, like the Crystal detail
            // query, has no date condition.
            string[,] J_DirField1 =
           {
              {"HeaderReportName", "TDS / TCS Certificates on Email (Details)" },
              {"HeaderFromToDate", "From : " + mskFromDate.Text + " To : " + mskToDate.Text }
           };

            // The statement has no ORDER BY, so the row order comes from the database unless the
            // report layout sorts the rows itself.
            J_PreviewReportRDLC("\\Reports\\crEmailDetailReport.rdlc", "DataSet1", strQueryString, J_DirField1);
        }
        #endregion
    }
}
