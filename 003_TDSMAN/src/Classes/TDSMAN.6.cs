using System.Windows.Forms;

namespace TDSMAN.Classes
{
    public sealed partial class TDSMAN
    {
        #region   GLOBAL VARIABLES
        /// <summary>
        /// Every field in this class is static, so one value is shared by every form for the whole
        /// life of the process. Setting it anywhere changes what all other readers see.
        /// </summary>
        private static string TrialUpdateApplication = "";
        private static string LicensedUpdateApplication = "";
        private static string PackageName;
        private static string PackageVersionNo;
        private static string LastUpdtDate;
        /// <summary>
        /// Starts at 0 until the licence or trial check assigns a version type. Code that reads it
        /// earlier sees 0.
        /// </summary>
        private static int VersionType = 0;
        private static string VersionTypeMessage = "";
        /// <summary>
        /// Both caps start at 0 and stay there until something sets them. A comparison against them
        /// before that point treats the limit as zero.
        /// </summary>
        private static int MaxCompanyCount = 0;
        private static int MaxDeducteeDetailsCount = 0;
        /// <summary>
        /// Exposed as T_pBatchId, not by its field name. 0 means no batch has been chosen.
        /// </summary>
        private static long ViewBatchId = 0;
        private static string TrialRandomNumber = "";
        /// <summary>
        /// The default trial running time is 30. It can be overwritten through T_pTrialRunningTime.
        /// </summary>
        private static int TrialRunningTime = 30;
        /// <summary>
        /// Both prompts are on by default. Code has to clear them explicitly to stop the popup or
        /// the buy-now offer from appearing.
        /// </summary>
        private static bool blnPopup = true;
        private static bool blnShowBuyNow = true;
        private static string strTDSFilePath = "";
        private static string strHashvalue = "";
        /// <summary>
        /// This holds a reference to a live form, which stays reachable for as long as the field
        /// points to it. It has to be reassigned or cleared when that form closes.
        /// </summary>
        private static Form frmCurrentForm;
        /// <summary>
        /// There is no setter for this field. Outside this class it can only be read, and it starts
        /// empty.
        /// </summary>
        private static string CompressDatabaseApplication = "";
        private static string strDownloadPath = "";
        private static bool blnDownloadStaus = false;
        private static bool blnShowUpdateMessage = false;
        /// <summary>
        /// This is an int, not a bool like Form27Corr, so it can carry more than two states. The
        /// default is 0.
        /// </summary>
        private static int Form27B = 0;
        private static string strForm27ADate = "";
        private static bool Form27Corr = false;
        private static string ProductSerial;
        private static string TMSerialNo;
        private static string ProductUser;
        /// <summary>
        /// The default is -1, not 0. The two values are distinct states, so code that tests for an
        /// interval has to treat -1 separately from zero.
        /// </summary>
        private static long LockInterval = -1;
        /// <summary>
        /// This is the only table-name field that starts as a prefix ending in an underscore. Every
        /// other working-table name starts empty. A reader that uses it before a session-specific
        /// name is assigned gets the bare prefix.
        /// </summary>
        private static string tblTEMP_CANCEL_CHEQUE_PRINT = "tblTEMP_CANCEL_CHEQUE_PRINT_";
        private static bool BookMarkOption = true;
        //global form caption
        private static string FormCaption = "TDSMAN";
        //deduction
        private static string DeductionType = "Manual";
        //SETTINGS
        private static string ProxySettings = "";
        private static string ProxyAddress = "";
        private static string ProxyPort = "";
        private static string ProxyUsername = "";
        private static string ProxyPassword = "";
        private static string Password = "<PASSWORD>";
        private static bool ShowDeductedDate = false;
        private static bool CopyInterestAllocated = false;
        private static bool ShowNonSalaryTDSRate = false;
        /// <summary>
        /// The rate is a double with a default of 0. It is only meaningful when
        /// ShowNonSalaryTDSRate is set.
        /// </summary>
        private static double dblNonSalaryTDSRate = 0;
        private static string GetPANforVerification = "";
        private static string GetTANLoadTRACES = "";
        private static bool ShowAllocatedFields = false;
        //commercial popup
        private static bool blnCommercialPopup = false;
        /// <summary>
        /// The title, description and link start as null, not empty, because they have no
        /// initializer. Readers must handle null until a popup has been loaded.
        /// </summary>
        private static string strCommercialPopupTitle;
        private static string strCommercialPopupDesc;
        private static string strCommercialPopupLink;
        /// <summary>
        /// The ID defaults to 0 because it has no initializer.
        /// </summary>
        private static long lngCommercialPopupID;
        //edition type
        private static int EditionType = 0;
        //Deductee count for editions
        private static long MaxDeducteeDetailsCountEditions = 0;
        private static long MaxDeducteeDetailsCountTrialEditions = 0;
        /// <summary>
        /// These are fixed caps on deductee details for each edition. No setter is exposed, so they
        /// change only inside this class. Each cap is a multiple of the one before it. For example,
        /// Standard at 1250 is 2.5 times Lite at 500, Professional at 5000 is 4 times Standard, and
        /// Enterprise at 100000 is 20 times Professional.
        /// </summary>
        private static long MaxDeducteeDetailsCountLite = 500;
        private static long MaxDeducteeDetailsCountStandard = 1250;
        private static long MaxDeducteeDetailsCountProfessional = 5000;
        /// <summary>
        /// This limit has the same value as the Professional cap, 5000. Unlike the edition caps, it
        /// has a public setter.
        /// </summary>
        private static long MaxLRTimesConsoImport = 5000;
        /// <summary>
        /// The declared caps, from low to high, are 500, 1250, 5000, 25000, 100000 and 250000.
        /// EnterpriseLite repeats 5000.
        /// </summary>
        private static long MaxDeducteeDetailsCountClh = 25000;
        private static long MaxDeducteeDetailsCountEnterprise = 100000;
        private static long MaxDeducteeDetailsCountEnterpriseLite = 5000;
        private static long MaxDeducteeDetailsCountEnterpriseUltimate = 250000;
        private static string tblTEMP_EMP_GRP_GRID_ITEMS_SELECTED = "";
        private static string DownloadedFileName = "";
        private static string FromModule = "";
        private static string ExcelImportFilePath = "";
        //PAN verify trial count
        private static long MaxPanVerifyTrial = 10;
        //Certificate verify trial count
        private static long MaxCertificateVerifyTrial = 5;
        private static string TAN = "";
        private static bool VerifyPANNewDeductee = false;
        private static bool ShowCompanyWiseDeductee = false;
        private static bool ShowRegularDeducteeCorrection = false;
        private static bool AllotAutomaticRefNo = false;
        private static bool ProhibitZeroTaxDeduction = false;
        private static long PredictDefaultsId = 0;
        private static long VerifyChallanId = 0;
        //ENABLE DEDUCTEE FIRST THEN COMPANY
        private static bool EnableDeducteeFirst = false;
        //Grid Items
        private static string tblTEMP_REPORT_GRID_ITEMS_SELECTED = "";
        private static string tblTEMP_INVALID_PAN = "";
        private static string tblTEMP_VALID_PAN = "";
        private static string tblTEMP_VALID_INOPERATIVE_PAN = "";
        private static string tblTEMP_TAX_SLAB_SUMMARY = "";
        private static string tblTEMP_LATE_DEDUCTION_SUMMARY = "";
        private static string tblTEMP_SHORT_DEDUCTION_SUMMARY = "";
        private static string tblTEMP_DEDUCTEE_DETAILS = "";
        private static string tblTEMP_CHALLAN_DETAILS = "";
        private static string tblTEMP_SALARY_DETAILS = "";
        private static string tblTEMP_ANNEXURE_III = "";
        private static string tblTEMP_SALARY_DETAILS_DED_CHVIA = "";
        private static string tblTEMP_ANNEXURE_III_DED_CHVIA = "";
        private static string tblTEMP_DEDUCTEE_SUMM = "";
        private static string tblTEMP_ERR_VALIDATION = "";
        //Commom
        private static string tblTEMP_MST_EMPLOYEE = "";
        private static string tblTEMP_MST_DEDUCTEE = "";
        private static string tblTEMP_MST_COMPANY = "";
        /// <summary>
        /// These fields hold the names of per-session working tables, not table contents. They
        /// start empty, so a query built from one before a name is assigned gets an empty table
        /// name.
        /// </summary>
        private static string tblTEMP_DEDUCTEE_COMPLIANCE_CHECK = ""; 
        private static string tblTEMP_TDS_FILE_DATA = "";
        private static string tblTEMP_FH = "";
        /// <summary>
        /// The short table-name suffixes FH, BH, CD, DD, SD, C6A and S16 are used exactly as they
        /// stand. Each one has a matching T_ property.
        /// </summary>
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
        //backup
        private static int BackupReminderDays = 5;
        //F16 tables
        private static string tblTEMP_F16_SALARY_DETAILS = "";
        private static string tblTEMP_CALC_SD_BULK = "";
        private static string tblTEMP_SALARY_DETAILS_TAXABLE_INCOME_CALC = "";
        private static string tblTEMP_MONTHLY_DATA_TDS_CALC = "";
        //PackageType,SoftwareProductID 
        private static int PackageType = 0;
        /// <summary>
        /// This is an int, not a bool. It defaults to 0 until set.
        /// </summary>
        private static int ClientServerMachine = 0;
        private static int SoftwareProductID = 0;
        /// <summary>
        /// This is a long with a default of 0. 0 means no machine has been identified yet.
        /// </summary>
        private static long MACHINE_ID = 0;
        private static string XmlConnectionFileNameServer = "";
        /// <summary>
        /// The property for this field is named MDIExit, without the T_ prefix that the other
        /// properties use.
        /// </summary>
        private static bool blnMDIExit = false;
        private static bool ServerDisconnectedMessage = false;
        //calc rate
        private static bool AutoCalculateTdsRate = false;
        //enable round off taxable amount
        private static bool EnableRoundOffTaxableAmt = false;
        private static bool ShowColumnsForm16PartB = false;
        //enable lock return
        private static bool EnableLockReturn = false;
        //enable reference no
        private static bool EnableReferenceNo = false;
        private static bool ShareReferenceNoF24Q = false;
        private static bool ShareReferenceNoF26Q = false;
        private static bool ShareReferenceNoF27Q = false;
        private static bool ShareReferenceNoF27EQ = false;
        private static bool EmbedDeducteeSearch = false;
        private static bool DeductedDateExcel = false;
        /// <summary>
        /// This holds the operator text itself, as a string. It starts empty.
        /// </summary>
        private static string DeducteeSearchLikeOperator = "";
        //for handling trace fvu issue
        private static string TempFileCreationPath = "";
        private static bool DownloadFvuFile = false;
        private static string DownloadFvuCompletionMessage = "";
        //For selecting the exe path for upgradation
        private static string DllFileToDetectEdition = "";
        //for upgrading to licensed
        private static int TrialActivateToLicense = 0;
        /// <summary>
        /// The trial popup interval defaults to 7 days.
        /// </summary>
        private static int ShowPopUpForTrialAfterDays = 7;
        //for upgrading
        private static string strSQLReserialFile = "";
        private static string strSQLRecalcFile = "";
        private static bool ProductUpgrade = false;
        private static string TokenNo = "";
        // Tables for Form 3CB-3CD
        private static string tblTEMP_FORM_3CD = "";
        private static string tblTEMP_FORM_3CD_INTEREST = "";
        //Email for return
        private static string tblTEMP_EMAIL_GRID_ITEMS_SELECTED = "";
        //for deductee default summary
        private static string tblTEMP_DEFAULT_SUMMARY_DETAILS = "";
        private static string tblTEMP_DEFAULT_SUMMARY_SUMMARY = "";
        private static string tblTEMP_DEFAULT_SUMMARY_PAN = "";
        //Updates for auto generation of deductee code with first deductee code
        private static bool EnableAutoPopulateDeducteeCode = false;
        //For webview login enable disable
        private static bool EnableBrowserLoginTraces = false;
        //for Onlinefilling tables
        private static string tblTEMP_PDF_PAN = "";
        private static string tblTEMP_DOWNLOAD_CHALLANS = "";
        private static string tblTEMP_CHALLAN_DETAILS_REPORT = "";
        private static string tblTEMP_MST_EMPLOYEE_GROUP_TAGGING = "";
        private static string tblTEMP_CHALLAN_DETAILS_REPORT_QUERY = "";
        //Selenium details
        private static string strTANOnlineFilling = "";
        private static string strPasswordOnlineFilling = "";
        private static string strFVUVersionOnlineFilling = "";
        private static string strFAYearOnlineFilling = "";
        private static string strFormNoOnlineFilling = "";
        private static string strQtrOnlineFilling = "";
        private static string strUploadTypeOnlineFilling = "";
        private static string strOriginalPRNTypeOnlineFilling = "";
        private static string strPreviousPRNTypeOnlineFilling = "";
        /// <summary>
        /// These three are public fields, while the rest of the fields are private. Callers can
        /// bypass the matching T_ properties and assign them directly, and both routes change the
        /// same value.
        /// </summary>
        public static string tblTEMP_MST_PARTY = "";
        /// <summary>
        /// This flag is off by default.
        /// </summary>
        public static bool EnableHidePassword = false;
        public static string strUploadFilePath = "";
        //Download challans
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
        private static string TracesChallanAmount = "";
        private static string TracesCDRecordNumber = "";
        /// <summary>
        /// Only the first PAN has an amount field. PAN2 and PAN3 have no paired amount.
        /// </summary>
        private static string TracesPAN1 = "";
        private static string TracesPAN2 = "";
        private static string TracesPAN3 = "";
        private static string TracesPAN1Amount = "";
        #endregion

