namespace TDSMAN.Reports.Certificates {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Report class for crCertForm16A27Q.rpt: the layout is not in this source (the report renders plainly
    /// from its text objects and data, see stubs/CrystalDecisions).
    /// </summary>
    public class crCertForm16A27Q : ReportClass {
        
        public crCertForm16A27Q() {
        }

        public override string ResourceName {
            get {
                return "crCertForm16A27Q.rpt";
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
                return "TDSMAN.Reports.Certificates.crCertForm16A27Q.rpt";
            }
            set {
                // Do nothing
            }
        }
    }
}
