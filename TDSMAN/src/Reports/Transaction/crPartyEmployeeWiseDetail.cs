namespace TDSMAN.Reports.Transaction {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Report class for crPartyEmployeeWiseDetail.rpt: the layout is not in this source (the report renders plainly
    /// from its text objects and data, see stubs/CrystalDecisions).
    /// </summary>
    public class crPartyEmployeeWiseDetail : ReportClass {
        
        public crPartyEmployeeWiseDetail() {
        }

        public override string ResourceName {
            get {
                return "crPartyEmployeeWiseDetail.rpt";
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
                return "TDSMAN.Reports.Transaction.crPartyEmployeeWiseDetail.rpt";
            }
            set {
                // Do nothing
            }
        }
    }
}