        #region Global Properties
        public static string T_pTrialUpdateApplication
        {
            get { return TrialUpdateApplication; }
            set { TrialUpdateApplication = value; }
        }
        public static string T_pLicensedUpdateApplication
        {
            get { return LicensedUpdateApplication; }
            set { LicensedUpdateApplication = value; }
        }
        public static string T_pPackageName
        {
            get { return PackageName; }
            set { PackageName = value; }
        }
        public static string T_pPackageVersionNo
        {
            get { return PackageVersionNo; }
            set { PackageVersionNo = value; }
        }
        public static string T_pLastUpdtDate
        {
            get { return LastUpdtDate; }
            set { LastUpdtDate = value; }
        }
        /// <summary>
        /// This is read-only with no setter. Its backing value is not assigned anywhere in this
        /// file.
        /// </summary>
        public static int T_pPackageFAYear
        {
            get { return PackageFAYear; }
        }
        public static int T_pVersionType
        {
            get { return VersionType; }
            set { VersionType = value; }
        }
        public static string T_pVersionTypeMessage
        {
            get { return VersionTypeMessage; }
            set { VersionTypeMessage = value; }
        }
        public static int T_pMaxCompanyCount
        {
            get { return MaxCompanyCount; }
            set { MaxCompanyCount = value; }
        }
        public static int T_pMaxDeducteeDetailsCount
        {
            get { return MaxDeducteeDetailsCount; }
            set { MaxDeducteeDetailsCount = value; }
        }
        /// <summary>
        /// This property is named differently from its backing field ViewBatchId.
        /// </summary>
        public static long T_pBatchId
        {
            get { return ViewBatchId; }
            set { ViewBatchId = value; }
        }
        public static string T_pTrialRandomNumber
        {
            get { return TrialRandomNumber; }
            set { TrialRandomNumber = value; }
        }
        public static int T_pTrialRunningTime
        {
            get { return TrialRunningTime; }
            set { TrialRunningTime = value; }
        }
        public static bool T_pShowPopup
        {
            get { return blnPopup; }
            set { blnPopup = value; }
        }
        public static bool T_pShowBuyNow
        {
            get { return blnShowBuyNow; }
            set { blnShowBuyNow = value; }
        }
        public static string T_pTDSFilePath
        {
            get { return strTDSFilePath; }
            set { strTDSFilePath = value; }
        }
        public static string T_pHashValue
        {
            get { return strHashvalue; }
            set { strHashvalue = value; }
        }
        /// <summary>
        /// This holds a reference to the current form. Assigning it does not close or dispose the
        /// previous form.
        /// </summary>
        public static Form T_pCurrentForm
        {
            get { return frmCurrentForm; }
            set { frmCurrentForm = value; }
        }
        /// <summary>
        /// This is read-only with no setter, so callers cannot change the compress-database value.
        /// </summary>
        public static string T_pCompressDatabase
        {
            get { return CompressDatabaseApplication; }
        }
        public static string T_pDownloadPath
        {
            get { return strDownloadPath; }
            set { strDownloadPath = value; }
        }
        public static bool T_pDownloadStatus
        {
            get { return blnDownloadStaus; }
            set { blnDownloadStaus = value; }
        }
        public static bool T_pShowUpdateMessage
        {
            get { return blnShowUpdateMessage; }
            set { blnShowUpdateMessage = value; }
        }
        public static int T_pForm27B
        {
            get { return Form27B; }
            set { Form27B = value; }
        }
        public static string T_pForm27ADate
        {
            get { return strForm27ADate; }
            set { strForm27ADate = value; }
        }
        public static bool T_pForm27Corr
        {
            get { return Form27Corr; }
            set { Form27Corr = value; }
        }
        public static string T_pProductSerial
        {
            get { return ProductSerial; }
            set { ProductSerial = value; }
        }
        public static string T_pTMSerialNo
        {
            get { return TMSerialNo; }
            set { TMSerialNo = value; }
        }
        public static string T_pProductUser
        {
            get { return ProductUser; }
            set { ProductUser = value; }
        }
        /// <summary>
        /// -1 by default. See the field.
        /// </summary>
        public static long T_pLockInterval
        {
            get { return LockInterval; }
            set { LockInterval = value; }
        }
        /// <summary>
        /// The getter returns the prefix until a full name is assigned through the setter.
        /// </summary>
        public static string T_ptblTEMP_CANCEL_CHEQUE_PRINT
        {
            get { return tblTEMP_CANCEL_CHEQUE_PRINT; }
            set { tblTEMP_CANCEL_CHEQUE_PRINT = value; }
        }
        public static bool T_pBookMarkOption
        {
            get { return BookMarkOption; }
            set { BookMarkOption = value; }
        }
        public static string T_pTabFormCaption
        {
            get { return FormCaption; }
            set { FormCaption = value; }
        }
        public static string T_pDeductionType
        {
            get { return DeductionType; }
            set { DeductionType = value; }
        }
        public static string T_ProxySettings
        {
            get { return ProxySettings; }
            set { ProxySettings = value; }
        }
        public static string T_ProxyAddress
        {
            get { return ProxyAddress; }
            set { ProxyAddress = value; }
        }
        public static string T_ProxyPort
        {
            get { return ProxyPort; }
            set { ProxyPort = value; }
        }
        public static string T_ProxyUsername
        {
            get { return ProxyUsername; }
            set { ProxyUsername = value; }
        }
        public static string T_ProxyPassword
        {
            get { return ProxyPassword; }
            set { ProxyPassword = value; }
        }
        public static string T_Password
        {
            get { return Password; }
            set { Password = value; }
        }
        public static bool T_ShowDeductedDate
        {
            get { return ShowDeductedDate; }
            set { ShowDeductedDate = value; }
        }
        public static bool T_CopyInterestAllocated
        {
            get { return CopyInterestAllocated; }
            set { CopyInterestAllocated = value; }
        }
        public static bool T_ShowNonSalaryTDSRate
        {
            get { return ShowNonSalaryTDSRate; }
            set { ShowNonSalaryTDSRate = value; }
        }
        public static double T_NonSalaryTDSRate
        {
            get { return dblNonSalaryTDSRate; }
            set { dblNonSalaryTDSRate = value; }
        }
        public static string T_GetPANforVerification
        {
            get { return GetPANforVerification; }
            set { GetPANforVerification = value; }
        }
        public static string T_GetTANLoadTRACES
        {
            get { return GetTANLoadTRACES; }
            set { GetTANLoadTRACES = value; }
        }
        public static bool T_ShowAllocatedFields
        {
            get { return ShowAllocatedFields; }
            set { ShowAllocatedFields = value; }
        }
        //commercial popup
        public static bool T_ShowCommercialPopup
        {
            get { return blnCommercialPopup; }
            set { blnCommercialPopup = value; }
        }
        public static string T_ShowCommercialPopupTitle
        {
            get { return strCommercialPopupTitle; }
            set { strCommercialPopupTitle = value; }
        }
        public static string T_ShowCommercialPopupDesc
        {
            get { return strCommercialPopupDesc; }
            set { strCommercialPopupDesc = value; }
        }
        public static string T_ShowCommercialPopupLink
        {
            get { return strCommercialPopupLink; }
            set { strCommercialPopupLink = value; }
        }
        public static long T_ShowCommercialPopupID
        {
            get { return lngCommercialPopupID; }
            set { lngCommercialPopupID = value; }
        }
        //edition type
        public static int T_pEditionType
        {
            get { return EditionType; }
            set { EditionType = value; }
        }
        public static long T_MaxDeducteeDetailsCountEditions
        {
            get { return MaxDeducteeDetailsCountEditions; }
            set { MaxDeducteeDetailsCountEditions = value; }
        }
        public static long T_MaxDeducteeDetailsCountTrialEditions
        {
            get { return MaxDeducteeDetailsCountTrialEditions; }
            set { MaxDeducteeDetailsCountTrialEditions = value; }
        }
        /// <summary>
        /// These edition caps are read-only. Changing a limit means changing the field initializer
        /// above.
        /// </summary>
        public static long T_MaxDeducteeDetailsCountLite
        {
            get { return MaxDeducteeDetailsCountLite; }
        }
        public static long T_MaxDeducteeDetailsCountStandard
        {
            get { return MaxDeducteeDetailsCountStandard; }
        }
        public static long T_MaxDeducteeDetailsCountProfessional
        {
            get { return MaxDeducteeDetailsCountProfessional; }
        }
        /// <summary>
        /// This one is settable, unlike the surrounding edition caps.
        /// </summary>
        public static long T_MaxLRTimesConsoImport
        {
            get { return MaxLRTimesConsoImport; }
            set { MaxLRTimesConsoImport = value; }
        }

