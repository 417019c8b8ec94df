/*
 * Gives the rest of the program one shared set of fixed values, as enums and as structs that hold
 * only constants. The values cover SQL column formatting choices, correction-mode letters,
 * deductee codes and their display texts, form numbers, financial-year labels and ids,
 * format-version strings, edition and licence numbers, and status codes. The structs declare no
 * instance fields, so they serve only as named groups of const values. C# copies a const value
 * into each caller when it compiles, so changing one means rebuilding every assembly that uses it.
 * Several groups are parallel views of one set, so an edit to one usually needs a matching edit in
 * the others.
 */
using System;
using System.Web;
using System.Management;
using System.IO;
using System.Data.SqlClient;
using System.Linq;
using System.Data.OleDb;
using TDSMAN.Classes;

namespace TDSMAN.Classes
{
    /// <summary>
    /// Every member has an explicit value, running from 0 to 23 with no gaps.
    /// DateTimeFormatDDMMYYYYHHMMSSNumeric comes after Others with 23, so the order of declaration
    /// does not set these numbers. A new member needs an unused number of its own, because reusing
    /// one would make two names mean the same format.
    /// </summary>
    public enum J_SQLColFormat
    {
        FormatDAY = 0,
        TimeFormatHHMMSS = 1,
        DateFormatDDMMYYYY = 2,
        DateFormatMMDDYYYY = 3,
        /// <summary>
        /// for sorting purpose
        /// </summary>
        DateFormatYYYYMMDD = 4,
        DateTimeFormatDDMMYYYYHHMMSS = 5,
        DateFormatMMYYYY = 6,
        DateFormatMMM = 7,
        DateFormatYYYY = 8,
        NullCheck = 9,
        UCase = 10,
        LCase = 11,
        Cast = 12,
        Case_End = 13,
        Format = 14,
        IsNumeric = 15,
        Left = 16,
        Mid = 17,
        Right = 18,
        ConvertToNumeric = 19,
        ConvertToMoney = 20,
        ConvertToString = 21,
        Others = 22,
        DateTimeFormatDDMMYYYYHHMMSSNumeric = 23
    }


    /// <summary>
    /// DDL is 0, so a field of this type that was never set reads as DDL.
    /// </summary>
    public enum J_SQLType
    {
        DDL = 0,
        DML = 1,
    }

    public enum J_SearchType
    {
        Incremental = 0,
        Embedded = 1
    }

    /// <summary>
    /// YES is 0, so default(J_ShowMessage), or a field that was never assigned, means YES and not
    /// NO.
    /// </summary>
    public enum J_ShowMessage
    {
        YES = 0,
        NO = 1
    }

    /// <summary>
    /// These three match Left, Mid and Right in J_SQLColFormat, but they are numbered 0, 1 and 2
    /// there rather than 16, 17 and 18. Turning one enum into the other therefore needs an explicit
    /// mapping; a plain cast would give the wrong member.
    /// </summary>
    public enum J_SubstringType
    {
        LEFT = 0,
        MID = 1,
        RIGHT = 2
    }

    /// <summary>
    /// Valid has the implicit value 0, so the default value of this enum is Valid.
    /// </summary>
    public enum Message
    {
        Valid,
        Invalid,
    }

    /// <summary>
    /// Each value is the last two digits of the year in which the period ends, for example
    /// FY2011_12 = 12 and FY2026_27 = 27. For the same year the value is always 5 more than the
    /// matching T_FinancialYearID, for example 22 against F2021_22ID = 17.
    /// </summary>
    public enum Software_Version
    {
        FY2011_12 = 12,
        FY2012_13 = 13,
        FY2013_14 = 14,
        FY2014_15 = 15,
        FY2015_16 = 16,
        FY2016_17 = 17,
        FY2017_18 = 18,
        FY2018_19 = 19,
        FY2019_20 = 20,
        FY2020_21 = 21,
        FY2021_22 = 22,
        FY2022_23 = 23,
        FY2023_24 = 24,
        FY2024_25 = 25,
        FY2025_26 = 26,
        FY2026_27 = 27
    }

    public struct T_24Q_SectionNo
    {
        public const string Section192A = "192A";
        public const string Section192B = "192B";
    }

    public struct T_CLIENT_MANAGEMENT_GRID
    {
        public const string MACHINE_NO = "Machine Number";
        public const string MACHINE_NAME = "Machine Name";
        public const string DETACH = "Detach";
    }

