/*
 * Enumerations that pick options for the program's shared helpers. Most are two-valued YES/NO
 * switches where YES is 0, so an unset field or default value means YES. J_CommonService reads
 * several of them: J_DatabaseType picks the SQL dialect, J_ColumnType picks column types and NULL
 * replacements, and J_PanelIndex gives positions in the status bar.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Web.Services;
using System.Resources;
using System.Security.Cryptography;
using System.Security.AccessControl;
using Microsoft.Win32;


namespace TDSMAN.Classes
{
    public enum J_ContentHeader
    {
        YES = 0,
        NO = 1,
    }
    /// <summary>
    /// YES makes the last case row the ELSE value in J_CommonService's conditional SQL. NO leaves
    /// rows that match no condition as NULL, unless the last row's condition is the marker string,
    /// which forces YES.
    /// </summary>
    public enum J_ElsePart
    {
        YES = 0,
        NO = 1,
    }
    /// <summary>
    /// In J_GetDataType, String, Char and Others become text columns, while None, Date, Time and
    /// DateTime all fall to DATETIME. A NULL check puts '' in place of NULL for the text kinds and
    /// 0 for the rest.
    /// </summary>
    public enum J_ColumnType
    {
        None = 0,
        String = 1,
        Char = 2,
        Integer = 3,
        Long = 4,
        Double = 5,
        Date = 6,
        Time = 7,
        DateTime = 8,
        Others = 9,
    }
    /// <summary>
    /// J_CheckAlphabetsNumeric tests only Character, Numeric and BlankSpace; with any other member,
    /// every non-empty text passes.
    /// </summary>
    public enum J_DataType
    {
        Character = 0,
        Numeric = 1,
        BlankSpace = 2,
        WildCard = 3,
        Currency = 4,
        Text = 5,
        Date = 6,
    }
    public enum J_NewLine
    {
        YES = 0,
        NO = 1,
    }
    public enum J_Colon
    {
        YES = 0,
        NO = 1,
    }
    public enum J_Branch
    {
        YES = 0,
        NO = 1,
    }

    public enum J_CENTRAL_BRANCH
    {
        CENTRAL = 0,
        BRANCH = 1,
    }

    public enum J_Display_Paisa
    {
        DISP_BEFORE = 0,
        DISP_AFTER = 1,
    }
    /// <summary>
    /// NO makes J_GetDataType write a plain Long column instead of an auto-numbered one.
    /// </summary>
    public enum J_Identity
    {
        YES = 0,
        NO = 1,
    }
    public enum J_AllowSetFocus
    {
        YES = 0,
        NO = 1,
    }
    public enum J_ComboBoxDefaultText
    {
        YES = 0,
        NO = 1,
    }
    public enum J_ComboBoxSelectedIndex
    {
        YES = 0,
        NO = 1,
    }
    public enum J_GridColumnSetting
    {
        HeaderText = 0,
        Width = 1,
        Format = 2,
        Alignment = 3,
        NullToText = 4,
        Visible = 5,
        AutoSizeMode = 6,
    }
    public enum J_ConnectionProviderType
    {
        Sql = 0,
        Oracle = 1,
        OleDb = 2,
        Odbc = 3,
        Others = 4,
    }
    /// <summary>
    /// Only SqlServer gets SQL Server syntax; every other member, Oracle included, gets Access
    /// syntax (# date delimiters, &amp; concatenation, IIF).
    /// </summary>
    public enum J_DatabaseType
    {
        SqlServer = 0,
        Oracle = 1,
        MsAccess = 2,
        Excel_Xls = 3,
        Excel_Xlsx = 4,
        Others = 5,
    }
    public enum J_DefaultValue
    {
        YES = 0,
        NO = 1,
    }
    public enum J_LoginScreen
    {
        YES = 0,
        NO = 1,
    }
    public enum J_ApplicationType
    {
        StandAlone_SingleMachine = 0,
        StandAlone_SingleMachineBrowser = 1,
        StandAlone_Network = 2,
        Web = 3,
    }
    public enum J_QueryType
    {
        Text = 0,
        StoredProcedure = 1,
        DirectTable = 2,
        DirectQuery = 3,
    }

    public enum J_IndexType
    {
        All = 0,
        Unique = 1,
        NonUnique = 2
    }
    public enum J_IndexDropType
    {
        Individual = 0,
        All = 1,
    }
    public enum J_PrintType
    {
        Direct = 0,
        Preview = 1,
        Export = 2,
    }
    public enum J_DateTimeType : uint
    {
        DAY = 0,
        MONTH = 1,
        YEAR = 2,
        HOUR = 3,
        MINUTE = 4,
        SECOND = 5,
    }
    /// <summary>
    /// Each value is cast to int and used as a status-bar item position. J_PanelMessage ignores a
    /// position at or past the item count, so this order must match the strip's items.
    /// </summary>
    public enum J_PanelIndex
    {
        e00_DisplayText = 0,
        e00_LTD = 1,
        e01_FAYear = 2,
        e02_BranchName = 3,
        e03_ServerName = 4,
        e04_Database = 5,
        e05_UserDisplayName = 6,
        e06_ProgressBar = 7,
        e07_DateTime = 8,
    }

    public enum J_ExportImport
    {
        YES = 0,
        NO = 1,
    }

    public enum J_ExportType : uint
    {
        FullTable = 0,
        Incremental = 1,
    }
    public enum J_ExportFileType : uint
    {
        TextFile = 0,
        CSVFile = 1,
        ExcelFile = 2,
        MsAcessFile = 3,
    }

    public enum J_RestoreFileType : uint
    {
        TextFile = 0,
        CSVFile = 1,
        ExcelFile = 2,
        MsAcessFile = 3,
        MsSQLServerFile = 4,
    }

    public enum J_OSType : int
    {
        _32Bit = 0,
        _64Bit = 1,
    }

    public enum GenerateOutputFile : int
    {
        Regular = 0,
        Correction = 1,
    }
}
