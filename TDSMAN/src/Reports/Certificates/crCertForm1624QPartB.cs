namespace TDSMAN.Reports.Certificates {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Report class for crCertForm1624QPartB.rpt: the layout is not in this source (the report renders plainly
    /// from its text objects and data, see stubs/CrystalDecisions).
    /// </summary>
    public class crCertForm1624QPartB : ReportClass {
        
        public crCertForm1624QPartB() {
        }

        public override string ResourceName {
            get {
                return "crCertForm1624QPartB.rpt";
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
                return "TDSMAN.Reports.Certificates.crCertForm1624QPartB.rpt";
            }
            set {
                // Do nothing
            }
        }
    }
}