    /// <summary>
    /// These are plain ints, 1 and 2, and 0 is neither of them. T_PACKAGE_TYPE uses the same two
    /// numbers for other meanings, so mixing constants from the two groups compiles without any
    /// warning.
    /// </summary>
    public struct T_CLIENT_SERVER_MACHINE
    {
        public const int SERVER_MACHINE = 1;
        public const int CLIENT_MACHINE = 2;
    }

    public struct T_CertificateExtraction
    {
        public const string Form16 = "Form 16/16A";
        public const string Form16PartB = "Form 16-Part B";
    }

    /// <summary>
    /// Each text here shares its member name with one of the first four members of
    /// enmChallanStatus. That enum has two more members, WRONG_CAPTCHA and
    /// SERVER_MAINTENANCE_ERROR, that have no text in this struct.
    /// </summary>
    public struct T_ChallanStatusResult
    {
        public const string AMOUNT_MATCHED = "Amount Matched";
        public const string AMOUNT_NOT_MATCHED = "Amount Not Matched";
        public const string RECORD_NOT_FOUND = "Record Not Found";
        public const string PROCESSING_FAILED = "Processing Failed";
    }

    public struct T_ChallanTypeFilter
    {
        public const string All = "All";
        public const string BankChallan = "Bank Challan";
        public const string BookEntry = "Book Entry";
        public const string NILChallan = "NIL Challan";
    }

    /// <summary>
    /// All sixteen values are distinct. Most are single letters, but Modify is "U" and C9Mode is
    /// "O", and C1 to C6 and C9 are two characters long. A lookup by exact text therefore finds at
    /// most one member, as long as any new code avoids the texts already in use.
    /// </summary>
    public struct T_CorrectionMode
    {
        public const string View = "V";
        public const string Add = "A";
        public const string Modify = "U";
        public const string Delete = "D";
        public const string C9Mode = "O";
        public const string C1 = "C1";
        public const string C2 = "C2";
        public const string C3 = "C3";
        public const string C4 = "C4";
        public const string C5 = "C5";
        public const string C9 = "C9";
        public const string TANUpdation = "Y";
        public const string TempExcelMode = "E";
        public const string Form26A_27BA = "F";
        public const string C6 = "C6";
        public const string Mode_R = "R";
    }

    /// <summary>
    /// The numbers go from 0 for YEAR to 5 for SECOND, so a smaller value stands for a larger unit.
    /// </summary>
    public enum T_DATE_DIFF
    {
        YEAR = 0,
        MONTH = 1,
        DAY = 2,
        HOUR = 3,
        MINUTE = 4,
        SECOND = 5,
    }

    /// <summary>
    /// NORMAL is 0, so an int that was never set matches NORMAL.
    /// </summary>
    public struct T_DEDUCTEE_FIRST_MODULES
    {
        public const int NORMAL = 0;
        public const int DEDUCTEE = 1;
        public const int CHALLAN = 2;
    }

    public enum T_Datatype
    {
        Currency = 0,
        Numeric = 1,
        Text = 2,
        Date = 3,
    }

    /// <summary>
    /// The codes are two-digit, zero-padded strings, so an ordinal sort of "01" to "10" gives the
    /// same order as a numeric sort. Without the padding, "10" would sort before "2".
    /// </summary>
    public struct T_DeducteeCode
    {
        public const string Company = "01";
        public const string NonCompany = "02";
        public const string HinduUndividedFamily = "03";
        public const string AOPExceptAOPOnlyCompaniesAsitsMembers = "04";
        public const string AOPConsistingAsitsMembers = "05";
        public const string Co_operativeSociety = "06";
        public const string Firm = "07";
        public const string BodyOfIndividuals = "08";
        public const string ArtificialJuridicalPerson = "09";
        public const string Others = "10";
    }

    /// <summary>
    /// Each value except one is built from the T_DeducteeCode text, a hyphen and the T_DeducteeType
    /// text, for example "07" + "-" + "Firm" = "07-Firm". NonCompany is the exception: it reads
    /// "02-NonCompany", while T_DeducteeType has "Non Company". Split these values only on the
    /// first hyphen, because "06-Co-operative Society" has more than one.
    /// </summary>
    public struct T_DeducteeCodeDesc
    {
        public const string Company = "01-Company";
        public const string NonCompany = "02-NonCompany";
        public const string HinduUndividedFamily = "03-Hindu Undivided Family";
        public const string AOPExceptAOPOnlyCompaniesAsitsMembers = "04-Association of Persons (AOP) except in case of AOP consisting of only companies as its members";
        public const string AOPConsistingAsitsMembers = "05-Association of Persons (AOP) consisting of only companies as its members";
        public const string Co_operativeSociety = "06-Co-operative Society";
        public const string Firm = "07-Firm";
        public const string BodyOfIndividuals = "08-Body Of Individuals";
        public const string ArtificialJuridicalPerson = "09-Artificial juridical person referred to in sub-clause (vii) of clause (31) of section 2 of the Income-tax Act 1961";
        public const string Others = "10-Others";
    }

