/*
 * Declares string constants in structs that have no fields: titles for the master and detail
 * sheets, two-value save tags, and labels for new rows and existing ones. VALIDATION_ERROR_DETAILS
 * appears in five of the structs with the same text.
 */
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.OleDb;

namespace TDSMAN.FormTrn
{
    public struct T_Company_Master_Sheet_Name
    {
        public const string VALIDATION_ERROR_DETAILS = "Validation Error Details";
        public const string COMPANY_MASTER = "Company Master";
    }

    /// <summary>
    /// The two values are the same as those in T_SaveTag, so a tag from either struct compares
    /// equal to its partner.
    /// </summary>
    public struct T_Deductee_Master_SaveTag
    {
        public const string IMPORT = "IMPORT";
        public const string VALIDATE = "VALIDATE";
    }

    public struct T_Deductee_Master_Sheet_Name
    {
        public const string VALIDATION_ERROR_DETAILS = "Validation Error Details";
        public const string DEDUCTEE_MASTER = "Deductee Master";
    }

    /// <summary>
    /// UPDATE holds the text "Existing", not "Update". Code that matches the text must use
    /// "Existing".
    /// </summary>
    public struct T_Deductee_Master_Updt_Tag
    {
        public const string NEW = "New";
        public const string UPDATE = "Existing";
    }

    public struct T_Employee_Master_Sheet_Name
    {
        public const string VALIDATION_ERROR_DETAILS = "Validation Error Details";
        public const string EMPLOYEE_MASTER = "Employee Master";
    }

    public struct T_Party_Sheet_Name
    {
        public const string VALIDATION_ERROR_DETAILS = "Validation Error Details";
        public const string PARTY_MASTER = "Party Master";
    }

    public struct T_SaveTag
    {
        public const string IMPORT = "IMPORT";
        public const string VALIDATE = "VALIDATE";
    }

    /// <summary>
    /// SALARY_DETAILS_CHVIA and ANNEXURE_III_DETAILS_CHVIA hold the same text, "Deductions ChVI-A".
    /// A sheet looked up by that name cannot tell the two apart.
    /// </summary>
    public struct T_Sheet_Name
    {
        public const string CHALLAN_DETAILS = "Challan Details";
        public const string DEDUCTEE_DETAILS = "Deductee Details";
        public const string EMPLOYEE_DETAILS = "Employee Details";
        public const string VALIDATION_ERROR_DETAILS = "Validation Error Details";
        public const string SALARY_DETAILS = "Salary Details";
        public const string SALARY_DETAILS_F16 = "Form16-Details";
        public const string SALARY_DETAILS_CHVIA = "Deductions ChVI-A";
        public const string COMPANY_DETAILS = "Company Details";
        public const string PAN_ERROR = "PAN Error";

        public const string PAN_ERROR_ANNEX_II = "PAN Error SD";
        public const string DATA_FOR_BULK_DELETION_DD = "Data for Bulk Deletion DD";
        public const string DATA_FOR_BULK_DELETION_SD = "Data for Bulk Deletion SD";
        public const string BULK_EMPLOYEE_GROUP_TAG = "Employee Data for Group Tagging";

        public const string COMPLIANCE_CHECK = "Compliance Check";

        public const string ANNEXURE_III = "Annexure III";
        public const string ANNEXURE_III_DETAILS_CHVIA = "Deductions ChVI-A";
    }
}