        public static long T_MaxDeducteeDetailsCountClh
        {
            get { return MaxDeducteeDetailsCountClh; }
        }
        public static long T_MaxDeducteeDetailsCountEnterprise
        {
            get { return MaxDeducteeDetailsCountEnterprise; }
        }
        public static long T_MaxDeducteeDetailsCountEnterpriseLite
        {
            get { return MaxDeducteeDetailsCountEnterpriseLite; }
        }
        public static long T_MaxDeducteeDetailsCountEnterpriseUltimate
        {
            get { return MaxDeducteeDetailsCountEnterpriseUltimate; }
        }
        public static string T_tblTEMP_EMP_GRP_GRID_ITEMS_SELECTED
        {
            get { return tblTEMP_EMP_GRP_GRID_ITEMS_SELECTED; }
            set { tblTEMP_EMP_GRP_GRID_ITEMS_SELECTED = value; }
        }
        public static string T_DownloadedFileNameFromTraces
        {
            get { return DownloadedFileName; }
            set { DownloadedFileName = value; }
        }
        public static string T_FromModule
        {
            get { return FromModule; }
            set { FromModule = value; }
        }
        public static string T_ExcelImportFilePath
        {
            get { return ExcelImportFilePath; }
            set { ExcelImportFilePath = value; }
        }
        //pan verify trial
        public static long T_MaxPanVerifyTrial
        {
            get { return MaxPanVerifyTrial; }
        }
        //certificate verify trial
        public static long T_MaxCertificateVerifyTrial
        {
            get { return MaxCertificateVerifyTrial; }
        }
        public static string T_pTAN
        {
            get { return TAN; }
            set { TAN = value; }
        }
        public static bool T_pVerifyPANNewDeductee
        {
            get { return VerifyPANNewDeductee; }
            set { VerifyPANNewDeductee = value; }
        }
        public static bool T_ShowCompanyWiseDeductee
        {
            get { return ShowCompanyWiseDeductee; }
            set { ShowCompanyWiseDeductee = value; }
        }
        public static bool T_ShowRegularDeducteeCorrection
        {
            get { return ShowRegularDeducteeCorrection; }
            set { ShowRegularDeducteeCorrection = value; }
        }
        public static bool T_AllotAutomaticRefNo
        {
            get { return AllotAutomaticRefNo; }
            set { AllotAutomaticRefNo = value; }
        }
        public static bool T_ProhibitZeroTaxDeduction
        {
            get { return ProhibitZeroTaxDeduction; }
            set { ProhibitZeroTaxDeduction = value; }
        }
        public static long T_pPredictDefaultsId
        {
            get { return PredictDefaultsId; }
            set { PredictDefaultsId = value; }
        }
        public static long T_pVerifyChallanId
        {
            get { return VerifyChallanId; }
            set { VerifyChallanId = value; }
        }
        public static bool T_EnableDeducteeFirst
        {
            get { return EnableDeducteeFirst; }
            set { EnableDeducteeFirst = value; }
        }
        //Grid Items
        public static string T_tblTEMP_REPORT_GRID_ITEMS_SELECTED
        {
            get { return tblTEMP_REPORT_GRID_ITEMS_SELECTED; }
            set { tblTEMP_REPORT_GRID_ITEMS_SELECTED = value; }
        }
        public static string T_tblTEMP_INVALID_PAN
        {
            get { return tblTEMP_INVALID_PAN; }
            set { tblTEMP_INVALID_PAN = value; }
        }
        public static string T_tblTEMP_VALID_PAN
        {
            get { return tblTEMP_VALID_PAN; }
            set { tblTEMP_VALID_PAN = value; }
        }
        public static string T_tblTEMP_VALID_INOPERATIVE_PAN
        {
            get { return tblTEMP_VALID_INOPERATIVE_PAN; }
            set { tblTEMP_VALID_INOPERATIVE_PAN = value; }
        }

