/*
 * Builds a deduction summary query from the dialog's selections and opens it as an RDLC report
 * preview. The selections are the checked forms, the company, the assessment year, a period mode
 * (month, quarter or year) and a sort choice. Checked list items supply the form numbers, and the
 * checked period radio button chooses the SQL fragments that are spliced into one nested query.
 * That query joins a MASTER subquery, which sums payment and tax amounts and counts deductions per
 * company, year, form, section and period, to DEDUCTEE_RECORDS, which counts party groups on the
 * same keys. The query goes into the form-level strQueryString, and header text is cut from the
 * combo box text and passed to J_PreviewReportRDLC along with it.
 */
using System;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TDSMAN.Classes;
using CrystalDecisions.CrystalReports.Engine;
using DGControl;

namespace TDSMAN.FormRpt
{
	///<summary>This Class is used for RptDialog</summary>
	public partial class RptDialog : System.Windows.Forms.Form
	{
		#region FormSpecificCode

        /// <summary>
        /// Reads only control state and runs SQL built by string concatenation, so it expects the
        /// combos to have a selection whose item data holds numeric ids. Any exception ends the
        /// method with a message and no preview.
        /// </summary>
        private void PrintDeductionSummaryReport_RDLC()
        {
            try
            {
                // The fragments start empty, so year mode, which sets few of them, adds no period
                // columns, date filter, extra grouping or period join to the query.
                string strFormat = "";
                string strGroupBy = "";
                string strSortByCD = "";
                string strConForGroupBy = "";
                string strPeriodColumns = "";
                string strCondDt = "";
                int intFMonth = 0;
                int intTMonth = 0;
                string strHeaderLeft = "";
                string strReportCD = "";
                string strForm = "";
                string strByMonthORQtr = "";
                string strIdFormNO = "";
                string strItemValue = "";
                string[,] arrRptHeader;
                // For each checked item the text between the first "(" and the first ")" after it
                // becomes a quoted entry; for example "Name (ABC)" appends "'ABC',". Items without
                // such a pair are skipped, and if none match, strIdFormNO stays empty.
                for (int i = 0; i <= clbListBox1.CheckedIndices.Count - 1; i++)
                {
                    int iii = clbListBox1.CheckedIndices[i];
                    strItemValue = clbListBox1.Items[iii].ToString();
                    int i1 = strItemValue.IndexOf("(");
                    int j1 = strItemValue.IndexOf(")");
                    if (i1 >= 0 && j1 > i1)
                    {
                        // Single quotes are doubled so the value stays inside its SQL string
                        // literal.
                        string ss = strItemValue.Substring(i1 + 1, j1 - i1 - 1).Replace("'", "''");
                        strIdFormNO = strIdFormNO + "'" + ss + "'" + ",";
                    }
                }
                // Drops the comma left after the last entry so the list can sit inside IN (...).
                if (cmnService.J_Right(strIdFormNO,1) == ",")
                {
                    strIdFormNO = cmnService.J_Mid(strIdFormNO, 0, strIdFormNO.Length - 1);
                }
                // Month mode: the period is a calendar month, filtered by payment date.
                if (rbnSort1.Checked == true)
                {
                    // The from-month's item data picks how the year is read from the
                    // assessment-year text. At 3 or below, the first two and last two characters
                    // are joined; above 3, the first four are used. For a text of "2019-20" that
                    // gives 2020 and 2019 respectively. Non-numeric text throws and ends in the
                    // catch.
                    if (Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)) <= 3)
                        intFMonth = Convert.ToInt16(cmnService.J_Left(cmbCombo2.Text, 2) + cmnService.J_Right(cmbCombo2.Text, 2));
                    else
                        intFMonth = Convert.ToInt16(cmnService.J_Left(cmbCombo2.Text, 4));

                    // The same rule applies to the to-month in cmbCombo4, again reading the year
                    // from cmbCombo2.
                    if (Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo4, cmbCombo4.SelectedIndex)) <= 3)
                        intTMonth = Convert.ToInt16(cmnService.J_Left(cmbCombo2.Text, 2) + cmnService.J_Right(cmbCombo2.Text, 2));
                    else
                        intTMonth = Convert.ToInt16(cmnService.J_Left(cmbCombo2.Text, 4));

