/*
 * Builds and previews a Crystal Reports summary of deducted payments for the chosen company and
 * assessment, with totals per selected person and section over a period. One radio pair picks the
 * person table and report: the deductee master with crPartyEmployeeWiseSummary, or the employee
 * master with crEmployeeWiseSummary. A second trio picks month, quarter or year grouping, and that
 * choice fills four SQL fragments: extra select columns, a period filter, a group column and an
 * order clause. The fragments go into a fixed query over basic info, challans and deductee
 * details. The period caption is written into the report header and the query is handed to
 * rptService for preview, with rptcls, strQueryString and strFormNoSelected shared as fields of
 * this form class.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Windows.Forms;
using TDSMAN.Classes;
using TDSMAN.Reports.Transaction;
using Microsoft.VisualBasic.Compatibility.VB6;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Reads the current dialog selections and previews one summary report. It returns nothing
        /// and shows any failure only as a user message. If neither rbnSort1_1 nor rbnSort1_2 is
        /// checked, nothing is built or shown.
        /// </summary>
        private void PrintPartyEmployeeWiseSummary()
        {
            // The fragments start empty so that year mode can leave the period filter blank and
            // the query still concatenates with no filter.
            string strSelectColumn   = "";
            string strPeriodCondition= "";
            string strGroupByColumn  = "";
            string strOrderByColumn  = "";
            string strQuarterValue   = "";
            string strRptSortedByName = "";
            // These two hold a four-digit calendar year, worked out separately for the start month
            // and the end month.
            int    intEndingMonth    = 0;
            int    intFinalEndingMonth= 0;

            // Any exception below, such as a missing report object or non-numeric combo text,
            // lands in the catch at the bottom.
            try
            {
                // Receives the same selected-row ID list that is later spliced into the PARTY_ID
                // IN (...) clause.
                SelectedGridItemsWithSearchData(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription));

                // Party layout: persons are joined from MST_DEDUCTEE.
                if (rbnSort1_1.Checked)
                {
                    crPartyEmployeeWiseSummary crystalReport = new TDSMAN.Reports.Transaction.crPartyEmployeeWiseSummary();

                    // rptcls is the form field later passed by ref to J_PreviewReport, so it has
                    // to point at the new report before the caption lookup and the preview.
                    rptcls = crystalReport;

                    // The caption object sits in report section index 2. If no object is named
                    // txtFromToPeriod, the lookup or the cast throws and the catch reports it.
                    TextObject tblRptDateRange = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToPeriod"];

                    // Month mode gives one row per month, with PERIOD as the month name and
                    // MONTH_ID as its number.
                    if (rbnSort1.Checked)
                    {
                        //---[Select Column]---

                        if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                        {
                            // Converting PAYMENT_DATE to CHAR(10) with style 101 (mm/dd/yyyy) and
                            // casting it back drops any time part before the month name and month
                            // number are taken.
                            strSelectColumn  = "DATENAME(MONTH, CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME)) AS PERIOD,    DATEPART(M, CAST(CONVERT(CHAR(10), TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 101) AS DATETIME))   AS MONTH_ID ";
                        }
                        else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                        {
                            // Access form of the same two columns: FORMAT with 'mmm' gives the
                            // short month name and MONTH gives the number.
                            strSelectColumn  = "FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,'mmm') AS PERIOD,    MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE)        AS MONTH_ID ";
                        }

                        //---[Where Condition]---

                        if (Convert.ToInt32(Support.GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)) > 3)
                        {
                            // The item data is passed below as the month number. For months above
                            // 3 (April to December) the year is the first four characters of the
                            // assessment text, so "2023-24" gives 2023.
                            intEndingMonth = Convert.ToInt16(cmnService.J_Left(cmbCombo2.Text, 4));
                        }
                        else
                        {
                            // For January to March the year is rebuilt from the first two and last
                            // two characters. With "2023-24" that is "20" + "24" = 2024, so a
                            // February start falls in 2024.
                            intEndingMonth = Convert.ToInt16(cmnService.J_Left(cmbCombo2.Text, 2) + cmnService.J_Right(cmbCombo2.Text, 2));
                        }

                        // Same year choice for the end month, which is still read from the
                        // assessment text in cmbCombo2 rather than from cmbCombo4.
                        if (Convert.ToInt32(Support.GetItemData(cmbCombo4, cmbCombo4.SelectedIndex)) > 3)
                        {
                            intFinalEndingMonth = Convert.ToInt16(cmnService.J_Left(cmbCombo2.Text, 4));
                        }
                        else
                        {
                            intFinalEndingMonth = Convert.ToInt16(cmnService.J_Left(cmbCombo2.Text, 2) + cmnService.J_Right(cmbCombo2.Text, 2));
                        }

                        // Builds an inclusive range that starts with the result of
                        // GetFirstDayOfMonth and ends with the result of GetLastDayOfMonth. Each
                        // date is turned into text, reformatted by J_ConvertMMddyyyy and wrapped
                        // on both sides by whatever J_DateOperator returns. For example, start
                        // month 4 and end month 6 with "2023-24" pass the year 2023 to both calls.
                        strPeriodCondition = " AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= "
                                                      + cmnService.J_DateOperator()
                                                      + dtService.J_ConvertMMddyyyy(Convert.ToString(
                                                                                    TdsMan.GetFirstDayOfMonth(Convert.ToInt32(Support.GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)), intEndingMonth)))
                                                      + cmnService.J_DateOperator()
                                                      + "             AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= "
                                                      + cmnService.J_DateOperator()
                                                      + dtService.J_ConvertMMddyyyy(Convert.ToString(
                                                                                    TdsMan.GetLastDayOfMonth(Convert.ToInt32(Support.GetItemData(cmbCombo4, cmbCombo4.SelectedIndex)), intFinalEndingMonth)))
                                                      + cmnService.J_DateOperator() + " ";

                        //---[Group By Column]---

                        if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                        {
                            // Every selected expression that is not aggregated has to appear in
                            // GROUP BY, so these repeat the select expressions word for word. A
                            // change to one must be mirrored in the other.
                            strGroupByColumn = "DATENAME(MONTH, CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME)),    DATEPART(M, CAST(CONVERT(CHAR(10), TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 101) AS DATETIME)) ";
                        }
                        else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                        {
                            strGroupByColumn = "FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,'mmm'),    MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE)         ";
                        }

                        //---[Order By]---
                        string strMonthWiseSerial = "";

                        // This month-number expression is reused in the conditions of the order
                        // key below.
                        if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                        {
                            strMonthWiseSerial = "DATEPART(M,CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME))";
                        }
                        else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                        {
                            strMonthWiseSerial = "MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE)";
                        }

                        // Each row pairs a condition with values for J_SQLDBFormat in Case_End
                        // form. Months above 3 carry 0 and the rest carry 1, the same split that
                        // the employee branch writes out as CASE WHEN ... THEN 0 ELSE 1 END.
                        string[,] strStatusCondition = {
                                                    { strMonthWiseSerial + " > 3", "F", "0", "T" },
                                                    { strMonthWiseSerial + " <= 3", "F", "1", "T" }
                                                };

                        // After the deductee name, this key puts April to December (key 0) before
                        // January to March (key 1), so January sorts after December even though 1
                        // is less than 12. Section number comes last.
                        strOrderByColumn = " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, " + cmnService.J_SQLDBFormat(strStatusCondition, J_SQLColFormat.Case_End) + ", MST_SECTION.SECTION_NO";

                        // Print and Header Period for Month Wise

                        tblRptDateRange.Text = "From : " + cmbCombo3.Text + " To : " + cmbCombo4.Text;

                        // The radio button's text goes into the report title that is built before
                        // the preview.
                        strRptSortedByName = rbnSort1.Text;
                    }
                    else if (rbnSort2.Checked)
                    {
                        //---[Select Column]---
                        strSelectColumn = "TRN_BASIC_INFO.QTR AS PERIOD, " +
                                          "0                  AS MONTH_ID ";

                        //---[Where Condition]---
                        strQuarterValue = "";

                        // The start quarter seeds the list. The end-quarter block below then
                        // either replaces the list or extends it.
                        if (cmbCombo3.Text == "Q1") strQuarterValue = "'Q1',";
                        if (cmbCombo3.Text == "Q2") strQuarterValue = "'Q2',";
                        if (cmbCombo3.Text == "Q3") strQuarterValue = "'Q3',";
                        if (cmbCombo3.Text == "Q4") strQuarterValue = "'Q4',";

                        // The end quarter sets the final list. For example, Q2 to Q4 gives
                        // "'Q2','Q3','Q4',".
                        if (cmbCombo4.Text == "Q1")
                        {
                            strQuarterValue = "'Q1',";
                        }
                        else if (cmbCombo4.Text == "Q2")
                        {
                            // From Q1 to Q2, the seed is extended, giving "'Q1'," + "'Q2',".
                            if (cmbCombo3.Text == "Q1") strQuarterValue = strQuarterValue + "'Q2',";
                            else if (cmbCombo3.Text == "Q2") strQuarterValue = "'Q2',";
                        }
                        else if (cmbCombo4.Text == "Q3")
                        {
                            if (cmbCombo3.Text == "Q1") strQuarterValue = "'Q1','Q2','Q3',";
                            else if (cmbCombo3.Text == "Q2") strQuarterValue = "'Q2','Q3',";
                            else if (cmbCombo3.Text == "Q3") strQuarterValue = "'Q3',";
                        }
                        else if (cmbCombo4.Text == "Q4")
                        {
                            if (cmbCombo3.Text == "Q1") strQuarterValue = "'Q1','Q2','Q3','Q4',";
                            else if (cmbCombo3.Text == "Q2") strQuarterValue = "'Q2','Q3','Q4',";
                            else if (cmbCombo3.Text == "Q3") strQuarterValue = "'Q3','Q4',";
                            else if (cmbCombo3.Text == "Q4") strQuarterValue = "'Q4',";
                        }

                        // Drops the trailing comma. J_Mid from index 0 with the length minus one
                        // keeps all but the last character, so "'Q2','Q3'," becomes "'Q2','Q3'".
                        if (cmnService.J_Right(strQuarterValue, 1) == ",") strQuarterValue = cmnService.J_Mid(strQuarterValue, 0, strQuarterValue.Length - 1);

                        // Quarter mode filters on the QTR code in basic info, not on payment
                        // dates.
                        strPeriodCondition = " AND TRN_BASIC_INFO.QTR IN (" + strQuarterValue + ")";

                        //---[Group By Column]---
                        strGroupByColumn = "TRN_BASIC_INFO.QTR";

                        //---[Order By]---
                        strOrderByColumn = " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, TRN_BASIC_INFO.QTR, MST_SECTION.SECTION_NO";

                        // Print and Header Period for Quarter Wise

                        tblRptDateRange.Text = "From : Quarter " + cmnService.J_Right(cmbCombo3.Text, 1) + " To : Quarter " + cmnService.J_Right(cmbCombo4.Text, 1);
                        // In quarter and year modes MONTH_ID is the constant 0, so the report
                        // receives the same column names in every mode.
                        strRptSortedByName = rbnSort2.Text;
                    }
                    else if (rbnSort3.Checked)
                    {
                        //---[Select Column]---
                        strSelectColumn = "MST_ASSESSMENT.FA_YEAR AS PERIOD,    0                  AS MONTH_ID ";

                        //---[Where Condition]---
                        strPeriodCondition = "";

                        //---[Group By Column]---
                        strGroupByColumn = "MST_ASSESSMENT.FA_YEAR";

                        //---[Order By]---
                        strOrderByColumn = " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_SECTION.SECTION_NO, MST_ASSESSMENT.FA_YEAR";

                        // Print and Header Period

                        tblRptDateRange.Text = "";

                        // Year mode adds no period filter. The ASST_ID condition in the main query
                        // already limits rows to one assessment, so PERIOD ends up as that
                        // assessment's FA_YEAR.
                        strRptSortedByName = rbnSort3.Text;
                    }

                    // Joins are written as WHERE equalities over a comma-separated FROM list. The
                    // form numbers come from strFormNoSelected, the party IDs from the grid, and
                    // the company and assessment IDs from the combo item data, with the period
                    // filter placed after them. The text ends with "SECTION_NO, " so that the
                    // period group column appended next completes the GROUP BY list.
                    strQueryString = "SELECT MST_COMPANY.COMPANY_ID                    AS COMPANY_ID, " +
                                     "       MST_COMPANY.COMPANY_NAME                  AS COMPANY_NAME, " +
                                     "       MST_COMPANY.TAN_NO                        AS TAN_NO, " +
                                     "       MST_ASSESSMENT.FA_YEAR                    AS FA_YEAR, " +
                                     "       MST_DEDUCTEE.DEDUCTEE_ID                  AS DEDUCTEE_ID, " +
                                     "       MST_DEDUCTEE.DEDUCTEE_NAME                AS DEDUCTEE_NAME, " +
                                     "       MST_DEDUCTEE.DEDUCTEE_PAN                 AS DEDUCTEE_PAN, " +
                                     "       MST_SECTION.SECTION_NO                    AS SECTION_NO, " +
                                     "       SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)  AS PAYMENT_AMOUNT, " +
                                     "       SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT, " +
                                     "       SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT, " +
                                     strSelectColumn +
                                     "     FROM   TRN_BASIC_INFO, " +
                                     "       TRN_CHALLAN, " +
                                     "       TRN_DEDUCTEE_DETAILS, " +
                                     "       MST_COMPANY, " +
                                     "       MST_DEDUCTEE, " +
                                     "       MST_SECTION, " +
                                     "       MST_ASSESSMENT " +
                                     "      WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID " +
                                     "      AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                                     "      AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_DEDUCTEE.DEDUCTEE_ID " +
                                     "      AND    TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID " +
                                     "      AND    MST_COMPANY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID " +
                                     "      AND    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID " +
                                     "      AND    TRN_BASIC_INFO.FORM_NO             IN (" + strFormNoSelected + ") " +
                                     "      AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") " +
                                     "      AND    TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " " +
                                     "      AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " " +
                                     strPeriodCondition +
                                     "      GROUP BY MST_COMPANY.COMPANY_ID, " +
                                     "       MST_COMPANY.COMPANY_NAME, " +
                                     "       MST_COMPANY.TAN_NO, " +
                                     "       MST_ASSESSMENT.FA_YEAR, " +
                                     "       MST_DEDUCTEE.DEDUCTEE_ID, " +
                                     "       MST_DEDUCTEE.DEDUCTEE_NAME, " +
                                     "       MST_DEDUCTEE.DEDUCTEE_PAN, " +
                                     "       MST_SECTION.SECTION_NO, ";

                    // The group column has to be appended before the ORDER BY text, because both
                    // are added to the end of the same string.
                    strQueryString = strQueryString + strGroupByColumn;
                    strQueryString = strQueryString + strOrderByColumn;

                    // Each row pairs a report text object name with its text. Here the title
                    // combines the layout name with the chosen grouping.
                    string[,] strReportHeader = {
                                                     { "txtReportTitle", "Deductee Transactions - " + strRptSortedByName + " Summary" }
                                                 };
                    // rptcls is passed by ref, so the preview call can replace the form's report
                    // reference.
                    rptService.J_PreviewReport(ref rptcls, this, strQueryString, strReportHeader);
                }
                else if (rbnSort1_2.Checked)
                {
                    // Employee layout: it has the same structure as the party branch, but persons
                    // come from MST_EMPLOYEE and the report is crEmployeeWiseSummary.
                    crEmployeeWiseSummary crystalReport = new TDSMAN.Reports.Transaction.crEmployeeWiseSummary();

                    rptcls = crystalReport;

                    // Same caption lookup in section 2 as the party layout, so the employee report
                    // also needs an object named txtFromToPeriod.
                    TextObject tblRptDateRange = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToPeriod"];

                    if (rbnSort1.Checked)
                    {
                        //---[Select Column]---

                        if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                        {
                            strSelectColumn = "DATENAME(MONTH, CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME)) AS PERIOD,    DATEPART(M, CAST(CONVERT(CHAR(10), TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 101) AS DATETIME))   AS MONTH_ID ";
                        }
                        else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                        {
                            strSelectColumn = "FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,'mmm') AS PERIOD,    MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE)        AS MONTH_ID ";
                        }

                        //---[Where Condition]---
                        if (Convert.ToInt32(Support.GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)) > 3)
                        {
                            // Same year derivation as the party branch: "2023-24" gives 2023 for
                            // April to December and 2024 for January to March.
                            intEndingMonth = Convert.ToInt16(cmnService.J_Left(cmbCombo2.Text, 4));
                        }
                        else
                        {
                            intEndingMonth = Convert.ToInt16(cmnService.J_Left(cmbCombo2.Text, 2) + cmnService.J_Right(cmbCombo2.Text, 2));
                        }

                        if (Convert.ToInt32(Support.GetItemData(cmbCombo4, cmbCombo4.SelectedIndex)) > 3)
                        {
                            intFinalEndingMonth = Convert.ToInt16(cmnService.J_Left(cmbCombo2.Text, 4));
                        }
                        else
                        {
                            intFinalEndingMonth = Convert.ToInt16(cmnService.J_Left(cmbCombo2.Text, 2) + cmnService.J_Right(cmbCombo2.Text, 2));
                        }

                        // Same inclusive payment-date filter, from the first day of the start
                        // month to the last day of the end month, as in the party branch.
                        strPeriodCondition = " AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= "
                                                      + cmnService.J_DateOperator()
                                                      + dtService.J_ConvertMMddyyyy(Convert.ToString(
                                                                                    TdsMan.GetFirstDayOfMonth(Convert.ToInt32(Support.GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)), intEndingMonth)))
                                                      + cmnService.J_DateOperator()
                                                      + "             AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= "
                                                      + cmnService.J_DateOperator()
                                                      + dtService.J_ConvertMMddyyyy(Convert.ToString(
                                                                                    TdsMan.GetLastDayOfMonth(Convert.ToInt32(Support.GetItemData(cmbCombo4, cmbCombo4.SelectedIndex)), intFinalEndingMonth)))
                                                      + cmnService.J_DateOperator() + " ";

                        //---[Group By Column]---
                        if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                        {
                            // These must match the select expressions above for the GROUP BY to be
                            // valid.
                            strGroupByColumn = "DATENAME(MONTH, CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME)),    DATEPART(M, CAST(CONVERT(CHAR(10), TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 101) AS DATETIME)) ";
                        }
                        else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                        {
                            strGroupByColumn = "FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,'mmm'),    MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE) ";
                        }

                        //---[Order By]---
                        if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                        {
                            // Orders by employee name, then by the April-first key, then by month
                            // number, so the months within each employee run from April through
                            // March.
                            strOrderByColumn = " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, CASE WHEN DATEPART(M, CAST(CONVERT(CHAR(10), TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 101) AS DATETIME)) > 3 THEN 0 ELSE 1 END, DATEPART(M, CAST(CONVERT(CHAR(10), TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 101) AS DATETIME))";
                        }
                        else
                        {
                            // Any database type other than SQL Server gets the Access syntax here,
                            // with IIF in place of CASE.
                            strOrderByColumn = " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME,IIF(Month(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE)>3, 0, 1), MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE)";
                        }

                        // Print and Header Period for Month Wise

                        tblRptDateRange.Text = "From : " + cmbCombo3.Text + " To : " + cmbCombo4.Text;

                        strRptSortedByName = rbnSort1.Text;
                    }
                    else if (rbnSort2.Checked)
                    {
                        //---[Select Column]---
                        strSelectColumn = "TRN_BASIC_INFO.QTR AS PERIOD, " +
                                          "0                  AS MONTH_ID ";

                        //---[Where Condition]---
                        strQuarterValue = "";

                        // Same quarter list as the party branch. For example, Q3 to Q4 gives
                        // "'Q3','Q4'" once the trailing comma is removed.
                        if (cmbCombo3.Text == "Q1") strQuarterValue = "'Q1',";
                        if (cmbCombo3.Text == "Q2") strQuarterValue = "'Q2',";
                        if (cmbCombo3.Text == "Q3") strQuarterValue = "'Q3',";
                        if (cmbCombo3.Text == "Q4") strQuarterValue = "'Q4',";

                        if (cmbCombo4.Text == "Q1")
                        {
                            strQuarterValue = "'Q1',";
                        }
                        else if (cmbCombo4.Text == "Q2")
                        {
                            if (cmbCombo3.Text == "Q1") strQuarterValue = strQuarterValue + "'Q2',";
                            else if (cmbCombo3.Text == "Q2") strQuarterValue = "'Q2',";
                        }
                        else if (cmbCombo4.Text == "Q3")
                        {
                            if (cmbCombo3.Text == "Q1") strQuarterValue = "'Q1','Q2','Q3',";
                            else if (cmbCombo3.Text == "Q2") strQuarterValue = "'Q2','Q3',";
                            else if (cmbCombo3.Text == "Q3") strQuarterValue = "'Q3',";
                        }
                        else if (cmbCombo4.Text == "Q4")
                        {
                            if (cmbCombo3.Text == "Q1") strQuarterValue = "'Q1','Q2','Q3','Q4',";
                            else if (cmbCombo3.Text == "Q2") strQuarterValue = "'Q2','Q3','Q4',";
                            else if (cmbCombo3.Text == "Q3") strQuarterValue = "'Q3','Q4',";
                            else if (cmbCombo3.Text == "Q4") strQuarterValue = "'Q4',";
                        }

                        if (cmnService.J_Right(strQuarterValue, 1) == ",") strQuarterValue = cmnService.J_Mid(strQuarterValue, 0, strQuarterValue.Length - 1);

                        strPeriodCondition = " AND TRN_BASIC_INFO.QTR IN (" + strQuarterValue + ")";

                        //---[Group By Column]---
                        strGroupByColumn = "TRN_BASIC_INFO.QTR";

                        //---[Order By]---
                        strOrderByColumn = " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, TRN_BASIC_INFO.QTR";

                        // Print and Header Period for Quarter Wise

                        tblRptDateRange.Text = "From : Quarter " + cmnService.J_Right(cmbCombo3.Text, 1) + " To : Quarter " + cmnService.J_Right(cmbCombo4.Text, 1);
                        // In quarter mode the employee order has no section key, unlike the party
                        // layout.
                        strRptSortedByName = rbnSort2.Text;
                    }
                    else if (rbnSort3.Checked)
                    {
                        //---[Select Column]---
                        strSelectColumn = "MST_ASSESSMENT.FA_YEAR AS PERIOD,    0                  AS MONTH_ID ";

                        //---[Where Condition]---
                        strPeriodCondition = "";

                        //---[Group By Column]---
                        strGroupByColumn = "MST_ASSESSMENT.FA_YEAR";

                        //---[Order By]---
                        strOrderByColumn = " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME, MST_ASSESSMENT.FA_YEAR";

                        // Print and Header Period

                        tblRptDateRange.Text = "";

                        strRptSortedByName = rbnSort3.Text;
                    }

                    // The employee columns are aliased with the DEDUCTEE_ names used by the party
                    // query. This query also sums TAX_AMOUNT and CESS_AMOUNT, which the party
                    // query does not select.
                    strQueryString = "SELECT MST_COMPANY.COMPANY_ID                         AS COMPANY_ID, " +
                                     "       MST_COMPANY.COMPANY_NAME                       AS COMPANY_NAME, " +
                                     "       MST_COMPANY.TAN_NO                             AS TAN_NO, " +
                                     "       MST_ASSESSMENT.FA_YEAR                         AS FA_YEAR, " +
                                     "       MST_EMPLOYEE.EMPLOYEE_ID                       AS DEDUCTEE_ID, " +
                                     "       MST_EMPLOYEE.EMPLOYEE_NAME                     AS DEDUCTEE_NAME, " +
                                     "       MST_EMPLOYEE.EMPLOYEE_PAN                      AS DEDUCTEE_PAN, " +
                                     "       MST_SECTION.SECTION_NO                         AS SECTION_NO, " +
                                     "       SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)       AS PAYMENT_AMOUNT, " +
                                     "       SUM(TRN_DEDUCTEE_DETAILS.TAX_AMOUNT)           AS TAX_AMOUNT, " +
                                     "       SUM(TRN_DEDUCTEE_DETAILS.CESS_AMOUNT)          AS CESS_AMOUNT, " +
                                     "       SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT, " +
                                     "       SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT, " +
                                     strSelectColumn +
                                     "     FROM   TRN_BASIC_INFO, " +
                                     "       TRN_CHALLAN, " +
                                     "       TRN_DEDUCTEE_DETAILS, " +
                                     "       MST_COMPANY, " +
                                     "       MST_EMPLOYEE, " +
                                     "       MST_SECTION, " +
                                     "       MST_ASSESSMENT " +
                                     "      WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID " +
                                     "      AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                                     "      AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID " +
                                     "      AND    TRN_DEDUCTEE_DETAILS.SECTION_ID    = MST_SECTION.SECTION_ID " +
                                     "      AND    MST_COMPANY.COMPANY_ID             = TRN_BASIC_INFO.COMPANY_ID " +
                                     "      AND    TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID " +
                                     "      AND    TRN_BASIC_INFO.FORM_NO             IN (" + strFormNoSelected + ") " +
                                     "      AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      IN (" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ") " +
                                     "      AND    TRN_BASIC_INFO.COMPANY_ID          = " + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " " +
                                     "      AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " " +
                                     strPeriodCondition +
                                     "      GROUP BY MST_COMPANY.COMPANY_ID, " +
                                     "       MST_COMPANY.COMPANY_NAME, " +
                                     "       MST_COMPANY.TAN_NO, " +
                                     "       MST_ASSESSMENT.FA_YEAR, " +
                                     "       MST_EMPLOYEE.EMPLOYEE_ID, " +
                                     "       MST_EMPLOYEE.EMPLOYEE_NAME, " +
                                     "       MST_EMPLOYEE.EMPLOYEE_PAN, " +
                                     "       MST_SECTION.SECTION_NO, ";

                    // Same splice order as the party branch: the group column first, then the
                    // order clause.
                    strQueryString = strQueryString + strGroupByColumn;
                    strQueryString = strQueryString + strOrderByColumn;

                    string[,] strReportHeader = {
                                                     { "txtReportTitle", "Employee Transactions - " + strRptSortedByName + " Summary" }
                                                 };
                    // Previews the employee report with the "Employee Transactions" title built
                    // above.
                    rptService.J_PreviewReport(ref rptcls, this, strQueryString, strReportHeader);
                }
            }
            catch (Exception exc)
            {
                // Only the exception message reaches the user; nothing is rethrown here.
                cmnService.J_UserMessage(exc.Message);
            }
        }
    }
}
