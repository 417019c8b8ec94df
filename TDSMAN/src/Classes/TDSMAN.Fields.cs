/*
 * Declares the shared state of the TDSMAN partial class, plus plain data shapes for a challan
 * verification request and response and a captcha result. Nearly every setting, edition cap, file
 * name, temporary-table name and portal credential is a private static field with a literal
 * default, so one value is shared by all instances and all other parts of the partial class. The
 * per-instance members are the service helpers, the SQL buffer, the registration object,
 * blnFetchData and the current consumption record. Other classes reach some of the statics through
 * the public static T_ properties, each a direct read and write of its backing field with no
 * checks. The classes after TDSMAN carry data only and hold no logic.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TDSMAN.Classes
{
    public sealed partial class TDSMAN
    {
        /// <summary>
        /// Service helpers are created per instance by field initializers, so each TDSMAN object
        /// gets its own set before any constructor body runs.
        /// </summary>
        private DMLService dmlService = new DMLService();
        private CommonService cmnService = new CommonService();
        private DateService dtService = new DateService();
        /// <summary>
        /// Starts as string.Empty rather than null, so appending to it or reading its Length before
        /// any query is assigned does not throw.
        /// </summary>
        private string strSQL = string.Empty;

        /// <summary>
        /// The View* and context fields below default to 0 or empty strings, and code that reads
        /// them before assignment gets those values rather than a real id or code.
        /// </summary>
        private static int GroupId = 0;
        private static long ViewCompanyId = 0L;
        /// <summary>
        /// Unlike its neighbours, this starts with a non-empty literal name instead of an empty
        /// string.
        /// </summary>
        private static string ViewCompanyName = "Example Softworks";
        private static string ViewFormNo = "";
        private static string ViewFinancialYear = "";
        private static long ViewFinancialYearId = 0L;
        private static string ViewQuarter = "";
        private static string TAN = "";
        private static string FormNo = "";
        private static string FAYear = "";
        private static string TokenNo = "";
        private static long ViewBasicInfoId = 0L;
        private static string PackageName = "TDSMAN";
        private static int SoftwareProductID = 0;
        private static bool ServerDisconnectedMessage = true;
        private static bool VerifyPANNewDeductee = false;
        private static int BackupReminderDays = 0;

        /// <summary>
        /// The global:: prefix is required: inside the class TDSMAN, a bare TDSMAN resolves to the
        /// enclosing class, so TDSMAN.TDSMAN_WEB would be looked up as a nested member and fail.
        /// The prefix forces lookup from the root namespace.
        /// </summary>
        private global::TDSMAN.TDSMAN_WEB.Registration Registration = new global::TDSMAN.TDSMAN_WEB.Registration();
        /// <summary>
        /// The version is held as text, so comparing versions as strings is ordinal, not numeric.
        /// For example, "12.10" sorts before "12.2" because '1' &lt; '2' at the fourth character.
        /// </summary>
        private static string PackageVersionNo = "12.2";
        private static long ViewBatchId = 0L;
        private static int Form27B = 0;
        private static string strForm27ADate = "";
        private static bool Form27Corr = false;
        /// <summary>
        /// These are bare file names with no directory, so starting one resolves against the
        /// working directory or the search path, not against this assembly's folder.
        /// </summary>
        private static string RestoreApplication = "eRestore.exe";
        private static string CompressDatabaseApplication = "CompressDB.exe";
        private static string TrialUpdateApplication = "eTrialUpdateApplication.exe";
        private static string LicensedUpdateApplication = "eLicensedUpdateApplication.exe";
        private static string strTDSFilePath = "";
        private static string strHashvalue = "";
        private static string strDownloadPath = "";
        private static bool blnDownloadStaus = false;
        private static bool blnShowUpdateMessage = false;
        /// <summary>
        /// PackageFAYear and EditionType are plain integer codes whose meaning is set by the code
        /// that reads them, not here.
        /// </summary>
        private static int PackageFAYear = 27;
        private static int EditionType = 7;
        /// <summary>
        /// Starts at 0, which matches none of the per-edition caps that follow until a value is
        /// assigned.
        /// </summary>
        private static long MaxDeducteeDetailsCountEditions = 0L;
        /// <summary>
        /// The per-edition caps in ascending order are 100, 200, 10,000, 30,000, 500,000,
        /// 1,000,000, 5,000,000 and 50,000,000. The largest is still below int.MaxValue
        /// (2,147,483,647), so copying any of them into the int MaxDeducteeDetailsCount with a cast
        /// keeps the value.
        /// </summary>
        private static long MaxDeducteeDetailsCountLite = 10000L;
        private static long MaxDeducteeDetailsCountStandard = 30000L;
        private static long MaxDeducteeDetailsCountProfessional = 500000L;
        /// <summary>
        /// These two int caps sit beside long caps. Compared with a long count, they widen
        /// implicitly, so no cast is needed.
        /// </summary>
        private static int MaxPanVerifyTrial = 50;
        private static int MaxCertificateVerifyTrial = 50;
        /// <summary>
        /// The caps for trial PAN verification and certificate verification (50 each) are plain
        /// counts.
        /// </summary>
        private static long MaxDeducteeDetailsCountTrialEditions = 200L;
        private static long MaxDeducteeDetailsCountClh = 100L;
        private static long MaxDeducteeDetailsCountEnterprise = 5000000L;
        private static long MaxDeducteeDetailsCountEnterpriseLite = 1000000L;
        private static long MaxDeducteeDetailsCountEnterpriseUltimate = 50000000L;
        private static int PackageType = 1;
        private static int ClientServerMachine = 1;
        /// <summary>
        /// Stored as text in day, month abbreviation, year form, so turning it into a DateTime
        /// depends on a culture whose month abbreviations match the text.
        /// </summary>
        private static string LastUpdtDate = "21-Nov-2026";
        private static int VersionType = 0;
        /// <summary>
        /// The message text is independent of VersionType, and changing one does not change the
        /// other.
        /// </summary>
        private static string VersionTypeMessage = "This facility is not available in Trial Version";
        private static int MaxCompanyCount = 1;
        /// <summary>
        /// Declared as int while the edition caps are long. Assigning a cap here needs an explicit
        /// cast, and a cap above int.MaxValue would wrap under unchecked arithmetic.
        /// </summary>
        private static int MaxDeducteeDetailsCount = 10000;
        private static string DllFileToDetectEdition = "config.dll";
        private static int TrialActivateToLicense = 0;
        private static string TrialRandomNumber = "";
        private static int TrialRunningTime = 0;
        /// <summary>
        /// Both popup flags default to true, unlike most other flags here, which default to false.
        /// </summary>
        private static bool blnPopup = true;
        private static bool blnCommercialPopup = true;
        private static string strCommercialPopupTitle = "";
        private static string strCommercialPopupDesc = "";
        private static string strCommercialPopupLink = "";
        private static long lngCommercialPopupID = 0L;

        /// <summary>
        /// Public and per instance, unlike nearly every other field here. Each form object carries
        /// its own copy, defaulting to true.
        /// </summary>
        public bool blnFetchData = true;
        /// <summary>
        /// A double, so rate arithmetic carries binary floating-point rounding, unlike the decimal
        /// amounts in the challan classes below.
        /// </summary>
        private static double dblNonSalaryTDSRate = 0.0;
        private static string tblTEMP_CANCEL_CHEQUE_PRINT = "";
        private static string ProductSerial = "";
        private static string TMSerialNo = "";
        private static string ProductUser = "";
        private static long LockInterval = 1L;
        private static bool ShowDeductedDate = false;
        private static bool CopyInterestAllocated = false;
        private static bool ShowNonSalaryTDSRate = false;
        private static bool ShowAllocatedFields = false;
        /// <summary>
        /// The proxy port is a string, so code that builds a proxy address or URI from it has to
        /// parse it. Empty text does not parse as a number.
        /// </summary>
        private static string ProxySettings = "";
        private static string ProxyAddress = "";
        private static string ProxyPort = "";
        private static string ProxyUsername = "";
        private static string ProxyPassword = "";
        private static string DownloadedFileName = "";
        private static string GetPANforVerification = "";
        private static string GetTANLoadTRACES = "";
        private static string Password = "";
        private static bool BookMarkOption = false;
        private static bool TMOLikeDashBoard = false;
        private static string FormCaption = "";
        private static string DeductionType = "";
        private static string FromModule = "";
        private static string ExcelImportFilePath = "";

        /// <summary>
        /// A plain record of one consumption entry: TAN, FY, FORM, QTR and a record count. It has
        /// no constructor, so the string properties stay null until set.
        /// </summary>
        private class ConsoConsumptionInfo
        {
            public string TAN { get; set; }
            public string FY { get; set; }
            public string FORM { get; set; }
            public string QTR { get; set; }
            public long RECORDS { get; set; }
        }

        /// <summary>
        /// Inside class TDSMAN, the qualifier TDSMAN names the enclosing class, so this refers to
        /// the nested ConsoConsumptionInfo type. The field is per instance and null until assigned,
        /// so readers must check for null.
        /// </summary>
        private TDSMAN.ConsoConsumptionInfo m_CurrentConsoConsumption = null;

        /// <summary>
        /// The twelve uint fields match, in order and width, the Win32 TIME_OF_DAY_INFO record. A
        /// C# struct defaults to sequential layout, so if it is filled from native memory,
        /// reordering a field or changing its type shifts every later field.
        /// </summary>
        private struct TIME_OF_DAY_INFO
        {
            public uint tod_elapsedt;
            public uint tod_msecs;
            public uint tod_hours;
            public uint tod_mins;
            public uint tod_secs;
            public uint tod_hunds;
            public uint tod_timezone;
            public uint tod_tinterval;
            public uint tod_day;
            public uint tod_month;
            public uint tod_year;
            public uint tod_weekday;
        }

        /// <summary>
        /// The feature flags from here on all default to false. A flag turns a behaviour on only
        /// after something assigns true.
        /// </summary>
        private static bool ShowCompanyWiseDeductee = false;
        private static bool ProhibitZeroTaxDeduction = false;
        private static bool ShowRegularDeducteeCorrection = false;
        private static bool EnableDeducteeFirst = false;
        private static bool AllotAutomaticRefNo = false;
        private static long PredictDefaultsId = 0L;
        private static long VerifyChallanId = 0L;
        private static long MACHINE_ID = 0L;
        private static bool AutoCalculateTdsRate = false;
        private static string TempFileCreationPath = "";
        private static bool DownloadFvuFile = false;
        private static string DownloadFvuCompletionMessage = "";
        private static int ShowPopUpForTrialAfterDays = 30;
        private static bool blnShowBuyNow = true;
        private static bool EnableRoundOffTaxableAmt = false;
        private static bool ShowColumnsForm16PartB = false;
        private static bool EnableLockReturn = false;
        private static bool EnableReferenceNo = false;
        private static bool ShareReferenceNoF24Q = false;
        private static bool ShareReferenceNoF26Q = false;
        private static bool ShareReferenceNoF27Q = false;
        private static bool ShareReferenceNoF27EQ = false;
        private static bool EmbedDeducteeSearch = false;
        private static bool DeductedDateExcel = false;
        private static string DeducteeSearchLikeOperator = "";
        /// <summary>
        /// The tblTEMP_ fields all start empty. A SQL string composed from one before it is
        /// assigned would contain no name at that position.
        /// </summary>
        private static string tblTEMP_EMAIL_GRID_ITEMS_SELECTED = "";
        private static string tblTEMP_PDF_PAN = "";
        private static string tblTEMP_MST_PARTY = "";
        private static string tblTEMP_FORM_3CD = "";
        private static string tblTEMP_FORM_3CD_INTEREST = "";
        private static string tblTEMP_EMP_GRP_GRID_ITEMS_SELECTED = "";
        private static string tblTEMP_MST_EMPLOYEE_GROUP_TAGGING = "";
        /// <summary>
        /// Exposed through a property with a setter, so this label is not fixed. Whatever is
        /// assigned replaces it for every reader, since the field is static.
        /// </summary>
        private static string strAllEmployeesGroupSelectionCertificates = "-- ALL EMPLOYEES --";
        private static string tblTEMP_DD_MODIFY_PAN = "";
        private static string tblTEMP_SD_MODIFY_PAN = "";
        private static string tblTEMP_DD_DELETE = "";
        private static string tblTEMP_SD_DELETE = "";
        private static string tblTEMP_DEFAULT_SUMMARY_DETAILS = "";
        private static string tblTEMP_DEFAULT_SUMMARY_SUMMARY = "";
        private static string tblTEMP_DEFAULT_SUMMARY_PAN = "";
        private static string tblTEMP_DUMP_EXCEL = "";
        private static string tblTEMP_DUMP_IMPORT = "";
        private static string tblTEMP_DUMP_EXCEL_SD = "";
        private static string tblTEMP_LOAD_PDF_MERGE_CERTIFICATE = "";
        private static bool EnableAutoPopulateDeducteeCode = false;
        private static bool EnableBrowserLoginTraces = false;
        private static string tblTEMP_CHALLAN_DETAILS_REPORT = "";
        private static string tblTEMP_CHALLAN_DETAILS_REPORT_QUERY = "";
        private static bool EnableHidePassword = false;
        private static bool EnableNSDLTextCapsLock = false;
        private static bool EnableLoadSectionAuto = false;
        private static long MaxRecExcelImportAlert = 0L;
        private static bool DoNotShowAgainKeyBoardShortcutBanner = false;
        private static bool Sec194NExcess1croreExcelImportOption = false;
        private static bool CertificateTDSMANFooterEnableOption = false;
        private static bool CertificateSecondFooterEnableOption = false;
        private static string CertificateSecondFooterText = string.Empty;
        private static bool PartySearchPANWiseOption = false;
        private static bool AutoPopulatePaidAmountTAXAmount = false;
        private static bool IgnoreMenuManagementFlag = false;
        private static bool DefaultHomeDashboardFlag = false;
        private static bool HideSMTPPasswordFlag = false;
        private static string ReceiptImageFilePath = "";
        private static string ReceiptImageFolder = "RECEIPT_FILE";
        private static string DefaultMinorCode = "";
        /// <summary>
        /// The limits below all start at 0.0 and are doubles, so comparing money against them is
        /// subject to floating-point rounding. For example, 0.1 + 0.2 is not exactly equal to 0.3.
        /// </summary>
        private static double INCOME_LOSS_HOUSE_PROP_SD_MAX_LIMIT = 0.0;
        private static double US_16_EA_SD_MAX_LIMIT = 0.0;
        private static double US_16_TE_SD_MAX_LIMIT = 0.0;
        private static double US_16_IA_SD_MAX_LIMIT = 0.0;
        private static double CVIA_SEC80CCD_1B_SD_MAX_LIMIT = 0.0;
        private static double CVIA_SEC80D_SD_MAX_LIMIT = 0.0;
        private static double CVIA_SEC80TTA_SD_MAX_LIMIT = 0.0;
        private static double CVIA_SEC80D_SD_SENIOR_MAX_LIMIT = 0.0;
        /// <summary>
        /// Day and year counts are long and start at 0. Adding one to a DateTime with AddDays or
        /// AddYears needs a conversion to double or int.
        /// </summary>
        private static long RETURNS_UNDER_PROCESS_DAYS = 0L;
        private static long RETURNS_READY_FOR_FILING_DAYS = 0L;
        private static long FILED_RETURNS_DAYS = 0L;
        private static long FREEZE_CORRECTION_YEARS = 0L;
        private static bool ROUND_OFF_TAXABLE_AMOUNT_26Q_27Q_27EQ = false;
        private static bool EXPORT_REPORTS_CSV = false;
        private static bool ENABLE_BACKGROUND_CERT_EXTRACTION = false;
        private static bool ENABLE_MERGE_DUPLICATE_PAN = false;
        private static bool SHOW_TRACES_ERR_MESSAGE = false;
        /// <summary>
        /// A free-text method name with an empty default. Code that switches on it gets its default
        /// branch until a value is set.
        /// </summary>
        private static string ROUND_OFF_TDS_METHOD = "";
        private static bool NEAREST_TDS_AMOUNT_2026_ONWARDS = false;

        /// <summary>
        /// Each T_ property is a static pass-through: get returns the private static field and set
        /// overwrites it, with no validation or change notification. A write is therefore seen at
        /// once by every instance and every part of the partial class. Several backing fields are
        /// declared further down; C# resolves members regardless of their textual order.
        /// </summary>
        public static string T_TracesPAN2Amount { get { return TracesPAN2Amount; } set { TracesPAN2Amount = value; } }
        public static string T_TracesPAN3Amount { get { return TracesPAN3Amount; } set { TracesPAN3Amount = value; } }
        public static bool T_TracesIsNoChallan { get { return TracesIsNoChallan; } set { TracesIsNoChallan = value; } }
        public static bool T_TracesIsPaymentByBookAdjustment { get { return TracesIsPaymentByBookAdjustment; } set { TracesIsPaymentByBookAdjustment = value; } }
        public static bool T_TracesPanAmtValueCheck { get { return TracesPanAmtValueCheck; } set { TracesPanAmtValueCheck = value; } }
        public static bool T_TracesPanAmtValue { get { return TracesPanAmtValue; } set { TracesPanAmtValue = value; } }
        public static bool T_TracesReqConsoFile { get { return TracesReqConsoFile; } set { TracesReqConsoFile = value; } }
        public static bool T_TracesReqJustificationFile { get { return TracesReqJustificationFile; } set { TracesReqJustificationFile = value; } }
        public static bool T_TracesReqForm16AFile { get { return TracesReqForm16AFile; } set { TracesReqForm16AFile = value; } }
        public static bool T_TracesReqForm16File { get { return TracesReqForm16File; } set { TracesReqForm16File = value; } }
        public static bool T_TracesReqForm27DFile { get { return TracesReqForm27DFile; } set { TracesReqForm27DFile = value; } }
        public static bool T_TracesReqFormTANPANFile { get { return TracesReqFormTANPANFile; } set { TracesReqFormTANPANFile = value; } }
        public static bool T_TracesDownloadFiles { get { return TracesDownloadFiles; } set { TracesDownloadFiles = value; } }
        /// <summary>
        /// These temporary-name properties let other classes both read and replace the same static
        /// strings that this class uses, so the two sides always see one shared value.
        /// </summary>
        public static string T_tblTEMP_DD_MODIFY_PAN { get { return tblTEMP_DD_MODIFY_PAN; } set { tblTEMP_DD_MODIFY_PAN = value; } }
        public static string T_tblTEMP_SD_MODIFY_PAN { get { return tblTEMP_SD_MODIFY_PAN; } set { tblTEMP_SD_MODIFY_PAN = value; } }
        public static string T_tblTEMP_DD_DELETE { get { return tblTEMP_DD_DELETE; } set { tblTEMP_DD_DELETE = value; } }
        public static string T_tblTEMP_SD_DELETE { get { return tblTEMP_SD_DELETE; } set { tblTEMP_SD_DELETE = value; } }
        public static string T_tblTEMP_DUMP_EXCEL { get { return tblTEMP_DUMP_EXCEL; } set { tblTEMP_DUMP_EXCEL = value; } }
        public static string T_tblTEMP_DUMP_IMPORT { get { return tblTEMP_DUMP_IMPORT; } set { tblTEMP_DUMP_IMPORT = value; } }
        public static string T_tblTEMP_DUMP_EXCEL_SD { get { return tblTEMP_DUMP_EXCEL_SD; } set { tblTEMP_DUMP_EXCEL_SD = value; } }
        public static string T_DEFAULT_MINOR_CODE { get { return DefaultMinorCode; } set { DefaultMinorCode = value; } }
        public static bool T_ENABLE_NSDL_TEXT_CAPS_LOCK { get { return EnableNSDLTextCapsLock; } set { EnableNSDLTextCapsLock = value; } }
        public static bool T_ENABLE_LOAD_SECTION_AUTO { get { return EnableLoadSectionAuto; } set { EnableLoadSectionAuto = value; } }
        public static long T_MAX_REC_EXCEL_IMPORT_ALERT { get { return MaxRecExcelImportAlert; } set { MaxRecExcelImportAlert = value; } }
        public static bool T_SEC194N_EXCESS_1CRORE_EXCEL_IMPORT_OPTION { get { return Sec194NExcess1croreExcelImportOption; } set { Sec194NExcess1croreExcelImportOption = value; } }
        public static bool T_CERTIFICATE_TDSMAN_FOOTER_ENABLE_OPTION { get { return CertificateTDSMANFooterEnableOption; } set { CertificateTDSMANFooterEnableOption = value; } }
        public static bool T_CERTIFICATE_SECOND_FOOTER_ENABLE_OPTION { get { return CertificateSecondFooterEnableOption; } set { CertificateSecondFooterEnableOption = value; } }
        public static string T_CERTIFICATE_SECOND_FOOTER_TEXT { get { return CertificateSecondFooterText; } set { CertificateSecondFooterText = value; } }
        public static bool T_PARTY_SEARCH_PAN_WISE_OPTION { get { return PartySearchPANWiseOption; } set { PartySearchPANWiseOption = value; } }
        public static bool T_AUTO_POPULATE_PAID_AMOUNT_TAX_AMOUNT { get { return AutoPopulatePaidAmountTAXAmount; } set { AutoPopulatePaidAmountTAXAmount = value; } }
        public static bool T_IGNORE_MENU_MANAGEMENT_FLAG { get { return IgnoreMenuManagementFlag; } set { IgnoreMenuManagementFlag = value; } }
        public static bool T_DO_NOT_SHOW_AGAIN_KEYBOARDSHORTCUT_BANNER { get { return DoNotShowAgainKeyBoardShortcutBanner; } set { DoNotShowAgainKeyBoardShortcutBanner = value; } }
        public static string T_ReceiptImageFilePath { get { return ReceiptImageFilePath; } set { ReceiptImageFilePath = value; } }
        public static string T_ReceiptImageFolder { get { return ReceiptImageFolder; } set { ReceiptImageFolder = value; } }
        /// <summary>
        /// The setter replaces the default label for the whole process, not just for the caller.
        /// </summary>
        public static string T_AllEmployeesGroupSelectionCertificates { get { return strAllEmployeesGroupSelectionCertificates; } set { strAllEmployeesGroupSelectionCertificates = value; } }
        public static bool T_TMOLikeDashBoard { get { return TMOLikeDashBoard; } set { TMOLikeDashBoard = value; } }
        public static string T_tblTEMP_LOAD_PDF_MERGE_CERTIFICATE { get { return tblTEMP_LOAD_PDF_MERGE_CERTIFICATE; } set { tblTEMP_LOAD_PDF_MERGE_CERTIFICATE = value; } }
        /// <summary>
        /// Backed by TDSMANSerialNo at the end of the class. The p in the property name does not
        /// appear in the field name.
        /// </summary>
        public static string T_pTDSMANSerialNo { get { return TDSMANSerialNo; } set { TDSMANSerialNo = value; } }
        public static double T_INCOME_LOSS_HOUSE_PROP_SD_MAX_LIMIT { get { return INCOME_LOSS_HOUSE_PROP_SD_MAX_LIMIT; } set { INCOME_LOSS_HOUSE_PROP_SD_MAX_LIMIT = value; } }
        public static double T_US_16_EA_SD_MAX_LIMIT { get { return US_16_EA_SD_MAX_LIMIT; } set { US_16_EA_SD_MAX_LIMIT = value; } }
        public static double T_US_16_TE_SD_MAX_LIMIT { get { return US_16_TE_SD_MAX_LIMIT; } set { US_16_TE_SD_MAX_LIMIT = value; } }
        public static double T_US_16_IA_SD_MAX_LIMIT { get { return US_16_IA_SD_MAX_LIMIT; } set { US_16_IA_SD_MAX_LIMIT = value; } }
        public static double T_CVIA_SEC80CCD_1B_SD_MAX_LIMIT { get { return CVIA_SEC80CCD_1B_SD_MAX_LIMIT; } set { CVIA_SEC80CCD_1B_SD_MAX_LIMIT = value; } }
        public static double T_CVIA_SEC80D_SD_MAX_LIMIT { get { return CVIA_SEC80D_SD_MAX_LIMIT; } set { CVIA_SEC80D_SD_MAX_LIMIT = value; } }
        public static double T_CVIA_SEC80TTA_SD_MAX_LIMIT { get { return CVIA_SEC80TTA_SD_MAX_LIMIT; } set { CVIA_SEC80TTA_SD_MAX_LIMIT = value; } }
        public static double T_CVIA_SEC80D_SD_SENIOR_MAX_LIMIT { get { return CVIA_SEC80D_SD_SENIOR_MAX_LIMIT; } set { CVIA_SEC80D_SD_SENIOR_MAX_LIMIT = value; } }
        /// <summary>
        /// Reading returns the marker file name, and setting it redirects every later reader to the
        /// new name.
        /// </summary>
        public static string T_TM_RUNNING { get { return TM_RUNNING; } set { TM_RUNNING = value; } }
        public static bool T_DEFAULT_HOME_DASHBOARD_FLAG { get { return DefaultHomeDashboardFlag; } set { DefaultHomeDashboardFlag = value; } }
        public static bool T_HIDE_SMTP_PASSWORD_FLAG { get { return HideSMTPPasswordFlag; } set { HideSMTPPasswordFlag = value; } }
        public static long T_RETURNS_UNDER_PROCESS_DAYS { get { return RETURNS_UNDER_PROCESS_DAYS; } set { RETURNS_UNDER_PROCESS_DAYS = value; } }
        public static long T_RETURNS_READY_FOR_FILING_DAYS { get { return RETURNS_READY_FOR_FILING_DAYS; } set { RETURNS_READY_FOR_FILING_DAYS = value; } }
        public static long T_FILED_RETURNS_DAYS { get { return FILED_RETURNS_DAYS; } set { FILED_RETURNS_DAYS = value; } }
        public static long T_FREEZE_CORRECTION_YEARS { get { return FREEZE_CORRECTION_YEARS; } set { FREEZE_CORRECTION_YEARS = value; } }
        public static bool T_FETCH_SECTION_FROM_PAN_NAME { get { return FetchSectionFromPANName; } set { FetchSectionFromPANName = value; } }
        public static bool T_ENABLE_PASSWORD_ITPORTALS_MODULE { get { return EnablePasswordITPortalsModule; } set { EnablePasswordITPortalsModule = value; } }
        public static bool T_ROUND_OFF_TAXABLE_AMOUNT_26Q_27Q_27EQ { get { return ROUND_OFF_TAXABLE_AMOUNT_26Q_27Q_27EQ; } set { ROUND_OFF_TAXABLE_AMOUNT_26Q_27Q_27EQ = value; } }
        public static bool T_EXPORT_REPORTS_CSV { get { return EXPORT_REPORTS_CSV; } set { EXPORT_REPORTS_CSV = value; } }
        public static bool T_ENABLE_BACKGROUND_CERT_EXTRACTION { get { return ENABLE_BACKGROUND_CERT_EXTRACTION; } set { ENABLE_BACKGROUND_CERT_EXTRACTION = value; } }
        public static bool T_ENABLE_MERGE_DUPLICATE_PAN { get { return ENABLE_MERGE_DUPLICATE_PAN; } set { ENABLE_MERGE_DUPLICATE_PAN = value; } }
        /// <summary>
        /// The string method name and the boolean nearest-amount flag are separate settings.
        /// Setting one does not change the other.
        /// </summary>
        public static string T_ROUND_OFF_TDS_METHOD { get { return ROUND_OFF_TDS_METHOD; } set { ROUND_OFF_TDS_METHOD = value; } }
        public static bool T_NEAREST_TDS_AMOUNT_2026_ONWARDS { get { return NEAREST_TDS_AMOUNT_2026_ONWARDS; } set { NEAREST_TDS_AMOUNT_2026_ONWARDS = value; } }
        public static string T_tblTEMP_EXPORT_TAX_COMPUTATION { get { return tblTEMP_EXPORT_TAX_COMPUTATION; } set { tblTEMP_EXPORT_TAX_COMPUTATION = value; } }
        public static string T_tblTEMP_HTML_ERR_FILE { get { return tblTEMP_HTML_ERR_FILE; } set { tblTEMP_HTML_ERR_FILE = value; } }
        public static string T_tblTEMP_TAX_REGIME_COMPARISION { get { return tblTEMP_TAX_REGIME_COMPARISION; } set { tblTEMP_TAX_REGIME_COMPARISION = value; } }
        public static bool T_SHOW_TRACES_ERR_MESSAGE { get { return SHOW_TRACES_ERR_MESSAGE; } set { SHOW_TRACES_ERR_MESSAGE = value; } }
        /// <summary>
        /// The message text is exposed separately from the SHOW_TRACES_ERR_MESSAGE flag, so
        /// replacing the text does not enable it and enabling the flag keeps whatever text is
        /// current.
        /// </summary>
        public static string T_SHOW_TRACES_ERR_MESSAGE_TEXT { get { return SHOW_TRACES_ERR_MESSAGE_TEXT; } set { SHOW_TRACES_ERR_MESSAGE_TEXT = value; } }
        /// <summary>
        /// Static initializers run in textual order, but every initializer in this class is a
        /// literal. Declaring these backing fields after the properties that use them therefore
        /// changes nothing.
        /// </summary>
        private static string tblTEMP_TAX_REGIME_COMPARISION = "";
        private static string tblTEMP_HTML_ERR_FILE = "";
        /// <summary>
        /// Holds a non-empty default, so a caller that shows it without first assigning text still
        /// displays a full message.
        /// </summary>
        private static string SHOW_TRACES_ERR_MESSAGE_TEXT = "The TRACES portal is currently transitioning to the Income Tax Act, 2025. Some services may be temporarily unavailable or behave differently. Our team is monitoring the situation and access will be restored once services stabilize. Please try again later or access TRACES directly, if required.";
        /// <summary>
        /// A bare file name with no directory, so file APIs resolve it against the current working
        /// directory.
        /// </summary>
        private static string XmlConnectionFileNameServer = "ConnectionInfo.xml";
        private static bool blnMDIExit = false;
        private static bool ProductUpgrade = false;
        /// <summary>
        /// A further group of temporary-name strings, all defaulting to empty like the earlier
        /// group.
        /// </summary>
        private static string tblTEMP_REPORT_GRID_ITEMS_SELECTED = "";
        private static string tblTEMP_INVALID_PAN = "";
        private static string tblTEMP_VALID_PAN = "";
        private static string tblTEMP_VALID_INOPERATIVE_PAN = "";
        private static string tblTEMP_TAX_SLAB_SUMMARY = "";
        private static string tblTEMP_LATE_DEDUCTION_SUMMARY = "";
        private static string tblTEMP_SHORT_DEDUCTION_SUMMARY = "";
        private static string tblTEMP_DEDUCTEE_DETAILS = "";
        private static string tblTEMP_CHALLAN_DETAILS = "";
        private static string tblTEMP_DOWNLOAD_CHALLANS = "";
        private static string tblTEMP_EXPORT_TAX_COMPUTATION = "";
        private static string tblTEMP_SALARY_DETAILS = "";
        private static string tblTEMP_ANNEXURE_III = "";
        private static string tblTEMP_SALARY_DETAILS_DED_CHVIA = "";
        private static string tblTEMP_ANNEXURE_III_DED_CHVIA = "";
        private static string tblTEMP_F16_SALARY_DETAILS = "";
        private static string tblTEMP_DEDUCTEE_SUMM = "";
        private static string tblTEMP_ERR_VALIDATION = "";
        private static string tblTEMP_MST_COMPANY = "";
        private static string tblTEMP_MST_EMPLOYEE = "";
        private static string tblTEMP_MST_DEDUCTEE = "";
        private static string tblTEMP_TDS_FILE_DATA = "";
        private static string tblTEMP_FH = "";
        private static string tblTEMP_BH = "";
        private static string tblTEMP_CD = "";
        private static string tblTEMP_DD = "";
        private static string tblTEMP_SD = "";
        private static string tblTEMP_C6A = "";
        private static string tblTEMP_S16 = "";
        private static string tblTEMP_CORR_CHALLAN = "";
        private static string tblTEMP_CHALLAN_CONTROL_TOTALS = "";
        private static string tblTEMP_STACK_BASIC_INFO = "";
        private static string tblTEMP_PREDICT_SHORT_DED_SD = "";
        private static string tblTEMP_PREDICT_SHORT_DED_CORR_SD = "";
        private static string tblTEMP_COR_DEDUCTEE_TOT_TAX = "";
        private static string tblTEMP_CALC_SD_BULK = "";
        private static string tblTEMP_SALARY_DETAILS_TAXABLE_INCOME_CALC = "";
        private static string tblTEMP_MONTHLY_DATA_TDS_CALC = "";
        private static string tblTEMP_DEDUCTEE_COMPLIANCE_CHECK = "";
        /// <summary>
        /// Bare script file names, resolved relative to the working directory if passed straight to
        /// file APIs.
        /// </summary>
        private static string strSQLReserialFile = "RES.SQL";
        private static string strSQLRecalcFile = "REC.SQL";
        /// <summary>
        /// Also reachable and replaceable through T_TM_RUNNING.
        /// </summary>
        private static string TM_RUNNING = "TM_RUNNING.TM";

        /// <summary>
        /// Online-filing values are all strings with empty defaults. Numeric parts such as year or
        /// quarter must be parsed by whatever consumes them.
        /// </summary>
        private static string strTANOnlineFilling = "";
        private static string strPasswordOnlineFilling = "";
        private static string strFVUVersionOnlineFilling = "";
        private static string strFAYearOnlineFilling = "";
        private static string strFormNoOnlineFilling = "";
        private static string strQtrOnlineFilling = "";
        private static string strUploadTypeOnlineFilling = "";
        private static string strOriginalPRNTypeOnlineFilling = "";
        private static string strPreviousPRNTypeOnlineFilling = "";
        private static string strUploadFilePath = "";
        /// <summary>
        /// Portal session values, kept as static strings, so one set is shared by every instance.
        /// Assigning for one request overwrites the values any other caller reads.
        /// </summary>
        private static string TracesUserID = "";
        private static string TracesPassword = "";
        private static string TracesTAN = "";
        private static string TracesFAYear = "";
        private static string TracesPRN_NO = "";
        private static string TracesQuarter = "";
        private static string TracesForm = "";
        private static string TracesChallanSerialNo = "";
        private static string TracesBSRCode = "";
        private static string TracesTaxDepositedDate = "";
        /// <summary>
        /// Amounts are held as text, so summing or comparing them needs parsing first; an empty
        /// default does not parse as a number.
        /// </summary>
        private static string TracesChallanAmount = "";
        private static string TracesCDRecordNumber = "";
        private static string TracesPAN1 = "";
        private static string TracesPAN2 = "";
        private static string TracesPAN3 = "";
        private static string TracesPAN1Amount = "";
        private static string TracesPAN2Amount = "";
        private static string TracesPAN3Amount = "";
        /// <summary>
        /// These request and option flags default to false. Only TracesIsNoChallan through
        /// TracesDownloadFiles are exposed through T_ properties, each writing straight to these
        /// fields.
        /// </summary>
        private static bool TracesIsNoChallan = false;
        private static bool TracesIsPaymentByBookAdjustment = false;
        private static bool TracesPanAmtValueCheck = false;
        private static bool TracesPanAmtValue = false;
        private static bool TracesReqConsoFile = false;
        private static bool TracesReqJustificationFile = false;
        private static bool TracesReqForm16AFile = false;
        private static bool TracesReqForm16File = false;
        private static bool TracesReqForm27DFile = false;
        private static bool TracesReqFormTANPANFile = false;
        private static bool TracesDownloadFiles = false;
        private static bool FetchSectionFromPANName = false;
        private static bool EnablePasswordITPortalsModule = false;
        /// <summary>
        /// Read and written from outside through T_pTDSMANSerialNo.
        /// </summary>
        private static string TDSMANSerialNo = "";
    }
    /// <summary>
    /// A property bag for a challan verification request. The camelCase names are what a serializer
    /// that keeps property names would emit as keys. consumptionStatus has no initializer, so it is
    /// null, not empty, unless assigned.
    /// </summary>
    public class TracesChallanVerifyRequest
    {
        public string tan { get; set; }
        public string fromDate { get; set; }
        public string toDate { get; set; }
        public string matchStatus { get; set; }
        public List<string> consumptionStatus { get; set; }
    }
    /// <summary>
    /// data is null when absent, and error is typed as object, so it accepts whatever shape the
    /// serializer produces for that value.
    /// </summary>
    public class TracesChallanVerifyResponse
    {
        public List<TracesChallanItem> data { get; set; }
        public object error { get; set; }
    }
    /// <summary>
    /// One challan entry. Its numeric fields use long for sequence and receipt numbers and decimal
    /// for money, so large identifiers do not overflow int and amounts keep exact decimal digits.
    /// </summary>
    public class TracesChallanItem
    {
        public string bsrCode { get; set; }
        public string challanDepositDate { get; set; }
        /// <summary>
        /// long holds values beyond int.MaxValue (2,147,483,647), so a ten-digit sequence number
        /// still fits.
        /// </summary>
        public long challanSeqNum { get; set; }
        /// <summary>
        /// decimal keeps base-ten amounts exact. For example, 0.1 + 0.2 equals 0.3 here, which it
        /// does not with double.
        /// </summary>
        public decimal totalAmount { get; set; }
        public string cinNum { get; set; }
        /// <summary>
        /// Typed as object, so any shape in this slot deserializes without failing, but reading it
        /// needs a cast or inspection of the serializer's own node type.
        /// </summary>
        public object consumptionDetails { get; set; }
        public int finYear { get; set; }
        public string matchStatus { get; set; }
        public long receiptNum { get; set; }
        public List<SectionTaxDetail> sectionTaxDetails { get; set; }
        public OtherDetails otherDetails { get; set; }
    }
    /// <summary>
    /// A per-section tax breakdown with decimal amounts. Nothing here enforces that total equals
    /// the sum of the other parts; each value is stored as received.
    /// </summary>
    public class SectionTaxDetail
    {
        public string section { get; set; }
        /// <summary>
        /// Decimal fields default to 0 when a key is absent, so a missing surcharge and an explicit
        /// zero look the same.
        /// </summary>
        public decimal surcharge { get; set; }
        public decimal baseTax { get; set; }
        public decimal cess { get; set; }
        public decimal total { get; set; }
        public object isSectionBreakUpExist { get; set; }
    }
    /// <summary>
    /// Extra challan attributes; every member can be null.
    /// </summary>
    public class OtherDetails
    {
        /// <summary>
        /// Nullable ints let a missing or null head code stay null rather than becoming 0, so
        /// "absent" stays distinct from a real zero.
        /// </summary>
        public int? minorHead { get; set; }
        public int? majorHead { get; set; }
        public string sectionCode { get; set; }
        public string resStatus { get; set; }
    }
    /// <summary>
    /// Uses public fields instead of properties. Serializers that only handle properties by default
    /// skip them, so this type is meant to be filled and read directly in code.
    /// </summary>
    public class CaptchaResult
    {
        /// <summary>
        /// A Stream holds an open resource, so whoever ends up with this result is responsible for
        /// disposing it once the image has been read.
        /// </summary>
        public Stream ImageStream;
        public string Html;
    }
}
