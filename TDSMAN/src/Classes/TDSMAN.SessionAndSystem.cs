using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace TDSMAN.Classes
{
    /// <summary>
    /// Members the rest of the class and the screens use.
    /// </summary>
    public sealed partial class TDSMAN
    {
        public const int TYPE_TRIAL = T_VERSION_TYPE.TRIAL_VERSION;

        #region Session properties over the View* fields

        /// <summary>Company of the return being worked on; also the root of the program's registry keys.</summary>
        public static string T_pCompanyName { get { return ViewCompanyName; } set { ViewCompanyName = value; } }
        public static string T_pFormNo { get { return ViewFormNo; } set { ViewFormNo = value; } }
        public static string T_pFinancialYear { get { return ViewFinancialYear; } set { ViewFinancialYear = value; } }
        public static string T_pQuarter { get { return ViewQuarter; } set { ViewQuarter = value; } }
        public static int T_pGroupId { get { return GroupId; } set { GroupId = value; } }
        public static string T_pRestoreApplication { get { return RestoreApplication; } set { RestoreApplication = value; } }

        #endregion

        #region Table names

        public static string T_tblTRN_CHALLAN { get { return "TRN_CHALLAN"; } }
        public static string T_tblTRN_BASIC_INFO { get { return "TRN_BASIC_INFO"; } }
        public static string T_tblTRN_DEDUCTEE_DETAILS { get { return "TRN_DEDUCTEE_DETAILS"; } }
        public static string T_tblMST_COMPANY { get { return "MST_COMPANY"; } }
        public static string T_tblMST_SECTION { get { return "MST_SECTION"; } }
        public static string T_tblMST_ASSESSMENT { get { return "MST_ASSESSMENT"; } }
        public static string T_tblMST_DEDUCTEE { get { return "MST_DEDUCTEE"; } }
        public static string T_tblMST_CATEGORY { get { return "MST_CATEGORY"; } }

        /// <summary>
        /// Names this machine's scratch tables: each tblTEMP_X field gets TEMP_X_&lt;T_MACHINE_ID&gt;
        /// (TEMP_ERR_VALIDATION_1 on a single machine). TEMP_STACK_BASIC_INFO, the return-lock table
        /// all machines share, keeps its plain name.
        /// </summary>
        public static void SET_TEMP_TABLES()
        {
            foreach (FieldInfo field in typeof(TDSMAN).GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
            {
                if (field.FieldType != typeof(string) || !field.Name.StartsWith("tblTEMP_")) continue;
                string table = field.Name.Substring(3);
                field.SetValue(null, table == "TEMP_STACK_BASIC_INFO" ? table : table + "_" + T_MACHINE_ID);
            }
        }

        #endregion

        #region Registry

        /// <summary>"20yy-yy" for a package year such as 27 (gives "2026-27").</summary>
        public static string T_GetFinancialYear(int FinancialYear)
        {
            return "20" + Convert.ToString(FinancialYear - 1) + "-" + Convert.ToString(FinancialYear);
        }

        /// <summary>
        /// The program's registry folder under T_pCompanyName, as the updater builds it: package
        /// name, edition suffix (_Pro 7, _ENT 8, _ENT_LITE 17) and, from package year 13 on, the
        /// financial year, e.g. TDSMAN_Pro(2026-27).
        /// </summary>
        public static string GetRegistryFolder()
        {
            string suffix = T_pEditionType == T_EDITION_TYPE.PROFESSIONAL_EDITION ? "_Pro"
                          : T_pEditionType == T_EDITION_TYPE.ENTERPRISE_EDITION ? "_ENT"
                          : T_pEditionType == T_EDITION_TYPE.ENTERPRISE_LITE_EDITION ? "_ENT_LITE" : "";
            if (T_pPackageFAYear == 12)
                return T_pPackageName + suffix;
            return T_pPackageName + suffix + "(" + T_GetFinancialYear(T_pPackageFAYear) + ")";
        }

        /// <summary>The folder for created files kept in the registry (File_Creation_Path).</summary>
        public string T_GetFileCreationPathFromRegistry()
        {
            return cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + GetRegistryFolder(), T_RegistrationInfo.File_Creation_Path.ToString());
        }

        /// <summary>The registered serial number.</summary>
        public string GetSerialNo()
        {
            return cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + GetRegistryFolder(), T_RegistrationInfo.Serial_No.ToString());
        }

        /// <summary>A random 10-digit serial for a new trial installation.</summary>
        public string T_GenerateRandomNumbers()
        {
            byte[] bytes = new byte[8];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                random.GetBytes(bytes);
            return (BitConverter.ToUInt64(bytes, 0) % 9000000000UL + 1000000000UL).ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        #region Machine

        /// <summary>
        /// A signature of this machine: upper-case hex of a hash over the machine name, the
        /// processor count and the system drive's volume label.
        /// </summary>
        public string GetHardDiskSignatureId()
        {
            string volume = "";
            try
            {
                DriveInfo system = new DriveInfo(Path.GetPathRoot(Environment.SystemDirectory.Length > 0 ? Environment.SystemDirectory : "/"));
                volume = system.IsReady ? system.VolumeLabel : "";
            }
            catch (Exception)
            {
            }
            using (SHA1 sha = SHA1.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + Environment.ProcessorCount + "|" + volume));
                return BitConverter.ToString(hash, 0, 8).Replace("-", "");
            }
        }

        /// <summary>
        /// The configuration number of this installation: registration date (dd/MM/yyyy) and machine
        /// signature as twelve digits in three groups, e.g. 1503-4821-2024.
        /// </summary>
        public string T_GenerateConfigNo(string RegDate)
        {
            string date = (RegDate ?? "").Replace("/", "");
            ulong machine = Convert.ToUInt64(GetHardDiskSignatureId().Substring(0, 12), 16) % 10000UL;
            return cmnService.J_Left(date, 4).PadLeft(4, '0') + "-" + machine.ToString("0000", CultureInfo.InvariantCulture) + "-" + cmnService.J_Right(date, 4).PadLeft(4, '0');
        }

        /// <summary>Asks the registration web service whether this machine may run the serial; false when offline or refused.</summary>
        public bool AllowInstallation(string SerialNo, string FinancialYear, int SoftwareProductId, string ConfigurationNo)
        {
            try
            {
                if (!T_CheckInternetConnectivty()) return false;
                return Registration.AllowInstallation(SerialNo, FinancialYear, SoftwareProductId, ConfigurationNo);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Root folders of the attached removable drives (USB pen and hard drives).</summary>
        public static List<string> GetConnectedExternalDrives()
        {
            List<string> drives = new List<string>();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                try
                {
                    if (drive.DriveType == DriveType.Removable && drive.IsReady)
                        drives.Add(drive.Name);
                }
                catch (Exception)
                {
                }
            }
            return drives;
        }

        #endregion

        #region Server (network package)

        /// <summary>The server folder named by the connection file (DATABASENAME or SERVERPATH, as the start code picks).</summary>
        private string ServerFolder()
        {
            DataSet file = dmlService.J_ConvertXmlToDataSet(Application.StartupPath + "/" + J_Var.J_pXmlConnectionFileName);
            if (file == null) return "";
            string column = cmnService.J_Encode(T_pEditionType == 1 || T_pEditionType == 7 ? "DATABASENAME" : "SERVERPATH");
            return file.Tables[0].Columns.Contains(column) ? cmnService.J_Decode(Convert.ToString(file.Tables[0].Rows[0][column])) : "";
        }

        /// <summary>A value of the server's machine list (ConnectionInfo.xml), decoded; "" when absent.</summary>
        private string ServerListValue(string ElementName)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.Load(Path.Combine(ServerFolder(), T_XmlConnectionFileNameServer));
                XmlNodeList nodes = document.GetElementsByTagName(ElementName);
                return nodes.Count == 0 ? "" : cmnService.J_Decode(nodes[0].InnerText);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>The server program's version from the machine list; "0" when unknown.</summary>
        public string GetServerVersion()
        {
            string version = ServerListValue(T_XML.VERSION);
            return version == "" ? "0" : version;
        }

        /// <summary>The server's edition number from the machine list.</summary>
        public string GetServerEdition()
        {
            return ServerListValue(T_XML.SERVEREDITION);
        }

        /// <summary>The database machine's date and time as MM/dd/yyyy HH:mm:ss.</summary>
        public string J_ReturnServerDateTimeMMDDYYYYHHMMSS()
        {
            string date = dmlService.J_ReturnServerDate();
            string time = dmlService.J_ReturnServerTime();
            DateTime now;
            if (date == "" || !DateTime.TryParseExact(date + " " + time, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out now))
                now = DateTime.Now;
            return now.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>The database machine's date and time as a complete SQL date literal.</summary>
        public string GetServerDateTime()
        {
            return cmnService.J_DateOperator() + J_ReturnServerDateTimeMMDDYYYYHHMMSS() + cmnService.J_DateOperator();
        }

        #endregion

        #region Trial and edition limits

        /// <summary>The registry value (under HKCU\Software\TMT) of the package year's one trial return, e.g. R2627.</summary>
        private static string TrialReturnValueName(string Prefix)
        {
            return Prefix + (T_pPackageFAYear - 1).ToString("00", CultureInfo.InvariantCulture) + T_pPackageFAYear.ToString("00", CultureInfo.InvariantCulture);
        }

        /// <summary>True when a trial return of this package year is on record.</summary>
        public static bool T_GetRegistryTrialReturn()
        {
            return J_CommonService.J_GetRegistryKeyValue("Software\\TMT", TrialReturnValueName("R")) != "";
        }

        /// <summary>
        /// The trial edition works on one regular return: the first return opened (BasicInfoId &gt; 0)
        /// is recorded and allowed; afterwards only that return is.
        /// </summary>
        public bool AllowTrialReturn(long BasicInfoId)
        {
            string recorded = cmnService.J_GetRegistryKeyValue("Software\\TMT", TrialReturnValueName("R"));
            if (recorded == "")
            {
                if (BasicInfoId > 0) UpdateRegistryTrialCounter(BasicInfoId);
                return true;
            }
            return recorded == BasicInfoId.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The most rows (deductee records) this edition may hold in one return; the trial's cap for a trial version.</summary>
        private static long EditionRowLimit()
        {
            if (T_pVersionType == T_VERSION_TYPE.TRIAL_VERSION) return T_MaxDeducteeDetailsCountTrialEditions;
            switch (T_pEditionType)
            {
                case T_EDITION_TYPE.STANDARD_EDITION: return T_MaxDeducteeDetailsCountStandard;
                case T_EDITION_TYPE.PROFESSIONAL_EDITION: return T_MaxDeducteeDetailsCountProfessional;
                case T_EDITION_TYPE.ENTERPRISE_EDITION: return T_MaxDeducteeDetailsCountEnterprise;
                case T_EDITION_TYPE.LITE_EDITION: return T_MaxDeducteeDetailsCountLite;
                case T_EDITION_TYPE.ENTERPRISE_LITE_EDITION: return T_MaxDeducteeDetailsCountEnterpriseLite;
                case T_EDITION_TYPE.COMMERCIAL_LAW_HOUSE: return T_MaxDeducteeDetailsCountClh;
                case T_EDITION_TYPE.ENTERPRISE_ULTIMATE_EDITION: return T_MaxDeducteeDetailsCountEnterpriseUltimate;
                default: return T_MaxDeducteeDetailsCountLite;
            }
        }

        /// <summary>
        /// Checks this edition's row cap for the return: the rows of TableName whose KeyColumn is
        /// BasicInfoId, plus one when AddingRow (a row is about to be saved), must not pass the cap.
        /// Over the cap the user is told and false is returned. Correction, CheckOnly and the two
        /// correction table names are accepted as the callers pass them; the count is the same.
        /// </summary>
        public bool LimitEditions(long BasicInfoId, bool Correction, bool AddingRow, bool CheckOnly, string TableName, string KeyColumn, string CorrectionTableName, string CorrectionKeyColumn)
        {
            long limit = EditionRowLimit();
            long rows = cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, "SELECT COUNT(*) FROM " + TableName + " WHERE " + KeyColumn + " = " + BasicInfoId));
            if (rows + (AddingRow ? 1 : 0) <= limit) return true;
            cmnService.J_UserMessage("This edition allows at most " + limit + " records in a return.", MessageBoxIcon.Information);
            return false;
        }

        #endregion

        #region Files and system

        /// <summary>True when the file is read-only or another program holds it open.</summary>
        public bool T_isFileOpenOrReadOnly(ref string FilePath)
        {
            try
            {
                if ((File.GetAttributes(FilePath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) return true;
                using (FileStream stream = File.Open(FilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    return false;
            }
            catch (IOException)
            {
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return true;
            }
        }

        /// <summary>True when the worksheet TableName (the table [TableName$]) of the open workbook connection has the column.</summary>
        public bool T_IsExcelDatabaseObjectExist(string TableName, string ColumnName, IDbConnection Connection)
        {
            try
            {
                using (IDbCommand command = Connection.CreateCommand())
                {
                    command.CommandText = "SELECT [" + ColumnName + "] FROM [" + TableName + "$] WHERE 1 = 0";
                    using (IDataReader reader = command.ExecuteReader())
                        return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Takes the double quotes out of a text file before the text driver reads it (it would take
        /// them as field qualifiers); with ToSingleQuote they become single quotes instead.
        /// </summary>
        public void T_ReplaceDoubleQuotesinFile(string FilePath, bool ToSingleQuote)
        {
            if (!File.Exists(FilePath)) return;
            File.WriteAllText(FilePath, File.ReadAllText(FilePath).Replace("\"", ToSingleQuote ? "'" : ""));
        }

        /// <summary>Packs one file into a new ZIP archive (with a password when one is given).</summary>
        public void CreateSingleZIPFile(string FilePath, string ZipFilePath, string Password)
        {
            using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(ZipFilePath)))
            {
                if (!string.IsNullOrEmpty(Password)) zip.Password = Password;
                zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry(Path.GetFileName(FilePath)) { DateTime = File.GetLastWriteTime(FilePath) });
                using (FileStream source = File.OpenRead(FilePath))
                    source.CopyTo(zip);
                zip.CloseEntry();
            }
        }

        /// <summary>Frees every return lock of every machine (TEMP_STACK_BASIC_INFO).</summary>
        public static void KillProcess()
        {
            TDSMAN_DataManipService.J_ExecSql("DELETE FROM TEMP_STACK_BASIC_INFO");
        }

        public static string GetDotNetVersion()
        {
            return Environment.Version.ToString();
        }

        /// <summary>This machine's unique number (the machine signature).</summary>
        public static string GetHardDiskSerialNo()
        {
            return new TDSMAN().GetHardDiskSignatureId();
        }

        public string GetOSVersion()
        {
            return Environment.OSVersion.VersionString;
        }

        /// <summary>The program id of the user's default web browser ("" when none is set).</summary>
        public string GetSystemDefaultBrowser()
        {
            return cmnService.J_GetRegistryKeyValue(@"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http\UserChoice", "ProgId");
        }

        /// <summary>The command that opens web addresses on older Windows ("" when none is set).</summary>
        public string GetSystemDefaultBrowserXP()
        {
            try
            {
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command"))
                    return key == null ? "" : Convert.ToString(key.GetValue(""));
            }
            catch (Exception)
            {
                return "";
            }
        }

        #endregion

        #region Windows

        /// <summary>Closes every child window of the main window that is of ChildForm's type.</summary>
        public static void CloseChildForm(Form ChildForm, Form ParentForm)
        {
            foreach (Form child in ParentForm.MdiChildren)
                if (child.GetType() == ChildForm.GetType())
                    child.Close();
            ChildForm.Dispose();
        }

        #endregion
    }
}
