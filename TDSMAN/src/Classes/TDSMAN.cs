/*
 * Adds helpers to the TDSMAN class. The two insert overloads build one INSERT into
 * TRN_FILE_GENERATION_LOG by concatenating values into the shared strSQL member, then run it
 * through dmlService. Text helpers filter, replace or escape characters. The JRE check launches
 * "java -version". The assessment check looks up two dates in MST_ASSESSMENT and compares the
 * ASST_ID values found. The month helpers compute first and last days by day arithmetic on
 * DateTime.
 */
using System.IO;
using System.Text;
using System;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Windows.Forms;
using System.Linq;

namespace TDSMAN.Classes
{
    public sealed partial class TDSMAN
    {
        public bool T_InsertFileGenerationData(long BasicInfoID,string InputFilePath, string DateTime, long NoChallan,long NoDeductee,double TotTAX,double TotTDS)
        {
            // The registry path is the company name plus GetRegistryFolder(), and the value name
            // is the licensee name; whatever that value holds is stored as MACHINE_NAME.
            string machine_name = (cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + GetRegistryFolder(), T_RegistrationInfo.Licensee_Name.ToString()));
            // Text values pass through J_ReplaceQuote and are wrapped in single quotes, while
            // numbers are inserted bare via their default ToString. INPUT_FILE_NAME is taken from
            // the path, so "C:\out\26Q.txt" stores "26Q.txt".
            strSQL = ("INSERT INTO TRN_FILE_GENERATION_LOG " +
                     " (BASIC_INFO_ID, " +
                     " INPUT_FILE_PATH, " +
                     " DATE_TIME_OF_CREATION, " +
                     " NO_OF_CHALLAN, " +
                     " NO_OF_DEDUCTEES, " +
                     " TOT_AMT_PAID, " +
                     " TOT_TDS, " +
                     " INPUT_FILE_NAME, " + 
                     " MACHINE_NAME)" +
                     " VALUES" +
                     " (" + BasicInfoID + ", " +
                     " '" + cmnService.J_ReplaceQuote(InputFilePath) + "', " +
                     "'" + cmnService.J_ReplaceQuote(DateTime) + "', " +
                     " " + NoChallan + ", " +
                     " " + NoDeductee + ", " +
                     " " + TotTAX + ", " +
                     " " + TotTDS + ", " +
                    "'" + cmnService.J_ReplaceQuote(Path.GetFileName(InputFilePath)) + "', " +
                    "'" + cmnService.J_ReplaceQuote(machine_name) + "')");

            // The result mirrors J_ExecSql: false when it reports failure, true otherwise.
            if (!dmlService.J_ExecSql(strSQL)) return false;
            return true;
        }
        public bool T_InsertFileGenerationData(long BasicInfoID, string InputFilePath, string DateTime, long NoChallan, long NoDeductee, double TotTAX, double TotTDS,int Corr)
        {
            // This overload matches the one above except for the extra CORR column, which is
            // filled from Corr.
            string machine_name = (cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + GetRegistryFolder(), T_RegistrationInfo.Licensee_Name.ToString()));
            strSQL = ("INSERT INTO TRN_FILE_GENERATION_LOG " +
                     " (BASIC_INFO_ID, " +
                     " INPUT_FILE_PATH, " +
                     " DATE_TIME_OF_CREATION, " +
                     " NO_OF_CHALLAN, " +
                     " NO_OF_DEDUCTEES, " +
                     " TOT_AMT_PAID, " +
                     " TOT_TDS, " +
                     " INPUT_FILE_NAME, " +
                     " CORR, " +
                     " MACHINE_NAME)" +
                     " VALUES" +
                     " (" + BasicInfoID + ", " +
                     " '" + cmnService.J_ReplaceQuote(InputFilePath) + "', " +
                     "'" + cmnService.J_ReplaceQuote(DateTime) + "', " +
                     " " + NoChallan + ", " +
                     " " + NoDeductee + ", " +
                     " " + TotTAX + ", " +
                     " " + TotTDS + ", " +
                    "'" + cmnService.J_ReplaceQuote(Path.GetFileName(InputFilePath)) + "', " +
                     " " + Corr + ", " +
                    "'" + cmnService.J_ReplaceQuote(machine_name) + "')");

