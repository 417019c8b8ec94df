/*
 * Exposes a large set of static fields of TDSMAN as static properties, most with a getter and
 * setter that read and write one field directly. Because everything is static, one value is shared
 * by every form and service in the process: the last write wins and every later read sees it. No
 * property validates, trims or copies its input, and no lock is taken. The order in which code
 * assigns values before others read them decides what they see. Properties without a setter can be
 * changed only from inside TDSMAN, by assigning their field.
 */
using System.Windows.Forms;

namespace TDSMAN.Classes
{
    public sealed partial class TDSMAN
    {
        #region   GLOBAL VARIABLES
        /// <summary>
        /// This holds a reference to a live form, which stays reachable for as long as the field
        /// points to it. It has to be reassigned or cleared when that form closes.
        /// </summary>
        private static Form frmCurrentForm;
        /// <summary>
        /// This limit is 5000. Unlike the edition caps, it
        /// has a public setter.
        /// </summary>
        private static long MaxLRTimesConsoImport = 5000;
        #endregion

        #region Global Properties
        public static string T_pTrialUpdateApplication
        {
            // Both accessors pass the value straight through, so a null assigned here is returned
            // as null and callers that format or compare the result must allow for it.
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
            // PackageName and PackageVersionNo are separate fields, so a caller that updates only
            // the version leaves the name as it was.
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
            // The date is kept as a string, not a DateTime, so its format is whatever the writer
            // used and no parsing happens here.
            get { return LastUpdtDate; }
            set { LastUpdtDate = value; }
        }
        /// <summary>
        /// This is read-only with no setter. Its backing value is not assigned anywhere in this
        /// file.
        /// </summary>
        public static int T_pPackageFAYear
        {
            // Without a setter, code outside TDSMAN can only read this value; any assignment has
            // to go to the field from within the class.
            get { return PackageFAYear; }
        }
        public static int T_pVersionType
        {
            get { return VersionType; }
            // VersionType is an int and VersionTypeMessage is a separate string, so setting the
            // type does not refresh the message.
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
            // MaxCompanyCount and MaxDeducteeDetailsCount are int, while the edition caps further
            // down are long. Copying a long cap here needs an explicit cast, which in an unchecked
            // context wraps any value above 2147483647.
            set { MaxDeducteeDetailsCount = value; }
        }
        /// <summary>
        /// This property is named differently from its backing field ViewBatchId.
        /// </summary>
        public static long T_pBatchId
        {
            // The getter returns ViewBatchId, so a search for writes to the batch id has to look
            // for that field name as well as T_pBatchId.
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
            // TrialRunningTime is a plain int. Nothing here increments or bounds it, so its value
            // changes only when a caller assigns it.
            get { return TrialRunningTime; }
            set { TrialRunningTime = value; }
        }
        public static bool T_pShowPopup
        {
            get { return blnPopup; }
            // blnPopup and blnShowBuyNow are independent flags, so turning on the buy-now flag
            // does not turn on the popup flag.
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
            // The path is stored exactly as given, and no check is made that the file or folder
            // exists.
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
            // If nobody assigned a new form, the getter can return one that has since been closed
            // and disposed, so a caller that uses it can check IsDisposed first.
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
            // strDownloadPath and blnDownloadStaus are set separately, and the status flag does
            // not reflect whether the path is set.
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
            // The three Form27 values differ in type: T_pForm27B is an int, T_pForm27ADate is a
            // string and T_pForm27Corr is a bool, so each is stored and compared in its own way.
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
            // ProductSerial, TMSerialNo and ProductUser are stored as given, with no trimming or
            // case change, so stray spaces or case differences in the input are kept.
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
            // LockInterval is a long, and nothing here treats negative values specially: a
            // negative value is stored and returned like any other.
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
            // The property name says TabFormCaption but the field is FormCaption. It has no link
            // to BookMarkOption above.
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
            // The proxy values are all strings, the port included, so a caller needing a number
            // has to parse it. An empty or non-numeric port comes back unchanged.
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
            // Password is a separate field from ProxyPassword, TracesPassword and
            // strPasswordOnlineFilling, so setting one leaves the others as they were.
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
            // The rate is a double stored as given. T_ShowNonSalaryTDSRate is a separate flag, so
            // a rate can be set while the flag is off.
            get { return dblNonSalaryTDSRate; }
            set { dblNonSalaryTDSRate = value; }
        }
        public static string T_GetPANforVerification
        {
            // Each of these strings stays set until overwritten, so a reader may see the value
            // left by an earlier operation.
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
            // The five commercial popup values are separate fields with no grouping. A caller
            // setting a new popup must assign title, description, link and ID together, or a mix
            // of old and new values is read.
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
            // EditionType is an int, and nothing here maps it to one of the caps below, so the cap
            // in force is chosen by the code that reads both.
            get { return EditionType; }
            set { EditionType = value; }
        }
        public static long T_MaxDeducteeDetailsCountEditions
        {
            get { return MaxDeducteeDetailsCountEditions; }
            // Being long, these two settable counts accept values past int's range, which
            // T_pMaxDeducteeDetailsCount cannot hold.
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
            // This settable string persists for the life of the process until it is replaced.
            get { return tblTEMP_EMP_GRP_GRID_ITEMS_SELECTED; }
            set { tblTEMP_EMP_GRP_GRID_ITEMS_SELECTED = value; }
        }
        public static string T_DownloadedFileNameFromTraces
        {
            // T_DownloadedFileNameFromTraces reads the field DownloadedFileName. The file name is
            // kept as text and is not checked.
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
            // FromModule and ExcelImportFilePath are set independently, and the module string is
            // not checked against any list.
            get { return ExcelImportFilePath; }
            set { ExcelImportFilePath = value; }
        }
        //pan verify trial
        public static long T_MaxPanVerifyTrial
        {
            // The PAN and certificate verification trial limits have only getters, so callers can
            // compare against them but cannot raise them at run time.
            get { return MaxPanVerifyTrial; }
        }
        //certificate verify trial
        public static long T_MaxCertificateVerifyTrial
        {
            get { return MaxCertificateVerifyTrial; }
        }
        public static string T_pTAN
        {
            // T_pTAN uses the field TAN. T_TracesTAN and T_TANOnlineFilling below are different
            // fields, so a TAN set here is not seen through them.
            get { return TAN; }
            set { TAN = value; }
        }
        public static bool T_pVerifyPANNewDeductee
        {
            // Each of these bool flags is independent. Until assigned, each holds its field's
            // initializer value, or false if it has none.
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
            // PredictDefaultsId and VerifyChallanId are long ids stored as given, and zero is not
            // treated specially here.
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
            // Each tblTEMP_ property from here on holds a string: the getter returns its field's
            // current text and the setter replaces it, with no check of its form.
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
            // T_tblTEMP_DEDUCTEE_DETAILS and T_tblTEMP_MST_DEDUCTEE wrap separate fields, so
            // changing one value does not change the other.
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
            // The short-named FH, BH, CD, DD, SD, C6A and S16 properties each wrap the field with
            // the same suffix, and nothing here links them as a set.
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
            // BackupReminderDays is an int with no range check, so zero or a negative number is
            // stored and returned as given.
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
            // These calculation properties wrap fields of their own, so setting
            // T_tblTEMP_F16_SALARY_DETAILS does not change T_tblTEMP_SALARY_DETAILS.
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
            // PackageType, ClientServerMachine and SoftwareProductID are ints and MACHINE_ID is a
            // long; none of them is checked here.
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
            // The file name is stored as given, and nothing here reads or checks the file.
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
            // ServerDisconnectedMessage is a bool flag, not message text.
            get { return ServerDisconnectedMessage; }
            set { ServerDisconnectedMessage = value; }
        }
        //global calc rate
        public static bool T_EnableAutoCalculateTdsRate
        {
            // The property name starts with Enable but the field is AutoCalculateTdsRate; both
            // refer to the same bool.
            get { return AutoCalculateTdsRate; }
            set { AutoCalculateTdsRate = value; }
        }
        //enable round off taxable amount
        public static bool T_EnableRoundOffTaxableAmt
        {
            get { return EnableRoundOffTaxableAmt; }
            // EnableRoundOffTaxableAmt and ShowColumnsForm16PartB are plain bools, and nothing
            // here performs any rounding.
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
            // EnableLockReturn is a bool separate from T_pLockInterval, so setting the interval
            // does not change this flag.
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
            // The four share flags are separate: setting one form's flag leaves the other three
            // unchanged, and T_EnableReferenceNo does not switch them.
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
            // The operator text is returned as given, and nothing here limits it to particular
            // values.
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
            // The property T_DownloadFvuFileIntoSource reads the field DownloadFvuFile, and the
            // completion message below lives in DownloadFvuCompletionMessage.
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
            // Only the file name string is kept, and nothing here opens the file or checks that it
            // exists.
            get { return DllFileToDetectEdition; }
            set { DllFileToDetectEdition = value; }
        }
        //for upgrading to licensed
        public static int T_TrialActivateToLicense
        {
            // TrialActivateToLicense and ShowPopUpForTrialAfterDays are ints with no range check.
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
            // strSQLReserialFile and strSQLRecalcFile hold file names as strings. T_ProductUpgrade
            // is a separate bool that nothing here ties to them.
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
            // TokenNo is a string, so any leading zeros or letters are kept exactly as assigned.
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
            // This field is distinct from the report and employee-group selected-items fields, so
            // each keeps its own value.
            get { return tblTEMP_EMAIL_GRID_ITEMS_SELECTED; }
            set { tblTEMP_EMAIL_GRID_ITEMS_SELECTED = value; }
        }
        //for deductee default summary
        public static string T_tblTEMP_DEFAULT_SUMMARY_DETAILS
        {
            get { return tblTEMP_DEFAULT_SUMMARY_DETAILS; }
            // The three default summary properties wrap three separate fields, so changing one
            // value does not affect the others.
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
            // T_BROWSER_LOGIN_TRACES uses the field EnableBrowserLoginTraces; these upper-case
            // property names do not match their fields' names.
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
            // The online filing values are all strings, the year, quarter and form number
            // included, so each is stored exactly as given. The FVU version and PRN values are
            // likewise kept as text.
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
            // The TRACES values are all strings, and the challan amount, serial number, deposit
            // date and record number are not parsed here. A caller doing arithmetic or date
            // comparison has to convert them.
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
            // There are three PAN slots but only TracesPAN1 has an amount field, so an amount for
            // the second or third PAN cannot be stored through these properties.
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