        public static string T_tblTEMP_TAX_SLAB_SUMMARY
        {
            get { return tblTEMP_TAX_SLAB_SUMMARY; }
            set { tblTEMP_TAX_SLAB_SUMMARY = value; }
        }
        public static string T_tblTEMP_LATE_DEDUCTION_SUMMARY
        {
            get { return tblTEMP_LATE_DEDUCTION_SUMMARY; }
            set { tblTEMP_LATE_DEDUCTION_SUMMARY = value; }
        }
        public static string T_tblTEMP_SHORT_DEDUCTION_SUMMARY
        {
            get { return tblTEMP_SHORT_DEDUCTION_SUMMARY; }
            set { tblTEMP_SHORT_DEDUCTION_SUMMARY = value; }
        }
        public static string T_tblTEMP_DEDUCTEE_DETAILS
        {
            get { return tblTEMP_DEDUCTEE_DETAILS; }
            set { tblTEMP_DEDUCTEE_DETAILS = value; }
        }
        public static string T_tblTEMP_CHALLAN_DETAILS
        {
            get { return tblTEMP_CHALLAN_DETAILS; }
            set { tblTEMP_CHALLAN_DETAILS = value; }
        }
        public static string T_tblTEMP_SALARY_DETAILS
        {
            get { return tblTEMP_SALARY_DETAILS; }
            set { tblTEMP_SALARY_DETAILS = value; }
        }
        public static string T_tblTEMP_ANNEXURE_III
        {
            get { return tblTEMP_ANNEXURE_III; }
            set { tblTEMP_ANNEXURE_III = value; }
        }
        public static string T_tblTEMP_SALARY_DETAILS_DED_CHVIA
        {
            get { return tblTEMP_SALARY_DETAILS_DED_CHVIA; }
            set { tblTEMP_SALARY_DETAILS_DED_CHVIA = value; }
        }
        public static string T_tblTEMP_ANNEXURE_III_DED_CHVIA
        {
            get { return tblTEMP_ANNEXURE_III_DED_CHVIA; }
            set { tblTEMP_ANNEXURE_III_DED_CHVIA = value; }
        }
        public static string T_tblTEMP_DEDUCTEE_SUMM
        {
            get { return tblTEMP_DEDUCTEE_SUMM; }
            set { tblTEMP_DEDUCTEE_SUMM = value; }
        }
        public static string T_tblTEMP_ERR_VALIDATION
        {
            get { return tblTEMP_ERR_VALIDATION; }
            set { tblTEMP_ERR_VALIDATION = value; }
        }
        //Common
        public static string T_tblTEMP_MST_EMPLOYEE
        {
            get { return tblTEMP_MST_EMPLOYEE; }
            set { tblTEMP_MST_EMPLOYEE = value; }
        }
        public static string T_tblTEMP_MST_DEDUCTEE
        {
            get { return tblTEMP_MST_DEDUCTEE; }
            set { tblTEMP_MST_DEDUCTEE = value; }
        }
        public static string T_tblTEMP_MST_COMPANY
        {
            get { return tblTEMP_MST_COMPANY; }
            set { tblTEMP_MST_COMPANY = value; }
        }
        public static string T_tblTEMP_DEDUCTEE_COMPLIANCE_CHECK
        {
            get { return tblTEMP_DEDUCTEE_COMPLIANCE_CHECK; }
            set { tblTEMP_DEDUCTEE_COMPLIANCE_CHECK = value; }
        }
        public static string T_tblTEMP_TDS_FILE_DATA
        {
            get { return tblTEMP_TDS_FILE_DATA; }
            set { tblTEMP_TDS_FILE_DATA = value; }
        }
        public static string T_tblTEMP_FH
        {
            get { return tblTEMP_FH; }
            set { tblTEMP_FH = value; }
        }
        public static string T_tblTEMP_BH
        {
            get { return tblTEMP_BH; }
            set { tblTEMP_BH = value; }
        }
        public static string T_tblTEMP_CD
        {
            get { return tblTEMP_CD; }
            set { tblTEMP_CD = value; }
        }
        public static string T_tblTEMP_DD
        {
            get { return tblTEMP_DD; }
            set { tblTEMP_DD = value; }
        }
        public static string T_tblTEMP_SD
        {
            get { return tblTEMP_SD; }
            set { tblTEMP_SD = value; }
        }
        public static string T_tblTEMP_C6A
        {
            get { return tblTEMP_C6A; }
            set { tblTEMP_C6A = value; }
        }
        public static string T_tblTEMP_S16
        {
            get { return tblTEMP_S16; }
            set { tblTEMP_S16 = value; }
        }
        public static string T_tblTEMP_CORR_CHALLAN
        {
            get { return tblTEMP_CORR_CHALLAN; }
            set { tblTEMP_CORR_CHALLAN = value; }
        }
        public static string T_tblTEMP_CHALLAN_CONTROL_TOTALS
        {
            get { return tblTEMP_CHALLAN_CONTROL_TOTALS; }
            set { tblTEMP_CHALLAN_CONTROL_TOTALS = value; }
        }
        public static string T_tblTEMP_STACK_BASIC_INFO
        {
            get { return tblTEMP_STACK_BASIC_INFO; }
            set { tblTEMP_STACK_BASIC_INFO = value; }
        }
        public static string T_tblTEMP_PREDICT_SHORT_DED_SD
        {
            get { return tblTEMP_PREDICT_SHORT_DED_SD; }
            set { tblTEMP_PREDICT_SHORT_DED_SD = value; }
        }
        public static string T_tblTEMP_PREDICT_SHORT_DED_CORR_SD
        {
            get { return tblTEMP_PREDICT_SHORT_DED_CORR_SD; }
            set { tblTEMP_PREDICT_SHORT_DED_CORR_SD = value; }
        }
        public static string T_tblTEMP_COR_DEDUCTEE_TOT_TAX
        {
            get { return tblTEMP_COR_DEDUCTEE_TOT_TAX; }
            set { tblTEMP_COR_DEDUCTEE_TOT_TAX = value; }
        }
        //backup
        public static int T_pBackupReminderDays
        {
            get { return BackupReminderDays; }
            set { BackupReminderDays = value; }
        }
        //F16 tables
        public static string T_tblTEMP_F16_SALARY_DETAILS
        {
            get { return tblTEMP_F16_SALARY_DETAILS; }
            set { tblTEMP_F16_SALARY_DETAILS = value; }
        }
        public static string T_tblTEMP_CALC_SD_BULK
        {
            get { return tblTEMP_CALC_SD_BULK; }
            set { tblTEMP_CALC_SD_BULK = value; }
        }
        public static string T_tblTEMP_SALARY_DETAILS_TAXABLE_INCOME_CALC
        {
            get { return tblTEMP_SALARY_DETAILS_TAXABLE_INCOME_CALC; }
            set { tblTEMP_SALARY_DETAILS_TAXABLE_INCOME_CALC = value; }
        }
        public static string T_tblTEMP_MONTHLY_DATA_TDS_CALC
        {
            get { return tblTEMP_MONTHLY_DATA_TDS_CALC; }
            set { tblTEMP_MONTHLY_DATA_TDS_CALC = value; }
        }
        //PackageType 
        public static int T_PackageType
        {
            get { return PackageType; }
            set { PackageType = value; }
        }
        public static int T_ClientServerMachine
        {
            get { return ClientServerMachine; }
            set { ClientServerMachine = value; }
        }
        public static int T_SoftwareProductID
        {
            get { return SoftwareProductID; }
            set { SoftwareProductID = value; }
        }
        public static long T_MACHINE_ID
        {
            get { return MACHINE_ID; }
            set { MACHINE_ID = value; }
        }
        //XmlConn Name
        public static string T_XmlConnectionFileNameServer
        {
            get { return XmlConnectionFileNameServer; }
            set { XmlConnectionFileNameServer = value; }
        }
        /// <summary>
        /// This property has no T_ prefix, unlike the rest of the properties here.
        /// </summary>
        public static bool MDIExit
        {
            get { return blnMDIExit; }
            set { blnMDIExit = value; }
        }
        public static bool T_ServerDisconnectedMessage
        {
            get { return ServerDisconnectedMessage; }
            set { ServerDisconnectedMessage = value; }
        }
        //global calc rate
        public static bool T_EnableAutoCalculateTdsRate
        {
            get { return AutoCalculateTdsRate; }
            set { AutoCalculateTdsRate = value; }
        }
        //enable round off taxable amount
        public static bool T_EnableRoundOffTaxableAmt
        {
            get { return EnableRoundOffTaxableAmt; }
            set { EnableRoundOffTaxableAmt = value; }
        }
        public static bool T_ShowColumnsForm16PartB
        {
            get { return ShowColumnsForm16PartB; }
            set { ShowColumnsForm16PartB = value; }
        }
        //enable lock return
        public static bool T_EnableLockReturn
        {
            get { return EnableLockReturn; }
            set { EnableLockReturn = value; }
        }
        //enable reference no
        public static bool T_EnableReferenceNo
        {
            get { return EnableReferenceNo; }
            set { EnableReferenceNo = value; }
        }
        public static bool T_ShareReferenceNoF24Q
        {
            get { return ShareReferenceNoF24Q; }
            set { ShareReferenceNoF24Q = value; }
        }
        public static bool T_ShareReferenceNoF26Q
        {
            get { return ShareReferenceNoF26Q; }
            set { ShareReferenceNoF26Q = value; }
        }
        public static bool T_ShareReferenceNoF27Q
        {
            get { return ShareReferenceNoF27Q; }
            set { ShareReferenceNoF27Q = value; }
        }
        public static bool T_ShareReferenceNoF27EQ
        {
            get { return ShareReferenceNoF27EQ; }
            set { ShareReferenceNoF27EQ = value; }
        }
        //embed deductee search
        public static bool T_EmbedDeducteeSearch
        {
            get { return EmbedDeducteeSearch; }
            set { EmbedDeducteeSearch = value; }
        }
        //deducted date excel
        public static bool T_DeductedDateExcel
        {
            get { return DeductedDateExcel; }
            set { DeductedDateExcel = value; }
        }
        public static string T_DeducteeSearchLikeOperator
        {
            get { return DeducteeSearchLikeOperator; }
            set { DeducteeSearchLikeOperator = value; }
        }
        //file creation path
        public static string T_TempFileCreationPath
        {
            get { return TempFileCreationPath; }
            set { TempFileCreationPath = value; }
        }
        //handle issue creating fvu into my doc
        public static bool T_DownloadFvuFileIntoSource
        {
            get { return DownloadFvuFile; }
            set { DownloadFvuFile = value; }
        }
        public static string T_DownloadFvuFileCompletionMessage
        {
            get { return DownloadFvuCompletionMessage; }
            set { DownloadFvuCompletionMessage = value; }
        }
        //dll file name to detect edition
        public static string T_DllFileToDetectEdition
        {
            get { return DllFileToDetectEdition; }
            set { DllFileToDetectEdition = value; }
        }
        //for upgrading to licensed
        public static int T_TrialActivateToLicense
        {
            get { return TrialActivateToLicense; }
            set { TrialActivateToLicense = value; }
        }
        public static int T_ShowPopUpForTrialAfterDays
        {
            get { return ShowPopUpForTrialAfterDays; }
            set { ShowPopUpForTrialAfterDays = value; }
        }
        //for upgrading
        public static string T_SQLReserialFile
        {
            get { return strSQLReserialFile; }
            set { strSQLReserialFile = value; }
        }
        public static string T_SQLRecalcFile
        {
            get { return strSQLRecalcFile; }
            set { strSQLRecalcFile = value; }
        }
        public static bool T_ProductUpgrade
        {
            get { return ProductUpgrade; }
            set { ProductUpgrade = value; }
        }
        public static string T_pTokenNo
        {
            get { return TokenNo; }
            set { TokenNo = value; }
        }
        // Tables for Form 3CB-3CD
        public static string T_tblTEMP_FORM_3CD
        {
            get { return tblTEMP_FORM_3CD; }
            set { tblTEMP_FORM_3CD = value; }
        }
        public static string T_tblTEMP_FORM_3CD_INTEREST
        {
            get { return tblTEMP_FORM_3CD_INTEREST; }
            set { tblTEMP_FORM_3CD_INTEREST = value; }
        }
        //Email for return
        public static string T_tblTEMP_EMAIL_GRID_ITEMS_SELECTED
        {
            get { return tblTEMP_EMAIL_GRID_ITEMS_SELECTED; }
            set { tblTEMP_EMAIL_GRID_ITEMS_SELECTED = value; }
        }
        //for deductee default summary
        public static string T_tblTEMP_DEFAULT_SUMMARY_DETAILS
        {
            get { return tblTEMP_DEFAULT_SUMMARY_DETAILS; }
            set { tblTEMP_DEFAULT_SUMMARY_DETAILS = value; }
        }
        public static string T_tblTEMP_DEFAULT_SUMMARY_SUMMARY
        {
            get { return tblTEMP_DEFAULT_SUMMARY_SUMMARY; }
            set { tblTEMP_DEFAULT_SUMMARY_SUMMARY = value; }
        }
        public static string T_tblTEMP_DEFAULT_SUMMARY_PAN
        {
            get { return tblTEMP_DEFAULT_SUMMARY_PAN; }
            set { tblTEMP_DEFAULT_SUMMARY_PAN = value; }
        }