    /// <summary>
    /// The member names match those in T_DeducteeCode and T_DeducteeCodeDesc, so all three can be
    /// read side by side under the same name.
    /// </summary>
    public struct T_DeducteeType
    {
        public const string Company = "Company";
        public const string NonCompany = "Non Company";
        public const string HinduUndividedFamily = "Hindu Undivided Family";
        public const string AOPExceptAOPOnlyCompaniesAsitsMembers = "Association of Persons (AOP) except in case of AOP consisting of only companies as its members";
        public const string AOPConsistingAsitsMembers = "Association of Persons (AOP) consisting of only companies as its members";
        public const string Co_operativeSociety = "Co-operative Society";
        public const string Firm = "Firm";
        public const string BodyOfIndividuals = "Body Of Individuals";
        public const string ArtificialJuridicalPerson = "Artificial juridical person referred to in sub-clause (vii) of clause (31) of section 2 of the Income-tax Act 1961";
        public const string Others = "Others";
    }

    public struct T_DeductionTypeStructure
    {
        public const string ShortDeduction = "ShortDeduction";
        public const string LateDeduction = "LateDeduction";
    }

    public struct T_DigitalSignatureType
    {
        public const string DigitalSignatureDefault = "Default";
        public const string DigitalSignatureCustom = "Custom";
    }

    /// <summary>
    /// Display labels. The exact text, with its spaces and capitals, is the value, so changing the
    /// wording changes what an equality check will match.
    /// </summary>
    public struct T_DownloadedOutputFileType
    {
        public const string NSDLConsoFile = "NSDL Conso File";
        public const string BulkForm16AFile = "Bulk Form 16A File";
        public const string BulkForm16File = "Bulk Form 16 File";
        public const string JustificationReport = "Justification Report";
        public const string TANPANFile = "Consolidated TAN-PAN File";
        public const string Form16A = "Form 16A";
        public const string BulkForm27DFile = "Bulk Form 27D File";
    }
    /// <summary>
    /// The numbers are not consecutive (1, 7, 8, 9, 17, 21, 38). They cannot be used as array
    /// indexes, and stepping by one will not walk through them.
    /// </summary>
    public struct T_EDITION_TYPE
    {
        public const int STANDARD_EDITION = 1;
        public const int PROFESSIONAL_EDITION = 7;
        public const int ENTERPRISE_EDITION = 8;
        public const int LITE_EDITION = 9;
        public const int ENTERPRISE_LITE_EDITION = 17;
        public const int COMMERCIAL_LAW_HOUSE = 21;
        public const int ENTERPRISE_ULTIMATE_EDITION = 38;
    }

    /// <summary>
    /// Each value is a letter, " - ", then a label, and the four letters W, S, G and O are all
    /// different. SuperSeniorCitizen uses the letter O, and its label reads "Very Senior Citizen".
    /// </summary>
    public struct T_EmployeeCategory
    {
        public const string Woman = "W - Female";
        public const string SeniorCitizen = "S - Senior Citizen";
        public const string General = "G - General";
        public const string SuperSeniorCitizen = "O - Very Senior Citizen";
    }

    /// <summary>
    /// These are extensions without a leading dot, so code that builds a file name must add the dot
    /// itself.
    /// </summary>
    public struct T_ExportReportFormat
    {
        public const string PortableDocFormat = "pdf";
        public const string Excel = "xls";
        public const string Word = "doc";
    }

    /// <summary>
    /// Format Version Enumeration. This Enumeration is used to identify
    /// the Feature Availablity in various Formats
    /// </summary>
    public enum T_FVU
    {
        /// <summary>
        /// FVU Version 3.2
        /// </summary>
        FVU_3_2,
        /// <summary>
        /// FVU Version 3.1
        /// </summary>
        FVU_3_1,
        /// <summary>
        /// FVU Version 3.0
        /// </summary>
        FVU_3_0,
        /// <summary>
        /// FVU Version 2.129
        /// </summary>
        FVU_2_129,
        /// <summary>
        /// FVU Version 2.128
        /// </summary>
        FVU_2_128,
        /// <summary>
        /// FVU Version 2.126
        /// </summary>
        FVU_2_126,
        /// <summary>
        /// FVU Version 2.130
        /// </summary>
        FVU_2_130
    }

