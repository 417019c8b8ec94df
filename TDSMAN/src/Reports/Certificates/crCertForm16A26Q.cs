namespace TDSMAN.Reports.Certificates {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Report class for crCertForm16A26Q.rpt: the layout is not in this source (the report renders plainly
    /// from its text objects and data, see stubs/CrystalDecisions).
    /// </summary>
    public class crCertForm16A26Q : ReportClass {
        
        public crCertForm16A26Q() {
        }

        public override string ResourceName {
            get {
                return "crCertForm16A26Q.rpt";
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
                return "TDSMAN.Reports.Certificates.crCertForm16A26Q.rpt";
            }
            set {
                // Do nothing
            }
        }
    }
}
