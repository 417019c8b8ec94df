/*
 * Copies a company's master record into a per-return snapshot, and fills the return form's
 * controls from either that snapshot or the master record. LoadBasicDetails picks the source from
 * BasicInfoId: zero reads MST_COMPANY live, and any other value reads TRN_COMPANY_INFO, first
 * calling InsertCompanyBasicInfo when no snapshot row with that id exists. InsertCompanyBasicInfo
 * reads the company chosen in cmbCompany and writes one TRN_COMPANY_INFO row tagged with the id,
 * that company and the global T_pGroupId. Both methods build their SQL in the shared strSQL field
 * and run it through dmlService, so each overwrites what the other left there. After a row is
 * shown, a financial-year check against MST_COMPANY sets the salary button captions.
 */
#pragma warning disable IDE1006 // Naming Styles

namespace TDSMAN.FormTrn
{
    using global::TDSMAN.FormGen;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class TrnRegularReturn : GenForm
    {
        // General procedures used in this form
        #region General procedures used in this form


        private void InsertCompanyBasicInfo(long BasicInfoId)
        {
            // Stays null until the query runs. The method returns early if the service hands back
            // null, so the Close and Dispose calls below only run on a reader that was actually
            // returned.
            IDataReader DataReader = null;

            // Each local starts empty or zero. If the query returns no row, the locals keep these
            // defaults and the INSERT below still runs, writing a row of empty strings and zero
            // ids for the selected company.
            string strCN_TanNo = "";     // C=CompanyInfo ,N=New
            string strCN_PanNo = "";
            string strCN_CompanyName = "";
            string strCN_Branch = "";
            // Id values are held as long so they can be concatenated unquoted into the VALUES
            // list, while every string local is wrapped in quotes there.
            long intCN_CategoryId = 0L;
            long intCN_MinistryId = 0L;
            string strCN_MinistryOther = "";
            string strCN_Address1 = "";
            string strCN_Address2 = "";
            string strCN_Address3 = "";
            string strCN_Address4 = "";
            string strCN_Address5 = "";
            long lngCN_StateId = 0L;
            string strCN_PinCode = "";
            string strCN_STD = "";
            string strCN_Phone = "";
            string strCN_Email = "";
            string strCN_PersonName = "";
            string strCN_Designation = "";
            string strCN_FatherName = "";

            // The P-prefixed locals mirror the P_ columns of MST_COMPANY and are copied one to one
            // into the same-named TRN_COMPANY_INFO columns.
            string strCN_PAddress1 = "";
            string strCN_PAddress2 = "";
            string strCN_PAddress3 = "";
            string strCN_PAddress4 = "";
            string strCN_PAddress5 = "";
            long lngCN_PStateId = 0L;
            string strCN_PPinCode = "";
            string strCN_PPhone = "";
            string strCN_PSTD = "";
            string strCN_PEmail = "";
            string strCN_PMobile = "";
            string strCN_PAOCode = "";
            string strCN_PAORegNo = "";
            string strCN_DDOCode = "";
            string strCN_DDORegNo = "";
            // D_STATE_ID is matched with a LEFT JOIN in the query below, so a company whose value
            // has no matching state row still yields a row here.
            long lngCN_DStateId = 0L;

            // These locals were read by the same single query and are written after the P_ group,
            // in the same order as the INSERT column list.
            string strCN_TanRegNo = "";
            string strCN_AltSTD = "";
            string strCN_AltPhone = "";
            string strCN_AltEmail = "";
            string strCN_PAltSTD = "";
            string strCN_PAltPhone = "";
            string strCN_PAltEmail = "";
            string strCN_P_PAN = "";
            string strCN_GSTN = "";
            string strCN_ForSection = "";

            // C=CompanyInfo ,N=New
            strSQL = "SELECT  MST_COMPANY.COMPANY_ID            AS COMPANY_ID, " + "        MST_COMPANY.COMPANY_NAME          AS COMPANY_NAME, " + "        MST_COMPANY.TAN_NO                AS TAN_NO, " + "        MST_COMPANY.PAN_NO                AS PAN_NO, " + "        MST_COMPANY.BRANCH_DIV            AS BRANCH_DIV, " + "        MST_COMPANY.D_CATEGORY_ID         AS D_CATEGORY_ID, " + "        MST_CATEGORY.CATEGORY_DESCRIPTION AS CATEGORY_DESCRIPTION, " + "        MST_CATEGORY.CATEGORY_CODE        AS CATEGORY_CODE, " + "        MST_COMPANY.FILE_PREFIX           AS FILE_PREFIX, " + "        MST_COMPANY.ADDRESS1              AS ADDRESS1, " + "        MST_COMPANY.ADDRESS2              AS ADDRESS2, " + "        MST_COMPANY.ADDRESS3              AS ADDRESS3, " + "        MST_COMPANY.ADDRESS4              AS ADDRESS4, " + "        MST_COMPANY.ADDRESS5              AS ADDRESS5, " + "        MST_COMPANY.STATE_ID              AS STATE_ID, " + "        MST_STATE.STATE_NAME              AS STATE_NAME, " + "        MST_COMPANY.PIN_CODE              AS PIN_CODE, " + "        MST_COMPANY.STD                   AS STD, " + "        MST_COMPANY.PHONE                 AS PHONE, " + "        MST_COMPANY.EMAIL                 AS EMAIL, " + "        MST_COMPANY.PERSON_NAME           AS PERSON_NAME, " + "        MST_COMPANY.DESIGNATION           AS DESIGNATION, " + "        MST_COMPANY.FATHER_NAME           AS FATHER_NAME, " + "        MST_COMPANY.P_ADDRESS1            AS P_ADDRESS1, " + "        MST_COMPANY.P_ADDRESS2            AS P_ADDRESS2, " + "        MST_COMPANY.P_ADDRESS3            AS P_ADDRESS3, " + "        MST_COMPANY.P_ADDRESS4            AS P_ADDRESS4, " + "        MST_COMPANY.P_ADDRESS5            AS P_ADDRESS5, " + "        MST_COMPANY.P_STATE_ID            AS P_STATE_ID, " + "        RP_STATE.STATE_NAME               AS RP_STATE_NAME, " + "        MST_COMPANY.P_PIN_CODE            AS P_PIN_CODE, " + "        MST_COMPANY.P_PHONE               AS P_PHONE, " + "        MST_COMPANY.P_STD                 AS P_STD, " + "        MST_COMPANY.P_EMAIL               AS P_EMAIL, " + "        MST_COMPANY.P_MOBILE              AS P_MOBILE, " + "        MST_COMPANY.PAO_CODE              AS PAO_CODE, " + "        MST_COMPANY.PAO_REG_NO            AS PAO_REG_NO, " + "        MST_COMPANY.DDO_CODE              AS DDO_CODE, " + "        MST_COMPANY.DDO_REG_NO            AS DDO_REG_NO, " + "        MST_COMPANY.D_STATE_ID            AS D_STATE_ID, " + "        D_STATE.STATE_NAME                AS D_STATE_NAME, " + "        MST_COMPANY.MINISTRY_ID           AS MINISTRY_ID, " + "        MST_MINISTRY.MINISTRY_NAME        AS MINISTRY_NAME, " + "        MST_COMPANY.MINISTRY_OTHER        AS MINISTRY_OTHER, " + "        MST_COMPANY.CIT_TDS_ADDRESS       AS CIT_TDS_ADDRESS, " + "        MST_COMPANY.CIT_TDS_CITY          AS CIT_TDS_CITY, " + "        MST_COMPANY.CIT_TDS_PINCODE       AS CIT_TDS_PINCODE, " + "        MST_COMPANY.TAN_REG_NO            AS TAN_REG_NO, " + "        MST_COMPANY.ALT_STD               AS ALT_STD, " + "        MST_COMPANY.ALT_PHONE             AS ALT_PHONE, " + "        MST_COMPANY.ALT_EMAIL             AS ALT_EMAIL, " + "        MST_COMPANY.P_ALT_STD             AS P_ALT_STD, " + "        MST_COMPANY.P_ALT_PHONE           AS P_ALT_PHONE, " + "        MST_COMPANY.P_ALT_EMAIL           AS P_ALT_EMAIL, " + "        MST_COMPANY.P_PAN                 AS P_PAN, " + "        MST_COMPANY.GSTN                  AS GSTN, " + "        MST_COMPANY.SECTION_194P_FLAG     AS SECTION_194P_FLAG " + // 194P - CendralizationOfDeduction NEwDevpBy-001 Start
                                                                                                                              "FROM    (((((MST_COMPANY " + "INNER JOIN MST_CATEGORY " + "             ON MST_COMPANY.D_CATEGORY_ID     = MST_CATEGORY.CATEGORY_ID) " + "     INNER JOIN MST_STATE " + "             ON MST_COMPANY.STATE_ID    = MST_STATE.STATE_ID) " + "     INNER JOIN MST_STATE AS RP_STATE " + "             ON MST_COMPANY.P_STATE_ID = RP_STATE.STATE_ID) " + "     LEFT JOIN  MST_STATE AS D_STATE " + "             ON MST_COMPANY.D_STATE_ID        = D_STATE.STATE_ID) " + "     LEFT JOIN  MST_MINISTRY " + "             ON MST_COMPANY.MINISTRY_ID       = MST_MINISTRY.MINISTRY_ID) " + "      WHERE   MST_COMPANY.COMPANY_ID      = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany,cmbCompany.SelectedIndex) + " ";
            // The company id in the WHERE clause is the item data of the selected cmbCompany
            // entry, not a parameter, so this method snapshots the company chosen in the combo.
            // The three INNER JOINs drop the company row when its category, STATE_ID or P_STATE_ID
            // has no match, which leaves every local at its default; the two LEFT JOINs never drop
            // it.
            DataReader = dmlService.J_ExecSqlReturnReader(strSQL);
            // Returning here skips the INSERT, so no snapshot row is created and the later SELECT
            // in LoadBasicDetails finds nothing for this id.
            if (DataReader is null)
                return;
            // Each row overwrites every local, so with more than one row the last row's values are
            // inserted, and with none the defaults are.
            while (DataReader.Read())
            {
                // Convert.ToString turns a DBNull column into an empty string, so a NULL in the
                // master record is stored as '' in the snapshot rather than as NULL.
                strCN_TanNo = Convert.ToString(DataReader["TAN_NO"]);
                strCN_PanNo = Convert.ToString(DataReader["PAN_NO"]);
                strCN_CompanyName = Convert.ToString(DataReader["COMPANY_NAME"]);
                strCN_Branch = Convert.ToString(DataReader["BRANCH_DIV"]);
                // Numeric ids go through J_ReturnInt32Value on their text form, so a DBNull id
                // reaches it as an empty string; the result is then held in a long.
                intCN_CategoryId = cmnService.J_ReturnInt32Value(Convert.ToString(DataReader["D_CATEGORY_ID"]));
                intCN_MinistryId = cmnService.J_ReturnInt32Value(Convert.ToString(DataReader["MINISTRY_ID"]));
                strCN_MinistryOther = Convert.ToString(DataReader["MINISTRY_OTHER"]);
                strCN_Address1 = Convert.ToString(DataReader["ADDRESS1"]);
                strCN_Address2 = Convert.ToString(DataReader["ADDRESS2"]);
                strCN_Address3 = Convert.ToString(DataReader["ADDRESS3"]);
                strCN_Address4 = Convert.ToString(DataReader["ADDRESS4"]);
                strCN_Address5 = Convert.ToString(DataReader["ADDRESS5"]);
                lngCN_StateId = cmnService.J_ReturnInt32Value(Convert.ToString(DataReader["STATE_ID"]));
                strCN_PinCode = Convert.ToString(DataReader["PIN_CODE"]);
                strCN_STD = Convert.ToString(DataReader["STD"]);
                strCN_Phone = Convert.ToString(DataReader["PHONE"]);
                strCN_Email = Convert.ToString(DataReader["EMAIL"]);
                strCN_PersonName = Convert.ToString(DataReader["PERSON_NAME"]);
                strCN_Designation = Convert.ToString(DataReader["DESIGNATION"]);
                strCN_FatherName = Convert.ToString(DataReader["FATHER_NAME"]);
                strCN_PAddress1 = Convert.ToString(DataReader["P_ADDRESS1"]);
                strCN_PAddress2 = Convert.ToString(DataReader["P_ADDRESS2"]);
                strCN_PAddress3 = Convert.ToString(DataReader["P_ADDRESS3"]);
                strCN_PAddress4 = Convert.ToString(DataReader["P_ADDRESS4"]);
                strCN_PAddress5 = Convert.ToString(DataReader["P_ADDRESS5"]);
                lngCN_PStateId = cmnService.J_ReturnInt32Value(Convert.ToString(DataReader["P_STATE_ID"]));
                strCN_PPinCode = Convert.ToString(DataReader["P_PIN_CODE"]);
                strCN_PSTD = Convert.ToString(DataReader["P_STD"]);
                strCN_PPhone = Convert.ToString(DataReader["P_PHONE"]);
                strCN_PEmail = Convert.ToString(DataReader["P_EMAIL"]);
                strCN_PMobile = Convert.ToString(DataReader["P_MOBILE"]);
                strCN_PAOCode = Convert.ToString(DataReader["PAO_CODE"]);
                strCN_PAORegNo = Convert.ToString(DataReader["PAO_REG_NO"]);
                strCN_DDOCode = Convert.ToString(DataReader["DDO_CODE"]);
                strCN_DDORegNo = Convert.ToString(DataReader["DDO_REG_NO"]);
                lngCN_DStateId = cmnService.J_ReturnInt32Value(Convert.ToString(DataReader["D_STATE_ID"]));
                strCN_TanRegNo = Convert.ToString(DataReader["TAN_REG_NO"]);
                strCN_AltSTD = Convert.ToString(DataReader["ALT_STD"]);
                strCN_AltPhone = Convert.ToString(DataReader["ALT_PHONE"]);
                strCN_AltEmail = Convert.ToString(DataReader["ALT_EMAIL"]);
                strCN_PAltSTD = Convert.ToString(DataReader["P_ALT_STD"]);
                strCN_PAltPhone = Convert.ToString(DataReader["P_ALT_PHONE"]);
                strCN_PAltEmail = Convert.ToString(DataReader["P_ALT_EMAIL"]);
                strCN_P_PAN = Convert.ToString(DataReader["P_PAN"]);
                strCN_GSTN = Convert.ToString(DataReader["GSTN"]);
                // The flag is copied as text and later written quoted, like every other string
                // column.
                strCN_ForSection = Convert.ToString(DataReader["SECTION_194P_FLAG"]); // 194P - CendralizationOfDeduction NEwDevpBy-001 End
            }
            // The reader is released here, before strSQL is reused for the INSERT statement.
            DataReader.Close();
            DataReader.Dispose();

            // Columns and VALUES are listed in the same order, so adding a column means adding it
            // at the same position in both lists. Strings pass through J_ReplaceQuote and are
            // wrapped in single quotes, while ids are written bare. For id 42 and combo company 7
            // the text begins VALUES( 42, 7, followed by T_pGroupId and then the quoted TAN_NO.
            strSQL = "INSERT INTO TRN_COMPANY_INFO (" + "            BASIC_INFO_ID," + "            COMPANY_ID," + "            GROUP_ID," + "            TAN_NO," + "            PAN_NO," + "            COMPANY_NAME," + "            BRANCH_DIV," + "            D_CATEGORY_ID," + "            MINISTRY_ID," + "            MINISTRY_OTHER," + "            ADDRESS1," + "            ADDRESS2," + "            ADDRESS3," + "            ADDRESS4," + "            ADDRESS5," + "            STATE_ID," + "            PIN_CODE," + "            STD," + "            PHONE," + "            EMAIL," + "            PERSON_NAME," + "            DESIGNATION," + "            FATHER_NAME," + "            P_ADDRESS1," + "            P_ADDRESS2," + "            P_ADDRESS3," + "            P_ADDRESS4," + "            P_ADDRESS5," + "            P_STATE_ID," + "            P_PIN_CODE," + "            P_STD," + "            P_PHONE," + "            P_EMAIL," + "            P_MOBILE," + "            PAO_CODE," + "            PAO_REG_NO," + "            DDO_CODE," + "            DDO_REG_NO," + "            D_STATE_ID," + "            TAN_REG_NO," + "            ALT_STD," + "            ALT_PHONE," + "            ALT_EMAIL," + "            P_ALT_STD," + "            P_ALT_PHONE," + "            P_ALT_EMAIL," + "            P_PAN," + "            GSTN," + "            SECTION_194P_FLAG)" + "      VALUES( " + BasicInfoId + ", " + "             " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany,cmbCompany.SelectedIndex) + ", " + "             " + TDSMAN.Classes.TDSMAN.T_pGroupId + ",    " + "        '" + cmnService.J_ReplaceQuote(strCN_TanNo) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_PanNo) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_CompanyName) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_Branch) + "', " + "             " + intCN_CategoryId + ", " + "             " + intCN_MinistryId + ", " + "        '" + cmnService.J_ReplaceQuote(strCN_MinistryOther) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_Address1) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_Address2) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_Address3) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_Address4) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_Address5) + "', " + "             " + lngCN_StateId + ", " + "        '" + cmnService.J_ReplaceQuote(strCN_PinCode) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_STD) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_Phone) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_Email) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_PersonName) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_Designation) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_FatherName) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_PAddress1) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_PAddress2) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_PAddress3) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_PAddress4) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_PAddress5) + "', " + "             " + lngCN_PStateId + ", " + "        '" + cmnService.J_ReplaceQuote(strCN_PPinCode) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_PSTD) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_PPhone) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_PEmail) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_PMobile) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_PAOCode) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_PAORegNo) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_DDOCode) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_DDORegNo) + "', " + "             " + lngCN_DStateId + ", " + "        '" + cmnService.J_ReplaceQuote(strCN_TanRegNo) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_AltSTD) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_AltPhone) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_AltEmail) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_PAltSTD) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_PAltPhone) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_PAltEmail) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_P_PAN) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_GSTN) + "'," + "        '" + cmnService.J_ReplaceQuote(strCN_ForSection) + "')"; // 194P - CendralizationOfDeduction NEwDevpBy-001 start
            // The J_ExecSql result is the only failure signal, and either way the method returns
            // without telling its caller; LoadBasicDetails notices a missing row only when its own
            // SELECT comes back empty.
            if (!dmlService.J_ExecSql(strSQL))
                return;
        }

        /// <summary>
        /// Returns true after filling the form from the first matching row, or false after a
        /// message when no row matches or an exception is raised, and false without a message when
        /// the reader is null. Company filters the SELECT. A nonzero BasicInfoId switches the
        /// source to the snapshot table and adds a BASIC_INFO_ID filter.
        /// </summary>
        private bool LoadBasicDetails(long Company, long BasicInfoId)
        {

            // Declared outside the try so the catch block can release it when an exception is
            // thrown after it is assigned.
            IDataReader DataReader = null;
            // strTable is spliced into every column, join and filter of the SELECT, so this one
            // value decides which table all loaded fields come from.
            string strTable;

            // Everything, including the snapshot insert, runs inside the try, so an exception
            // anywhere is shown through J_UserMessage and turned into a false return.
            try
            {
                // C=Company ,T=Transaction(BasicInfo)
                if (BasicInfoId == 0L)
                {
                    // With BasicInfoId 0 the master table is read directly and no snapshot row is
                    // inserted.
                    strTable = "MST_COMPANY";
                }
                else
                {
                    // The snapshot is created on first load only: J_IsRecordExist prevents a
                    // second insert, so repeated loads of the same id reuse the first copy and
                    // later edits to MST_COMPANY do not reach it.
                    strTable = "TRN_COMPANY_INFO";
                    // The existence check filters only on BASIC_INFO_ID, while the inserted row
                    // takes its company from cmbCompany; the SELECT below finds that row only when
                    // Company equals the combo's item data.
                    if (!dmlService.J_IsRecordExist("TRN_COMPANY_INFO", "BASIC_INFO_ID = " + BasicInfoId))
                        InsertCompanyBasicInfo(BasicInfoId);
                }
                // One column list serves both tables, so TRN_COMPANY_INFO must carry every column
                // named here, including FILE_PREFIX and AIN_NO. Unlike the insert query this one
                // also reads STATE_CODE, RP_STATE_CODE, D_STATE_CODE and MINISTRY_CODE, which go
                // into form fields rather than controls.
                strSQL = "SELECT  " + strTable + ".COMPANY_ID            AS COMPANY_ID, " + "        " + strTable + ".COMPANY_NAME          AS COMPANY_NAME, " + "        " + strTable + ".TAN_NO                AS TAN_NO, " + "        " + strTable + ".PAN_NO                AS PAN_NO, " + "        " + strTable + ".BRANCH_DIV            AS BRANCH_DIV, " + "        " + strTable + ".D_CATEGORY_ID         AS D_CATEGORY_ID, " + "        MST_CATEGORY.CATEGORY_DESCRIPTION                 AS CATEGORY_DESCRIPTION, " + "        MST_CATEGORY.CATEGORY_CODE                        AS CATEGORY_CODE, " + "        " + strTable + ".FILE_PREFIX           AS FILE_PREFIX, " + "        " + strTable + ".ADDRESS1              AS ADDRESS1, " + "        " + strTable + ".ADDRESS2              AS ADDRESS2, " + "        " + strTable + ".ADDRESS3              AS ADDRESS3, " + "        " + strTable + ".ADDRESS4              AS ADDRESS4, " + "        " + strTable + ".ADDRESS5              AS ADDRESS5, " + "        " + strTable + ".STATE_ID              AS STATE_ID, " + "        MST_STATE.STATE_CODE                              AS STATE_CODE, " + "        MST_STATE.STATE_NAME                              AS STATE_NAME, " + "        " + strTable + ".PIN_CODE              AS PIN_CODE, " + "        " + strTable + ".STD                   AS STD, " + "        " + strTable + ".PHONE                 AS PHONE, " + "        " + strTable + ".EMAIL                 AS EMAIL, " + "        " + strTable + ".PERSON_NAME           AS PERSON_NAME, " + "        " + strTable + ".DESIGNATION           AS DESIGNATION, " + "        " + strTable + ".FATHER_NAME           AS FATHER_NAME, " + "        " + strTable + ".P_ADDRESS1            AS P_ADDRESS1, " + "        " + strTable + ".P_ADDRESS2            AS P_ADDRESS2, " + "        " + strTable + ".P_ADDRESS3            AS P_ADDRESS3, " + "        " + strTable + ".P_ADDRESS4            AS P_ADDRESS4, " + "        " + strTable + ".P_ADDRESS5            AS P_ADDRESS5, " + "        " + strTable + ".P_STATE_ID            AS P_STATE_ID, " + "        RP_STATE.STATE_CODE                               AS RP_STATE_CODE, " + "        RP_STATE.STATE_NAME                               AS RP_STATE_NAME, " + "        " + strTable + ".P_PIN_CODE            AS P_PIN_CODE, " + "        " + strTable + ".P_PHONE               AS P_PHONE, " + "        " + strTable + ".P_STD                 AS P_STD, " + "        " + strTable + ".P_EMAIL               AS P_EMAIL, " + "        " + strTable + ".P_MOBILE              AS P_MOBILE, " + "        " + strTable + ".PAO_CODE              AS PAO_CODE, " + "        " + strTable + ".PAO_REG_NO            AS PAO_REG_NO, " + "        " + strTable + ".DDO_CODE              AS DDO_CODE, " + "        " + strTable + ".DDO_REG_NO            AS DDO_REG_NO, " + "        " + strTable + ".D_STATE_ID            AS D_STATE_ID, " + "        D_STATE.STATE_CODE                                AS D_STATE_CODE, " + "        D_STATE.STATE_NAME                                AS D_STATE_NAME, " + "        " + strTable + ".MINISTRY_ID           AS MINISTRY_ID, " + "        MST_MINISTRY.MINISTRY_CODE                        AS MINISTRY_CODE, " + "        MST_MINISTRY.MINISTRY_NAME                        AS MINISTRY_NAME, " + "        " + strTable + ".MINISTRY_OTHER        AS MINISTRY_OTHER, " + "        " + strTable + ".AIN_NO                AS AIN_NO, " + "        " + strTable + ".TAN_REG_NO            AS TAN_REG_NO, " + "        " + strTable + ".ALT_STD               AS ALT_STD, " + "        " + strTable + ".ALT_PHONE             AS ALT_PHONE, " + "        " + strTable + ".ALT_EMAIL             AS ALT_EMAIL, " + "        " + strTable + ".P_ALT_STD             AS P_ALT_STD, " + "        " + strTable + ".P_ALT_PHONE           AS P_ALT_PHONE, " + "        " + strTable + ".P_ALT_EMAIL           AS P_ALT_EMAIL, " + "        " + strTable + ".P_PAN                 AS P_PAN, " + "        " + strTable + ".GSTN                  AS GSTN, " + "        " + strTable + ".SECTION_194P_FLAG     AS SECTION_194P_FLAG " + // 194P - CendralizationOfDeduction NEwDevpBy-001
                         "FROM    (((((" + strTable + " " + "INNER JOIN MST_CATEGORY " + "              ON " + strTable + ".D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID) " + "      INNER JOIN MST_STATE " + "              ON " + strTable + ".STATE_ID      = MST_STATE.STATE_ID) " + "      INNER JOIN MST_STATE AS RP_STATE " + "              ON " + strTable + ".P_STATE_ID    = RP_STATE.STATE_ID) " + "      LEFT JOIN  MST_STATE AS D_STATE " + "              ON " + strTable + ".D_STATE_ID    = D_STATE.STATE_ID) " + "      LEFT JOIN  MST_MINISTRY " + "              ON " + strTable + ".MINISTRY_ID   = MST_MINISTRY.MINISTRY_ID) " + "      WHERE   " + strTable + ".COMPANY_ID       = " + Company + " ";
                // The master table is filtered by company alone. For Company 7 and BasicInfoId 42
                // the WHERE clause becomes COMPANY_ID = 7 AND BASIC_INFO_ID = 42.
                if (BasicInfoId > 0L)
                    strSQL = strSQL + " AND " + strTable + ".BASIC_INFO_ID = " + BasicInfoId + " ";
                DataReader = dmlService.J_ExecSqlReturnReader(strSQL);

                // A null reader returns false without a message, unlike the empty-result path
                // further down.
                if (DataReader is null)
                    return false;
                // Only the first row is used: the reader is closed inside the loop and the method
                // returns true before a second Read is attempted.
                while (DataReader.Read())
                {
                    // Company name, TAN, PAN and category type are each written to two controls,
                    // so both places on the form show the same value.
                    lblDedEmpColName.Text = Convert.ToString(DataReader["COMPANY_NAME"]);
                    txtDedEmpColName.Text = Convert.ToString(DataReader["COMPANY_NAME"]);
                    txtResponsiblePersonName.Text = Convert.ToString(DataReader["PERSON_NAME"]);
                    txtTAN.Text = Convert.ToString(DataReader["TAN_NO"]);
                    txtPAN.Text = Convert.ToString(DataReader["PAN_NO"]);
                    // The display text joins code and description with " - "; code A with
                    // description Bank shows as "A - Bank", and a DBNull part shows as empty on
                    // its side.
                    txtType.Text = Convert.ToString(DataReader["CATEGORY_CODE"]) + " - " + Convert.ToString(DataReader["CATEGORY_DESCRIPTION"]);
                    // Raw ids go into text boxes as strings, so a DBNull id shows as an empty box.
                    txtDeductorTypeID.Text = Convert.ToString(DataReader["D_CATEGORY_ID"]);
                    txtMinistryId.Text = Convert.ToString(DataReader["MINISTRY_ID"]);
                    txtDeductorTypeStateID.Text = Convert.ToString(DataReader["D_STATE_ID"]);

                    txtTANNo.Text = Convert.ToString(DataReader["TAN_NO"]);
                    txtPANNo.Text = Convert.ToString(DataReader["PAN_NO"]);
                    txtDeductorType.Text = Convert.ToString(DataReader["CATEGORY_CODE"]) + " - " + Convert.ToString(DataReader["CATEGORY_DESCRIPTION"]);

                    txtBranch.Text = Convert.ToString(DataReader["BRANCH_DIV"]);
                    txtCompanyPrefix.Text = Convert.ToString(DataReader["FILE_PREFIX"]);
                    txtAddress1.Text = Convert.ToString(DataReader["ADDRESS1"]);
                    txtAddress2.Text = Convert.ToString(DataReader["ADDRESS2"]);
                    txtAddress3.Text = Convert.ToString(DataReader["ADDRESS3"]);
                    txtAddress4.Text = Convert.ToString(DataReader["ADDRESS4"]);
                    txtAddress5.Text = Convert.ToString(DataReader["ADDRESS5"]);
                    // Combos are set through Text by name rather than by index, and the matching
                    // code is kept in strStateCode, which no control on this path displays.
                    cmbState.Text = Convert.ToString(DataReader["STATE_NAME"]);
                    strStateCode = Convert.ToString(DataReader["STATE_CODE"]);
                    txtPIN.Text = Convert.ToString(DataReader["PIN_CODE"]);
                    txtSTD.Text = Convert.ToString(DataReader["STD"]);
                    txtPhone.Text = Convert.ToString(DataReader["PHONE"]);
                    txtEmail.Text = Convert.ToString(DataReader["EMAIL"]);
                    txtRPName.Text = Convert.ToString(DataReader["PERSON_NAME"]);
                    txtRPDesignation.Text = Convert.ToString(DataReader["DESIGNATION"]);
                    txtRPFatherName.Text = Convert.ToString(DataReader["FATHER_NAME"]);
                    txtRPAddress1.Text = Convert.ToString(DataReader["P_ADDRESS1"]);
                    txtRPAddress2.Text = Convert.ToString(DataReader["P_ADDRESS2"]);
                    txtRPAddress3.Text = Convert.ToString(DataReader["P_ADDRESS3"]);
                    txtRPAddress4.Text = Convert.ToString(DataReader["P_ADDRESS4"]);
                    txtRPAddress5.Text = Convert.ToString(DataReader["P_ADDRESS5"]);
                    // The responsible-person state uses the RP_STATE alias of MST_STATE, joined on
                    // P_STATE_ID, so its name and code are separate from the main state above.
                    cmbRPState.Text = Convert.ToString(DataReader["RP_STATE_NAME"]);
                    strRPStateCode = Convert.ToString(DataReader["RP_STATE_CODE"]);
                    txtRPPIN.Text = Convert.ToString(DataReader["P_PIN_CODE"]);
                    txtRPSTD.Text = Convert.ToString(DataReader["P_STD"]);
                    txtRPPhone.Text = Convert.ToString(DataReader["P_PHONE"]);
                    txtRPMobileNo.Text = Convert.ToString(DataReader["P_MOBILE"]);
                    txtRPEmail.Text = Convert.ToString(DataReader["P_EMAIL"]);
                    txtPAOCode.Text = Convert.ToString(DataReader["PAO_CODE"]);
                    txtPAORegNo.Text = Convert.ToString(DataReader["PAO_REG_NO"]);
                    txtDDOCode.Text = Convert.ToString(DataReader["DDO_CODE"]);
                    txtDDORegNo.Text = Convert.ToString(DataReader["DDO_REG_NO"]);
                    // D_STATE and MST_MINISTRY come from LEFT JOINs, so a record with no matching
                    // state or ministry still loads, leaving these names and codes empty.
                    cmbGovtDedState.Text = Convert.ToString(DataReader["D_STATE_NAME"]);
                    strDStateCode = Convert.ToString(DataReader["D_STATE_CODE"]);
                    strMinistryCode = Convert.ToString(DataReader["MINISTRY_CODE"]);
                    cmbMinistry.Text = Convert.ToString(DataReader["MINISTRY_NAME"]);
                    txtOtherMinistry.Text = Convert.ToString(DataReader["MINISTRY_OTHER"]);
                    txtAIN.Text = Convert.ToString(DataReader["AIN_NO"]);
                    txtTANRegNo.Text = Convert.ToString(DataReader["TAN_REG_NO"]);
                    txtAltSTD.Text = Convert.ToString(DataReader["ALT_STD"]);
                    txtAltPhone.Text = Convert.ToString(DataReader["ALT_PHONE"]);
                    txtAltEmail.Text = Convert.ToString(DataReader["ALT_EMAIL"]);
                    txtAltRPSTD.Text = Convert.ToString(DataReader["P_ALT_STD"]);
                    txtAltRPPhone.Text = Convert.ToString(DataReader["P_ALT_PHONE"]);
                    txtAltRPEmail.Text = Convert.ToString(DataReader["P_ALT_EMAIL"]);
                    txtRPPAN.Text = Convert.ToString(DataReader["P_PAN"]);
                    txtGSTN.Text = Convert.ToString(DataReader["GSTN"]);
                    // The flag shows as stored in the table that was read, which for a snapshot is
                    // the value copied when that snapshot was made.
                    lblAnnexureIII.Text = Convert.ToString(DataReader["SECTION_194P_FLAG"]); // 194P - CendralizationOfDeduction NEwDevpBy-001
                    // blnChkChanged is set only on this successful path, before the caption logic
                    // below runs.
                    blnChkChanged = true;
                    // The reader is closed inside the loop because the return below leaves it; the
                    // scalar query that follows then runs with no reader open.
                    DataReader.Close();
                    DataReader.Dispose();

                    // 194P - CendralizationOfDeduction NEwDevpBy-001 start
                    if (Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex) >= 17)
                    {
                        // This branch runs when the item data of the selected cmbFinancialYear is
                        // 17 or more. The flag is read again from MST_COMPANY for the combo's
                        // company, not from the table just loaded, so captions follow the current
                        // master flag even while a snapshot is shown.
                        var val = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT SECTION_194P_FLAG FROM MST_COMPANY WHERE COMPANY_ID = " + (Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCompany,cmbCompany.SelectedIndex))));
                        // Only the exact text "1" selects the longer captions; null, empty or any
                        // other value gives the plain Salary caption and leaves
                        // btn194PAnnexureIII's text unchanged.
                        if (val == "1")
                        {
                            btnSalaryDetail.Text = "Salary &Detail (Annexure II)";
                            btn194PAnnexureIII.Text = "Section 194P (Annexure III)";
                        }
                        else
                            btnSalaryDetail.Text = "Salary &Detail";
                    }
                    else
                        btnSalaryDetail.Text = "Salary &Detail";
                    // 194P - CendralizationOfDeduction NEwDevpBy-001 end

                    return true;
                }
                // Reached only when the first Read returned false, so the reader is still open and
                // is released here.
                DataReader.Close();
                DataReader.Dispose();

                // This message is the only signal to the user that no row matched the company and
                // id.
                cmnService.J_UserMessage("Data does not exist");
                // lngSearchId is reset to 0 only on this no-data path; the null-reader and
                // exception paths leave it unchanged.
                lngSearchId = 0L;
                return false;
            }
            catch (Exception ex)
            {
                // The null-conditional calls cover an exception thrown before the reader was
                // assigned, for example inside InsertCompanyBasicInfo or J_IsRecordExist.
                DataReader?.Close();
                DataReader?.Dispose();
                // Only the exception text is shown to the user, and false is returned, the same
                // result as a missing record.
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }

        #endregion
    }
}
