namespace TDSMAN.Reports.Transaction {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Report class for crQuarterWiseDeducteeReport26Q.rpt: the layout is not in this source (the report renders plainly
    /// from its text objects and data, see stubs/CrystalDecisions).
    /// </summary>
    public class crQuarterWiseDeducteeReport26Q : ReportClass {
        
        public crQuarterWiseDeducteeReport26Q() {
        }

        public override string ResourceName {
            get {
                return "crQuarterWiseDeducteeReport26Q.rpt";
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
                return "TDSMAN.Reports.Transaction.crQuarterWiseDeducteeReport26Q.rpt";
            }
            set {
                // Do nothing
            }
        }
    }
}
