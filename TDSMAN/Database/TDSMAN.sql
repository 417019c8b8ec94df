-- TDSMAN.sql: the schema and reference rows of the single-machine Access database TDSMAN.mdb.
-- Access DDL and INSERTs; the JetEngine stand-in runs this script to create TDSMAN.mdb when the file is missing.
-- Tables and columns are those the program's SQL names. TEMP_*_1 are the per-machine scratch tables
-- (machine 1) that the program reads but never creates; the other scratch tables it creates itself.
-- Dates in the INSERTs are #MM/dd/yyyy# literals.

-- Master, setup and system tables
CREATE TABLE MST_ASSESSMENT (
    ASST_ID                        LONG PRIMARY KEY,
    ASST_YEAR                      TEXT(255),
    FA_YEAR                        TEXT(255),
    START_DATE                     DATETIME,
    END_DATE                       DATETIME,
    LAST_DATE_OF_PAYMENT           DATETIME,
    FVU_VERSION                    TEXT(255),
    INPUT_FILE_NAME_PREFIX         TEXT(255),
    VISIBILITY_FLAG                LONG,
    VISIBILITY_AADHAAR_RETURN_FLAG DOUBLE,
    SD_US_16_IA_LIMIT              DOUBLE,
    SD_US_16_IA_LIMIT_NEW_REGIME   DOUBLE,
    FLAG_26_27_ONWARDS             DOUBLE
);
CREATE TABLE MST_BOOKMARK_DETAIL (
    ASST_ID    LONG,
    COMPANY_ID LONG,
    FORM_NAME  TEXT(255),
    LOG_DATE   DATETIME,
    QUARTER    TEXT(255),
    SETUPID    LONG
);
CREATE TABLE MST_CATEGORY (
    CATEGORY_ID          LONG PRIMARY KEY,
    CATEGORY_CODE        TEXT(255),
    CATEGORY_DESCRIPTION TEXT(255)
);
CREATE TABLE MST_CIT_DETAILS (
    CIT_ID          LONG PRIMARY KEY,
    CIT_ADDRESS     TEXT(255),
    CIT_DESIGNATION TEXT(255),
    CIT_STATES      TEXT(255)
);
CREATE TABLE MST_COMPANY (
    COMPANY_ID               COUNTER PRIMARY KEY,
    ADDRESS1                 TEXT(255),
    ADDRESS2                 TEXT(255),
    ADDRESS3                 TEXT(255),
    ADDRESS4                 TEXT(255),
    ADDRESS5                 TEXT(255),
    AIN_NO                   TEXT(255),
    ALT_EMAIL                TEXT(255),
    ALT_PHONE                TEXT(255),
    ALT_STD                  TEXT(255),
    BRANCH_DIV               TEXT(255),
    CIT_TDS_ADDRESS          TEXT(255),
    CIT_TDS_CITY             TEXT(255),
    CIT_TDS_PINCODE          TEXT(255),
    COMPANY_NAME             TEXT(255),
    CSI_FILE_DOWNLOAD_OPTION LONG,
    DDO_CODE                 TEXT(255),
    DDO_REG_NO               TEXT(255),
    DESIGNATION              TEXT(255),
    D_CATEGORY_ID            LONG,
    D_STATE_ID               LONG,
    EMAIL                    TEXT(255),
    FATHER_NAME              TEXT(255),
    FILE_PREFIX              TEXT(255),
    GSTN                     TEXT(255),
    INACTIVE_FLAG            LONG,
    MINISTRY_ID              LONG,
    MINISTRY_OTHER           TEXT(255),
    PAN_NO                   TEXT(255),
    PAO_CODE                 TEXT(255),
    PAO_REG_NO               TEXT(255),
    PERSON_NAME              TEXT(255),
    PHONE                    TEXT(255),
    PIN_CODE                 TEXT(255),
    P_ADDRESS1               TEXT(255),
    P_ADDRESS2               TEXT(255),
    P_ADDRESS3               TEXT(255),
    P_ADDRESS4               TEXT(255),
    P_ADDRESS5               TEXT(255),
    P_ALT_EMAIL              TEXT(255),
    P_ALT_PHONE              TEXT(255),
    P_ALT_STD                TEXT(255),
    P_EMAIL                  TEXT(255),
    P_MOBILE                 TEXT(255),
    P_PAN                    TEXT(255),
    P_PHONE                  TEXT(255),
    P_PIN_CODE               TEXT(255),
    P_STATE_ID               LONG,
    P_STD                    TEXT(255),
    SECTION_194P_FLAG        DOUBLE,
    STATE_ID                 LONG,
    STD                      TEXT(255),
    TAN_NO                   TEXT(255),
    TAN_REG_NO               TEXT(255)
);
CREATE TABLE MST_COUNTRY (
    COUNTRY_ID   LONG PRIMARY KEY,
    COUNTRY_CODE TEXT(255),
    COUNTRY_DESC TEXT(255)
);
CREATE TABLE MST_DEDUCTEE (
    DEDUCTEE_ID                 COUNTER PRIMARY KEY,
    ADDRESS1                    TEXT(255),
    ADDRESS2                    TEXT(255),
    ADDRESS3                    TEXT(255),
    ADDRESS4                    TEXT(255),
    ADDRESS5                    TEXT(255),
    COMPANY_ID                  LONG,
    COMPLIANCE_HIGHER_RATE_FLAG LONG,
    DEDUCTEE_ADDRESS            TEXT(255),
    DEDUCTEE_CODE               TEXT(255),
    DEDUCTEE_NAME               TEXT(255),
    DEDUCTEE_PAN                TEXT(255),
    DEDUCTEE_REF                TEXT(255),
    DEDUCTEE_TAX_ID             LONG,
    EMAIL                       TEXT(255),
    EMPLOYEE_REF                TEXT(255),
    GROUP_ID                    LONG,
    MOBILE_NO                   TEXT(255),
    PIN_CODE                    TEXT(255),
    STATE_ID                    LONG
);
CREATE TABLE MST_EMAIL_CERTIFICATES (
    EMAIL_CERTIFICATE_ID LONG PRIMARY KEY,
    CERTIFICATE_DESC     TEXT(255)
);
CREATE TABLE MST_EMPLOYEE (
    EMPLOYEE_ID       COUNTER PRIMARY KEY,
    CATEGORY          TEXT(255),
    COMPANY_ID        LONG,
    DEDUCTEE_CODE     TEXT(255),
    EMAIL             TEXT(255),
    EMPLOYEE_GROUP_ID LONG,
    EMPLOYEE_NAME     TEXT(255),
    EMPLOYEE_PAN      TEXT(255),
    EMPLOYEE_REF      TEXT(255),
    GROUP_ID          LONG,
    DESIGNATION       TEXT(255)
);
CREATE TABLE MST_INCOME_TAX_SLAB (
    TAX_SLAB_ID                    LONG PRIMARY KEY,
    ASST_ID                        LONG,
    CATEGORY                       TEXT(255),
    EDUCATION_CESS_RATE            DOUBLE,
    INCOME_FROM                    DOUBLE,
    INCOME_TO                      DOUBLE,
    SECTION_115BAC_FLAG            LONG,
    SECTION_115BAC_MARGINAL_RELIEF DOUBLE,
    TAX_CREDIT_RATE                DOUBLE,
    TAX_RATE                       DOUBLE
);
CREATE TABLE MST_MENU_CHILD (
    CHILD_MENU_ID             LONG PRIMARY KEY,
    CHILD_INNER_SUB_MENU_NAME TEXT(255),
    CHILD_MENU_NAME           TEXT(255),
    CHILD_SUB_MENU_NAME       TEXT(255),
    INACTIVE_FLAG             LONG
);
CREATE TABLE MST_MINISTRY (
    MINISTRY_ID   LONG PRIMARY KEY,
    MINISTRY_CODE TEXT(255),
    MINISTRY_NAME TEXT(255)
);
CREATE TABLE MST_MINOR_HEAD (
    MINOR_HEAD_ID   LONG PRIMARY KEY,
    MINOR_HEAD_CODE TEXT(255),
    MINOR_HEAD_DESC TEXT(255)
);
CREATE TABLE MST_MONTH (
    MONTH_ID    LONG PRIMARY KEY,
    MONTH_DESC  TEXT(255),
    MONTH_ORDER LONG
);
CREATE TABLE MST_NEW_UPDATE (
    VERSION_NO DOUBLE
);
CREATE TABLE MST_NONSALARY_TAX_SLAB (
    NONSALARY_TAX_SLAB_ID  LONG PRIMARY KEY,
    COMPANY_RATE           DOUBLE,
    COMPLIANCE_HIGHER_RATE DOUBLE,
    FROM_DATE              DATETIME,
    IGNORE_TAX_RATE_FLAG   LONG,
    INVALID_PAN_RATE       DOUBLE,
    NON_COMPANY_RATE       DOUBLE,
    SECTION_ID             LONG,
    TO_DATE                DATETIME
);
CREATE TABLE MST_REASON (
    REASON_ID               LONG PRIMARY KEY,
    CERTIFICATE_NOT_ALLOWED LONG,
    CERTIFICATE_REQD        LONG,
    DESCRIPTION             TEXT(255),
    FORM_NO                 TEXT(255),
    REASON                  TEXT(255)
);
CREATE TABLE MST_REMITTANCE (
    REMITTANCE_ID      LONG PRIMARY KEY,
    ASST_ID            LONG,
    INACTIVE_FLAG      LONG,
    REMITTANCE_CODE    TEXT(255),
    REMITTANCE_DESC    TEXT(255),
    VALID_UPTO_ASST_ID LONG
);
CREATE TABLE MST_SECTION (
    SECTION_ID          LONG PRIMARY KEY,
    ASST_ID             LONG,
    FORM_NAME           TEXT(255),
    NO_VALUE_26Q        LONG,
    SECTION_DESCRIPTION TEXT(255),
    SECTION_NAME        TEXT(255),
    SECTION_NO          TEXT(255),
    SECTION_TYPE        TEXT(255),
    VALID_UPTO_ASST_ID  LONG
);
CREATE TABLE MST_SETUP (
    SETUPID                                   LONG PRIMARY KEY,
    ALLOT_AUTOMATIC_REF_NO                    LONG,
    AUTO_CALCULATE_TDS_RATE                   LONG,
    AUTO_POPULATE_PAID_AMOUNT_TAX_AMOUNT      LONG,
    BACKUP_REMINDER_DAYS                      LONG,
    BLOCK_POPUP_ID                            LONG,
    BROWSER_LOGIN_TRACES                      LONG,
    CERTIFICATE_PRINONEX_FOOTER_ENABLE_OPTION LONG,
    CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION   LONG,
    CERTIFICATE_SECOND_FOOTER_TEXT            TEXT(255),
    CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION   LONG,
    COPY_INTEREST_ALLOCATED                   LONG,
    CVIA_SEC80CCD_1B_SD_MAX_LIMIT             DOUBLE,
    CVIA_SEC80D_SD_MAX_LIMIT                  DOUBLE,
    CVIA_SEC80D_SD_SENIOR_MAX_LIMIT           DOUBLE,
    CVIA_SEC80TTA_SD_MAX_LIMIT                DOUBLE,
    DEDUCTED_DATE_EXCEL                       LONG,
    DEFAULT_HOME_DASHBOARD_FLAG               LONG,
    DEFAULT_MINOR_CODE                        TEXT(255),
    DO_NOT_SHOW_AGAIN_KEYBOARDSHORTCUT_BANNER LONG,
    EMBEDDED_DEDUCTEE_SEARCH                  LONG,
    ENABLE_AUTO_POPULATE_DEDUCTEE_CODE        TEXT(255),
    ENABLE_BACKGROUND_CERT_EXTRACTION         LONG,
    ENABLE_DEDUCTEE_FIRST                     LONG,
    ENABLE_EMPLOYEE_SERIAL_NO                 LONG,
    ENABLE_HIDE_PASSWORD                      LONG,
    ENABLE_LOCK_RETURN                        LONG,
    ENABLE_MERGE_DUPLICATE_PAN                LONG,
    ENABLE_NSDL_TEXT_CAPS_LOCK                LONG,
    ENABLE_PASSWORD_ITPORTALS_MODULE          LONG,
    ENABLE_REFERENCE_NO                       LONG,
    EXPORT_REPORTS_CSV                        LONG,
    FETCH_SECTION_FROM_PAN_NAME               LONG,
    FILED_RETURNS_DAYS                        LONG,
    FREEZE_CORRECTION_YEARS                   LONG,
    HIDE_SMTP_PASSWORD                        LONG,
    HOST_ADDRESS                              TEXT(255),
    HOST_PASSWORD                             TEXT(255),
    HOST_PORT                                 TEXT(255),
    HOST_USER_NAME                            TEXT(255),
    IGNORE_MENU_MANAGEMENT_FLAG               LONG,
    INCOME_LOSS_HOUSE_PROP_SD_MAX_LIMIT       DOUBLE,
    LOAD_SECTION_AUTO                         LONG,
    MACHINE_NAME                              TEXT(255),
    MAX_REC_EXCEL_IMPORT_ALERT                LONG,
    NEAREST_TDS_AMOUNT_2026_ONWARDS           LONG,
    PARTY_SEARCH_PAN_WISE                     LONG,
    PASSWD                                    TEXT(255),
    PROHIBIT_ZERO_TAX_DEDUCTION               LONG,
    PROXY_SETTINGS                            LONG,
    RETURNS_READY_FOR_FILING_DAYS             LONG,
    RETURNS_UNDER_PROCESS_DAYS                LONG,
    ROUND_OFF_TAXABLE_AMOUNT                  LONG,
    ROUND_OFF_TAXABLE_AMOUNT_26Q_27Q_27EQ     LONG,
    ROUND_OFF_TDS_METHOD                      LONG,
    SEC194N_EXCESS_1CRORE_EXCEL_IMPORT_OPTION LONG,
    SHARE_REFERENCE_NO_F24Q                   LONG,
    SHARE_REFERENCE_NO_F26Q                   LONG,
    SHARE_REFERENCE_NO_F27EQ                  LONG,
    SHARE_REFERENCE_NO_F27Q                   LONG,
    SHOW_ALLOCATED_FIELDS                     LONG,
    SHOW_BOOKMARK                             LONG,
    SHOW_COLUMNS_FORM16_PARTB                 LONG,
    SHOW_DEDUCTED_DATE                        LONG,
    SHOW_DEDUCTEE_COMPANY_WISE                LONG,
    SHOW_NONSALARY_TDS_RATE                   LONG,
    SHOW_REGULAR_DEDUCTEE_CORRECTION          LONG,
    TRIAL_CERTIFICATE_VERIFY_RECORDS          LONG,
    US_16_EA_SD_MAX_LIMIT                     DOUBLE,
    US_16_IA_SD_MAX_LIMIT                     DOUBLE,
    US_16_TE_SD_MAX_LIMIT                     DOUBLE
);
CREATE TABLE MST_STATE (
    STATE_ID   LONG PRIMARY KEY,
    STATE_CODE TEXT(255),
    STATE_NAME TEXT(255)
);
CREATE TABLE MST_TAN_AADHAAR (
    TAN_NO        TEXT(255),
    USER_PASSWORD TEXT(255)
);
CREATE TABLE MST_TDS_APPLICABILITY (
    TDS_APPLICABILITY_ID   LONG PRIMARY KEY,
    TDS_APPLICABILITY_CODE TEXT(255),
    TDS_APPLICABILITY_DESC TEXT(255)
);
CREATE TABLE MST_VERIFIED_PAN (
    PAN             TEXT(255),
    VERIFIED_STATUS LONG
);
CREATE TABLE SYS_EMAIL_FORMAT (
    EMAIL_FORMAT_ID      COUNTER PRIMARY KEY,
    COMPANY_ID           LONG,
    EMAIL_BODY           TEXT(255),
    EMAIL_CERTIFICATE_ID LONG,
    EMAIL_FORMAT_DESC    TEXT(255),
    EMAIL_SUBJECT        TEXT(255),
    HTML_FORMAT          LONG,
    INACTIVE_FLAG        LONG
);
CREATE TABLE SYS_EMAIL_SETUP (
    EMAIL_SETUP_ID        COUNTER PRIMARY KEY,
    COMPANY_ID            LONG,
    EMAIL_BCC             TEXT(255),
    EMAIL_BCC2            TEXT(255),
    EMAIL_CC              TEXT(255),
    EMAIL_CC2             TEXT(255),
    EMAIL_REPLY_TO        TEXT(255),
    FROM_EMAIL_ID         TEXT(255),
    FROM_NAME             TEXT(255),
    INACTIVE_FLAG         LONG,
    SERVER_AUTHENTICATION LONG,
    SETUP_DESC            TEXT(255),
    SMTP_HOST             TEXT(255),
    SMTP_PASSWORD         TEXT(255),
    SMTP_PORT             LONG,
    SMTP_SSL              LONG,
    SMTP_USERNAME         TEXT(255)
);