        public static bool T_ENABLE_AUTO_POPULATE_DEDUCTEE_CODE
        {
            get { return EnableAutoPopulateDeducteeCode; }
            set { EnableAutoPopulateDeducteeCode = value; }
        }

        public static bool T_BROWSER_LOGIN_TRACES
        {
            get { return EnableBrowserLoginTraces; }
            set { EnableBrowserLoginTraces = value; }
        }

        //for Onlinefilling tables
        public static string T_tblTEMP_PDF_PAN
        {
            get { return tblTEMP_PDF_PAN; }
            set { tblTEMP_PDF_PAN = value; }
        }
        public static string T_tblTEMP_DOWNLOAD_CHALLANS
        {
            get { return tblTEMP_DOWNLOAD_CHALLANS; }
            set { tblTEMP_DOWNLOAD_CHALLANS = value; }
        }
        public static string T_tblTEMP_CHALLAN_DETAILS_REPORT
        {
            get { return tblTEMP_CHALLAN_DETAILS_REPORT; }
            set { tblTEMP_CHALLAN_DETAILS_REPORT = value; }
        }
        public static string T_tblTEMP_MST_EMPLOYEE_GROUP_TAGGING
        {
            get { return tblTEMP_MST_EMPLOYEE_GROUP_TAGGING; }
            set { tblTEMP_MST_EMPLOYEE_GROUP_TAGGING = value; }
        }
        public static string T_tblTEMP_CHALLAN_DETAILS_REPORT_QUERY
        {
            get { return tblTEMP_CHALLAN_DETAILS_REPORT_QUERY; }
            set { tblTEMP_CHALLAN_DETAILS_REPORT_QUERY = value; }
        }
        /// <summary>
        /// This wraps the public field tblTEMP_MST_PARTY. A direct assignment to the field is
        /// visible through this property as well.
        /// </summary>
        public static string T_tblTEMP_MST_PARTY
        {
            get { return tblTEMP_MST_PARTY; }
            set { tblTEMP_MST_PARTY = value; }
        }



