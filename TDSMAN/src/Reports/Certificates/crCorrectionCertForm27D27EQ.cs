/*
 * Ties the embedded crCorrectionCertForm27D27EQ.rpt layout to a Crystal ReportClass and offers
 * positional getters for eleven sections and four parameters. The resource-name properties point
 * at the embedded report. Section getters index ReportDefinition.Sections from 0 to 10, and
 * parameter getters index DataDefinition.ParameterFields from 0 to 3, casting each item. The
 * layout order matches crCorrectionCertForm16A27Q position for position, so code indexing one
 * report by position reads the same slots in the other. Instances come from CreateReport in
 * CachedcrCorrectionCertForm27D27EQ.
 */
namespace TDSMAN.Reports.Certificates {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;

    /// <summary>
    ///Summary description for crCorrectionCertForm27D27EQ.
    ///</summary>
    public class crCorrectionCertForm27D27EQ : ReportClass {
        
        public crCorrectionCertForm27D27EQ() {
        }

        /// <summary>
        /// Setters on this and the following two properties keep nothing, so the returned constants
        /// cannot be altered.
        /// </summary>
        public override string ResourceName {
            get {
                return "crCorrectionCertForm27D27EQ.rpt";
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

        /// <summary>
        /// Has to stay equal to the embedded .rpt's namespace-qualified manifest name; renaming the
        /// namespace or file without editing it breaks the lookup.
        /// </summary>
        public override string FullResourceName {
            get {
                return "TDSMAN.Reports.Certificates.crCorrectionCertForm27D27EQ.rpt";
            }
            set {
                // Do nothing
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[0]));
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[1]));
            }
        }

        /// <summary>
        /// Group headers fill indexes 2 through 5 in the name order 1, 5, 6, 3; the getter's index,
        /// not its numeral, picks the section.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[2]));
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection5 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[3]));
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection6 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[4]));
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[5]));
            }
        }

        /// <summary>
        /// Index 6 falls between the group headers and the two group footers.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[6]));
            }
        }

        /// <summary>
        /// Footers sit at indexes 7 and 8 only, with no third footer as in the 16A26Q layout.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[7]));
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection4 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[8]));
            }
        }

        /// <summary>
        /// Because of that, Section4 is index 9 and Section5 is index 10 here, one lower than in
        /// 16A26Q.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[9]));
            }
        }

        /// <summary>
        /// As the eleventh and last section, this getter needs the layout to keep at least eleven
        /// sections in this order.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[10]));
            }
        }

        /// <summary>
        /// Parameter getters index ParameterFields by position, so the .rpt must keep
        /// txtCompanyName at 0, txtReportTitle at 1 and txtBranch at 2.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_txtCompanyName {
            get {
                return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[0]));
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_txtReportTitle {
            get {
                return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[1]));
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_txtBranch {
            get {
                return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[2]));
            }
        }

        /// <summary>
        /// The fourth parameter at index 3 is exposed like the rest; this class never assigns it a
        /// value.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_crSubRptAnnextureSummaryOfPayment_Deductee_Section {
            get {
                return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[3]));
            }
        }
    }
}
