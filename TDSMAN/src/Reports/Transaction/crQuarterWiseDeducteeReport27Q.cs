namespace TDSMAN.Reports.Transaction {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Report class for crQuarterWiseDeducteeReport27Q.rpt: the layout is not in this source (the report renders plainly
    /// from its text objects and data, see stubs/CrystalDecisions).
    /// </summary>
    public class crQuarterWiseDeducteeReport27Q : ReportClass {
        
        public crQuarterWiseDeducteeReport27Q() {
        }

        public override string ResourceName {
            get {
                return "crQuarterWiseDeducteeReport27Q.rpt";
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
                return "TDSMAN.Reports.Transaction.crQuarterWiseDeducteeReport27Q.rpt";
            }
            set {
                // Do nothing
            }
        }
    }
}