        //Selenium details
        public static string T_TANOnlineFilling
        {
            get { return strTANOnlineFilling; }
            set { strTANOnlineFilling = value; }
        }
        public static string T_PasswordOnlineFilling
        {
            get { return strPasswordOnlineFilling; }
            set { strPasswordOnlineFilling = value; }
        }
        public static string T_FVUVersionOnlineFilling
        {
            get { return strFVUVersionOnlineFilling; }
            set { strFVUVersionOnlineFilling = value; }
        }
        public static string T_FAYearOnlineFilling
        {
            get { return strFAYearOnlineFilling; }
            set { strFAYearOnlineFilling = value; }
        }
        public static string T_FormNoOnlineFilling
        {
            get { return strFormNoOnlineFilling; }
            set { strFormNoOnlineFilling = value; }
        }
        public static string T_QtrOnlineFilling
        {
            get { return strQtrOnlineFilling; }
            set { strQtrOnlineFilling = value; }
        }
        public static string T_UploadTypeOnlineFilling
        {
            get { return strUploadTypeOnlineFilling; }
            set { strUploadTypeOnlineFilling = value; }
        }
        public static string T_OriginalPRNTypeOnlineFilling
        {
            get { return strOriginalPRNTypeOnlineFilling; }
            set { strOriginalPRNTypeOnlineFilling = value; }
        }
        public static string T_PreviousPRNTypeOnlineFilling
        {
            get { return strPreviousPRNTypeOnlineFilling; }
            set { strPreviousPRNTypeOnlineFilling = value; }
        }
        /// <summary>
        /// This wraps the public field EnableHidePassword. A direct assignment to the field has the
        /// same effect as using this property.
        /// </summary>
        public static bool T_ENABLE_HIDE_PASSWORD
        {
            get { return EnableHidePassword; }
            set { EnableHidePassword = value; }
        }
        /// <summary>
        /// This wraps the public field strUploadFilePath. The same value can be set either way.
        /// </summary>
        public static string T_UploadFilePath
        {
            get { return strUploadFilePath; }
            set { strUploadFilePath = value; }
        }

