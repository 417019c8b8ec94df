namespace TDSMAN.Reports.Listing {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Report class for crPANVerification.rpt: the layout is not in this source (the report renders plainly
    /// from its text objects and data, see stubs/CrystalDecisions).
    /// </summary>
    public class crPANVerification : ReportClass {
        
        public crPANVerification() {
        }

        public override string ResourceName {
            get {
                return "crPANVerification.rpt";
            }
            set {
                // Do nothing
            }
        }

        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // Do nothing
            }
        }

        public override string FullResourceName {
            get {
                return "TDSMAN.Reports.Listing.crPANVerification.rpt";
            }
            set {
                // Do nothing
            }
        }
    }
}
