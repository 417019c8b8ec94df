/*
 * Gives code that holds a CommonService instance the helpers that J_CommonService offers
 * statically. Each instance method passes its arguments unchanged to the J_CommonService member of
 * the same name and hands back whatever that member returns. The instance keeps no fields, so any
 * number of instances behave alike and can be created freely. Every result and side effect comes
 * from J_CommonService, so a helper added there is reachable from an instance only after a
 * forwarder is written here.
 */
using System.IO;
using System.Windows.Forms;

namespace TDSMAN.Classes
{
    /// <summary>
    /// The common helpers for code that holds an instance (new CommonService()): every member
    /// forwards to J_CommonService, the one implementation.
    /// </summary>
    public class CommonService
    {
        /// <summary>
        /// Each overload forwards only the arguments it takes. The omitted buttons, icon or default
        /// button are whatever J_CommonService's shorter overload chooses, not values picked here.
        /// </summary>
        public DialogResult J_UserMessage(string DisplayText) { return J_CommonService.J_UserMessage(DisplayText); }
        public DialogResult J_UserMessage(string DisplayText, MessageBoxButtons eMessageBoxButtons) { return J_CommonService.J_UserMessage(DisplayText, eMessageBoxButtons); }
        public DialogResult J_UserMessage(string DisplayText, MessageBoxIcon eMessageBoxIcon) { return J_CommonService.J_UserMessage(DisplayText, eMessageBoxIcon); }
        public DialogResult J_UserMessage(string DisplayText, MessageBoxButtons eMessageBoxButtons, MessageBoxIcon eMessageBoxIcon) { return J_CommonService.J_UserMessage(DisplayText, eMessageBoxButtons, eMessageBoxIcon); }
        public DialogResult J_UserMessage(string DisplayText, MessageBoxButtons eMessageBoxButtons, MessageBoxIcon eMessageBoxIcon, MessageBoxDefaultButton eMessageBoxDefaultButton) { return J_CommonService.J_UserMessage(DisplayText, eMessageBoxButtons, eMessageBoxIcon, eMessageBoxDefaultButton); }
        public void J_PanelMessage(J_PanelIndex Index, string Text) { J_CommonService.J_PanelMessage(Index, Text); }
        /// <summary>
        /// The object overload is picked only when the argument's static type is not string. A
        /// string, or a null literal, binds to the string overload above because string is the more
        /// specific type.
        /// </summary>
        public void J_PanelMessage(J_PanelIndex Index, object Text) { J_CommonService.J_PanelMessage(Index, Text); }
        /// <summary>
        /// ref passes the caller's variable itself, so if J_CommonService assigns a different
        /// ComboBox to it, the caller's variable sees that change.
        /// </summary>
        public bool J_SaveConfirmationMessage(ref ComboBox CompanyComboBox) { return J_CommonService.J_SaveConfirmationMessage(ref CompanyComboBox); }
        public void J_StatusButton(Form EntryForm, string Mode) { J_CommonService.J_StatusButton(EntryForm, Mode); }
        public string J_ReplaceQuote(string Text) { return J_CommonService.J_ReplaceQuote(Text); }
        public string J_Left(string Text, int Length) { return J_CommonService.J_Left(Text, Length); }
        public string J_Right(string Text, int Length) { return J_CommonService.J_Right(Text, Length); }
        public string J_Mid(string Text, int Start, int Length) { return J_CommonService.J_Mid(Text, Start, Length); }
        public int J_ReturnInt32Value(string Text) { return J_CommonService.J_ReturnInt32Value(Text); }
        public short J_ReturnInt16Value(string Text) { return J_CommonService.J_ReturnInt16Value(Text); }
        /// <summary>
        /// As with J_PanelMessage, a string argument or a null literal chooses the string overload
        /// above, and this object overload takes any other value.
        /// </summary>
        public short J_ReturnInt16Value(object Value) { return J_CommonService.J_ReturnInt16Value(Value); }
        public long J_ReturnInt64Value(string Text) { return J_CommonService.J_ReturnInt64Value(Text); }
        public long J_ReturnInt64Value(object Value) { return J_CommonService.J_ReturnInt64Value(Value); }
        public double J_ReturnDoubleValue(string Text) { return J_CommonService.J_ReturnDoubleValue(Text); }
        /// <summary>
        /// An int argument binds here through its implicit conversion to double, not to the string
        /// overload. For example, J_ReturnDoubleValue(5) calls this overload with 5.0.
        /// </summary>
        public double J_ReturnDoubleValue(double Value) { return J_CommonService.J_ReturnDoubleValue(Value); }
        public long J_NullToZero(object Value) { return J_CommonService.J_NullToZero(Value); }
        public string J_NullToText(object Value) { return J_CommonService.J_NullToText(Value); }
        public double J_NumericData(Control NumericControl) { return J_CommonService.J_NumericData(NumericControl); }
        public string J_Val(object Value) { return J_CommonService.J_Val(Value); }
        public bool J_CheckAlphabetsNumeric(string Text, J_DataType DataType) { return J_CommonService.J_CheckAlphabetsNumeric(Text, DataType); }
        public bool J_IsAlphaNumericString(string Text) { return J_CommonService.J_IsAlphaNumericString(Text); }
        public string J_DateOperator() { return J_CommonService.J_DateOperator(); }
        public string J_ConcateSQLSyntaxOperator() { return J_CommonService.J_ConcateSQLSyntaxOperator(); }
        /// <summary>
        /// Default values for Prefix and Suffix are fixed where this wrapper is called. This method
        /// always passes explicit strings, so J_CommonService's own defaults for them never apply.
        /// </summary>
        public string J_SQLDBFormat(string ColumnName, J_ColumnType ColumnType, J_SQLColFormat Format, string Prefix = "", string Suffix = "") { return J_CommonService.J_SQLDBFormat(ColumnName, ColumnType, Format, Prefix, Suffix); }
        public string J_SQLDBFormat(string ColumnName, J_SQLColFormat Format) { return J_CommonService.J_SQLDBFormat(ColumnName, Format); }
        public string J_SQLDBFormat(string ColumnName, J_SQLColFormat Format, string[,] Cases) { return J_CommonService.J_SQLDBFormat(ColumnName, Format, Cases); }
        /// <summary>
        /// Here too, ElsePart defaults to J_ElsePart.NO and both affixes default to empty strings
        /// at the caller, and all five values are passed on explicitly.
        /// </summary>
        public string J_SQLDBFormat(string[,] Cases, J_SQLColFormat Format, J_ElsePart ElsePart = J_ElsePart.NO, string Prefix = "", string Suffix = "") { return J_CommonService.J_SQLDBFormat(Cases, Format, ElsePart, Prefix, Suffix); }
        public string J_GetDataType(string ColumnName, J_ColumnType ColumnType) { return J_CommonService.J_GetDataType(ColumnName, ColumnType); }
        /// <summary>
        /// An int third argument picks this overload. The constant 0 also converts to any enum, but
        /// an int is an exact match for Size, so J_GetDataType(name, type, 0) comes here rather
        /// than to the J_DefaultValue overload.
        /// </summary>
        public string J_GetDataType(string ColumnName, J_ColumnType ColumnType, int Size) { return J_CommonService.J_GetDataType(ColumnName, ColumnType, Size); }
        public string J_GetDataType(string ColumnName, J_ColumnType ColumnType, J_DefaultValue DefaultValue) { return J_CommonService.J_GetDataType(ColumnName, ColumnType, DefaultValue); }
        public string J_GetDataType(string ColumnName, J_ColumnType ColumnType, int Size, J_DefaultValue DefaultValue) { return J_CommonService.J_GetDataType(ColumnName, ColumnType, Size, DefaultValue); }
        public string J_GetDataType(string ColumnName, J_Identity Identity) { return J_CommonService.J_GetDataType(ColumnName, Identity); }
        public string J_Encode(string Text) { return J_CommonService.J_Encode(Text); }
        public string J_Decode(string Text) { return J_CommonService.J_Decode(Text); }
        public string J_ConvertMsAccessDatabasePath(string DatabasePath, J_Colon Colon) { return J_CommonService.J_ConvertMsAccessDatabasePath(DatabasePath, Colon); }
        public void J_CreateRegistryKey(string KeyName) { J_CommonService.J_CreateRegistryKey(KeyName); }
        public void J_CreateRegistryKey(string KeyName, string SubKeyName) { J_CommonService.J_CreateRegistryKey(KeyName, SubKeyName); }
        public void J_CreateRegistryKey(string KeyName, string SubKeyName, string ItemName, string ItemValue) { J_CommonService.J_CreateRegistryKey(KeyName, SubKeyName, ItemName, ItemValue); }
        public string J_GetRegistryKeyValue(string OpenKey, string ItemName) { return J_CommonService.J_GetRegistryKeyValue(OpenKey, ItemName); }
        public bool J_IsFileExist(string FilePath) { return J_CommonService.J_IsFileExist(FilePath); }
        public bool J_IsFolderExist(string FolderPath) { return J_CommonService.J_IsFolderExist(FolderPath); }
        public void J_CreateDirectory(string FolderPath) { J_CommonService.J_CreateDirectory(FolderPath); }
        public string J_GetDirectoryName(string FilePath) { return J_CommonService.J_GetDirectoryName(FilePath); }
        /// <summary>
        /// The StreamWriter is returned as received. This wrapper neither keeps nor disposes it, so
        /// closing it is up to the caller.
        /// </summary>
        public StreamWriter J_ReturnStreamWriter(string FilePath) { return J_CommonService.J_ReturnStreamWriter(FilePath); }
        /// <summary>
        /// Writer is passed by reference, so any reassignment J_CommonService makes to it reaches
        /// the caller's variable.
        /// </summary>
        public void J_WriteLine(ref StreamWriter Writer, string Line) { J_CommonService.J_WriteLine(ref Writer, Line); }
        public bool J_IsProcessOpen(string ProcessName) { return J_CommonService.J_IsProcessOpen(ProcessName); }
        public string J_OpenFileDialog(string FilterText, string DefaultExtension, string DialogBoxTitle) { return J_CommonService.J_OpenFileDialog(FilterText, DefaultExtension, DialogBoxTitle); }
        public string J_OpenFolderDialog() { return J_CommonService.J_OpenFolderDialog(); }
        public string J_OpenFolderDialog(string Description) { return J_CommonService.J_OpenFolderDialog(Description); }
        public void J_ShowChildForm(Form ChildForm, Form ParentForm, string Caption) { J_CommonService.J_ShowChildForm(ChildForm, ParentForm, Caption); }
        public void J_ShowChildReportForm(Form ParentForm, J_Reports Report, string Caption) { J_CommonService.J_ShowChildReportForm(ParentForm, Report, Caption); }
        public string J_GenerateDataGridViewSelectedId(DataGridView Grid) { return J_CommonService.J_GenerateDataGridViewSelectedId(Grid); }
        public string J_GenerateDataGridViewSelectedId(DataGridView Grid, int Column) { return J_CommonService.J_GenerateDataGridViewSelectedId(Grid, Column); }
        public string J_GenerateDataGridViewSelectedText(DataGridView Grid, int Column) { return J_CommonService.J_GenerateDataGridViewSelectedText(Grid, Column); }
    }
}