-- Returns
CREATE TABLE TRN_BACKUP (
    BACKUP_ID   COUNTER PRIMARY KEY,
    BACKUP_DATE DATETIME
);
CREATE TABLE TRN_BASIC_INFO (
    BASIC_INFO_ID                    COUNTER PRIMARY KEY,
    ADDRESS_CHANGE                   LONG,
    ASST_ID                          LONG,
    COMPANY_ID                       LONG,
    COMPANY_NAME                     TEXT(255),
    CREATE_DATE                      DATETIME,
    DATE_OF_FILING                   DATETIME,
    FORM_NO                          TEXT(255),
    IMPORTED_FROM_CONSO_DATE         DATETIME,
    LAST_ACCESS_DATETIME             DATETIME,
    LAST_UPDATE_DATETIME             DATETIME,
    NIL_RETURN                       LONG,
    PREDICT_DEFAULTS_ACCESS_DATETIME DATETIME,
    PREDICT_DEFAULTS_STATUS          LONG,
    PREV_TOKEN_NO                    TEXT(255),
    PRN_NO                           TEXT(255),
    P_ADDRESS_CHANGE                 LONG,
    QTR                              TEXT(255),
    RECEIPT_NO                       TEXT(255),
    REGULAR_STATEMENT                LONG,
    RETURN_LAST_DATE                 DATETIME,
    VERSION_NO                       DOUBLE
);
CREATE TABLE TRN_CHALLAN (
    CHALLAN_ID          COUNTER PRIMARY KEY,
    BASIC_INFO_ID       LONG,
    BOOK_ENTRY          LONG,
    BSR_CODE            TEXT(255),
    CHALLAN_NO          TEXT(255),
    CHEQUE_NO           TEXT(255),
    CTRL_EDU_CESS       DOUBLE DEFAULT 0,
    CTRL_SURCHARGE      DOUBLE DEFAULT 0,
    CTRL_TDS            DOUBLE DEFAULT 0,
    CTRL_TOT            DOUBLE DEFAULT 0,
    CTRL_TOT_TAX        DOUBLE DEFAULT 0,
    DEPOSIT_DATE        DATETIME,
    EDUCATION_CESS      DOUBLE,
    INTEREST            DOUBLE,
    INTEREST_ALLOCATED  DOUBLE,
    LATE_FEE            DOUBLE,
    MINOR_HEAD_ID       LONG,
    OTHERS              DOUBLE,
    OTHERS_ALLOCATED    DOUBLE,
    REMARKS             TEXT(255),
    SECTION_ID          LONG,
    SL_NO               LONG,
    SURCHARGE           DOUBLE,
    TDS                 DOUBLE,
    TOT_TAX             DOUBLE,
    TRANSFER_VOUCHER_NO TEXT(255)
);
CREATE TABLE TRN_COMPANY_INFO (
    COMPANY_INFO_ID        COUNTER PRIMARY KEY,
    BASIC_INFO_ID          LONG,
    COMPANY_ID             LONG,
    GROUP_ID               LONG,
    ASST_ID                LONG,
    TAN_NO                 TEXT(255),
    PAN_NO                 TEXT(255),
    COMPANY_NAME           TEXT(255),
    D_CATEGORY_ID          LONG,
    D_STATE_ID             LONG,
    BRANCH_DIV             TEXT(255),
    MINISTRY_ID            LONG,
    MINISTRY_OTHER         TEXT(255),
    PAO_CODE               TEXT(255),
    PAO_REG_NO             TEXT(255),
    DDO_CODE               TEXT(255),
    DDO_REG_NO             TEXT(255),
    ADDRESS1               TEXT(255),
    ADDRESS2               TEXT(255),
    ADDRESS3               TEXT(255),
    ADDRESS4               TEXT(255),
    ADDRESS5               TEXT(255),
    STATE_ID               LONG,
    PIN_CODE               TEXT(255),
    PHONE                  TEXT(255),
    STD                    TEXT(255),
    EMAIL                  TEXT(255),
    PERSON_NAME            TEXT(255),
    DESIGNATION            TEXT(255),
    FATHER_NAME            TEXT(255),
    P_ADDRESS1             TEXT(255),
    P_ADDRESS2             TEXT(255),
    P_ADDRESS3             TEXT(255),
    P_ADDRESS4             TEXT(255),
    P_ADDRESS5             TEXT(255),
    P_STATE_ID             LONG,
    P_PIN_CODE             TEXT(255),
    P_PHONE                TEXT(255),
    P_STD                  TEXT(255),
    P_EMAIL                TEXT(255),
    P_MOBILE               TEXT(255),
    ASSESSING_OFFICER_CODE TEXT(255),
    TDS_CIRCLE             TEXT(255),
    FILE_PREFIX            TEXT(255),
    CIT_TDS_ADDRESS        TEXT(255),
    CIT_TDS_CITY           TEXT(255),
    CIT_TDS_PINCODE        TEXT(255),
    ADDRESS_CHANGE         SMALLINT,
    P_ADDRESS_CHANGE       SMALLINT,
    UPDATE_FLAG            SMALLINT,
    AIN_NO                 TEXT(255),
    TAN_REG_NO             TEXT(255),
    ALT_STD                TEXT(255),
    ALT_PHONE              TEXT(255),
    ALT_EMAIL              TEXT(255),
    P_ALT_STD              TEXT(255),
    P_ALT_PHONE            TEXT(255),
    P_ALT_EMAIL            TEXT(255),
    P_PAN                  TEXT(255),
    GSTN                   TEXT(255),
    SECTION_194P_FLAG      DOUBLE,
    P_COUNTRY              TEXT(255),
    P_ISD_CODE             TEXT(255),
    ISD_CODE               TEXT(255),
    COUNTRY                TEXT(255)
);
CREATE TABLE TRN_DEDUCTEE_DETAILS (
    DEDUCTEE_DETAIL_ID                    COUNTER PRIMARY KEY,
    BASIC_INFO_ID                         LONG,
    CASH_BOOK_ENTRY                       LONG,
    CERTIFICATE_NO                        TEXT(255),
    CESS_AMOUNT                           DOUBLE,
    CHALLAN_ID                            LONG,
    COUNTRY_ID                            LONG,
    DEDUCTED_DATE                         DATETIME,
    DEDUCTEE_ADDRESS                      TEXT(255),
    DEDUCTEE_CODE                         TEXT(255),
    DEDUCTEE_TAX_ID                       LONG,
    EMAIL                                 TEXT(255),
    EMPLOYEE_SERIAL_NO                    TEXT(255),
    GROSSING_UP_INDICATOR                 TEXT(255),
    MOBILE_NO                             TEXT(255),
    NON_DEDUCTION_FLAG                    TEXT(255),
    NON_RESIDENT                          TEXT(255),
    PARTY_ID                              LONG,
    PARTY_NAME                            TEXT(255),
    PARTY_PAN                             TEXT(255),
    PAYMENT_AMOUNT                        DOUBLE,
    PAYMENT_DATE                          DATETIME,
    PERMANENT_ESTABLISHMENT               TEXT(255),
    RATE                                  DOUBLE,
    REASON_ID                             LONG,
    REFERENCE_NO                          TEXT(255),
    REMITTANCE_ID                         LONG,
    SEC194NC_EXCESS_3CRORE                DOUBLE,
    SEC194NFT_20L_3CRORE                  DOUBLE,
    SEC194NFT_EXCESS_3CRORE               DOUBLE,
    SEC194N_20LAKH_1CRORE_PAYMENT_AMOUNT  DOUBLE,
    SEC194N_EXCESS_1CRORE_AMOUNT          DOUBLE,
    SEC194N_GREATER_1CRORE_PAYMENT_AMOUNT DOUBLE,
    SECTION_115BAC_FLAG                   LONG,
    SECTION_ID                            LONG,
    SL_NO                                 LONG,
    SURCHARGE_AMOUNT                      DOUBLE,
    TAX_AMOUNT                            DOUBLE,
    TAX_DEPOSITED_AMOUNT                  DOUBLE,
    TDS_APPLICABILITY_ID                  LONG,
    TDS_CLAUSE_CHALLAN_NO                 TEXT(255),
    TDS_CLAUSE_PAYMENT_DATE               DATETIME,
    TOTAL_AMOUNT                          DOUBLE,
    TOT_VALUE_PURCHASE                    DOUBLE,
    UNIQUE_ACKN                           TEXT(255)
);
CREATE TABLE TRN_EMAIL_DETAIL_LOG (
    EMAIL_DETAIL_LOG_ID  COUNTER PRIMARY KEY,
    EMAIL_HEADER_LOG_ID  LONG,
    EMAIL_SEND_DATE_TIME DATETIME,
    PARTY_ID             LONG,
    TO_EMAIL_ID          TEXT(255)
);
CREATE TABLE TRN_EMAIL_HEADER_LOG (
    EMAIL_HEADER_LOG_ID  COUNTER PRIMARY KEY,
    BASIC_INFO_ID        LONG,
    EMAIL_CERTIFICATE_ID LONG,
    EMAIL_SEND_DATETIME  DATETIME
);
CREATE TABLE TRN_FILE_GENERATION_LOG (
    FG_LOG_ID             COUNTER PRIMARY KEY,
    BASIC_INFO_ID         LONG,
    CORR                  LONG,
    DATE_TIME_OF_CREATION DATETIME,
    INPUT_FILE_NAME       TEXT(255),
    INPUT_FILE_PATH       TEXT(255),
    MACHINE_NAME          TEXT(255),
    NO_OF_CHALLAN         LONG,
    NO_OF_DEDUCTEES       LONG,
    OUTPUT_FILE_PATH      TEXT(255),
    TOT_AMT_PAID          DOUBLE,
    TOT_TDS               DOUBLE
);
CREATE TABLE TRN_LAST_WORKED (
    LAST_WORKED_ID COUNTER PRIMARY KEY,
    ASST_ID        LONG,
    COMPANY_ID     LONG,
    FORM_NO        TEXT(255),
    QTR            TEXT(255)
);
CREATE TABLE TRN_SALARY_DETAILS (
    SALARY_DETAILS_ID                       COUNTER PRIMARY KEY,
    BASIC_INFO_ID                           LONG,
    EMPLOYEE_ID                             LONG,
    FROM_DATE                               DATETIME,
    TO_DATE                                 DATETIME,
    TS_GS_SEC_17_1                          CURRENCY,
    TS_GS_SEC_17_2                          CURRENCY,
    TS_GS_SEC_17_3                          CURRENCY,
    TS_GS_TOTAL                             CURRENCY,
    TS_LA_ITEM_1_DESC                       TEXT(255),
    TS_LA_ITEM_1                            CURRENCY,
    TS_LA_ITEM_2_DESC                       TEXT(255),
    TS_LA_ITEM_2                            CURRENCY,
    TS_LA_TOTAL                             CURRENCY,
    TS_BALANCE                              CURRENCY,
    US_16_EA                                CURRENCY,
    US_16_TE                                CURRENCY,
    US_16_AGGREGATE                         CURRENCY,
    INCOME_CHARGEABLE                       CURRENCY,
    AIS_ITEM_1_DESC                         TEXT(255),
    AIS_ITEM_1                              CURRENCY,
    AIS_ITEM_2_DESC                         TEXT(255),
    AIS_ITEM_2                              CURRENCY,
    AIS_ITEM_3_DESC                         TEXT(255),
    AIS_ITEM_3                              CURRENCY,
    AIS_ITEM_4_DESC                         TEXT(255),
    AIS_ITEM_4                              CURRENCY,
    GROSS_TOTAL_INCOME                      CURRENCY,
    CVIA_SEC80C_ITEM_1_DESC                 TEXT(255),
    CVIA_SEC80C_ITEM_1                      CURRENCY,
    CVIA_SEC80C_ITEM_2_DESC                 TEXT(255),
    CVIA_SEC80C_ITEM_2                      CURRENCY,
    CVIA_SEC80C_ITEM_3_DESC                 TEXT(255),
    CVIA_SEC80C_ITEM_3                      CURRENCY,
    CVIA_SEC80C_ITEM_4_DESC                 TEXT(255),
    CVIA_SEC80C_ITEM_4                      CURRENCY,
    CVIA_SEC80C_ITEM_5_DESC                 TEXT(255),
    CVIA_SEC80C_ITEM_5                      CURRENCY,
    CVIA_SEC80C_ITEM_6_DESC                 TEXT(255),
    CVIA_SEC80C_ITEM_6                      CURRENCY,
    CVIA_SEC80C_GROSS_TOTAL                 CURRENCY,
    CVIA_SEC80C_DED_TOTAL                   CURRENCY,
    CVIA_SEC80CCC_GROSS_AMOUNT              CURRENCY,
    CVIA_SEC80CCC_DED_AMOUNT                CURRENCY,
    CVIA_SEC80CCD_GROSS_AMOUNT              CURRENCY,
    CVIA_SEC80CCD_DED_AMOUNT                CURRENCY,
    CVIA_SEC80CCE_TOTAL_DED_AMOUNT          CURRENCY,
    CVIA_OTH_ITEM_1_DESC                    TEXT(255),
    CVIA_OTH_ITEM_1_GROSS_AMOUNT            CURRENCY,
    CVIA_OTH_ITEM_1_QUAL_AMOUNT             CURRENCY,
    CVIA_OTH_ITEM_1_DED_AMOUNT              CURRENCY,
    CVIA_OTH_ITEM_2_DESC                    TEXT(255),
    CVIA_OTH_ITEM_2_GROSS_AMOUNT            CURRENCY,
    CVIA_OTH_ITEM_2_QUAL_AMOUNT             CURRENCY,
    CVIA_OTH_ITEM_2_DED_AMOUNT              CURRENCY,
    CVIA_OTH_ITEM_3_DESC                    TEXT(255),
    CVIA_OTH_ITEM_3_GROSS_AMOUNT            CURRENCY,
    CVIA_OTH_ITEM_3_QUAL_AMOUNT             CURRENCY,
    CVIA_OTH_ITEM_3_DED_AMOUNT              CURRENCY,
    CVIA_OTH_ITEM_4_DESC                    TEXT(255),
    CVIA_OTH_ITEM_4_GROSS_AMOUNT            CURRENCY,
    CVIA_OTH_ITEM_4_QUAL_AMOUNT             CURRENCY,
    CVIA_OTH_ITEM_4_DED_AMOUNT              CURRENCY,
    CVIA_OTH_ITEM_5_DESC                    TEXT(255),
    CVIA_OTH_ITEM_5_GROSS_AMOUNT            CURRENCY,
    CVIA_OTH_ITEM_5_QUAL_AMOUNT             CURRENCY,
    CVIA_OTH_ITEM_5_DED_AMOUNT              CURRENCY,
    CVIA_OTH_DED_TOTAL                      CURRENCY,
    CVIA_DED_TOTAL                          CURRENCY,
    TOTAL_INCOME                            CURRENCY,
    TAX_TOTAL_INCOME                        CURRENCY,
    SCHG_TOTAL_INCOME                       CURRENCY,
    ECESS_TOTAL_INCOME                      CURRENCY,
    TAX_PAYABLE_AGGREGATE                   CURRENCY,
    US_89_LESS                              CURRENCY,
    TAX_PAYABLE                             CURRENCY,
    TOTAL_TDS_DEDUCTED                      CURRENCY,
    SHORTFALL_TAX                           CURRENCY,
    ENTRY_MODE                              LONG,
    SL_NO                                   LONG,
    CVIA_SEC80CCF_GROSS_AMOUNT              CURRENCY,
    CVIA_SEC80CCF_DED_AMOUNT                CURRENCY,
    TS_LA_ITEM_3_DESC                       TEXT(255),
    TS_LA_ITEM_3                            CURRENCY,
    TS_LA_ITEM_4_DESC                       TEXT(255),
    TS_LA_ITEM_4                            CURRENCY,
    TS_LA_ITEM_5_DESC                       TEXT(255),
    TS_LA_ITEM_5                            CURRENCY,
    CVIA_SEC80CCG_GROSS_AMOUNT              CURRENCY,
    CVIA_SEC80CCG_DED_AMOUNT                CURRENCY,
    TAXABLE_AMOUNT                          CURRENCY,
    REPORTED_TAXABLE_AMOUNT                 CURRENCY,
    TOTAL_TAX_DEDUCTED_AMOUNT               CURRENCY,
    PREVIOUS_TAX_DEDUCTED_TOTAL             CURRENCY,
    TAX_DEDUCTED_HIGHER_RATE                DOUBLE,
    ROUND_OFF_TAXABLE_AMOUNT                DOUBLE,
    PARTY_PAN                               TEXT(255),
    PARTY_NAME                              TEXT(255),
    TOTAL_INCOME_ROUND_OFF                  CURRENCY,
    SUPER_ANN_YN                            TEXT(255),
    SUPER_ANN_NAME                          TEXT(255),
    SUPER_ANN_FROM_DATE                     DATETIME,
    SUPER_ANN_TO_DATE                       DATETIME,
    SUPER_ANN_AMOUNT                        CURRENCY,
    SUPER_ANN_RATE                          CURRENCY,
    SUPER_ANN_TAX                           CURRENCY,
    SUPER_ANN_INCOME                        CURRENCY,
    RENT_EXCEEDING_YN                       TEXT(255),
    LANDLORD_PAN_COUNT                      TEXT(255),
    LANDLORD_1_PAN                          TEXT(255),
    LANDLORD_1_NAME                         TEXT(255),
    LANDLORD_2_PAN                          TEXT(255),
    LANDLORD_2_NAME                         TEXT(255),
    LANDLORD_3_PAN                          TEXT(255),
    LANDLORD_3_NAME                         TEXT(255),
    LANDLORD_4_PAN                          TEXT(255),
    LANDLORD_4_NAME                         TEXT(255),
    INTEREST_PAID_TO_LENDER                 TEXT(255),
    LENDER_PAN_COUNT                        TEXT(255),
    LENDER_1_PAN                            TEXT(255),
    LENDER_1_NAME                           TEXT(255),
    LENDER_2_PAN                            TEXT(255),
    LENDER_2_NAME                           TEXT(255),
    LENDER_3_PAN                            TEXT(255),
    LENDER_3_NAME                           TEXT(255),
    LENDER_4_PAN                            TEXT(255),
    LENDER_4_NAME                           TEXT(255),
    TAX_CREDIT_AMOUNT                       CURRENCY,
    US_16_IA                                CURRENCY,
    SEC10_5_AMOUNT                          CURRENCY,
    SEC10_10_AMOUNT                         CURRENCY,
    SEC10_10A_AMOUNT                        CURRENCY,
    SEC10_10AA_AMOUNT                       CURRENCY,
    SEC10_13A_AMOUNT                        CURRENCY,
    SEC10_TOTAL_AMOUNT                      CURRENCY,
    CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT        CURRENCY,
    CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT CURRENCY,
    CVIA_SEC80CCD_1B_GROSS_AMOUNT           CURRENCY,
    CVIA_SEC80CCD_1B_DED_AMOUNT             CURRENCY,
    CVIA_SEC80CCD_2_GROSS_AMOUNT            CURRENCY,
    CVIA_SEC80CCD_2_DED_AMOUNT              CURRENCY,
    CVIA_SEC80D_GROSS_AMOUNT                CURRENCY,
    CVIA_SEC80D_DED_AMOUNT                  CURRENCY,
    CVIA_SEC80E_GROSS_AMOUNT                CURRENCY,
    CVIA_SEC80E_DED_AMOUNT                  CURRENCY,
    CVIA_SEC80G_GROSS_AMOUNT                CURRENCY,
    CVIA_SEC80G_QUAL_AMOUNT                 CURRENCY,
    CVIA_SEC80G_DED_AMOUNT                  CURRENCY,
    CVIA_SEC80TTA_GROSS_AMOUNT              CURRENCY,
    CVIA_SEC80TTA_QUAL_AMOUNT               CURRENCY,
    CVIA_SEC80TTA_DED_AMOUNT                CURRENCY,
    CVIA_OTH_ITEM_6_GROSS_AMOUNT            CURRENCY,
    CVIA_OTH_ITEM_6_QUAL_AMOUNT             CURRENCY,
    CVIA_OTH_ITEM_6_DED_AMOUNT              CURRENCY,
    CVIA_OTH_ITEM_6_DESC                    TEXT(255),
    CVIA_OTH_GROSS_TOTAL                    CURRENCY,
    CVIA_OTH_QUAL_TOTAL                     CURRENCY,
    REBATE_US_87A_AMOUNT                    CURRENCY,
    FORM16B_NEW_FORMAT_18_19                DOUBLE,
    TAX_TOTAL_INCOME_B4_REBATE              DOUBLE,
    EMPLOYEE_SERIAL_NO                      TEXT(255),
    SECTION_115BAC_FLAG                     DOUBLE,
    CVIA_SEC80CCH_GROSS_AMOUNT              CURRENCY,
    CVIA_SEC80CCH_DED_AMOUNT                CURRENCY,
    CVIA_SEC80CCH_1_GROSS_AMOUNT            CURRENCY,
    CVIA_SEC80CCH_1_DED_AMOUNT              CURRENCY,
    SEC10_14_AMOUNT                         CURRENCY,
    TDS_US_192_2B_AMOUNT                    CURRENCY,
    AIS_TOTAL                               DOUBLE
);
CREATE TABLE TRN_SALARY_DETAILS_194P (
    BASIC_INFO_ID LONG
);
CREATE TABLE TRN_USER_MENU_ACCESS (
    CHILD_MENU_ID LONG,
    SETUP_ID      LONG
);

