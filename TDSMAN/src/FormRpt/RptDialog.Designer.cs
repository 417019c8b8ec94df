using System;
using TDSMAN.Classes;

namespace TDSMAN.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        private void PrintCorrectionLog_RDLC()
        {
            long batchUpdateIndicator;
            long challanUpdates;
            long totalC3Changes;
            long panUpdates;
            long newChallanAdded;
            long deducteesAddedNewChallan;
            long salaryPanUpdates;
            long salaryUpdates;
            long totalChanges;

            string batchUpdateValue = "";

            long deducteeUpdates;
            long deducteeAddDelete;

            string companyLogTable = "";
            string challanLogTable = "";
            string deducteeLogTable = "";
            string companyLogQuery = "";
            string challanLogQuery = "";
            string deducteeLogQuery = "";
            string challanSummaryQuery = "";
            string deducteeAddDeleteQuery = "";
            string salaryDetailsQuery = "";

            try
            {
                batchUpdateIndicator = 0;
                challanUpdates = 0;
                totalC3Changes = 0;
                panUpdates = 0;
                newChallanAdded = 0;
                deducteesAddedNewChallan = 0;
                salaryPanUpdates = 0;
                salaryUpdates = 0;
                totalChanges = 0;
                batchUpdateValue = string.Empty;

                deducteeUpdates = 0;
                deducteeAddDelete = 0;

                companyLogTable = string.Empty;
                challanLogTable = string.Empty;
                deducteeLogTable = string.Empty;
                companyLogQuery = string.Empty;
                challanLogQuery = string.Empty;
                deducteeLogQuery = string.Empty;
                challanSummaryQuery = string.Empty;
                deducteeAddDeleteQuery = string.Empty;
                salaryDetailsQuery = string.Empty;

                batchUpdateIndicator = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT BATCH_UPDATION_INDICATOR " +
                                      "FROM   COR_TRN_COMPANY " +
                                      "WHERE  BATCH_HEADER_ID = " +
                                              cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")));

                challanUpdates = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(CHALLAN_UPDATION_INDICATOR) " +
                                      "FROM   COR_TRN_CHALLAN " +
                                      "WHERE  CHALLAN_UPDATION_INDICATOR =" + J_Validn.J_Indicator_Y_N_One +
                                      " AND BATCH_HEADER_ID = " +
                                          cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")));


                totalC3Changes = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) " +
                                      "FROM   COR_TRN_DEDUCTEE_DETAILS " +
                                      "WHERE  MODE IN ('U','D','A') " +
                                      "AND    BATCH_HEADER_ID = " +
                                      cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")));

                panUpdates = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) " +
                                      "FROM   COR_TRN_DEDUCTEE_DETAILS " +
                                      "WHERE  PAN_UPDATION_INDICATOR =" + J_Validn.J_Indicator_Y_N_One +
                                      " AND BATCH_HEADER_ID = " +
                                  cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")));


                newChallanAdded = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_CHALLAN_ID) " +
                                      "FROM   COR_TRN_CHALLAN " +
                                      "WHERE  HDR_CHALLAN_ID =0 AND BATCH_HEADER_ID = " +
                                cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")));

                deducteesAddedNewChallan = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) " +
                                      "FROM   COR_TRN_DEDUCTEE_DETAILS " +
                                      "WHERE  MODE = 'O' " +
                                      " AND BATCH_HEADER_ID = " +
                                cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")));

                salaryPanUpdates = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_SALARY_DETAILS_ID) " +
                                      "FROM   COR_TRN_SALARY_DETAILS " +
                                      "WHERE  PAN_UPDATION_INDICATOR =" + J_Validn.J_Indicator_Y_N_One +
                                      " AND BATCH_HEADER_ID = " +
                                          cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")));

                salaryUpdates = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_SALARY_DETAILS_ID) " +
                                      "FROM   COR_TRN_SALARY_DETAILS " +
                                      "WHERE  MODE <> '' " +
                                      "AND    BATCH_HEADER_ID = " +
                                          cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")));

                // updated
                deducteeUpdates = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) " +
                              "FROM   COR_TRN_DEDUCTEE_DETAILS " +
                              " Where MODE = 'U' " +
                              " AND BATCH_HEADER_ID = " +
                              cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")));

                //added
                deducteeAddDelete = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) " +
                                      "FROM   COR_TRN_DEDUCTEE_DETAILS " +
                                      "WHERE MODE IN ('D','A') " +
                                      " AND BATCH_HEADER_ID = " +
                                cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")));

                //Total Changes
                totalChanges = batchUpdateIndicator + challanUpdates + totalC3Changes + panUpdates;
                totalChanges = totalChanges + newChallanAdded + deducteesAddedNewChallan + salaryPanUpdates + salaryUpdates;

                if (batchUpdateIndicator == J_Validn.J_Indicator_Y_N_One) batchUpdateValue = "Yes"; else batchUpdateValue = "No";  //'Batch Update'

                if (batchUpdateIndicator == J_Validn.J_Indicator_Y_N_One)
                {
                    // tmp summary table creation  (COR_TRN_COMPANY) Start
                    companyLogTable = "TMP_CORRECTION_COMPANY_LOG_" + System.String.Format("{0:ddMMyy}", System.DateTime.Now.Date) + "_" + System.String.Format("{0:HHmmss}", System.DateTime.Now) + "_" + Classes.TDSMAN.T_pProductSerial;

                    strSQL = "CREATE TABLE " + companyLogTable + "(" +

                            cmnService.J_GetDataType("CORRECTION_ID", Classes.J_Identity.YES) + "," +
                            cmnService.J_GetDataType("BATCH_HEADER_ID", Classes.J_ColumnType.Integer) + "," +
                            cmnService.J_GetDataType("FIELD", Classes.J_ColumnType.String, 255) + "," +
                            cmnService.J_GetDataType("NEW_VALUE", Classes.J_ColumnType.String, 255) + "," +
                            cmnService.J_GetDataType("OLD_VALUE", Classes.J_ColumnType.String, 255) + ")";

                    dmlService.J_ExecSql(strSQL);

                    //Insert PAN
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                          "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                                 "'PAN'," +
                                 "COR_TRN_COMPANY.PAN_NO," +
                                 "COR_HDR_COMPANY.PAN_NO" +
                         " FROM    COR_TRN_COMPANY," +
                                 "COR_HDR_COMPANY" +
                         " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                         " AND     COR_HDR_COMPANY.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                         " AND     COR_TRN_COMPANY.PAN_NO <> COR_HDR_COMPANY.PAN_NO";

                    dmlService.J_ExecSql(strSQL);

                    //Insert Name
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                          "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                                 "'Company Name'," +
                                 " COR_TRN_COMPANY.COMPANY_NAME, " +
                                 " COR_HDR_COMPANY.COMPANY_NAME " +
                          " FROM    COR_TRN_COMPANY, " +
                                  " COR_HDR_COMPANY " +
                          " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID " +
                          " AND     COR_HDR_COMPANY.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                         " AND     COR_TRN_COMPANY.COMPANY_NAME <> COR_HDR_COMPANY.COMPANY_NAME";

                    dmlService.J_ExecSql(strSQL);

                    //Insert D_CATEGORY_ID
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                        "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                               "'Deductor Type'," +
                               "NEW_MST_CATEGORY.CATEGORY_DESCRIPTION," +
                               "LAST_MST_CATEGORY.CATEGORY_DESCRIPTION" +
                        " FROM (((COR_TRN_COMPANY INNER JOIN " +
                              " COR_HDR_COMPANY " +
                               "ON COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID) " +
                               " LEFT JOIN " +
                               " MST_CATEGORY  AS NEW_MST_CATEGORY " +
                               "ON COR_TRN_COMPANY.D_CATEGORY_ID = NEW_MST_CATEGORY.CATEGORY_ID)" +
                               " LEFT JOIN MST_CATEGORY AS LAST_MST_CATEGORY " +
                               "ON  COR_HDR_COMPANY.D_CATEGORY_ID = LAST_MST_CATEGORY.CATEGORY_ID) " +
                        " WHERE   COR_HDR_COMPANY.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                        " AND     COR_TRN_COMPANY.D_CATEGORY_ID <> COR_HDR_COMPANY.D_CATEGORY_ID ";
                    dmlService.J_ExecSql(strSQL);

                    //Insert BRANCH_DIV
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                        "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                                "'Branch / Div'," +
                                " COR_TRN_COMPANY.BRANCH_DIV, " +
                                " COR_HDR_COMPANY.BRANCH_DIV " +
                        " FROM    COR_TRN_COMPANY, " +
                                " COR_HDR_COMPANY " +
                        " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID " +
                        " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                        " AND     COR_TRN_COMPANY.BRANCH_DIV <> COR_HDR_COMPANY.BRANCH_DIV";

                    dmlService.J_ExecSql(strSQL);

                    //Insert ADDRESS Start
                    //ADDRESS1
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                       "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                              "'Company Address : FLT/DR/Block No'," +
                              "COR_TRN_COMPANY.ADDRESS1," +
                              "COR_HDR_COMPANY.ADDRESS1" +
                      " FROM    COR_TRN_COMPANY," +
                              "COR_HDR_COMPANY" +
                      " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                      " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                      " AND     COR_TRN_COMPANY.ADDRESS1 <> COR_HDR_COMPANY.ADDRESS1";

                    dmlService.J_ExecSql(strSQL);

                    //ADDRESS2
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                           "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                                  "'Company Address : Area/Locality'," +
                                  "COR_TRN_COMPANY.ADDRESS2," +
                                  "COR_HDR_COMPANY.ADDRESS2" +
                          " FROM    COR_TRN_COMPANY," +
                                  "COR_HDR_COMPANY" +
                          " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                          " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                          " AND     COR_TRN_COMPANY.ADDRESS2 <> COR_HDR_COMPANY.ADDRESS2";

                    dmlService.J_ExecSql(strSQL);


                    //ADDRESS3
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                           "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                                  "'Company Address : Building'," +
                                  "COR_TRN_COMPANY.ADDRESS3," +
                                  "COR_HDR_COMPANY.ADDRESS3" +
                          " FROM    COR_TRN_COMPANY," +
                                  "COR_HDR_COMPANY" +
                          " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                          " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                          " AND     COR_TRN_COMPANY.ADDRESS3 <> COR_HDR_COMPANY.ADDRESS3";

                    dmlService.J_ExecSql(strSQL);


                    //ADDRESS4
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                        "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                               "'Company Address : Town/District'," +
                               "COR_TRN_COMPANY.ADDRESS4," +
                               "COR_HDR_COMPANY.ADDRESS4" +
                        " FROM    COR_TRN_COMPANY," +
                                "COR_HDR_COMPANY" +
                        " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                        " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                        " AND     COR_TRN_COMPANY.ADDRESS4 <> COR_HDR_COMPANY.ADDRESS4";


                    dmlService.J_ExecSql(strSQL);

                    //ADDRESS5
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                           "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                                  "'Company Address : RD/STRT/Lane'," +
                                  "COR_TRN_COMPANY.ADDRESS5," +
                                  "COR_HDR_COMPANY.ADDRESS5" +
                          " FROM    COR_TRN_COMPANY," +
                                  "COR_HDR_COMPANY" +
                          " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                          " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                          " AND     COR_TRN_COMPANY.ADDRESS5 <> COR_HDR_COMPANY.ADDRESS5";

                    dmlService.J_ExecSql(strSQL);


                    //STATE_ID
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                        "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                               "'Company Address : State'," +
                                " NEW_MST_STATE.STATE_NAME, " +
                                " LAST_MST_STATE.STATE_NAME " +
                        " FROM    COR_TRN_COMPANY, " +
                                " COR_HDR_COMPANY, " +
                                " MST_STATE AS NEW_MST_STATE, " +
                                " MST_STATE AS LAST_MST_STATE " +
                        " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID " +
                        " AND     COR_TRN_COMPANY.STATE_ID = NEW_MST_STATE.STATE_ID " +
                        " AND     COR_HDR_COMPANY.STATE_ID = LAST_MST_STATE.STATE_ID " +
                        " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                        " AND     COR_TRN_COMPANY.STATE_ID <> COR_HDR_COMPANY.STATE_ID";

                    dmlService.J_ExecSql(strSQL);


                    //PIN_CODE
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                       "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                              "'Company Address : Pincode'," +
                              "COR_TRN_COMPANY.PIN_CODE," +
                              "COR_HDR_COMPANY.PIN_CODE" +
                      " FROM    COR_TRN_COMPANY," +
                              "COR_HDR_COMPANY" +
                      " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                      " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                      " AND     COR_TRN_COMPANY.PIN_CODE <> COR_HDR_COMPANY.PIN_CODE";

                    dmlService.J_ExecSql(strSQL);

                    //PHONE
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                       "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                              "'Company Address : Phone'," +
                              "COR_TRN_COMPANY.PHONE," +
                              "COR_HDR_COMPANY.PHONE" +
                      " FROM    COR_TRN_COMPANY," +
                              "COR_HDR_COMPANY" +
                      " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                      " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                      " AND     COR_TRN_COMPANY.PHONE <> COR_HDR_COMPANY.PHONE";

                    dmlService.J_ExecSql(strSQL);


                    //STD_CODE
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                       "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                              "'Company Address : STD'," +
                               " COR_TRN_COMPANY.STD, " +
                               " COR_HDR_COMPANY.STD " +
                      " FROM    COR_TRN_COMPANY, " +
                              " COR_HDR_COMPANY " +
                      " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID " +
                      " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                      " AND     COR_TRN_COMPANY.STD <> COR_HDR_COMPANY.STD";

                    dmlService.J_ExecSql(strSQL);

                    //EMAIL
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                       "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                              "'Company Address : Email'," +
                              "COR_TRN_COMPANY.EMAIL," +
                              "COR_HDR_COMPANY.EMAIL" +
                      " FROM    COR_TRN_COMPANY," +
                              "COR_HDR_COMPANY" +
                      " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                      " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                      " AND     COR_TRN_COMPANY.EMAIL <> COR_HDR_COMPANY.EMAIL";

                    dmlService.J_ExecSql(strSQL);
                    //Insert Company ADDRESS End

                    //Insert PERSON_NAME Starts
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                       "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                              "'Resposible Person : Name'," +
                              "COR_TRN_COMPANY.PERSON_NAME," +
                              "COR_HDR_COMPANY.PERSON_NAME" +
                      " FROM    COR_TRN_COMPANY," +
                              "COR_HDR_COMPANY" +
                      " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                      " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                      " AND     COR_TRN_COMPANY.PERSON_NAME <> COR_HDR_COMPANY.PERSON_NAME";

                    dmlService.J_ExecSql(strSQL);
                    //Insert PERSON_NAME End

                    //Insert DESIGNATION Starts
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                       "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                              "'Resposible Person : Designation'," +
                              "COR_TRN_COMPANY.DESIGNATION," +
                              "COR_HDR_COMPANY.DESIGNATION" +
                      " FROM    COR_TRN_COMPANY," +
                              "COR_HDR_COMPANY" +
                      " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                      " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                      " AND     COR_TRN_COMPANY.DESIGNATION <> COR_HDR_COMPANY.DESIGNATION";

                    dmlService.J_ExecSql(strSQL);
                    //Insert DESIGNATION End

                    //Insert P_ADDRESS1 Start
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                       "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                              "'Resposible Person Address : FLT/DR/Block No'," +
                              "COR_TRN_COMPANY.P_ADDRESS1," +
                              "COR_HDR_COMPANY.P_ADDRESS1" +
                      " FROM    COR_TRN_COMPANY," +
                              "COR_HDR_COMPANY" +
                      " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                      " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                      " AND     COR_TRN_COMPANY.P_ADDRESS1 <> COR_HDR_COMPANY.P_ADDRESS1";
                    dmlService.J_ExecSql(strSQL);
                    //Insert P_ADDRESS1 End

                    //Insert P_ADDRESS2 Start
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                      "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "'Resposible Person Address : Area/Locality'," +
                             "COR_TRN_COMPANY.P_ADDRESS2," +
                             "COR_HDR_COMPANY.P_ADDRESS2" +
                     " FROM    COR_TRN_COMPANY," +
                             "COR_HDR_COMPANY" +
                     " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                     " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                     " AND     COR_TRN_COMPANY.P_ADDRESS2 <> COR_HDR_COMPANY.P_ADDRESS2";
                    dmlService.J_ExecSql(strSQL);
                    //Insert P_ADDRESS2 End

                    //Insert P_ADDRESS3 Start
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                       "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                              "'Resposible Person Address : Building'," +
                              "COR_TRN_COMPANY.P_ADDRESS3," +
                              "COR_HDR_COMPANY.P_ADDRESS3" +
                      " FROM    COR_TRN_COMPANY," +
                              "COR_HDR_COMPANY" +
                      " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                      " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                      " AND     COR_TRN_COMPANY.P_ADDRESS3 <> COR_HDR_COMPANY.P_ADDRESS3";
                    dmlService.J_ExecSql(strSQL);
                    //Insert P_ADDRESS3 End

                    //Insert P_ADDRESS4 Start
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                       "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                              "'Resposible Person Address : Town/District'," +
                              "COR_TRN_COMPANY.P_ADDRESS4," +
                              "COR_HDR_COMPANY.P_ADDRESS4" +
                      " FROM    COR_TRN_COMPANY," +
                              "COR_HDR_COMPANY" +
                      " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                      " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                      " AND     COR_TRN_COMPANY.P_ADDRESS4 <> COR_HDR_COMPANY.P_ADDRESS4";
                    dmlService.J_ExecSql(strSQL);
                    //Insert P_ADDRESS4 End

                    //Insert P_ADDRESS5 Start
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                       "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                              "'Resposible Person Address : RD/STRT/Lane'," +
                              "COR_TRN_COMPANY.P_ADDRESS5," +
                              "COR_HDR_COMPANY.P_ADDRESS5" +
                      " FROM    COR_TRN_COMPANY," +
                              "COR_HDR_COMPANY" +
                      " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                      " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                      " AND     COR_TRN_COMPANY.P_ADDRESS5 <> COR_HDR_COMPANY.P_ADDRESS5";
                    dmlService.J_ExecSql(strSQL);
                    //Insert P_ADDRESS5 End

                    //Insert P_STATE_ID Start
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                       "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                              "'Resposible Person Address : State'," +
                               " NEW_MST_STATE.STATE_NAME, " +
                               " LAST_MST_STATE.STATE_NAME " +
                       " FROM    COR_TRN_COMPANY, " +
                               " COR_HDR_COMPANY, " +
                               " MST_STATE AS NEW_MST_STATE, " +
                               " MST_STATE AS LAST_MST_STATE " +
                       " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID " +
                       " AND     COR_TRN_COMPANY.P_STATE_ID = NEW_MST_STATE.STATE_ID " +
                       " AND     COR_HDR_COMPANY.P_STATE_ID = LAST_MST_STATE.STATE_ID " +
                       " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                       " AND     COR_TRN_COMPANY.P_STATE_ID <> COR_HDR_COMPANY.P_STATE_ID";

                    dmlService.J_ExecSql(strSQL);
                    //Insert P_STATE_ID End

                    //Insert P_PIN_CODE Start
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                       "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                              "'Resposible Person Address : Pincode'," +
                              "COR_TRN_COMPANY.P_PIN_CODE," +
                              "COR_HDR_COMPANY.P_PIN_CODE" +
                      " FROM    COR_TRN_COMPANY," +
                              "COR_HDR_COMPANY" +
                      " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                      " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                      " AND     COR_TRN_COMPANY.P_PIN_CODE <> COR_HDR_COMPANY.P_PIN_CODE";
                    dmlService.J_ExecSql(strSQL);
                    //Insert P_PIN_CODE End

                    //Insert P_PHONE Start
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                       "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                              "'Resposible Person Address : Phone'," +
                              "COR_TRN_COMPANY.P_PHONE," +
                              "COR_HDR_COMPANY.P_PHONE" +
                      " FROM    COR_TRN_COMPANY," +
                              "COR_HDR_COMPANY" +
                      " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                      " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                      " AND     COR_TRN_COMPANY.P_PHONE <> COR_HDR_COMPANY.P_PHONE";
                    dmlService.J_ExecSql(strSQL);
                    //Insert P_PHONE End

                    //Insert P_STD_CODE Start
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                       "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                              "'Resposible Person Address : STD'," +
                               " COR_TRN_COMPANY.P_STD, " +
                               " COR_HDR_COMPANY.P_STD " +
                       " FROM    COR_TRN_COMPANY, " +
                               " COR_HDR_COMPANY " +
                       " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID " +
                       " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                       " AND     COR_TRN_COMPANY.P_STD <> COR_HDR_COMPANY.P_STD";

                    dmlService.J_ExecSql(strSQL);
                    //Insert P_STD_CODE End

                    //Insert P_EMAIL Start
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                      "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "'Resposible Person Address : Email'," +
                              "COR_TRN_COMPANY.P_EMAIL," +
                              "COR_HDR_COMPANY.P_EMAIL" +
                      " FROM    COR_TRN_COMPANY," +
                              "COR_HDR_COMPANY" +
                      " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                      " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                      " AND     COR_TRN_COMPANY.P_EMAIL <> COR_HDR_COMPANY.P_EMAIL";

                    dmlService.J_ExecSql(strSQL);
                    //Resposible Person Address End

                    //Insert P_PERSON_MOBILE
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                       "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                              "'Resposible Person : Mobile'," +
                              "COR_TRN_COMPANY.P_MOBILE," +
                              "COR_HDR_COMPANY.P_MOBILE" +
                      " FROM    COR_TRN_COMPANY," +
                              "COR_HDR_COMPANY" +
                      " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                      " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                      " AND     COR_TRN_COMPANY.P_MOBILE <> COR_HDR_COMPANY.P_MOBILE";

                    dmlService.J_ExecSql(strSQL);

                    //Insert Company ADDRESS_CHANGE
                    string[,] companyAddressChangeNew ={

                        {"COR_TRN_COMPANY.ADDRESS_CHANGE = 0", "F", "No", "T"},
                        {"COR_TRN_COMPANY.ADDRESS_CHANGE = 1", "F", "Yes", "T"},
                     };

                    string[,] companyAddressChangeOld ={

                        {"COR_HDR_COMPANY.ADDRESS_CHANGE = 0", "F", "No", "T"},
                        {"COR_HDR_COMPANY.ADDRESS_CHANGE = 1", "F", "Yes", "T"},
                     };

                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                       "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                              "'Company Address Change'," +
                              cmnService.J_SQLDBFormat(companyAddressChangeNew, Classes.J_SQLColFormat.Case_End) + "," +
                              cmnService.J_SQLDBFormat(companyAddressChangeOld, Classes.J_SQLColFormat.Case_End) +
                       " FROM    COR_TRN_COMPANY," +
                               "COR_HDR_COMPANY" +
                       " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                       " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                       " AND     COR_TRN_COMPANY.ADDRESS_CHANGE <> COR_HDR_COMPANY.ADDRESS_CHANGE";

                    dmlService.J_ExecSql(strSQL);

                    //Insert Resposible Person ADDRESS_CHANGE
                    string[,] personAddressChangeNew ={

                        {"COR_TRN_COMPANY.P_ADDRESS_CHANGE = 0", "F", "No", "T"},
                        {"COR_TRN_COMPANY.P_ADDRESS_CHANGE = 1", "F", "Yes", "T"},
                     };

                    string[,] personAddressChangeOld ={

                        {"COR_HDR_COMPANY.P_ADDRESS_CHANGE = 0", "F", "No", "T"},
                        {"COR_HDR_COMPANY.P_ADDRESS_CHANGE = 1", "F", "Yes", "T"},
                    };

                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                      "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "'RESPOSIBLE PERSON ADDRESS CHANGE'," +
                             cmnService.J_SQLDBFormat(personAddressChangeNew, Classes.J_SQLColFormat.Case_End) + "," +
                             cmnService.J_SQLDBFormat(personAddressChangeOld, Classes.J_SQLColFormat.Case_End) +
                      " FROM    COR_TRN_COMPANY," +
                              "COR_HDR_COMPANY" +
                      " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                      " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                      " AND     COR_TRN_COMPANY.P_ADDRESS_CHANGE <> COR_HDR_COMPANY.P_ADDRESS_CHANGE";

                    dmlService.J_ExecSql(strSQL);

                    //Insert COR_TRN_COMPANY.MINISTRY_STATE
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                            "SELECT COR_TRN_COMPANY.BATCH_HEADER_ID," +
                           "'Ministry State'," +
                            "NEW_MST_STATE.STATE_NAME," +
                            "LAST_MST_STATE.STATE_NAME" +
                    " FROM ((((COR_HDR_BATCH INNER JOIN COR_TRN_COMPANY " +
                        "ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID)" +
                    " INNER JOIN COR_HDR_COMPANY " +
                        "ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_HDR_COMPANY.BATCH_HEADER_ID)" +
                    " LEFT JOIN MST_STATE AS NEW_MST_STATE " +
                        "ON COR_TRN_COMPANY.D_STATE_ID = NEW_MST_STATE.STATE_ID)" +
                    " LEFT JOIN MST_STATE AS LAST_MST_STATE " +
                        "ON COR_HDR_COMPANY.D_STATE_ID = LAST_MST_STATE.STATE_ID)" +
                    " WHERE COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                    " AND COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                    " AND COR_TRN_COMPANY.D_STATE_ID <> COR_HDR_COMPANY.D_STATE_ID";
                    dmlService.J_ExecSql(strSQL);

                    //Insert COR_TRN_COMPANY.MINISTRY_NAME
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                         "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                        "'Ministry Name'," +
                         "NEW_MST_MINISTRY.MINISTRY_NAME," +
                         "LAST_MST_MINISTRY.MINISTRY_NAME" +
                 " FROM ((((COR_HDR_BATCH INNER JOIN COR_TRN_COMPANY " +
                     "ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID)" +
                 " INNER JOIN COR_HDR_COMPANY " +
                     "ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_HDR_COMPANY.BATCH_HEADER_ID)" +
                 " LEFT JOIN MST_MINISTRY AS NEW_MST_MINISTRY " +
                     "ON COR_TRN_COMPANY.MINISTRY_ID = NEW_MST_MINISTRY.MINISTRY_ID)" +
                 " LEFT JOIN MST_MINISTRY AS LAST_MST_MINISTRY " +
                     "ON COR_HDR_COMPANY.MINISTRY_ID = LAST_MST_MINISTRY.MINISTRY_ID)" +
                 " WHERE   COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                 " AND     COR_TRN_COMPANY.MINISTRY_ID <> COR_HDR_COMPANY.MINISTRY_ID";
                    dmlService.J_ExecSql(strSQL);

                    //Insert COR_TRN_COMPANY.MINISTRY_OTHER
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                         "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                        "'Other Ministry Name'," +
                         "COR_TRN_COMPANY.MINISTRY_OTHER," +
                         "COR_HDR_COMPANY.MINISTRY_OTHER" +
                 " FROM    COR_TRN_COMPANY," +
                         "COR_HDR_COMPANY" +
                 " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                 " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                 " AND     COR_TRN_COMPANY.MINISTRY_OTHER <> COR_HDR_COMPANY.MINISTRY_OTHER";
                    dmlService.J_ExecSql(strSQL);

                    //Insert COR_TRN_COMPANY.PAO_CODE
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                         "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                        "'PAO Code'," +
                         "COR_TRN_COMPANY.PAO_CODE," +
                         "COR_HDR_COMPANY.PAO_CODE" +
                 " FROM    COR_TRN_COMPANY," +
                         "COR_HDR_COMPANY" +
                 " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                 " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                 " AND     COR_TRN_COMPANY.PAO_CODE <> COR_HDR_COMPANY.PAO_CODE";
                    dmlService.J_ExecSql(strSQL);


                    //Insert COR_TRN_COMPANY.PAO_REG_NO
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                         "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                        "'PAO Reg No'," +
                         "COR_TRN_COMPANY.PAO_REG_NO," +
                         "COR_HDR_COMPANY.PAO_REG_NO" +
                 " FROM    COR_TRN_COMPANY," +
                         "COR_HDR_COMPANY" +
                 " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                 " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                 " AND     COR_TRN_COMPANY.PAO_REG_NO <> COR_HDR_COMPANY.PAO_REG_NO";
                    dmlService.J_ExecSql(strSQL);


                    //Insert COR_TRN_COMPANY.DDO_CODE
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                         "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                        "'DDO Code'," +
                         "COR_TRN_COMPANY.DDO_CODE," +
                         "COR_HDR_COMPANY.DDO_CODE" +
                 " FROM    COR_TRN_COMPANY," +
                         "COR_HDR_COMPANY" +
                 " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                 " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                 " AND     COR_TRN_COMPANY.DDO_CODE <> COR_HDR_COMPANY.DDO_CODE";
                    dmlService.J_ExecSql(strSQL);

                    //Insert COR_TRN_COMPANY.DDO_REG_NO
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                         "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                        "'DDO Reg No'," +
                         "COR_TRN_COMPANY.DDO_REG_NO," +
                         "COR_HDR_COMPANY.DDO_REG_NO" +
                 " FROM    COR_TRN_COMPANY," +
                         "COR_HDR_COMPANY" +
                 " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                 " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                 " AND     COR_TRN_COMPANY.DDO_REG_NO <> COR_HDR_COMPANY.DDO_REG_NO";
                    dmlService.J_ExecSql(strSQL);

                    //Insert P_PAN
                    strSQL = "INSERT INTO " + companyLogTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                      "SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "'Resposible Person PAN'," +
                             "COR_TRN_COMPANY.P_PAN," +
                             "COR_HDR_COMPANY.P_PAN" +
                     " FROM    COR_TRN_COMPANY," +
                             "COR_HDR_COMPANY" +
                     " WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                     " AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                     " AND     COR_TRN_COMPANY.P_PAN <> COR_HDR_COMPANY.P_PAN";

                    dmlService.J_ExecSql(strSQL);

                    //Display TMP_CORRECTION_COMPANY_LOG
                    companyLogQuery = "SELECT CORRECTION_ID,                    BATCH_HEADER_ID,                    FIELD,                    NEW_VALUE,                    OLD_VALUE" +
                            "              FROM " + companyLogTable + "" +
                            "              ORDER BY CORRECTION_ID ";

                }
                else
                {
                    // tmp summary table creation  (COR_TRN_COMPANY) Start
                    companyLogTable = "TMP_CORRECTION_COMPANY_LOG_" + System.String.Format("{0:ddMMyy}", System.DateTime.Now.Date) + "_" + System.String.Format("{0:HHmmss}", System.DateTime.Now) + "_" + Classes.TDSMAN.T_pProductSerial;

                    strSQL = "CREATE TABLE " + companyLogTable + "(" +

                            cmnService.J_GetDataType("CORRECTION_ID", Classes.J_Identity.YES) + "," +
                            cmnService.J_GetDataType("BATCH_HEADER_ID", Classes.J_ColumnType.Integer) + "," +
                            cmnService.J_GetDataType("FIELD", Classes.J_ColumnType.String, 255) + "," +
                            cmnService.J_GetDataType("NEW_VALUE", Classes.J_ColumnType.String, 255) + "," +
                            cmnService.J_GetDataType("OLD_VALUE", Classes.J_ColumnType.String, 255) + ")";

                    dmlService.J_ExecSql(strSQL);

                    companyLogQuery = "SELECT CORRECTION_ID,                    BATCH_HEADER_ID,                    FIELD,                    NEW_VALUE,                    OLD_VALUE" +
                            "              FROM " + companyLogTable + " WHERE 1=2" +
                            "              ORDER BY CORRECTION_ID ";

                }

                // POPULATE tmp summary table (CHALLAN)
                string bsrCodeLabel = "BSR Code";
                challanLogTable = "TMP_CORRECTION_CHALLAN_LOG_" + System.String.Format("{0:ddMMyy}", System.DateTime.Now.Date) + "_" + System.String.Format("{0:HHmmss}", System.DateTime.Now) + "_" + Classes.TDSMAN.T_pProductSerial;
                strSQL = "CREATE TABLE " + challanLogTable + "(" +
                        cmnService.J_GetDataType("CORRECTION_ID", Classes.J_Identity.YES) + "," +
                        cmnService.J_GetDataType("BATCH_HEADER_ID", Classes.J_ColumnType.Integer) + "," +
                        cmnService.J_GetDataType("CHALLAN_SL_NO", Classes.J_ColumnType.Integer) + "," +
                        cmnService.J_GetDataType("FIELD", Classes.J_ColumnType.String, 255) + "," +
                        cmnService.J_GetDataType("NEW_VALUE", Classes.J_ColumnType.String, 255) + "," +
                        cmnService.J_GetDataType("OLD_VALUE", Classes.J_ColumnType.String, 255) + ")";

                dmlService.J_ExecSql(strSQL);

                //Insert Section
                strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                      "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                             "COR_HDR_CHALLAN.SL_NO," +
                             "'Section'," +
                             "NEW_MST_SECTION.SECTION_NO," +
                             "LAST_MST_SECTION.SECTION_NO" +
                     " FROM    COR_TRN_CHALLAN," +
                             "COR_HDR_CHALLAN," +
                             "MST_SECTION AS NEW_MST_SECTION," +
                             "MST_SECTION AS LAST_MST_SECTION" +
                     " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                     " AND     COR_TRN_CHALLAN.SECTION_ID = NEW_MST_SECTION.SECTION_ID" +
                     " AND     COR_HDR_CHALLAN.SECTION_ID = LAST_MST_SECTION.SECTION_ID" +
                     " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
                    " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                    " AND     COR_HDR_CHALLAN.SECTION_ID      <> COR_TRN_CHALLAN.SECTION_ID";

                dmlService.J_ExecSql(strSQL);

                //Insert Challan DEPOSIT_DATE
                strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                       "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                              "COR_HDR_CHALLAN.SL_NO," +
                              "'Deposit Date', " +
                               cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + ", " +
                               cmnService.J_SQLDBFormat("COR_HDR_CHALLAN.DEPOSIT_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "" +
                      " FROM    COR_TRN_CHALLAN," +
                              "COR_HDR_CHALLAN" +
                      " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                      " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
                     " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                     " AND     COR_HDR_CHALLAN.DEPOSIT_DATE      <> COR_TRN_CHALLAN.DEPOSIT_DATE";

                dmlService.J_ExecSql(strSQL);

                strSQL = "SELECT CATEGORY_CODE " +
                    "FROM   MST_CATEGORY, " +
                           "COR_TRN_COMPANY" +
                    " WHERE  MST_CATEGORY.CATEGORY_ID = COR_TRN_COMPANY.D_CATEGORY_ID" +
                    " AND    BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);

                string categoryCode = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                if (categoryCode == "A" || categoryCode == "S") bsrCodeLabel = "BSR Code/24G Receipt No";

                //Insert Challan BSR_CODE
                strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                      " SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                              " COR_HDR_CHALLAN.SL_NO," +
                               " '" + bsrCodeLabel + "'," +
                               " COR_TRN_CHALLAN.BSR_CODE," +
                               " COR_HDR_CHALLAN.BSR_CODE" +
                      " FROM    COR_TRN_CHALLAN," +
                              "COR_HDR_CHALLAN" +
                      " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                      " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
                     " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                    " AND     COR_HDR_CHALLAN.BSR_CODE      <> COR_TRN_CHALLAN.BSR_CODE";

                dmlService.J_ExecSql(strSQL);

                //Insert Challan CHALLAN_NO
                strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                       "COR_HDR_CHALLAN.SL_NO," +
                       "'Challan No'," +
                       "COR_TRN_CHALLAN.CHALLAN_NO," +
                       "COR_HDR_CHALLAN.CHALLAN_NO" +
                " FROM    COR_TRN_CHALLAN," +
                        "COR_HDR_CHALLAN" +
                " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
                " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                " AND     COR_HDR_CHALLAN.CHALLAN_NO      <> COR_TRN_CHALLAN.CHALLAN_NO";

                dmlService.J_ExecSql(strSQL);

                //Insert Challan TRANSFER_VOUCHER_NO
                strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                       "COR_HDR_CHALLAN.SL_NO," +
                       "'Transfer Voucher No'," +
                       "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO," +
                       "COR_HDR_CHALLAN.TRANSFER_VOUCHER_NO" +
                " FROM    COR_TRN_CHALLAN," +
                        "COR_HDR_CHALLAN" +
                " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
               " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
               " AND     COR_HDR_CHALLAN.TRANSFER_VOUCHER_NO      <> COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO";

                dmlService.J_ExecSql(strSQL);

                //Insert Challan CHEQUE_NO
                strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                       "COR_HDR_CHALLAN.SL_NO," +
                       "'Cheque No'," +
                       "COR_TRN_CHALLAN.CHEQUE_NO," +
                       "COR_HDR_CHALLAN.CHEQUE_NO" +
                " FROM    COR_TRN_CHALLAN," +
                        "COR_HDR_CHALLAN" +
                " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
               " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
               " AND     COR_HDR_CHALLAN.CHEQUE_NO      <> COR_TRN_CHALLAN.CHEQUE_NO";

                dmlService.J_ExecSql(strSQL);

                //Insert Challan TDS
                if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                    strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                          "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                                 "COR_HDR_CHALLAN.SL_NO," +
                                 "'TDS'," +
                                 "CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.TDS AS MONEY))," +
                                 "CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.TDS AS MONEY))" +
                          " FROM    COR_TRN_CHALLAN," +
                                  "COR_HDR_CHALLAN" +
                          " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                          " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
                         " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                        " AND     COR_HDR_CHALLAN.TDS      <> COR_TRN_CHALLAN.TDS";
                else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                    strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                          "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                                 "COR_HDR_CHALLAN.SL_NO," +
                                 "'TDS'," +
                                 "CSTR(FORMAT(COR_TRN_CHALLAN.TDS,'0.00'))," +
                                 "CSTR(FORMAT(COR_HDR_CHALLAN.TDS,'0.00'))" +
                          " FROM    COR_TRN_CHALLAN," +
                                  "COR_HDR_CHALLAN" +
                          " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                          " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
                         " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                        " AND     COR_HDR_CHALLAN.TDS      <> COR_TRN_CHALLAN.TDS";

                dmlService.J_ExecSql(strSQL);


                //Insert Challan SURCHARGE
                if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                    strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                     "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                            "COR_HDR_CHALLAN.SL_NO," +
                            "'Surcharge'," +
                            "CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.SURCHARGE AS MONEY))," +
                            "CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.SURCHARGE AS MONEY))" +
                     " FROM    COR_TRN_CHALLAN," +
                             "COR_HDR_CHALLAN" +
                     " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                     " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
                    " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                   " AND     COR_HDR_CHALLAN.SURCHARGE      <> COR_TRN_CHALLAN.SURCHARGE";
                else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                    strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                     "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                            "COR_HDR_CHALLAN.SL_NO," +
                            "'Surcharge'," +
                            "CSTR(FORMAT(COR_TRN_CHALLAN.SURCHARGE,'0.00'))," +
                            "CSTR(FORMAT(COR_HDR_CHALLAN.SURCHARGE,'0.00'))" +
                     " FROM    COR_TRN_CHALLAN," +
                             "COR_HDR_CHALLAN" +
                     " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                     " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
                    " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                   " AND     COR_HDR_CHALLAN.SURCHARGE      <> COR_TRN_CHALLAN.SURCHARGE";

                dmlService.J_ExecSql(strSQL);

                //Insert Challan INTEREST
                if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                    strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                     "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                            "COR_HDR_CHALLAN.SL_NO," +
                            "'Interest'," +
                            "CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.INTEREST AS MONEY))," +
                            "CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.INTEREST AS MONEY))" +
                     " FROM    COR_TRN_CHALLAN," +
                             "COR_HDR_CHALLAN" +
                     " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                     " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
                    " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                   " AND     COR_HDR_CHALLAN.INTEREST      <> COR_TRN_CHALLAN.INTEREST";
                else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                    strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                     "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                            "COR_HDR_CHALLAN.SL_NO," +
                            "'Interest'," +
                            "CSTR(FORMAT(COR_TRN_CHALLAN.INTEREST,'0.00'))," +
                            "CSTR(FORMAT(COR_HDR_CHALLAN.INTEREST,'0.00'))" +
                     " FROM    COR_TRN_CHALLAN," +
                             "COR_HDR_CHALLAN" +
                     " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                     " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
                    " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                   " AND     COR_HDR_CHALLAN.INTEREST      <> COR_TRN_CHALLAN.INTEREST";

                dmlService.J_ExecSql(strSQL);

                //Insert Challan EDUCATION_CESS
                if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                    strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                     "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                            "COR_HDR_CHALLAN.SL_NO," +
                            "'Education Cess'," +
                            "CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.EDUCATION_CESS AS MONEY))," +
                            "CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.EDUCATION_CESS AS MONEY))" +
                     " FROM    COR_TRN_CHALLAN," +
                             "COR_HDR_CHALLAN" +
                     " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                     " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
                    " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                   " AND     COR_HDR_CHALLAN.EDUCATION_CESS      <> COR_TRN_CHALLAN.EDUCATION_CESS";
                else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                    strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                     "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                            "COR_HDR_CHALLAN.SL_NO," +
                            "'Education Cess'," +
                            "CSTR(FORMAT(COR_TRN_CHALLAN.EDUCATION_CESS,'0.00'))," +
                            "CSTR(FORMAT(COR_HDR_CHALLAN.EDUCATION_CESS,'0.00'))" +
                     " FROM    COR_TRN_CHALLAN," +
                             "COR_HDR_CHALLAN" +
                     " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                     " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
                    " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                   " AND     COR_HDR_CHALLAN.EDUCATION_CESS      <> COR_TRN_CHALLAN.EDUCATION_CESS";

                dmlService.J_ExecSql(strSQL);


                //Insert Challan OTHERS
                if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                    strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                     "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                            "COR_HDR_CHALLAN.SL_NO," +
                            "'Others'," +
                            "CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.OTHERS AS MONEY))," +
                            "CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.OTHERS AS MONEY))" +
                     " FROM    COR_TRN_CHALLAN," +
                             "COR_HDR_CHALLAN" +
                     " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                     " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
                    " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                   " AND     COR_HDR_CHALLAN.OTHERS      <> COR_TRN_CHALLAN.OTHERS";
                else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                    strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                     "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                            "COR_HDR_CHALLAN.SL_NO," +
                            "'Others'," +
                            "CSTR(FORMAT(COR_TRN_CHALLAN.OTHERS,'0.00'))," +
                            "CSTR(FORMAT(COR_HDR_CHALLAN.OTHERS,'0.00'))" +
                     " FROM    COR_TRN_CHALLAN," +
                             "COR_HDR_CHALLAN" +
                     " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                     " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
                    " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                   " AND     COR_HDR_CHALLAN.OTHERS      <> COR_TRN_CHALLAN.OTHERS";

                dmlService.J_ExecSql(strSQL);


                //Insert COR_TRN_CHALLAN.TOT_TAX
                if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                    strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                     "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                            "COR_HDR_CHALLAN.SL_NO," +
                            "'Total Tax'," +
                            "CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.TOT_TAX AS MONEY))," +
                            "CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.TOT_TAX AS MONEY))" +
                     " FROM    COR_TRN_CHALLAN," +
                             "COR_HDR_CHALLAN" +
                     " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                     " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
                    " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                   " AND     COR_HDR_CHALLAN.TOT_TAX      <> COR_TRN_CHALLAN.TOT_TAX";
                else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                    strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                     "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                            "COR_HDR_CHALLAN.SL_NO," +
                            "'Total Tax'," +
                            "CSTR(FORMAT(COR_TRN_CHALLAN.TOT_TAX,'0.00'))," +
                            "CSTR(FORMAT(COR_HDR_CHALLAN.TOT_TAX,'0.00'))" +
                     " FROM    COR_TRN_CHALLAN," +
                             "COR_HDR_CHALLAN" +
                     " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                     " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
                    " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                   " AND     COR_HDR_CHALLAN.TOT_TAX      <> COR_TRN_CHALLAN.TOT_TAX";

                dmlService.J_ExecSql(strSQL);


                //Insert COR_TRN_CHALLAN.INTEREST_ALLOCATED
                if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                    strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                     "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                            "COR_HDR_CHALLAN.SL_NO," +
                            "'Interest Allocated'," +
                            "CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.INTEREST_ALLOCATED AS MONEY))," +
                            "CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.INTEREST_ALLOCATED AS MONEY))" +
                     " FROM    COR_TRN_CHALLAN," +
                             "COR_HDR_CHALLAN" +
                     " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                     " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
                    " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                   " AND     COR_HDR_CHALLAN.INTEREST_ALLOCATED      <> COR_TRN_CHALLAN.INTEREST_ALLOCATED";
                else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                    strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                     "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                            "COR_HDR_CHALLAN.SL_NO," +
                            "'Interest Allocated'," +
                            "CSTR(FORMAT(COR_TRN_CHALLAN.INTEREST_ALLOCATED,'0.00'))," +
                            "CSTR(FORMAT(COR_HDR_CHALLAN.INTEREST_ALLOCATED,'0.00'))" +
                     " FROM    COR_TRN_CHALLAN," +
                             "COR_HDR_CHALLAN" +
                     " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                     " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
                    " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                   " AND     COR_HDR_CHALLAN.INTEREST_ALLOCATED      <> COR_TRN_CHALLAN.INTEREST_ALLOCATED";

                dmlService.J_ExecSql(strSQL);

                //Insert COR_TRN_CHALLAN.OTHERS_ALLOCATED
                if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                    strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                     "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                            "COR_HDR_CHALLAN.SL_NO," +
                            "'Others Allocated'," +
                            "CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.OTHERS_ALLOCATED AS MONEY))," +
                            "CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.OTHERS_ALLOCATED AS MONEY))" +
                     " FROM    COR_TRN_CHALLAN," +
                             "COR_HDR_CHALLAN" +
                     " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                     " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
                    " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                   " AND     COR_HDR_CHALLAN.OTHERS_ALLOCATED      <> COR_TRN_CHALLAN.OTHERS_ALLOCATED";
                else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                    strSQL = "INSERT INTO " + challanLogTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                     "SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                            "COR_HDR_CHALLAN.SL_NO," +
                            "'Others Allocated'," +
                            "CSTR(FORMAT(COR_TRN_CHALLAN.OTHERS_ALLOCATED,'0.00'))," +
                            "CSTR(FORMAT(COR_HDR_CHALLAN.OTHERS_ALLOCATED,'0.00'))" +
                     " FROM    COR_TRN_CHALLAN," +
                             "COR_HDR_CHALLAN" +
                     " WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                     " AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + J_Validn.J_Indicator_Y_N_One +
                    " AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                   " AND     COR_HDR_CHALLAN.OTHERS_ALLOCATED      <> COR_TRN_CHALLAN.OTHERS_ALLOCATED";

                dmlService.J_ExecSql(strSQL);

                //Display TMP_CORRECTION_CHALLAN_LOG
                challanLogQuery = "SELECT CORRECTION_ID,                    BATCH_HEADER_ID,                    CHALLAN_SL_NO,                    FIELD,                    NEW_VALUE,                    OLD_VALUE" +
                        "              FROM " + challanLogTable + "" +
                        "              ORDER BY CHALLAN_SL_NO, CORRECTION_ID ";


                // tmp summary table creation (DEDUCTEE)
                deducteeLogTable = "TMP_CORRECTION_DEDUCTEE_LOG_" + System.String.Format("{0:ddMMyy}", System.DateTime.Now.Date) + "_" + System.String.Format("{0:HHmmss}", System.DateTime.Now) + "_" + Classes.TDSMAN.T_pProductSerial;

                //create TMP_CORRECTION_DEDUCTEE_LOG
                strSQL = "CREATE TABLE " + deducteeLogTable + "(" +

                       cmnService.J_GetDataType("CORRECTION_ID", Classes.J_Identity.YES) + "," +
                       cmnService.J_GetDataType("BATCH_HEADER_ID", Classes.J_ColumnType.Integer) + "," +
                       cmnService.J_GetDataType("CHALLAN_ID", Classes.J_ColumnType.Integer) + "," +
                       cmnService.J_GetDataType("DEDUCTEE_SL_NO", Classes.J_ColumnType.Integer) + "," +
                       cmnService.J_GetDataType("FIELD", Classes.J_ColumnType.String, 255) + "," +
                       cmnService.J_GetDataType("NEW_VALUE", Classes.J_ColumnType.String, 255) + "," +
                       cmnService.J_GetDataType("OLD_VALUE", Classes.J_ColumnType.String, 255) + ")";

                dmlService.J_ExecSql(strSQL);

                //Insert CASH_BOOK_ENTRY 
                string[,] cashBookEntryNew ={

                        {"COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0", "F", "No", "T"},
                        {"COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1", "F", "Yes", "T"},
                     };

                string[,] cashBookEntryOld ={

                        {"COR_HDR_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0", "F", "No", "T"},
                        {"COR_HDR_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1", "F", "Yes", "T"},
                     };

                strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Provision Entry', " +
                              cmnService.J_SQLDBFormat(cashBookEntryNew, Classes.J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY_TRN, " +
                              cmnService.J_SQLDBFormat(cashBookEntryOld, Classes.J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY_HDR" +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_CHALLAN.TRN_CHALLAN_ID                   = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY        <> COR_HDR_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY";
                dmlService.J_ExecSql(strSQL);

                //Insert DEDUCTEE_NAME
                strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Deductee Name'," +
                             "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME," +
                             "COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_NAME" +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_CHALLAN.TRN_CHALLAN_ID                   = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME           <> COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_NAME";
                dmlService.J_ExecSql(strSQL);

                // Booleanised fields
                string[,] deducteeCodeNew ={

                       {"COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE = '01'", "F", "Company", "T"},
                       {"COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE = '02'", "F", "Non-Company", "T"}
                    };

                string[,] deducteeCodeOld ={

                       {"COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_CODE = '01'", "F", "Company", "T"},
                       {"COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_CODE = '02'", "F", "Non-Company", "T"}
                    };

                //Insert DEDUCTEE_CODE
                strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Deductee Code'," +
                              cmnService.J_SQLDBFormat(deducteeCodeNew, Classes.J_SQLColFormat.Case_End) + ", " +
                              cmnService.J_SQLDBFormat(deducteeCodeOld, Classes.J_SQLColFormat.Case_End) +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE           <> COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_CODE";
                dmlService.J_ExecSql(strSQL);

                //Insert DEDUCTEE_PAN
                strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Deductee PAN'," +
                             "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN," +
                             "COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_PAN" +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.PAN_UPDATION_INDICATOR  = " + J_Validn.J_Indicator_Y_N_One +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           <> COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_PAN";
                dmlService.J_ExecSql(strSQL);

                //Insert PAYMENT_DATE
                strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Payment Date', " +
                              cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) + ", " +
                              cmnService.J_SQLDBFormat("COR_HDR_DEDUCTEE_DETAILS.PAYMENT_DATE", Classes.J_SQLColFormat.DateFormatDDMMYYYY) +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE           <> COR_HDR_DEDUCTEE_DETAILS.PAYMENT_DATE";
                dmlService.J_ExecSql(strSQL);

                //Insert PAYMENT_AMOUNT
                if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Payment Amount'," +
                             "CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS MONEY))," +
                             "CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS MONEY))" +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.PAYMENT_AMOUNT";
                else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Payment Amount'," +
                             "CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,'0.00'))," +
                             "CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,'0.00'))" +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.PAYMENT_AMOUNT";

                dmlService.J_ExecSql(strSQL);

                //Insert RATE
                if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Rate'," +
                             "CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.RATE AS MONEY))," +
                             "CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.RATE AS MONEY))" +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.RATE           <> COR_HDR_DEDUCTEE_DETAILS.RATE";
                else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Rate'," +
                             "CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.RATE,'0.00'))," +
                             "CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.RATE,'0.00'))" +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.RATE           <> COR_HDR_DEDUCTEE_DETAILS.RATE";

                dmlService.J_ExecSql(strSQL);

                //Insert TAX_AMOUNT
                if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Tax Amount'," +
                             "CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT AS MONEY))," +
                             "CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.TAX_AMOUNT AS MONEY))" +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.TAX_AMOUNT";
                else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Tax Amount'," +
                             "CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT,'0.00'))," +
                             "CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.TAX_AMOUNT,'0.00'))" +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.TAX_AMOUNT";

                dmlService.J_ExecSql(strSQL);

                //Insert SURCHARGE_AMOUNT
                if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Surcharge Amount'," +
                             "CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT AS MONEY))," +
                             "CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT AS MONEY))" +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT";
                else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Surcharge Amount'," +
                             "CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT,'0.00'))," +
                             "CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT,'0.00'))" +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT";

                dmlService.J_ExecSql(strSQL);

                //Insert CESS_AMOUNT
                if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Cess Amount'," +
                             "CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT AS MONEY))," +
                             "CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.CESS_AMOUNT AS MONEY))" +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.CESS_AMOUNT";
                else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Cess Amount'," +
                             "CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT,'0.00'))," +
                             "CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.CESS_AMOUNT,'0.00'))" +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.CESS_AMOUNT";

                dmlService.J_ExecSql(strSQL);

                //Insert TOTAL_AMOUNT
                if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Tax Deducted Amount'," +
                             "CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT AS MONEY))," +
                             "CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.TOTAL_AMOUNT AS MONEY))" +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.TOTAL_AMOUNT";
                else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Tax Deducted Amount'," +
                             "CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT,'0.00'))," +
                             "CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.TOTAL_AMOUNT,'0.00'))" +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.TOTAL_AMOUNT";

                dmlService.J_ExecSql(strSQL);

                //Insert TAX_DEPOSITED_AMOUNT
                if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Tax Deposited Amount'," +
                              "CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS MONEY))," +
                              "CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS MONEY))" +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT";
                else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Tax Deposited Amount'," +
                              "CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,'0.00'))," +
                              "CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,'0.00'))" +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT";

                dmlService.J_ExecSql(strSQL);


                if (TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 3) == "24Q")
                {
                    // Insert REASON_ID
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                  "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                         "COR_TRN_CHALLAN.SL_NO," +
                         "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                         "'Remarks'," +
                         "TRN_REASON.DESCRIPTION," +
                         "HDR_REASON.DESCRIPTION" +
                  " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                          "COR_TRN_CHALLAN," +
                          "COR_HDR_DEDUCTEE_DETAILS," +
                          "MST_REASON AS TRN_REASON," +
                          "MST_REASON AS HDR_REASON" +
                  " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID " +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID         = COR_TRN_CHALLAN.TRN_CHALLAN_ID " +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.REASON_ID              = TRN_REASON.REASON_ID" +
                  " AND     COR_HDR_DEDUCTEE_DETAILS.REASON_ID              = HDR_REASON.REASON_ID" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                   = 'U'" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID        = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.REASON_ID           <> COR_HDR_DEDUCTEE_DETAILS.REASON_ID";

                    dmlService.J_ExecSql(strSQL);
                }
                else if (TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 3) == "26Q")
                {
                    // Insert REASON_ID
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                  "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                         "COR_TRN_CHALLAN.SL_NO," +
                         "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                         "'Remarks'," +
                         "TRN_REASON.DESCRIPTION," +
                         "HDR_REASON.DESCRIPTION" +
                  " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                          "COR_TRN_CHALLAN," +
                          "COR_HDR_DEDUCTEE_DETAILS," +
                          "MST_REASON AS TRN_REASON," +
                          "MST_REASON AS HDR_REASON" +
                  " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID " +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID " +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.REASON_ID              = TRN_REASON.REASON_ID" +
                  " AND     COR_HDR_DEDUCTEE_DETAILS.REASON_ID              = HDR_REASON.REASON_ID" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.REASON_ID           <> COR_HDR_DEDUCTEE_DETAILS.REASON_ID";

                    dmlService.J_ExecSql(strSQL);
                }
                else if (TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 3) == "27Q")
                {
                    // Insert REASON_ID
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                  "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                         "COR_TRN_CHALLAN.SL_NO," +
                         "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                         "'Remarks'," +
                         "TRN_REASON.DESCRIPTION," +
                         "HDR_REASON.DESCRIPTION" +
                  " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                          "COR_TRN_CHALLAN," +
                          "COR_HDR_DEDUCTEE_DETAILS," +
                          "MST_REASON AS TRN_REASON," +
                          "MST_REASON AS HDR_REASON" +
                  " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID " +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.REASON_ID              = TRN_REASON.REASON_ID" +
                  " AND     COR_HDR_DEDUCTEE_DETAILS.REASON_ID              = HDR_REASON.REASON_ID" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.REASON_ID           <> COR_HDR_DEDUCTEE_DETAILS.REASON_ID";

                    dmlService.J_ExecSql(strSQL);

                    // tds_applicability_id
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                  "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                         "COR_TRN_CHALLAN.SL_NO," +
                         "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                         "'TDS Rate Act'," +
                         "TRN_MST_TDS_APPLICABILITY.TDS_APPLICABILITY_DESC," +
                         "HDR_MST_TDS_APPLICABILITY.TDS_APPLICABILITY_DESC" +
                  " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                          "COR_TRN_CHALLAN," +
                          "COR_HDR_DEDUCTEE_DETAILS," +
                          "MST_TDS_APPLICABILITY AS TRN_MST_TDS_APPLICABILITY," +
                          "MST_TDS_APPLICABILITY AS HDR_MST_TDS_APPLICABILITY" +
                  " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID    = TRN_MST_TDS_APPLICABILITY.TDS_APPLICABILITY_ID " +
                  " AND     COR_HDR_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID    = HDR_MST_TDS_APPLICABILITY.TDS_APPLICABILITY_ID " +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID    <> COR_HDR_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID";

                    dmlService.J_ExecSql(strSQL);

                    // Insert REMITTANCE_ID
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                  "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                         "COR_TRN_CHALLAN.SL_NO," +
                         "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                         "'Remittance'," +
                         "TRN_MST_REMITTANCE.REMITTANCE_DESC," +
                         "HDR_MST_REMITTANCE.REMITTANCE_DESC" +
                  " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                          "COR_TRN_CHALLAN," +
                          "COR_HDR_DEDUCTEE_DETAILS," +
                          "MST_REMITTANCE AS TRN_MST_REMITTANCE," +
                          "MST_REMITTANCE AS HDR_MST_REMITTANCE" +
                  " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.REMITTANCE_ID           = TRN_MST_REMITTANCE.REMITTANCE_ID " +
                  " AND     COR_HDR_DEDUCTEE_DETAILS.REMITTANCE_ID           = HDR_MST_REMITTANCE.REMITTANCE_ID " +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.REMITTANCE_ID    <> COR_HDR_DEDUCTEE_DETAILS.REMITTANCE_ID";

                    dmlService.J_ExecSql(strSQL);

                    // Insert COUNTRY_ID
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                  "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                         "COR_TRN_CHALLAN.SL_NO," +
                         "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                         "'Country'," +
                         "TRN_MST_COUNTRY.COUNTRY_DESC," +
                         "HDR_MST_COUNTRY.COUNTRY_DESC" +
                  " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                          "COR_TRN_CHALLAN," +
                          "COR_HDR_DEDUCTEE_DETAILS," +
                          "MST_COUNTRY AS TRN_MST_COUNTRY," +
                          "MST_COUNTRY AS HDR_MST_COUNTRY" +
                  " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.COUNTRY_ID              = TRN_MST_COUNTRY.COUNTRY_ID " +
                  " AND     COR_HDR_DEDUCTEE_DETAILS.COUNTRY_ID              = HDR_MST_COUNTRY.COUNTRY_ID " +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.COUNTRY_ID    <> COR_HDR_DEDUCTEE_DETAILS.COUNTRY_ID";

                    dmlService.J_ExecSql(strSQL);

                    // Insert UNIQUE_ACKN
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                  "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                         "COR_TRN_CHALLAN.SL_NO," +
                         "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                         "'Unique Acknowledge No'," +
                         "COR_TRN_DEDUCTEE_DETAILS.UNIQUE_ACKN," +
                         "COR_HDR_DEDUCTEE_DETAILS.UNIQUE_ACKN" +
                  " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                          "COR_TRN_CHALLAN," +
                          "COR_HDR_DEDUCTEE_DETAILS " +
                  " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.UNIQUE_ACKN    <> COR_HDR_DEDUCTEE_DETAILS.UNIQUE_ACKN";

                    dmlService.J_ExecSql(strSQL);

                    // Insert MOBILE_NO
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                  "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                         "COR_TRN_CHALLAN.SL_NO," +
                         "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                         "'Mobile No'," +
                         "COR_TRN_DEDUCTEE_DETAILS.MOBILE_NO," +
                         "COR_HDR_DEDUCTEE_DETAILS.MOBILE_NO" +
                  " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                          "COR_TRN_CHALLAN," +
                          "COR_HDR_DEDUCTEE_DETAILS " +
                  " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.MOBILE_NO    <> COR_HDR_DEDUCTEE_DETAILS.MOBILE_NO";

                    dmlService.J_ExecSql(strSQL);

                    // Insert EMAIL
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                  "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                         "COR_TRN_CHALLAN.SL_NO," +
                         "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                         "'Email'," +
                         "COR_TRN_DEDUCTEE_DETAILS.EMAIL," +
                         "COR_HDR_DEDUCTEE_DETAILS.EMAIL" +
                  " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                          "COR_TRN_CHALLAN," +
                          "COR_HDR_DEDUCTEE_DETAILS " +
                  " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.EMAIL    <> COR_HDR_DEDUCTEE_DETAILS.EMAIL";

                    dmlService.J_ExecSql(strSQL);

                    // Insert DEDUCTEE_TAX_ID
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                   "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                          "COR_TRN_CHALLAN.SL_NO," +
                          "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                          "'Tax Id'," +
                          "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_TAX_ID," +
                          "COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_TAX_ID" +
                   " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                           "COR_TRN_CHALLAN," +
                           "COR_HDR_DEDUCTEE_DETAILS " +
                   " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                   " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                   " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                   " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                   " AND     COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_TAX_ID    <> COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_TAX_ID";

                    dmlService.J_ExecSql(strSQL);

                    // Insert DEDUCTEE_ADDRESS
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                   "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                          "COR_TRN_CHALLAN.SL_NO," +
                          "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                          "'Address'," +
                          "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_ADDRESS," +
                          "COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_ADDRESS" +
                   " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                           "COR_TRN_CHALLAN," +
                           "COR_HDR_DEDUCTEE_DETAILS " +
                   " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                   " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                   " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                   " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                   " AND     COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_ADDRESS    <> COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_ADDRESS";

                    dmlService.J_ExecSql(strSQL);
                }
                else
                {
                    // Insert REASON_ID
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                  "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                         "COR_TRN_CHALLAN.SL_NO," +
                         "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                         "'Remarks'," +
                         "TRN_REASON.DESCRIPTION," +
                         "HDR_REASON.DESCRIPTION" +
                  " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                          "COR_TRN_CHALLAN," +
                          "COR_HDR_DEDUCTEE_DETAILS," +
                          "MST_REASON AS TRN_REASON," +
                          "MST_REASON AS HDR_REASON" +
                  " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID " +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID " +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.REASON_ID              = TRN_REASON.REASON_ID" +
                  " AND     COR_HDR_DEDUCTEE_DETAILS.REASON_ID              = HDR_REASON.REASON_ID" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                  " AND     COR_TRN_DEDUCTEE_DETAILS.REASON_ID           <> COR_HDR_DEDUCTEE_DETAILS.REASON_ID";

                    dmlService.J_ExecSql(strSQL);
                }

                //Insert GROSSING_UP_INDICATOR
                strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Grossing Up Indicator'," +
                             "COR_TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR," +
                             "COR_HDR_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR" +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR           <> COR_HDR_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR";
                dmlService.J_ExecSql(strSQL);

                //Insert TOT_VALUE_PURCHASE
                if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Total Value Purchase'," +
                             "CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE AS MONEY))," +
                             "CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE AS MONEY))" +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE           <> COR_HDR_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE";
                else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                    strSQL = "INSERT INTO " + deducteeLogTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +

                      "SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "COR_TRN_CHALLAN.SL_NO," +
                             "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "'Total Value Purchase'," +
                             "CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE,'0.00'))," +
                             "CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE,'0.00'))" +
                      " FROM    COR_TRN_DEDUCTEE_DETAILS," +
                              "COR_TRN_CHALLAN," +
                              "COR_HDR_DEDUCTEE_DETAILS" +
                      " WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                      " AND     COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE           <> COR_HDR_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE";

                dmlService.J_ExecSql(strSQL);

                //Display TMP_CORRECTION_DEDUCTEE_LOG
                deducteeLogQuery = "SELECT CORRECTION_ID,                    BATCH_HEADER_ID,                    CHALLAN_ID,                    DEDUCTEE_SL_NO,                    FIELD,                    NEW_VALUE,                    OLD_VALUE" +
                        "              FROM " + deducteeLogTable + "              ORDER BY CHALLAN_ID, DEDUCTEE_SL_NO, CORRECTION_ID ";

                // Booleanised fields
                string[,] challanNoCase ={

                        {"COR_TRN_CHALLAN.CHALLAN_NO = ''", "F", 
                            "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
                        {"COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F", 
                            "COR_TRN_CHALLAN.CHALLAN_NO", "F"}
                     };

                // Booleanised fields
                string[,] challanRemarksCase ={

                        {"COR_TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "BE", "T"},
                        {"COR_TRN_CHALLAN.TOT_TAX    = 0 ", "F", "NIL", "T"}
                     };

                // Booleanised fields
                string[,] challanModeCase ={

                        {"COR_TRN_CHALLAN.MODE ='C9'", "F", "Add", "T"},
                        {"COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = 1 ", "F", "Update", "T"},
                        {"COR_TRN_CHALLAN.MODE ='' AND COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = 0 ", "T", "", "T"}
                     };

                // Added challans
                challanSummaryQuery = "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID AS COMPANY_ID," +
                              "COR_TRN_CHALLAN.TRN_CHALLAN_ID                AS CHALLAN_ID," +
                              "COR_TRN_CHALLAN.SL_NO                         AS SL_NO," +
                              "COR_HDR_BATCH.FORM_NO                         AS FORM_NO," +
                              "COR_HDR_BATCH.QTR                             AS QTR," +
                            " " + cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE", Classes.J_ColumnType.Date, Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEPOSIT_DATE," +
                            " " + cmnService.J_SQLDBFormat(challanModeCase, Classes.J_SQLColFormat.Case_End) + " AS CHALLAN_MODE," +
                              "COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR    AS CHALLAN_UPDATION_INDICATOR," +
                              "MST_SECTION.SECTION_ID                        AS SECTION_ID," +
                              "MST_SECTION.SECTION_NO                        AS SECTION_NO," +
                              "MST_SECTION.SECTION_DESCRIPTION               AS SECTION_DESCRIPTION," +
                              "COR_TRN_CHALLAN.BSR_CODE                      AS BSR_CODE," +
                            " " + cmnService.J_SQLDBFormat(challanNoCase, Classes.J_SQLColFormat.Case_End) + " AS CHALLAN_NO," +
                              "COR_TRN_CHALLAN.CHEQUE_NO                     AS CHEQUE_NO," +
                              "COR_TRN_CHALLAN.TDS                           AS TDS," +
                              "COR_TRN_CHALLAN.SURCHARGE                     AS SURCHARGE," +
                              "COR_TRN_CHALLAN.EDUCATION_CESS                AS EDUCATION_CESS," +
                              "COR_TRN_CHALLAN.OTHERS                        AS OTHERS," +
                              "COR_TRN_CHALLAN.INTEREST                      AS INTEREST," +
                              "COR_TRN_CHALLAN.TOT_TAX                       AS TOT_TAX," +
                            " " + cmnService.J_SQLDBFormat(challanRemarksCase, Classes.J_SQLColFormat.Case_End) + " AS REMARKS," +
                              "COR_TRN_CHALLAN.INTEREST_ALLOCATED            AS INTEREST_ALLOCATED," +
                              "COR_TRN_CHALLAN.OTHERS_ALLOCATED              AS OTHERS_ALLOCATED" +
                      " FROM   (((COR_TRN_CHALLAN LEFT JOIN MST_SECTION " +
                                 "ON COR_TRN_CHALLAN.SECTION_ID   = MST_SECTION.SECTION_ID)" +
                                 " INNER JOIN COR_HDR_BATCH " +
                                 "ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_CHALLAN.BATCH_HEADER_ID)" +
                                 " INNER JOIN COR_TRN_COMPANY " +
                                 "ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID)" +
                      " WHERE COR_HDR_BATCH.BATCH_HEADER_ID             = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                      " AND    COR_TRN_CHALLAN.MODE                      = 'C9'" +
                      " ORDER BY COR_TRN_CHALLAN.TRN_CHALLAN_ID";

                // Booleanised fields
                string[,] deducteeChallanNoCase ={

                        {"COR_TRN_CHALLAN.CHALLAN_NO = ''", "F",
                            "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F"},
                        {"COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''", "F",
                            "COR_TRN_CHALLAN.CHALLAN_NO", "F"}
                     };

                // Booleanised fields
                string[,] challanNoTextCase ={

                        {"COR_TRN_CHALLAN.BOOK_ENTRY = 1 ", "F",
                            "TRANSFER_VOUCHER_NO", "T"},
                        {"COR_TRN_CHALLAN.BOOK_ENTRY = 0 ", "F",
                            "CHALLAN_NO", "T"}
                     };
                // Booleanised fields
                string[,] deducteeModeCase ={

                        {"COR_TRN_DEDUCTEE_DETAILS.MODE ='U'", "F", "Update", "T"},
                        {"COR_TRN_DEDUCTEE_DETAILS.MODE ='D'", "F", "Delete", "T"},
                        {"COR_TRN_DEDUCTEE_DETAILS.MODE ='A'", "F", "Add", "T"},
                        {"COR_TRN_DEDUCTEE_DETAILS.MODE ='O'", "F", "Add", "T"},
                        {"COR_TRN_DEDUCTEE_DETAILS.PAN_UPDATION_INDICATOR = 1 ", "F", "Update", "T"}
                     };

                deducteeAddDeleteQuery = "SELECT COR_TRN_COMPANY.TRN_COMPANY_ID AS COMPANY_ID," +
                                    "COR_TRN_COMPANY.COMPANY_NAME                    AS COMPANY_NAME," +
                                    "COR_TRN_COMPANY.TAN_NO                          AS TAN_NO," +
                                    "COR_TRN_CHALLAN.TRN_CHALLAN_ID                  AS CHALLAN_ID," +
                                    "" + cmnService.J_SQLDBFormat(deducteeChallanNoCase, Classes.J_SQLColFormat.Case_End) + " AS CHALLAN_NO," +
                                    "" + cmnService.J_SQLDBFormat(challanNoTextCase, Classes.J_SQLColFormat.Case_End) + " AS CHALLAN_NO_TEXT," +
                                    "COR_TRN_CHALLAN.BSR_CODE                        AS BSR_CODE," +
                                    "COR_TRN_DEDUCTEE_DETAILS.SL_NO                  AS DEDUCTEE_SL_NO," +
                                    "" + cmnService.J_SQLDBFormat(deducteeModeCase, Classes.J_SQLColFormat.Case_End) + " AS MODE," +
                                    "" + cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE", Classes.J_ColumnType.Date, Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEPOSIT_DATE," +
                                    "COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID AS TRN_DEDUCTEE_DETAIL_ID," +
                                    "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME          AS DEDUCTEE_NAME," +
                                    "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS DEDUCTEE_PAN," +
                                    "" + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", Classes.J_ColumnType.Date, Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEDUCTED_DATE," +
                                    "MST_SECTION.SECTION_NO                          AS SECTION_NO," +
                                    "COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT         AS PAYMENT_AMOUNT," +
                                    "COR_TRN_DEDUCTEE_DETAILS.RATE                   AS RATE," +
                                    "COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT             AS TAX_AMOUNT," +
                                    "COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT       AS SURCHARGE_AMOUNT," +
                                    "COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT            AS CESS_AMOUNT," +
                                    "COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT           AS TOTAL_AMOUNT," +
                                    "COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT   AS TAX_DEPOSITED_AMOUNT," +
                                    "MST_REASON.REASON                               AS NON_DEDUCTION_FLAG," +
                                    "COR_TRN_DEDUCTEE_DETAILS.PAN_UPDATION_INDICATOR AS PAN_UPDATION_INDICATOR" +
                     " FROM   ((((COR_TRN_CHALLAN INNER JOIN COR_TRN_DEDUCTEE_DETAILS " +
                                "ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)" +
                                " INNER JOIN COR_TRN_COMPANY " +
                                "ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_TRN_CHALLAN.BATCH_HEADER_ID)" +
                                " LEFT JOIN MST_SECTION " +
                                "ON COR_TRN_CHALLAN.SECTION_ID      = MST_SECTION.SECTION_ID)" +
                                " LEFT JOIN MST_REASON " +
                                "ON COR_TRN_DEDUCTEE_DETAILS.REASON_ID      = MST_REASON.REASON_ID)" +
                     " WHERE  COR_TRN_COMPANY.BATCH_HEADER_ID= " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                     " AND    COR_TRN_DEDUCTEE_DETAILS.MODE IN ('A','D','O')" +
                     " ORDER BY COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID";

                // Recalculate salary totals
                strSQL = "UPDATE COR_TRN_SALARY_DETAILS     " +
                   " SET TAX_PAYABLE_AGGREGATE = TAX_TOTAL_INCOME + SCHG_TOTAL_INCOME + ECESS_TOTAL_INCOME" +
                   " WHERE  BATCH_HEADER_ID  = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);
                dmlService.J_ExecSql(strSQL);

                strSQL = "UPDATE COR_TRN_SALARY_DETAILS     " +
                         " SET    TS_GS_TOTAL      = TS_GS_SEC_17_1 + TS_GS_SEC_17_2 + TS_GS_SEC_17_3     " +
                         " WHERE  BATCH_HEADER_ID  = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);

                dmlService.J_ExecSql(strSQL);

                // Booleanised fields
                string[,] employeeCategoryCase ={

                        {"COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'G'", "F", "G - General", "T"},
                        {"COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'W'", "F", "W - Female", "T"},
                        {"COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'S'", "F", "S - Senior Citizen", "T"},
                        {"COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'O'", "F", "O - Very Senior Citizen", "T"}
                     };

                // Booleanised fields
                string[,] salaryModeCase ={

                        {"COR_TRN_SALARY_DETAILS.MODE ='D'", "F", "Delete", "T"},
                        {"COR_TRN_SALARY_DETAILS.MODE ='A'", "F", "Add", "T"},
                        {"COR_TRN_SALARY_DETAILS.PAN_UPDATION_INDICATOR = 1 ", "F", "PAN Update", "T"}
                     };

                // Booleanised fields
                string[,] sec80DedAmountCase ={

                        {"COR_HDR_BATCH.ASST_ID >= 8", "F", "COR_TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT", "F"},
                        {"COR_HDR_BATCH.ASST_ID >= 6 AND COR_HDR_BATCH.ASST_ID <= 7", "F", "COR_TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT", "F"}
                     };

                // Booleanised fields
                string[,] sec80DedTextCase ={

                        {"COR_HDR_BATCH.ASST_ID >= 8", "F", "Deductions U/s 80CCG :", "T"},
                        {"COR_HDR_BATCH.ASST_ID < 8", "F", 
                            "Deductions U/s 80CCF :", "T"}
                    };

                salaryDetailsQuery = "SELECT COR_TRN_SALARY_DETAILS.TRN_SALARY_DETAILS_ID          AS TRN_SALARY_DETAILS_ID," +
                              "" + cmnService.J_SQLDBFormat(salaryModeCase, Classes.J_SQLColFormat.Case_End) + " AS MODE," +
                              "COR_TRN_SALARY_DETAILS.SL_NO                          AS SL_NO," +
                              "COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME                  AS EMPLOYEE_NAME," +
                              "COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN                   AS EMPLOYEE_PAN," +
                           " " + cmnService.J_SQLDBFormat(employeeCategoryCase, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + " AS CATEGORY," +
                           " " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.FROM_DATE", Classes.J_ColumnType.Date, Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS FROM_DATE," +
                           " " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.TO_DATE", Classes.J_ColumnType.Date, Classes.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS TO_DATE," +
                              "COR_TRN_SALARY_DETAILS.TS_BALANCE                     AS TS_BALANCE," +
                              "COR_TRN_SALARY_DETAILS.US_16_EA                       AS US_16_EA," +
                              "COR_TRN_SALARY_DETAILS.US_16_TE                       AS US_16_TE," +
                              "COR_TRN_SALARY_DETAILS.US_16_AGGREGATE                AS US_16_AGGREGATE," +
                              "COR_TRN_SALARY_DETAILS.INCOME_CHARGEABLE              AS INCOME_CHARGEABLE," +
                              "COR_TRN_SALARY_DETAILS.AIS_Total                      AS AIS_Total," +
                              "COR_TRN_SALARY_DETAILS.GROSS_TOTAL_INCOME             AS GROSS_TOTAL_INCOME," +
                              "COR_TRN_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT AS CVIA_SEC80CCE_TOTAL_DED_AMOUNT," +
                              "COR_TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL             AS CVIA_OTH_DED_TOTAL," +
                              "COR_TRN_SALARY_DETAILS.CVIA_DED_TOTAL                 AS CVIA_DED_TOTAL," +
                              "COR_TRN_SALARY_DETAILS.TOTAL_INCOME                   AS TOTAL_INCOME," +
                              "COR_TRN_SALARY_DETAILS.TAX_TOTAL_INCOME               AS TAX_TOTAL_INCOME," +
                              "COR_TRN_SALARY_DETAILS.SCHG_TOTAL_INCOME              AS SCHG_TOTAL_INCOME," +
                              "COR_TRN_SALARY_DETAILS.ECESS_TOTAL_INCOME             AS ECESS_TOTAL_INCOME," +
                              "COR_TRN_SALARY_DETAILS.TAX_PAYABLE_AGGREGATE          AS TAX_PAYABLE_AGGREGATE," +
                              "COR_TRN_SALARY_DETAILS.US_89_LESS                     AS US_89_LESS," +
                              "COR_TRN_SALARY_DETAILS.TAX_PAYABLE                    AS TAX_PAYABLE," +
                              "COR_TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED             AS TOTAL_TDS_DEDUCTED," +
                              "COR_TRN_SALARY_DETAILS.SHORTFALL_TAX                  AS SHORTFALL_TAX," +
                              "COR_TRN_SALARY_DETAILS.PAN_UPDATION_INDICATOR         AS PAN_UPDATION_INDICATOR," +
                             " " + cmnService.J_SQLDBFormat(sec80DedAmountCase, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + " AS CVIA_SEC80CCF_DED_AMOUNT," +
                              "COR_HDR_BATCH.ASST_ID," +
                              "" + cmnService.J_SQLDBFormat(sec80DedTextCase, Classes.J_SQLColFormat.Case_End, Classes.J_ElsePart.YES) + " AS CVIA_SEC80CCF_DED_TEXT," +
                              "COR_TRN_SALARY_DETAILS.TS_GS_TOTAL                    AS TS_GS_TOTAL," +
                              "COR_TRN_SALARY_DETAILS.SEC10_TOTAL_AMOUNT             AS SEC10_TOTAL_AMOUNT," +
                              "COR_TRN_SALARY_DETAILS.US_16_IA                       AS US_16_IA" +
                              " FROM   COR_HDR_BATCH," +
                                      "COR_TRN_SALARY_DETAILS" +
                              " WHERE  COR_HDR_BATCH.BATCH_HEADER_ID    = COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID" +
                              " AND    COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID  = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             " AND    COR_HDR_BATCH.FORM_NO    = '24Q'" +
                              " AND    COR_HDR_BATCH.QTR        = 'Q4'" +
                              " AND   (COR_TRN_SALARY_DETAILS.MODE    <> ''" +
                              " OR     COR_TRN_SALARY_DETAILS.PAN_UPDATION_INDICATOR = 1) " +
                              " ORDER BY COR_TRN_SALARY_DETAILS.TRN_SALARY_DETAILS_ID";


                string faYearQuery = "SELECT FA_YEAR " +
                    "     FROM   COR_HDR_BATCH," +
                          "MST_ASSESSMENT" +
                    " WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID" +
                    " AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);

                strQueryString =
                    "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID               AS COMPANY_ID," +
                    "COR_TRN_COMPANY.BATCH_HEADER_ID              AS BATCH," +
                    "COR_TRN_COMPANY.COMPANY_NAME                 AS COMPANY," +
                    "COR_TRN_COMPANY.TAN_NO                       AS TAN," +
                    "COR_HDR_BATCH.FORM_NO                        AS FORM," +
                    "COR_HDR_BATCH.QTR                            AS QTR," +
                    "" + batchUpdateIndicator + "          AS BATCH_UPDATE," +
                    "'" + batchUpdateValue + "'         AS BATCH_UPDATE_VALUE," +
                    "" + challanUpdates + "        AS CHALLAN_UPDATES," +
                    "" + deducteeUpdates + "                   AS DEDUCTEE_UPDATES," +
                    "" + totalC3Changes + "                   AS TOTAL_C3_CHANGES," +
                    "" + deducteeAddDelete + "                 AS DEDUCTEE_ADD_DELETE," +
                    "" + panUpdates + "                 AS PAN_UPDATES," +
                    "" + newChallanAdded + "            AS NEW_CHALLAN_ADDED," +
                    "" + deducteesAddedNewChallan + "           AS DEDUCTEES_ADDED_NEW_CHALLAN," +
                    "" + salaryPanUpdates + "               AS SD_PAN_UPDATES," +
                    "" + salaryUpdates + "                  AS SD_UPDATES" +
            " FROM    COR_TRN_COMPANY," +
                    "COR_HDR_BATCH" +
            " WHERE   COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID" +
            " AND     COR_HDR_BATCH.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ";

                string[,] reportParameters = {

                {"ReportTitle", "Form No. " + TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 3) + " - Correction Log"},
                {"HeaderCompanyName", cmnService.J_GenerateDataGridViewSelectedId(grdvDescription, 5)},
                {"HeaderTAN", cmnService.J_GenerateDataGridViewSelectedId(grdvDescription, 6)},
                {"HeaderFromToDate", "From : " + TdsMan.T_ReturnQuarterStartDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 4),
                                        TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 2)) +
                                " To : " +  TdsMan.T_ReturnQuarterEndDate(TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 4),
                                        TdsMan.T_GenerateDataGridViewSelectedItem(grdvDescription, 2))},
                {"HeaderFAYear", "" + Convert.ToString(dmlService.J_ExecSqlReturnScalar(faYearQuery)) + ""}

            };

                J_PreviewReportRDLC6DataSet(
                  "\\Reports\\crCorrectionLog.rdlc",
                  "DataSet1", strQueryString,
                  "DataSet2", companyLogQuery,
                  "DataSet3", challanLogQuery,
                  "DataSet4", deducteeLogQuery,
                  "DataSet5", deducteeAddDeleteQuery,
                  "DataSet6", salaryDetailsQuery,
                  reportParameters
                  );

                // Drop Tables 
                strSQL = " DROP TABLE " + companyLogTable + " ";
                dmlService.J_ExecSql(strSQL);

                strSQL = " DROP TABLE " + challanLogTable + " ";
                dmlService.J_ExecSql(strSQL);

                strSQL = " DROP TABLE " + deducteeLogTable + " ";
                dmlService.J_ExecSql(strSQL);
            }
            catch (Exception e)
            {
                cmnService.J_UserMessage(e.Message);
            }

        }
    }
}