    /// <summary>
    /// The two texts are the same as T_ReturnType.Regular and T_ReturnType.Correction.
    /// </summary>
    public struct T_FVU_RETURN_AADHAAR
    {
        public const string RegularReturn = "Regular";
        public const string CorrectionReturn = "Correction";
    }

    /// <summary>
    /// The versions are kept as text on purpose. Turning them into numbers and back would change
    /// "2.130" into "2.13" and "2.140" into "2.14", and "3.71" would sort between "3.7" and "3.8"
    /// only because of its numeric value. The 2.x entries are declared between the 3.x to 9.x
    /// entries. The order of declaration has no effect on the values.
    /// </summary>
    public struct T_FVU_Version
    {
        public const string FVU_2_126 = "2.126";
        public const string FVU_2_128 = "2.128";
        public const string FVU_2_129 = "2.129";
        public const string FVU_3_0 = "3.0";
        public const string FVU_3_1 = "3.1";
        public const string FVU_2_130 = "2.130";
        public const string FVU_3_2 = "3.2";
        public const string FVU_3_3 = "3.3";
        public const string FVU_2_131 = "2.131";
        public const string FVU_3_4 = "3.4";
        public const string FVU_2_132 = "2.132";
        public const string FVU_3_5 = "3.5";
        public const string FVU_3_6 = "3.6";
        public const string FVU_2_133 = "2.133";
        public const string FVU_2_134 = "2.134";
        public const string FVU_3_7 = "3.7";
        public const string FVU_3_71 = "3.71";
        public const string FVU_3_8 = "3.8";
        public const string FVU_2_135 = "2.135";
        public const string FVU_3_9 = "3.9";
        public const string FVU_2_136 = "2.136";
        public const string FVU_4_0 = "4.0";
        public const string FVU_2_137 = "2.137";
        public const string FVU_4_1 = "4.1";
        public const string FVU_2_138 = "2.138";
        public const string FVU_4_2 = "4.2";
        public const string FVU_2_139 = "2.139";
        public const string FVU_4_3 = "4.3";
        public const string FVU_2_140 = "2.140";
        public const string FVU_4_4 = "4.4";
        public const string FVU_2_141 = "2.141";
        public const string FVU_4_5 = "4.5";
        public const string FVU_2_142 = "2.142";
        public const string FVU_4_6 = "4.6";
        public const string FVU_2_143 = "2.143";
        public const string FVU_4_7 = "4.7";
        public const string FVU_2_144 = "2.144";
        public const string FVU_4_8 = "4.8";
        public const string FVU_2_145 = "2.145";
        public const string FVU_4_9 = "4.9";
        public const string FVU_2_146 = "2.146";
        public const string FVU_5_0 = "5.0";
        public const string FVU_2_147 = "2.147";
        public const string FVU_5_1 = "5.1";
        public const string FVU_2_148 = "2.148";
        public const string FVU_5_2 = "5.2";
        public const string FVU_2_149 = "2.149";
        public const string FVU_5_3 = "5.3";
        public const string FVU_2_150 = "2.150";
        public const string FVU_5_4 = "5.4";
        public const string FVU_2_151 = "2.151";
        public const string FVU_5_5 = "5.5";
        public const string FVU_2_152 = "2.152";
        public const string FVU_5_6 = "5.6";
        public const string FVU_2_153 = "2.153";
        public const string FVU_5_7 = "5.7";
        public const string FVU_2_154 = "2.154";
        public const string FVU_5_8 = "5.8";
        public const string FVU_2_155 = "2.155";
        public const string FVU_5_9 = "5.9";
        public const string FVU_2_156 = "2.156";
        public const string FVU_6_0 = "6.0";
        public const string FVU_2_157 = "2.157";
        public const string FVU_6_1 = "6.1";
        public const string FVU_2_158 = "2.158";
        public const string FVU_6_2 = "6.2";
        public const string FVU_2_159 = "2.159";
        public const string FVU_6_3 = "6.3";
        public const string FVU_2_160 = "2.160";
        public const string FVU_6_4 = "6.4";
        public const string FVU_2_161 = "2.161";
        public const string FVU_6_5 = "6.5";
        public const string FVU_2_162 = "2.162";
        public const string FVU_6_6 = "6.6";
        public const string FVU_2_163 = "2.163";
        public const string FVU_6_7 = "6.7";
        public const string FVU_2_164 = "2.164";
        public const string FVU_6_8 = "6.8";
        public const string FVU_2_165 = "2.165";
        public const string FVU_6_9 = "6.9";
        public const string FVU_2_166 = "2.166";
        public const string FVU_7_0 = "7.0";
        public const string FVU_2_167 = "2.167";
        public const string FVU_7_1 = "7.1";
        public const string FVU_2_168 = "2.168";
        public const string FVU_7_2 = "7.2";
        public const string FVU_2_169 = "2.169";
        public const string FVU_7_3 = "7.3";
        public const string FVU_2_170 = "2.170";
        public const string FVU_7_4 = "7.4";
        public const string FVU_2_171 = "2.171";
        public const string FVU_7_5 = "7.5";
        public const string FVU_2_172 = "2.172";
        public const string FVU_7_6 = "7.6";
        public const string FVU_2_173 = "2.173";
        public const string FVU_7_7 = "7.7";
        public const string FVU_2_174 = "2.174";
        public const string FVU_7_8 = "7.8";
        public const string FVU_2_175 = "2.175";
        public const string FVU_7_9 = "7.9";
        public const string FVU_2_176 = "2.176";
        public const string FVU_8_0 = "8.0";
        public const string FVU_2_177 = "2.177";
        public const string FVU_8_1 = "8.1";
        public const string FVU_2_178 = "2.178";
        public const string FVU_8_2 = "8.2";
        public const string FVU_2_179 = "2.179";
        public const string FVU_8_3 = "8.3";
        public const string FVU_2_180 = "2.180";
        public const string FVU_8_4 = "8.4";
        public const string FVU_2_181 = "2.181";
        public const string FVU_8_5 = "8.5";
        public const string FVU_2_182 = "2.182";
        public const string FVU_8_6 = "8.6";
        public const string FVU_2_183 = "2.183";
        public const string FVU_8_7 = "8.7";
        public const string FVU_2_184 = "2.184";
        public const string FVU_8_8 = "8.8";
        public const string FVU_2_185 = "2.185";
        public const string FVU_8_9 = "8.9";
        public const string FVU_2_186 = "2.186";
        public const string FVU_9_0 = "9.0";
        public const string FVU_2_187 = "2.187";
        public const string FVU_9_1 = "9.1";
        public const string FVU_2_188 = "2.188";
        public const string FVU_9_2 = "9.2";
        public const string FVU_2_189 = "2.189";
        public const string FVU_9_3 = "9.3";
        public const string FVU_2_190 = "2.190";
        public const string FVU_9_4 = "9.4";
        public const string FVU_2_191 = "2.191";
        public const string FVU_9_5 = "9.5";


