namespace TDSMAN.Classes
{
    /// <summary>
    /// The reports the report dialog prints; the main window passes one to
    /// J_CommonService.J_ShowChildReportForm, which stores it (as int) in J_Var.J_pReportEnumIndex.
    /// </summary>
    public enum J_Reports
    {
        AllDeductionsSummary = 1,
        // The certificates and the two deductee reports below keep the numbers the report dialog's
        // code compares J_pReportEnumIndex with.
        CertForm1624Q = 10060,
        CertForm1624QPartB = 10061,
        CertForm16A26Q = 10050,
        CertForm16A27Q = 10070,
        CertForm27D27EQ = 10080,
        ChallanReport = 7,
        ChallanWiseQueryReport,
        CompanyDetails,
        CompanyList,
        CorCertForm16A26Q,
        CorrectionCertForm16A26Q,
        CorrectionCertForm16A27Q,
        CorrectionCertForm27D27EQ,
        CorrectionLog,
        CorrectionStatement,
        CorrectionStatementQuarterly,
        DeducteeEntriesWithoutChallan = 20200,
        DeducteeList = 19,
        DeducteeWiseQueryReport = 20090,
        DeductionsSummary = 21,
        DefaultoverSummary,
        DownloadChallan,
        EmailDetailReport,
        EmailFormatReport,
        EmailSetupReport,
        EmailSummaryReport,
        EmloyeeList,
        FileGenerationLog,
        Form16Partb_1Website,
        Form16aWebsite,
        Form16a_WebsiteQ4_27Q,
        Form24QSDComparisionReport,
        Form27dForm27Eq,
        FormAllPartyDetails,
        FormForm16BNSDLApprovalReport,
        FormForm16BNSDLApprovalReportExcel,
        ITRForm,
        Listing,
        Master,
        PartyEmployeeWiseDetail,
        PartyEmployeeWiseSummary,
        PartyWisePANNameMismatchReport,
        QuarterWiseChallanReport,
        QuarterWiseDeducteeReport,
        QuarterWiseReport,
        ReceiptNoMaster,
        ReturnReportCorrection,
        SigneeWiseDeducteeSummary,
        Transaction,
        ViewSentMail,
        VoucherToPrint,
    }

    /// <summary>
    /// Report kinds of the menu designer. They share J_Var.J_pReportEnumIndex with J_Reports, so
    /// they are numbered from 1001 to stay apart from it.
    /// </summary>
    public enum J_MenuDesigner
    {
        mnuReportType_AIS_FormGSTR1_TDS_Flat_File = 1001,
        mnuReportType_Correction_Reg_24Q_Online_Fillable,
        mnuReportType_Correction_Reg_24Q_Utility,
        mnuReportType_Excel_REG_270,
        mnuReportType_FVUFile_DownloadFromCPC,
        mnuReportType_Form27EQ_26QC_Traces_TCS_Details_GOLIVE,
        mnuReportType_Form27EQ_TCS_Deposits_GOLIVE,
        mnuReportType_Form27EQ_TCS_Deposits_GOLIVE1,
        mnuReportType_Form27Q_ERF_DeductionHead_9931,
        mnuReportType_FormGSTR1,
        mnuReportType_FormGSTR2,
        mnuReportType_FormGSTR2A,
        mnuReportType_LICENSING_ONLY,
        mnuReportType_LoadLowAndNilDeduction_Upload,
        mnuReportType_PrepareCSIFilePvtFormats,
        mnuReportType_REG_270,
        mnuReportType_REG_270_FORM3E,
        mnuReportType_Reg_24Q_Online_Fillable,
        mnuReportType_Reg_24Q_Utility,
        mnuReportType_Reg_CSI_E_Format,
        mnuReportType_Reg_Form13_Online_Fillable,
        mnuReportType_Reg_Form13_Utility,
        mnuReportType_Regular_Form27Q_Return_CP,
        mnuReportType_Regular_Form27Q_Return_Default,
        mnuReportType_TC_Form16_Details,
        mnuReportType_TC_Form16_Details1,
        mnuReportType_TC_Form16_Details2,
        mnuReportType_TC_Form16_Details3,
        mnuReportType_TC_Form16_Utility,
    }

    /// <summary>
    /// Edition, package and version numbers as the main window compares them with T_pEditionType,
    /// T_PackageType and T_pVersionType: the number in an edition name is its edition number.
    /// </summary>
    public static class TDS
    {
        public const int e01_StandardEdition = 1;
        public const int e05_CorporateEdition = 5;
        public const int e06_AccountingEdition = 6;
        public const int e09_BusinessEdition = 9;
        public const int e14_PowerUserEdition = 14;
        public const int e18_AccountingSAPEdition = 18;
        public const int e22_SAPEdition = 22;
        public const int p01_SingleUser = 1;
        public const int p02_MultiUser = 2;
        public const int TYPE_TRIAL = T_VERSION_TYPE.TRIAL_VERSION;
        public const int TYPE_BULK = T_VERSION_TYPE.PUBLICATION_HOUSE_VERSION;
    }

    /// <summary>Version types as T_pVersionType holds them (see T_VERSION_TYPE).</summary>
    public enum VersionType
    {
        LICENSED = T_VERSION_TYPE.LICENSED_VERSION,
        EVALUATION = T_VERSION_TYPE.TRIAL_VERSION,
        JNTU = T_VERSION_TYPE.PUBLICATION_HOUSE_VERSION
    }

    public enum EXE_VERSION_TYPE
    {
        LICENSED = T_VERSION_TYPE.LICENSED_VERSION,
        BETA = T_VERSION_TYPE.TRIAL_VERSION,
        ADVANCE = T_VERSION_TYPE.PUBLICATION_HOUSE_VERSION
    }

    /// <summary>Edition number of the trial edition.</summary>
    public enum EditionType
    {
        Trial = 0
    }

    /// <summary>T_ClientServerMachine of a machine that works on another machine's data.</summary>
    public enum T_ClientServerMachineOption
    {
        VIRTUAL_SERVER = T_CLIENT_SERVER_MACHINE.CLIENT_MACHINE
    }

    /// <summary>T_PackageType of the multi-user (network) package.</summary>
    public struct T_PackageTypeNetwork
    {
        public const int iNetwork = 2;
    }

    public struct QUARTER
    {
        public const string Q1 = "Q1";
        public const string Q2 = "Q2";
        public const string Q3 = "Q3";
        public const string Q4 = "Q4";
    }

    /// <summary>Value of an updation-indicator column that marks an updated row.</summary>
    public struct J_Validn
    {
        public const int J_Indicator_Y_N_One = 1;
    }

    public enum J_UpdationIndicator
    {
        No = T_UPDATION_INDICATOR.OFF,
        Yes = T_UPDATION_INDICATOR.ON
    }

    /// <summary>
    /// MST_ASSESSMENT.ASST_ID thresholds of the Chapter VI-A deductions (80CCF up to 7, 80CCG from
    /// 8), the same numbers the sibling reports write out.
    /// </summary>
    public enum J_ITAssessment
    {
        AY2019_20 = 6,
        AY2020_21 = 7,
        AY2021_22 = 8
    }
}
