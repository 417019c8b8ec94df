namespace TDSMAN.Reports.Transaction {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Report class for crShortDeduction.rpt: the layout is not in this source (the report renders plainly
    /// from its text objects and data, see stubs/CrystalDecisions).
    /// </summary>
    public class crShortDeduction : ReportClass {
        
        public crShortDeduction() {
        }

        public override string ResourceName {
            get {
                return "crShortDeduction.rpt";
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
                return "TDSMAN.Reports.Transaction.crShortDeduction.rpt";
            }
            set {
                // Do nothing
            }
        }
    }
}
