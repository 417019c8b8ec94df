namespace TDSMAN.Reports.Certificates {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Report class for crITR24QForm1819.rpt: the layout is not in this source (the report renders plainly
    /// from its text objects and data, see stubs/CrystalDecisions).
    /// </summary>
    public class crITR24QForm1819 : ReportClass {
        
        public crITR24QForm1819() {
        }

        public override string ResourceName {
            get {
                return "crITR24QForm1819.rpt";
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
                return "TDSMAN.Reports.Certificates.crITR24QForm1819.rpt";
            }
            set {
                // Do nothing
            }
        }
    }
}
