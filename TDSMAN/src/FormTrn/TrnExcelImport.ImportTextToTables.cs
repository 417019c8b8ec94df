/*
 * Loads a caret-delimited text file into a database table through the Jet/ACE text driver. It
 * first writes a schema.ini beside the text file to describe the format and, for three known file
 * names, the column names and types. It then drops any existing table of the requested name and
 * recreates it with a single SELECT INTO that reads the text file. The schema file must be closed
 * before the query runs, because the driver reads it from disk when the query opens the text
 * source.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace TDSMAN.FormTrn
{
    public partial class TrnExcelImport : TDSMAN.FormGen.GenForm
    {
        /// <summary>
        /// Converts the text file txtfile.txt, which sits in the temporary challan folder, into
        /// table tbl; hdr says whether the file's first row holds column names. For example, ("X",
        /// "SalaryDetails", true) writes a section headed [SalaryDetails.txt] with
        /// ColNameHeader=True and 51 column entries, then runs SELECT * INTO [X] from that file.
        /// </summary>
        private void ImportTextToTables(string tbl, string txtfile
        , bool hdr)
        {
            string path, schemafile;
            StreamWriter outStream;
            // The text driver looks for schema.ini in the same folder it is given as DATABASE, so
            // the schema is written to the folder that also serves as the query's data source
            // below.
            path = cmnService.J_GetDirectoryName(strTemporaryfileChallanPath);
            schemafile = path + @"\schema.ini";
            // The schema is rebuilt from scratch on every call, so it only ever holds the one
            // section written here.
            if (File.Exists(schemafile))
                File.Delete(schemafile);
            outStream = new StreamWriter(schemafile);
            // The section name must match the file name used in the FROM clause below, txtfile
            // plus ".txt", or the driver will not apply these settings.
            outStream.WriteLine("[" + txtfile + ".txt]");
            outStream.WriteLine("ColNameHeader=" + (hdr ? "True" : "False"));
            // Fields are separated by the caret character rather than commas.
            outStream.WriteLine("Format=Delimited(^)");
            // A value of 0 makes the driver scan the entire file when it guesses types for any
            // column not described below.
            outStream.WriteLine("MaxScanRows=0");
            outStream.WriteLine("CharacterSet=ANSI");
            // The name is compared exactly as spelled, with three l's. If txtfile matches none of
            // the three names, no Col entries are written and the driver works out the columns
            // itself.
            if (txtfile == "ChalllanDetails")
            {
                // Each value column is paired with a following _CELL column, and both are typed
                // Char. The only exceptions are the two leading Integer columns, CTRL_TOT_TAX as
                // Currency and NO_OF_DEDUCTEES as Integer. That makes 30 columns in order Col1 to
                // Col30.
                outStream.WriteLine(@"Col1=CHALLAN_DETAILS_ID Integer
                                         Col2=RUNNING_SERIAL_NO_ORDER Integer
                                         Col3=RUNNING_SERIAL_NO Char
                                         Col4=RUNNING_SERIAL_NO_CELL Char
                                         Col5=SECTION_NAME Char
                                         Col6=SECTION_NAME_CELL Char
                                         Col7=TDS Char
                                         Col8=TDS_CELL Char
                                         Col9=SURCHARGE Char
                                         Col10=SURCHARGE_CELL Char
                                         Col11=EDUCATION_CESS Char
                                         Col12=EDUCATION_CESS_CELL Char
                                         Col13=INTEREST Char
                                         Col14=INTEREST_CELL Char
                                         Col15=OTHERS Char
                                         Col16=OTHERS_CELL Char
                                         Col17=TOTAL_TAX_DEPOSITED Char
                                         Col18=TOTAL_TAX_DEPOSITED_CELL Char
                                         Col19=CTRL_TOT_TAX Currency
                                         Col20=NO_OF_DEDUCTEES Integer
                                         Col21=CHEQUE_NO Char
                                         Col22=CHEQUE_NO_CELL Char
                                         Col23=BSR_CODE Char
                                         Col24=BSR_CODE_CELL Char
                                         Col25=DATE_TAX_DEPOSITED Char
                                         Col26=DATE_TAX_DEPOSITED_CELL Char
                                         Col27=TRF_VCH_CHLN_NO Char
                                         Col28=TRF_VCH_CHLN_NO_CELL Char
                                         Col29=BOOK_ENTRY Char
                                         Col30=BOOK_ENTRY_CELL Char");
            }
            if (txtfile == "DeducteeDetails")
            {
                // 33 columns are defined, again as value/_CELL pairs, with Integer IDs at both
                // ends: Col1, Col2 and Col33.
                outStream.WriteLine(@"Col1=DEDUCTEE_DETAILS_ID Integer
                                         Col2=DEDUCTEE_SERIAL_NO_ORDER Integer
                                         Col3=DEDUCTEE_SERIAL_NO Char
                                         Col4=DEDUCTEE_SERIAL_NO_CELL Char
                                         Col5=CHALLAN_SERIAL_NO Char
                                         Col6=CHALLAN_SERIAL_NO_CELL Char
                                         Col7=DEDUCTEE_CODE Char
                                         Col8=DEDUCTEE_CODE_CELL Char
                                         Col9=DEDUCTEE_PAN Char
                                         Col10=DEDUCTEE_PAN_CELL Char
                                         Col11=DEDUCTEE_NAME Char
                                         Col12=DEDUCTEE_NAME_CELL Char
                                         Col13=DATE_PAYMENT Char
                                         Col14=DATE_PAYMENT_CELL Char
                                         Col15=AMOUNT_PAID Char
                                         Col16=AMOUNT_PAID_CELL Char
                                         Col17=TDS Char
                                         Col18=TDS_CELL Char
                                         Col19=SURCHARGE Char
                                         Col20=SURCHARGE_CELL Char
                                         Col21=EDUCATION_CESS Char
                                         Col22=EDUCATION_CESS_CELL Char
                                         Col23=TOTAL_TAX_DEDUCTED Char
                                         Col24=TOTAL_TAX_DEDUCTED_CELL Char
                                         Col25=TOTAL_TAX_DEPOSITED Char
                                         Col26=TOTAL_TAX_DEPOSITED_CELL Char
                                         Col27=RATE Char
                                         Col28=RATE_CELL Char
                                         Col29=REASON Char
                                         Col30=REASON_CELL Char
                                         Col31=GROSSING_UP_TOT_VALUE_PUR Char
                                         Col32=GROSSING_UP_TOT_VALUE_PUR_CELL Char
                                         Col33=DEDUCTEE_MASTER_ID Integer");
            }
            if (txtfile == "SalaryDetails")
            {
                // 51 columns are defined. EMPLOYEE_ID at Col5 is an Integer with no _CELL partner,
                // so from Col6 onward the pairs start on even column numbers.
                outStream.WriteLine(@"Col1=SALARY_DETAILS_ID Integer
                                         Col2=RUNNING_SERIAL_NO_ORDER Integer
                                         Col3=EMPLOYEE_PAN Char
                                         Col4=EMPLOYEE_PAN_CELL Char
                                         Col5=EMPLOYEE_ID Integer
                                         Col6=EMPLOYEE_NAME Char
                                         Col7=EMPLOYEE_NAME_CELL Char
                                         Col8=CATEGORY Char
                                         Col9=CATEGORY_CELL Char
                                         Col10=FROM_DATE Char
                                         Col11=FROM_DATE_CELL Char
                                         Col12=TO_DATE Char
                                         Col13=TO_DATE_CELL Char
                                         Col14=TS_BALANCE Char
                                         Col15=TS_BALANCE_CELL Char
                                         Col16=US_16_EA Char
                                         Col17=US_16_EA_CELL Char
                                         Col18=US_16_TE Char
                                         Col19=US_16_TE_CELL Char
                                         Col20=US_16_AGGREGATE Char
                                         Col21=US_16_AGGREGATE_CELL Char
                                         Col22=INCOME_CHARGEABLE Char
                                         Col23=INCOME_CHARGEABLE_CELL Char
                                         Col24=AIS_Total Char
                                         Col25=AIS_Total_CELL Char
                                         Col26=GROSS_TOTAL_INCOME Char
                                         Col27=GROSS_TOTAL_INCOME_CELL Char
                                         Col28=CVIA_SEC80CCE_TOTAL_DED_AMOUNT Char
                                         Col29=CVIA_SEC80CCE_TOTAL_DED_AMOUNT_CELL Char
                                         Col30=CVIA_SEC80CCF_DED_AMOUNT Char
                                         Col31=CVIA_SEC80CCF_DED_AMOUNT_CELL Char
                                         Col32=CVIA_OTH_DED_TOTAL Char
                                         Col33=CVIA_OTH_DED_TOTAL_CELL Char
                                         Col34=CVIA_DED_TOTAL Char
                                         Col35=CVIA_DED_TOTAL_CELL Char
                                         Col36=TOTAL_INCOME Char
                                         Col37=TOTAL_INCOME_CELL Char
                                         Col38=TAX_TOTAL_INCOME Char
                                         Col39=TAX_TOTAL_INCOME_CELL Char
                                         Col40=SCHG_TOTAL_INCOME Char
                                         Col41=SCHG_TOTAL_INCOME_CELL Char
                                         Col42=ECESS_TOTAL_INCOME Char
                                         Col43=ECESS_TOTAL_INCOME_CELL Char
                                         Col44=US_89_LESS Char
                                         Col45=US_89_LESS_CELL Char
                                         Col46=TAX_PAYABLE Char
                                         Col47=TAX_PAYABLE_CELL Char
                                         Col48=TOTAL_TDS_DEDUCTED Char
                                         Col49=TOTAL_TDS_DEDUCTED_CELL Char
                                         Col50=SHORTFALL_TAX Char
                                         Col51=SHORTFALL_TAX_CELL Char");
            }
            // Closing the writer flushes the schema to disk before the driver opens it in the
            // query below.
            outStream.Close();
            // SELECT INTO creates a new table and fails if one of that name already exists, so any
            // earlier copy of tbl is removed first.
            if (dmlService.J_IsDatabaseObjectExist(tbl))
            {
                // strSQL is a field shared by the class rather than a local variable, so this call
                // overwrites whatever it held before.
                strSQL = "DROP TABLE [" + tbl + "]"; dmlService.J_ExecSql(strSQL);
            }
            // The Jet text-driver syntax [Text; DATABASE=folder].[file.txt] treats the text file
            // as a table. SELECT * INTO then creates tbl with the columns and types taken from
            // schema.ini and copies every row.
            strSQL = @"SELECT * INTO [" + tbl + "] FROM [Text; DATABASE="
            + path + @"].[" + txtfile + ".txt]";
            dmlService.J_ExecSql(strSQL);
        }
    }
}