                    // strGroupBy adds MONTH_NUMBER to the DEDUCTEE_RECORDS select and grouping, so
                    // its party counts are split per month like MASTER's sums.
                    strFormat = "   MASTER.MONTH_NAME AS PERIOD,          MASTER.MONTH_NUMBER,";
                    strGroupBy = "MONTH_NUMBER,";
                    // On SQL Server, converting to a style-101 string and casting back drops the
                    // time part before the month is taken. Access uses FORMAT and MONTH instead.
                    // For any other database type the fragment stays empty.
                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer) strPeriodColumns = "  DATENAME(MONTH, CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME)) AS MONTH_NAME,                   DATEPART(M, CAST(CONVERT(CHAR(10), TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 101) AS DATETIME)) AS MONTH_NUMBER,";
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess) strPeriodColumns = "  FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 'MMM') AS MONTH_NAME,                   MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE) AS MONTH_NUMBER,";
                    // strForm here holds the GROUP BY expressions matching strPeriodColumns. The
                    // leading comma is there because they follow SECTION_NO in both GROUP BY
                    // clauses.
                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer) strForm = " ,DATEPART(M,CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME)),               DATENAME(MONTH,CAST(CONVERT(CHAR(10),TRN_DEDUCTEE_DETAILS.PAYMENT_DATE,101) AS DATETIME))";
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess) strForm = " ,MONTH(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE),                   FORMAT(TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, 'MMM')";
                    // Bounds run from the first day of the from-month to the last day of the
                    // to-month. Each takes the month from combo item data and the year computed
                    // above, and each date is wrapped on both sides by J_DateOperator for the
                    // current database.
                    strCondDt = " AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(Convert.ToString(TdsMan.GetFirstDayOfMonth(Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo3, cmbCombo3.SelectedIndex)), intFMonth))) + cmnService.J_DateOperator() + "             AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE <= " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(Convert.ToString(TdsMan.GetLastDayOfMonth(Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo4, cmbCombo4.SelectedIndex)), intTMonth))) + cmnService.J_DateOperator() + " ";
                    strConForGroupBy = "  AND MASTER.MONTH_NUMBER = DEDUCTEE_RECORDS.MONTH_NUMBER ";
                    // The rows pair month number above 3 with "0" and at most 3 with "1".
                    // J_SQLDBFormat renders them in Case_End form, and that expression leads every
                    // month-mode sort.
                    string[,] strArrSortBy = { { "MASTER.MONTH_NUMBER > 3", "F", "0", "T" }, { "MASTER.MONTH_NUMBER <= 3", "F", "1", "T" } };
                    // This is the default order, used when no sub-sort radio button is checked.
                    strSortByCD = cmnService.J_SQLDBFormat(strArrSortBy, J_SQLColFormat.Case_End) + ", MASTER.SECTION_NO";
                    if (rbnSort1_1.Checked == true)
                    {
                        strSortByCD = cmnService.J_SQLDBFormat(strArrSortBy, J_SQLColFormat.Case_End) + ", MASTER.MONTH_NUMBER, MASTER.FORM_NO, MASTER.SECTION_NO";
                    }
                    else if (rbnSort1_2.Checked == true)
                    {
                        strSortByCD = "MASTER.FORM_NO," + cmnService.J_SQLDBFormat(strArrSortBy, J_SQLColFormat.Case_End) + ", MASTER.SECTION_NO";
                    }
                    else if (rbnSort1_3.Checked == true)
                    {
                        strSortByCD = "MASTER.SECTION_NO," + cmnService.J_SQLDBFormat(strArrSortBy, J_SQLColFormat.Case_End) + ", MASTER.FORM_NO";
                    }

                    // The radio text ends up in the report title as "Deductions - <text> Summary".
                    strReportCD = rbnSort1.Text;
                    strHeaderLeft = "From : " + cmbCombo3.Text + " - " + Convert.ToString(intFMonth) + " To : " + cmbCombo4.Text + " - " + Convert.ToString(intTMonth);
                }
                else if (rbnSort2.Checked == true)
                {
                    // Quarter mode: strForm first holds the from-quarter, then the to-quarter
                    // branches below rebuild it as the run of quarters between the two. For
                    // example, Q2 to Q4 gives "'Q2','Q3','Q4',".
                    if (cmbCombo3.Text == "Q1") strForm = "'Q1',";
                    if (cmbCombo3.Text == "Q2") strForm = "'Q2',";
                    if (cmbCombo3.Text == "Q3") strForm = "'Q3',";
                    if (cmbCombo3.Text == "Q4") strForm = "'Q4',";
                    
                    if (cmbCombo4.Text == "Q1")
                        strForm = ("'Q1',");
                    else if (cmbCombo4.Text == "Q2")
                    {
                        // For Q1 to Q2, strForm already holds "'Q1'," from above, so Q2 is
                        // appended rather than assigned.
                        if (cmbCombo3.Text == "Q1")
                            strForm = strForm + ("'Q2',");
                        else if (cmbCombo3.Text == "Q2")
                            strForm = ("'Q2',");
                    }
                    else if (cmbCombo4.Text == "Q3")
                    {
                        if (cmbCombo3.Text == "Q1")
                            strForm = ("'Q1','Q2','Q3',");
                        else if (cmbCombo3.Text == "Q2")
                            strForm = ("'Q2','Q3',");
                        else if (cmbCombo3.Text == "Q3")
                            strForm = ("'Q3',");
                    }
                    else if (cmbCombo4.Text == "Q4")
                    {
                        if (cmbCombo3.Text == "Q1")
                            strForm = ("'Q1','Q2','Q3','Q4',");
                        else if (cmbCombo3.Text == "Q2")
                            strForm = ("'Q2','Q3','Q4',");
                        else if (cmbCombo3.Text == "Q3")
                            strForm = ("'Q3','Q4',");
                        else if (cmbCombo3.Text == "Q4")
                            strForm = ("'Q4',");
                    }

                    // Removes the trailing comma so the quarter list fits inside IN (...).
                    if (cmnService.J_Right(strForm,1) == ",") strForm = cmnService.J_Mid(strForm,0, strForm.Length - 1);


                    // strForm must be consumed here before it is reused as the GROUP BY fragment
                    // on the next lines; reversing the order would put " ,TRN_BASIC_INFO.QTR "
                    // into the IN list.
                    strCondDt = " AND TRN_BASIC_INFO.QTR IN (" + strForm + ")";
                    strFormat = "    MASTER.QTR AS PERIOD,";
                    strForm = " ,TRN_BASIC_INFO.QTR ";
                    strPeriodColumns = " TRN_BASIC_INFO.QTR, ";
                    strConForGroupBy = "  AND MASTER.QTR = DEDUCTEE_RECORDS.QTR ";
                    // In quarter mode the period key reaches DEDUCTEE_RECORDS through
                    // strByMonthORQtr, while strGroupBy stays empty.
                    strByMonthORQtr = " DEDUCTEE.QTR,";

                    if (rbnSort1_1.Checked == true)
                    {
                        strSortByCD = "MASTER.QTR,MASTER.FORM_NO,MASTER.SECTION_NO";
                    }
                    else if (rbnSort1_2.Checked == true)
                    {
                        strSortByCD = "MASTER.FORM_NO,MASTER.QTR,MASTER.SECTION_NO";
                    }
                    else if (rbnSort1_3.Checked == true)
                    {
                        strSortByCD = "MASTER.SECTION_NO,MASTER.QTR,MASTER.FORM_NO";
                    }
                    strReportCD = rbnSort2.Text;
                    // For Q2 to Q4 the header reads "From : Quarter 2 To : Quarter 4".
                    strHeaderLeft = "From : Quarter " + cmnService.J_Right(cmbCombo3.Text, 1) + " To : Quarter " + cmnService.J_Right(cmbCombo4.Text, 1);
                }
                else if (rbnSort3.Checked == true)
                {
                    // Year mode adds no date filter or period grouping, so the whole selected
                    // assessment year is summarised and FA_YEAR acts as the period.
                    strFormat = "  MASTER.FA_YEAR AS PERIOD,";
                    if (rbnSort1_1.Checked == true)
                    {
                        strSortByCD = "MASTER.FA_YEAR,MASTER.FORM_NO,MASTER.SECTION_NO";
                    }
                    else if (rbnSort1_2.Checked == true)
                    {
                        strSortByCD = "MASTER.FORM_NO,MASTER.FA_YEAR,MASTER.SECTION_NO";
                    }
                    else if (rbnSort1_3.Checked == true)
                    {
                        strSortByCD = "MASTER.SECTION_NO,MASTER.FA_YEAR,MASTER.FORM_NO";
                    }
                    strHeaderLeft = "";
                    strReportCD = rbnSort3.Text;
                }

                // The query is assembled piece by piece in the form-level strQueryString, and the
                // fragment order must keep the SQL valid.
                strQueryString = "SELECT MASTER.COMPANY_ID,                     MASTER.COMPANY_NAME,                     MASTER.FA_YEAR,                    MASTER.TAN_NO,                     MASTER.FORM_NO,                     MASTER.SECTION_NO,                     MASTER.PAYMENT_AMOUNT,                    MASTER.TAX_AMOUNT,                    MASTER.NO_OF_DEDUCTION,";
                strQueryString = strQueryString + strFormat + " DEDUCTEE_RECORDS.No_Of_Deductee_Record            FROM( SELECT MST_COMPANY.COMPANY_ID,                        MST_COMPANY.COMPANY_Name,                        MST_COMPANY.TAN_NO,                        MST_ASSESSMENT.FA_YEAR,                        TRN_BASIC_INFO.FORM_NO,                        MST_SECTION.SECTION_NO,";
                // Company and assessment ids come from the item data of the selected combo
                // entries, not their text.
                strQueryString = strQueryString + strPeriodColumns + "                        SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)       AS PAYMENT_AMOUNT,                        SUM(TRN_DEDUCTEE_DETAILS.TAX_AMOUNT)           AS TAX_AMOUNT,                        COUNT(TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID) AS NO_OF_DEDUCTION                  FROM MST_ASSESSMENT,                      MST_COMPANY,                      MST_SECTION,                      TRN_BASIC_INFO,                      TRN_CHALLAN,                      TRN_DEDUCTEE_DETAILS                   WHERE MST_COMPANY.COMPANY_ID       = TRN_BASIC_INFO.COMPANY_ID                   AND   TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID                   AND   TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID                   AND   TRN_CHALLAN.CHALLAN_ID       = TRN_DEDUCTEE_DETAILS.CHALLAN_ID                   AND   MST_SECTION.SECTION_ID       = TRN_DEDUCTEE_DETAILS.SECTION_ID                   AND   MST_COMPANY.COMPANY_ID       = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "                   AND   MST_ASSESSMENT.ASST_ID       = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " ";
                strQueryString = strQueryString + strCondDt + "                  AND   TRN_BASIC_INFO.FORM_NO IN (" + strIdFormNO + ")                   GROUP BY  MST_COMPANY.COMPANY_ID,                        MST_COMPANY.COMPANY_Name,                        MST_COMPANY.TAN_NO,                        MST_ASSESSMENT.FA_YEAR,                        TRN_BASIC_INFO.FORM_NO,                        MST_SECTION.SECTION_NO ";
                // strForm closes MASTER's GROUP BY, and strGroupBy opens the DEDUCTEE_RECORDS
                // select list with the month column when one is in use.
                strQueryString = strQueryString + strForm + "                 ) AS MASTER                  INNER JOIN                  (SELECT COMPANY_ID,                           TAN_NO,                          FA_YEAR,                          FORM_NO,                          SECTION_NO, " + strGroupBy;
                strQueryString = strQueryString + strByMonthORQtr + "                          COUNT(PARTY) AS No_Of_Deductee_Record                   FROM   (SELECT MST_COMPANY.COMPANY_ID,                                 MST_COMPANY.TAN_NO,                                 MST_ASSESSMENT.FA_YEAR,                                 TRN_BASIC_INFO.FORM_NO,                                 MST_SECTION.SECTION_NO,";
                // The innermost query yields one row per party within each key group, so the outer
                // COUNT(PARTY) counts party groups rather than deduction rows.
                strQueryString = strQueryString + strPeriodColumns + "                                 PARTY_ID,                                 COUNT(PARTY_ID) AS PARTY                           FROM MST_ASSESSMENT,                               MST_COMPANY,                               MST_SECTION,                               TRN_BASIC_INFO,                               TRN_CHALLAN,                               TRN_DEDUCTEE_DETAILS                           WHERE MST_COMPANY.COMPANY_ID       = TRN_BASIC_INFO.COMPANY_ID                           AND   TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID                           AND   TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID                           AND   TRN_CHALLAN.CHALLAN_ID       = TRN_DEDUCTEE_DETAILS.CHALLAN_ID                           AND   MST_SECTION.SECTION_ID       = TRN_DEDUCTEE_DETAILS.SECTION_ID                           AND   MST_COMPANY.COMPANY_ID       = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "                           AND   MST_ASSESSMENT.ASST_ID       = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo2, cmbCombo2.SelectedIndex)) + " ";
                strQueryString = strQueryString + strCondDt + "                          AND   TRN_BASIC_INFO.FORM_NO    IN (" + strIdFormNO + ")                           GROUP BY  MST_COMPANY.COMPANY_ID,                                    MST_COMPANY.TAN_NO,                                    MST_ASSESSMENT.FA_YEAR,                                    TRN_BASIC_INFO.FORM_NO,                                    MST_SECTION.SECTION_NO ";
                // The outer grouping repeats the MASTER keys plus the period, so each
                // DEDUCTEE_RECORDS row matches at most one MASTER row.
                strQueryString = strQueryString + strForm + "                                    ,PARTY_ID)  AS DEDUCTEE            GROUP BY TAN_NO,                    FA_YEAR,                     FORM_NO,                    SECTION_NO, " + strGroupBy;
                // An inner join drops any MASTER row without a matching deductee count.
                strQueryString = strQueryString + strByMonthORQtr + "                    COMPANY_ID)DEDUCTEE_RECORDS            ON  MASTER.COMPANY_ID = DEDUCTEE_RECORDS.COMPANY_ID            AND MASTER.TAN_NO     = DEDUCTEE_RECORDS.TAN_NO            AND MASTER.FA_YEAR    = DEDUCTEE_RECORDS.FA_YEAR            AND MASTER.FORM_NO    = DEDUCTEE_RECORDS.FORM_NO            AND MASTER.SECTION_NO = DEDUCTEE_RECORDS.SECTION_NO ";
                // strConForGroupBy adds the period key to the join in month and quarter modes;
                // year mode needs none because FA_YEAR is already joined.
                strQueryString = strQueryString + strConForGroupBy + " ORDER BY " + strSortByCD;
                // The company combo text is split by position. Its last 12 characters are taken as
                // a 10-character TAN with one character either side, the name is everything before
                // them, and the TAN is the first 10 of the last 11 characters.
                arrRptHeader = new string[,] { { "HeaderCompanyName", cmnService.J_Left(cmbCombo1.Text, cmbCombo1.Text.Length - 12) }, { "HeaderTANFaYear", "TAN : " + cmnService.J_Left(cmnService.J_Right(cmbCombo1.Text, 11), 10) + " Tax Year : " + cmbCombo2.Text }, { "HeaderLeft", strHeaderLeft }, { "HeaderReportCD", "Deductions - " + strReportCD + " Summary" } };
                // "DataSet1" names the dataset the query result is bound to when the report is
                // previewed.
                J_PreviewReportRDLC("\\Reports\\crDeductionSummary.rdlc", "DataSet1", strQueryString, arrRptHeader);
            }
            catch (Exception ex)
            {
                // The exception message is shown to the user and no report is opened.
                cmnService.J_UserMessage(ex.Message);
            }
        }
     
        #endregion

     }
}
