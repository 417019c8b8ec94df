namespace TDSMAN.Reports.Certificates {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Report class for crCertForm27D27EQ.rpt: the layout is not in this source (the report renders plainly
    /// from its text objects and data, see stubs/CrystalDecisions).
    /// </summary>
    public class crCertForm27D27EQ : ReportClass {
        
        public crCertForm27D27EQ() {
        }

        public override string ResourceName {
            get {
                return "crCertForm27D27EQ.rpt";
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
                return "TDSMAN.Reports.Certificates.crCertForm27D27EQ.rpt";
            }
            set {
                // Do nothing
            }
        }
    }
}
