namespace TDSMAN.Reports.Certificates {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Report class for crForm27A.rpt: the layout is not in this source (the report renders plainly
    /// from its text objects and data, see stubs/CrystalDecisions).
    /// </summary>
    public class crForm27A : ReportClass {
        
        public crForm27A() {
        }

        public override string ResourceName {
            get {
                return "crForm27A.rpt";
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
                return "TDSMAN.Reports.Certificates.crForm27A.rpt";
            }
            set {
                // Do nothing
            }
        }
    }
}