        //Download challans
        public static string T_TracesUserID
        {
            get { return TracesUserID; }
            set { TracesUserID = value; }
        }
        public static string T_TracesPassword
        {
            get { return TracesPassword; }
            set { TracesPassword = value; }
        }
        public static string T_TracesTAN
        {
            get { return TracesTAN; }
            set { TracesTAN = value; }
        }
        public static string T_TracesFAYear
        {
            get { return TracesFAYear; }
            set { TracesFAYear = value; }
        }
        public static string T_TracesPRN_NO
        {
            get { return TracesPRN_NO; }
            set { TracesPRN_NO = value; }
        }
        public static string T_TracesQuarter
        {
            get { return TracesQuarter; }
            set { TracesQuarter = value; }
        }
        public static string T_TracesForm
        {
            get { return TracesForm; }
            set { TracesForm = value; }
        }
        public static string T_TracesChallanSerialNo
        {
            get { return TracesChallanSerialNo; }
            set { TracesChallanSerialNo = value; }
        }
        public static string T_TracesBSRCode
        {
            get { return TracesBSRCode; }
            set { TracesBSRCode = value; }
        }
        public static string T_TracesTaxDepositedDate
        {
            get { return TracesTaxDepositedDate; }
            set { TracesTaxDepositedDate = value; }
        }
        public static string T_TracesChallanAmount
        {
            get { return TracesChallanAmount; }
            set { TracesChallanAmount = value; }
        }
        public static string T_TracesCDRecordNumber
        {
            get { return TracesCDRecordNumber; }
            set { TracesCDRecordNumber = value; }
        }
        public static string T_TracesPAN1
        {
            get { return TracesPAN1; }
            set { TracesPAN1 = value; }
        }
        public static string T_TracesPAN2
        {
            get { return TracesPAN2; }
            set { TracesPAN2 = value; }
        }
        public static string T_TracesPAN3
        {
            get { return TracesPAN3; }
            set { TracesPAN3 = value; }
        }
        public static string T_TracesPAN1Amount
        {
            get { return TracesPAN1Amount; }
            set { TracesPAN1Amount = value; }
        }
        #endregion
    }
}