        /// <summary>
        /// These 1.x entries follow the 9.5 entry in the code, but as consts their place in the
        /// struct changes nothing.
        /// </summary>
        public const string FVU_1_0 = "1.0";
        public const string FVU_1_1 = "1.1";
        public const string FVU_1_2 = "1.2";
    }
    /// <summary>
    /// Each label is written as "YYYY-YY", where the second part is the last two digits of the year
    /// after the first, for example "2011-12".
    /// </summary>
    public struct T_FinancialYear
    {
        public const string F2005_06 = "2005-06";
        public const string F2006_07 = "2006-07";
        public const string F2007_08 = "2007-08";
        public const string F2008_09 = "2008-09";
        public const string F2009_10 = "2009-10";
        public const string F2010_11 = "2010-11";
        public const string F2011_12 = "2011-12";
        public const string F2012_13 = "2012-13";
        public const string F2013_14 = "2013-14";
        public const string F2014_15 = "2014-15";
        public const string F2015_16 = "2015-16";
        public const string F2016_17 = "2016-17";
        public const string F2017_18 = "2017-18";
        public const string F2018_19 = "2018-19";
        public const string F2019_20 = "2019-20";
        public const string F2020_21 = "2020-21";
    }
    /// <summary>
    /// Each id is the starting year minus 2004, for example 2011-12 gives 7 and 2026-27 gives 22.
    /// This gives 22 values, rising by one each year with no gaps.
    /// </summary>
    public struct T_FinancialYearID
    {
        public const int F2005_06ID = 1;
        public const int F2006_07ID = 2;
        public const int F2007_08ID = 3;
        public const int F2008_09ID = 4;
        public const int F2009_10ID = 5;
        public const int F2010_11ID = 6;
        public const int F2011_12ID = 7;
        public const int F2012_13ID = 8;
        public const int F2013_14ID = 9;
        public const int F2014_15ID = 10;
        public const int F2015_16ID = 11;
        public const int F2016_17ID = 12;
        public const int F2017_18ID = 13;
        public const int F2018_19ID = 14;
        public const int F2019_20ID = 15;
        public const int F2020_21ID = 16;
        public const int F2021_22ID = 17;
        public const int F2022_23ID = 18;
        public const int F2023_24ID = 19;
        public const int F2024_25ID = 20;
        public const int F2025_26ID = 21;
        public const int F2026_27ID = 22;
    }

