/*
 * Builds and previews a report of the current company's employees who have 24Q deductee records
 * for the selected financial year but no salary detail records for that same year and form. The
 * query is assembled as SQL text from the global year and company ids, in one of two forms chosen
 * by chkBox1, and stored in the shared strQueryString field. A second query reads the year label
 * for the header. Both go to J_PreviewReportRDLC with the report file and dataset name, and any
 * exception along the way is shown to the user instead of being thrown.
 */
#region --Directives
using System;
using System.Windows.Forms;
using TDSMAN.Classes;
#endregion

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        #region --Methods

        /// <summary>
        /// Writes strQueryString and strSQL, which are fields shared across the RptDialog partial
        /// class, so after a call they hold this report's queries.
        /// </summary>
        public void PrintEmployeesSDNotFound_RDLC()
        {
            try
            {
                // Default form: both subqueries group by EMPLOYEE_PAN, joining MST_EMPLOYEE only
                // to turn PARTY_ID or EMPLOYEE_ID into a PAN, and they attach to employees by PAN.
                // Every employee row that shares a PAN therefore sees the same totals. Example:
                // rows A and B share a PAN, A has 3 deductee rows and B has 12 salary rows. Both
                // get TOTAL_DEDUCTEE_RECORDS 3 and TOTAL_SD_RECORDS 12, so neither is listed.
                strQueryString = "SELECT	MST_EMPLOYEE.EMPLOYEE_ID            AS EMPLOYEE_ID,\r\n" +
				                "		    MST_EMPLOYEE.EMPLOYEE_PAN           AS EMPLOYEE_PAN,\r\n" +
				                "		    MST_EMPLOYEE.EMPLOYEE_NAME          AS EMPLOYEE_NAME,\r\n" +
                                 "            "+ cmnService.J_SQLDBFormat("DEDUCTIONS.PAYMENT_AMOUNT", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS PAYMENT_AMOUNT,\r\n" +
                                 "            " + cmnService.J_SQLDBFormat("DEDUCTIONS.TAX_AMOUNT", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TAX_AMOUNT,\r\n" +
				                 "            " + cmnService.J_SQLDBFormat("DEDUCTIONS.TOTAL_DEDUCTEE_RECORDS", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TOTAL_DEDUCTEE_RECORDS,\r\n" +
                                 "            " + cmnService.J_SQLDBFormat("SALARY_DETAILS.TOTAL_TDS_DEDUCTED", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TOTAL_TDS_DEDUCTEDS,\r\n" +
				                 "            " + cmnService.J_SQLDBFormat("SALARY_DETAILS.TOTAL_SD_RECORDS", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TOTAL_SD_RECORDS\r\n" +
                                 "FROM  ((MST_EMPLOYEE \r\n" +
                                 "LEFT JOIN (SELECT MST_EMPLOYEE.EMPLOYEE_PAN                      AS EMPLOYEE_PAN, \r\n" +
                                 "                  COUNT(TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID) AS TOTAL_DEDUCTEE_RECORDS,\r\n" +
				                 "		           SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)       AS PAYMENT_AMOUNT, \r\n" +
				                 "		           SUM(TRN_DEDUCTEE_DETAILS.TAX_AMOUNT)           AS TAX_AMOUNT \r\n" +
		                         "            FROM ((TRN_DEDUCTEE_DETAILS \r\n" +
		                         "             INNER JOIN TRN_BASIC_INFO \r\n" +
		                         "                   ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID)\r\n" +
		                         "             INNER JOIN MST_EMPLOYEE\r\n" +
		                         "                   ON  MST_EMPLOYEE.EMPLOYEE_ID    = TRN_DEDUCTEE_DETAILS.PARTY_ID)     \r\n" +
		                         "            WHERE  TRN_BASIC_INFO.ASST_ID          = " + TDSMAN.Classes.TDSMAN.T_pFinancialYearId + "\r\n" +
		                         "            AND    TRN_BASIC_INFO.FORM_NO          = '24Q'\r\n" +
		                         "            AND    TRN_BASIC_INFO.COMPANY_ID       = " + TDSMAN.Classes.TDSMAN.T_pCompanyId + "		   \r\n" +
		                         "            GROUP BY MST_EMPLOYEE.EMPLOYEE_PAN) AS DEDUCTIONS  \r\n" +
                                 "              ON DEDUCTIONS.EMPLOYEE_PAN = MST_EMPLOYEE.EMPLOYEE_PAN)	\r\n" +
                                 "LEFT JOIN (SELECT MST_EMPLOYEE.EMPLOYEE_PAN                   AS EMPLOYEE_PAN, \r\n" +
                                 "                  COUNT(TRN_SALARY_DETAILS.SALARY_DETAILS_ID) AS TOTAL_SD_RECORDS,\r\n" +
				                 "		           SUM(TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED)  AS TOTAL_TDS_DEDUCTED\r\n" +
                                 "          FROM ((TRN_SALARY_DETAILS\r\n" +
		                         "             INNER JOIN TRN_BASIC_INFO \r\n" +
		                         "                   ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_SALARY_DETAILS.BASIC_INFO_ID)\r\n" +
		                         "             INNER JOIN MST_EMPLOYEE\r\n" +
		                         "                   ON  MST_EMPLOYEE.EMPLOYEE_ID    = TRN_SALARY_DETAILS.EMPLOYEE_ID)\r\n" +
		                         "            WHERE  TRN_BASIC_INFO.ASST_ID          = " + TDSMAN.Classes.TDSMAN.T_pFinancialYearId + "\r\n" +
		                         "            AND    TRN_BASIC_INFO.FORM_NO          ='24Q'\r\n" +
		                         "            AND    TRN_BASIC_INFO.COMPANY_ID       = " + TDSMAN.Classes.TDSMAN.T_pCompanyId + "	\r\n" +
		                         "            GROUP BY MST_EMPLOYEE.EMPLOYEE_PAN) AS SALARY_DETAILS\r\n" +
                                 "              ON SALARY_DETAILS.EMPLOYEE_PAN = MST_EMPLOYEE.EMPLOYEE_PAN)        \r\n" +
                                 "WHERE  MST_EMPLOYEE.COMPANY_ID                    =  " + TDSMAN.Classes.TDSMAN.T_pCompanyId + "\r\n" +
                                 "AND (" + cmnService.J_SQLDBFormat("SALARY_DETAILS.TOTAL_SD_RECORDS", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " = 0 )";
	// Employees with no matching deductee or salary rows come out of the LEFT JOINs with NULL
	// totals, not 0. That is why both tests go through the NullCheck form of J_SQLDBFormat rather
	// than the bare column. Together the two tests keep only employees with at least one deductee
	// record and zero salary records.
	strQueryString = strQueryString + "  AND (" + cmnService.J_SQLDBFormat("DEDUCTIONS.TOTAL_DEDUCTEE_RECORDS", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " > 0 )";

                // The sort by name is appended after all WHERE conditions, so it must stay the
                // final clause.
                strQueryString += " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME";

                // When checked, the default text is discarded and rebuilt with totals keyed by
                // employee id instead of PAN.
                if (chkBox1.Checked)
                {
                    // Here deductee rows are grouped by PARTY_ID and salary rows by EMPLOYEE_ID,
                    // and each is joined straight to MST_EMPLOYEE.EMPLOYEE_ID, so totals belong to
                    // one employee row only. In the A and B example above, A now has 3 deductee
                    // records and no salary match, so A is listed while B is not.
                    strQueryString = "SELECT	MST_EMPLOYEE.EMPLOYEE_ID            AS EMPLOYEE_ID,\r\n" +
				                     "		    MST_EMPLOYEE.EMPLOYEE_PAN           AS EMPLOYEE_PAN,\r\n" +
				                     "		    MST_EMPLOYEE.EMPLOYEE_NAME          AS EMPLOYEE_NAME,\r\n" +
				                     "		    " + cmnService.J_SQLDBFormat("DEDUCTIONS.PAYMENT_AMOUNT", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS PAYMENT_AMOUNT,\r\n" +
                                     "            " + cmnService.J_SQLDBFormat("DEDUCTIONS.TAX_AMOUNT", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TAX_AMOUNT,\r\n" +
                                     "            " + cmnService.J_SQLDBFormat("DEDUCTIONS.TOTAL_DEDUCTEE_RECORDS", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TOTAL_DEDUCTEE_RECORDS,\r\n" +
                                     "            " + cmnService.J_SQLDBFormat("SALARY_DETAILS.TOTAL_TDS_DEDUCTED", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TOTAL_TDS_DEDUCTEDS,\r\n" +
				                     "            " + cmnService.J_SQLDBFormat("SALARY_DETAILS.TOTAL_SD_RECORDS", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TOTAL_SD_RECORDS                                        \r\n" +
                                     "FROM   ((MST_EMPLOYEE \r\n" +
                                     "LEFT JOIN (SELECT PARTY_ID, \r\n" +
                                     "                  COUNT(*)            AS TOTAL_DEDUCTEE_RECORDS,\r\n" +
				                     "		           SUM(PAYMENT_AMOUNT) AS PAYMENT_AMOUNT, \r\n" +
				                     "		           SUM(TAX_AMOUNT)     AS TAX_AMOUNT \r\n" +
		                             "           FROM   TRN_DEDUCTEE_DETAILS \r\n" +
		                             "           INNER JOIN TRN_BASIC_INFO \r\n" +
		                             "                  ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID\r\n" +
		                             "           WHERE  TRN_BASIC_INFO.ASST_ID          = " + TDSMAN.Classes.TDSMAN.T_pFinancialYearId + "\r\n" +
		                             "           AND    TRN_BASIC_INFO.FORM_NO          = '24Q'\r\n" +
		                             "           AND    TRN_BASIC_INFO.COMPANY_ID       = " + TDSMAN.Classes.TDSMAN.T_pCompanyId + "	\r\n" +
		                             "           GROUP BY PARTY_ID) AS DEDUCTIONS  \r\n" +
                                     "              ON DEDUCTIONS.PARTY_ID = MST_EMPLOYEE.EMPLOYEE_ID)	\r\n" +
                                     "LEFT JOIN (SELECT EMPLOYEE_ID, \r\n" +
                                     "                  COUNT(*)                AS TOTAL_SD_RECORDS,\r\n" +
				                     "		           SUM(TOTAL_TDS_DEDUCTED) AS TOTAL_TDS_DEDUCTED\r\n" +
                                     "           FROM   TRN_SALARY_DETAILS\r\n" +
		                             "           INNER JOIN TRN_BASIC_INFO \r\n" +
		                             "                  ON TRN_BASIC_INFO.BASIC_INFO_ID = TRN_SALARY_DETAILS.BASIC_INFO_ID\r\n" +
		                             "           WHERE  TRN_BASIC_INFO.ASST_ID          = " + TDSMAN.Classes.TDSMAN.T_pFinancialYearId + "\r\n" +
		                             "           AND    TRN_BASIC_INFO.FORM_NO          = '24Q'\r\n" +
		                             "           AND    TRN_BASIC_INFO.COMPANY_ID       = " + TDSMAN.Classes.TDSMAN.T_pCompanyId + "	\r\n" +
		                             "           GROUP BY EMPLOYEE_ID) AS SALARY_DETAILS\r\n" +
                                     "              ON SALARY_DETAILS.EMPLOYEE_ID = MST_EMPLOYEE.EMPLOYEE_ID)                  \r\n" +
                                     "WHERE  MST_EMPLOYEE.COMPANY_ID                    =  " + TDSMAN.Classes.TDSMAN.T_pCompanyId + "\r\n" +
                                     "AND (" + cmnService.J_SQLDBFormat("SALARY_DETAILS.TOTAL_SD_RECORDS", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " = 0 )";
                    // Same filter and ordering as the default form, so the two forms differ only
                    // in how totals are keyed to employees.
                    strQueryString = strQueryString + "  AND (" + cmnService.J_SQLDBFormat("DEDUCTIONS.TOTAL_DEDUCTEE_RECORDS", J_ColumnType.Integer, J_SQLColFormat.NullCheck) + " > 0 )";
                    strQueryString += " ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME";
                }

                
                // Looks up the label of the selected year for the header, using the same year id
                // as the main query so the header and the data agree.
                strSQL = "SELECT FA_YEAR FROM MST_ASSESSMENT WHERE ASST_ID = " + TDSMAN.Classes.TDSMAN.T_pFinancialYearId;
                // Each row is a name and value pair for one of the report's header fields.
                string[,] sField = {// From Fa Year
                                        {"ReportHeader", "Employee(s) - Missing in Salary Details"},
                                        {"HeaderFaYear", "Tax Year : " + Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))}
                                   };
                // Renders crEmployeesSDNotFound.rdlc, with strQueryString feeding the dataset
                // named DataSet1.
                J_PreviewReportRDLC("\\Reports\\crEmployeesSDNotFound.rdlc", "DataSet1", strQueryString, sField);
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, and the method then returns without a
                // preview.
                cmnService.J_UserMessage(ex.Message);

            }
        }

        #endregion
    }
}
