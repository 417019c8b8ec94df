/*
 * Lets code holding a DateService instance use the date conversions and checks of
 * J_DateTimeService. Each method passes its arguments unchanged to the static member of the same
 * name and returns its result, and the instance keeps no state.
 */
using System;
using System.Windows.Forms;

namespace TDSMAN.Classes
{
    /// <summary>
    /// The date helpers for code that holds an instance (new DateService()): every member forwards
    /// to J_DateTimeService, the one implementation.
    /// </summary>
    public class DateService
    {
        public string J_ConvertMMddyyyy(string Date) { return J_DateTimeService.J_ConvertMMddyyyy(Date); }
        public string J_ConvertMMddyyyy(MaskedTextBox DateBox) { return J_DateTimeService.J_ConvertMMddyyyy(DateBox); }
        public string J_ConvertyyyyMMdd(string Date) { return J_DateTimeService.J_ConvertyyyyMMdd(Date); }
        public int J_ConvertToIntYYYYMMDD(string Date) { return J_DateTimeService.J_ConvertToIntYYYYMMDD(Date); }
        public int J_ConvertToIntYYYYMMDD(MaskedTextBox DateBox) { return J_DateTimeService.J_ConvertToIntYYYYMMDD(DateBox); }
        public DateTime J_ConvertddMMyyyy(MaskedTextBox DateBox) { return J_DateTimeService.J_ConvertddMMyyyy(DateBox); }
        public bool J_IsDateValid(string Date) { return J_DateTimeService.J_IsDateValid(Date); }
        public bool J_IsDateValid(MaskedTextBox DateBox) { return J_DateTimeService.J_IsDateValid(DateBox); }
        /// <summary>
        /// The MaskedTextBox arguments here are ref, so the caller's variable itself goes to
        /// J_DateTimeService and any reassignment it makes is seen by the caller. The two overloads
        /// differ only in whether a J_ShowMessage or a string is passed on.
        /// </summary>
        public bool J_IsBlankDateCheck(ref MaskedTextBox DateBox, J_ShowMessage ShowMessage) { return J_DateTimeService.J_IsBlankDateCheck(ref DateBox, ShowMessage); }
        public bool J_IsBlankDateCheck(ref MaskedTextBox DateBox, string Message) { return J_DateTimeService.J_IsBlankDateCheck(ref DateBox, Message); }
        public bool J_IsDateGreater(ref MaskedTextBox FromDateBox, ref MaskedTextBox ToDateBox, J_ShowMessage ShowMessage) { return J_DateTimeService.J_IsDateGreater(ref FromDateBox, ref ToDateBox, ShowMessage); }
    }
}