    /// <summary>
    /// The first group holds form names. F138_24Q and the entries after it hold the numeric codes
    /// that go with 24Q, 26Q, 27EQ and 27Q.
    /// </summary>
    public struct T_FormNo
    {
        public const string F24Q = "24Q";
        public const string F24QSalaryDetails = "24Q Salary Details";
        public const string F26Q = "26Q";
        public const string F27Q = "27Q";
        public const string F27EQ = "27EQ";

        public const string F24QForm16SalaryDetails = "24Q Form 16 - Salary Details";

        public const string F24QAnnexureIII = "24Q Annexure III";

        public const string F138_24Q = "138";
        public const string F140_26Q = "140";
        public const string F143_27EQ = "143";
        public const string F144_27Q = "144";
    }

    /// <summary>
    /// The four numbered captions join a numeric code from T_FormNo with the form name in
    /// parentheses, for example "140" + " (" + "26Q" + ")" = "140 (26Q)". The other captions are
    /// the same text as in T_FormNo.
    /// </summary>
    public struct T_FormNoCaption
    {
        public const string F24Q = "138 (24Q)";
        public const string F24QSalaryDetails = "24Q Salary Details";
        public const string F26Q = "140 (26Q)";
        public const string F27Q = "144 (27Q)";
        public const string F27EQ = "143 (27EQ)";
        public const string F24QForm16SalaryDetails = "24Q Form 16 - Salary Details";

        public const string F24QAnnexureIII = "24Q Annexure III";
    }

    public struct T_Group_Order
    {
        public const string Month = "Month";
        public const string MonthSection = "Month Section";
        public const string MonthSectionDeductee = "Month Section Deductee";
    }

    /// <summary>
    /// IMPORT_EXCEL ("Import from Excel file") differs from T_OTHERMODULENAME.IMPORT_EXCEL_REGULAR
    /// ("Import from excel file") only in the capital E. A case-sensitive comparison treats them as
    /// different, and a case-insensitive one treats them as equal.
    /// </summary>
    public struct T_MODULENAME
    {
        public const string FORM_24Q = "Form 24Q";
        public const string FORM_26Q = "Form 26Q";
        public const string FORM_27EQ = "Form 27EQ";
        public const string FORM_27Q = "Form 27Q";
        public const string IMPORT_EXCEL = "Import from Excel file";
        public const string IMPORT_TEXT = "Import from Text file";
        public const string RECEIPT_NO_MASTER = "Receipt no. master";
        public const string CORRECTION_RETURN = "Correction Return";
        public const string CORRECTION_RETURN_RECEIPT_NO_MASTER = "Correction Return Receipt no. master";
    }

    public struct T_NSDL_FORM_TYPE
    {
        public const string ConsolidatedStatement = "Request for Consolidated Statement";
        public const string Form16ARequest = "Request for TDS Certificate (Form 16A)";
        public const string Form16ADownload = "Download TDS Certificate (Form 16A)";
        public const string Defaults = "Request for Defaults/Justification Report";
        public const string Form16Request = "Request for TDS Certificate - Form 16";
        public const string Form16Download = "Download TDS Certificate (Form 16)";
        public const string TANPANFile = "Request for TAN - PAN File";
        public const string Form27DRequest = "Request for Form 27D";
        public const string Form27DDownload = "Download TDS Certificate (Form 27D)";
    }

    public struct T_OTHERMODULENAME
    {
        public const string IMPORT_DEDUCTEE = "Import Deductee Master";
        public const string IMPORT_COMPANY = "Import Company Master";
        public const string IMPORT_TRANSACTION = "Import Transaction";
        public const string IMPORT_TDS_FILE = "Import from TDS File";
        public const string IMPORT_CORRECTION_DATA = "Import Data for Correction";
        public const string MAKE_CORRECTION = "Make Corrections";
        public const string IMPORT_DATABASE_BACKUP = "Import From any TDSMAN Database Backup";
        public const string IMPORT_EXCEL_REGULAR = "Import from excel file";
        public const string REGULAR_FORM = "Regular Form";
        public const string STANDALONE = "StandAlone";
        public const string IMPORT_EXCEL_REGULAR_ALL_PANS = "Import from excel file - All PANs";
        public const string IMPORT_EXCEL_SD_ALL_PANS = "Import from excel file (SD) - All PANs";
        public const string IMPORT_EXCEL_SD_NEW_PANS = "Import from excel file (SD)";
    }

