/*
 * Builds and previews a report of the deductee or employee rows under one return whose PAN fails a
 * structure test. PrintInvalidPANChecking picks the master table and column names from the form
 * number. It then joins the return header through its challans and deduction lines to that master
 * and to company and assessment data, adds optional filters, writes the quarter's date range into
 * the report and hands the query to rptService for preview. The method overwrites the form's
 * shared strSQL and rptcls fields.
 */
using System.Windows.Forms;
using CrystalDecisions.Shared;
using TDSMAN.Classes;
using TDSMAN.Reports.Transaction;
using System.Security.Cryptography;
using System.Web;
using CrystalDecisions.CrystalReports.Engine;


using System.Net.Mail;
using System.Drawing.Imaging;

using MailKit.Search;
using System.ComponentModel.Design;

using Newtonsoft.Json;
using CrystalDecisions.Windows.Forms;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        #region FormEvents
        public void PrintInvalidPANChecking(
            long BasicInfoID, string strFormNo,
            int intCompanyId, int intAsstId, string strFAYear, string strQuarter, string strDeducteeName, string strDeducteePAN)
        {
            // rptcls is set first, so the date-text lookup below and the preview both act on this
            // same report instance.
            crDeducteeInvalidPAN rpt = new crDeducteeInvalidPAN(); this.rptcls = rpt;
            string strTableMName = "", strDeducteeNameFldNm = "", strDeducteePANNoFldNm = "", strDeducteeIdFldNm = "";
            // Form "24Q" reads the employee master, and any other form number falls to the
            // deductee master. The four variables let one query text serve both tables.
            if (strFormNo == "24Q") { strTableMName = "MST_EMPLOYEE"; strDeducteeNameFldNm = "EMPLOYEE_NAME"; strDeducteePANNoFldNm = "EMPLOYEE_PAN"; strDeducteeIdFldNm = "EMPLOYEE_ID"; }
            else { strTableMName = "MST_DEDUCTEE"; strDeducteeNameFldNm = "DEDUCTEE_NAME"; strDeducteePANNoFldNm = "DEDUCTEE_PAN"; strDeducteeIdFldNm = "DEDUCTEE_ID"; }
            #region Select Statement
            // The IIF gives 'INVALID' only when the PAN matches none of the three placeholder
            // words and its fourth character (MID from 4, length 1) is none of the ten listed
            // letters, so placeholder PANs are never listed. A PAN whose fourth character is 'X'
            // is listed, but 'PANNOTAVBL' is not.
            strSQL = " SELECT    MST_COMPANY.COMPANY_NAME," +
                                "       MST_COMPANY.TAN_NO," +
                                " MST_ASSESSMENT.ASST_YEAR," +
                                " TRN_CHALLAN.SL_NO,TRN_DEDUCTEE_DETAILS.SL_NO," +
               strTableMName + "." + strDeducteePANNoFldNm + " AS DEDUCTEE_PAN" + "," + strTableMName + "." + strDeducteeNameFldNm + " AS DEDUCTEE_NAME" +
                                " ,TRN_BASIC_INFO.QTR" +
                        " FROM TRN_BASIC_INFO," +
                                "       TRN_CHALLAN," +
                                "       TRN_DEDUCTEE_DETAILS," +
                                "       " + strTableMName + ",MST_COMPANY," + "MST_ASSESSMENT " +
                        " WHERE TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID " +
                        " AND TRN_CHALLAN.CHALLAN_ID = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                            " AND TRN_DEDUCTEE_DETAILS.PARTY_ID=  " + strTableMName + "." + strDeducteeIdFldNm + " " +
                                " AND " +
                                " TRN_BASIC_INFO.COMPANY_ID = MST_COMPANY.COMPANY_ID " +
                        " AND " +
                                " TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                        " AND IIF(" + strTableMName + "." + strDeducteePANNoFldNm + " <> 'PANNOTAVBL' AND " + strTableMName + "." + strDeducteePANNoFldNm + " <> 'PANAPPLIED' AND " +
                            strTableMName + "." + strDeducteePANNoFldNm + " <> 'PANINVALID' AND MID(" + strTableMName + "." + strDeducteePANNoFldNm + "" +
                            "	, 4, 1) <> 'C' AND MID(" + strTableMName + "." + strDeducteePANNoFldNm + "" +
                            "	, 4, 1) <> 'P' AND MID(" + strTableMName + "." + strDeducteePANNoFldNm + "" +
                        "	, 4, 1) <> 'H' AND MID(" + strTableMName + "." + strDeducteePANNoFldNm + "" +
                        "	, 4, 1) <> 'F' AND MID(" + strTableMName + "." + strDeducteePANNoFldNm + ", 4, 1) <> 'A' AND MID(" + strTableMName + "." + strDeducteePANNoFldNm + "" +
                                "	, 4, 1) <> 'T' AND MID(" + strTableMName + "." + strDeducteePANNoFldNm + "" +
                                "	, 4, 1) <> 'B' AND MID(" + strTableMName + "." + strDeducteePANNoFldNm + "" +
                                "	, 4, 1) <> 'L' AND MID(" + strTableMName + "." + strDeducteePANNoFldNm + "" +
                                "	, 4, 1) <> 'J' AND MID(" + strTableMName + "." + strDeducteePANNoFldNm + "" +
                                "	, 4, 1) <> 'G' " +
                                " ,'INVALID'" +
                                " ,'VALID') " +
                                "	='INVALID'" +
                        " AND " +
                                " TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoID + "";
            #region FilterCondition
            // An empty filter adds nothing. A non-empty one becomes a starts-with match, so "RA"
            // gives LIKE 'RA%', and the value passes through J_ReplaceQuote before it is quoted.
            if (strDeducteeName != "")
                strSQL += " AND " + strTableMName + "." + strDeducteeNameFldNm + " LIKE '" + cmnService.J_ReplaceQuote(strDeducteeName) + "%'";
            if (strDeducteePAN != "")
                strSQL += " AND   " + strTableMName + "." + strDeducteePANNoFldNm + "  LIKE '" + cmnService.J_ReplaceQuote(strDeducteePAN) + "%'";
            // ORDER BY goes last, because both filters must come before it in the statement.
            strSQL += " ORDER BY " + strTableMName + "." + strDeducteeNameFldNm + " ";
            #endregion FilterCondition
            #endregion Select Statement
            // Finds txtFromToDate by name in the section at index 2, and the cast assumes it is a
            // text object.
            CrystalDecisions.CrystalReports.Engine.TextObject FromtoToDateText = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
            // The start and end dates are derived from the quarter and financial-year strings.
            FromtoToDateText.Text = "From : " + TdsMan.T_ReturnQuarterStartDate(strQuarter, strFAYear) + " To : " + TdsMan.T_ReturnQuarterEndDate(strQuarter, strFAYear);
            // Each row pairs a report field name with the text it receives.
            string[,] arrParam = new string[,]{
                {"txtReportTitle","Invalid PAN Structure"},
                {"txtFormNo", strFormNo},
            };
            this.Cursor = System.Windows.Forms.Cursors.Default;
            // rptcls is passed by ref, so the preview call may replace the form's report
            // reference.
            rptService.J_PreviewReport(ref rptcls, TDSMAN.Classes.TDSMAN.T_pCurrentForm, strSQL, arrParam);
        }
        #endregion FormEvents

    }
}
