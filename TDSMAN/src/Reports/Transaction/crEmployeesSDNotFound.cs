namespace TDSMAN.Reports.Transaction {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Report class for crEmployeesSDNotFound.rpt: the layout is not in this source (the report renders plainly
    /// from its text objects and data, see stubs/CrystalDecisions).
    /// </summary>
    public class crEmployeesSDNotFound : ReportClass {
        
        public crEmployeesSDNotFound() {
        }

        public override string ResourceName {
            get {
                return "crEmployeesSDNotFound.rpt";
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
                return "TDSMAN.Reports.Transaction.crEmployeesSDNotFound.rpt";
            }
            set {
                // Do nothing
            }
        }
    }
}
