namespace TDSMAN.Reports.Certificates {
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Report class for crITR26Q27Q27EQForm.rpt: the layout is not in this source (the report renders plainly
    /// from its text objects and data, see stubs/CrystalDecisions).
    /// </summary>
    public class crITR26Q27Q27EQForm : ReportClass {
        
        public crITR26Q27Q27EQForm() {
        }

        public override string ResourceName {
            get {
                return "crITR26Q27Q27EQForm.rpt";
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
                return "TDSMAN.Reports.Certificates.crITR26Q27Q27EQForm.rpt";
            }
            set {
                // Do nothing
            }
        }
    }
}