-- Correction returns
CREATE TABLE COR_HDR_BATCH (
    BATCH_HEADER_ID                  COUNTER PRIMARY KEY,
    ADDRESS_CHANGE                   LONG,
    ASST_ID                          LONG,
    FORM_NO                          TEXT(255),
    LAST_ACCESS_DATETIME             DATETIME,
    LAST_UPDATE_DATETIME             DATETIME,
    ORIGINAL_RRR_NO                  TEXT(255),
    PREDICT_DEFAULTS_ACCESS_DATETIME DATETIME,
    PREDICT_DEFAULTS_STATUS          LONG,
    PREVIOUS_RRR_NO                  TEXT(255),
    P_ADDRESS_CHANGE                 LONG,
    QTR                              TEXT(255),
    RECEIPT_NO                       TEXT(255),
    DATE_OF_FILING                   DATETIME
);
CREATE TABLE COR_HDR_BATCH_3CD (
    ASST_ID          LONG,
    BATCH_HEADER_ID  LONG,
    COMPANY_ID       LONG,
    DATE_OF_FILING   DATETIME,
    FORM_NO          TEXT(255),
    QTR              TEXT(255),
    RETURN_LAST_DATE DATETIME
);
CREATE TABLE COR_HDR_CHALLAN (
    HDR_CHALLAN_ID      COUNTER PRIMARY KEY,
    BATCH_HEADER_ID     LONG,
    BSR_CODE            TEXT(255),
    CHALLAN_NO          TEXT(255),
    CHEQUE_NO           TEXT(255),
    DEPOSIT_DATE        DATETIME,
    EDUCATION_CESS      DOUBLE,
    INTEREST            DOUBLE,
    INTEREST_ALLOCATED  DOUBLE,
    OTHERS              DOUBLE,
    OTHERS_ALLOCATED    DOUBLE,
    SECTION_ID          LONG,
    SL_NO               LONG,
    SURCHARGE           DOUBLE,
    TDS                 DOUBLE,
    TOT_TAX             DOUBLE,
    TRANSFER_VOUCHER_NO TEXT(255)
);
CREATE TABLE COR_HDR_CHALLAN_3CD (
    BATCH_HEADER_ID    LONG,
    DEPOSIT_DATE       DATETIME,
    HDR_CHALLAN_ID     LONG,
    INTEREST_ALLOCATED DOUBLE
);
CREATE TABLE COR_HDR_COMPANY (
    HDR_COMPANY_ID   COUNTER PRIMARY KEY,
    ADDRESS1         TEXT(255),
    ADDRESS2         TEXT(255),
    ADDRESS3         TEXT(255),
    ADDRESS4         TEXT(255),
    ADDRESS5         TEXT(255),
    ADDRESS_CHANGE   LONG,
    BATCH_HEADER_ID  LONG,
    BRANCH_DIV       TEXT(255),
    COMPANY_NAME     TEXT(255),
    DDO_CODE         TEXT(255),
    DDO_REG_NO       TEXT(255),
    DESIGNATION      TEXT(255),
    D_CATEGORY_ID    LONG,
    D_STATE_ID       LONG,
    EMAIL            TEXT(255),
    MINISTRY_ID      LONG,
    MINISTRY_OTHER   TEXT(255),
    PAN_NO           TEXT(255),
    PAO_CODE         TEXT(255),
    PAO_REG_NO       TEXT(255),
    PERSON_NAME      TEXT(255),
    PHONE            TEXT(255),
    PIN_CODE         TEXT(255),
    P_ADDRESS1       TEXT(255),
    P_ADDRESS2       TEXT(255),
    P_ADDRESS3       TEXT(255),
    P_ADDRESS4       TEXT(255),
    P_ADDRESS5       TEXT(255),
    P_ADDRESS_CHANGE LONG,
    P_EMAIL          TEXT(255),
    P_MOBILE         TEXT(255),
    P_PAN            TEXT(255),
    P_PHONE          TEXT(255),
    P_PIN_CODE       TEXT(255),
    P_STATE_ID       LONG,
    P_STD            TEXT(255),
    STATE_ID         LONG,
    STD              TEXT(255),
    TAN_NO           TEXT(255)
);
CREATE TABLE COR_HDR_DEDUCTEE_DETAILS (
    HDR_DEDUCTEE_DETAIL_ID COUNTER PRIMARY KEY,
    CASH_BOOK_ENTRY        LONG,
    CESS_AMOUNT            DOUBLE,
    COUNTRY_ID             LONG,
    DEDUCTEE_ADDRESS       TEXT(255),
    DEDUCTEE_CODE          TEXT(255),
    DEDUCTEE_NAME          TEXT(255),
    DEDUCTEE_PAN           TEXT(255),
    DEDUCTEE_TAX_ID        LONG,
    EMAIL                  TEXT(255),
    GROSSING_UP_INDICATOR  TEXT(255),
    MOBILE_NO              TEXT(255),
    PAYMENT_AMOUNT         DOUBLE,
    PAYMENT_DATE           DATETIME,
    RATE                   DOUBLE,
    REASON_ID              LONG,
    REMITTANCE_ID          LONG,
    SURCHARGE_AMOUNT       DOUBLE,
    TAX_AMOUNT             DOUBLE,
    TAX_DEPOSITED_AMOUNT   DOUBLE,
    TDS_APPLICABILITY_ID   LONG,
    TOTAL_AMOUNT           DOUBLE,
    TOT_VALUE_PURCHASE     DOUBLE,
    UNIQUE_ACKN            TEXT(255)
);
CREATE TABLE COR_HDR_DEDUCTEE_DETAILS_3CD (
    BATCH_HEADER_ID        LONG,
    DEDUCTED_DATE          DATETIME,
    DEDUCTEE_NAME          TEXT(255),
    DEDUCTEE_PAN           TEXT(255),
    HDR_CHALLAN_ID         LONG,
    HDR_DEDUCTEE_DETAIL_ID LONG,
    PAYMENT_AMOUNT         DOUBLE,
    PAYMENT_DATE           DATETIME,
    RATE                   DOUBLE,
    REASON_ID              LONG,
    SECTION_ID             LONG,
    TAX_AMOUNT             DOUBLE,
    TAX_DEPOSITED_AMOUNT   DOUBLE,
    TOTAL_AMOUNT           DOUBLE
);
CREATE TABLE COR_TRN_CHALLAN (
    TRN_CHALLAN_ID             COUNTER PRIMARY KEY,
    BATCH_HEADER_ID            LONG,
    BOOK_ENTRY                 LONG,
    BSR_CODE                   TEXT(255),
    CHALLAN_NO                 TEXT(255),
    CHALLAN_UPDATION_INDICATOR LONG,
    CHEQUE_NO                  TEXT(255),
    CTRL_TOT_TAX               DOUBLE,
    DEPOSIT_DATE               DATETIME,
    EDUCATION_CESS             DOUBLE,
    HDR_CHALLAN_ID             LONG,
    INTEREST                   DOUBLE,
    INTEREST_ALLOCATED         DOUBLE,
    LATE_FEE                   DOUBLE,
    MINOR_HEAD_ID              LONG,
    MODE                       TEXT(255),
    OTHERS                     DOUBLE,
    OTHERS_ALLOCATED           DOUBLE,
    SECTION_ID                 LONG,
    SL_NO                      LONG,
    SURCHARGE                  DOUBLE,
    TDS                        DOUBLE,
    TOT_TAX                    DOUBLE,
    TRANSFER_VOUCHER_NO        TEXT(255)
);
CREATE TABLE COR_TRN_COMPANY (
    TRN_COMPANY_ID           COUNTER PRIMARY KEY,
    ADDRESS1                 TEXT(255),
    ADDRESS2                 TEXT(255),
    ADDRESS3                 TEXT(255),
    ADDRESS4                 TEXT(255),
    ADDRESS5                 TEXT(255),
    ADDRESS_CHANGE           LONG,
    AIN_NO                   TEXT(255),
    ALT_EMAIL                TEXT(255),
    ALT_PHONE                TEXT(255),
    ALT_STD                  TEXT(255),
    BATCH_HEADER_ID          LONG,
    BATCH_UPDATION_INDICATOR LONG,
    BRANCH_DIV               TEXT(255),
    CIT_TDS_ADDRESS          TEXT(255),
    CIT_TDS_CITY             TEXT(255),
    CIT_TDS_PINCODE          TEXT(255),
    COMPANY_ID               LONG,
    COMPANY_NAME             TEXT(255),
    DDO_CODE                 TEXT(255),
    DDO_REG_NO               TEXT(255),
    DESIGNATION              TEXT(255),
    D_CATEGORY_ID            LONG,
    D_STATE_ID               LONG,
    EMAIL                    TEXT(255),
    FATHER_NAME              TEXT(255),
    GSTN                     TEXT(255),
    HDR_COMPANY_ID           LONG,
    ISD_CODE                 TEXT(255),
    MINISTRY_ID              LONG,
    MINISTRY_OTHER           TEXT(255),
    PAN_NO                   TEXT(255),
    PAO_CODE                 TEXT(255),
    PAO_REG_NO               TEXT(255),
    PERSON_NAME              TEXT(255),
    PHONE                    TEXT(255),
    PIN_CODE                 TEXT(255),
    P_ADDRESS1               TEXT(255),
    P_ADDRESS2               TEXT(255),
    P_ADDRESS3               TEXT(255),
    P_ADDRESS4               TEXT(255),
    P_ADDRESS5               TEXT(255),
    P_ADDRESS_CHANGE         LONG,
    P_ALT_EMAIL              TEXT(255),
    P_ALT_PHONE              TEXT(255),
    P_ALT_STD                TEXT(255),
    P_EMAIL                  TEXT(255),
    P_ISD_CODE               TEXT(255),
    P_MOBILE                 TEXT(255),
    P_PAN                    TEXT(255),
    P_PHONE                  TEXT(255),
    P_PIN_CODE               TEXT(255),
    P_STATE_ID               LONG,
    P_STD                    TEXT(255),
    STATE_ID                 LONG,
    STD                      TEXT(255),
    TAN_NO                   TEXT(255),
    TAN_REG_NO               TEXT(255)
);
CREATE TABLE COR_TRN_DEDUCTEE_DETAILS (
    TRN_DEDUCTEE_DETAIL_ID COUNTER PRIMARY KEY,
    BATCH_HEADER_ID        LONG,
    CASH_BOOK_ENTRY        LONG,
    CERTIFICATE_NO         TEXT(255),
    CESS_AMOUNT            DOUBLE,
    COUNTRY_ID             LONG,
    DEDUCTED_DATE          DATETIME,
    DEDUCTEE_ADDRESS       TEXT(255),
    DEDUCTEE_CODE          TEXT(255),
    DEDUCTEE_NAME          TEXT(255),
    DEDUCTEE_PAN           TEXT(255),
    DEDUCTEE_REF           TEXT(255),
    DEDUCTEE_TAX_ID        LONG,
    EMAIL                  TEXT(255),
    GROSSING_UP_INDICATOR  TEXT(255),
    HDR_DEDUCTEE_DETAIL_ID LONG,
    MOBILE_NO              TEXT(255),
    MODE                   TEXT(255),
    NAME_PAN               TEXT(255),
    PAN_UPDATION_INDICATOR LONG,
    PAYMENT_AMOUNT         DOUBLE,
    PAYMENT_DATE           DATETIME,
    RATE                   DOUBLE,
    REASON_ID              LONG,
    REMITTANCE_ID          LONG,
    SECTION_ID             LONG,
    SL_NO                  LONG,
    SURCHARGE_AMOUNT       DOUBLE,
    TAX_AMOUNT             DOUBLE,
    TAX_DEPOSITED_AMOUNT   DOUBLE,
    TDS_APPLICABILITY_ID   LONG,
    TOTAL_AMOUNT           DOUBLE,
    TOT_VALUE_PURCHASE     DOUBLE,
    TRN_CHALLAN_ID         LONG,
    UNIQUE_ACKN            TEXT(255)
);
CREATE TABLE COR_TRN_SALARY_DETAILS (
    TRN_SALARY_DETAILS_ID                   COUNTER PRIMARY KEY,
    AIS_ITEM_1                              DOUBLE,
    AIS_ITEM_1_DESC                         TEXT(255),
    AIS_ITEM_2                              DOUBLE,
    AIS_ITEM_2_DESC                         TEXT(255),
    AIS_TOTAL                               DOUBLE,
    BATCH_HEADER_ID                         LONG,
    CVIA_DED_TOTAL                          DOUBLE,
    CVIA_OTH_DED_TOTAL                      DOUBLE,
    CVIA_OTH_GROSS_AMOUNT                   DOUBLE,
    CVIA_OTH_QUAL_AMOUNT                    DOUBLE,
    CVIA_SEC80CCC_DED_AMOUNT                DOUBLE,
    CVIA_SEC80CCC_GROSS_AMOUNT              DOUBLE,
    CVIA_SEC80CCD_1B_DED_AMOUNT             DOUBLE,
    CVIA_SEC80CCD_1B_GROSS_AMOUNT           DOUBLE,
    CVIA_SEC80CCD_2_DED_AMOUNT              DOUBLE,
    CVIA_SEC80CCD_2_GROSS_AMOUNT            DOUBLE,
    CVIA_SEC80CCD_DED_AMOUNT                DOUBLE,
    CVIA_SEC80CCD_GROSS_AMOUNT              DOUBLE,
    CVIA_SEC80CCE_TOTAL_DED_AMOUNT          DOUBLE,
    CVIA_SEC80CCE_TOTAL_GROSS_AMOUNT        DOUBLE,
    CVIA_SEC80CCF_DED_AMOUNT                DOUBLE,
    CVIA_SEC80CCG_DED_AMOUNT                DOUBLE,
    CVIA_SEC80C_DED_TOTAL                   DOUBLE,
    CVIA_SEC80C_GROSS_AMOUNT                DOUBLE,
    CVIA_SEC80D_DED_AMOUNT                  DOUBLE,
    CVIA_SEC80D_GROSS_AMOUNT                DOUBLE,
    CVIA_SEC80E_DED_AMOUNT                  DOUBLE,
    CVIA_SEC80E_GROSS_AMOUNT                DOUBLE,
    CVIA_SEC80G_DED_AMOUNT                  DOUBLE,
    CVIA_SEC80G_GROSS_AMOUNT                DOUBLE,
    CVIA_SEC80G_QUAL_AMOUNT                 DOUBLE,
    CVIA_SEC80TTA_DED_AMOUNT                DOUBLE,
    CVIA_SEC80TTA_GROSS_AMOUNT              DOUBLE,
    CVIA_SEC80TTA_QUAL_AMOUNT               DOUBLE,
    CVIA_TOTAL_80C_80CCC_80CCD_1_DED_AMOUNT DOUBLE,
    ECESS_TOTAL_INCOME                      DOUBLE,
    EMPLOYEE_CATEGORY                       TEXT(255),
    EMPLOYEE_NAME                           TEXT(255),
    EMPLOYEE_PAN                            TEXT(255),
    EMPLOYEE_SERIAL_NO                      TEXT(255),
    FROM_DATE                               DATETIME,
    GROSS_TOTAL_INCOME                      DOUBLE,
    INCOME_CHARGEABLE                       DOUBLE,
    INTEREST_PAID_TO_LENDER                 TEXT(255),
    LANDLORD_1_NAME                         TEXT(255),
    LANDLORD_1_PAN                          TEXT(255),
    LANDLORD_2_NAME                         TEXT(255),
    LANDLORD_2_PAN                          TEXT(255),
    LANDLORD_3_NAME                         TEXT(255),
    LANDLORD_3_PAN                          TEXT(255),
    LANDLORD_4_NAME                         TEXT(255),
    LANDLORD_4_PAN                          TEXT(255),
    LANDLORD_PAN_COUNT                      TEXT(255),
    LENDER_1_NAME                           TEXT(255),
    LENDER_1_PAN                            TEXT(255),
    LENDER_2_NAME                           TEXT(255),
    LENDER_2_PAN                            TEXT(255),
    LENDER_3_NAME                           TEXT(255),
    LENDER_3_PAN                            TEXT(255),
    LENDER_4_NAME                           TEXT(255),
    LENDER_4_PAN                            TEXT(255),
    LENDER_PAN_COUNT                        TEXT(255),
    MODE                                    TEXT(255),
    PAN_UPDATION_INDICATOR                  LONG,
    PREVIOUS_TAX_DEDUCTED_TOTAL             DOUBLE,
    REBATE_US_87A_AMOUNT                    DOUBLE,
    RENT_EXCEEDING_YN                       TEXT(255),
    REPORTED_TAXABLE_AMOUNT                 DOUBLE,
    ROUND_OFF_TAXABLE_AMOUNT                DOUBLE,
    SCHG_TOTAL_INCOME                       DOUBLE,
    SEC10_10AA_AMOUNT                       DOUBLE,
    SEC10_10A_AMOUNT                        DOUBLE,
    SEC10_10_AMOUNT                         DOUBLE,
    SEC10_13A_AMOUNT                        DOUBLE,
    SEC10_5_AMOUNT                          DOUBLE,
    SEC10_TOTAL_AMOUNT                      DOUBLE,
    SECTION_115BAC_FLAG                     LONG,
    SHORTFALL_TAX                           DOUBLE,
    SL_NO                                   LONG,
    SUPER_ANN_AMOUNT                        DOUBLE,
    SUPER_ANN_FROM_DATE                     DATETIME,
    SUPER_ANN_INCOME                        DOUBLE,
    SUPER_ANN_NAME                          TEXT(255),
    SUPER_ANN_RATE                          DOUBLE,
    SUPER_ANN_TAX                           DOUBLE,
    SUPER_ANN_TO_DATE                       DATETIME,
    SUPER_ANN_YN                            TEXT(255),
    TAXABLE_AMOUNT                          DOUBLE,
    TAX_DEDUCTED_HIGHER_RATE                DOUBLE,
    TAX_PAYABLE                             DOUBLE,
    TAX_PAYABLE_AGGREGATE                   DOUBLE,
    TAX_TOTAL_INCOME                        DOUBLE,
    TAX_TOTAL_INCOME_B4_REBATE              DOUBLE,
    TOTAL_INCOME                            DOUBLE,
    TOTAL_INCOME_ROUND_OFF                  DOUBLE,
    TOTAL_TAX_DEDUCTED_AMOUNT               DOUBLE,
    TOTAL_TDS_DEDUCTED                      DOUBLE,
    TO_DATE                                 DATETIME,
    TS_BALANCE                              DOUBLE,
    TS_GS_SEC_17_1                          DOUBLE,
    TS_GS_SEC_17_2                          DOUBLE,
    TS_GS_SEC_17_3                          DOUBLE,
    TS_GS_TOTAL                             DOUBLE,
    TS_LA_TOTAL                             DOUBLE,
    US_16_AGGREGATE                         DOUBLE,
    US_16_EA                                DOUBLE,
    US_16_IA                                DOUBLE,
    US_16_TE                                DOUBLE,
    US_89_LESS                              DOUBLE
);

