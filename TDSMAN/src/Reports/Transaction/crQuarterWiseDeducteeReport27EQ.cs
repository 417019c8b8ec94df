namespace TDSMAN.Reports.Transaction {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Report class for crQuarterWiseDeducteeReport27EQ.rpt: the layout is not in this source (the report renders plainly
    /// from its text objects and data, see stubs/CrystalDecisions).
    /// </summary>
    public class crQuarterWiseDeducteeReport27EQ : ReportClass {
        
        public crQuarterWiseDeducteeReport27EQ() {
        }

        public override string ResourceName {
            get {
                return "crQuarterWiseDeducteeReport27EQ.rpt";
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
                return "TDSMAN.Reports.Transaction.crQuarterWiseDeducteeReport27EQ.rpt";
            }
            set {
                // Do nothing
            }
        }
    }
}
