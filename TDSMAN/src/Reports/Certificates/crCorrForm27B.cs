/*
 * Ties the embedded crCorrForm27B.rpt layout to a Crystal ReportClass and offers typed, positional
 * shortcuts into it. The two resource-name properties name the embedded report. Each SectionN or
 * Parameter_ property indexes the report's Sections or ParameterFields collection by position and
 * casts the item. Instances are created by CreateReport in CachedcrCorrForm27B.
 */
namespace TDSMAN.Reports.Certificates {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;

    /// <summary>
    ///Summary description for crCorrForm27B.
    ///</summary>
    public class crCorrForm27B : ReportClass {
        
        public crCorrForm27B() {
        }

        /// <summary>
        /// The setters on this and the next two properties discard their values, so these names and
        /// the flag cannot be changed by assignment.
        /// </summary>
        public override string ResourceName {
            get {
                return "crCorrForm27B.rpt";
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
        /// Must match the manifest name of the embedded .rpt, which joins the namespace and file
        /// name; renaming either without updating this string breaks the resource lookup.
        /// </summary>
        public override string FullResourceName {
            get {
                return "TDSMAN.Reports.Certificates.crCorrForm27B.rpt";
            }
            set {
                // Do nothing
            }
        }

        /// <summary>
        /// Section1 through Section5 map to indexes 0 to 4 of ReportDefinition.Sections. The layout
        /// must therefore keep at least five sections in this order, and adding or removing one in
        /// the .rpt shifts every accessor after it.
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[2]));
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[3]));
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[4]));
            }
        }

        /// <summary>
        /// This report's single parameter accessor reads index 0. The three correction certificate
        /// reports put txtReportTitle at index 1, after txtCompanyName, so code that fills
        /// parameters by position cannot treat these reports alike.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_txtReportTitle {
            get {
                return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[0]));
            }
        }
    }
}
