/*
 * Builds the short deduction report queries and opens them in a report preview, either as an RDLC
 * report or as a Crystal report. The regular RDLC method picks a master table and its columns from
 * the form number, builds one of six SQL strings by form kind and database type, appends optional
 * filters and an ORDER BY, and passes the text with caption values to J_PreviewReportRDLC. The
 * three SD methods instead read a prepared temporary table and list only rows with a positive
 * short deduction amount. The correction variant first looks up its form, quarter, year and
 * company from the correction batch tables. Every method writes its query into the form's shared
 * strSQL field, and the Crystal variants also place their report document in rptcls before handing
 * both to rptService.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using TDSMAN.Classes;
using CrystalDecisions.Shared;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        // This function is for printing RDLC report
        public void PrintShortDeductionRegular_RDLC(long BasicInfoID, string strFormNo, string strQuarter, string strFAYear, int intSectionNo, string strDeducteeName, string strDeducteePAN, string strCompanyTAN, string ShortDeduction27QTable)
        {

            // Everything from query building to the preview runs inside this try. A failure at any
            // step shows ex.Message through cmnService.J_UserMessage, and the method returns with
            // no report.
            try
            {

                // The four names below are spliced straight into the SQL text, so they must match
                // real table and column names. Form 24Q reads the employee master; every other
                // form, 27Q included, reads the deductee master.
                string strShortDedTableName = "";
                string strDeducteeCol = "";
                string strDeducteePANCol = "";
                string strDeducteeIdCol = "";
                // calcTax holds an SQL expression, not a number. Each branch builds it once and
                // inserts it into the final TAX_DEPOSITED_AMOUNT comparison; the non-salary
                // branches also select it as ACTUAL_TAX_AMOUNT, so the amount shown and the amount
                // compared come from the same text. For 27Q it stays empty and is not used.
                string calcTax = "";
                if (strFormNo == "24Q")
                {
                    strShortDedTableName = "MST_EMPLOYEE";
                    strDeducteeCol = "EMPLOYEE_NAME";
                    strDeducteePANCol = "EMPLOYEE_PAN";
                    strDeducteeIdCol = "EMPLOYEE_ID";
                }
                else
                {
                    strShortDedTableName = "MST_DEDUCTEE";
                    strDeducteeCol = "DEDUCTEE_NAME";
                    strDeducteePANCol = "DEDUCTEE_PAN";
                    strDeducteeIdCol = "DEDUCTEE_ID";
                }

                // The query is chosen on two axes: 24Q, 27Q or any other form first, then SQL
                // Server or Access syntax. Only these two database types assign strSQL, and each
                // pair of branches has the same joins and filters written in the dialect of its
                // engine.
                if (strFormNo == "24Q")
                {
                    // For 24Q only the PAN state is checked. A row qualifies when the PAN column
                    // holds one of the three marker values, or when the LEFT JOIN to
                    // MST_VERIFIED_PAN finds a status of 1 or 2.
                    if (TDSMAN.Classes.J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.SqlServer)
                    {

                        // The CASE has a THEN for the PAN condition only. The WHERE clause repeats
                        // that same condition, so every row that reaches the comparison takes the
                        // THEN branch. Example: a payment of 50,000 gives ROUND(50000 * 20 / 100,
                        // 0) = 10,000, so a deposit of 8,000 is listed and a deposit of 10,000 is
                        // not.
                        calcTax = "CASE WHEN  " + strShortDedTableName + "." + strDeducteePANCol + " = 'PANNOTAVBL'  OR " + strShortDedTableName + "." + strDeducteePANCol + " = 'PANAPPLIED'  OR " + strShortDedTableName + "." + strDeducteePANCol + " = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2)      THEN ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * 20 ) / 100,0)" + "                                           \r\n                                     END ";

                        // RATE and ACTUAL_TAX_AMOUNT are selected as the literal '0' here, so the
                        // 24Q report shows no rate or expected tax even though the WHERE clause
                        // compares against calcTax. PAYMENT_DATE IS NOT NULL drops undated rows.
                        // The LEFT JOIN keeps rows whose PAN has no MST_VERIFIED_PAN entry;
                        // VERIFIED_STATUS is then NULL, and only the marker values can qualify
                        // such a row.
                        strSQL = "SELECT TRN_CHALLAN.SL_NO                                        AS CHALLAN_SL_NO,\r\n                                      TRN_DEDUCTEE_DETAILS.SL_NO                               AS DEDUCTEE_SL_NO," + strShortDedTableName + "." + strDeducteePANCol + "                     AS DEDUCTEE_PAN, " + strShortDedTableName + "." + strDeducteeCol + "                    AS DEDUCTEE_NAME, MST_SECTION.SECTION_NO,\r\n                                      TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, \r\n                                      TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,\r\n                                      TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,\r\n                                      '0'                                               AS RATE,'0'                                         AS ACTUAL_TAX_AMOUNT,'" + strFAYear + "'                                    AS FA_YEAR,'" + strQuarter + "'                                   AS QTR,'" + strFormNo + "'                                    AS FORM_NO,\r\n                                       '' AS IMPORT_DETAILS FROM  ((((TRN_DEDUCTEE_DETAILS \r\n                                   INNER JOIN " + strShortDedTableName + "\r\n                                        ON TRN_DEDUCTEE_DETAILS.PARTY_ID = " + strShortDedTableName + "." + strDeducteeIdCol + ") \r\n                                   INNER JOIN TRN_CHALLAN\r\n                                        ON  TRN_DEDUCTEE_DETAILS.CHALLAN_ID     = TRN_CHALLAN.CHALLAN_ID) \r\n                                   INNER JOIN MST_SECTION\r\n                                        ON TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_SECTION.SECTION_ID ) \r\n                                   LEFT JOIN MST_VERIFIED_PAN\r\n                                        ON  " + strShortDedTableName + "." + strDeducteePANCol + " = MST_VERIFIED_PAN.PAN) WHERE  TRN_DEDUCTEE_DETAILS.PAYMENT_DATE IS NOT NULL \r\n                           AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID    = " + BasicInfoID + "\r\n                            AND(" + strShortDedTableName + "." + strDeducteePANCol + " = 'PANNOTAVBL' OR " + strShortDedTableName + "." + strDeducteePANCol + " = 'PANAPPLIED' OR " + strShortDedTableName + "." + strDeducteePANCol + " = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2))  AND    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT < " + calcTax + " ";

                    }
                    else if (TDSMAN.Classes.J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.MsAccess)
                    {

                        // Same PAN condition and 20-per-100 product as the SQL Server text above,
                        // written with IIF and Access functions because Access has no CASE.
                        calcTax = "IIF(" + strShortDedTableName + "." + strDeducteePANCol + " = 'PANNOTAVBL' OR " + strShortDedTableName + "." + strDeducteePANCol + " = 'PANAPPLIED' OR " + strShortDedTableName + "." + strDeducteePANCol + " = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2), ROUND(VAL(FORMAT((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * 20 ) / 100, '0')),0))";

                        // Mirrors the SQL Server 24Q query with the same joins, filters and '0'
                        // columns, so both databases return identical columns for the same report
                        // layout.
                        strSQL = "SELECT TRN_CHALLAN.SL_NO                     AS CHALLAN_SL_NO,\r\n                                  TRN_DEDUCTEE_DETAILS.SL_NO                    AS DEDUCTEE_SL_NO," + strShortDedTableName + "." + strDeducteePANCol + "  AS DEDUCTEE_PAN, " + strShortDedTableName + "." + strDeducteeCol + " AS DEDUCTEE_NAME, MST_SECTION.SECTION_NO,\r\n                                  TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, \r\n                                  TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,\r\n                                  TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT, \r\n                                  '0'          AS RATE,'0'                                  AS ACTUAL_TAX_AMOUNT,'" + strFAYear + "' AS FA_YEAR,'" + strQuarter + "' AS QTR,'" + strFormNo + "'                                    AS FORM_NO,\r\n                                       '' AS IMPORT_DETAILS FROM  ((((TRN_DEDUCTEE_DETAILS \r\n                        INNER JOIN " + strShortDedTableName + "\r\n                            ON TRN_DEDUCTEE_DETAILS.PARTY_ID = " + strShortDedTableName + "." + strDeducteeIdCol + ") \r\n                        INNER JOIN TRN_CHALLAN\r\n                            ON  TRN_DEDUCTEE_DETAILS.CHALLAN_ID     = TRN_CHALLAN.CHALLAN_ID)\r\n                        INNER JOIN MST_SECTION\r\n                            ON TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_SECTION.SECTION_ID ) \r\n                        LEFT JOIN MST_VERIFIED_PAN\r\n                            ON  " + strShortDedTableName + "." + strDeducteePANCol + " = MST_VERIFIED_PAN.PAN) WHERE  TRN_DEDUCTEE_DETAILS.PAYMENT_DATE IS NOT NULL \r\n                       AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID    = " + BasicInfoID + "\r\n                        AND(" + strShortDedTableName + "." + strDeducteePANCol + " = 'PANNOTAVBL' OR " + strShortDedTableName + "." + strDeducteePANCol + " = 'PANAPPLIED' OR " + strShortDedTableName + "." + strDeducteePANCol + " = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2)) AND    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT < " + calcTax + " ";

                    }
                }
                else if (strFormNo != "27Q")
                {
                    // This branch covers every form other than 24Q and 27Q, and the expected tax
                    // comes from a rate in MST_NONSALARY_TAX_SLAB. Unlike 24Q, a row enters only
                    // if its verified status is 1 or 2 or its REASON_ID is in the fixed list in
                    // the WHERE clause. The marker PAN values alone do not admit a row here,
                    // though they still choose the rate.
                    if (TDSMAN.Classes.J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.SqlServer)
                    {

                        // The rate is chosen in this order. A marker PAN or a verified status of 1
                        // or 2 takes INVALID_PAN_RATE. Otherwise COMPLIANCE_HIGHER_RATE_FLAG = 1
                        // with a payment on or after the fixed cutoff takes
                        // COMPLIANCE_HIGHER_RATE. Otherwise a fourth PAN character of P or H takes
                        // NON_COMPANY_RATE, and anything else takes COMPANY_RATE. Example: flag 0,
                        // fourth character C, payment 100,000 and COMPANY_RATE 2 give 2,000, so a
                        // deposit of 1,500 is listed. SQL Server reads the cutoff string as a date
                        // using the session's date format setting.
                        calcTax = "CASE WHEN  " + strShortDedTableName + "." + strDeducteePANCol + " = 'PANNOTAVBL'  OR " + strShortDedTableName + "." + strDeducteePANCol + " = 'PANAPPLIED'  OR " + strShortDedTableName + "." + strDeducteePANCol + " = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2)      THEN ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE ) / 100,0) \r\n                                          ELSE  CASE\r\n\t\t\t                                        WHEN " + strShortDedTableName + ".COMPLIANCE_HIGHER_RATE_FLAG = 1 AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= '07/01/2021' THEN Round(( trn_deductee_details.payment_amount *\r\n                                                                             mst_nonsalary_tax_slab.COMPLIANCE_HIGHER_RATE ) / 100, 0)\r\n                                               ELSE CASE WHEN SUBSTRING(" + strShortDedTableName + "." + strDeducteePANCol + ", 4, 1) = 'P' OR SUBSTRING(" + strShortDedTableName + "." + strDeducteePANCol + ", 4, 1) = 'H'                THEN ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE ) / 100,0) \r\n                                                    ELSE ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.COMPANY_RATE ) / 100,0)\r\n                                               END \r\n                                               END\r\n                                     END ";

                        // The RATE column follows the same branches as calcTax, so a row shows the
                        // rate its amount is checked against. The join to
                        // MST_NONSALARY_TAX_SLAB, together with the PAYMENT_DATE BETWEEN FROM_DATE
                        // AND TO_DATE filter, picks the slab row in force on the payment date. A
                        // payment outside every slab range is dropped from the report.
                        strSQL = "SELECT TRN_CHALLAN.SL_NO                                        AS CHALLAN_SL_NO,\r\n                                      TRN_DEDUCTEE_DETAILS.SL_NO                               AS DEDUCTEE_SL_NO," + strShortDedTableName + "." + strDeducteePANCol + "                     AS DEDUCTEE_PAN, " + strShortDedTableName + "." + strDeducteeCol + "                    AS DEDUCTEE_NAME, MST_SECTION.SECTION_NO,\r\n                                      TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, \r\n                                      TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,\r\n                                      TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT, \r\n                                      CASE WHEN  " + strShortDedTableName + "." + strDeducteePANCol + " = 'PANNOTAVBL' OR " + strShortDedTableName + "." + strDeducteePANCol + " = 'PANAPPLIED' OR " + strShortDedTableName + "." + strDeducteePANCol + " = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2) THEN MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE\r\n                                            ELSE  CASE\r\n                                                    WHEN " + strShortDedTableName + ".COMPLIANCE_HIGHER_RATE_FLAG = 1 AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= '07/01/2021' THEN MST_NONSALARY_TAX_SLAB.COMPLIANCE_HIGHER_RATE\r\n                                                                             \r\n                                               ELSE CASE WHEN SUBSTRING(" + strShortDedTableName + "." + strDeducteePANCol + ", 4, 1) = 'P' OR SUBSTRING(" + strShortDedTableName + "." + strDeducteePANCol + ", 4, 1) = 'H' \r\n                                                  THEN MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE \r\n                                                     ELSE MST_NONSALARY_TAX_SLAB.COMPANY_RATE\r\n                                                END\r\n                                                END\r\n                                      END                                                      AS RATE," + calcTax + "                                         AS ACTUAL_TAX_AMOUNT,'" + strFAYear + "'                                    AS FA_YEAR,'" + strQuarter + "'                                   AS QTR,'" + strFormNo + "'                                    AS FORM_NO,\r\n                                       '' AS IMPORT_DETAILS FROM  (((((TRN_DEDUCTEE_DETAILS \r\n                                   INNER JOIN " + strShortDedTableName + "\r\n                                        ON TRN_DEDUCTEE_DETAILS.PARTY_ID = " + strShortDedTableName + "." + strDeducteeIdCol + ") \r\n                                   INNER JOIN TRN_CHALLAN\r\n                                        ON  TRN_DEDUCTEE_DETAILS.CHALLAN_ID     = TRN_CHALLAN.CHALLAN_ID)\r\n                                   INNER JOIN MST_NONSALARY_TAX_SLAB\r\n                                        ON  TRN_DEDUCTEE_DETAILS.SECTION_ID = MST_NONSALARY_TAX_SLAB.SECTION_ID)  \r\n                                   INNER JOIN MST_SECTION\r\n                                        ON TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_SECTION.SECTION_ID ) \r\n                                   LEFT JOIN MST_VERIFIED_PAN\r\n                                        ON  " + strShortDedTableName + "." + strDeducteePANCol + " = MST_VERIFIED_PAN.PAN) WHERE  TRN_DEDUCTEE_DETAILS.PAYMENT_DATE BETWEEN MST_NONSALARY_TAX_SLAB.FROM_DATE AND MST_NONSALARY_TAX_SLAB.TO_DATE  \r\n                           AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE IS NOT NULL \r\n                           AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID    = " + BasicInfoID + " AND    (MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2) OR TRN_DEDUCTEE_DETAILS.REASON_ID IN (3,7,15,4,12,17,20)) \r\n                           AND    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT < " + calcTax + " ";

                    }
                    else if (TDSMAN.Classes.J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.MsAccess)
                    {

                        // As on SQL Server, the expected tax is rounded to whole units, here through
                        // FORMAT(...,'0') and VAL as in the salary branch above. For example, 1,234
                        // at 10% gives 123, so a deposit of 123 is not listed.
                        calcTax = "IIF(" + strShortDedTableName + "." + strDeducteePANCol + " = 'PANNOTAVBL' OR " + strShortDedTableName + "." + strDeducteePANCol + " = 'PANAPPLIED' OR " + strShortDedTableName + "." + strDeducteePANCol + " = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2), ROUND(VAL(FORMAT((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE) / 100, '0')),0), IIF(" + strShortDedTableName + ".COMPLIANCE_HIGHER_RATE_FLAG = 1 AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + "07/01/2021" + cmnService.J_DateOperator() + ", ROUND(VAL(FORMAT((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.COMPLIANCE_HIGHER_RATE) / 100, '0')),0), IIF(MID(" + strShortDedTableName + "." + strDeducteePANCol + ", 4, 1) = 'P' OR MID(" + strShortDedTableName + "." + strDeducteePANCol + ", 4, 1) = 'H', ROUND(VAL(FORMAT((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE) / 100, '0')),0), ROUND(VAL(FORMAT((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.COMPANY_RATE) / 100, '0')),0))))";

                        // Gives the same result columns as the SQL Server text, with MID in place
                        // of SUBSTRING. The cutoff is wrapped on both sides in whatever
                        // cmnService.J_DateOperator() returns, rather than quoted. The nested IIF
                        // calls for RATE test in the same order as calcTax, so the rate shown and
                        // the amount compared always come from the same slab column.
                        strSQL = "SELECT TRN_CHALLAN.SL_NO                                        AS CHALLAN_SL_NO,\r\n                                  TRN_DEDUCTEE_DETAILS.SL_NO                               AS DEDUCTEE_SL_NO," + strShortDedTableName + "." + strDeducteePANCol + " AS DEDUCTEE_PAN, " + strShortDedTableName + "." + strDeducteeCol + " AS DEDUCTEE_NAME, MST_SECTION.SECTION_NO,\r\n                                  TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, \r\n                                  TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,\r\n                                  TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT, \r\n                                  IIF(" + strShortDedTableName + "." + strDeducteePANCol + " = 'PANNOTAVBL' OR " + strShortDedTableName + "." + strDeducteePANCol + " = 'PANAPPLIED' OR " + strShortDedTableName + "." + strDeducteePANCol + " = 'PANINVALID' OR MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2), MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE,  \r\n                                              IIF(" + strShortDedTableName + ".COMPLIANCE_HIGHER_RATE_FLAG = 1 AND TRN_DEDUCTEE_DETAILS.PAYMENT_DATE >= " + cmnService.J_DateOperator() + "07/01/2021" + cmnService.J_DateOperator() + ", mst_nonsalary_tax_slab.COMPLIANCE_HIGHER_RATE,\r\n                                           IIF(MID(" + strShortDedTableName + "." + strDeducteePANCol + ", 4, 1) = 'P' OR MID(" + strShortDedTableName + "." + strDeducteePANCol + ", 4, 1) = 'H', MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE, \r\n                                               MST_NONSALARY_TAX_SLAB.COMPANY_RATE))\r\n" + "                                      )          AS RATE," + calcTax + "                                  AS ACTUAL_TAX_AMOUNT,'" + strFAYear + "' AS FA_YEAR,'" + strQuarter + "' AS QTR,'" + strFormNo + "'                                    AS FORM_NO,\r\n                                       '' AS IMPORT_DETAILS FROM  (((((TRN_DEDUCTEE_DETAILS \r\n                        INNER JOIN " + strShortDedTableName + "\r\n                            ON TRN_DEDUCTEE_DETAILS.PARTY_ID = " + strShortDedTableName + "." + strDeducteeIdCol + ") \r\n                        INNER JOIN TRN_CHALLAN\r\n                            ON  TRN_DEDUCTEE_DETAILS.CHALLAN_ID     = TRN_CHALLAN.CHALLAN_ID)\r\n                        INNER JOIN MST_NONSALARY_TAX_SLAB\r\n                            ON  TRN_DEDUCTEE_DETAILS.SECTION_ID = MST_NONSALARY_TAX_SLAB.SECTION_ID)  \r\n                        INNER JOIN MST_SECTION\r\n                            ON TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_SECTION.SECTION_ID ) \r\n                        LEFT JOIN MST_VERIFIED_PAN\r\n                            ON  " + strShortDedTableName + "." + strDeducteePANCol + " = MST_VERIFIED_PAN.PAN) WHERE  TRN_DEDUCTEE_DETAILS.PAYMENT_DATE BETWEEN MST_NONSALARY_TAX_SLAB.FROM_DATE AND MST_NONSALARY_TAX_SLAB.TO_DATE  \r\n                           AND    TRN_DEDUCTEE_DETAILS.PAYMENT_DATE IS NOT NULL \r\n                           AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID    = " + BasicInfoID + " AND    (MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2) OR TRN_DEDUCTEE_DETAILS.REASON_ID IN (3,7,15,4,12,17,20)) \r\n                           AND    TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT < " + calcTax + " ";

                    }
                }
                else
                {
                    // For 27Q the rows come from the table named by ShortDeduction27QTable, which
                    // already holds SCHEDULED_RATE and SCHEDULED_TAX_AMOUNT. No expected tax is
                    // computed here and no comparison with TAX_DEPOSITED_AMOUNT is made, so every
                    // row that passes the status and reason filter is listed. The caller must pass
                    // a usable table name, since it is spliced into the SQL many times.
                    if (TDSMAN.Classes.J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.SqlServer)
                    {

                        // The PAN and name columns carry no alias. For 27Q the master is
                        // MST_DEDUCTEE, so they come out as DEDUCTEE_PAN and DEDUCTEE_NAME, the
                        // same names the other branches set with AS. The reason list here has one
                        // value, 13, that the non-salary list lacks. SCHEDULED_TAX_AMOUNT is
                        // unqualified, so it must resolve to exactly one of the joined tables.
                        strSQL = "SELECT TRN_CHALLAN.SL_NO                                        AS CHALLAN_SL_NO,\r\n                                      " + ShortDeduction27QTable + ".SL_NO                     AS DEDUCTEE_SL_NO," + strShortDedTableName + "." + strDeducteePANCol + ", " + strShortDedTableName + "." + strDeducteeCol + ", MST_SECTION.SECTION_NO,\r\n                                      " + ShortDeduction27QTable + ".PAYMENT_DATE, \r\n                                      " + ShortDeduction27QTable + ".PAYMENT_AMOUNT,\r\n                                      " + ShortDeduction27QTable + ".TAX_DEPOSITED_AMOUNT, \r\n                                      " + ShortDeduction27QTable + ".SCHEDULED_RATE      AS RATE,SCHEDULED_TAX_AMOUNT                                  AS ACTUAL_TAX_AMOUNT,'" + strFAYear + "'                                    AS FA_YEAR,'" + strQuarter + "'                                   AS QTR,'" + strFormNo + "'                                    AS FORM_NO,\r\n                                '' AS IMPORT_DETAILS FROM  (((((" + ShortDeduction27QTable + " \r\n                                   INNER JOIN " + strShortDedTableName + "\r\n                                        ON " + ShortDeduction27QTable + ".PARTY_ID = " + strShortDedTableName + "." + strDeducteeIdCol + ") \r\n                                   INNER JOIN TRN_CHALLAN\r\n                                        ON  " + ShortDeduction27QTable + ".CHALLAN_ID = TRN_CHALLAN.CHALLAN_ID)\r\n                                   INNER JOIN MST_NONSALARY_TAX_SLAB\r\n                                        ON  " + ShortDeduction27QTable + ".SECTION_ID = MST_NONSALARY_TAX_SLAB.SECTION_ID)  \r\n                                   INNER JOIN MST_SECTION\r\n                                        ON " + ShortDeduction27QTable + ".SECTION_ID  = MST_SECTION.SECTION_ID ) \r\n                                   LEFT JOIN MST_VERIFIED_PAN\r\n                                        ON  " + strShortDedTableName + "." + strDeducteePANCol + " = MST_VERIFIED_PAN.PAN)\r\n                               WHERE  " + ShortDeduction27QTable + ".PAYMENT_DATE BETWEEN MST_NONSALARY_TAX_SLAB.FROM_DATE AND MST_NONSALARY_TAX_SLAB.TO_DATE  \r\n                               AND    " + ShortDeduction27QTable + ".PAYMENT_DATE IS NOT NULL \r\n                               AND    " + ShortDeduction27QTable + ".BASIC_INFO_ID    = " + BasicInfoID + " AND   (MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2) OR  " + ShortDeduction27QTable + ".REASON_ID IN (3,7,15,4,12,17,20,13))";

                    }
                    else if (TDSMAN.Classes.J_Var.J_pDatabaseType == TDSMAN.Classes.J_DatabaseType.MsAccess)
                    {

                        // Same text for Access. The slab join and BETWEEN filter still keep only
                        // payments inside a slab's FROM_DATE to TO_DATE range, even though no slab
                        // rate is selected.
                        strSQL = "SELECT TRN_CHALLAN.SL_NO                                        AS CHALLAN_SL_NO,\r\n                                      " + ShortDeduction27QTable + ".SL_NO                               AS DEDUCTEE_SL_NO," + strShortDedTableName + "." + strDeducteePANCol + ", " + strShortDedTableName + "." + strDeducteeCol + ", MST_SECTION.SECTION_NO,\r\n                                      " + ShortDeduction27QTable + ".PAYMENT_DATE, \r\n                                      " + ShortDeduction27QTable + ".PAYMENT_AMOUNT,\r\n                                      " + ShortDeduction27QTable + ".TAX_DEPOSITED_AMOUNT, \r\n                                      " + ShortDeduction27QTable + ".SCHEDULED_RATE       AS RATE,\r\n                                          SCHEDULED_TAX_AMOUNT                        AS ACTUAL_TAX_AMOUNT,'" + strFAYear + "'                                    AS FA_YEAR,'" + strQuarter + "'                                   AS QTR,'" + strFormNo + "'                                    AS FORM_NO,\r\n                                       '' AS IMPORT_DETAILS FROM  (((((" + ShortDeduction27QTable + " \r\n                                   INNER JOIN " + strShortDedTableName + "\r\n                                        ON " + ShortDeduction27QTable + ".PARTY_ID = " + strShortDedTableName + "." + strDeducteeIdCol + ") \r\n                                   INNER JOIN TRN_CHALLAN\r\n                                        ON  " + ShortDeduction27QTable + ".CHALLAN_ID     = TRN_CHALLAN.CHALLAN_ID)\r\n                                   INNER JOIN MST_NONSALARY_TAX_SLAB\r\n                                        ON  " + ShortDeduction27QTable + ".SECTION_ID = MST_NONSALARY_TAX_SLAB.SECTION_ID)  \r\n                                   INNER JOIN MST_SECTION\r\n                                        ON " + ShortDeduction27QTable + ".SECTION_ID     = MST_SECTION.SECTION_ID ) \r\n                                   LEFT JOIN MST_VERIFIED_PAN\r\n                                        ON  " + strShortDedTableName + "." + strDeducteePANCol + " = MST_VERIFIED_PAN.PAN)\r\n                                   WHERE  " + ShortDeduction27QTable + ".PAYMENT_DATE BETWEEN MST_NONSALARY_TAX_SLAB.FROM_DATE AND MST_NONSALARY_TAX_SLAB.TO_DATE  \r\n                                   AND    " + ShortDeduction27QTable + ".PAYMENT_DATE IS NOT NULL \r\n                                   AND    " + ShortDeduction27QTable + ".BASIC_INFO_ID    = " + BasicInfoID + " AND   (MST_VERIFIED_PAN.VERIFIED_STATUS IN(1, 2) OR " + ShortDeduction27QTable + ".REASON_ID IN (3,7,15,4,12,17,20,13))";

                    }
                }

                // Filters are appended after the branch text, so each one joins the existing WHERE
                // with AND. intSectionNo is matched against MST_SECTION.SECTION_ID, not
                // SECTION_NO; zero or a negative value keeps every section.
                if (intSectionNo > 0)
                    strSQL += " AND MST_SECTION.SECTION_ID =" + intSectionNo + " ";
                // The name and PAN filters are prefix matches: a trailing % is added and single
                // quotes are doubled, so AB'C becomes LIKE 'AB''C%'. An empty string adds no
                // filter. A null passes the != "" test, becomes "" through ??, and adds LIKE '%',
                // which keeps every row with a non-null value.
                if (strDeducteeName != "")
                    strSQL += " AND " + strShortDedTableName + "." + strDeducteeCol + " LIKE '" + (strDeducteeName ?? "").Replace("'", "''") + "%'";
                // Same rule for the PAN column, so a partial PAN such as its first five characters
                // lists every party whose PAN starts with them.
                if (strDeducteePAN != "")
                    strSQL += " AND " + strShortDedTableName + "." + strDeducteePANCol + "  LIKE '" + (strDeducteePAN ?? "").Replace("'", "''") + "%'";
                // The ORDER BY is added last so it follows all the filters. 27Q also sorts by the
                // row serial of its own table. Other forms sort only by challan serial, so rows
                // within one challan come in whatever order the database returns.
                if (strFormNo == "27Q")
                    strSQL += " ORDER BY TRN_CHALLAN.SL_NO, " + ShortDeduction27QTable + ".SL_NO ";
                else
                    strSQL += " ORDER BY TRN_CHALLAN.SL_NO ";

                // Resets the form's cursor to the default before the preview is opened.
                this.Cursor = Cursors.Default;

                // Each row pairs a parameter name with its text, and the names must match
                // parameters in crShortDeduction.rdlc. The quarter start and end dates come from
                // TdsMan, using the same quarter and year strings as the query.
                string[,] ReportDetails = new string[,] {
                {"ReportHeader","Short Deduction"},
                {"ReportCaption", strCompanyTAN + " FA. Year : " + strFAYear + " Qtr : " + strQuarter} , 
                {"ReportFromToDate","From : " + TdsMan.T_ReturnQuarterStartDate(strQuarter,strFAYear) + " To : " + TdsMan.T_ReturnQuarterEndDate(strQuarter,strFAYear)},
                {"ReportFormNo", "Form No : " + strFormNo},
            };

                // The query text, the dataset name DataSet1 and the parameter pairs go to
                // J_PreviewReportRDLC, which runs the query and shows the report. The layout path
                // is relative and begins with a backslash.
                J_PreviewReportRDLC("\\Reports\\crShortDeduction.rdlc", "DataSet1", strSQL, ReportDetails);
            }
            catch (Exception ex)
            {
                // The user sees only the exception message; no report opens and the method returns
                // normally.
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Lists rows from the regular predicted short deduction temporary table in the
        /// crShortDeductionSD Crystal report.
        /// </summary>
        public void PrintShortDeductionRegularSD(long BasicInfoID, string strFormNo, string strQuarter, string strFAYear, string strCompanyTAN)
        {
            try
            {
                // A new report document is created on each call and stored in the shared rptcls
                // field, which is later passed by ref to rptService.J_PreviewReport.
                Reports.Transaction.crShortDeductionSD rptDoc = new Reports.Transaction.crShortDeductionSD();
                rptcls = rptDoc;

                // The table named by T_tblTEMP_PREDICT_SHORT_DED_SD is read as it stands. This
                // method does not fill it, so the report shows whatever an earlier step stored.
                // Only rows with SHORT_DEDUCTION_AMOUNT above zero appear, sorted by SL_NO; a zero
                // or negative amount is left out. The year, quarter and form number are added as
                // constant columns.
                strSQL = "SELECT SL_NO,\r\n" +
                         "                                  EMPLOYEE_PAN,\r\n" +
                         "                                  EMPLOYEE_NAME,\r\n" +
                         "                                  CATEGORY,\r\n" +
                         "                                  CURRENT_SALARY,\r\n" +
                         "                                  TAXABLE_INCOME,\r\n" +
                         "                                  TAX_TO_PAY,\r\n" +
                         "                                  RELIEF_AMOUNT,\r\n" +
                         "                                  TDS_ENTERED,\r\n" +
                         "                                  SHORT_DEDUCTION_AMOUNT,\r\n" +
                         "                                  '" + strFAYear + "' AS FA_YEAR,\r\n" +
                         "                                  '" + strQuarter + "' AS QTR,\r\n" +
                         "                                  '" + strFormNo + "' AS FORM_NO \r\n" +
                         "                           FROM   " + TDSMAN.Classes.TDSMAN.T_tblTEMP_PREDICT_SHORT_DED_SD + " AS TEMP_PREDICT_SHORT_DED_SD\r\n" +
                         "                           WHERE  SHORT_DEDUCTION_AMOUNT > 0 \r\n" +
                         "                           ORDER BY SL_NO";

                // The date range goes straight into the text object txtFromToDate in the third
                // section of the report definition. If that section has no object of that name, or
                // the object is not a TextObject, the lookup or cast throws and the catch shows
                // the message.
                TextObject txtFromToDate = (TextObject)rptDoc.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
                txtFromToDate.Text = "From : " + TdsMan.T_ReturnQuarterStartDate(strQuarter, strFAYear) + " To : " + TdsMan.T_ReturnQuarterEndDate(strQuarter, strFAYear);

                // These pairs name text objects in the Crystal report together with their text.
                // This variant passes only a title and the company TAN here, while the RDLC
                // variant also sends a caption with the year and quarter.
                string[,] ReportDetails = new string[,] {
                    {"txtReportTitle","Short Deduction"},
                    {"txtCompanyTANNo", strCompanyTAN}
                };

                this.Cursor = Cursors.Default;

                // T_pCurrentForm is passed with the query and the text pairs. rptcls must already
                // hold rptDoc, which is why it is assigned before this call.
                rptService.J_PreviewReport(ref rptcls, TDSMAN.Classes.TDSMAN.T_pCurrentForm, strSQL, ReportDetails);


            }
            catch (Exception ex)
            {
                // As in the RDLC method, the message is shown and the method returns without a
                // preview.
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Builds the same query as PrintShortDeductionRegularSD but shows it in
        /// crShortDeductionSD.rdlc; only the way the title and dates reach the report differs.
        /// </summary>
        public void PrintShortDeductionRegularSD_RDLC(long BasicInfoID, string strFormNo, string strQuarter, string strFAYear, string strCompanyTAN)
        {
            try
            {

                // The text matches the Crystal variant line for line. A change to its columns or
                // filter has to be made in both places, or the two reports list different rows.
                strSQL = "SELECT SL_NO,\r\n" +
                             "                                  EMPLOYEE_PAN,\r\n" +
                             "                                  EMPLOYEE_NAME,\r\n" +
                             "                                  CATEGORY,\r\n" +
                             "                                  CURRENT_SALARY,\r\n" +
                             "                                  TAXABLE_INCOME,\r\n" +
                             "                                  TAX_TO_PAY,\r\n" +
                             "                                  RELIEF_AMOUNT,\r\n" +
                             "                                  TDS_ENTERED,\r\n" +
                             "                                  SHORT_DEDUCTION_AMOUNT,\r\n" +
                             "                                  '" + strFAYear + "' AS FA_YEAR,\r\n" +
                             "                                  '" + strQuarter + "' AS QTR,\r\n" +
                             "                                  '" + strFormNo + "' AS FORM_NO \r\n" +
                             "                           FROM   " + TDSMAN.Classes.TDSMAN.T_tblTEMP_PREDICT_SHORT_DED_SD + " AS TEMP_PREDICT_SHORT_DED_SD\r\n" +
                             "                           WHERE  SHORT_DEDUCTION_AMOUNT > 0 \r\n" +
                             "                           ORDER BY SL_NO";

                this.Cursor = Cursors.Default;

                // The RDLC layout receives the year and quarter through ReportCaption, the dates
                // through ReportFromToDate and the form number through ReportFormNo, where the
                // Crystal layout used text objects.
                string[,] ReportDetails = new string[,]
                {
                    {"ReportHeader","Short Deduction"},
                    {"ReportCaption", strCompanyTAN + " FA. Year : " + strFAYear + " Qtr : " + strQuarter},
                    {"ReportFromToDate", "From : " + TdsMan.T_ReturnQuarterStartDate(strQuarter, strFAYear) + " To : " + TdsMan.T_ReturnQuarterEndDate(strQuarter, strFAYear)},
                    {"ReportFormNo", "Form No : " + strFormNo}
                };

                // Uses the same preview helper and dataset name as the regular RDLC report, with
                // the SD layout file.
                J_PreviewReportRDLC("\\Reports\\crShortDeductionSD.rdlc", "DataSet1", strSQL, ReportDetails);
            }
            catch (Exception ex)
            {
                // Any failure in building or previewing ends here with a message to the user.
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// For a correction batch, BasicInfoID is used as BATCH_HEADER_ID. The form, quarter, year
        /// and company are read from the correction tables rather than passed in.
        /// </summary>
        public void PrintShortDeductionCorrSD(long BasicInfoID)
        {
            try
            {
                // Four separate scalar queries run before the report is built. Convert.ToString
                // turns a null result into an empty string, so a missing batch gives empty form,
                // quarter and year strings instead of an error here, and the date helpers below
                // then receive those empty strings.
                string formNo = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID = " + BasicInfoID + ""));
                string quarter = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT QTR FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID = " + BasicInfoID + ""));
                // The year comes through the batch's ASST_ID joined to MST_ASSESSMENT, not from a
                // column of the batch itself.
                string faYear = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MST_ASSESSMENT.FA_YEAR FROM COR_HDR_BATCH, MST_ASSESSMENT WHERE COR_HDR_BATCH.ASST_ID = MST_ASSESSMENT.ASST_ID AND COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoID + ""));
                // The value placed in companyTAN comes from the COMPANY_NAME column, so the
                // txtCompanyTANNo text object shows that value for corrections.
                string companyTAN = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COMPANY_NAME FROM COR_TRN_COMPANY WHERE BATCH_HEADER_ID = " + BasicInfoID + ""));

                // Uses the same report class as the regular SD method, so it shares that layout
                // and its text object names.
                Reports.Transaction.crShortDeductionSD rptDoc = new Reports.Transaction.crShortDeductionSD();
                rptcls = rptDoc;

                // Reads the correction temporary table named by
                // T_tblTEMP_PREDICT_SHORT_DED_CORR_SD but gives it the alias
                // TEMP_PREDICT_SHORT_DED_SD, so the query has the same shape as the regular SD
                // query.
                strSQL = "SELECT SL_NO,\r\n" +
                         "                                  EMPLOYEE_PAN,\r\n" +
                         "                                  EMPLOYEE_NAME,\r\n" +
                         "                                  CATEGORY,\r\n" +
                         "                                  CURRENT_SALARY,\r\n" +
                         "                                  TAXABLE_INCOME,\r\n" +
                         "                                  TAX_TO_PAY,\r\n" +
                         "                                  RELIEF_AMOUNT,\r\n" +
                         "                                  TDS_ENTERED,\r\n" +
                         "                                  SHORT_DEDUCTION_AMOUNT,\r\n" +
                         "                                  '" + faYear + "' AS FA_YEAR,\r\n" +
                         "                                  '" + quarter + "' AS QTR,\r\n" +
                         "                                  '" + formNo + "' AS FORM_NO \r\n" +
                         "                           FROM   " + TDSMAN.Classes.TDSMAN.T_tblTEMP_PREDICT_SHORT_DED_CORR_SD + " AS TEMP_PREDICT_SHORT_DED_SD\r\n" +
                         "                           WHERE  SHORT_DEDUCTION_AMOUNT > 0 \r\n" +
                         "                           ORDER BY SL_NO";

                // Same third-section text object as in the regular SD method, filled from the
                // looked-up quarter and year.
                TextObject txtFromToDate = (TextObject)rptDoc.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
                txtFromToDate.Text = "From : " + TdsMan.T_ReturnQuarterStartDate(quarter, faYear) + " To : " + TdsMan.T_ReturnQuarterEndDate(quarter, faYear);

                string[,] ReportDetails = new string[,] {
                    {"txtReportTitle","Short Deduction"},
                    {"txtCompanyTANNo", companyTAN}
                };

                this.Cursor = Cursors.Default;

                // Shows the correction listing through the same preview service and current form
                // as the regular SD report.
                rptService.J_PreviewReport(ref rptcls, TDSMAN.Classes.TDSMAN.T_pCurrentForm, strSQL, ReportDetails);
            }
            catch (Exception ex)
            {
                // Any failure, including one in the four lookups, ends here with a message and no
                // preview.
                cmnService.J_UserMessage(ex.Message);
            }
        }

    }
}