-- Scratch tables the program reads but does not create
CREATE TABLE TEMP_INVALID_PAN_1 (
    PAN           TEXT(255),
    VERIFIED_NAME TEXT(255)
);
CREATE TABLE TEMP_PREDICT_SHORT_DED_CORR_SD1 (
    CATEGORY               TEXT(255),
    CURRENT_SALARY         DOUBLE,
    EMPLOYEE_NAME          TEXT(255),
    EMPLOYEE_PAN           TEXT(255),
    RELIEF_AMOUNT          DOUBLE,
    SHORT_DEDUCTION_AMOUNT DOUBLE,
    SL_NO                  LONG,
    TAXABLE_INCOME         DOUBLE,
    TAX_TO_PAY             DOUBLE,
    TDS_ENTERED            DOUBLE
);
CREATE TABLE TEMP_REPORT_GRID_ITEMS_SELECTED_1 (
    ITEM_DETAIL TEXT(255),
    ITEM_ID     LONG,
    ITEM_NAME   TEXT(255)
);
CREATE TABLE TEMP_STACK_BASIC_INFO (
    BASIC_INFO_ID     LONG,
    BATCH_ID          LONG,
    CORRECTION_RETURN LONG,
    LAST_UPDATED_TIME DATETIME,
    LOGIN_TIME        DATETIME,
    MODULE_NAME       TEXT(255),
    USER_NAME         TEXT(255),
    USER_SERIAL       TEXT(255)
);
CREATE TABLE TEMP_VALID_INOPERATIVE_PAN_1 (
    NAME_DESC     TEXT(255),
    PAN           TEXT(255),
    VERIFIED_NAME TEXT(255)
);
CREATE TABLE TEMP_VALID_PAN_1 (
    NAME_DESC      TEXT(255),
    NAME_DIFF_FLAG LONG,
    PAN            TEXT(255),
    VERIFIED_NAME  TEXT(255)
);
-- ============================== reference rows ==============================
-- Financial years 2005-06 to 2026-27 (ASST_ID = first year - 2004). FVU_VERSION as the program's own
-- T_UpdateFVUVersion sets it; standard deduction u/s 16(ia): none before FY 2018-19, 40,000 in 2018-19,
-- 50,000 from 2019-20; under the new regime (115BAC) 50,000 in 2023-24 and 75,000 from 2024-25.
-- LAST_DATE_OF_PAYMENT: 30 April after the year (tax deducted in March).
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (1, '2006-07', '2005-06', #04/01/2005#, #03/31/2006#, #04/30/2006#, '2.191', 0, 0, 0, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (2, '2007-08', '2006-07', #04/01/2006#, #03/31/2007#, #04/30/2007#, '2.191', 0, 0, 0, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (3, '2008-09', '2007-08', #04/01/2007#, #03/31/2008#, #04/30/2008#, '2.191', 0, 0, 0, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (4, '2009-10', '2008-09', #04/01/2008#, #03/31/2009#, #04/30/2009#, '2.191', 0, 0, 0, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (5, '2010-11', '2009-10', #04/01/2009#, #03/31/2010#, #04/30/2010#, '2.191', 0, 0, 0, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (6, '2011-12', '2010-11', #04/01/2010#, #03/31/2011#, #04/30/2011#, '9.5', 0, 0, 0, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (7, '2012-13', '2011-12', #04/01/2011#, #03/31/2012#, #04/30/2012#, '9.5', 0, 0, 0, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (8, '2013-14', '2012-13', #04/01/2012#, #03/31/2013#, #04/30/2013#, '9.5', 0, 0, 0, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (9, '2014-15', '2013-14', #04/01/2013#, #03/31/2014#, #04/30/2014#, '9.5', 0, 0, 0, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (10, '2015-16', '2014-15', #04/01/2014#, #03/31/2015#, #04/30/2015#, '9.5', 0, 0, 0, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (11, '2016-17', '2015-16', #04/01/2015#, #03/31/2016#, #04/30/2016#, '9.5', 0, 0, 0, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (12, '2017-18', '2016-17', #04/01/2016#, #03/31/2017#, #04/30/2017#, '9.5', 0, 0, 0, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (13, '2018-19', '2017-18', #04/01/2017#, #03/31/2018#, #04/30/2018#, '9.5', 0, 0, 0, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (14, '2019-20', '2018-19', #04/01/2018#, #03/31/2019#, #04/30/2019#, '9.5', 0, 40000, 0, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (15, '2020-21', '2019-20', #04/01/2019#, #03/31/2020#, #04/30/2020#, '9.5', 0, 50000, 0, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (16, '2021-22', '2020-21', #04/01/2020#, #03/31/2021#, #04/30/2021#, '9.5', 0, 50000, 0, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (17, '2022-23', '2021-22', #04/01/2021#, #03/31/2022#, #04/30/2022#, '9.5', 0, 50000, 0, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (18, '2023-24', '2022-23', #04/01/2022#, #03/31/2023#, #04/30/2023#, '9.5', 0, 50000, 0, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (19, '2024-25', '2023-24', #04/01/2023#, #03/31/2024#, #04/30/2024#, '9.5', 0, 50000, 50000, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (20, '2025-26', '2024-25', #04/01/2024#, #03/31/2025#, #04/30/2025#, '9.5', 0, 50000, 75000, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (21, '2026-27', '2025-26', #04/01/2025#, #03/31/2026#, #04/30/2026#, '9.5', 0, 50000, 75000, 0);
INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, VISIBILITY_FLAG, SD_US_16_IA_LIMIT, SD_US_16_IA_LIMIT_NEW_REGIME, FLAG_26_27_ONWARDS) VALUES (22, '2027-28', '2026-27', #04/01/2026#, #03/31/2027#, #04/30/2027#, '1.2', 0, 50000, 75000, 1);
-- Setup row of the single machine (SETUPID 1); no password, so no login is asked; reports preview (no CSV export).
INSERT INTO MST_SETUP (SETUPID, PASSWD, EXPORT_REPORTS_CSV) VALUES (1, '', 0);
-- States and their codes in the return file (99 = outside India).
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (1, 'ANDAMAN AND NICOBAR ISLANDS', '01');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (2, 'ANDHRA PRADESH', '02');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (3, 'ARUNACHAL PRADESH', '03');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (4, 'ASSAM', '04');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (5, 'BIHAR', '05');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (6, 'CHANDIGARH', '06');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (7, 'DADRA & NAGAR HAVELI', '07');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (8, 'DAMAN & DIU', '08');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (9, 'DELHI', '09');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (10, 'GOA', '10');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (11, 'GUJARAT', '11');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (12, 'HARYANA', '12');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (13, 'HIMACHAL PRADESH', '13');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (14, 'JAMMU & KASHMIR', '14');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (15, 'KARNATAKA', '15');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (16, 'KERALA', '16');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (17, 'LAKSHADWEEP', '17');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (18, 'MADHYA PRADESH', '18');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (19, 'MAHARASHTRA', '19');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (20, 'MANIPUR', '20');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (21, 'MEGHALAYA', '21');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (22, 'MIZORAM', '22');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (23, 'NAGALAND', '23');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (24, 'ODISHA', '24');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (25, 'PONDICHERRY', '25');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (26, 'PUNJAB', '26');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (27, 'RAJASTHAN', '27');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (28, 'SIKKIM', '28');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (29, 'TAMILNADU', '29');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (30, 'TRIPURA', '30');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (31, 'UTTAR PRADESH', '31');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (32, 'WEST BENGAL', '32');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (33, 'CHHATTISGARH', '33');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (34, 'UTTARAKHAND', '34');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (35, 'JHARKHAND', '35');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (36, 'TELANGANA', '36');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (37, 'LADAKH', '37');
INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (38, 'OTHERS (OUTSIDE INDIA)', '99');
-- Deductor categories and their codes in the return file.
INSERT INTO MST_CATEGORY (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESCRIPTION) VALUES (1, 'A', 'Central Government');
INSERT INTO MST_CATEGORY (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESCRIPTION) VALUES (2, 'S', 'State Government');
INSERT INTO MST_CATEGORY (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESCRIPTION) VALUES (3, 'D', 'Statutory body (Central Govt.)');
INSERT INTO MST_CATEGORY (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESCRIPTION) VALUES (4, 'E', 'Statutory body (State Govt.)');
INSERT INTO MST_CATEGORY (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESCRIPTION) VALUES (5, 'G', 'Autonomous body (Central Govt.)');
INSERT INTO MST_CATEGORY (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESCRIPTION) VALUES (6, 'H', 'Autonomous body (State Govt.)');
INSERT INTO MST_CATEGORY (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESCRIPTION) VALUES (7, 'L', 'Local Authority (Central Govt.)');
INSERT INTO MST_CATEGORY (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESCRIPTION) VALUES (8, 'N', 'Local Authority (State Govt.)');
INSERT INTO MST_CATEGORY (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESCRIPTION) VALUES (9, 'K', 'Company');
INSERT INTO MST_CATEGORY (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESCRIPTION) VALUES (10, 'M', 'Branch / Division of Company');
INSERT INTO MST_CATEGORY (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESCRIPTION) VALUES (11, 'P', 'Individual/HUF');
INSERT INTO MST_CATEGORY (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESCRIPTION) VALUES (12, 'T', 'Trust');
INSERT INTO MST_CATEGORY (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESCRIPTION) VALUES (13, 'J', 'Artificial Juridical Person');
INSERT INTO MST_CATEGORY (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESCRIPTION) VALUES (14, 'B', 'Body of Individuals');
INSERT INTO MST_CATEGORY (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESCRIPTION) VALUES (15, 'Q', 'Firm');
INSERT INTO MST_CATEGORY (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESCRIPTION) VALUES (16, 'F', 'Association of Persons (AOP)');
-- Minor heads of the challan.
INSERT INTO MST_MINOR_HEAD (MINOR_HEAD_ID, MINOR_HEAD_CODE, MINOR_HEAD_DESC) VALUES (1, '200', 'TDS/TCS Payable by Taxpayer');
INSERT INTO MST_MINOR_HEAD (MINOR_HEAD_ID, MINOR_HEAD_CODE, MINOR_HEAD_DESC) VALUES (2, '400', 'TDS/TCS Regular Assessment (Raised by I.T. Deptt.)');
-- Months for the report pickers, in financial-year order.
INSERT INTO MST_MONTH (MONTH_ID, MONTH_DESC, MONTH_ORDER) VALUES (1, 'January', 10);
INSERT INTO MST_MONTH (MONTH_ID, MONTH_DESC, MONTH_ORDER) VALUES (2, 'February', 11);
INSERT INTO MST_MONTH (MONTH_ID, MONTH_DESC, MONTH_ORDER) VALUES (3, 'March', 12);
INSERT INTO MST_MONTH (MONTH_ID, MONTH_DESC, MONTH_ORDER) VALUES (4, 'April', 1);
INSERT INTO MST_MONTH (MONTH_ID, MONTH_DESC, MONTH_ORDER) VALUES (5, 'May', 2);
INSERT INTO MST_MONTH (MONTH_ID, MONTH_DESC, MONTH_ORDER) VALUES (6, 'June', 3);
INSERT INTO MST_MONTH (MONTH_ID, MONTH_DESC, MONTH_ORDER) VALUES (7, 'July', 4);
INSERT INTO MST_MONTH (MONTH_ID, MONTH_DESC, MONTH_ORDER) VALUES (8, 'August', 5);
INSERT INTO MST_MONTH (MONTH_ID, MONTH_DESC, MONTH_ORDER) VALUES (9, 'September', 6);
INSERT INTO MST_MONTH (MONTH_ID, MONTH_DESC, MONTH_ORDER) VALUES (10, 'October', 7);
INSERT INTO MST_MONTH (MONTH_ID, MONTH_DESC, MONTH_ORDER) VALUES (11, 'November', 8);
INSERT INTO MST_MONTH (MONTH_ID, MONTH_DESC, MONTH_ORDER) VALUES (12, 'December', 9);
-- Remarks (reasons) of a deductee row per form: A needs the certificate number, the others allow none. The ids are
-- those the code names (higher rate C: 3, 7, 15; normal, a blank reason: 4, 12, 17, 20; 197A declaration B: 6, 14).
INSERT INTO MST_REASON (REASON_ID, FORM_NO, REASON, DESCRIPTION, CERTIFICATE_REQD, CERTIFICATE_NOT_ALLOWED) VALUES (1, '24Q', 'A', 'Lower deduction/No deduction on account of certificate u/s 197', 1, 0);
INSERT INTO MST_REASON (REASON_ID, FORM_NO, REASON, DESCRIPTION, CERTIFICATE_REQD, CERTIFICATE_NOT_ALLOWED) VALUES (2, '24Q', 'B', 'No deduction on account of declaration u/s 197A', 0, 1);
INSERT INTO MST_REASON (REASON_ID, FORM_NO, REASON, DESCRIPTION, CERTIFICATE_REQD, CERTIFICATE_NOT_ALLOWED) VALUES (3, '24Q', 'C', 'Deduction at higher rate due to non-availability of PAN', 0, 1);
INSERT INTO MST_REASON (REASON_ID, FORM_NO, REASON, DESCRIPTION, CERTIFICATE_REQD, CERTIFICATE_NOT_ALLOWED) VALUES (4, '24Q', '', 'Normal', 0, 1);
INSERT INTO MST_REASON (REASON_ID, FORM_NO, REASON, DESCRIPTION, CERTIFICATE_REQD, CERTIFICATE_NOT_ALLOWED) VALUES (5, '26Q', 'A', 'Lower deduction/No deduction on account of certificate u/s 197', 1, 0);
INSERT INTO MST_REASON (REASON_ID, FORM_NO, REASON, DESCRIPTION, CERTIFICATE_REQD, CERTIFICATE_NOT_ALLOWED) VALUES (6, '26Q', 'B', 'No deduction on account of declaration u/s 197A', 0, 1);
INSERT INTO MST_REASON (REASON_ID, FORM_NO, REASON, DESCRIPTION, CERTIFICATE_REQD, CERTIFICATE_NOT_ALLOWED) VALUES (7, '26Q', 'C', 'Deduction at higher rate due to non-availability of PAN', 0, 1);
INSERT INTO MST_REASON (REASON_ID, FORM_NO, REASON, DESCRIPTION, CERTIFICATE_REQD, CERTIFICATE_NOT_ALLOWED) VALUES (8, '26Q', 'T', 'Transporter - no deduction u/s 194C(6)', 0, 1);
INSERT INTO MST_REASON (REASON_ID, FORM_NO, REASON, DESCRIPTION, CERTIFICATE_REQD, CERTIFICATE_NOT_ALLOWED) VALUES (12, '26Q', '', 'Normal', 0, 1);
INSERT INTO MST_REASON (REASON_ID, FORM_NO, REASON, DESCRIPTION, CERTIFICATE_REQD, CERTIFICATE_NOT_ALLOWED) VALUES (13, '27Q', 'A', 'Lower deduction/No deduction on account of certificate u/s 197', 1, 0);
INSERT INTO MST_REASON (REASON_ID, FORM_NO, REASON, DESCRIPTION, CERTIFICATE_REQD, CERTIFICATE_NOT_ALLOWED) VALUES (14, '27Q', 'B', 'No deduction on account of declaration u/s 197A', 0, 1);
INSERT INTO MST_REASON (REASON_ID, FORM_NO, REASON, DESCRIPTION, CERTIFICATE_REQD, CERTIFICATE_NOT_ALLOWED) VALUES (15, '27Q', 'C', 'Deduction at higher rate due to non-availability of PAN', 0, 1);
INSERT INTO MST_REASON (REASON_ID, FORM_NO, REASON, DESCRIPTION, CERTIFICATE_REQD, CERTIFICATE_NOT_ALLOWED) VALUES (17, '27Q', '', 'Normal', 0, 1);
INSERT INTO MST_REASON (REASON_ID, FORM_NO, REASON, DESCRIPTION, CERTIFICATE_REQD, CERTIFICATE_NOT_ALLOWED) VALUES (18, '27EQ', 'A', 'Lower collection/No collection on account of certificate u/s 206C(9)', 1, 0);
INSERT INTO MST_REASON (REASON_ID, FORM_NO, REASON, DESCRIPTION, CERTIFICATE_REQD, CERTIFICATE_NOT_ALLOWED) VALUES (19, '27EQ', 'B', 'Non-collection on account of declaration u/s 206C(1A)', 0, 1);
INSERT INTO MST_REASON (REASON_ID, FORM_NO, REASON, DESCRIPTION, CERTIFICATE_REQD, CERTIFICATE_NOT_ALLOWED) VALUES (20, '27EQ', '', 'Normal', 0, 1);
INSERT INTO MST_REASON (REASON_ID, FORM_NO, REASON, DESCRIPTION, CERTIFICATE_REQD, CERTIFICATE_NOT_ALLOWED) VALUES (21, '27EQ', 'C', 'Collection at higher rate due to non-availability of PAN', 0, 1);
INSERT INTO MST_REASON (REASON_ID, FORM_NO, REASON, DESCRIPTION, CERTIFICATE_REQD, CERTIFICATE_NOT_ALLOWED) VALUES (25, '26Q', 'Y', 'No deduction as amount paid or credited did not exceed the threshold limit', 0, 1);
-- Sections per form: SECTION_NO as shown, SECTION_NAME the code in the return file, valid from ASST_ID to
-- VALID_UPTO_ASST_ID (0 = still in force). SECTION_TYPE 'NOP' marks the salary sections of 24Q.
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (1, '24Q', '192A', '92A', 'Payment to Govt. employees other than Union Government employees', 1, 0, 'NOP', 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (2, '24Q', '192B', '92B', 'Payment to employees other than Govt. employees', 1, 0, 'NOP', 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (3, '24Q', '192C', '92C', 'Payment to Union Government employees', 1, 0, 'NOP', 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (4, '24Q', '194P', '94P', 'Deduction of tax in case of specified senior citizen', 17, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (5, '26Q', '192A', '2AA', 'Payment of accumulated balance due to an employee', 11, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (6, '26Q', '193', '193', 'Interest on securities', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (7, '26Q', '194', '194', 'Dividends', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (8, '26Q', '194A', '94A', 'Interest other than interest on securities', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (9, '26Q', '194B', '94B', 'Winnings from lottery or crossword puzzle', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (10, '26Q', '194BA', '4BA', 'Winnings from online games', 19, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (11, '26Q', '194BB', '4BB', 'Winnings from horse race', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (12, '26Q', '194C', '94C', 'Payments to contractors and sub-contractors', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (13, '26Q', '194D', '94D', 'Insurance commission', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (14, '26Q', '194DA', '4DA', 'Payment in respect of life insurance policy', 10, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (15, '26Q', '194EE', '4EE', 'Payments in respect of deposits under National Savings Scheme', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (16, '26Q', '194F', '94F', 'Payments on account of repurchase of units by Mutual Fund or Unit Trust of India', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (17, '26Q', '194G', '94G', 'Commission, prize etc., on sale of lottery tickets', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (18, '26Q', '194H', '94H', 'Commission or brokerage', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (19, '26Q', '194I', '94I', 'Rent', 1, 7, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (20, '26Q', '194I(a)', '4IA', 'Rent on plant and machinery', 8, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (21, '26Q', '194I(b)', '4IB', 'Rent on land, building or furniture', 8, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (22, '26Q', '194IC', '4IC', 'Payment under specified agreement', 13, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (23, '26Q', '194J', '94J', 'Fees for professional or technical services', 1, 15, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (24, '26Q', '194J(a)', '4JA', 'Fees for technical services', 16, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (25, '26Q', '194J(b)', '4JB', 'Fees for professional services, royalty etc.', 16, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (26, '26Q', '194K', '94K', 'Income in respect of units', 16, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (27, '26Q', '194LA', '4LA', 'Payment of compensation on acquisition of certain immovable property', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (28, '26Q', '194LBA', 'LBA', 'Certain income from units of a business trust', 10, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (29, '26Q', '194LBB', 'LBB', 'Income in respect of units of investment fund', 11, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (30, '26Q', '194LBC', 'LBC', 'Income in respect of investment in securitization trust', 12, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (31, '26Q', '194M', '94M', 'Payment of certain sums by certain individuals or HUF', 15, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (32, '26Q', '194N', '94N', 'Payment of certain amounts in cash', 15, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (33, '26Q', '194O', '94O', 'Payment of certain sums by e-commerce operator to e-commerce participant', 16, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (34, '26Q', '194Q', '94Q', 'Payment of certain sum for purchase of goods', 17, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (35, '26Q', '194R', '94R', 'Benefits or perquisites of business or profession', 18, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (36, '26Q', '194S', '94S', 'Payment on transfer of virtual digital asset', 18, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (37, '26Q', '194T', '94T', 'Payments by a firm to its partners', 21, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (38, '27Q', '194B', '94B', 'Winnings from lottery or crossword puzzle', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (39, '27Q', '194BB', '4BB', 'Winnings from horse race', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (40, '27Q', '194E', '94E', 'Payments to non-resident sportsmen or sports associations', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (41, '27Q', '194LB', '4LB', 'Income by way of interest from infrastructure debt fund', 8, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (42, '27Q', '194LC', '4LC', 'Income by way of interest from Indian company', 9, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (43, '27Q', '194LD', '4LD', 'Interest on certain bonds and Government securities', 10, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (44, '27Q', '195', '195', 'Other sums payable to a non-resident', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (45, '27Q', '196A', '96A', 'Income in respect of units of non-residents', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (46, '27Q', '196B', '96B', 'Payments in respect of units to an offshore fund', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (47, '27Q', '196C', '96C', 'Income from foreign currency bonds or shares of Indian company', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (48, '27Q', '196D', '96D', 'Income of foreign institutional investors from securities', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (49, '27EQ', '206CA', '6CA', 'Alcoholic liquor for human consumption', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (50, '27EQ', '206CB', '6CB', 'Timber obtained under forest lease', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (51, '27EQ', '206CC', '6CC', 'Timber obtained by any mode other than a forest lease', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (52, '27EQ', '206CD', '6CD', 'Any other forest produce not being timber or tendu leaves', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (53, '27EQ', '206CE', '6CE', 'Scrap', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (54, '27EQ', '206CF', '6CF', 'Parking lot', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (55, '27EQ', '206CG', '6CG', 'Toll plaza', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (56, '27EQ', '206CH', '6CH', 'Mining and quarrying', 1, 0, NULL, 0);
INSERT INTO MST_SECTION (SECTION_ID, FORM_NAME, SECTION_NO, SECTION_NAME, SECTION_DESCRIPTION, ASST_ID, VALID_UPTO_ASST_ID, SECTION_TYPE, NO_VALUE_26Q) VALUES (57, '27EQ', '206CI', '6CI', 'Tendu leaves', 1, 0, NULL, 0);
-- Form 27Q: natures of remittance and countries of residence (a partial list). The id is the code of the
-- statement's file format, as the deductee screen's checks read the ids.
INSERT INTO MST_REMITTANCE (REMITTANCE_ID, REMITTANCE_CODE, REMITTANCE_DESC, ASST_ID, VALID_UPTO_ASST_ID, INACTIVE_FLAG) VALUES (16, '16', 'INTEREST PAYMENT', 1, 0, 0);
INSERT INTO MST_COUNTRY (COUNTRY_ID, COUNTRY_CODE, COUNTRY_DESC) VALUES (44, '44', 'UNITED KINGDOM');
INSERT INTO MST_COUNTRY (COUNTRY_ID, COUNTRY_CODE, COUNTRY_DESC) VALUES (65, '65', 'SINGAPORE');
INSERT INTO MST_COUNTRY (COUNTRY_ID, COUNTRY_CODE, COUNTRY_DESC) VALUES (9999, '9999', 'OTHERS');
-- Rates the automatic TDS rate reads for payments in FY 2025-26: company / non-company rate, the rate
-- without a valid PAN (206AA), the rate for a non-filer (206AB does not apply from 2025-26: 0).
INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID, SECTION_ID, FROM_DATE, TO_DATE, COMPANY_RATE, NON_COMPANY_RATE, INVALID_PAN_RATE, COMPLIANCE_HIGHER_RATE, IGNORE_TAX_RATE_FLAG) VALUES (1, 8, #04/01/2025#, #03/31/2026#, 10, 10, 20, 0, 0);
INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID, SECTION_ID, FROM_DATE, TO_DATE, COMPANY_RATE, NON_COMPANY_RATE, INVALID_PAN_RATE, COMPLIANCE_HIGHER_RATE, IGNORE_TAX_RATE_FLAG) VALUES (2, 12, #04/01/2025#, #03/31/2026#, 2, 1, 20, 0, 0);
INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID, SECTION_ID, FROM_DATE, TO_DATE, COMPANY_RATE, NON_COMPANY_RATE, INVALID_PAN_RATE, COMPLIANCE_HIGHER_RATE, IGNORE_TAX_RATE_FLAG) VALUES (3, 18, #04/01/2025#, #03/31/2026#, 2, 2, 20, 0, 0);
INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID, SECTION_ID, FROM_DATE, TO_DATE, COMPANY_RATE, NON_COMPANY_RATE, INVALID_PAN_RATE, COMPLIANCE_HIGHER_RATE, IGNORE_TAX_RATE_FLAG) VALUES (4, 20, #04/01/2025#, #03/31/2026#, 2, 2, 20, 0, 0);
INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID, SECTION_ID, FROM_DATE, TO_DATE, COMPANY_RATE, NON_COMPANY_RATE, INVALID_PAN_RATE, COMPLIANCE_HIGHER_RATE, IGNORE_TAX_RATE_FLAG) VALUES (5, 21, #04/01/2025#, #03/31/2026#, 10, 10, 20, 0, 0);
INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID, SECTION_ID, FROM_DATE, TO_DATE, COMPANY_RATE, NON_COMPANY_RATE, INVALID_PAN_RATE, COMPLIANCE_HIGHER_RATE, IGNORE_TAX_RATE_FLAG) VALUES (6, 24, #04/01/2025#, #03/31/2026#, 2, 2, 20, 0, 0);
INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID, SECTION_ID, FROM_DATE, TO_DATE, COMPANY_RATE, NON_COMPANY_RATE, INVALID_PAN_RATE, COMPLIANCE_HIGHER_RATE, IGNORE_TAX_RATE_FLAG) VALUES (7, 25, #04/01/2025#, #03/31/2026#, 10, 10, 20, 0, 0);
INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID, SECTION_ID, FROM_DATE, TO_DATE, COMPANY_RATE, NON_COMPANY_RATE, INVALID_PAN_RATE, COMPLIANCE_HIGHER_RATE, IGNORE_TAX_RATE_FLAG) VALUES (8, 34, #04/01/2025#, #03/31/2026#, 0.1, 0.1, 5, 0, 0);
-- Income-tax slabs for salary (24Q), FY 2025-26 (ASST_ID 21): categories G general, W woman, S senior
-- citizen (60-80), O very senior (80+); SECTION_115BAC_FLAG 0 old regime, 1 new regime; cess 4%.
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (1, 21, 'G', 0, 0, 250000, 0, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (2, 21, 'G', 0, 250000, 500000, 5, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (3, 21, 'G', 0, 500000, 1000000, 20, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (4, 21, 'G', 0, 1000000, 999999999999, 30, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (5, 21, 'G', 1, 0, 400000, 0, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (6, 21, 'G', 1, 400000, 800000, 5, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (7, 21, 'G', 1, 800000, 1200000, 10, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (8, 21, 'G', 1, 1200000, 1600000, 15, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (9, 21, 'G', 1, 1600000, 2000000, 20, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (10, 21, 'G', 1, 2000000, 2400000, 25, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (11, 21, 'G', 1, 2400000, 999999999999, 30, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (12, 21, 'W', 0, 0, 250000, 0, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (13, 21, 'W', 0, 250000, 500000, 5, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (14, 21, 'W', 0, 500000, 1000000, 20, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (15, 21, 'W', 0, 1000000, 999999999999, 30, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (16, 21, 'W', 1, 0, 400000, 0, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (17, 21, 'W', 1, 400000, 800000, 5, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (18, 21, 'W', 1, 800000, 1200000, 10, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (19, 21, 'W', 1, 1200000, 1600000, 15, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (20, 21, 'W', 1, 1600000, 2000000, 20, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (21, 21, 'W', 1, 2000000, 2400000, 25, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (22, 21, 'W', 1, 2400000, 999999999999, 30, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (23, 21, 'S', 0, 0, 300000, 0, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (24, 21, 'S', 0, 300000, 500000, 5, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (25, 21, 'S', 0, 500000, 1000000, 20, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (26, 21, 'S', 0, 1000000, 999999999999, 30, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (27, 21, 'S', 1, 0, 400000, 0, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (28, 21, 'S', 1, 400000, 800000, 5, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (29, 21, 'S', 1, 800000, 1200000, 10, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (30, 21, 'S', 1, 1200000, 1600000, 15, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (31, 21, 'S', 1, 1600000, 2000000, 20, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (32, 21, 'S', 1, 2000000, 2400000, 25, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (33, 21, 'S', 1, 2400000, 999999999999, 30, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (34, 21, 'O', 0, 0, 500000, 0, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (35, 21, 'O', 0, 500000, 1000000, 20, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (36, 21, 'O', 0, 1000000, 999999999999, 30, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (37, 21, 'O', 1, 0, 400000, 0, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (38, 21, 'O', 1, 400000, 800000, 5, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (39, 21, 'O', 1, 800000, 1200000, 10, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (40, 21, 'O', 1, 1200000, 1600000, 15, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (41, 21, 'O', 1, 1600000, 2000000, 20, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (42, 21, 'O', 1, 2000000, 2400000, 25, 4, 0, 0);
INSERT INTO MST_INCOME_TAX_SLAB (TAX_SLAB_ID, ASST_ID, CATEGORY, SECTION_115BAC_FLAG, INCOME_FROM, INCOME_TO, TAX_RATE, EDUCATION_CESS_RATE, TAX_CREDIT_RATE, SECTION_115BAC_MARGINAL_RELIEF) VALUES (43, 21, 'O', 1, 2400000, 999999999999, 30, 4, 0, 0);
