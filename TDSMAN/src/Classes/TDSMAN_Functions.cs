/*
 * Holds helpers of the shared TDSMAN partial class: a lookup of the previous quarter's PRN_NO, a
 * format check for a 10-character PAN, PDF signing through PDFSigner with a certificate file and
 * password, a password check that only tries to open that certificate, and registry writes whose
 * value name is chosen by T_pPackageFAYear. The only call between these methods is the first
 * signing overload forwarding to the second with dmlService.J_pCommand. State shared with the rest
 * of the class arrives through strSQL, dmlService, cmnService and T_pPackageFAYear.
 */
using System.Windows.Forms;
using System;
using System.Data;
using System.Data.OleDb;
using ZALVINOR.VB;
using System.Net.Mail;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using System.Data.OracleClient;
using PDFSignDll;

namespace TDSMAN.Classes
{
    public sealed partial class TDSMAN
    {
        /// <summary>
        /// Steps one quarter back from FAYear and Qtr, then reads PRN_NO from TRN_BASIC_INFO for
        /// that company, ASST_ID and form. Any exception, from the quarter parsing or from the
        /// query, yields an empty string; when the query finds no row, the result is whatever
        /// Convert.ToString makes of the scalar.
        /// </summary>
        public string GetPreviousTokenNo(long FAYear, string Qtr, string FormNo, long CompanyId)
        {
            try
            {
                // Q1 wraps to Q4 of the prior year, so FAYear 10 with Q1 queries ASST_ID 9 and QTR
                // Q4.
                if (Qtr == "Q1")
                {
                    FAYear -= 1;
                    Qtr = "Q4";
                }
                else
                {
                    // Other quarters take the digit after Q and subtract one, so Q3 becomes Q2 and
                    // FAYear stays the same. A null Qtr, or one shorter than two characters, makes
                    // Substring throw, and the catch turns that into an empty string.
                    Qtr = "Q" + (cmnService.J_ReturnInt16Value(Qtr.Substring(1, 1)) - 1);
                }

                // Single quotes in FormNo are doubled so the value fits inside the quoted SQL
                // literal, and a null FormNo becomes empty. CompanyId and FAYear are numeric and
                // are appended as they are.
                strSQL = "SELECT PRN_NO FROM TRN_BASIC_INFO WHERE COMPANY_ID = " + CompanyId + " " +
                         "                                      AND ASST_ID = " + FAYear + " " +
                         "                                      AND QTR ='" + Qtr + "' " +
                         "                                      AND FORM_NO ='" + (FormNo ?? "").Replace("'", "''") + "' ";

                return Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns PAN unchanged only when it passes every check and returns an empty string
        /// otherwise, so callers test the result for emptiness. The checks run in order: blank
        /// after trimming, a length other than 10, the three placeholder values, then the
        /// alphabetic and numeric slices taken with J_Left, J_Mid and J_Right. A null PAN throws on
        /// the first Trim because nothing here catches it.
        /// </summary>
        public string ValidatePAN(string PAN)
        {
            // The length test uses the untrimmed string while the other comparisons trim. So '
            // ABCDE1234F' with a leading space has length 11 and is rejected, whereas 'ABCDE1234F'
            // goes on to the slice checks.
            if (PAN.Trim() == "") { return ""; }
            else if (PAN.Length != 10) { return ""; }
            else if (PAN.Trim() == "PANNOTAVBL") { return ""; }
            else if (PAN.Trim() == "PANAPPLIED") { return ""; }
            else if (PAN.Trim() == "PANNOTREQD") { return ""; }
            else if (!cmnService.J_CheckAlphabetsNumeric(cmnService.J_Left(PAN, 5), J_DataType.Character)) { return ""; }
            else if (!cmnService.J_CheckAlphabetsNumeric(cmnService.J_Mid(PAN, 5, 4), J_DataType.Numeric)) { return ""; }
            else if (!cmnService.J_CheckAlphabetsNumeric(cmnService.J_Right(PAN, 1), J_DataType.Character)) { return ""; }
            else return PAN;
        }

        /// <summary>
        /// Signs with the shared dmlService.J_pCommand; its result and messages are those of the
        /// overload below.
        /// </summary>
        public bool T_AttachDigitalSignature(string InPutPDFFilePath, string OutPutPDFFilePath, string SignatureFilePath, string Password, float x, float y, float x1, float y1, string Reason, bool ReasonVisible, string Contact, bool ContactVisible, string Location, bool LocationVisible, string SignatureType, bool SignatureVisible)
        {
            return T_AttachDigitalSignature(dmlService.J_pCommand, InPutPDFFilePath, OutPutPDFFilePath, SignatureFilePath, Password, x, y, x1, y1, Reason, ReasonVisible, Contact, ContactVisible, Location, LocationVisible, SignatureType, SignatureVisible);
        }

        /// <summary>
        /// Signs InPutPDFFilePath into OutPutPDFFilePath with the certificate at SignatureFilePath.
        /// It returns false for an empty input or output path, or when the certificate cannot be
        /// opened, and true once Sign returns. Exceptions from PdfReader or Sign are not caught
        /// here and reach the caller.
        /// </summary>
        public bool T_AttachDigitalSignature(IDbCommand command, string InPutPDFFilePath, string OutPutPDFFilePath, string SignatureFilePath, string Password, float x, float y, float x1, float y1, string Reason, bool ReasonVisible, string Contact, bool ContactVisible, string Location, bool LocationVisible, string SignatureType, bool SignatureVisible)
        {
            bool AttachLogoImage = false;

            // Only the exact, case-sensitive value Custom asks Sign to attach the logo image; any
            // other SignatureType, null included, signs without it.
            if (SignatureType == "Custom") AttachLogoImage = true; else AttachLogoImage = false;

            // Empty paths are rejected before any file is opened. A null path does not equal the
            // empty string and so passes these checks.
            if (InPutPDFFilePath == "") return false;
            if (OutPutPDFFilePath == "") return false;

            // The input is opened with PdfReader before the certificate is checked, so a missing
            // or unreadable PDF throws to the caller instead of returning false.
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(InPutPDFFilePath);

            MetaData oMetaData = new MetaData();
            oMetaData.Info = reader.Info;
            Cert oCert = null;

            //X.509/PFX Certificate file
            try
            {
                // A wrong password or an unreadable certificate file makes the Cert constructor
                // throw. The handler then shows the exception text, followed by a prompt to
                // re-enter the password, and returns false without writing any output.
                oCert = new Cert(SignatureFilePath, Password);
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage("Exception : " + ex.Message);
                cmnService.J_UserMessage("Enter the correct signature password.", MessageBoxIcon.Information);
                return false;
            }

            MetaData oMetadata = new MetaData();
            PDFSigner oPDFSigner = new PDFSigner(InPutPDFFilePath, OutPutPDFFilePath, oCert, oMetadata);
            // Convert.ToInt32 rounds each coordinate, sending halves to the even neighbour: 10.5
            // becomes 10 and 11.5 becomes 12. The three Visible flags and AttachLogoImage pass
            // through unchanged.
            oPDFSigner.Sign(Reason, Contact, Location, SignatureVisible, Convert.ToInt32(x), Convert.ToInt32(y), Convert.ToInt32(x1), Convert.ToInt32(y1), ReasonVisible, ContactVisible, LocationVisible, AttachLogoImage);
            // True means Sign finished without throwing; the output file is not reopened or
            // checked afterwards.
            return true;
        }

        /// <summary>
        /// Reports whether a Cert can be built from the given file and password, using the same
        /// constructor as the signing path. It returns true on success and false on any exception,
        /// without showing a message.
        /// </summary>
        public bool VERIFY_DIGITAL_SIGNATURE_PASSOWRD(string SignatureFilePath, string strPassword)
        {
            Cert oCert = null;
            try
            {
                oCert = new Cert(SignatureFilePath, strPassword);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Stores BasicInfoId as a string under Software and TMT, in a value whose name depends on
        /// T_pPackageFAYear. A value of 15 uses R, and each value from 16 to 27 appends the
        /// previous number and itself, so 16 uses R1516 and 27 uses R2627. Any other
        /// T_pPackageFAYear writes nothing, and failures from the registry call are swallowed.
        /// </summary>
        public void UpdateRegistryTrialCounter(long BasicInfoId)
        {
            try
            {
                if (T_pPackageFAYear == 15) cmnService.J_CreateRegistryKey("Software", "TMT", "R", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 16) cmnService.J_CreateRegistryKey("Software", "TMT", "R1516", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 17) cmnService.J_CreateRegistryKey("Software", "TMT", "R1617", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 18) cmnService.J_CreateRegistryKey("Software", "TMT", "R1718", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 19) cmnService.J_CreateRegistryKey("Software", "TMT", "R1819", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 20) cmnService.J_CreateRegistryKey("Software", "TMT", "R1920", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 21) cmnService.J_CreateRegistryKey("Software", "TMT", "R2021", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 22) cmnService.J_CreateRegistryKey("Software", "TMT", "R2122", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 23) cmnService.J_CreateRegistryKey("Software", "TMT", "R2223", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 24) cmnService.J_CreateRegistryKey("Software", "TMT", "R2324", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 25) cmnService.J_CreateRegistryKey("Software", "TMT", "R2425", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 26) cmnService.J_CreateRegistryKey("Software", "TMT", "R2526", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 27) cmnService.J_CreateRegistryKey("Software", "TMT", "R2627", BasicInfoId.ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses the same mapping as the overload above, but the names start with C: C for 15 and
        /// C2021 for 21. The Correction argument is not read, so this overload writes the C names
        /// whether it is true or false.
        /// </summary>
        public void UpdateRegistryTrialCounter(long BasicInfoId,

        bool Correction)
        {
            try
            {
                if (T_pPackageFAYear == 15) cmnService.J_CreateRegistryKey("Software", "TMT", "C", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 16) cmnService.J_CreateRegistryKey("Software", "TMT", "C1516", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 17) cmnService.J_CreateRegistryKey("Software", "TMT", "C1617", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 18) cmnService.J_CreateRegistryKey("Software", "TMT", "C1718", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 19) cmnService.J_CreateRegistryKey("Software", "TMT", "C1819", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 20) cmnService.J_CreateRegistryKey("Software", "TMT", "C1920", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 21) cmnService.J_CreateRegistryKey("Software", "TMT", "C2021", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 22) cmnService.J_CreateRegistryKey("Software", "TMT", "C2122", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 23) cmnService.J_CreateRegistryKey("Software", "TMT", "C2223", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 24) cmnService.J_CreateRegistryKey("Software", "TMT", "C2324", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 25) cmnService.J_CreateRegistryKey("Software", "TMT", "C2425", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 26) cmnService.J_CreateRegistryKey("Software", "TMT", "C2526", BasicInfoId.ToString());
                else if (T_pPackageFAYear == 27) cmnService.J_CreateRegistryKey("Software", "TMT", "C2627", BasicInfoId.ToString());
            }
            catch
            {
            }
        }
    }
}
