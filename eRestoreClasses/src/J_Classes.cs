/*
 * Defines the named option sets used across the eRestore.Classes namespace as plain enums with no
 * behaviour of their own. Each member takes its default integer value by position, starting at
 * zero, since no value is written explicitly.
 */
using System;
using System.Windows.Forms;

namespace eRestore.Classes
{
    public enum J_ApplicationType
    {
        StandAlone_SingleMachine,
        StandAlone_Network,
        Web
    }
    public enum J_DatabaseType
    {
        SqlServer,
        Oracle,
        MsAccess,
        Excel_Xls,
        Excel_Xlsx,             
        /// <summary>
        /// Others holds the value 5; inserting a member above it renumbers it, which matters
        /// wherever these values are stored or cast to int.
        /// </summary>
        Others
    }
    public enum J_QueryType
    {
        Text,
        StoredProcedure,
        DirectTable,
        DirectQuery
    }
    public enum J_ConnectionProviderType
    {
        Sql,
        Oracle,
        OleDb,
        Odbc,
        Others

    }
    public enum J_AllowSetFocus
    {
        /// <summary>
        /// YES is declared first, so it equals 0 and NO equals 1; a cast to int gives the reverse
        /// of the usual true-is-one numbering, and this holds for every YES/NO enum here.
        /// </summary>
        YES,
        NO
    }
    public enum J_Colon
    {
        YES,        
        NO
    }
    public enum J_NewLine
    {
        YES,
        NO
    }
    public enum J_ContentHeader
    {
        YES,
        NO
    }
    public enum J_ElsePart
    {
        YES,
        NO
    }
    public enum J_LoginScreen
    {
        YES,
        NO
    }
    public enum J_DataType
    {
        Character,
        Numeric,
        BlankSpace,
        WildCard
    }
    public enum J_SubstringType
    {
        LEFT,
        MID,
        RIGHT
    }
    public enum J_ExportImport
    {
        YES,
        NO
    }
    public enum J_ShowMessage
    {
        YES,
        NO
    }
    public enum J_ComboBoxSelectedIndex
    {
        YES,
        NO
    }  
    public enum J_OSType
    {
        /// <summary>
        /// The leading underscore is needed because a C# identifier cannot begin with a digit.
        /// </summary>
        _32Bit,
        _64Bit
    }
    public enum J_PrintType
    {
        Direct,
        Preview,
        Export
    }
    public enum J_ComboBoxDefaultText
    {
        YES,
        NO
    }
    public enum J_SearchType
    {
        Incremental,
        Embedded
    }    
    public enum J_SearchColumnType
    {
        /// <summary>
        /// None is 0, so it is the value an unassigned J_SearchColumnType field or array element
        /// starts with.
        /// </summary>
        None,
        String,
        Integer,
        Long,
        Double,
        Date,
        Time,
        Others
    }
    public enum J_IndexType
    {
        All,
        Unique,
        NonUnique
    }
    public enum J_GridColumnSetting
    {
        HeaderText,
        Width,
        Format,
        Alignment,
        NullToText,
        Visible,
        AutoSizeMode
    }
    public enum J_SQLType
    {
        DDL,
        DML
    }
    public enum J_SQLColFormat
    {
        DateFormatDDMMYYYY,
        DateFormatMMDDYYYY,
        DateFormatYYYYMMDD,
        NullCheck,
        UCase,
        LCase,
        Cast,
        Case_End,
        Format,
        Others
    }
}
