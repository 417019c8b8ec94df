using System.Web;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Web.Services;
using System.Resources;
using System.Security.Cryptography;
using System.Security.AccessControl;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace TDSMAN.Classes
{
    /// <summary>
    /// The program's common helpers: messages, string and number conversions, the SQL pieces that
    /// differ between Access and SQL Server (chosen by J_Var.J_pDatabaseType), registry, file and
    /// folder dialogs, the connection file's encoding, MDI child windows and grid selections.
    /// CommonService is the same service for code that holds an instance.
    /// </summary>
    public static class J_CommonService
    {
        #region Messages

        public static DialogResult J_UserMessage(string DisplayText)
        {
            return J_UserMessage(DisplayText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult J_UserMessage(string DisplayText, MessageBoxButtons eMessageBoxButtons)
        {
            return J_UserMessage(DisplayText, eMessageBoxButtons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult J_UserMessage(string DisplayText, MessageBoxIcon eMessageBoxIcon)
        {
            return J_UserMessage(DisplayText, MessageBoxButtons.OK, eMessageBoxIcon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult J_UserMessage(string DisplayText, MessageBoxButtons eMessageBoxButtons, MessageBoxIcon eMessageBoxIcon)
        {
            return J_UserMessage(DisplayText, eMessageBoxButtons, eMessageBoxIcon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>An empty text shows nothing and answers None.</summary>
        public static DialogResult J_UserMessage(string DisplayText, MessageBoxButtons eMessageBoxButtons, MessageBoxIcon eMessageBoxIcon, MessageBoxDefaultButton eMessageBoxDefaultButton)
        {
            if (DisplayText == null || DisplayText == "")
                return DialogResult.None;
            return MessageBox.Show(DisplayText, J_Var.J_pProjectName, eMessageBoxButtons, eMessageBoxIcon, eMessageBoxDefaultButton);
        }

        /// <summary>Shows Text in the main window's status-bar panel Index.</summary>
        public static void J_PanelMessage(J_PanelIndex Index, string Text)
        {
            try
            {
                if (J_Var.frmMain == null) return;
                StatusStrip statusBar = J_Var.frmMain.Controls.Find("stbMessage", true).FirstOrDefault() as StatusStrip;
                if (statusBar != null && (int)Index < statusBar.Items.Count)
                    statusBar.Items[(int)Index].Text = Text;
            }
            catch (ObjectDisposedException)
            {
            }
        }

        public static void J_PanelMessage(J_PanelIndex Index, object Text)
        {
            J_PanelMessage(Index, Convert.ToString(Text));
        }

        /// <summary>
        /// Asks before a save for the company shown in the box; true means the user declined, so the
        /// caller stops.
        /// </summary>
        public static bool J_SaveConfirmationMessage(ref ComboBox CompanyComboBox)
        {
            return J_UserMessage("Do you want to save the data for " + CompanyComboBox.Text + "?",
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes;
        }

        /// <summary>
        /// Sets a data-entry screen's buttons for its mode: in "Add Mode", "Edit Mode" and
        /// "Delete Mode" only Save and Cancel work; otherwise Save and Cancel are off and the others on.
        /// </summary>
        public static void J_StatusButton(Form EntryForm, string Mode)
        {
            bool editing = Mode == "Add Mode" || Mode == "Edit Mode" || Mode == "Delete Mode";
            foreach (string name in new[] { "BtnAdd", "BtnEdit", "BtnDelete", "BtnSearch", "BtnRefresh" })
                foreach (Control button in EntryForm.Controls.Find(name, true))
                    button.Enabled = !editing;
            foreach (string name in new[] { "BtnSave", "BtnCancel" })
                foreach (Control button in EntryForm.Controls.Find(name, true))
                    button.Enabled = editing;
        }

        #endregion

        #region Strings and numbers

        /// <summary>Doubles single quotes for a '...' SQL literal; null gives "".</summary>
        public static string J_ReplaceQuote(string Text)
        {
            return (Text ?? "").Replace("'", "''");
        }

        /// <summary>The first Length characters, or the whole text when it is shorter.</summary>
        public static string J_Left(string Text, int Length)
        {
            if (string.IsNullOrEmpty(Text) || Length <= 0) return "";
            return Length >= Text.Length ? Text : Text.Substring(0, Length);
        }

        /// <summary>The last Length characters, or the whole text when it is shorter.</summary>
        public static string J_Right(string Text, int Length)
        {
            if (string.IsNullOrEmpty(Text) || Length <= 0) return "";
            return Length >= Text.Length ? Text : Text.Substring(Text.Length - Length);
        }

        /// <summary>Length characters from the zero-based Start, cut short at the end of the text.</summary>
        public static string J_Mid(string Text, int Start, int Length)
        {
            if (string.IsNullOrEmpty(Text) || Start < 0 || Start >= Text.Length || Length <= 0) return "";
            return Text.Substring(Start, Math.Min(Length, Text.Length - Start));
        }

        static bool TryNumber(object Value, out double Number)
        {
            Number = 0;
            if (Value == null || Value == DBNull.Value) return false;
            if (Value is IConvertible && !(Value is string) && !(Value is char))
            {
                try { Number = Convert.ToDouble(Value, CultureInfo.InvariantCulture); return true; }
                catch (FormatException) { return false; }
                catch (InvalidCastException) { return false; }
            }
            string text = Convert.ToString(Value, CultureInfo.InvariantCulture).Trim();
            return double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out Number)
                || double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out Number);
        }

        /// <summary>The number in Text, dropping a fraction; 0 for empty or non-numeric text.</summary>
        public static int J_ReturnInt32Value(string Text)
        {
            double number;
            if (!TryNumber(Text, out number) || number > int.MaxValue || number < int.MinValue) return 0;
            return (int)Math.Truncate(number);
        }

        public static short J_ReturnInt16Value(string Text)
        {
            double number;
            if (!TryNumber(Text, out number) || number > short.MaxValue || number < short.MinValue) return 0;
            return (short)Math.Truncate(number);
        }

        public static short J_ReturnInt16Value(object Value)
        {
            return J_ReturnInt16Value(Convert.ToString(Value, CultureInfo.InvariantCulture));
        }

        public static long J_ReturnInt64Value(string Text)
        {
            return J_ReturnInt64Value((object)Text);
        }

        public static long J_ReturnInt64Value(object Value)
        {
            double number;
            if (!TryNumber(Value, out number) || number > long.MaxValue || number < long.MinValue) return 0;
            return (long)Math.Truncate(number);
        }

        /// <summary>The number in Text; 0 for empty or non-numeric text.</summary>
        public static double J_ReturnDoubleValue(string Text)
        {
            double number;
            return TryNumber(Text, out number) ? number : 0;
        }

        public static double J_ReturnDoubleValue(double Value)
        {
            return Value;
        }

        /// <summary>A database value as a whole number; NULL and non-numbers give 0.</summary>
        public static long J_NullToZero(object Value)
        {
            return J_ReturnInt64Value(Value);
        }

        /// <summary>A database value as text; NULL gives "".</summary>
        public static string J_NullToText(object Value)
        {
            if (Value == null || Value == DBNull.Value) return "";
            return Convert.ToString(Value);
        }

        /// <summary>The numeric value a box shows (separators and blanks ignored), 0 when empty.</summary>
        public static double J_NumericData(Control NumericControl)
        {
            double number;
            string text = (NumericControl.Text ?? "").Replace(",", "").Trim();
            return TryNumber(text, out number) ? number : 0d;
        }

        /// <summary>
        /// Like Basic's Val: the number at the start of the value's text ("12abc" gives 12), 0 when
        /// there is none, written with a '.' decimal point for SQL.
        /// </summary>
        public static string J_Val(object Value)
        {
            string text = Convert.ToString(Value, CultureInfo.InvariantCulture) ?? "";
            Match match = Regex.Match(text.Trim(), @"^[-+]?\d*\.?\d+");
            double number = match.Success ? double.Parse(match.Value, CultureInfo.InvariantCulture) : 0;
            return number.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// True when every character of Text is of the given kind: Character letters, Numeric digits,
        /// BlankSpace blanks; an empty text is false.
        /// </summary>
        public static bool J_CheckAlphabetsNumeric(string Text, J_DataType DataType)
        {
            if (string.IsNullOrEmpty(Text)) return false;
            foreach (char c in Text)
            {
                if (DataType == J_DataType.Character && !((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'))) return false;
                if (DataType == J_DataType.Numeric && !(c >= '0' && c <= '9')) return false;
                if (DataType == J_DataType.BlankSpace && c != ' ') return false;
            }
            return true;
        }

        /// <summary>True when Text holds only letters and digits (and is not empty).</summary>
        public static bool J_IsAlphaNumericString(string Text)
        {
            return !string.IsNullOrEmpty(Text) && Regex.IsMatch(Text, "^[A-Za-z0-9]+$");
        }

        #endregion

        #region SQL for the database in use

        static bool IsAccess
        {
            get { return J_Var.J_pDatabaseType != J_DatabaseType.SqlServer; }
        }

        /// <summary>Delimiter of a date literal: # on Access, ' on SQL Server.</summary>
        public static string J_DateOperator()
        {
            return IsAccess ? "#" : "'";
        }

        /// <summary>Text concatenation operator: &amp; on Access, + on SQL Server.</summary>
        public static string J_ConcateSQLSyntaxOperator()
        {
            return IsAccess ? "&" : "+";
        }

        /// <summary>A column as text in the given format, or a NULL replaced by 0/'' (NullCheck).</summary>
        public static string J_SQLDBFormat(string ColumnName, J_ColumnType ColumnType, J_SQLColFormat Format, string Prefix = "", string Suffix = "")
        {
            if (Format != J_SQLColFormat.NullCheck)
                return Prefix + J_SQLDBFormat(ColumnName, Format) + Suffix;
            bool text = ColumnType == J_ColumnType.String || ColumnType == J_ColumnType.Char || ColumnType == J_ColumnType.Others;
            string empty = text ? "''" : "0";
            if (IsAccess)
                return Prefix + "IIF(ISNULL(" + ColumnName + "), " + empty + ", " + ColumnName + ")" + Suffix;
            return Prefix + "ISNULL(" + ColumnName + ", " + empty + ")" + Suffix;
        }

        public static string J_SQLDBFormat(string ColumnName, J_SQLColFormat Format)
        {
            bool access = IsAccess;
            switch (Format)
            {
                case J_SQLColFormat.DateFormatDDMMYYYY:
                    return access ? "FORMAT(" + ColumnName + ", 'dd/mm/yyyy')" : "CONVERT(VARCHAR(10), " + ColumnName + ", 103)";
                case J_SQLColFormat.DateFormatMMDDYYYY:
                    return access ? "FORMAT(" + ColumnName + ", 'mm/dd/yyyy')" : "CONVERT(VARCHAR(10), " + ColumnName + ", 101)";
                case J_SQLColFormat.DateFormatYYYYMMDD:
                    return access ? "FORMAT(" + ColumnName + ", 'yyyymmdd')" : "CONVERT(VARCHAR(8), " + ColumnName + ", 112)";
                case J_SQLColFormat.DateFormatMMYYYY:
                    // The MMYYYY digits as a number (August 2025 gives 82025): the reports put this
                    // key unquoted into IN (...). It sorts as the MMYYYY text does.
                    return access ? "VAL(FORMAT(" + ColumnName + ", 'mmyyyy'))" : "CONVERT(INT, REPLACE(RIGHT(CONVERT(VARCHAR(10), " + ColumnName + ", 103), 7), '/', ''))";
                case J_SQLColFormat.DateFormatMMM:
                    return access ? "FORMAT(" + ColumnName + ", 'mmm')" : "LEFT(DATENAME(MONTH, " + ColumnName + "), 3)";
                case J_SQLColFormat.DateFormatYYYY:
                    return access ? "FORMAT(" + ColumnName + ", 'yyyy')" : "CONVERT(VARCHAR(4), YEAR(" + ColumnName + "))";
                case J_SQLColFormat.DateTimeFormatDDMMYYYYHHMMSS:
                    return access ? "FORMAT(" + ColumnName + ", 'dd/mm/yyyy hh:nn:ss')" : "CONVERT(VARCHAR(10), " + ColumnName + ", 103) + ' ' + CONVERT(VARCHAR(8), " + ColumnName + ", 108)";
                case J_SQLColFormat.TimeFormatHHMMSS:
                    return access ? "FORMAT(" + ColumnName + ", 'hh:nn:ss')" : "CONVERT(VARCHAR(8), " + ColumnName + ", 108)";
                case J_SQLColFormat.FormatDAY:
                    return "DAY(" + ColumnName + ")";
                case J_SQLColFormat.UCase:
                    return (access ? "UCASE(" : "UPPER(") + ColumnName + ")";
                case J_SQLColFormat.LCase:
                    return (access ? "LCASE(" : "LOWER(") + ColumnName + ")";
                case J_SQLColFormat.IsNumeric:
                    return "ISNUMERIC(" + ColumnName + ")";
                case J_SQLColFormat.ConvertToNumeric:
                    return access ? "VAL(" + ColumnName + ")" : "CONVERT(FLOAT, " + ColumnName + ")";
                case J_SQLColFormat.ConvertToMoney:
                    return access ? "CCUR(" + ColumnName + ")" : "CONVERT(MONEY, " + ColumnName + ")";
                case J_SQLColFormat.ConvertToString:
                    return access ? "CSTR(" + ColumnName + ")" : "CONVERT(VARCHAR(255), " + ColumnName + ")";
                case J_SQLColFormat.NullCheck:
                    return J_SQLDBFormat(ColumnName, J_ColumnType.String, J_SQLColFormat.NullCheck);
                default:
                    return ColumnName;
            }
        }

        /// <summary>
        /// A conditional on one column: each row is {condition appended to the column, T/F,
        /// value, T = value is text / F = value is an expression}, e.g. {"='G'", "T", "G - General", "T"}.
        /// </summary>
        public static string J_SQLDBFormat(string ColumnName, J_SQLColFormat Format, string[,] Cases)
        {
            return J_CaseEnd(ColumnName, Cases, J_ElsePart.NO);
        }

        /// <summary>
        /// A conditional from rows {condition, T/F, value, T/F} (value quoted as text when the last
        /// cell is T). With J_ElsePart.YES the last row's value is the ELSE part; otherwise rows no
        /// condition matches give NULL. Access gets nested IIFs, SQL Server CASE WHEN … END.
        /// </summary>
        public static string J_SQLDBFormat(string[,] Cases, J_SQLColFormat Format, J_ElsePart ElsePart = J_ElsePart.NO, string Prefix = "", string Suffix = "")
        {
            return Prefix + J_CaseEnd("", Cases, ElsePart) + Suffix;
        }

        static string J_CaseEnd(string ColumnName, string[,] Cases, J_ElsePart ElsePart)
        {
            int rows = Cases.GetLength(0);
            // A last row whose condition is the marker "ZALVINOR" is the ELSE part (TrnExcelImport's challan status).
            if (rows > 0 && Cases[rows - 1, 0] == "ZALVINOR") ElsePart = J_ElsePart.YES;
            int whenRows = ElsePart == J_ElsePart.YES ? rows - 1 : rows;
            string elseValue = ElsePart == J_ElsePart.YES && rows > 0 ? CaseValue(Cases, rows - 1) : "NULL";
            string prefix = ColumnName == "" ? "" : ColumnName + " ";
            StringBuilder sql = new StringBuilder();
            if (IsAccess)
            {
                for (int i = 0; i < whenRows; i++)
                    sql.Append("IIF(" + prefix + Cases[i, 0] + ", " + CaseValue(Cases, i) + ", ");
                sql.Append(elseValue);
                sql.Append(new string(')', Math.Max(whenRows, 0)));
            }
            else
            {
                sql.Append("CASE");
                for (int i = 0; i < whenRows; i++)
                    sql.Append(" WHEN " + prefix + Cases[i, 0] + " THEN " + CaseValue(Cases, i));
                sql.Append(" ELSE " + elseValue + " END");
            }
            return sql.ToString();
        }

        static string CaseValue(string[,] Cases, int Row)
        {
            return Cases[Row, 3] == "T" ? "'" + J_ReplaceQuote(Cases[Row, 2]) + "'" : Cases[Row, 2];
        }

        /// <summary>A column definition for CREATE TABLE in the database's own types.</summary>
        public static string J_GetDataType(string ColumnName, J_ColumnType ColumnType)
        {
            return J_GetDataType(ColumnName, ColumnType, 255, J_DefaultValue.NO);
        }

        public static string J_GetDataType(string ColumnName, J_ColumnType ColumnType, int Size)
        {
            return J_GetDataType(ColumnName, ColumnType, Size, J_DefaultValue.NO);
        }

        public static string J_GetDataType(string ColumnName, J_ColumnType ColumnType, J_DefaultValue DefaultValue)
        {
            return J_GetDataType(ColumnName, ColumnType, 255, DefaultValue);
        }

        /// <summary>
        /// J_DefaultValue.YES gives text columns DEFAULT '' and number columns DEFAULT 0.
        /// </summary>
        public static string J_GetDataType(string ColumnName, J_ColumnType ColumnType, int Size, J_DefaultValue DefaultValue)
        {
            bool access = IsAccess;
            bool withDefault = DefaultValue == J_DefaultValue.YES;
            switch (ColumnType)
            {
                case J_ColumnType.String:
                case J_ColumnType.Char:
                case J_ColumnType.Others:
                    return ColumnName + (access ? " TEXT(" : " VARCHAR(") + Size + ")" + (withDefault ? " DEFAULT ''" : "");
                case J_ColumnType.Integer:
                    return ColumnName + (access ? " INTEGER" : " INT") + (withDefault ? " DEFAULT 0" : "");
                case J_ColumnType.Long:
                    return ColumnName + (access ? " LONG" : " BIGINT") + (withDefault ? " DEFAULT 0" : "");
                case J_ColumnType.Double:
                    return ColumnName + (access ? " DOUBLE" : " FLOAT") + (withDefault ? " DEFAULT 0" : "");
                default:
                    return ColumnName + " DATETIME";
            }
        }

        /// <summary>An auto-numbered key column.</summary>
        public static string J_GetDataType(string ColumnName, J_Identity Identity)
        {
            if (Identity == J_Identity.NO)
                return J_GetDataType(ColumnName, J_ColumnType.Long);
            return ColumnName + (IsAccess ? " COUNTER" : " BIGINT IDENTITY(1,1)");
        }

        #endregion

        #region Connection file encoding

        /// <summary>
        /// Encodes a name or value of the connection file (JCSCON) and of the server's machine list:
        /// "J" followed by the UTF-8 bytes in upper-case hex, so it is also a valid XML element
        /// name. J_Decode reverses it.
        /// </summary>
        public static string J_Encode(string Text)
        {
            StringBuilder encoded = new StringBuilder("J");
            foreach (byte b in Encoding.UTF8.GetBytes(Text ?? ""))
                encoded.Append(b.ToString("X2"));
            return encoded.ToString();
        }

        /// <summary>Decodes J_Encode's form; anything else gives "".</summary>
        public static string J_Decode(string Text)
        {
            if (Text == null || !Text.StartsWith("J") || (Text.Length - 1) % 2 != 0) return "";
            byte[] bytes = new byte[(Text.Length - 1) / 2];
            for (int i = 0; i < bytes.Length; i++)
                if (!byte.TryParse(Text.Substring(1 + 2 * i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out bytes[i]))
                    return "";
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// An Access database folder as a network client reaches it: with J_Colon.NO the drive's
        /// colon is taken out ("C:\Data" gives "C\Data", the share name); with YES the path stays.
        /// </summary>
        public static string J_ConvertMsAccessDatabasePath(string DatabasePath, J_Colon Colon)
        {
            if (Colon == J_Colon.YES || string.IsNullOrEmpty(DatabasePath)) return DatabasePath ?? "";
            return DatabasePath.Replace(":", "");
        }

        #endregion

        #region Registry (HKEY_CURRENT_USER)

        public static void J_CreateRegistryKey(string KeyName)
        {
            Registry.CurrentUser.CreateSubKey(KeyName).Close();
        }

        public static void J_CreateRegistryKey(string KeyName, string SubKeyName)
        {
            Registry.CurrentUser.CreateSubKey(KeyName + "\\" + SubKeyName).Close();
        }

        /// <summary>Writes ItemValue as the value ItemName of HKCU\KeyName\SubKeyName.</summary>
        public static void J_CreateRegistryKey(string KeyName, string SubKeyName, string ItemName, string ItemValue)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyName + "\\" + SubKeyName))
                key.SetValue(ItemName, ItemValue ?? "");
        }

        /// <summary>The value ItemName of HKCU\OpenKey as text; "" when key or value is missing.</summary>
        public static string J_GetRegistryKeyValue(string OpenKey, string ItemName)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(OpenKey))
            {
                if (key == null) return "";
                return Convert.ToString(key.GetValue(ItemName));
            }
        }

        #endregion

        #region Files and folders

        public static bool J_IsFileExist(string FilePath)
        {
            return !string.IsNullOrEmpty(FilePath) && File.Exists(FilePath);
        }

        public static bool J_IsFolderExist(string FolderPath)
        {
            return !string.IsNullOrEmpty(FolderPath) && Directory.Exists(FolderPath);
        }

        public static void J_CreateDirectory(string FolderPath)
        {
            Directory.CreateDirectory(FolderPath);
        }

        public static string J_GetDirectoryName(string FilePath)
        {
            if (FilePath == null || FilePath == "") return "";
            return Convert.ToString(new FileInfo(FilePath).DirectoryName);
        }

        public static StreamWriter J_ReturnStreamWriter(string FilePath)
        {
            return new StreamWriter(FilePath, false);
        }

        public static void J_WriteLine(ref StreamWriter Writer, string Line)
        {
            Writer.WriteLine(Line);
        }

        public static bool J_IsProcessOpen(string ProcessName)
        {
            foreach (Process process in Process.GetProcesses())
                if (process.ProcessName.Contains(ProcessName))
                    return true;
            return false;
        }

        /// <summary>The chosen file, or "" when the dialog is cancelled.</summary>
        public static string J_OpenFileDialog(string FilterText, string DefaultExtension, string DialogBoxTitle)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.FileName = "";
                dialog.Title = DialogBoxTitle;
                dialog.Filter = FilterText;
                if (DefaultExtension != null && DefaultExtension != "")
                    dialog.DefaultExt = DefaultExtension;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
            }
        }

        public static string J_OpenFolderDialog()
        {
            return J_OpenFolderDialog("");
        }

        /// <summary>The chosen folder, or "" when the dialog is cancelled.</summary>
        public static string J_OpenFolderDialog(string Description)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = Description;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : "";
            }
        }

        #endregion

        #region Windows and grids

        /// <summary>
        /// Shows ChildForm inside the main window (an MDI parent) with Caption as its title; with a
        /// parent that is no MDI container it is shown as an ordinary window owned by it.
        /// </summary>
        public static void J_ShowChildForm(Form ChildForm, Form ParentForm, string Caption)
        {
            if (Caption != null && Caption != "")
                ChildForm.Text = Caption;
            if (ParentForm != null && ParentForm.IsMdiContainer)
                ChildForm.MdiParent = ParentForm;
            else if (ParentForm != null)
                ChildForm.Owner = ParentForm;
            ChildForm.Show();
            ChildForm.Activate();
        }

        /// <summary>Opens the report dialog for Report as a child of the main window.</summary>
        public static void J_ShowChildReportForm(Form ParentForm, J_Reports Report, string Caption)
        {
            J_Var.J_pReportEnumIndex = (int)Report;
            J_ShowChildForm(new FormRpt.RptDialog(Report), ParentForm, Caption);
        }

        /// <summary>
        /// The ids (column 1) of the rows whose check box (column 0) is ticked, comma-separated;
        /// "" when none is ticked.
        /// </summary>
        public static string J_GenerateDataGridViewSelectedId(DataGridView Grid)
        {
            return J_GenerateDataGridViewSelectedId(Grid, 1);
        }

        public static string J_GenerateDataGridViewSelectedId(DataGridView Grid, int Column)
        {
            List<string> ids = new List<string>();
            foreach (DataGridViewRow row in Grid.Rows)
                if (IsTicked(row) && row.Cells[Column].Value != null && Convert.ToString(row.Cells[Column].Value) != "")
                    ids.Add(Convert.ToString(row.Cells[Column].Value, CultureInfo.InvariantCulture));
            return string.Join(",", ids);
        }

        /// <summary>The texts in Column of the ticked rows as quoted SQL literals, comma-separated.</summary>
        public static string J_GenerateDataGridViewSelectedText(DataGridView Grid, int Column)
        {
            List<string> texts = new List<string>();
            foreach (DataGridViewRow row in Grid.Rows)
                if (IsTicked(row) && row.Cells[Column].Value != null)
                    texts.Add("'" + J_ReplaceQuote(Convert.ToString(row.Cells[Column].Value)) + "'");
            return string.Join(",", texts);
        }

        static bool IsTicked(DataGridViewRow Row)
        {
            object value = Row.Cells.Count > 0 ? Row.Cells[0].Value : null;
            return value is bool && (bool)value;
        }

        #endregion
    }
}
