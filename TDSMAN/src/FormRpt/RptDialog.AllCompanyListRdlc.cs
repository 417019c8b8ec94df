/*
 * Builds the deductor company list report: it puts a SQL query over the company master into the
 * shared strQueryString field, pairs it with a report header parameter, and passes both to the
 * landscape RDLC preview helper, which uses the query to fill the report.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ZALVINOR.VB;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;



namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        public void PrintAllCompanyList_RDLC()
        {
            // The LEFT JOIN keeps companies that have no matching category, with CATEGORY_CODE
            // NULL for them. In SQL Server, each '-' joined phone column comes back NULL under
            // default settings when either part is NULL. Rows are sorted by company name.
            strQueryString =
                "SELECT MST_COMPANY.TAN_NO                                  AS TAN_NO,  " +
                "       MST_COMPANY.PAN_NO                                  AS PAN_NO,  " +
                "       MST_COMPANY.COMPANY_NAME                            AS COMPANY_NAME,  " +
                "       MST_COMPANY.PERSON_NAME                             AS PERSON_NAME,  " +
                "       MST_COMPANY.GSTN                                    AS GSTN,  " +
                "       MST_COMPANY.EMAIL                                   AS EMAIL,  " +
                "       MST_COMPANY.STD + '-' + MST_COMPANY.PHONE           AS PHONE_NO,  " +
                "       MST_COMPANY.P_STD + '-' + MST_COMPANY.P_PHONE       AS P_PHONE_NO,  " +
                "       MST_COMPANY.P_MOBILE                                AS P_MOBILE_NO,  " +
                "       MST_COMPANY.AIN_NO                                  AS AIN_NO,  " +
                "       MST_CATEGORY.CATEGORY_CODE                          AS CATEGORY_CODE  " +
                "FROM  MST_COMPANY  " +
                "  LEFT JOIN  MST_CATEGORY  " +
                "      ON  MST_COMPANY.D_CATEGORY_ID   =   MST_CATEGORY.CATEGORY_ID  " +
                "ORDER BY  MST_COMPANY.COMPANY_NAME";

            // Report Parameter Setup            
            string[,] strParameter = new[,]
            {
                { "ReportHeader", "All Company List (Deductors)" },
            };

            // The report path, the data set name "DataSet1" and the parameter array are all handed
            // to the shared landscape preview helper along with the query.
            J_PreviewReportRDLC_Landscape(@"\Reports\crAllCompanyList.rdlc", "DataSet1", strQueryString, strParameter);
        }
    }
}
