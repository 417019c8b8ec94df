// The client for the Income Tax e-filing portal (statement/CSI file download) is not in this
// source, and the portal cannot be reached from here. This stands in for it with the members its
// caller uses: every request fails as an unreachable portal would, and the response says so.
namespace TDSMAN.Classes
{
    /// <summary>The outcome of a portal request: Respons tells success or failure, Message the text.</summary>
    public class TracesResponse
    {
        public enmResponse Respons { get; set; }
        public string Message { get; set; }
    }

    public class IncomeTaxConnect2025
    {
        private const string NotReachable = "The Income Tax e-filing portal could not be reached.\nPlease download the CSI file from the portal and browse its path.";

        /// <summary>The CSI file for the TAN and the deposit dates (yyyy-MM-dd), logging in with the portal password.</summary>
        public TracesResponse DownloadCSI(string TAN, string Password, string StartDate, string EndDate)
        {
            return Unreachable();
        }

        /// <summary>Asks the portal to send a one-time code to the mobile number for the TAN.</summary>
        public TracesResponse DownloadCSIOTP(string TAN, string MobileNo)
        {
            return Unreachable();
        }

        /// <summary>Validates the one-time code for the TAN.</summary>
        public TracesResponse DownloadCSIOTPValidation(string OTP, string TAN)
        {
            return Unreachable();
        }

        /// <summary>The CSI file for the TAN and the deposit dates after a validated one-time code.</summary>
        public TracesResponse DownloadCSIFileByOTP(string TAN, string StartDate, string EndDate)
        {
            return Unreachable();
        }

        private static TracesResponse Unreachable()
        {
            return new TracesResponse { Respons = enmResponse.Failed, Message = NotReachable };
        }
    }
}
