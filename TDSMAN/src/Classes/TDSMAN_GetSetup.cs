/*
 * Loads application settings from MST_SETUP into the shared T_ fields of the TDSMAN partial class.
 * In network mode with a positive T_MACHINE_ID the query is limited to that SETUPID; otherwise
 * every row is selected, but only the first row read is applied because the loop returns after it.
 * The reader runs on its own DMLService, while the backup reminder days come from a second query
 * on the shared dmlService. On an error the message is shown, fields assigned before the failure
 * keep their new values and the rest keep their old ones.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Windows.Forms;

namespace TDSMAN.Classes
{
    public sealed partial class TDSMAN
    {
        /// <summary>
        /// Turns each flag column into a bool by comparing its text with a single digit, so the
        /// outcome for NULL or unexpected values depends on which digit is tested. Tests against 1
        /// treat anything else as false, and tests against 0 treat anything else as true.
        /// Convert.ToString gives an empty string for a DBNull column, so a NULL flag is false in
        /// the first style and true in the second.
        /// </summary>
        public void GetSetup()
        {
            IDataReader reader = null;
            try
            {
                // Every column the loop reads by name must appear in this list, since the reader
                // only exposes the selected columns.
                strSQL = "" +
                "SELECT SetupId, " +
                "           PROXY_SETTINGS, " +
                "           HOST_ADDRESS, " +
                "           HOST_PORT, " +
                "           HOST_USER_NAME, " +
                "           HOST_PASSWORD, " +
                "           SHOW_BOOKMARK, " +
                "           SHOW_DEDUCTED_DATE, " +
                "           COPY_INTEREST_ALLOCATED, " +
                "           SHOW_NONSALARY_TDS_RATE, " +
                "           SHOW_ALLOCATED_FIELDS, " +
                "            SHOW_DEDUCTEE_COMPANY_WISE, " +
                "            PROHIBIT_ZERO_TAX_DEDUCTION, " +
                "            SHOW_REGULAR_DEDUCTEE_CORRECTION, " +
                "            ALLOT_AUTOMATIC_REF_NO, " +
                "            ENABLE_DEDUCTEE_FIRST, " +
                "           BACKUP_REMINDER_DAYS, " +
                "             ROUND_OFF_TAXABLE_AMOUNT, " +
                "             AUTO_CALCULATE_TDS_RATE, " +
                "             SHOW_COLUMNS_FORM16_PARTB, " +
                "             ENABLE_LOCK_RETURN, " +
                "             ENABLE_REFERENCE_NO, " +
                "             SHARE_REFERENCE_NO_F24Q, " +
                "             SHARE_REFERENCE_NO_F26Q, " +
                "             SHARE_REFERENCE_NO_F27Q, " +
                "             EMBEDDED_DEDUCTEE_SEARCH, " +
                "             DEDUCTED_DATE_EXCEL, " +
                "           ENABLE_AUTO_POPULATE_DEDUCTEE_CODE, " +
                "            BROWSER_LOGIN_TRACES, " +
                "            ENABLE_HIDE_PASSWORD, " +
                "            DEFAULT_MINOR_CODE, " +
                "            LOAD_SECTION_AUTO, " +
                "            ENABLE_NSDL_TEXT_CAPS_LOCK, " +
                "           MAX_REC_EXCEL_IMPORT_ALERT, " +
                "           DO_NOT_SHOW_AGAIN_KEYBOARDSHORTCUT_BANNER, " +
                "           SEC194N_EXCESS_1CRORE_EXCEL_IMPORT_OPTION, " +
                "           CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION, " +
                "           CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION, " +
                "           CERTIFICATE_SECOND_FOOTER_TEXT, " +
                "           PARTY_SEARCH_PAN_WISE, " +
                "           INCOME_LOSS_HOUSE_PROP_SD_MAX_LIMIT, " +
                "           US_16_EA_SD_MAX_LIMIT, " +
                "           US_16_TE_SD_MAX_LIMIT, " +
                "           US_16_IA_SD_MAX_LIMIT, " +
                "           CVIA_SEC80CCD_1B_SD_MAX_LIMIT, " +
                "           CVIA_SEC80D_SD_MAX_LIMIT, " +
                "           CVIA_SEC80TTA_SD_MAX_LIMIT, " +
                "           CVIA_SEC80D_SD_SENIOR_MAX_LIMIT, " +
                "             SHARE_REFERENCE_NO_F27EQ, " +
                "           AUTO_POPULATE_PAID_AMOUNT_TAX_AMOUNT, " +
                "            IGNORE_MENU_MANAGEMENT_FLAG, " +
                "            DEFAULT_HOME_DASHBOARD_FLAG, " +
                "            RETURNS_UNDER_PROCESS_DAYS, " +
                "            RETURNS_READY_FOR_FILING_DAYS, " +
                "            FILED_RETURNS_DAYS, " +
                "            HIDE_SMTP_PASSWORD, " +
                "            TRIAL_CERTIFICATE_VERIFY_RECORDS, " +
                "            FETCH_SECTION_FROM_PAN_NAME, " +
                "           ENABLE_PASSWORD_ITPORTALS_MODULE, " +
                "            FREEZE_CORRECTION_YEARS, " +
                "            ROUND_OFF_TAXABLE_AMOUNT_26Q_27Q_27EQ, " +
                "            EXPORT_REPORTS_CSV, " +
                "            ENABLE_BACKGROUND_CERT_EXTRACTION, " +
                "            ENABLE_MERGE_DUPLICATE_PAN, " +
                "            ROUND_OFF_TDS_METHOD, " +
                "            NEAREST_TDS_AMOUNT_2026_ONWARDS " +
                "     FROM   MST_SETUP ";

                // Only the iNetwork package type filters by machine. A T_MACHINE_ID of zero or
                // less leaves the query unfiltered, so all rows come back and the first one
                // returned wins; with no ORDER BY, which row comes first is not guaranteed.
                if (T_PackageType == T_PackageTypeNetwork.iNetwork)
                {
                    if (T_MACHINE_ID > 0)
                    {
                        strSQL += " WHERE SETUPID = " + T_MACHINE_ID + " ";
                    }
                }

                // The reader runs on this separate DMLService, distinct from the shared dmlService
                // that serves the scalar query while this reader is still open.
                DMLService setupDml = new DMLService();

                // The query uses setupDml's own command, so the reader belongs to that instance,
                // which is disposed after the row is applied or after the no-row path.
                reader = setupDml.J_ExecSqlReturnReader(setupDml.J_pCommand, strSQL);

                // A null reader ends the method before the temp-file path and the backup reminder
                // days are refreshed, so both keep their earlier values.
                if (reader == null) return;

                // The body returns after the first row, so this loop effectively asks whether any
                // row exists and applies just that one.
                while (reader.Read())
                {
                    // Flags in this block are true only for the text 1; 0, any other digit or NULL
                    // gives false.
                    if (Convert.ToString(reader["SHOW_BOOKMARK"]) == "1") T_pBookMarkOption = true; else T_pBookMarkOption = false;
                    if (Convert.ToString(reader["SHOW_DEDUCTED_DATE"]) == "1") T_ShowDeductedDate = true; else T_ShowDeductedDate = false;
                    if (Convert.ToString(reader["COPY_INTEREST_ALLOCATED"]) == "1") T_CopyInterestAllocated = true; else T_CopyInterestAllocated = false;
                    if (Convert.ToString(reader["SHOW_NONSALARY_TDS_RATE"]) == "1") T_ShowNonSalaryTDSRate = true; else T_ShowNonSalaryTDSRate = false;

                    // When proxy use is off, only T_ProxySettings changes, to No; address, port,
                    // user name and password keep whatever they held before.
                    if (Convert.ToString(reader["PROXY_SETTINGS"]) == "1")
                    {
                        T_ProxySettings = "Yes";
                        T_ProxyAddress = Convert.ToString(reader["HOST_ADDRESS"]);
                        T_ProxyPort = Convert.ToString(reader["HOST_PORT"]);
                        // Credentials are copied only when the user name is non-empty, so a row
                        // without one leaves the previously loaded user name and password in
                        // place.
                        if (Convert.ToString(reader["HOST_USER_NAME"]) != "")
                        {
                            T_ProxyUsername = Convert.ToString(reader["HOST_USER_NAME"]);
                            T_ProxyPassword = Convert.ToString(reader["HOST_PASSWORD"]);
                        }
                    }
                    else T_ProxySettings = "No";

                    if (Convert.ToString(reader["SHOW_ALLOCATED_FIELDS"]) == "1") T_ShowAllocatedFields = true; else T_ShowAllocatedFields = false;
                    if (Convert.ToString(reader["SHOW_DEDUCTEE_COMPANY_WISE"]) == "1") T_ShowCompanyWiseDeductee = true; else T_ShowCompanyWiseDeductee = false;
                    if (Convert.ToString(reader["PROHIBIT_ZERO_TAX_DEDUCTION"]) == "1") T_ProhibitZeroTaxDeduction = true; else T_ProhibitZeroTaxDeduction = false;
                    if (Convert.ToString(reader["SHOW_REGULAR_DEDUCTEE_CORRECTION"]) == "1") T_ShowRegularDeducteeCorrection = true; else T_ShowRegularDeducteeCorrection = false;
                    if (Convert.ToString(reader["ALLOT_AUTOMATIC_REF_NO"]) == "1") T_AllotAutomaticRefNo = true; else T_AllotAutomaticRefNo = false;
                    if (Convert.ToString(reader["ENABLE_DEDUCTEE_FIRST"]) == "1") T_EnableDeducteeFirst = true; else T_EnableDeducteeFirst = false;

                    if (Convert.ToString(reader["AUTO_CALCULATE_TDS_RATE"]) == "1") T_EnableAutoCalculateTdsRate = true; else T_EnableAutoCalculateTdsRate = false;
                    if (Convert.ToString(reader["ROUND_OFF_TAXABLE_AMOUNT"]) == "1") T_EnableRoundOffTaxableAmt = true; else T_EnableRoundOffTaxableAmt = false;
                    if (Convert.ToString(reader["SHOW_COLUMNS_FORM16_PARTB"]) == "1") T_ShowColumnsForm16PartB = true; else T_ShowColumnsForm16PartB = false;
                    if (Convert.ToString(reader["ENABLE_LOCK_RETURN"]) == "1") T_EnableLockReturn = true; else T_EnableLockReturn = false;
                    if (Convert.ToString(reader["ENABLE_REFERENCE_NO"]) == "1") T_EnableReferenceNo = true; else T_EnableReferenceNo = false;

                    // Reference-number sharing is stored per form: 24Q, 26Q, 27Q and 27EQ each
                    // have their own column and field.
                    if (Convert.ToString(reader["SHARE_REFERENCE_NO_F24Q"]) == "1") T_ShareReferenceNoF24Q = true; else T_ShareReferenceNoF24Q = false;
                    if (Convert.ToString(reader["SHARE_REFERENCE_NO_F26Q"]) == "1") T_ShareReferenceNoF26Q = true; else T_ShareReferenceNoF26Q = false;
                    if (Convert.ToString(reader["SHARE_REFERENCE_NO_F27Q"]) == "1") T_ShareReferenceNoF27Q = true; else T_ShareReferenceNoF27Q = false;
                    if (Convert.ToString(reader["SHARE_REFERENCE_NO_F27EQ"]) == "1") T_ShareReferenceNoF27EQ = true; else T_ShareReferenceNoF27EQ = false;

                    // The embedded-search flag also sets T_DeducteeSearchLikeOperator, to % when
                    // on and empty when off, so the two values always change together.
                    if (Convert.ToString(reader["EMBEDDED_DEDUCTEE_SEARCH"]) == "1")
                    {
                        T_EmbedDeducteeSearch = true;
                        T_DeducteeSearchLikeOperator = "%";
                    }
                    else
                    {
                        T_EmbedDeducteeSearch = false;
                        T_DeducteeSearchLikeOperator = "";
                    }

                    if (Convert.ToString(reader["DEDUCTED_DATE_EXCEL"]) == "1") T_DeductedDateExcel = true; else T_DeductedDateExcel = false;

                    if (Convert.ToString(reader["ENABLE_AUTO_POPULATE_DEDUCTEE_CODE"]) == "1") T_ENABLE_AUTO_POPULATE_DEDUCTEE_CODE = true; else T_ENABLE_AUTO_POPULATE_DEDUCTEE_CODE = false;
                    if (Convert.ToString(reader["BROWSER_LOGIN_TRACES"]) == "1") T_BROWSER_LOGIN_TRACES = true; else T_BROWSER_LOGIN_TRACES = false;
                    if (Convert.ToString(reader["ENABLE_HIDE_PASSWORD"]) == "1") T_ENABLE_HIDE_PASSWORD = true; else T_ENABLE_HIDE_PASSWORD = false;
                    // The default minor code is copied as text with no check, and NULL becomes an
                    // empty string.
                    T_DEFAULT_MINOR_CODE = Convert.ToString(reader["DEFAULT_MINOR_CODE"]);
                    if (Convert.ToString(reader["ENABLE_NSDL_TEXT_CAPS_LOCK"]) == "1") T_ENABLE_NSDL_TEXT_CAPS_LOCK = true; else T_ENABLE_NSDL_TEXT_CAPS_LOCK = false;
                    if (Convert.ToString(reader["LOAD_SECTION_AUTO"]) == "1") T_ENABLE_LOAD_SECTION_AUTO = true; else T_ENABLE_LOAD_SECTION_AUTO = false;
                    // J_ReturnInt32Value converts the text to the alert count; what empty or
                    // non-numeric text yields depends on that helper.
                    T_MAX_REC_EXCEL_IMPORT_ALERT = cmnService.J_ReturnInt32Value(Convert.ToString(reader["MAX_REC_EXCEL_IMPORT_ALERT"]));
                    if (Convert.ToString(reader["DO_NOT_SHOW_AGAIN_KEYBOARDSHORTCUT_BANNER"]) == "1") T_DO_NOT_SHOW_AGAIN_KEYBOARDSHORTCUT_BANNER = true; else T_DO_NOT_SHOW_AGAIN_KEYBOARDSHORTCUT_BANNER = false;
                    if (Convert.ToString(reader["SEC194N_EXCESS_1CRORE_EXCEL_IMPORT_OPTION"]) == "1") T_SEC194N_EXCESS_1CRORE_EXCEL_IMPORT_OPTION = true; else T_SEC194N_EXCESS_1CRORE_EXCEL_IMPORT_OPTION = false;

                    // Both footer options are inverted: the text 0 enables the option, and
                    // anything else, NULL included, disables it.
                    if (Convert.ToString(reader["CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION"]) == "0") T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION = true; else T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION = false;
                    if (Convert.ToString(reader["CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION"]) == "0") T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION = true; else T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION = false;

                    if (Convert.ToString(reader["CERTIFICATE_SECOND_FOOTER_TEXT"]) == "") T_CERTIFICATE_SECOND_FOOTER_TEXT = ""; else T_CERTIFICATE_SECOND_FOOTER_TEXT = Convert.ToString(reader["CERTIFICATE_SECOND_FOOTER_TEXT"]);
                    // From here on flags are tested against 0 rather than 1, so 0 gives false and
                    // any other text, NULL included, gives true. A row holding NULL in these
                    // columns therefore turns them on.
                    if (Convert.ToString(reader["PARTY_SEARCH_PAN_WISE"]) == "0") T_PARTY_SEARCH_PAN_WISE_OPTION = false; else T_PARTY_SEARCH_PAN_WISE_OPTION = true;
                    // Each limit is parsed from its text with J_ReturnDoubleValue; the value for
                    // empty or non-numeric text is whatever that helper returns.
                    T_INCOME_LOSS_HOUSE_PROP_SD_MAX_LIMIT = cmnService.J_ReturnDoubleValue(Convert.ToString(reader["INCOME_LOSS_HOUSE_PROP_SD_MAX_LIMIT"]));
                    T_US_16_EA_SD_MAX_LIMIT = cmnService.J_ReturnDoubleValue(Convert.ToString(reader["US_16_EA_SD_MAX_LIMIT"]));
                    T_US_16_TE_SD_MAX_LIMIT = cmnService.J_ReturnDoubleValue(Convert.ToString(reader["US_16_TE_SD_MAX_LIMIT"]));
                    T_US_16_IA_SD_MAX_LIMIT = cmnService.J_ReturnDoubleValue(Convert.ToString(reader["US_16_IA_SD_MAX_LIMIT"]));
                    T_CVIA_SEC80CCD_1B_SD_MAX_LIMIT = cmnService.J_ReturnDoubleValue(Convert.ToString(reader["CVIA_SEC80CCD_1B_SD_MAX_LIMIT"]));
                    T_CVIA_SEC80D_SD_MAX_LIMIT = cmnService.J_ReturnDoubleValue(Convert.ToString(reader["CVIA_SEC80D_SD_MAX_LIMIT"]));
                    T_CVIA_SEC80TTA_SD_MAX_LIMIT = cmnService.J_ReturnDoubleValue(Convert.ToString(reader["CVIA_SEC80TTA_SD_MAX_LIMIT"]));
                    T_CVIA_SEC80D_SD_SENIOR_MAX_LIMIT = cmnService.J_ReturnDoubleValue(Convert.ToString(reader["CVIA_SEC80D_SD_SENIOR_MAX_LIMIT"]));
                    if (Convert.ToString(reader["AUTO_POPULATE_PAID_AMOUNT_TAX_AMOUNT"]) == "0") T_AUTO_POPULATE_PAID_AMOUNT_TAX_AMOUNT = false; else T_AUTO_POPULATE_PAID_AMOUNT_TAX_AMOUNT = true;
                    if (Convert.ToString(reader["IGNORE_MENU_MANAGEMENT_FLAG"]) == "0") T_IGNORE_MENU_MANAGEMENT_FLAG = false; else T_IGNORE_MENU_MANAGEMENT_FLAG = true;
                    if (Convert.ToString(reader["DEFAULT_HOME_DASHBOARD_FLAG"]) == "0") T_DEFAULT_HOME_DASHBOARD_FLAG = false; else T_DEFAULT_HOME_DASHBOARD_FLAG = true;
                    // The day counts, and FREEZE_CORRECTION_YEARS below, are parsed as Int64
                    // through J_ReturnInt64Value.
                    T_RETURNS_UNDER_PROCESS_DAYS = cmnService.J_ReturnInt64Value(Convert.ToString(reader["RETURNS_UNDER_PROCESS_DAYS"]));
                    T_RETURNS_READY_FOR_FILING_DAYS = cmnService.J_ReturnInt64Value(Convert.ToString(reader["RETURNS_READY_FOR_FILING_DAYS"]));
                    T_FILED_RETURNS_DAYS = cmnService.J_ReturnInt64Value(Convert.ToString(reader["FILED_RETURNS_DAYS"]));
                    if (Convert.ToString(reader["HIDE_SMTP_PASSWORD"]) == "0") T_HIDE_SMTP_PASSWORD_FLAG = false; else T_HIDE_SMTP_PASSWORD_FLAG = true;
                    if (Convert.ToString(reader["FETCH_SECTION_FROM_PAN_NAME"]) == "0") T_FETCH_SECTION_FROM_PAN_NAME = false; else T_FETCH_SECTION_FROM_PAN_NAME = true;
                    if (Convert.ToString(reader["ENABLE_PASSWORD_ITPORTALS_MODULE"]) == "0") T_ENABLE_PASSWORD_ITPORTALS_MODULE = false; else T_ENABLE_PASSWORD_ITPORTALS_MODULE = true;
                    T_FREEZE_CORRECTION_YEARS = cmnService.J_ReturnInt64Value(Convert.ToString(reader["FREEZE_CORRECTION_YEARS"]));

                    // The temp-file path comes from the registry, not from MST_SETUP, and is set
                    // on both the row path and the no-row path.
                    T_TempFileCreationPath = T_GetFileCreationPathFromRegistry();

                    // Backup reminder days are read through the shared dmlService from the row
                    // with SetupId 1, whatever T_MACHINE_ID selected above. In network mode with
                    // machine id 3, for example, the flags come from SETUPID 3 but this value
                    // still comes from SETUPID 1.
                    T_pBackupReminderDays = cmnService.J_ReturnInt16Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT BACKUP_REMINDER_DAYS FROM MST_SETUP WHERE SetupId = 1")));
                    if (Convert.ToString(reader["ROUND_OFF_TAXABLE_AMOUNT_26Q_27Q_27EQ"]) == "0") T_ROUND_OFF_TAXABLE_AMOUNT_26Q_27Q_27EQ = false; else T_ROUND_OFF_TAXABLE_AMOUNT_26Q_27Q_27EQ = true;
                    if (Convert.ToString(reader["EXPORT_REPORTS_CSV"]) == "0") T_EXPORT_REPORTS_CSV = false; else T_EXPORT_REPORTS_CSV = true;
                    if (Convert.ToString(reader["ENABLE_BACKGROUND_CERT_EXTRACTION"]) == "0") T_ENABLE_BACKGROUND_CERT_EXTRACTION = false; else T_ENABLE_BACKGROUND_CERT_EXTRACTION = true;
                    if (Convert.ToString(reader["ENABLE_MERGE_DUPLICATE_PAN"]) == "0") T_ENABLE_MERGE_DUPLICATE_PAN = false; else T_ENABLE_MERGE_DUPLICATE_PAN = true;
                    // The stored code maps to a method label: 0 to the 50-paise near-or-next rule,
                    // 1 to NEXT RUPEE, 2 to PREVIOUS RUPEE, and any other text, NULL included, to
                    // EXACT.
                    if (Convert.ToString(reader["ROUND_OFF_TDS_METHOD"]) == "0") T_ROUND_OFF_TDS_METHOD = "NEAR or NEXT BASED ON 50 PAISE";
                    else if (Convert.ToString(reader["ROUND_OFF_TDS_METHOD"]) == "1") T_ROUND_OFF_TDS_METHOD = "NEXT RUPEE";
                    else if (Convert.ToString(reader["ROUND_OFF_TDS_METHOD"]) == "2") T_ROUND_OFF_TDS_METHOD = "PREVIOUS RUPEE";
                    else T_ROUND_OFF_TDS_METHOD = "EXACT";
                    // Like the flags above, 0 gives false and anything else, NULL included, gives
                    // true.
                    if (Convert.ToString(reader["NEAREST_TDS_AMOUNT_2026_ONWARDS"]) == "0") T_NEAREST_TDS_AMOUNT_2026_ONWARDS = false; else T_NEAREST_TDS_AMOUNT_2026_ONWARDS = true;

                    // The reader is closed and setupDml disposed before returning. The return
                    // skips the no-row code below, so the path and the reminder days are not
                    // fetched a second time.
                    reader.Close();
                    reader.Dispose();
                    setupDml.Dispose();
                    return;
                }

                // No row was read, so the temp-file path is still loaded from the registry while
                // every MST_SETUP-based flag keeps its previous value.
                T_TempFileCreationPath = T_GetFileCreationPathFromRegistry();

                reader.Close();
                reader.Dispose();
                setupDml.Dispose();

                // The reminder days are queried even when the filtered query returned nothing,
                // again from SetupId 1.
                T_pBackupReminderDays = cmnService.J_ReturnInt16Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT BACKUP_REMINDER_DAYS FROM MST_SETUP WHERE SetupId = 1")));
            }
            catch (Exception ex)
            {
                // The reader is closed if one was opened; the error text is then shown to the user
                // and not rethrown.
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