    /// <summary>
    /// The member name SINGLE_USER is also used in T_SOFTWARE_PRODUCT_ID, where it has the value 4
    /// rather than 1.
    /// </summary>
    public struct T_PACKAGE_TYPE
    {
        public const int SINGLE_USER = 1;
        public const int MULTI_USER = 2;
    }

    /// <summary>
    /// All four validity texts contain "VALID", and three of them start with it. Only an exact
    /// equality check tells VALID, VALID_OPERATIVE, VALID_INOPERATIVE and INVALID apart.
    /// </summary>
    public struct T_PANVerificationStatus
    {
        public const string VALID = "VALID";
        public const string VALID_OPERATIVE = "VALID AND OPERATIVE";
        public const string VALID_INOPERATIVE = "VALID AND INOPERATIVE";
        public const string INVALID = "INVALID";

        public const string ACTIVE = "ACTIVE";
    }
    /// <summary>
    /// The ids are single-digit strings, not ints. Only three statuses have one: VALID and ACTIVE
    /// from T_PANVerificationStatus have no id here.
    /// </summary>
    public struct T_PANVerificationStatusId
    {
        public const string VALID_OPERATIVE = "0";
        public const string INVALID = "1";
        public const string VALID_INOPERATIVE = "2";
    }
    /// <summary>
    /// CHECK_STATUS is 0, so a status int that was never set matches CHECK_STATUS.
    /// </summary>
    public struct T_PREDICT_DEFAULTS_STATUS
    {
        public const int CHECK_STATUS = 0;
        public const int NO_DEFAULT_STATUS = 1;
        public const int HAS_DEFAULT_STATUS = 2;
        public const int RE_CHECK_STATUS = 3;
    }

    public struct T_PartyEmployee
    {
        public const string Party = "Party";
        public const string Employee = "Employee";
    }

    /// <summary>
    /// Each value is one distinct letter. NotAvailable is "H" and ComplianceHigherRate is "R".
    /// </summary>
    public struct T_PayeeTypeStructure
    {
        public const string Company = "C";
        public const string NonCompany = "N";
        public const string NotAvailable = "H";
        public const string ComplianceHigherRate = "R";
    }

    /// <summary>
    /// The members have implicit values from 0 (Licensee_Name) to 10 (Blog_email_flag), in the
    /// order they are declared. Adding a member in the middle renumbers every member after it.
    /// </summary>
    public enum T_RegistrationInfo
    {
        Licensee_Name,
        Serial_No,
        Reg_Date,
        Config_No,
        Activ_Code,
        Diff_HDD,
        Serial_No_MU,
        Activ_Code_MU,
        File_Creation_Path,
        Upgrade,
        Blog_email_flag
    }

    public struct T_ReturnType
    {
        public const string Regular = "Regular";
        public const string Correction = "Correction";
    }

    /// <summary>
    /// The values are upper-case phrases, so matching them needs the exact case and spacing.
    /// </summary>
    public struct T_RoundOffOption
    {
        public const string NearNextBasedOn50Paise = "NEAR or NEXT BASED ON 50 PAISE";
        public const string NextRupee = "NEXT RUPEE";
        public const string PreviousRupee = "PREVIOUS RUPEE";
        public const string Exact = "EXACT";
    }

    /// <summary>
    /// The values are 4, 5 and 6, which do not overlap the 1 and 2 used by T_PACKAGE_TYPE.
    /// </summary>
    public struct T_SOFTWARE_PRODUCT_ID
    {
        public const int SINGLE_USER = 4;
        public const int STANDARD_USER = 5;
        public const int MULTI_USER = 6;
    }

    /// <summary>
    /// CHALLAN is 0 and DEDUCTEE is 1, while Updt_SrlNo numbers ChlnSrlNo as 1 and DeducteeSrlNo as
    /// 2. Casting between the two enums moves each member along by one.
    /// </summary>
    public enum T_SRL_NO
    {
        CHALLAN,
        DEDUCTEE
    }

    /// <summary>
    /// DeducteeName and EmployeeName are both "Name". A switch on the value cannot have both as
    /// separate cases, because C# rejects duplicate constant case labels, and a lookup by value
    /// cannot tell which member it found.
    /// </summary>
    public struct T_SortOrder
    {
        public const string Date = "Date";
        public const string Section = "Section";
        public const string FormNo = "Form No.";
        public const string Quarter = "Quarter";
        public const string AsEntered = "As Entered";
        public const string DeducteeName = "Name";
        public const string EmployeeName = "Name";
        public const string EmployeePAN = "PAN";
        public const string CompanyName = "Company Name";
    }

