/*
 * Ties the crDeducteeWithoutChallanDeducteeWise layout to a typed ReportClass and to a matching
 * ICachedReport factory. The report class reaches eleven sections by position: two leading bands,
 * three nested group headers, one band between the headers and footers, the three footers in
 * reverse order, and two trailing bands. It also exposes one parameter field, for the title. The
 * cached companion creates a new report on each call, gives it its own Site, and declares a fixed
 * cache policy.
 */
namespace TDSMAN.Reports.Transaction
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Resources;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using Section = CrystalDecisions.CrystalReports.Engine.Section;
    
    public class crDeducteeWithoutChallanDeducteeWise : ReportClass
    {
        
        public crDeducteeWithoutChallanDeducteeWise()
        {
        }
        
        public override string ResourceName
        {
            get
            {
                // The file name of the embedded layout. The empty setter means an assigned value
                // is silently ignored.
                return "crDeducteeWithoutChallanDeducteeWise.rpt";
            }
            set
            {
            }
        }
        
        public override bool NewGenerator
        {
            get
            {
                // Always reports true. Writes are ignored like the other overridden properties.
                return true;
            }
            set
            {
            }
        }
        
        public override string FullResourceName
        {
            get
            {
                // Has to match the manifest name of the .rpt that is embedded in this assembly,
                // which is built from the namespace, the folder and the file name.
                return "TDSMAN.Reports.Transaction.crDeducteeWithoutChallanDeducteeWise.rpt";
            }
            set
            {
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                // Indexes 0 and 1 come before the first group header, so the layout must begin
                // with two sections that are not group sections.
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get
            {
                // The group headers take indexes 2, 3 and 4, from the outermost group to the
                // innermost.
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection3
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                // Index 5 lies between the innermost header (4) and the innermost footer (6). If
                // another group is added, it gains one header and one footer, and this band moves
                // from 5 to 6.
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection3
        {
            get
            {
                // The footers appear in reverse order. GroupFooterSection3 at index 6 closes the
                // innermost group, GroupFooterSection2 at 7 comes next, and GroupFooterSection1 at
                // 8 closes the outermost.
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection2
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[9];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                // 10 is the highest index used, so the layout needs at least eleven sections. If
                // one more group is added, Section4 and Section5 move from 9 and 10 to 11 and 12.
                return this.ReportDefinition.Sections[10];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_txtReportTitle
        {
            get
            {
                // The title is the only parameter, at index 0. Unlike crChallan281, there are no
                // company or branch parameters to fill.
                return this.DataDefinition.ParameterFields[0];
            }
        }
    }
}
namespace TDSMAN.Reports.Transaction
{
    using System;
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;

    [global::System.Drawing.ToolboxBitmapAttribute(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedcrDeducteeWithoutChallanDeducteeWise : Component, ICachedReport
    {
        public CachedcrDeducteeWithoutChallanDeducteeWise()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Marks the instances from CreateReport as cacheable. The setter ignores writes.
            get { return true; }
            set { }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Cached copies do not share database logon information.
            get { return false; }
            set { }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // Keeps entries for the library's default time rather than a custom duration.
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }
        
        public virtual ReportDocument CreateReport()
        {
            // The variable is typed as the ReportDocument base. Callers need a cast to reach the
            // section and parameter properties.
            ReportDocument rpt = new TDSMAN.Reports.Transaction.crDeducteeWithoutChallanDeducteeWise();
            ((System.ComponentModel.Component)(rpt)).Site = Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // No custom key is derived from the RequestContext.
            String key = null;
            return key;
        }
    }
}
