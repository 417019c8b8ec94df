namespace TDSMAN.Reports.Transaction {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Report class for crShortDeductionSD.rpt: the layout is not in this source (the report renders plainly
    /// from its text objects and data, see stubs/CrystalDecisions).
    /// </summary>
    public class crShortDeductionSD : ReportClass {
        
        public crShortDeductionSD() {
        }

        public override string ResourceName {
            get {
                return "crShortDeductionSD.rpt";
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
                return "TDSMAN.Reports.Transaction.crShortDeductionSD.rpt";
            }
            set {
                // Do nothing
            }
        }
    }
}