    public enum T_TANPAN
    {
        TAN,
        PAN
    }

    public struct T_TRUE_FALSE
    {
        public const bool TRUE = true;
        public const bool FALSE = false;
    }

    /// <summary>
    /// The members have implicit values 0 to 3, with INSERT as 0 and therefore the default.
    /// </summary>
    public enum T_TransactionMode
    {
        INSERT,
        UPDATE,
        DELETE,
        SHOW
    }

    /// <summary>
    /// All is in capitals ("ALL"), Less ends in a lower-case "than" and Greater in an upper-case
    /// "Than". Comparing by text depends on this exact casing.
    /// </summary>
    public struct T_TypeComparison
    {
        public const string All = "ALL";
        public const string Less = "Less than";
        public const string Greater = "Greater Than";
        public const string Equal = "Equal to";
    }
    public struct T_TypeFilter
    {
        public const string CompanyInfo = "Company Info";
        public const string Challan = "Challan";
        public const string Deductee = "Deductee";
        public const string Employee = "Employee";
        public const string Collectee = "Collectee";
        public const string SalaryDetails = "Salary Details";
    }

    /// <summary>
    /// ON is 1 and OFF is 0, so an int that was never set reads as OFF.
    /// </summary>
    public struct T_UPDATION_INDICATOR
    {
        public const int ON = 1;
        public const int OFF = 0;
    }
    /// <summary>
    /// LICENSED_VERSION is 0, so an int that was never set reads as the licensed version.
    /// </summary>
    public struct T_VERSION_TYPE
    {
        public const int LICENSED_VERSION = 0;
        public const int TRIAL_VERSION = 1;
        public const int PUBLICATION_HOUSE_VERSION = 2;
    }
    /// <summary>
    /// Short fixed texts. NODE1 to NODE5 are the NODE text with a digit in front, for example "1en"
    /// = "1" + "en". Any change to a value will no longer match text that was written with the old
    /// value.
    /// </summary>
    public struct T_XML
    {
        public const string MULTIUSERCONNECTION = "cum";
        public const string SERIAL = "lrs";
        public const string ALLOWEDNODES = "nwla";
        public const string VERSION = "srv";
        public const string NODEDETAILS = "sltddn";
        public const string NODE = "en";
        public const string NODE1 = "1en";
        public const string NODE2 = "2en";
        public const string NODE3 = "3en";
        public const string NODE4 = "4en";
        public const string NODE5 = "5en";


        public const string MACHINENAME = "ncam";
        public const string MACHINENO = "oncam";

        public const string SERVERNAME = "nvrs";
        public const string SERVEREDITION = "evrs";


    }
    /// <summary>
    /// Despite the name, there are three values, because Cancelled is a third possible state.
    /// </summary>
    public struct T_YES_NO
    {
        public const string YES = "Yes";
        public const string NO = "No";
        public const string Cancelled = "Cancelled";
    }

    /// <summary>
    /// The numbers start at 5 and run to 9 without gaps.
    /// </summary>
    public struct Traces_Direct_Download
    {
        public const int LatestPDFConverter = 5;
        public const int JustificationUtility = 6;
        public const int LatestPDFConverter27D = 7;
        public const int LatestPDFConverterForm16PartB = 8;
        public const int LatestPDFConverterIT2025 = 9;
    }

    /// <summary>
    /// The numbering starts at 1, so default(Updt_SrlNo), which is 0, is not one of the named
    /// members.
    /// </summary>
    public enum Updt_SrlNo
    {
        ChlnSrlNo = 1,
        DeducteeSrlNo = 2,
        SalaryDetailSrlNo = 3,
    }

    /// <summary>
    /// The values run from 1 to 6, so 0 (the default) is not a named member. The first four members
    /// share their names with T_ChallanStatusResult texts, which allows a lookup by name.
    /// </summary>
    public enum enmChallanStatus
    {
        AMOUNT_MATCHED = 1,
        AMOUNT_NOT_MATCHED = 2,
        RECORD_NOT_FOUND = 3,
        PROCESSING_FAILED = 4,
        WRONG_CAPTCHA = 5,
        SERVER_MAINTENANCE_ERROR = 6
    }

    /// <summary>
    /// Success has the implicit value 0, so the default value of this enum is Success.
    /// </summary>
    public enum enmResponse
    {
        Success,
        Failed,
        SessionTimeout,
        ReturnRejected,
        Requested
    }
}
