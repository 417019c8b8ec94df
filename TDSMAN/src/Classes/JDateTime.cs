using System;
using System.Globalization;
using System.Windows.Forms;

namespace TDSMAN.Classes
{
    /// <summary>
    /// Date helpers. Screens enter dates as dd/MM/yyyy (masked boxes); SQL date literals are
    /// MM/dd/yyyy between J_CommonService.J_DateOperator() delimiters, and text comparisons use
    /// yyyyMMdd. DateService is the same service for code that holds an instance.
    /// </summary>
    public static class J_DateTimeService
    {
        static readonly string[] EnteredFormats = { "dd/MM/yyyy", "d/M/yyyy", "dd/MM/yyyy HH:mm:ss", "d/M/yyyy H:mm:ss", "dd-MM-yyyy", "dd-MM-yyyy HH:mm:ss" };

        /// <summary>Reads a dd/MM/yyyy text (other forms in the current culture as a fallback).</summary>
        static bool TryParseEntered(string Text, out DateTime Date)
        {
            Text = (Text ?? "").Trim();
            return DateTime.TryParseExact(Text, EnteredFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out Date)
                || DateTime.TryParse(Text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out Date);
        }

        /// <summary>A box whose mask is empty ("  /  /") counts as blank.</summary>
        static bool IsBlank(string Text)
        {
            return (Text ?? "").Replace("/", "").Replace("-", "").Trim() == "";
        }

        /// <summary>dd/MM/yyyy text as MM/dd/yyyy for an SQL date literal; "" when it is no date.</summary>
        public static string J_ConvertMMddyyyy(string Date)
        {
            DateTime date;
            return TryParseEntered(Date, out date) ? date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) : "";
        }

        public static string J_ConvertMMddyyyy(MaskedTextBox DateBox)
        {
            return J_ConvertMMddyyyy(DateBox.Text);
        }

        /// <summary>dd/MM/yyyy text as yyyyMMdd; "" when it is no date.</summary>
        public static string J_ConvertyyyyMMdd(string Date)
        {
            DateTime date;
            return TryParseEntered(Date, out date) ? date.ToString("yyyyMMdd", CultureInfo.InvariantCulture) : "";
        }

        /// <summary>dd/MM/yyyy text as the number yyyyMMdd (31/03/2025 gives 20250331); 0 when it is no date.</summary>
        public static int J_ConvertToIntYYYYMMDD(string Date)
        {
            DateTime date;
            return TryParseEntered(Date, out date) ? date.Year * 10000 + date.Month * 100 + date.Day : 0;
        }

        public static int J_ConvertToIntYYYYMMDD(MaskedTextBox DateBox)
        {
            return J_ConvertToIntYYYYMMDD(DateBox.Text);
        }

        /// <summary>The date a dd/MM/yyyy box holds; DateTime.MinValue when it holds none.</summary>
        public static DateTime J_ConvertddMMyyyy(MaskedTextBox DateBox)
        {
            DateTime date;
            return TryParseEntered(DateBox.Text, out date) ? date : DateTime.MinValue;
        }

        /// <summary>True when the text is a real date (dd/MM/yyyy).</summary>
        public static bool J_IsDateValid(string Date)
        {
            DateTime date;
            return !IsBlank(Date) && TryParseEntered(Date, out date);
        }

        public static bool J_IsDateValid(MaskedTextBox DateBox)
        {
            return J_IsDateValid(DateBox.Text);
        }

        /// <summary>True when the box is blank; with J_ShowMessage.YES the user is told so.</summary>
        public static bool J_IsBlankDateCheck(ref MaskedTextBox DateBox, J_ShowMessage ShowMessage)
        {
            return J_IsBlankDateCheck(ref DateBox, ShowMessage == J_ShowMessage.YES ? "Date - Cannot be Blank" : "");
        }

        /// <summary>True when the box is blank; Message (if any) is shown and the box selected.</summary>
        public static bool J_IsBlankDateCheck(ref MaskedTextBox DateBox, string Message)
        {
            if (!IsBlank(DateBox.Text)) return false;
            if (!string.IsNullOrEmpty(Message))
            {
                J_CommonService.J_UserMessage(Message);
                DateBox.Select();
            }
            return true;
        }

        /// <summary>
        /// True when the to-date is not before the from-date; otherwise false, and with
        /// J_ShowMessage.YES the user is told so.
        /// </summary>
        public static bool J_IsDateGreater(ref MaskedTextBox FromDateBox, ref MaskedTextBox ToDateBox, J_ShowMessage ShowMessage)
        {
            DateTime from, to;
            if (!TryParseEntered(FromDateBox.Text, out from) || !TryParseEntered(ToDateBox.Text, out to))
                return false;
            if (to >= from) return true;
            if (ShowMessage == J_ShowMessage.YES)
            {
                J_CommonService.J_UserMessage("From Date cannot be greater than To Date");
                FromDateBox.Select();
            }
            return false;
        }
    }
}