            if (!dmlService.J_ExecSql(strSQL)) return false;
            return true;
        }

        //----------------------------------------------------------END OF FILE GENERATION LOG-------------------------------------------------

        //--------------------------------------------------------START OF SPECIAL CHARACTERS--------------------------------------------------

        public string T_ReplaceSpecialCharacters(string StrText, T_Datatype DataType)
        {
            // Keeps only the characters allowed for DataType. For example, Currency turns "Rs.
            // 1,234.50" into ".1234.50", because the dot after "Rs" survives. A DataType with no
            // case here leaves the builder empty and returns "".
            StringBuilder sb = new StringBuilder();
            switch (DataType)
            {
                case T_Datatype.Currency:
                    foreach (char c in StrText)
                    {
                        if ((c >= '0' && c <= '9') || c == '.') { sb.Append(c); }
                    }
                    break;
                case T_Datatype.Date:
                    foreach (char c in StrText)
                    {
                        // The range 'A' to 'z' lets month names such as "Jan" through, and it also
                        // admits the six ASCII symbols that lie between 'Z' and 'a'.
                        if ((c >= '0' && c <= '9') || (c == '/') || (c == ':') || (c == ' ') || (c == '-') || (c== ',') || (c >= 'A' && c <= 'z')) { sb.Append(c); }
                    }
                    break;
                case T_Datatype.Numeric:
                    foreach (char c in StrText)
                    {
                        if (c >= '0' && c <= '9') { sb.Append(c); }
                    }
                    break;
                case T_Datatype.Text:
                    foreach (char c in StrText)
                    {
                        // Keeps printable ASCII from space (32) to tilde (126), dropping tabs,
                        // line breaks and every non-ASCII character.
                        if (c >= ' ' && c <= '~') { sb.Append(c); }
                    }
                    break;
            }
            if (sb != null)
                return sb.ToString();
            else
                return "";
        }
        
        public string T_ReplaceSpecialCharacters(string StrText, string StrReplaceText)
        {
            string[] aryOutputPath;
            // Each of the 21 marks is replaced in array order. Text inserted for an earlier mark
            // is rewritten again if it contains a later mark, so "A/B.C" with "-" gives "A-B-C".
            aryOutputPath = new string[21] { ",", ".", "/", "!", "@", "#", "$", "%", "^", "&", "*"
            , "'" , "\"" , ";"  , "_"  , "("  , ")"  , ":" , "|", "[", "]"};

            // The bound 21 must stay equal to the array length. Adding a mark to the array without
            // raising it leaves that mark unchecked, and lowering the array length below it
            // throws.
            for (int i = 0; i < 21; i++)
            {
                if (StrText.Contains(aryOutputPath[i]))
                {
                    StrText = StrText.Replace(aryOutputPath[i], StrReplaceText);
                }
            }
            return StrText;
        }
        public string RemoveSpecialCharacters(string str)
        {
            // Keeps ASCII letters, digits, underscore, dot and space, so "a-b/c.txt" becomes
            // "abc.txt".
            return System.Text.RegularExpressions.Regex.Replace(str, "[^a-zA-Z0-9_. ]", "", System.Text.RegularExpressions.RegexOptions.Compiled);
        }

        private static string[] SplitWords(string s)
        {
            // Splits on runs of non-word characters; a leading separator yields an empty first
            // element, so " hi, you" gives "", "hi", "you".
            return Regex.Split(s, @"\W+");
        }

        public string T_ReplaceAmpersand(string StrText)
        {
            // In Windows Forms control text a single & marks a mnemonic, and && displays one
            // literal &.
            return StrText.Replace("&", "&&");
        }
        public bool T_DetectCaret(string StrText, string FindChar)
        {
            // IndexOf(string) is culture-sensitive, and an empty FindChar is found at 0, so it
            // returns true.
            if (StrText.IndexOf(FindChar) < 0)
            {
                return false;
            }
            return true;
        }

        //------------------------------------JRE-----------

        public bool T_CheckJREInstalled()
        {
            // Success means only that Process.Start did not throw, i.e. "java" was found on PATH.
            // The exit code and version text are read but never checked.
            try
            {
                // Run 'java -version' to check if its installed and available therough PATH
                Process pro = new Process(); //creates a new process
                pro.StartInfo.UseShellExecute = false; // does not use shell to execute
                pro.StartInfo.RedirectStandardOutput = true; // redirect ouput to a stream <---Specially the 2nd one!
                pro.StartInfo.RedirectStandardError = true; //otherwise output will not be captured in standardoutput
                pro.StartInfo.CreateNoWindow = true; // dont show window
                pro.StartInfo.FileName = "java"; // the exe we need to execute
                pro.StartInfo.Arguments = "-version"; // any argument for the exe 
                pro.Start(); //executes the process

                // Run and wait till it completes
                string output = pro.StandardOutput.ReadToEnd(); // standard output
                string error = pro.StandardError.ReadToEnd(); //capture errors if any
                pro.WaitForExit();
                return true;
            }
            catch
            {
                return false;
            }
        }
        //--------------------------------------------------------END OF SPECIAL CHARACTERS----------------------------------------------------

        //--------------------------------------------------------START OF ASSESSMENT INFORMATION----------------------------------------------

        public bool T_CheckSameFAYear(string Date1, string Date2)
        {
            try
            {
                string strCond_1, strCond_2, str1, str2;
                // Each date is converted with J_ConvertMMddyyyy and wrapped in J_DateOperator
                // delimiters, then matched against the START_DATE..END_DATE range of an assessment
                // row.
                strCond_1 = "SELECT ASST_ID " +
                                " FROM   MST_ASSESSMENT " +
                                " WHERE  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(Date1) + cmnService.J_DateOperator() + "        BETWEEN START_DATE AND END_DATE";
                strCond_2 = "SELECT ASST_ID " +
                                " FROM   MST_ASSESSMENT " +
                                " WHERE  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(Date2) + cmnService.J_DateOperator() + "        BETWEEN START_DATE AND END_DATE";
                str1 = dmlService.J_ReturnId(strCond_1);
                str2 = dmlService.J_ReturnId(strCond_2);
                // Two dates count as the same year only when both lookups give the same numeric
                // ASST_ID. A value Convert.ToInt32 cannot parse throws and lands in the catch,
                // which returns false.
                if (Convert.ToInt32(str1) == Convert.ToInt32(str2))
                    return true;
                return false;
            }
            catch
            {
                return false;
            }
        }
        //----------------------------------------------------------END OF ASSESSMENT INFORMATION----------------------------------------------

        //----------------------------------------------------------START OF MONTH FIRST LAST DAY FUNCTIONS------------------------------------------------

        public DateTime GetFirstDayOfMonth(DateTime dtDate)
        {
            
            DateTime startDate = dtDate;
            // Steps back Day-1 days, so 17 March 10:30 becomes 1 March 10:30; the time of day is
            // kept.
            startDate = startDate.AddDays(-(startDate.Day - 1));
            return startDate;
        }



        public DateTime GetFirstDayOfMonth(int iMonth)
        {
            // Uses the current clock's year; a month outside 1–12 throws
            // ArgumentOutOfRangeException. The AddDays step is a no-op because Day is already 1.
            DateTime firstDay =  new DateTime(DateTime.Now.Year, iMonth, 1);
            firstDay = firstDay.AddDays(-(firstDay.Day - 1));
            return firstDay;
        }

        public DateTime GetFirstDayOfMonth(int iMonth,int Year)
        {

            // Both Year and iMonth must be valid for the DateTime constructor, otherwise it
            // throws.
            DateTime firstDay = new DateTime(Year, iMonth, 1);
            firstDay = firstDay.AddDays(-(firstDay.Day - 1));
            return firstDay;
        }

        public DateTime GetLastDayOfMonth(DateTime dtDate)
        {

            DateTime lastDayThisMonth = dtDate;
            // Moves a month ahead and then steps back by that date's day. 15 Jan becomes 15 Feb,
            // minus 15 is 31 Jan. 31 Jan 2024 clamps to 29 Feb, minus 29 is also 31 Jan.
            lastDayThisMonth = lastDayThisMonth.AddMonths(1);
            lastDayThisMonth = lastDayThisMonth.AddDays(-lastDayThisMonth.Day);
            return lastDayThisMonth;
        }

        public DateTime GetLastDayOfMonth(int iMonth, int Year)
        {
            
            
            DateTime firstDay = new DateTime(Year, iMonth, 1);
            // Starting from the 1st, 1 Feb 2024 becomes 1 Mar and minus one day gives 29 Feb 2024,
            // so leap years come out right.
            firstDay = firstDay.AddMonths(1);
            firstDay = firstDay.AddDays(-firstDay.Day);
            return firstDay;
        }

        public DateTime GetLastDayOfMonth(int iMonth)
        {
            DateTime firstDay = new DateTime(DateTime.Now.Year, iMonth, 1);
            // December rolls into 1 January of the next year, and stepping back one day gives 31
            // December of the current year.
            firstDay = firstDay.AddMonths(1);
            firstDay = firstDay.AddDays(-firstDay.Day);
            return firstDay;
        }

        //---------------------------------------------------------------END OF MONTH FIRST LAST DAY FUNCTIONS---------------------------------------------
    }
}
