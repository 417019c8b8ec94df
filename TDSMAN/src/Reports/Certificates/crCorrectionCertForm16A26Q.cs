/*
 * Ties the embedded crCorrectionCertForm16A26Q.rpt layout to a Crystal ReportClass and gives typed
 * access to twelve sections and four parameters by position. The resource-name properties select
 * the embedded report. The section accessors read ReportDefinition.Sections at indexes 0 through
 * 11, and the parameter accessors read DataDefinition.ParameterFields at indexes 0 through 3,
 * casting each item. The numbers in the group section names do not follow their positions, so the
 * index in each getter decides which section comes back. CreateReport in
 * CachedcrCorrectionCertForm16A26Q builds the instances.
 */
namespace TDSMAN.Reports.Certificates {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;

    /// <summary>
    ///Summary description for crCorrectionCertForm16A26Q.
    ///</summary>
    public class crCorrectionCertForm16A26Q : ReportClass {
        
        public crCorrectionCertForm16A26Q() {
        }

        /// <summary>
        /// Setters here and on the next two properties store nothing, so the resource names and
        /// NewGenerator stay fixed.
        /// </summary>
        public override string ResourceName {
            get {
                return "crCorrectionCertForm16A26Q.rpt";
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
        /// Must equal the embedded resource's namespace-qualified manifest name; moving the .rpt or
        /// renaming the namespace without changing this string breaks the lookup.
        /// </summary>
        public override string FullResourceName {
            get {
                return "TDSMAN.Reports.Certificates.crCorrectionCertForm16A26Q.rpt";
            }
            set {
                // Do nothing
            }
        }

        /// <summary>
        /// Section1 and Section2 hold indexes 0 and 1, ahead of the four group headers.
        /// </summary>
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
        /// GroupHeaderSection1 sits at index 2, but GroupHeaderSection5 is at 3,
        /// GroupHeaderSection6 at 4 and GroupHeaderSection3 at 5. The numeral in a name therefore
        /// says nothing about position, and reordering groups in the .rpt quietly retargets these
        /// getters.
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
        /// Index 6 lies between the last group header and the first group footer.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[6]));
            }
        }

        /// <summary>
        /// The group footers follow at indexes 7, 8 and 9, in the name order 1, 4, 3.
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
        /// Only this layout has a third group footer. The 16A27Q and 27D27EQ reports lack it, so
        /// their Section4 and Section5 sit at 9 and 10 instead of 10 and 11 as here.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[9]));
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[10]));
            }
        }

        /// <summary>
        /// Index 11 is the last of the twelve sections, so this getter needs the layout to keep at
        /// least twelve.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[11]));
            }
        }

        /// <summary>
        /// The parameter getters read ParameterFields by position 0 to 3, so the .rpt must list
        /// txtCompanyName first, then txtReportTitle, txtBranch and the fourth parameter.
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
        /// Index 3 is returned as an IParameterField like the others; nothing in this class assigns
        /// its value.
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
