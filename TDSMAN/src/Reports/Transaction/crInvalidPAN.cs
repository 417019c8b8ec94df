namespace TDSMAN.Reports.Transaction {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Report class for crInvalidPAN.rpt: the layout is not in this source (the report renders plainly
    /// from its text objects and data, see stubs/CrystalDecisions).
    /// </summary>
    public class crInvalidPAN : ReportClass {
        
        public crInvalidPAN() {
        }

        public override string ResourceName {
            get {
                return "crInvalidPAN.rpt";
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
                return "TDSMAN.Reports.Transaction.crInvalidPAN.rpt";
            }
            set {
                // Do nothing
            }
        }
    }
}
