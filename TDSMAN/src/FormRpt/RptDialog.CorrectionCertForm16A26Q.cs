/*
 * Builds and previews a correction certificate report for one batch and a chosen set of deductees.
 * The method first writes two values into the correction tables, then builds one main query and
 * five sub-report queries. All six queries are filtered by the same batch id and the same NAME_PAN
 * list taken from the grids. It then fills text objects on the report from the form's controls and
 * single-value lookups, binds each sub-report to its own result table, and hands the report and
 * the main query to the preview service. Every step shares the form-level fields strSQL, rptcls
 * and lngBasicInfoID, so their order matters.
 */
using System;
using TDSMAN.Classes;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs as one sequence inside a single try block. Any exception stops the remaining steps
        /// and is reported through the catch at the end. The queries built here are plain strings
        /// and are not run until the sub-report bindings and the preview call near the end.
        /// </summary>
        private void PrintCorrectionCertForm16A26Q()
        {
            // The two UPDATE statements below run and take effect before anything else. The report
            // queries read the values they write, so they must stay ahead of the query building
            // and the preview.
            try
            {
                // Stores the deductee name joined to the PAN in NAME_PAN, for example a name "ABC"
                // and PAN "X1" become "ABCX1". Every query in this method matches, groups and keys
                // on NAME_PAN instead of a numeric id. The statement has no WHERE clause, so it
                // rewrites NAME_PAN on every row of COR_TRN_DEDUCTEE_DETAILS, not only on rows of
                // the selected batch.
                strSQL = "UPDATE COR_TRN_DEDUCTEE_DETAILS SET NAME_PAN = DEDUCTEE_NAME + DEDUCTEE_PAN";
                dmlService.J_ExecSql(strSQL);

                // Creates a fresh report instance on each call. This matters because the text
                // objects and sub-report data sources set below are written onto this object, and
                // nothing is carried over from an earlier print.
                rptcls = new TDSMAN.Reports.Certificates.crCorrectionCertForm16A26Q();

                // Reads the id of the row selected in grdvDescription1 and keeps it in the shared
                // field lngBasicInfoID. That value becomes the BATCH_HEADER_ID filter in every
                // query and lookup that follows, so the correct batch row must be selected before
                // printing.
                lngBasicInfoID = cmnService.J_ReturnInt32Value(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1));

                // Saves the comparison text box value as FATHER_NAME on the company row(s) of this
                // batch, so the main query below picks it up. Single quotes are doubled so the
                // value stays inside the SQL literal, for example O'Neil is sent as O''Neil.
                strSQL = "UPDATE COR_TRN_COMPANY SET FATHER_NAME ='" + txtComparisonTextBox2.Text.Replace("'", "''") + "' WHERE BATCH_HEADER_ID = " + lngBasicInfoID;
                dmlService.J_ExecSql(strSQL);

                // Main report query, passed to the preview call at the end rather than run here.
                // It uses inner joins only, so a company whose STATE_ID has no MST_STATE row, or a
                // batch with no challans or deductee rows, yields no rows at all. The GROUP BY
                // lists every non-aggregated column, so DEDUCTEE_TOTAL is the sum of
                // TAX_DEPOSITED_AMOUNT per deductee per challan. The constant '' columns and the
                // footer settings, with their quotes doubled, fill fields the report layout reads.
                // Rows are ordered by deductee name, then section, then deposit date.
                strQueryString = @"SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID       AS COMPANY_ID,
       COR_TRN_COMPANY.COMPANY_NAME        AS COMPANY_NAME,
       COR_TRN_COMPANY.TAN_NO              AS TAN_NO,
       COR_TRN_COMPANY.PAN_NO              AS PAN_NO,
       COR_TRN_COMPANY.ADDRESS1            AS ADDRESS1,
       " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS ADDRESS2,
       " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS ADDRESS3,
       " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS ADDRESS4,
       " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + @" AS ADDRESS5,
       COR_TRN_COMPANY.STATE_ID            AS STATE_ID,
       MST_STATE.STATE_NAME                 AS STATE_NAME,
       COR_TRN_COMPANY.PIN_CODE            AS PIN_CODE,
       COR_TRN_COMPANY.PHONE               AS PHONE,
       COR_TRN_COMPANY.STD                 AS STD,
       COR_TRN_COMPANY.EMAIL               AS EMAIL,
       '' AS CIT_TDS_ADDRESS,
       '' AS CIT_TDS_CITY,
       '' AS CIT_TDS_PINCODE,
       " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.PERSON_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"     AS PERSON_NAME,
       " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"     AS FATHER_NAME,
       " + cmnService.J_SQLDBFormat("COR_TRN_COMPANY.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + @"     AS DESIGNATION,
       MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR,
       MST_ASSESSMENT.START_DATE           AS START_DATE,
       MST_ASSESSMENT.END_DATE             AS END_DATE,
       COR_TRN_DEDUCTEE_DETAILS.NAME_PAN               AS DEDUCTEE_ID,
       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE          AS DEDUCTEE_CODE,
       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME          AS DEDUCTEE_NAME,
       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS DEDUCTEE_PAN,
       ''               AS D_ADDRESS1,
       ''               AS D_ADDRESS2,
       ''               AS D_ADDRESS3,
       ''               AS D_ADDRESS4,
       ''               AS D_ADDRESS5,
       ''               AS D_STATE_ID,
       ''               AS D_STATE_NAME,
       ''               AS D_PIN_CODE,
       ''               AS D_MOBILE_NO,
       ''               AS D_EMAIL,
       COR_TRN_CHALLAN.TRN_CHALLAN_ID              AS CHALLAN_ID,
       COR_TRN_CHALLAN.SECTION_ID              AS SECTION_ID,
       COR_TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE,
       COR_TRN_CHALLAN.BSR_CODE                AS BSR_CODE,
       COR_TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO,
       COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO,
       0       AS PARTY_ID,
       SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,
       COR_TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY,
       '" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION.ToString() + @"' AS CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION,
       '" + TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION.ToString() + @"' AS CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION,
       '" + Convert.ToString((object)TDSMAN.Classes.TDSMAN.T_CERTIFICATE_SECOND_FOOTER_TEXT).Replace("'", "''") + @"'          AS CERTIFICATE_SECOND_FOOTER_TEXT
FROM   (((((COR_TRN_COMPANY INNER JOIN MST_STATE
              ON COR_TRN_COMPANY.STATE_ID       = MST_STATE.STATE_ID)
        INNER JOIN COR_HDR_BATCH
              ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID)
        INNER JOIN MST_ASSESSMENT
              ON COR_HDR_BATCH.ASST_ID           = MST_ASSESSMENT.ASST_ID)
        INNER JOIN COR_TRN_CHALLAN
              ON COR_HDR_BATCH.BATCH_HEADER_ID   = COR_TRN_CHALLAN.BATCH_HEADER_ID)
        INNER JOIN COR_TRN_DEDUCTEE_DETAILS
              ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)
WHERE  COR_HDR_BATCH.BATCH_HEADER_ID            = " + lngBasicInfoID + @"
AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN       IN     (" + J_GenerateDataGridViewConcateItems(grdvDescription) + @")
GROUP BY COR_TRN_COMPANY.TRN_COMPANY_ID,
       COR_TRN_COMPANY.COMPANY_NAME,
       COR_TRN_COMPANY.TAN_NO,
       COR_TRN_COMPANY.PAN_NO,
       COR_TRN_COMPANY.ADDRESS1,
       COR_TRN_COMPANY.ADDRESS2,
       COR_TRN_COMPANY.ADDRESS3,
       COR_TRN_COMPANY.ADDRESS4,
       COR_TRN_COMPANY.ADDRESS5,
       COR_TRN_COMPANY.STATE_ID,
       MST_STATE.STATE_NAME,
       COR_TRN_COMPANY.PIN_CODE,
       COR_TRN_COMPANY.PHONE,
       COR_TRN_COMPANY.STD,
       COR_TRN_COMPANY.EMAIL,
       COR_TRN_COMPANY.PERSON_NAME,
       COR_TRN_COMPANY.FATHER_NAME,
       COR_TRN_COMPANY.DESIGNATION,
       MST_ASSESSMENT.ASST_YEAR,
       MST_ASSESSMENT.START_DATE,
       MST_ASSESSMENT.END_DATE,
       COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,
       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE,
       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME,
       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN,
       COR_TRN_CHALLAN.TRN_CHALLAN_ID,
       COR_TRN_CHALLAN.SECTION_ID,
       COR_TRN_CHALLAN.DEPOSIT_DATE,
       COR_TRN_CHALLAN.BSR_CODE,
       COR_TRN_CHALLAN.CHALLAN_NO,
       COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO,
       COR_TRN_CHALLAN.BOOK_ENTRY
ORDER BY COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME,
       COR_TRN_CHALLAN.SECTION_ID,COR_TRN_CHALLAN.DEPOSIT_DATE";


                //PAYMENT DETAILS

                string strQuerySubReport = @"SELECT COR_TRN_CHALLAN.TRN_CHALLAN_ID          AS TRN_CHALLAN_ID,
              COR_TRN_DEDUCTEE_DETAILS.NAME_PAN       AS PARTY_ID,
              COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,
              COR_TRN_CHALLAN.SECTION_ID              AS SECTION_ID,
              MST_SECTION.SECTION_NO                  AS SECTION_NO,
              MST_SECTION.SECTION_NAME                AS SECTION_NAME,
              MST_SECTION.SECTION_DESCRIPTION         AS SECTION_DESCRIPTION,
              COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE
        FROM   COR_HDR_BATCH,
              COR_TRN_CHALLAN,
              COR_TRN_DEDUCTEE_DETAILS,
              MST_SECTION
        WHERE  COR_HDR_BATCH.BATCH_HEADER_ID      = COR_TRN_CHALLAN.BATCH_HEADER_ID
        AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID     = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID
        AND    COR_TRN_DEDUCTEE_DETAILS.SECTION_ID= MST_SECTION.SECTION_ID
        AND    COR_HDR_BATCH.BATCH_HEADER_ID      = " + lngBasicInfoID + @"
        AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcateItems(grdvDescription) + @")
        ORDER BY COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";


                //CHALLAN DETAILS
                string strQuerySubReport1 = @"SELECT COR_TRN_DEDUCTEE_DETAILS.NAME_PAN                  AS PARTY_ID,
                 COR_TRN_CHALLAN.SECTION_ID                         AS SECTION_ID,
                 COR_HDR_BATCH.QTR                                  AS QTR,
                 COR_HDR_BATCH.RECEIPT_NO                           AS RECEIPT_NO,
                 SUM(COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT,
                 SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT  
           FROM   COR_HDR_BATCH,
                 COR_TRN_CHALLAN,
                 COR_TRN_DEDUCTEE_DETAILS  
           WHERE  COR_HDR_BATCH.BATCH_HEADER_ID     = COR_TRN_CHALLAN.BATCH_HEADER_ID  
           AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID    = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID  
           AND    COR_HDR_BATCH.BATCH_HEADER_ID     = " + lngBasicInfoID + @"
           AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcateItems(grdvDescription) + @")
           GROUP BY
                  COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,
                 COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,
                 COR_TRN_CHALLAN.SECTION_ID,
                 COR_HDR_BATCH.RECEIPT_NO,
                 COR_HDR_BATCH.QTR";

                //BOOK ENTRY
                string strQuerySubReport2 = @"SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID      AS COMPANY_ID,
                               COR_TRN_DEDUCTEE_DETAILS.NAME_PAN   AS DEDUCTEE_ID,
                               COR_TRN_CHALLAN.TRN_CHALLAN_ID      AS CHALLAN_ID,
                               COR_TRN_CHALLAN.SECTION_ID          AS SECTION_ID,
                               COR_TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,
                               COR_TRN_CHALLAN.BSR_CODE            AS BSR_CODE,
                               COR_TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,
                               COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,
                               0                                   AS PARTY_ID,
                               SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,
                               COR_TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY 
                        FROM   (((COR_TRN_COMPANY
                                   INNER JOIN COR_HDR_BATCH
                                   ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID)
                                   INNER JOIN COR_TRN_CHALLAN
                                   ON  COR_TRN_CHALLAN.BATCH_HEADER_ID   = COR_HDR_BATCH.BATCH_HEADER_ID)
                                   INNER JOIN COR_TRN_DEDUCTEE_DETAILS
                                   ON COR_TRN_CHALLAN.TRN_CHALLAN_ID        =  COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)
                        WHERE  COR_TRN_CHALLAN.BOOK_ENTRY            = 1 
                        AND    COR_HDR_BATCH.BATCH_HEADER_ID         = " + lngBasicInfoID + @"
                        AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcateItems(grdvDescription) + @")
                        GROUP BY COR_TRN_COMPANY.TRN_COMPANY_ID,
                               COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,
                               COR_TRN_CHALLAN.TRN_CHALLAN_ID,
                               COR_TRN_CHALLAN.SECTION_ID,
                               COR_TRN_CHALLAN.DEPOSIT_DATE,
                               COR_TRN_CHALLAN.BSR_CODE,
                               COR_TRN_CHALLAN.CHALLAN_NO,
                               COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO,
                               COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,
                               COR_TRN_CHALLAN.BOOK_ENTRY 
                         ORDER BY COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,
                               COR_TRN_CHALLAN.SECTION_ID,COR_TRN_CHALLAN.DEPOSIT_DATE";


                //ANNEXTURE PAYMENT
                string strQuerySubReport3 = @"SELECT COR_TRN_CHALLAN.TRN_CHALLAN_ID  AS CHALLAN_ID,
             COR_TRN_DEDUCTEE_DETAILS.NAME_PAN        AS PARTY_ID,
             COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT,
             COR_TRN_CHALLAN.SECTION_ID              AS SECTION_ID,
             MST_SECTION.SECTION_NO                  AS SECTION_NO,
             MST_SECTION.SECTION_NAME                AS SECTION_NAME,
             MST_SECTION.SECTION_DESCRIPTION         AS SECTION_DESCRIPTION,
             COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE,
             COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME  AS DEDUCTEE_NAME,
             COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN   AS DEDUCTEE_PAN,
             MST_ASSESSMENT.ASST_YEAR                AS ASST_YEAR
       FROM   COR_HDR_BATCH,
             COR_TRN_CHALLAN,
             COR_TRN_DEDUCTEE_DETAILS,
             MST_SECTION,
             MST_ASSESSMENT
       WHERE  COR_HDR_BATCH.BATCH_HEADER_ID  = COR_TRN_CHALLAN.BATCH_HEADER_ID
       AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID
       AND    COR_TRN_CHALLAN.SECTION_ID     = MST_SECTION.SECTION_ID
       AND    COR_HDR_BATCH.ASST_ID        = MST_ASSESSMENT.ASST_ID
       AND    COR_HDR_BATCH.BATCH_HEADER_ID  = " + lngBasicInfoID + @"
       AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcateItems(grdvDescription) + @")
       ORDER BY COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";


                //ANNEXTURE BOOK ENTRY
                string strQuerySubReport4 = @"SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID      AS COMPANY_ID,
                              COR_TRN_DEDUCTEE_DETAILS.NAME_PAN   AS DEDUCTEE_ID,
                              COR_TRN_CHALLAN.TRN_CHALLAN_ID      AS CHALLAN_ID,
                              COR_TRN_CHALLAN.SECTION_ID          AS SECTION_ID,
                              COR_TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE,
                              COR_TRN_CHALLAN.BSR_CODE            AS BSR_CODE,
                              COR_TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO,
                              COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO,
                              COR_TRN_DEDUCTEE_DETAILS.NAME_PAN   AS PARTY_ID,
                              SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,
                              COR_TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY 
                       FROM   (((COR_TRN_COMPANY INNER JOIN COR_HDR_BATCH
                                   ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID)
                               INNER JOIN COR_TRN_CHALLAN
                                  ON COR_HDR_BATCH.BATCH_HEADER_ID   = COR_TRN_CHALLAN.BATCH_HEADER_ID)
                               INNER JOIN COR_TRN_DEDUCTEE_DETAILS
                                  ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)
                       WHERE  COR_TRN_CHALLAN.BOOK_ENTRY        = 0
                       AND    COR_HDR_BATCH.BATCH_HEADER_ID   = " + lngBasicInfoID + @" 
                       AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcateItems(grdvDescription) + @")
                       GROUP BY COR_TRN_COMPANY.TRN_COMPANY_ID,
                             COR_TRN_CHALLAN.TRN_CHALLAN_ID,
                             COR_TRN_CHALLAN.SECTION_ID,
                             COR_TRN_CHALLAN.DEPOSIT_DATE,
                             COR_TRN_CHALLAN.BSR_CODE,
                             COR_TRN_CHALLAN.CHALLAN_NO,
                             COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO,
                             COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,
                             COR_TRN_CHALLAN.BOOK_ENTRY
                       ORDER BY 
                              COR_TRN_CHALLAN.SECTION_ID,COR_TRN_CHALLAN.DEPOSIT_DATE";



                // Column 4 of the selected batch row holds the quarter code. Each of the four
                // branches does the same work: it passes that code and column 2 to the quarter
                // start and end date helpers. If the code is not exactly "Q1" to "Q4", no branch
                // runs, and txtStartDate and txtEndDate keep whatever text the report design
                // holds.
                if (TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4) == "Q1")
                {
                    // Sections[2] is the third section of the report definition. The named object
                    // must exist there and be a TextObject. If it is not, the lookup or the cast
                    // throws, and the catch below reports the error.
                    CrystalDecisions.CrystalReports.Engine.TextObject txtStartDate = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                    txtStartDate.Text = TdsMan.T_ReturnQuarterStartDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));

                    CrystalDecisions.CrystalReports.Engine.TextObject txtEndDate = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                    txtEndDate.Text = TdsMan.T_ReturnQuarterEndDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                }
                else if (TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4) == "Q2")
                {
                    // Same as the Q1 branch: only the quarter code passed to the helpers differs.
                    CrystalDecisions.CrystalReports.Engine.TextObject txtStartDate = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                    txtStartDate.Text = TdsMan.T_ReturnQuarterStartDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));

                    CrystalDecisions.CrystalReports.Engine.TextObject txtEndDate = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                    txtEndDate.Text = TdsMan.T_ReturnQuarterEndDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                }
                else if (TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4) == "Q3")
                {
                    // Same as the Q1 branch, using the Q3 code.
                    CrystalDecisions.CrystalReports.Engine.TextObject txtStartDate = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                    txtStartDate.Text = TdsMan.T_ReturnQuarterStartDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));

                    CrystalDecisions.CrystalReports.Engine.TextObject txtEndDate = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                    txtEndDate.Text = TdsMan.T_ReturnQuarterEndDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                }
                else if (TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4) == "Q4")
                {
                    // Same as the Q1 branch, using the Q4 code.
                    CrystalDecisions.CrystalReports.Engine.TextObject txtStartDate = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                    txtStartDate.Text = TdsMan.T_ReturnQuarterStartDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));

                    CrystalDecisions.CrystalReports.Engine.TextObject txtEndDate = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                    txtEndDate.Text = TdsMan.T_ReturnQuarterEndDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                }


                // Place and date printed on the certificate are copied as typed, with no format
                // check here.
                CrystalDecisions.CrystalReports.Engine.TextObject txtPlace = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
                txtPlace.Text = txtTextBox1.Text;

                CrystalDecisions.CrystalReports.Engine.TextObject txtDate = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                txtDate.Text = txtTextBox2.Text;

                // Designation and full name are read straight from COR_TRN_COMPANY for this batch,
                // not from the main query result. If the batch has more than one company row, the
                // scalar call decides which value comes back. Convert.ToString turns a null or
                // DBNull result into an empty string.
                CrystalDecisions.CrystalReports.Engine.TextObject txtDesignation = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
                // Convert.ToString turns a null or DBNull result into an empty string, so a
                // missing designation prints blank rather than throwing.
                txtDesignation.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM COR_TRN_COMPANY WHERE BATCH_HEADER_ID = " + lngBasicInfoID));

                CrystalDecisions.CrystalReports.Engine.TextObject txtFullName = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFullName"];
                // Same lookup pattern as the designation, reading PERSON_NAME for this batch.
                txtFullName.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM COR_TRN_COMPANY WHERE BATCH_HEADER_ID = " + lngBasicInfoID));

                CrystalDecisions.CrystalReports.Engine.TextObject txtCITDesignation = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCITDesignation"];
                // The CIT id is the item data of the selected entry in cmbComparisonCombo1. It is
                // appended to an empty string and then converted to an int, so a non-numeric value
                // throws a format error, which the catch below reports.
                txtCITDesignation.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CIT_DESIGNATION FROM MST_CIT_DETAILS WHERE CIT_ID = " + Convert.ToInt32(VB6.GetItemData(cmbComparisonCombo1, cmbComparisonCombo1.SelectedIndex) + "")));

                CrystalDecisions.CrystalReports.Engine.TextObject txtCITDetails = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCITDetails"];
                // Uses the same CIT id as the designation lookup, reading the address column of
                // the same MST_CIT_DETAILS row.
                txtCITDetails.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CIT_ADDRESS FROM MST_CIT_DETAILS WHERE CIT_ID = " + Convert.ToInt32(VB6.GetItemData(cmbComparisonCombo1, cmbComparisonCombo1.SelectedIndex) + "")));

                // Each sub-report runs its query now and binds only the first table of the result.
                // The payment query joins MST_SECTION on the deductee row's SECTION_ID and lists
                // payments in payment-date order. The sub-report names must match the report
                // design, or OpenSubreport fails.
                rptcls.OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strQuerySubReport).Tables[0]);
                // Challan details: TOTAL_AMOUNT and TAX_DEPOSITED_AMOUNT are summed per NAME_PAN,
                // challan section, receipt number and quarter of the batch.
                rptcls.OpenSubreport("crSubRptChlnDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strQuerySubReport1).Tables[0]);
                // Book-entry challans only, meaning BOOK_ENTRY = 1. Tax deposited is summed per
                // challan and deductee, and PARTY_ID is the constant 0 here.
                rptcls.OpenSubreport("crSubRptBookEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strQuerySubReport2).Tables[0]);
                // Annexure payments are like the payment list on the first binding, with two
                // differences. MST_SECTION is joined on the challan's SECTION_ID rather than the
                // deductee row's. Each row also carries deductee name, PAN and assessment year.
                rptcls.OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strQuerySubReport3).Tables[0]);
                // Challans with BOOK_ENTRY = 0. Unlike the book-entry query, PARTY_ID carries
                // NAME_PAN. Rows are ordered by section and deposit date across all selected
                // deductees, not grouped by deductee first.
                rptcls.OpenSubreport("crSubRptChallanEntry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strQuerySubReport4).Tables[0]);

                // Called last, after all text objects and sub-report sources are set. The main
                // query string goes to the preview service, which supplies the main report's data,
                // and the report object is passed by reference.
                rptService.J_PreviewReport(ref rptcls, this, strQueryString);
            }
            catch (Exception ex)
            {
                // Any failure from the steps above, including a failed query or a missing report
                // object, ends here as a message to the user. The UPDATEs already run at the start
                // are not undone by this handler.
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
