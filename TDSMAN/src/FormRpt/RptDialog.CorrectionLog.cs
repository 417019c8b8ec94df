/*
 * Builds the correction log report for the batch selected in grdvDescription and opens it in a
 * preview. Counts read at the start decide which parts of the report are filled. The company,
 * challan and deductee update parts each work the same way: create a named temp table, insert one
 * row per changed field by comparing each COR_TRN row (new value) with its COR_HDR partner (old
 * value), read the rows back into a subreport, then drop the table. Added challans, added or
 * deleted deductees and salary rows go straight from live tables into their subreports. The
 * report, kept in rptcls, is then previewed with a summary query built from the counts.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data.SqlClient;
using System.Media;
using System.Windows.Forms;
using TDSMAN.Classes;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Takes no parameters and reads everything from the grid selection, so it must be called
        /// while grdvDescription has a selected row and a current cell. It returns nothing. A
        /// successful run ends in the preview call at the bottom, and any exception ends in the
        /// catch with only a message. The fields strSQL and strQueryString serve as scratch text
        /// for every statement, so after the call they hold whatever was built last.
        /// </summary>
        private void PrintCorrectionLog()
        {
            // The batch id is fetched from the grid again for every statement instead of being
            // kept in a local. Each query therefore uses the row selected at the moment it is
            // built. Nothing in this method changes the selection, so within one call all of them
            // read the same row.
            try
            {
                // All counts start at zero and are replaced by the query results below. Each is
                // later joined into the summary SQL as a bare number, so they must stay numeric.
                // The only text value, pBatchUpdatedValue, is the one wrapped in quotes there.
                long pBatchUpdated = 0;
                long pChallanUpdated = 0;
                long pDeducteeUpdated = 0;
                long pDeducteePANUpdated = 0;
                long pTotalC3Updated = 0;
                long pChallanAdded = 0;
                // Counts deductee rows in mode 'O'. Together with pDeducteeAddDelete, this count
                // opens the deductee details part, which lists rows in modes A, D and O.
                long pDeducteeAdded = 0;
                long pSalaryPan = 0;
                long pSalaryUpdation = 0;
                // Set to Yes or No from pBatchUpdated just before the report is built. The empty
                // start value never reaches the report, because one of the two branches below
                // always assigns it.
                string pBatchUpdatedValue = "";
                // Serves twice: as a guard for the deductee details part and as the
                // DEDUCTEE_ADD_DELETE column of the summary row.
                long pDeducteeAddDelete = 0;

                // Every count below is scoped to the batch selected in grdvDescription. The
                // indicator is read as a number, and only the value 1 is treated as an updated
                // batch.
                pBatchUpdated = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT BATCH_UPDATION_INDICATOR FROM COR_TRN_COMPANY WHERE BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")));
                // Counts corrected challans whose updation indicator equals
                // J_UpdationIndicator.Yes. The same flag filters every challan INSERT later, so
                // the challan update part lists changes only from these flagged rows. COUNT over
                // the indicator column skips rows where it is NULL, though such rows could not
                // match the equality anyway.
                pChallanUpdated = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(CHALLAN_UPDATION_INDICATOR) FROM COR_TRN_CHALLAN WHERE CHALLAN_UPDATION_INDICATOR =" + (int)J_UpdationIndicator.Yes + " AND BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")));
                // This total counts deductee rows in update, delete and add mode. It is printed as
                // the C3 change count and is not used as a guard.
                pTotalC3Updated = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) FROM COR_TRN_DEDUCTEE_DETAILS WHERE MODE IN ('U','D','A') AND BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")));
                // Counts deductee rows whose PAN updation indicator is Yes, whatever their MODE. A
                // batch whose only deductee change is a PAN fix has pDeducteeUpdated 0 but this
                // count above 0, which is why the deductee update part tests both counts.
                pDeducteePANUpdated = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) FROM COR_TRN_DEDUCTEE_DETAILS WHERE PAN_UPDATION_INDICATOR =" + (int)J_UpdationIndicator.Yes + " AND BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")));
                // A corrected challan with HDR_CHALLAN_ID 0 has no original row, so it is counted
                // as added.
                pChallanAdded = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_CHALLAN_ID) FROM COR_TRN_CHALLAN WHERE HDR_CHALLAN_ID =0 AND BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")));
                // Rows in mode 'O' are counted as deductees added under a new challan.
                pDeducteeAdded = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) FROM COR_TRN_DEDUCTEE_DETAILS WHERE MODE = 'O'  AND BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")));
                // Counts salary rows flagged for a PAN update. Either this count or
                // pSalaryUpdation above zero opens the salary part, and both are printed in the
                // summary as separate columns.
                pSalaryPan = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_SALARY_DETAILS_ID) FROM COR_TRN_SALARY_DETAILS WHERE PAN_UPDATION_INDICATOR =" + (int)J_UpdationIndicator.Yes + " AND BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")));
                // Any non-empty MODE counts as a salary change. Rows whose MODE is NULL are not
                // counted.
                pSalaryUpdation = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_SALARY_DETAILS_ID) FROM COR_TRN_SALARY_DETAILS WHERE MODE <> '' AND BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")));
                // Counts only deductee rows in update mode. For example, a batch with 3 rows in
                // 'U', 1 in 'D' and 2 in 'A' gives pDeducteeUpdated 3, pDeducteeAddDelete 3 and
                // pTotalC3Updated 6. Any count of 1 or more here opens the deductee update part.
                pDeducteeUpdated = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) FROM COR_TRN_DEDUCTEE_DETAILS WHERE MODE = 'U' AND BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")));
                // Deleted and added rows are counted together. This count drives the deductee
                // detail subreport.
                pDeducteeAddDelete = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) FROM COR_TRN_DEDUCTEE_DETAILS WHERE MODE IN ('D','A') AND BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")));

                // This text is embedded in the summary query as a quoted literal.
                if (pBatchUpdated == 1) pBatchUpdatedValue = "Yes";
                else pBatchUpdatedValue = "No";

                // The report object is kept in rptcls so that the shared preview routine can open
                // it by reference.
                var rpt = new TDSMAN.Reports.Transaction.crCorrectionLog();
                // rpt and rptcls refer to the same report object. The subreport data sources and
                // text objects set through rpt below are therefore already in place when rptcls is
                // handed to J_PreviewReport at the end.
                rptcls = rpt;

                // Print Company

                if (pBatchUpdated == 1)
                {
                    // The name is built once and reused by the CREATE, every INSERT, the read-back
                    // SELECT and the DROP. All of these must see the same string, so it must not
                    // be rebuilt between them, since the time part would change.
                    string strTableName = "";
                    // The name carries the day (ddMMyy), the time to the second (HHmmss) and the
                    // product serial. Two runs with the same serial in the same second would
                    // produce the same name and make the CREATE fail. DateTime.Now is read twice,
                    // so the date and time parts can straddle midnight.
                    strTableName = "TMP_CORRECTION_COMPANY_LOG_" + string.Format("{0:ddMMyy}", DateTime.Now.Date) + "_" + string.Format("{0:HHmmss}", DateTime.Now) + "_" + TDSMAN.Classes.TDSMAN.T_pProductSerial;

                    // FIELD carries the printed label, NEW_VALUE the COR_TRN side and OLD_VALUE
                    // the COR_HDR side. All three are text columns of width 255, so every SELECT
                    // that feeds them must supply values the database can store as text. Challan
                    // and deductee amounts and dates are converted to text in their SELECTs before
                    // insertion.
                    strSQL = "CREATE TABLE " + strTableName + "("
                     + cmnService.J_GetDataType("CORRECTION_ID", J_Identity.YES)
                     + "," + cmnService.J_GetDataType("BATCH_HEADER_ID", J_ColumnType.Integer)
                     + "," + cmnService.J_GetDataType("FIELD", J_ColumnType.String, 255)
                     + "," + cmnService.J_GetDataType("NEW_VALUE", J_ColumnType.String, 255)
                     + "," + cmnService.J_GetDataType("OLD_VALUE", J_ColumnType.String, 255) + ")";
                    // CORRECTION_ID is an identity column. It numbers the rows in insertion order,
                    // which the report relies on for sorting.
                    dmlService.J_ExecSql(strSQL);

                    // Each field gets its own INSERT, and the report orders by the identity
                    // CORRECTION_ID. The order of these statements is therefore the order in which
                    // the fields are printed. Rows where either side is NULL are never listed,
                    // because <> against NULL is never true.
                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + " 		 'PAN'," + " 		 COR_TRN_COMPANY.PAN_NO," + " 		 COR_HDR_COMPANY.PAN_NO" + " FROM    COR_TRN_COMPANY," + " 		 COR_HDR_COMPANY" + " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + " AND     COR_HDR_COMPANY.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " " + " AND     COR_TRN_COMPANY.PAN_NO <> COR_HDR_COMPANY.PAN_NO";
                    // An INSERT ... SELECT whose WHERE matches nothing adds no rows. An unchanged
                    // field therefore contributes nothing, and a company with no changed fields
                    // leaves the table empty, so the subreport receives an empty table rather than
                    // failing.
                    dmlService.J_ExecSql(strSQL);

                    // Like the PAN statement, this pairs each corrected company with its original
                    // through HDR_COMPANY_ID and scopes the batch on the COR_HDR_COMPANY side. A
                    // row is written only when the two names differ under the database's string
                    // comparison rules. A change those rules treat as equal, such as a change of
                    // case alone under a case-insensitive collation, is not listed.
                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + " 		 'Company Name'," + " 		 COR_TRN_COMPANY.COMPANY_NAME," + " 		 COR_HDR_COMPANY.COMPANY_NAME" + " FROM    COR_TRN_COMPANY," + " 		 COR_HDR_COMPANY" + " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + " AND     COR_HDR_COMPANY.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + " AND     COR_TRN_COMPANY.COMPANY_NAME <> COR_HDR_COMPANY.COMPANY_NAME";
                    dmlService.J_ExecSql(strSQL);

                    // Both sides use LEFT JOIN, so a changed category id still produces a row even
                    // when one id is missing from MST_CATEGORY. The missing side then shows as
                    // NULL text.
                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + " 		'Deductor Type'," + " 		NEW_MST_CATEGORY.CATEGORY_DESCRIPTION," + " 		LAST_MST_CATEGORY.CATEGORY_DESCRIPTION" + " FROM (((COR_TRN_COMPANY INNER JOIN  COR_HDR_COMPANY" + " 		ON COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID)" + " 		LEFT JOIN  MST_CATEGORY  AS NEW_MST_CATEGORY" + " 		ON COR_TRN_COMPANY.D_CATEGORY_ID = NEW_MST_CATEGORY.CATEGORY_ID)" + " 		LEFT JOIN MST_CATEGORY AS LAST_MST_CATEGORY" + " 		ON  COR_HDR_COMPANY.D_CATEGORY_ID = LAST_MST_CATEGORY.CATEGORY_ID)" + " WHERE   COR_HDR_COMPANY.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + " AND     COR_TRN_COMPANY.D_CATEGORY_ID <> COR_HDR_COMPANY.D_CATEGORY_ID ";
                    // The log shows CATEGORY_DESCRIPTION texts from MST_CATEGORY rather than the
                    // stored ids, although the WHERE clause compares the ids. Two different ids
                    // that share a description therefore produce a row whose new and old texts
                    // look the same.
                    dmlService.J_ExecSql(strSQL);

                    // Branch / Div follows the plain column pattern: both values are copied as
                    // stored, with the corrected value in NEW_VALUE. Each field has its own
                    // statement, so a new field is added by inserting another statement where it
                    // should appear in print order.
                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + " 		 'Branch / Div'," + " 		 COR_TRN_COMPANY.BRANCH_DIV," + " 		 COR_HDR_COMPANY.BRANCH_DIV" + " FROM    COR_TRN_COMPANY," + " 		 COR_HDR_COMPANY" + " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + " AND     COR_TRN_COMPANY.BRANCH_DIV <> COR_HDR_COMPANY.BRANCH_DIV";
                    dmlService.J_ExecSql(strSQL);

                    // The five address parts are compared column by column, ADDRESS1 to ADDRESS5,
                    // and the report prints them in the order of these statements. The literal
                    // label in each SELECT is the only link between a column and its printed name,
                    // so ADDRESS3 prints as Building and ADDRESS5 as RD/STRT/Lane.
                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Company Address : FLT/DR/Block No'," + "		COR_TRN_COMPANY.ADDRESS1," + "		COR_HDR_COMPANY.ADDRESS1" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.ADDRESS1 <> COR_HDR_COMPANY.ADDRESS1";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Company Address : Area/Locality'," + "		COR_TRN_COMPANY.ADDRESS2," + "		COR_HDR_COMPANY.ADDRESS2" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.ADDRESS2 <> COR_HDR_COMPANY.ADDRESS2";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Company Address : Building'," + "		COR_TRN_COMPANY.ADDRESS3," + "		COR_HDR_COMPANY.ADDRESS3" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.ADDRESS3 <> COR_HDR_COMPANY.ADDRESS3";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + " 		'Company Address : Town/District'," + " 		COR_TRN_COMPANY.ADDRESS4," + " 		COR_HDR_COMPANY.ADDRESS4" + " FROM    COR_TRN_COMPANY," + " 		COR_HDR_COMPANY" + " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + " AND     COR_TRN_COMPANY.ADDRESS4 <> COR_HDR_COMPANY.ADDRESS4";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Company Address : RD/STRT/Lane'," + "		COR_TRN_COMPANY.ADDRESS5," + "		COR_HDR_COMPANY.ADDRESS5" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.ADDRESS5 <> COR_HDR_COMPANY.ADDRESS5";
                    dmlService.J_ExecSql(strSQL);

                    // The state names come through inner joins on MST_STATE. A state id with no
                    // master row drops the whole change row, unlike the deductor type query above,
                    // which uses LEFT JOIN and keeps the row with a blank name.
                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + " 		'Company Address : State'," + " 		 NEW_MST_STATE.STATE_NAME," + " 		 LAST_MST_STATE.STATE_NAME" + " FROM    COR_TRN_COMPANY," + " 		 COR_HDR_COMPANY," + " 		 MST_STATE AS NEW_MST_STATE," + " 		 MST_STATE AS LAST_MST_STATE" + " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "  AND     COR_TRN_COMPANY.STATE_ID = NEW_MST_STATE.STATE_ID" + " AND     COR_HDR_COMPANY.STATE_ID = LAST_MST_STATE.STATE_ID " + " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + " AND     COR_TRN_COMPANY.STATE_ID <> COR_HDR_COMPANY.STATE_ID";
                    // A change of state therefore reaches the log only when both the new and the
                    // old STATE_ID exist in MST_STATE. The printed values are state names, not
                    // ids.
                    dmlService.J_ExecSql(strSQL);

                    // PIN_CODE, PHONE, STD and EMAIL are copied as stored, with no formatting, so
                    // the log shows exactly what each side holds, including any leading zeros kept
                    // in text columns.
                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Company Address : Pincode'," + "		COR_TRN_COMPANY.PIN_CODE," + "		COR_HDR_COMPANY.PIN_CODE" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.PIN_CODE <> COR_HDR_COMPANY.PIN_CODE";
                    dmlService.J_ExecSql(strSQL);

                    // PHONE and STD are separate columns, and each gets its own row when it
                    // differs. A number change that also changes the STD code prints as two rows,
                    // STD after Phone.
                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Company Address : Phone'," + "		COR_TRN_COMPANY.PHONE," + "		COR_HDR_COMPANY.PHONE" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.PHONE <> COR_HDR_COMPANY.PHONE";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Company Address : STD'," + " 		 COR_TRN_COMPANY.STD," + "		COR_HDR_COMPANY.STD" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.STD <> COR_HDR_COMPANY.STD";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Company Address : Email'," + "		COR_TRN_COMPANY.EMAIL," + "		COR_HDR_COMPANY.EMAIL" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.EMAIL <> COR_HDR_COMPANY.EMAIL";
                    dmlService.J_ExecSql(strSQL);

                    // From here the responsible person's fields follow in the same order as the
                    // company's: name, designation, then the address parts from the P_ prefixed
                    // columns. The literal label in each SELECT is the exact text printed in the
                    // FIELD column, so editing a label changes the report output.
                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Resposible Person : Name'," + "		COR_TRN_COMPANY.PERSON_NAME," + "		COR_HDR_COMPANY.PERSON_NAME" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.PERSON_NAME <> COR_HDR_COMPANY.PERSON_NAME";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Resposible Person : Designation'," + "		COR_TRN_COMPANY.DESIGNATION," + "		COR_HDR_COMPANY.DESIGNATION" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.DESIGNATION <> COR_HDR_COMPANY.DESIGNATION";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Resposible Person Address : FLT/DR/Block No'," + "		COR_TRN_COMPANY.P_ADDRESS1," + "		COR_HDR_COMPANY.P_ADDRESS1" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.P_ADDRESS1 <> COR_HDR_COMPANY.P_ADDRESS1";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + "    SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Resposible Person Address : Area/Locality'," + "		COR_TRN_COMPANY.P_ADDRESS2," + "		COR_HDR_COMPANY.P_ADDRESS2" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.P_ADDRESS2 <> COR_HDR_COMPANY.P_ADDRESS2";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Resposible Person Address : Building'," + "		COR_TRN_COMPANY.P_ADDRESS3," + "		COR_HDR_COMPANY.P_ADDRESS3" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.P_ADDRESS3 <> COR_HDR_COMPANY.P_ADDRESS3";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Resposible Person Address : Town/District'," + "		COR_TRN_COMPANY.P_ADDRESS4," + "		COR_HDR_COMPANY.P_ADDRESS4" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.P_ADDRESS4 <> COR_HDR_COMPANY.P_ADDRESS4";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Resposible Person Address : RD/STRT/Lane'," + "		COR_TRN_COMPANY.P_ADDRESS5," + "		COR_HDR_COMPANY.P_ADDRESS5" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.P_ADDRESS5 <> COR_HDR_COMPANY.P_ADDRESS5";
                    dmlService.J_ExecSql(strSQL);

                    // This is the same inner-join state lookup as for the company state, applied
                    // to P_STATE_ID. A P_STATE_ID missing from MST_STATE on either side keeps the
                    // change out of the log, while a valid change prints two state names.
                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Resposible Person Address : State'," + "		 NEW_MST_STATE.STATE_NAME," + "		 LAST_MST_STATE.STATE_NAME" + "	FROM    COR_TRN_COMPANY," + "		 COR_HDR_COMPANY," + "		 MST_STATE AS NEW_MST_STATE," + "		 MST_STATE AS LAST_MST_STATE" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_TRN_COMPANY.P_STATE_ID = NEW_MST_STATE.STATE_ID" + "	AND     COR_HDR_COMPANY.P_STATE_ID = LAST_MST_STATE.STATE_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.P_STATE_ID <> COR_HDR_COMPANY.P_STATE_ID";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Resposible Person Address : Pincode'," + "		COR_TRN_COMPANY.P_PIN_CODE," + "		COR_HDR_COMPANY.P_PIN_CODE" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.P_PIN_CODE <> COR_HDR_COMPANY.P_PIN_CODE";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Resposible Person Address : Phone'," + "		COR_TRN_COMPANY.P_PHONE," + "		COR_HDR_COMPANY.P_PHONE" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.P_PHONE <> COR_HDR_COMPANY.P_PHONE";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Resposible Person Address : STD'," + "		COR_TRN_COMPANY.P_STD," + "		COR_HDR_COMPANY.P_STD" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.P_STD <> COR_HDR_COMPANY.P_STD";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Resposible Person Address : Email'," + "		COR_TRN_COMPANY.P_EMAIL," + "		COR_HDR_COMPANY.P_EMAIL" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.P_EMAIL <> COR_HDR_COMPANY.P_EMAIL";
                    dmlService.J_ExecSql(strSQL);

                    // Mobile is compared only for the responsible person. This block compares no
                    // company-level mobile column.
                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Resposible Person : Mobile'," + "		COR_TRN_COMPANY.P_MOBILE," + "		COR_HDR_COMPANY.P_MOBILE" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.P_MOBILE <> COR_HDR_COMPANY.P_MOBILE";
                    dmlService.J_ExecSql(strSQL);

                    // The CASE shows 0 and 1 as No and Yes. The WHERE clause still compares the
                    // raw flags.
                    string[,] pArrTrn = {
                        { "COR_TRN_COMPANY.ADDRESS_CHANGE = 0", "F", "No", "T" },
                        { "COR_TRN_COMPANY.ADDRESS_CHANGE = 1", "F", "Yes", "T" }
                    };
                    // pArrHdr carries the same conditions as pArrTrn but on the COR_HDR_COMPANY
                    // column. The old value is therefore rendered with the same Yes and No words
                    // as the new one.
                    string[,] pArrHdr = {
                        { "COR_HDR_COMPANY.ADDRESS_CHANGE = 0", "F", "No", "T" },
                        { "COR_HDR_COMPANY.ADDRESS_CHANGE = 1", "F", "Yes", "T" }
                    };

                    // With flags 0 and 1, a change from 0 to 1 writes NEW_VALUE Yes and OLD_VALUE
                    // No. A flag value other than 0 or 1 meets neither condition, so the text
                    // printed for it is whatever J_SQLDBFormat produces when no condition matches.
                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + " SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'Company Address Change'," + "		" + cmnService.J_SQLDBFormat(pArrTrn, J_SQLColFormat.Case_End) + ","+ " 		" + cmnService.J_SQLDBFormat(pArrHdr, J_SQLColFormat.Case_End) + "" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.ADDRESS_CHANGE <> COR_HDR_COMPANY.ADDRESS_CHANGE";
                    dmlService.J_ExecSql(strSQL);

                    // This uses the same No/Yes mapping as the company address change flag,
                    // applied to the responsible person's flag.
                    string[,] pArrTrn1 = {
                        { "COR_TRN_COMPANY.P_ADDRESS_CHANGE = 0", "F", "No", "T" },
                        { "COR_TRN_COMPANY.P_ADDRESS_CHANGE = 1", "F", "Yes", "T" }
                    };
                    // Separate arrays are needed because each condition names its table and column
                    // in full. pArrTrn1 and pArrHdr1 differ only in the table prefix, and both map
                    // the responsible person's flag the same way.
                    string[,] pArrHdr1 = {
                        { "COR_HDR_COMPANY.P_ADDRESS_CHANGE = 0", "F", "No", "T" },
                        { "COR_HDR_COMPANY.P_ADDRESS_CHANGE = 1", "F", "Yes", "T" }
                    };

                    // This label is written in upper case, unlike the other labels, and is printed
                    // exactly as given.
                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" + "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," + "		'RESPOSIBLE PERSON ADDRESS CHANGE'," + "		" + cmnService.J_SQLDBFormat(pArrTrn1, J_SQLColFormat.Case_End) + ","+ " 		" + cmnService.J_SQLDBFormat(pArrHdr1, J_SQLColFormat.Case_End) + "" + "	FROM    COR_TRN_COMPANY," + "		COR_HDR_COMPANY" + "	WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" + "	AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "" + "	AND     COR_TRN_COMPANY.P_ADDRESS_CHANGE <> COR_HDR_COMPANY.P_ADDRESS_CHANGE";
                    dmlService.J_ExecSql(strSQL);

                    // COR_HDR_BATCH is joined to both company tables on the batch id. The WHERE
                    // clause still pairs the two company rows by HDR_COMPANY_ID, so each corrected
                    // company is compared with its own original row.
                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)"
                      + "SELECT COR_TRN_COMPANY.BATCH_HEADER_ID,"
                      + "	   'Ministry State',"
                      + "      NEW_MST_STATE.STATE_NAME,"
                      + "      LAST_MST_STATE.STATE_NAME"
                      + " FROM ((((COR_HDR_BATCH INNER JOIN COR_TRN_COMPANY"
                      + "      ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID)"
                      + " INNER JOIN COR_HDR_COMPANY"
                      + "      ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_HDR_COMPANY.BATCH_HEADER_ID)"
                      + " LEFT JOIN MST_STATE AS NEW_MST_STATE"
                      + "      ON COR_TRN_COMPANY.D_STATE_ID = NEW_MST_STATE.STATE_ID)"
                      + " LEFT JOIN MST_STATE AS LAST_MST_STATE"
                      + "      ON COR_HDR_COMPANY.D_STATE_ID = LAST_MST_STATE.STATE_ID)"
                      + " WHERE COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID"
                      + " AND COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ""
                      + " AND COR_TRN_COMPANY.D_STATE_ID <> COR_HDR_COMPANY.D_STATE_ID";
                    // Because of the LEFT JOINs, a D_STATE_ID with no MST_STATE row still yields a
                    // log row, with a NULL name on that side. The address state lookups above
                    // instead drop such rows.
                    dmlService.J_ExecSql(strSQL);

                    // Unlike the Ministry State query, this one has no HDR_COMPANY_ID pairing. The
                    // rows are matched only through the shared batch id, so it relies on the batch
                    // holding one company row on each side.
                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)"
                      + "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID,"
                      + "	   'Ministry Name',"
                      + "      NEW_MST_MINISTRY.MINISTRY_NAME,"
                      + "      LAST_MST_MINISTRY.MINISTRY_NAME"
                      + " FROM ((((COR_HDR_BATCH INNER JOIN COR_TRN_COMPANY"
                      + "      ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID)"
                      + " INNER JOIN COR_HDR_COMPANY"
                      + "      ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_HDR_COMPANY.BATCH_HEADER_ID)"
                      + " LEFT JOIN MST_MINISTRY AS NEW_MST_MINISTRY"
                      + "      ON COR_TRN_COMPANY.MINISTRY_ID = NEW_MST_MINISTRY.MINISTRY_ID)"
                      + " LEFT JOIN MST_MINISTRY AS LAST_MST_MINISTRY"
                      + "      ON COR_HDR_COMPANY.MINISTRY_ID = LAST_MST_MINISTRY.MINISTRY_ID)"
                      + " WHERE   COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ""
                      + " AND     COR_TRN_COMPANY.MINISTRY_ID <> COR_HDR_COMPANY.MINISTRY_ID";
                    // For example, with one company row on each side and a changed MINISTRY_ID,
                    // one row is written. With two corrected and two original company rows in the
                    // batch, each corrected row would be compared against both originals, so up to
                    // four rows could appear.
                    dmlService.J_ExecSql(strSQL);

                    // MINISTRY_OTHER is free text that is compared and copied as stored, unlike
                    // MINISTRY_ID above, which is shown through MST_MINISTRY names.
                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)"
                      + "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID,"
                      + "        'Other Ministry Name',"
                      + "        COR_TRN_COMPANY.MINISTRY_OTHER,"
                      + "        COR_HDR_COMPANY.MINISTRY_OTHER"
                      + " FROM COR_TRN_COMPANY,"
                      + "      COR_HDR_COMPANY"
                      + " WHERE COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID"
                      + " AND   COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ""
                      + " AND   COR_TRN_COMPANY.MINISTRY_OTHER <> COR_HDR_COMPANY.MINISTRY_OTHER";
                    dmlService.J_ExecSql(strSQL);

                    // The PAO and DDO codes and registration numbers use the plain pattern again.
                    // Each pairs on HDR_COMPANY_ID, scopes by batch on the original side, copies
                    // both columns as stored, and prints in the order written: PAO Code, PAO Reg
                    // No, DDO Code, DDO Reg No.
                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)"
                    + "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID,"
                    + "        'PAO Code',"
                    + "        COR_TRN_COMPANY.PAO_CODE,"
                    + "        COR_HDR_COMPANY.PAO_CODE"
                    + " FROM COR_TRN_COMPANY,"
                    + "      COR_HDR_COMPANY"
                    + " WHERE COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID"
                    + " AND   COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ""
                    + " AND   COR_TRN_COMPANY.PAO_CODE <> COR_HDR_COMPANY.PAO_CODE";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)"
                      + "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID,"
                      + "        'PAO Reg No',"
                      + "        COR_TRN_COMPANY.PAO_REG_NO,"
                      + "        COR_HDR_COMPANY.PAO_REG_NO"
                      + " FROM COR_TRN_COMPANY,"
                      + "      COR_HDR_COMPANY"
                      + " WHERE COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID"
                      + " AND   COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ""
                      + " AND   COR_TRN_COMPANY.PAO_REG_NO <> COR_HDR_COMPANY.PAO_REG_NO";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)"
                    + "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID,"
                    + "        'DDO Code',"
                    + "        COR_TRN_COMPANY.DDO_CODE,"
                    + "        COR_HDR_COMPANY.DDO_CODE"
                    + " FROM COR_TRN_COMPANY,"
                    + "      COR_HDR_COMPANY"
                    + " WHERE COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID"
                    + " AND   COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ""
                    + " AND   COR_TRN_COMPANY.DDO_CODE <> COR_HDR_COMPANY.DDO_CODE";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)"
                    + "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID,"
                    + "        'DDO Reg No',"
                    + "        COR_TRN_COMPANY.DDO_REG_NO,"
                    + "        COR_HDR_COMPANY.DDO_REG_NO"
                    + " FROM COR_TRN_COMPANY,"
                    + "      COR_HDR_COMPANY"
                    + " WHERE COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID"
                    + " AND   COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ""
                    + " AND   COR_TRN_COMPANY.DDO_REG_NO <> COR_HDR_COMPANY.DDO_REG_NO";
                    dmlService.J_ExecSql(strSQL);

                    // This is the last company field, so the responsible person's PAN prints after
                    // the PAO and DDO details in the company subreport.
                    strSQL = "INSERT INTO " + strTableName + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)"
                   + "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID,"
                   + "        'Resposible Person PAN',"
                   + "        COR_TRN_COMPANY.P_PAN,"
                   + "        COR_HDR_COMPANY.P_PAN"
                   + " FROM COR_TRN_COMPANY,"
                   + "      COR_HDR_COMPANY"
                   + " WHERE COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID"
                   + " AND   COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ""
                   + " AND   COR_TRN_COMPANY.P_PAN <> COR_HDR_COMPANY.P_PAN";
                    dmlService.J_ExecSql(strSQL);

                    // The ORDER BY is what turns the identity values into print order. In SQL, a
                    // SELECT without ORDER BY has no guaranteed row order.
                    strQueryString = "SELECT CORRECTION_ID,"
                    + "       BATCH_HEADER_ID,"
                    + "       FIELD,"
                    + "       NEW_VALUE,"
                    + "       OLD_VALUE" +
                    " FROM " + strTableName + "" +
                     " ORDER BY CORRECTION_ID ";

                    // The subreport receives a filled DataTable, so its data no longer depends on
                    // the temp table. This is why the DROP can follow straight after.
                    rpt.OpenSubreport("crSubRptCompanyDetail").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strQueryString).Tables[0]);

                    // The drop runs only when every step above succeeded. If any statement throws,
                    // control jumps to the catch and the temp table is left in the database.
                    strSQL = " DROP TABLE " + strTableName + " ";
                    // Each update part drops its own table before the next part creates one.
                    // During a successful run, at most one of these temp tables exists at a time.
                    dmlService.J_ExecSql(strSQL);
                }

                // Print Challan Updates

                if (pChallanUpdated >= 1)
                {
                    // This pTableName is local to the challan block. The deductee block declares
                    // its own variable of the same name, which C# allows because the two blocks do
                    // not overlap.
                    string pTableName = "";
                    // This is the default caption. It changes only when the category lookup below
                    // returns A or S.
                    string pChallanNoCaption = "BSR Code";

                    // The naming rule is the same as for the company log. The prefix differs, so
                    // the company, challan and deductee tables never collide with each other
                    // within one run.
                    pTableName = "TMP_CORRECTION_CHALLAN_LOG_" + string.Format("{0:ddMMyy}", DateTime.Now.Date) + "_" + string.Format("{0:HHmmss}", DateTime.Now) + "_" + TDSMAN.Classes.TDSMAN.T_pProductSerial;

                    // Compared with the company table, this one adds CHALLAN_SL_NO. It is filled
                    // from COR_HDR_CHALLAN.SL_NO, so each change is tagged with the original
                    // challan's serial number and the read-back can group rows per challan.
                    strSQL = "CREATE TABLE " + pTableName + "("
                     + cmnService.J_GetDataType("CORRECTION_ID", J_Identity.YES)
                     + "," + cmnService.J_GetDataType("BATCH_HEADER_ID", J_ColumnType.Integer)
                     + "," + cmnService.J_GetDataType("CHALLAN_SL_NO", J_ColumnType.Integer)
                     + "," + cmnService.J_GetDataType("FIELD", J_ColumnType.String, 255)
                     + "," + cmnService.J_GetDataType("NEW_VALUE", J_ColumnType.String, 255)
                     + "," + cmnService.J_GetDataType("OLD_VALUE", J_ColumnType.String, 255) + ")";
                    dmlService.J_ExecSql(strSQL);

                    // The challan rows are limited to those whose CHALLAN_UPDATION_INDICATOR is
                    // Yes. An edited challan that does not carry the flag is not listed. The batch
                    // id here is read from cell 1 of the current grid row rather than through
                    // J_GenerateDataGridViewSelectedId.
                    strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                      + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                      + "        COR_HDR_CHALLAN.SL_NO,"
                      + "        'Section',"
                      + "        NEW_MST_SECTION.SECTION_NO,"
                      + "        LAST_MST_SECTION.SECTION_NO"
                      + " FROM COR_TRN_CHALLAN,"
                      + "      COR_HDR_CHALLAN,"
                      + "      MST_SECTION AS NEW_MST_SECTION,"
                      + "      MST_SECTION AS LAST_MST_SECTION"
                      + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                      + " AND   COR_TRN_CHALLAN.SECTION_ID = NEW_MST_SECTION.SECTION_ID"
                      + " AND   COR_HDR_CHALLAN.SECTION_ID = LAST_MST_SECTION.SECTION_ID"
                      + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                      + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                      + " AND   COR_HDR_CHALLAN.SECTION_ID      <> COR_TRN_CHALLAN.SECTION_ID";
                    // Section numbers come from MST_SECTION through inner joins, so a section
                    // change appears only when both the old and the new SECTION_ID exist there.
                    // The printed values are SECTION_NO texts, not ids.
                    dmlService.J_ExecSql(strSQL);

                    // The raw DEPOSIT_DATE values are compared, and only the copies written to the
                    // log go through J_SQLDBFormat with DateFormatDDMMYYYY. J_SQLDBFormat alone
                    // decides how the printed date text looks.
                    strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                     + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                     + "        COR_HDR_CHALLAN.SL_NO,"
                     + "        'Deposit Date', " + cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ", "
                     + "        " + cmnService.J_SQLDBFormat("COR_HDR_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ""
                     + " FROM COR_TRN_CHALLAN,"
                     + "      COR_HDR_CHALLAN"
                     + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                     + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                     + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                     + " AND   COR_HDR_CHALLAN.DEPOSIT_DATE      <> COR_TRN_CHALLAN.DEPOSIT_DATE";
                    dmlService.J_ExecSql(strSQL);

                    // This reads the deductor category of the corrected company for the selected
                    // batch. A missing row gives an empty string through Convert.ToString, which
                    // leaves the default caption in place.
                    strSQL = "SELECT CATEGORY_CODE FROM   MST_CATEGORY,"
                                        + "       COR_TRN_COMPANY WHERE  MST_CATEGORY.CATEGORY_ID = COR_TRN_COMPANY.D_CATEGORY_ID AND    BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);

                    // The C# == comparison below is ordinal and case-sensitive. Only the exact
                    // strings A and S change the caption; a lower-case code or a code padded with
                    // spaces leaves the default.
                    string pCategoryCodeSW = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // Deductor category codes A and S switch the caption to include the 24G
                    // receipt number. The caption is computed here, but it is not passed into the
                    // INSERT below.
                    if (pCategoryCodeSW == "A" || pCategoryCodeSW == "S")
                        pChallanNoCaption = "BSR Code/24G Receipt No";

                    // BSR_CODE is copied as stored on both sides. A row is written only for a
                    // flagged challan whose code differs from its original.
                    strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                      + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                      + "        COR_HDR_CHALLAN.SL_NO,"
                      + "        'BSR Code',"
                      + "        COR_TRN_CHALLAN.BSR_CODE,"
                      + "        COR_HDR_CHALLAN.BSR_CODE"
                      + " FROM COR_TRN_CHALLAN,"
                      + "      COR_HDR_CHALLAN"
                      + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                      + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                      + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                      + " AND   COR_HDR_CHALLAN.BSR_CODE      <> COR_TRN_CHALLAN.BSR_CODE";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                      + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                      + "        COR_HDR_CHALLAN.SL_NO,"
                      + "        'Challan No',"
                      + "        COR_TRN_CHALLAN.CHALLAN_NO,"
                      + "        COR_HDR_CHALLAN.CHALLAN_NO"
                      + " FROM COR_TRN_CHALLAN,"
                      + "      COR_HDR_CHALLAN"
                      + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                      + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                      + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                      + " AND   COR_HDR_CHALLAN.CHALLAN_NO      <> COR_TRN_CHALLAN.CHALLAN_NO";
                    dmlService.J_ExecSql(strSQL);

                    // Challan number, transfer voucher number and cheque number are each compared
                    // on their own. A challan that changed both its challan number and its voucher
                    // number gets two rows, voucher after challan number.
                    strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                      + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                      + "        COR_HDR_CHALLAN.SL_NO,"
                      + "        'Transfer Voucher No',"
                      + "        COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO,"
                      + "        COR_HDR_CHALLAN.TRANSFER_VOUCHER_NO"
                      + " FROM COR_TRN_CHALLAN,"
                      + "      COR_HDR_CHALLAN"
                      + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                      + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                      + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                      + " AND   COR_HDR_CHALLAN.TRANSFER_VOUCHER_NO      <> COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                      + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                      + "        COR_HDR_CHALLAN.SL_NO,"
                      + "        'Cheque No',"
                      + "        COR_TRN_CHALLAN.CHEQUE_NO,"
                      + "        COR_HDR_CHALLAN.CHEQUE_NO"
                      + " FROM COR_TRN_CHALLAN,"
                      + "      COR_HDR_CHALLAN"
                      + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                      + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                      + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                      + " AND   COR_HDR_CHALLAN.CHEQUE_NO      <> COR_TRN_CHALLAN.CHEQUE_NO";
                    dmlService.J_ExecSql(strSQL);

                    // J_Var.J_pDatabaseType picks the SQL dialect used to turn amounts into text.
                    // Only SqlServer and MsAccess have branches, here and in every amount
                    // statement that follows.
                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    {
                        // SQL Server is handled by casting to MONEY and then to VARCHAR, which
                        // yields two decimals, so 1234.5 prints as "1234.50". The Access branch
                        // uses FORMAT '0.00' to produce the same text.
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                         + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                         + "        COR_HDR_CHALLAN.SL_NO,"
                         + "        'TDS',"
                         + "        CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.TDS AS MONEY)),"
                         + "        CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.TDS AS MONEY))"
                         + " FROM COR_TRN_CHALLAN,"
                         + "      COR_HDR_CHALLAN"
                         + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                         + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                         + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                         + " AND   COR_HDR_CHALLAN.TDS      <> COR_TRN_CHALLAN.TDS";
                    }
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    {
                        // This is the Access form of the same comparison. FORMAT with '0.00'
                        // renders 1234.5 as "1234.50", so both databases print amounts
                        // identically.
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                         + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                         + "        COR_HDR_CHALLAN.SL_NO,"
                         + "        'TDS',"
                         + "        CSTR(FORMAT(COR_TRN_CHALLAN.TDS,'0.00')),"
                         + "        CSTR(FORMAT(COR_HDR_CHALLAN.TDS,'0.00'))"
                         + " FROM COR_TRN_CHALLAN,"
                         + "      COR_HDR_CHALLAN"
                         + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                         + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                         + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                         + " AND   COR_HDR_CHALLAN.TDS      <> COR_TRN_CHALLAN.TDS";
                    }
                    // The statement executed here is whichever branch above assigned strSQL.
                    dmlService.J_ExecSql(strSQL);

                    // The remaining challan amounts repeat the same two-branch pattern in this
                    // fixed print order: Surcharge, Interest, Education Cess, Others, Total Tax,
                    // Interest Allocated, Others Allocated.
                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    {
                        // The comparison uses the raw SURCHARGE values, while the printed text is
                        // rounded to two decimals. Two amounts that differ only beyond the second
                        // decimal, such as 100.004 and 100.001, are listed with the same text
                        // 100.00 on both sides.
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                         + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                         + "        COR_HDR_CHALLAN.SL_NO,"
                         + "        'Surcharge',"
                         + "        CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.SURCHARGE AS MONEY)),"
                         + "        CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.SURCHARGE AS MONEY))"
                         + " FROM COR_TRN_CHALLAN,"
                         + "      COR_HDR_CHALLAN"
                         + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                         + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                         + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                         + " AND   COR_HDR_CHALLAN.SURCHARGE      <> COR_TRN_CHALLAN.SURCHARGE";
                    }
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                         + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                         + "        COR_HDR_CHALLAN.SL_NO,"
                         + "        'Surcharge',"
                         + "        CSTR(FORMAT(COR_TRN_CHALLAN.SURCHARGE,'0.00')),"
                         + "        CSTR(FORMAT(COR_HDR_CHALLAN.SURCHARGE,'0.00'))"
                         + " FROM COR_TRN_CHALLAN,"
                         + "      COR_HDR_CHALLAN"
                         + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                         + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                         + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                         + " AND   COR_HDR_CHALLAN.SURCHARGE      <> COR_TRN_CHALLAN.SURCHARGE";
                    }
                    dmlService.J_ExecSql(strSQL);

                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                         + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                         + "        COR_HDR_CHALLAN.SL_NO,"
                         + "        'Interest',"
                         + "        CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.INTEREST AS MONEY)),"
                         + "        CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.INTEREST AS MONEY))"
                         + " FROM COR_TRN_CHALLAN,"
                         + "      COR_HDR_CHALLAN"
                         + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                         + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                         + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                         + " AND   COR_HDR_CHALLAN.INTEREST      <> COR_TRN_CHALLAN.INTEREST";
                    }
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                         + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                         + "        COR_HDR_CHALLAN.SL_NO,"
                         + "        'Interest',"
                         + "        CSTR(FORMAT(COR_TRN_CHALLAN.INTEREST,'0.00')),"
                         + "        CSTR(FORMAT(COR_HDR_CHALLAN.INTEREST,'0.00'))"
                         + " FROM COR_TRN_CHALLAN,"
                         + "      COR_HDR_CHALLAN"
                         + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                         + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                         + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                         + " AND   COR_HDR_CHALLAN.INTEREST      <> COR_TRN_CHALLAN.INTEREST";
                    }
                    dmlService.J_ExecSql(strSQL);

                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                         + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                         + "        COR_HDR_CHALLAN.SL_NO,"
                         + "        'Education Cess',"
                         + "        CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.EDUCATION_CESS AS MONEY)),"
                         + "        CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.EDUCATION_CESS AS MONEY))"
                         + " FROM COR_TRN_CHALLAN,"
                         + "      COR_HDR_CHALLAN"
                         + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                         + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                         + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                         + " AND   COR_HDR_CHALLAN.EDUCATION_CESS      <> COR_TRN_CHALLAN.EDUCATION_CESS";
                    }
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                         + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                         + "        COR_HDR_CHALLAN.SL_NO,"
                         + "        'Education Cess',"
                         + "        CSTR(FORMAT(COR_TRN_CHALLAN.EDUCATION_CESS,'0.00')),"
                         + "        CSTR(FORMAT(COR_HDR_CHALLAN.EDUCATION_CESS,'0.00'))"
                         + " FROM COR_TRN_CHALLAN,"
                         + "      COR_HDR_CHALLAN"
                         + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                         + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                         + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                         + " AND   COR_HDR_CHALLAN.EDUCATION_CESS      <> COR_TRN_CHALLAN.EDUCATION_CESS";
                    }
                    dmlService.J_ExecSql(strSQL);

                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                         + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                         + "        COR_HDR_CHALLAN.SL_NO,"
                         + "        'Others',"
                         + "        CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.OTHERS AS MONEY)),"
                         + "        CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.OTHERS AS MONEY))"
                         + " FROM COR_TRN_CHALLAN,"
                         + "      COR_HDR_CHALLAN"
                         + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                         + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                         + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                         + " AND   COR_HDR_CHALLAN.OTHERS      <> COR_TRN_CHALLAN.OTHERS";
                    }
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                         + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                         + "        COR_HDR_CHALLAN.SL_NO,"
                         + "        'Others',"
                         + "        CSTR(FORMAT(COR_TRN_CHALLAN.OTHERS,'0.00')),"
                         + "        CSTR(FORMAT(COR_HDR_CHALLAN.OTHERS,'0.00'))"
                         + " FROM COR_TRN_CHALLAN,"
                         + "      COR_HDR_CHALLAN"
                         + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                         + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                         + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                         + " AND   COR_HDR_CHALLAN.OTHERS      <> COR_TRN_CHALLAN.OTHERS";
                    }
                    dmlService.J_ExecSql(strSQL);

                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    {
                        // TOT_TAX is compared on its own stored value and is not recomputed here
                        // from TDS, Surcharge, Interest, Education Cess and Others. A change in
                        // one of those parts therefore appears as its own row, separate from any
                        // change in the total.
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                         + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                         + "        COR_HDR_CHALLAN.SL_NO,"
                         + "        'Total Tax',"
                         + "        CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.TOT_TAX AS MONEY)),"
                         + "        CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.TOT_TAX AS MONEY))"
                         + " FROM COR_TRN_CHALLAN,"
                         + "      COR_HDR_CHALLAN"
                         + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                         + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                         + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                         + " AND   COR_HDR_CHALLAN.TOT_TAX      <> COR_TRN_CHALLAN.TOT_TAX";
                    }
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                         + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                         + "        COR_HDR_CHALLAN.SL_NO,"
                         + "        'Total Tax',"
                         + "        CSTR(FORMAT(COR_TRN_CHALLAN.TOT_TAX,'0.00')),"
                         + "        CSTR(FORMAT(COR_HDR_CHALLAN.TOT_TAX,'0.00'))"
                         + " FROM COR_TRN_CHALLAN,"
                         + "      COR_HDR_CHALLAN"
                         + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                         + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                         + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                         + " AND   COR_HDR_CHALLAN.TOT_TAX      <> COR_TRN_CHALLAN.TOT_TAX";
                    }
                    dmlService.J_ExecSql(strSQL);

                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                         + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                         + "        COR_HDR_CHALLAN.SL_NO,"
                         + "        'Interest Allocated',"
                         + "        CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.INTEREST_ALLOCATED AS MONEY)),"
                         + "        CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.INTEREST_ALLOCATED AS MONEY))"
                         + " FROM COR_TRN_CHALLAN,"
                         + "      COR_HDR_CHALLAN"
                         + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                         + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                         + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                         + " AND   COR_HDR_CHALLAN.INTEREST_ALLOCATED      <> COR_TRN_CHALLAN.INTEREST_ALLOCATED";
                    }
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                         + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                         + "        COR_HDR_CHALLAN.SL_NO,"
                         + "        'Interest Allocated',"
                         + "        CSTR(FORMAT(COR_TRN_CHALLAN.INTEREST_ALLOCATED,'0.00')),"
                         + "        CSTR(FORMAT(COR_HDR_CHALLAN.INTEREST_ALLOCATED,'0.00'))"
                         + " FROM COR_TRN_CHALLAN,"
                         + "      COR_HDR_CHALLAN"
                         + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                         + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                         + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                         + " AND   COR_HDR_CHALLAN.INTEREST_ALLOCATED      <> COR_TRN_CHALLAN.INTEREST_ALLOCATED";
                    }
                    dmlService.J_ExecSql(strSQL);

                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                         + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                         + "        COR_HDR_CHALLAN.SL_NO,"
                         + "        'Others Allocated',"
                         + "        CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.OTHERS_ALLOCATED AS MONEY)),"
                         + "        CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.OTHERS_ALLOCATED AS MONEY))"
                         + " FROM COR_TRN_CHALLAN,"
                         + "      COR_HDR_CHALLAN"
                         + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                         + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                         + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                         + " AND   COR_HDR_CHALLAN.OTHERS_ALLOCATED      <> COR_TRN_CHALLAN.OTHERS_ALLOCATED";
                    }
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                         + "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID,"
                         + "        COR_HDR_CHALLAN.SL_NO,"
                         + "        'Others Allocated',"
                         + "        CSTR(FORMAT(COR_TRN_CHALLAN.OTHERS_ALLOCATED,'0.00')),"
                         + "        CSTR(FORMAT(COR_HDR_CHALLAN.OTHERS_ALLOCATED,'0.00'))"
                         + " FROM COR_TRN_CHALLAN,"
                         + "      COR_HDR_CHALLAN"
                         + " WHERE COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID"
                         + " AND   COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + (int)J_UpdationIndicator.Yes + ""
                         + " AND   COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                         + " AND   COR_HDR_CHALLAN.OTHERS_ALLOCATED      <> COR_TRN_CHALLAN.OTHERS_ALLOCATED";
                    }
                    // Others Allocated is the last challan field. Every challan row is in the
                    // table once this runs, so the read-back below sees the complete set.
                    dmlService.J_ExecSql(strSQL);

                    // The rows are grouped per challan serial and then kept in insertion order
                    // within each challan.
                    strQueryString = "SELECT CORRECTION_ID,"
                    + "       BATCH_HEADER_ID,"
                    + "       CHALLAN_SL_NO,"
                    + "       FIELD,"
                    + "       NEW_VALUE,"
                    + "       OLD_VALUE" +
                    " FROM " + pTableName + "" +
                     " ORDER BY CHALLAN_SL_NO, CORRECTION_ID ";

                    // If pChallanUpdated is 0, this subreport is never given a data source in this
                    // method.
                    rpt.OpenSubreport("crChallanUpdateDetail").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strQueryString).Tables[0]);

                    strSQL = " DROP TABLE " + pTableName + " ";
                    dmlService.J_ExecSql(strSQL);
                }

                // Print Deductee Updates

                if (pDeducteeUpdated >= 1 | pDeducteePANUpdated >= 1)
                {
                    // The deductee table is created only when update-mode rows or PAN-flagged rows
                    // exist, matching the two counts in the condition. The | operator evaluates
                    // both comparisons, which has no side effect here because both are plain value
                    // tests.
                    string pTableName = "";
                    // The name is built the same way as the other two temp tables. Only the prefix
                    // differs.
                    pTableName = "TMP_CORRECTION_DEDUCTEE_LOG_" + string.Format("{0:ddMMyy}", DateTime.Now.Date) + "_" + string.Format("{0:HHmmss}", DateTime.Now) + "_" + TDSMAN.Classes.TDSMAN.T_pProductSerial;

                    // CHALLAN_ID in this table is filled from COR_TRN_CHALLAN.SL_NO, the corrected
                    // challan's serial number, not from a challan id. The ORDER BY later therefore
                    // groups rows by serial. DEDUCTEE_SL_NO holds COR_TRN_DEDUCTEE_DETAILS.SL_NO.
                    strSQL = "CREATE TABLE " + pTableName + "("
                     + cmnService.J_GetDataType("CORRECTION_ID", J_Identity.YES)
                     + "," + cmnService.J_GetDataType("BATCH_HEADER_ID", J_ColumnType.Integer)
                     + "," + cmnService.J_GetDataType("CHALLAN_ID", J_ColumnType.Integer)
                     + "," + cmnService.J_GetDataType("DEDUCTEE_SL_NO", J_ColumnType.Integer)
                     + "," + cmnService.J_GetDataType("FIELD", J_ColumnType.String, 255)
                     + "," + cmnService.J_GetDataType("NEW_VALUE", J_ColumnType.String, 255)
                     + "," + cmnService.J_GetDataType("OLD_VALUE", J_ColumnType.String, 255) + ")";
                    dmlService.J_ExecSql(strSQL);

                    // Provision entry update

                    string[,] pArrTrn = { { "COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0", "F", "No", "T" },
                                                { "COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1", "F", "Yes", "T" } };
                    // pArrHdr mirrors pArrTrn on the original deductee row, so both sides print
                    // Yes or No for a flag of 1 or 0.
                    string[,] pArrHdr = { { "COR_HDR_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0", "F", "No", "T" },
                                                { "COR_HDR_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1", "F", "Yes", "T" } };

                    // The CASE renders 0 and 1 as No and Yes on both sides. The comparison itself
                    // is made on the raw CASH_BOOK_ENTRY values, so only a real flag change is
                    // listed.
                    strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                    + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                    + "        COR_TRN_CHALLAN.SL_NO,"
                    + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                    + "        'Provision Entry', "
                    + "       " + cmnService.J_SQLDBFormat(pArrTrn, J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY_TRN, "
                    + "       " + cmnService.J_SQLDBFormat(pArrHdr, J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY_HDR "
                    + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                    + "      COR_TRN_CHALLAN,"
                    + "      COR_HDR_DEDUCTEE_DETAILS"
                      + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                      + " AND   COR_TRN_CHALLAN.TRN_CHALLAN_ID                   = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID"
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY        <> COR_HDR_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY";
                    // INSERT ... SELECT maps columns by position, so the aliases
                    // CASH_BOOK_ENTRY_TRN and CASH_BOOK_ENTRY_HDR have no effect. The sixth select
                    // item lands in OLD_VALUE because it is sixth. For example, a flag going from
                    // 0 to 1 writes NEW_VALUE Yes and OLD_VALUE No.
                    dmlService.J_ExecSql(strSQL);

                    // deductee name update

                    strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                      + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                      + "        COR_TRN_CHALLAN.SL_NO,"
                      + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                      + "        'Deductee Name',"
                      + "        COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME,"
                      + "        COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_NAME"
                      + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                      + "      COR_TRN_CHALLAN,"
                      + "      COR_HDR_DEDUCTEE_DETAILS"
                      + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                      + " AND   COR_TRN_CHALLAN.TRN_CHALLAN_ID                   = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID"
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME           <> COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_NAME";
                    // Every update-mode statement joins COR_TRN_CHALLAN on TRN_CHALLAN_ID only to
                    // fetch the challan serial. A deductee whose TRN_CHALLAN_ID has no corrected
                    // challan row is left out of every field comparison.
                    dmlService.J_ExecSql(strSQL);

                    // Only codes '01' and '02' get a label. For any other code the CASE gives no
                    // text, so the printed value depends on what J_SQLDBFormat emits for unmatched
                    // rows.
                    string[,] pArrTrn01 = {
                                                               { "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE = '01'"  , "F", "Company"    , "T" },
                                                               { "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE = '02'"  , "F", "Non-Company", "T" }};

                    // The original side uses the same two codes, so a change from '01' to '02'
                    // prints NEW_VALUE Non-Company and OLD_VALUE Company.
                    string[,] pArrHdr01 = {
                                                               { "COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_CODE = '01'" , "F", "Company"    , "T" },
                                                                { "COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_CODE = '02'"  , "F", "Non-Company", "T" }};

                    //deductee code update

                    strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                      + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                      + "        COR_TRN_CHALLAN.SL_NO,"
                      + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                      + "        'Deductee Code',"
                      + "        " + cmnService.J_SQLDBFormat(pArrTrn01, J_SQLColFormat.Case_End) + ", "
                      + "        " + cmnService.J_SQLDBFormat(pArrHdr01, J_SQLColFormat.Case_End) + ""
                      + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                      + "      COR_TRN_CHALLAN,"
                      + "      COR_HDR_DEDUCTEE_DETAILS"
                      + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE           <> COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_CODE";
                    dmlService.J_ExecSql(strSQL);

                    // The PAN change is selected by PAN_UPDATION_INDICATOR rather than MODE = 'U'.
                    // A PAN-only correction is therefore listed even on rows that are not in
                    // update mode.
                    strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                      + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                      + "        COR_TRN_CHALLAN.SL_NO,"
                      + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                      + "        'Deductee PAN',"
                      + "        COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN,"
                      + "        COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_PAN"
                      + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                      + "      COR_TRN_CHALLAN,"
                      + "      COR_HDR_DEDUCTEE_DETAILS"
                      + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.PAN_UPDATION_INDICATOR  = " + (int)J_UpdationIndicator.Yes + ""
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           <> COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_PAN";
                    // The join to COR_HDR_DEDUCTEE_DETAILS still applies here, so a flagged row
                    // with no original partner through HDR_DEDUCTEE_DETAIL_ID is never listed. A
                    // row that changed only its PAN gets exactly one row, Deductee PAN, in the
                    // log.
                    dmlService.J_ExecSql(strSQL);

                    // Payment dates follow the deposit date approach: the raw values are compared,
                    // and the formatted copies are written.
                    strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                   + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                   + "        COR_TRN_CHALLAN.SL_NO,"
                   + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                   + "        'Payment Date',  " + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ",  "
                   + "        " + cmnService.J_SQLDBFormat("COR_HDR_DEDUCTEE_DETAILS.PAYMENT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ""
                   + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                   + "      COR_TRN_CHALLAN,"
                   + "      COR_HDR_DEDUCTEE_DETAILS"
                   + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                   + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                   + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                   + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                   + " AND   COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE           <> COR_HDR_DEDUCTEE_DETAILS.PAYMENT_DATE";
                    dmlService.J_ExecSql(strSQL);

                    // Deductee amounts use the same dialect switch as the challan amounts, in this
                    // print order: Payment Amount, Rate, Tax Amount, Surcharge Amount, Cess
                    // Amount, Tax Deducted Amount, Tax Deposited Amount. The same two-decimal
                    // rounding of the printed text applies.
                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                        + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                        + "        COR_TRN_CHALLAN.SL_NO,"
                        + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                        + "        'Payment Amount',"
                        + "        CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS MONEY)),"
                        + "        CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS MONEY))"
                        + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                        + "      COR_TRN_CHALLAN,"
                        + "      COR_HDR_DEDUCTEE_DETAILS"
                        + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.PAYMENT_AMOUNT";
                    }
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                        + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                        + "        COR_TRN_CHALLAN.SL_NO,"
                        + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                        + "        'Payment Amount',"
                        + "        CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,'0.00')),"
                        + "        CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,'0.00'))"
                        + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                        + "      COR_TRN_CHALLAN,"
                        + "      COR_HDR_DEDUCTEE_DETAILS"
                        + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.PAYMENT_AMOUNT";
                    }
                    dmlService.J_ExecSql(strSQL);

                    // RATE goes through the same MONEY cast or '0.00' format as the amounts, so it
                    // prints with two decimals; a rate of 10 appears as 10.00.
                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                        + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                        + "        COR_TRN_CHALLAN.SL_NO,"
                        + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                        + "        'Rate',"
                        + "        CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.RATE AS MONEY)),"
                        + "        CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.RATE AS MONEY))"
                        + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                        + "      COR_TRN_CHALLAN,"
                        + "      COR_HDR_DEDUCTEE_DETAILS"
                        + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.RATE           <> COR_HDR_DEDUCTEE_DETAILS.RATE";
                    }
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                        + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                        + "        COR_TRN_CHALLAN.SL_NO,"
                        + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                        + "        'Rate',"
                        + "        CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.RATE,'0.00')),"
                        + "        CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.RATE,'0.00'))"
                        + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                        + "      COR_TRN_CHALLAN,"
                        + "      COR_HDR_DEDUCTEE_DETAILS"
                        + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.RATE           <> COR_HDR_DEDUCTEE_DETAILS.RATE";
                    }
                    dmlService.J_ExecSql(strSQL);

                    // Tax Amount, Surcharge Amount and Cess Amount are compared separately from
                    // TOTAL_AMOUNT. Changing one part together with the total gives that deductee
                    // two rows.
                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                        + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                        + "        COR_TRN_CHALLAN.SL_NO,"
                        + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                        + "        'Tax Amount',"
                        + "        CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT AS MONEY)),"
                        + "        CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.TAX_AMOUNT AS MONEY))"
                        + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                        + "      COR_TRN_CHALLAN,"
                        + "      COR_HDR_DEDUCTEE_DETAILS"
                        + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.TAX_AMOUNT";
                    }
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                        + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                        + "        COR_TRN_CHALLAN.SL_NO,"
                        + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                        + "        'Tax Amount',"
                        + "        CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT,'0.00')),"
                        + "        CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.TAX_AMOUNT,'0.00'))"
                        + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                        + "      COR_TRN_CHALLAN,"
                        + "      COR_HDR_DEDUCTEE_DETAILS"
                        + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.TAX_AMOUNT";
                    }
                    dmlService.J_ExecSql(strSQL);

                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                        + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                        + "        COR_TRN_CHALLAN.SL_NO,"
                        + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                        + "        'Surcharge Amount',"
                        + "        CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT AS MONEY)),"
                        + "        CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT AS MONEY))"
                        + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                        + "      COR_TRN_CHALLAN,"
                        + "      COR_HDR_DEDUCTEE_DETAILS"
                        + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT";
                    }
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                        + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                        + "        COR_TRN_CHALLAN.SL_NO,"
                        + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                        + "        'Surcharge Amount',"
                        + "        CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT,'0.00')),"
                        + "        CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT,'0.00'))"
                        + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                        + "      COR_TRN_CHALLAN,"
                        + "      COR_HDR_DEDUCTEE_DETAILS"
                        + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT";
                    }
                    dmlService.J_ExecSql(strSQL);

                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                        + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                        + "        COR_TRN_CHALLAN.SL_NO,"
                        + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                        + "        'Cess Amount',"
                        + "        CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT AS MONEY)),"
                        + "        CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.CESS_AMOUNT AS MONEY))"
                        + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                        + "      COR_TRN_CHALLAN,"
                        + "      COR_HDR_DEDUCTEE_DETAILS"
                        + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.CESS_AMOUNT";
                    }
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                        + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                        + "        COR_TRN_CHALLAN.SL_NO,"
                        + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                        + "        'Cess Amount',"
                        + "        CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT,'0.00')),"
                        + "        CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.CESS_AMOUNT,'0.00'))"
                        + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                        + "      COR_TRN_CHALLAN,"
                        + "      COR_HDR_DEDUCTEE_DETAILS"
                        + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.CESS_AMOUNT";
                    }
                    dmlService.J_ExecSql(strSQL);

                    // The label Tax Deducted Amount is printed for the TOTAL_AMOUNT column. The
                    // label text, not the column name, is what the reader sees.
                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                        + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                        + "        COR_TRN_CHALLAN.SL_NO,"
                        + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                        + "        'Tax Deducted Amount',"
                        + "        CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT AS MONEY)),"
                        + "        CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.TOTAL_AMOUNT AS MONEY))"
                        + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                        + "      COR_TRN_CHALLAN,"
                        + "      COR_HDR_DEDUCTEE_DETAILS"
                        + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.TOTAL_AMOUNT";
                    }
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                        + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                        + "        COR_TRN_CHALLAN.SL_NO,"
                        + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                        + "        'Tax Deducted Amount',"
                        + "        CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT,'0.00')),"
                        + "        CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.TOTAL_AMOUNT,'0.00'))"
                        + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                        + "      COR_TRN_CHALLAN,"
                        + "      COR_HDR_DEDUCTEE_DETAILS"
                        + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.TOTAL_AMOUNT";
                    }
                    dmlService.J_ExecSql(strSQL);

                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                        + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                        + "        COR_TRN_CHALLAN.SL_NO,"
                        + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                        + "        'Tax Deposited Amount',"
                        + "        CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS MONEY)),"
                        + "        CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS MONEY))"
                        + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                        + "      COR_TRN_CHALLAN,"
                        + "      COR_HDR_DEDUCTEE_DETAILS"
                        + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT";
                    }
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                        + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                        + "        COR_TRN_CHALLAN.SL_NO,"
                        + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                        + "        'Tax Deposited Amount',"
                        + "        CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,'0.00')),"
                        + "        CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,'0.00'))"
                        + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                        + "      COR_TRN_CHALLAN,"
                        + "      COR_HDR_DEDUCTEE_DETAILS"
                        + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT";
                    }
                    dmlService.J_ExecSql(strSQL);

                    // Column 3 of the selected grid row holds the form number. 27Q additionally
                    // compares the rate act, remittance, country, acknowledgement, mobile, email,
                    // tax id and address. The other forms compare Remarks only.
                    if (TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 3) == "24Q")
                    {
                        // The reason descriptions come from inner joins on MST_REASON. A deductee
                        // row whose reason id is missing on either side does not appear.
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                        + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                        + "        COR_TRN_CHALLAN.SL_NO,"
                        + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                        + "        'Remarks',"
                        + "        TRN_REASON.DESCRIPTION,"
                        + "        HDR_REASON.DESCRIPTION"
                        + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                        + "      COR_TRN_CHALLAN,"
                        + "      COR_HDR_DEDUCTEE_DETAILS,"
                        + "      MST_REASON AS TRN_REASON,"
                        + "      MST_REASON AS HDR_REASON"
                        + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"

                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID         = COR_TRN_CHALLAN.TRN_CHALLAN_ID" + " AND   COR_TRN_DEDUCTEE_DETAILS.REASON_ID              = TRN_REASON.REASON_ID"
                        + " AND   COR_HDR_DEDUCTEE_DETAILS.REASON_ID              = HDR_REASON.REASON_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                   = 'U'"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID        = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.REASON_ID           <> COR_HDR_DEDUCTEE_DETAILS.REASON_ID";
                        // The 24Q, 26Q and default branches run identical Remarks statements, and
                        // 27Q runs the same one first. A change to how Remarks are compared must
                        // be made in all four places.
                        dmlService.J_ExecSql(strSQL);
                    }
                    else if (TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 3) == "26Q")
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                         + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                         + "        COR_TRN_CHALLAN.SL_NO,"
                         + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                         + "        'Remarks',"
                         + "        TRN_REASON.DESCRIPTION,"
                         + "        HDR_REASON.DESCRIPTION"
                         + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                         + "      COR_TRN_CHALLAN,"
                         + "      COR_HDR_DEDUCTEE_DETAILS,"
                         + "      MST_REASON AS TRN_REASON,"
                         + "      MST_REASON AS HDR_REASON"
                         + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                         + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                         + " AND   COR_TRN_DEDUCTEE_DETAILS.REASON_ID              = TRN_REASON.REASON_ID"
                         + " AND   COR_HDR_DEDUCTEE_DETAILS.REASON_ID              = HDR_REASON.REASON_ID"
                         + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                         + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                         + " AND   COR_TRN_DEDUCTEE_DETAILS.REASON_ID           <> COR_HDR_DEDUCTEE_DETAILS.REASON_ID";
                        dmlService.J_ExecSql(strSQL);
                    }
                    else if (TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 3) == "27Q")
                    {
                        // 27Q starts with the same Remarks statement as the other forms and then
                        // adds its own fields, each inserted and printed in the order written
                        // here.
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                        + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                        + "        COR_TRN_CHALLAN.SL_NO,"
                        + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                        + "        'Remarks',"
                        + "        TRN_REASON.DESCRIPTION,"
                        + "        HDR_REASON.DESCRIPTION"
                        + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                        + "      COR_TRN_CHALLAN,"
                        + "      COR_HDR_DEDUCTEE_DETAILS,"
                        + "      MST_REASON AS TRN_REASON,"
                        + "      MST_REASON AS HDR_REASON"
                        + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.REASON_ID              = TRN_REASON.REASON_ID"
                        + " AND   COR_HDR_DEDUCTEE_DETAILS.REASON_ID              = HDR_REASON.REASON_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.REASON_ID           <> COR_HDR_DEDUCTEE_DETAILS.REASON_ID";
                        dmlService.J_ExecSql(strSQL);

                        // Inner joins on MST_TDS_APPLICABILITY mean a change is listed only when
                        // both ids exist in the master table.
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                         + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                         + "        COR_TRN_CHALLAN.SL_NO,"
                         + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                         + "        'TDS Rate Act',"
                         + "        TRN_MST_TDS_APPLICABILITY.TDS_APPLICABILITY_DESC,"
                         + "        HDR_MST_TDS_APPLICABILITY.TDS_APPLICABILITY_DESC"
                         + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                         + "      COR_TRN_CHALLAN,"
                         + "      COR_HDR_DEDUCTEE_DETAILS,"
                         + "      MST_TDS_APPLICABILITY AS TRN_MST_TDS_APPLICABILITY,"
                         + "      MST_TDS_APPLICABILITY AS HDR_MST_TDS_APPLICABILITY"
                         + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                         + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                         + " AND   COR_TRN_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID    = TRN_MST_TDS_APPLICABILITY.TDS_APPLICABILITY_ID "
                         + " AND   COR_HDR_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID    = HDR_MST_TDS_APPLICABILITY.TDS_APPLICABILITY_ID "
                         + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                         + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                         + " AND   COR_TRN_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID    <> COR_HDR_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID";
                        dmlService.J_ExecSql(strSQL);

                        // Remittance descriptions come through inner joins on MST_REMITTANCE. As
                        // with the rate act, both REMITTANCE_ID values must exist there for a
                        // change to be listed.
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                         + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                         + "        COR_TRN_CHALLAN.SL_NO,"
                         + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                         + "        'Remittance',"
                         + "        TRN_MST_REMITTANCE.REMITTANCE_DESC,"
                         + "        HDR_MST_REMITTANCE.REMITTANCE_DESC"
                         + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                         + "      COR_TRN_CHALLAN,"
                         + "      COR_HDR_DEDUCTEE_DETAILS,"
                         + "      MST_REMITTANCE AS TRN_MST_REMITTANCE,"
                         + "      MST_REMITTANCE AS HDR_MST_REMITTANCE"
                         + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                         + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                         + " AND   COR_TRN_DEDUCTEE_DETAILS.REMITTANCE_ID           = TRN_MST_REMITTANCE.REMITTANCE_ID "
                         + " AND   COR_HDR_DEDUCTEE_DETAILS.REMITTANCE_ID           = HDR_MST_REMITTANCE.REMITTANCE_ID "
                         + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                         + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                         + " AND   COR_TRN_DEDUCTEE_DETAILS.REMITTANCE_ID    <> COR_HDR_DEDUCTEE_DETAILS.REMITTANCE_ID";
                        dmlService.J_ExecSql(strSQL);

                        // Country uses the same inner-join pattern on MST_COUNTRY, and the printed
                        // values are COUNTRY_DESC texts, not ids.
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                         + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                         + "        COR_TRN_CHALLAN.SL_NO,"
                         + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                         + "        'Country',"
                         + "        TRN_MST_COUNTRY.COUNTRY_DESC,"
                         + "        HDR_MST_COUNTRY.COUNTRY_DESC"
                         + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                         + "      COR_TRN_CHALLAN,"
                         + "      COR_HDR_DEDUCTEE_DETAILS,"
                         + "      MST_COUNTRY AS TRN_MST_COUNTRY,"
                         + "      MST_COUNTRY AS HDR_MST_COUNTRY"
                         + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                         + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                         + " AND   COR_TRN_DEDUCTEE_DETAILS.COUNTRY_ID              = TRN_MST_COUNTRY.COUNTRY_ID "
                         + " AND   COR_HDR_DEDUCTEE_DETAILS.COUNTRY_ID              = HDR_MST_COUNTRY.COUNTRY_ID "
                         + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                         + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                         + " AND   COR_TRN_DEDUCTEE_DETAILS.COUNTRY_ID    <> COR_HDR_DEDUCTEE_DETAILS.COUNTRY_ID";
                        dmlService.J_ExecSql(strSQL);

                        // The unique acknowledgement, mobile, email, tax id and address fields
                        // that follow are plain columns copied as stored, with no master lookup. A
                        // change in any of them is listed whenever the two stored values differ.
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                        + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                        + "        COR_TRN_CHALLAN.SL_NO,"
                        + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                        + "        'Unique Acknowledge No',"
                        + "        COR_TRN_DEDUCTEE_DETAILS.UNIQUE_ACKN,"
                        + "        COR_HDR_DEDUCTEE_DETAILS.UNIQUE_ACKN"
                        + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                        + "      COR_TRN_CHALLAN,"
                        + "      COR_HDR_DEDUCTEE_DETAILS "
                        + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.UNIQUE_ACKN    <> COR_HDR_DEDUCTEE_DETAILS.UNIQUE_ACKN";
                        dmlService.J_ExecSql(strSQL);

                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                      + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                      + "        COR_TRN_CHALLAN.SL_NO,"
                      + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                      + "        'Mobile No',"
                      + "        COR_TRN_DEDUCTEE_DETAILS.MOBILE_NO,"
                      + "        COR_HDR_DEDUCTEE_DETAILS.MOBILE_NO"
                      + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                      + "      COR_TRN_CHALLAN,"
                      + "      COR_HDR_DEDUCTEE_DETAILS "
                      + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.MOBILE_NO    <> COR_HDR_DEDUCTEE_DETAILS.MOBILE_NO";
                        dmlService.J_ExecSql(strSQL);

                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                      + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                      + "        COR_TRN_CHALLAN.SL_NO,"
                      + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                      + "        'Email',"
                      + "        COR_TRN_DEDUCTEE_DETAILS.EMAIL,"
                      + "        COR_HDR_DEDUCTEE_DETAILS.EMAIL"
                      + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                      + "      COR_TRN_CHALLAN,"
                      + "      COR_HDR_DEDUCTEE_DETAILS "
                      + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.EMAIL    <> COR_HDR_DEDUCTEE_DETAILS.EMAIL";
                        dmlService.J_ExecSql(strSQL);

                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                      + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                      + "        COR_TRN_CHALLAN.SL_NO,"
                      + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                      + "        'Tax Id',"
                      + "        COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_TAX_ID,"
                      + "        COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_TAX_ID"
                      + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                      + "      COR_TRN_CHALLAN,"
                      + "      COR_HDR_DEDUCTEE_DETAILS "
                      + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_TAX_ID    <> COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_TAX_ID";
                        // DEDUCTEE_TAX_ID and, after it, DEDUCTEE_ADDRESS are copied as stored.
                        // The deductee address is a single column here, unlike the five-part
                        // company address.
                        dmlService.J_ExecSql(strSQL);

                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                     + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                     + "        COR_TRN_CHALLAN.SL_NO,"
                     + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                     + "        'Address',"
                     + "        COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_ADDRESS,"
                     + "        COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_ADDRESS"
                     + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                     + "      COR_TRN_CHALLAN,"
                     + "      COR_HDR_DEDUCTEE_DETAILS "
                     + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                     + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                     + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                     + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                     + " AND   COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_ADDRESS    <> COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_ADDRESS";
                        dmlService.J_ExecSql(strSQL);
                    }

                    else
                    {
                        // Any form code other than 24Q, 26Q and 27Q lands here, including an empty
                        // grid cell.
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                      + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                      + "        COR_TRN_CHALLAN.SL_NO,"
                      + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                      + "        'Remarks',"
                      + "        TRN_REASON.DESCRIPTION,"
                      + "        HDR_REASON.DESCRIPTION"
                      + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                      + "      COR_TRN_CHALLAN,"
                      + "      COR_HDR_DEDUCTEE_DETAILS,"
                      + "      MST_REASON AS TRN_REASON,"
                      + "      MST_REASON AS HDR_REASON"
                      + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"

                      + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" + " AND   COR_TRN_DEDUCTEE_DETAILS.REASON_ID              = TRN_REASON.REASON_ID"
                      + " AND   COR_HDR_DEDUCTEE_DETAILS.REASON_ID              = HDR_REASON.REASON_ID"
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                      + " AND   COR_TRN_DEDUCTEE_DETAILS.REASON_ID           <> COR_HDR_DEDUCTEE_DETAILS.REASON_ID";
                        dmlService.J_ExecSql(strSQL);
                    }

                    // The grossing up indicator is compared for every form, outside the
                    // form-specific branch.
                    strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                    + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                    + "        COR_TRN_CHALLAN.SL_NO,"
                    + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                    + "        'Grossing Up Indicator',"
                    + "        COR_TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR,"
                    + "        COR_HDR_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR"
                    + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                    + "      COR_TRN_CHALLAN,"
                    + "      COR_HDR_DEDUCTEE_DETAILS"
                    + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                    + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                    + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                    + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                    + " AND   COR_TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR           <> COR_HDR_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR";
                    // GROSSING_UP_INDICATOR is copied without a CASE or a format, so the log shows
                    // the stored values as they convert into the text column.
                    dmlService.J_ExecSql(strSQL);

                    // Total Value Purchase is the last deductee field, so it prints after the
                    // grossing up indicator for every form.
                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                        + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                        + "        COR_TRN_CHALLAN.SL_NO,"
                        + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                        + "        'Total Value Purchase',"
                        + "        CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE AS MONEY)),"
                        + "        CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE AS MONEY))"
                        + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                        + "      COR_TRN_CHALLAN,"
                        + "      COR_HDR_DEDUCTEE_DETAILS"
                        + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE           <> COR_HDR_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE";
                    }
                    else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                    {
                        strSQL = "INSERT INTO " + pTableName + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)"
                        + "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID,"
                        + "        COR_TRN_CHALLAN.SL_NO,"
                        + "        COR_TRN_DEDUCTEE_DETAILS.SL_NO,"
                        + "        'Total Value Purchase',"
                        + "        CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE,'0.00')),"
                        + "        CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE,'0.00'))"
                        + " FROM COR_TRN_DEDUCTEE_DETAILS,"
                        + "      COR_TRN_CHALLAN,"
                        + "      COR_HDR_DEDUCTEE_DETAILS"
                        + " WHERE COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'"
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + ""
                        + " AND   COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE           <> COR_HDR_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE";
                    }
                    dmlService.J_ExecSql(strSQL);

                    // The rows are grouped by challan serial and deductee serial so that each
                    // deductee's changes print together in insertion order.
                    strQueryString = "SELECT CORRECTION_ID,"
                    + "       BATCH_HEADER_ID,"
                    + "       CHALLAN_ID,"
                    + "       DEDUCTEE_SL_NO,"
                    + "       FIELD,"
                    + "       NEW_VALUE,"
                    + "       OLD_VALUE" +
                    " FROM " + pTableName + "" +
                     " ORDER BY CHALLAN_ID, DEDUCTEE_SL_NO, CORRECTION_ID ";

                    // If neither deductee count is above zero, this subreport is never given a
                    // data source in this method.
                    rpt.OpenSubreport("crDeducteeUpdateDetail").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strQueryString).Tables[0]);

                    strSQL = " DROP TABLE " + pTableName + " ";
                    // Once every step has succeeded, no temp table from this method remains after
                    // this drop. The parts that follow read live tables only.
                    dmlService.J_ExecSql(strSQL);
                }

                // Print Challan Added

                if (pChallanAdded > 0)
                {
                    // The row prints the transfer voucher number when the challan number is empty,
                    // and the challan number when the voucher is empty.
                    string[,] pArrTrn = { { "COR_TRN_CHALLAN.CHALLAN_NO = ''" , "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" },
                                                { "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''" , "F", "COR_TRN_CHALLAN.CHALLAN_NO", "F" }};
                    // Book entry takes precedence over a zero total. A book-entry challan with
                    // zero tax therefore shows BE rather than NIL.
                    string[,] pArrBook = { { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "BE", "T" },
                                                   { "COR_TRN_CHALLAN.TOT_TAX    = 0 ", "F", "NIL", "T" } };

                    // The conditions are tried in order. MODE 'C9' shows as Add, and the updation
                    // flag shows as Update only when the mode is not 'C9'.
                    string[,] pArrMode = {   { "COR_TRN_CHALLAN.MODE ='C9'",  "F", "Add", "T" },
                                                   { "COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = 1 ", "F", "Update", "T" },
                                                   { "COR_TRN_CHALLAN.MODE ='' AND COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = 0 ", "T", "", "T" }
                        };

                    // Only challans with MODE 'C9' are selected. pChallanAdded counts
                    // HDR_CHALLAN_ID = 0 instead, so the guard above and the rows listed here use
                    // different tests.
                    string strChallanDetails = "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID AS COMPANY_ID,"
                              + "              COR_TRN_CHALLAN.TRN_CHALLAN_ID                AS CHALLAN_ID,"
                              + "              COR_TRN_CHALLAN.SL_NO                         AS SL_NO,"
                              + "              COR_HDR_BATCH.FORM_NO                         AS FORM_NO,"
                              + "              COR_HDR_BATCH.QTR                             AS QTR,"
                              + "            " + cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEPOSIT_DATE,"
                              + "            " + cmnService.J_SQLDBFormat(pArrMode, J_SQLColFormat.Case_End) + " AS CHALLAN_MODE,"
                              + "              COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR    AS CHALLAN_UPDATION_INDICATOR,"
                              + "              MST_SECTION.SECTION_ID                        AS SECTION_ID,"
                              + "              MST_SECTION.SECTION_NO                        AS SECTION_NO,"
                              + "              MST_SECTION.SECTION_DESCRIPTION               AS SECTION_DESCRIPTION,"
                              + "              COR_TRN_CHALLAN.BSR_CODE                      AS BSR_CODE,"
                              + "            " + cmnService.J_SQLDBFormat(pArrTrn, J_SQLColFormat.Case_End) + " AS CHALLAN_NO,"
                              + "              COR_TRN_CHALLAN.CHEQUE_NO                     AS CHEQUE_NO,"
                              + "              COR_TRN_CHALLAN.TDS                           AS TDS,"
                              + "              COR_TRN_CHALLAN.SURCHARGE                     AS SURCHARGE,"
                              + "              COR_TRN_CHALLAN.EDUCATION_CESS                AS EDUCATION_CESS,"
                              + "              COR_TRN_CHALLAN.OTHERS                        AS OTHERS,"
                              + "              COR_TRN_CHALLAN.INTEREST                      AS INTEREST,"
                              + "              COR_TRN_CHALLAN.TOT_TAX                       AS TOT_TAX,"
                              + "            " + cmnService.J_SQLDBFormat(pArrBook, J_SQLColFormat.Case_End) + " AS REMARKS,"
                              + "              COR_TRN_CHALLAN.INTEREST_ALLOCATED            AS INTEREST_ALLOCATED,"
                              + "              COR_TRN_CHALLAN.OTHERS_ALLOCATED              AS OTHERS_ALLOCATED"
                              + "      FROM   (((COR_TRN_CHALLAN LEFT JOIN MST_SECTION"
                              + "                    ON COR_TRN_CHALLAN.SECTION_ID   = MST_SECTION.SECTION_ID)"
                              + "                    INNER JOIN COR_HDR_BATCH"
                              + "                    ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_CHALLAN.BATCH_HEADER_ID)"
                              + "                    INNER JOIN COR_TRN_COMPANY"
                              + "                    ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID)"
                              + "      WHERE COR_HDR_BATCH.BATCH_HEADER_ID             = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ""
                              + "      AND    COR_TRN_CHALLAN.MODE                      = 'C9'"
                              + "              ORDER BY COR_TRN_CHALLAN.TRN_CHALLAN_ID";

                    // Only MODE 'C9' passes the WHERE, so CHALLAN_MODE always comes from the first
                    // condition and reads Add. COR_TRN_COMPANY is joined on the batch id alone, so
                    // each challan is listed once per company row in the batch; with one company
                    // row, once. The LEFT JOIN on MST_SECTION keeps a challan whose section is
                    // missing, with empty section columns.
                    rpt.OpenSubreport("crSubRptChallanDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strChallanDetails).Tables[0]);
                }

                // Print Deductee Details

                if (pDeducteeAddDelete > 0 | pDeducteeAdded > 0)
                {
                    // If both CHALLAN_NO and TRANSFER_VOUCHER_NO are empty, the first condition
                    // wins and the empty voucher number is printed. If neither is empty, no
                    // condition matches.
                    string[,] pArrTrn = { { "COR_TRN_CHALLAN.CHALLAN_NO = ''" , "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" },
                                                { "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''" , "F", "COR_TRN_CHALLAN.CHALLAN_NO", "F" }};
                    // The CASE places the literal texts TRANSFER_VOUCHER_NO or CHALLAN_NO in
                    // CHALLAN_NO_TEXT, not the column values.
                    string[,] pArrBook = { { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "TRANSFER_VOUCHER_NO", "T" },
                                                   { "COR_TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "CHALLAN_NO", "T" } };
                    // The conditions are tried in order. A row in mode 'U' that also has the PAN
                    // flag set shows as Update through the first branch. Both 'A' and 'O' print as
                    // Add.
                    string[,] pArrMode = { {"COR_TRN_DEDUCTEE_DETAILS.MODE ='U'",  "F", "Update", "T" },
                                                   { "COR_TRN_DEDUCTEE_DETAILS.MODE ='D'" , "F", "Delete", "T" },
                                                   { "COR_TRN_DEDUCTEE_DETAILS.MODE ='A'" , "F", "Add", "T" },
                                                   { "COR_TRN_DEDUCTEE_DETAILS.MODE ='O'" , "F", "Add", "T" },
                                                       { "COR_TRN_DEDUCTEE_DETAILS.PAN_UPDATION_INDICATOR = 1 ", "F", "Update", "T" }
                        };

                    // The MODE filter lists added, deleted and 'O' rows. Rows in update mode
                    // appear only in the deductee update log above.
                    string strDeducteeDetails = "SELECT COR_TRN_COMPANY.TRN_COMPANY_ID AS COMPANY_ID,"
                                         + "       COR_TRN_COMPANY.COMPANY_NAME                    AS COMPANY_NAME,"
                                         + "       COR_TRN_COMPANY.TAN_NO                          AS TAN_NO,"
                                         + "       COR_TRN_CHALLAN.TRN_CHALLAN_ID                  AS CHALLAN_ID,"
                                         + "      " + cmnService.J_SQLDBFormat(pArrTrn, J_SQLColFormat.Case_End) + " AS CHALLAN_NO,"
                                         + "      " + cmnService.J_SQLDBFormat(pArrBook, J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT,"
                                         + "       COR_TRN_CHALLAN.BSR_CODE                        AS BSR_CODE,"
                                         + "       COR_TRN_DEDUCTEE_DETAILS.SL_NO                  AS DEDUCTEE_SL_NO,"
                                         + "     " + cmnService.J_SQLDBFormat(pArrMode, J_SQLColFormat.Case_End) + " AS MODE,"
                                         + "     " + cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEPOSIT_DATE,"
                                         + "       COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID AS TRN_DEDUCTEE_DETAIL_ID,"
                                         + "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME          AS DEDUCTEE_NAME,"
                                         + "       COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS DEDUCTEE_PAN,"
                                         + "     " + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEDUCTED_DATE,"
                                         + "       MST_SECTION.SECTION_NO                          AS SECTION_NO,"
                                         + "       COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT         AS PAYMENT_AMOUNT,"
                                         + "       COR_TRN_DEDUCTEE_DETAILS.RATE                   AS RATE,"
                                         + "       COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT             AS TAX_AMOUNT,"
                                         + "       COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT       AS SURCHARGE_AMOUNT,"
                                         + "       COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT            AS CESS_AMOUNT,"
                                         + "       COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT           AS TOTAL_AMOUNT,"
                                         + "       COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT   AS TAX_DEPOSITED_AMOUNT,"
                                         + "       MST_REASON.REASON                               AS NON_DEDUCTION_FLAG,"
                                         + "       COR_TRN_DEDUCTEE_DETAILS.PAN_UPDATION_INDICATOR AS PAN_UPDATION_INDICATOR"
                                         + " FROM   ((((COR_TRN_CHALLAN INNER JOIN COR_TRN_DEDUCTEE_DETAILS"
                                         + "       ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)"
                                         + "       INNER JOIN COR_TRN_COMPANY"
                                         + "       ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_TRN_CHALLAN.BATCH_HEADER_ID)"
                                         + "       LEFT JOIN MST_SECTION"
                                         + "       ON COR_TRN_CHALLAN.SECTION_ID      = MST_SECTION.SECTION_ID)"
                                         + "       LEFT JOIN MST_REASON"
                                         + "       ON COR_TRN_DEDUCTEE_DETAILS.REASON_ID      = MST_REASON.REASON_ID)"
                                         + " WHERE  COR_TRN_COMPANY.BATCH_HEADER_ID= " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ""
                                         + " AND    COR_TRN_DEDUCTEE_DETAILS.MODE IN ('A','D','O')"
                                         + "       ORDER BY COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID";

                    // The WHERE admits only modes A, D and O, so the MODE CASE prints only Delete
                    // or Add here and its Update branches are never reached for these rows. The
                    // LEFT JOINs keep deductees whose section or reason id has no master row.
                    rpt.OpenSubreport("crSubRptDeducteeDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strDeducteeDetails).Tables[0]);
                }

                // Print Salary Details
                if (pSalaryUpdation > 0 | pSalaryPan > 0)
                {
                    // This UPDATE recomputes TAX_PAYABLE_AGGREGATE only on the salary rows of
                    // the selected batch. It must run before the salary SELECT below, which reads the
                    // recomputed value. For example, 50000 tax plus 0 surcharge plus 2000 cess
                    // gives 52000.
                    strSQL = "UPDATE COR_TRN_SALARY_DETAILS" +
                      " SET TAX_PAYABLE_AGGREGATE = TAX_TOTAL_INCOME + SCHG_TOTAL_INCOME + ECESS_TOTAL_INCOME" +
                      " WHERE BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);
                    // If any of TAX_TOTAL_INCOME, SCHG_TOTAL_INCOME or ECESS_TOTAL_INCOME is NULL,
                    // the SQL sum is NULL, and so is TAX_PAYABLE_AGGREGATE. This UPDATE writes to
                    // the stored salary rows, so the new values remain after the report closes. It
                    // also touches rows that the SELECT below leaves out.
                    dmlService.J_ExecSql(strSQL);

                    // This must run before the salary SELECT so that TS_GS_TOTAL matches its three
                    // parts. Only the selected batch is touched. For example, 600000 plus 20000
                    // plus 0 gives 620000.
                    strSQL = "UPDATE COR_TRN_SALARY_DETAILS" +
                        " SET    TS_GS_TOTAL      = TS_GS_SEC_17_1 + TS_GS_SEC_17_2 + TS_GS_SEC_17_3" +
                        " WHERE  BATCH_HEADER_ID  = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);
                    // The same NULL rule applies: one NULL part makes TS_GS_TOTAL NULL. Neither
                    // UPDATE reads the other's result, so their relative order does not change the
                    // values; only their place before the SELECT matters.
                    dmlService.J_ExecSql(strSQL);

                    // The employee category codes G, W, S and O are expanded to their printed
                    // labels. Any other code goes to the else part.
                    string[,] pArrCategoty = {
                                                                  { "COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'G'", "F", "G - General", "T" },
                                                                  { "COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'W'", "F", "W - Female", "T" },
                                                                  { "COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'S'", "F", "S - Senior Citizen", "T" },
                                                                  { "COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'O'", "F", "O - Very Senior Citizen", "T" }
                        };

                    // The conditions are tried in order. A deleted or added row shows that mode
                    // even when its PAN flag is also set.
                    string[,] pArrMode = { {"COR_TRN_SALARY_DETAILS.MODE ='D'",  "F", "Delete", "T" },
                                                   { "COR_TRN_SALARY_DETAILS.MODE ='A'" , "F", "Add", "T" },
                                                       { "COR_TRN_SALARY_DETAILS.PAN_UPDATION_INDICATOR = 1 ", "F", "PAN Update", "T" }
                        };
                    // From AY2021_22 onward the 80CCG amount is shown. For AY2019_20 to AY2020_21
                    // the 80CCF amount is shown. Earlier years fall to the else part.
                    string[,] pArrCVIA = { { "COR_HDR_BATCH.ASST_ID >= " + (int)J_ITAssessment.AY2021_22,  "F", "COR_TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT", "F" },
                                                   { "COR_HDR_BATCH.ASST_ID >= " + (int)J_ITAssessment.AY2019_20 + " AND COR_HDR_BATCH.ASST_ID <= " + (int)J_ITAssessment.AY2020_21 +"", "F", "COR_TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT", "F" } };

                    // This label follows the same year split as the amount above, so the caption
                    // always matches the column chosen.
                    string[,] pArrCVIAText = { { "COR_HDR_BATCH.ASST_ID >= " + (int)J_ITAssessment.AY2021_22,   "F", "Deductions U/s 80CCG :", "T" },
                                                       { "COR_HDR_BATCH.ASST_ID < " + (int)J_ITAssessment.AY2021_22, "F", "Deductions U/s 80CCF :", "T" } };

                    // Only 24Q Q4 batches qualify. A salary row is included when its mode is set
                    // or its PAN is flagged as updated.
                    string pSalaryDetails = "SELECT COR_TRN_SALARY_DETAILS.TRN_SALARY_DETAILS_ID          AS TRN_SALARY_DETAILS_ID,"
                   + "              " + cmnService.J_SQLDBFormat(pArrMode, J_SQLColFormat.Case_End) + " AS MODE,"
                   + "              COR_TRN_SALARY_DETAILS.SL_NO                          AS SL_NO,"
                   + "              COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME                  AS EMPLOYEE_NAME,"
                   + "              COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN                   AS EMPLOYEE_PAN,"
                   + "            " + cmnService.J_SQLDBFormat(pArrCategoty, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CATEGORY,"
                   + "            " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.FROM_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS FROM_DATE,"
                   + "            " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.TO_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY) + "  AS TO_DATE,"
                   + "              COR_TRN_SALARY_DETAILS.TS_BALANCE                     AS TS_BALANCE,"
                   + "              COR_TRN_SALARY_DETAILS.US_16_EA                       AS US_16_EA,"
                   + "              COR_TRN_SALARY_DETAILS.US_16_TE                       AS US_16_TE,"
                   + "              COR_TRN_SALARY_DETAILS.US_16_AGGREGATE                AS US_16_AGGREGATE,"
                   + "              COR_TRN_SALARY_DETAILS.INCOME_CHARGEABLE              AS INCOME_CHARGEABLE,"
                   + "              COR_TRN_SALARY_DETAILS.AIS_Total                      AS AIS_Total,"
                   + "              COR_TRN_SALARY_DETAILS.GROSS_TOTAL_INCOME             AS GROSS_TOTAL_INCOME,"
                   + "              COR_TRN_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT AS CVIA_SEC80CCE_TOTAL_DED_AMOUNT,"
                   + "              COR_TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL             AS CVIA_OTH_DED_TOTAL,"
                   + "              COR_TRN_SALARY_DETAILS.CVIA_DED_TOTAL                 AS CVIA_DED_TOTAL,"
                   + "              COR_TRN_SALARY_DETAILS.TOTAL_INCOME                   AS TOTAL_INCOME,"
                   + "              COR_TRN_SALARY_DETAILS.TAX_TOTAL_INCOME               AS TAX_TOTAL_INCOME,"
                   + "              COR_TRN_SALARY_DETAILS.SCHG_TOTAL_INCOME              AS SCHG_TOTAL_INCOME,"
                   + "              COR_TRN_SALARY_DETAILS.ECESS_TOTAL_INCOME             AS ECESS_TOTAL_INCOME,"
                   + "              COR_TRN_SALARY_DETAILS.TAX_PAYABLE_AGGREGATE          AS TAX_PAYABLE_AGGREGATE,"
                   + "              COR_TRN_SALARY_DETAILS.US_89_LESS                     AS US_89_LESS,"
                   + "              COR_TRN_SALARY_DETAILS.TAX_PAYABLE                    AS TAX_PAYABLE,"
                   + "              COR_TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED             AS TOTAL_TDS_DEDUCTED,"
                   + "              COR_TRN_SALARY_DETAILS.SHORTFALL_TAX                  AS SHORTFALL_TAX,"
                   + "              COR_TRN_SALARY_DETAILS.PAN_UPDATION_INDICATOR         AS PAN_UPDATION_INDICATOR,"
                   + "            " + cmnService.J_SQLDBFormat(pArrCVIA, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_DED_AMOUNT,"
                   + "              COR_HDR_BATCH.ASST_ID,"
                   + "            " + cmnService.J_SQLDBFormat(pArrCVIAText, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS CVIA_SEC80CCF_DED_TEXT,"
                   + "              COR_TRN_SALARY_DETAILS.TS_GS_TOTAL                    AS TS_GS_TOTAL,"
                   + "              COR_TRN_SALARY_DETAILS.SEC10_TOTAL_AMOUNT             AS SEC10_TOTAL_AMOUNT,"
                   + "              COR_TRN_SALARY_DETAILS.US_16_IA                       AS US_16_IA"
                   + "            FROM   COR_HDR_BATCH,"
                   + "                   COR_TRN_SALARY_DETAILS"
                   + "            WHERE  COR_HDR_BATCH.BATCH_HEADER_ID    = COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID"
                   + "            AND    COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID  = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + ""
                   + "            AND    COR_HDR_BATCH.FORM_NO    = '24Q'"
                   + "            AND    COR_HDR_BATCH.QTR        = 'Q4'"
                   + "            AND   (COR_TRN_SALARY_DETAILS.MODE    <> ''"
                   + "            OR     COR_TRN_SALARY_DETAILS.PAN_UPDATION_INDICATOR = 1)"
                   + "             ORDER BY COR_TRN_SALARY_DETAILS.TRN_SALARY_DETAILS_ID";

                    // The salary part reads live tables and creates no temp table. The MODE CASE
                    // is built without the J_ElsePart argument that CATEGORY and the two CVIA
                    // columns pass. A row with a non-empty mode other than D or A and no PAN flag
                    // matches none of its conditions.
                    rpt.OpenSubreport("crSubRptSalaryDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(pSalaryDetails).Tables[0]);
                }

                // Section index 2 must hold txtDatePH and txtFAYear. Reordering the report
                // sections breaks this lookup.
                var txt = ((TextObject)rpt.ReportDefinition.Sections[2].ReportObjects["txtDatePH"]);
                // The quarter start and end dates are derived from grid columns 4 and 2 of the
                // selected row.
                txt.Text = "From : " + TdsMan.T_ReturnQuarterStartDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 2)) + " To : " + TdsMan.T_ReturnQuarterEndDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 4), TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 2));

                // This returns the financial year linked to the batch's assessment year. No match
                // prints an empty string.
                strSQL = "SELECT FA_YEAR" +
                "      FROM   COR_HDR_BATCH," +
                "            MST_ASSESSMENT" +
                "      WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID" +
                "      AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + "";
                // This uses the same Sections[2] lookup as txtDatePH. A missing object name or a
                // non-text object throws, which ends in the catch and leaves the preview unopened.
                txt = ((TextObject)rpt.ReportDefinition.Sections[2].ReportObjects["txtFAYear"]);
                txt.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                // All counts are written into the SQL as literals. The summary row therefore
                // carries the values computed at the top of this method.
                strQueryString = "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID               AS COMPANY_ID,"
                + "   COR_TRN_COMPANY.BATCH_HEADER_ID              AS BATCH,"
                + "   COR_TRN_COMPANY.COMPANY_NAME                 AS COMPANY,"
                + "   COR_TRN_COMPANY.TAN_NO                       AS TAN,"
                + "   COR_HDR_BATCH.FORM_NO                        AS FORM,"
                + "   COR_HDR_BATCH.QTR                            AS QTR,"
                + "   " + pBatchUpdated + "          AS BATCH_UPDATE,"
                + "  '" + pBatchUpdatedValue + "'         AS BATCH_UPDATE_VALUE,"
                + "   " + pChallanUpdated + "        AS CHALLAN_UPDATES,"
                + "   " + pDeducteeUpdated + "                   AS DEDUCTEE_UPDATES,"
                + "   " + pTotalC3Updated + "                   AS TOTAL_C3_CHANGES,"
                + "   " + pDeducteeAddDelete + "                 AS DEDUCTEE_ADD_DELETE,"
                + "   " + pDeducteePANUpdated + "                 AS PAN_UPDATES,"
                + "   " + pChallanAdded + "            AS NEW_CHALLAN_ADDED,"
                + "   " + pDeducteeAdded + "           AS DEDUCTEES_ADDED_NEW_CHALLAN,"
                + "   " + pSalaryPan + "               AS SD_PAN_UPDATES,"
                + "   " + pSalaryUpdation + "                  AS SD_UPDATES"
                + " FROM    COR_TRN_COMPANY,"
                + "   COR_HDR_BATCH"
                + " WHERE   COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID"
                + " AND     COR_HDR_BATCH.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ";

                // The title is pushed into txtReportTitle, using the form number taken from grid
                // column 3.
                string[,] pArr = { { "txtReportTitle", "Form No. " + TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 3) + " - Correction Log" } };
                // J_PreviewReport receives rptcls by reference, together with this form, the
                // summary query, and pArr, which pairs the text object name txtReportTitle with
                // its text. Every subreport and text object is set before this call.
                rptService.J_PreviewReport(ref rptcls, this, strQueryString, pArr);
            }
            catch (Exception ex)
            {
                // Any failure in any step ends up here and is shown to the user as a message, and
                // nothing further is printed. Temp tables created before the failure are not
                // dropped.
                cmnService.J_UserMessage(ex.Message);
                return;
            }
        }
    }
}
