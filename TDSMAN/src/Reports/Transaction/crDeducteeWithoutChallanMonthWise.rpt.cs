/*
 * Connects the crDeducteeWithoutChallanMonthWise layout to a typed ReportClass and to an
 * ICachedReport factory that builds it. The report has a single grouping level, so its seven
 * sections run: two leading bands, one group header, the band inside the group, one group footer,
 * and two trailing bands. A single title parameter is reached by index. The factory returns a new
 * instance with the factory's Site on every call and fixes the cache settings.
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
    
    public class crDeducteeWithoutChallanMonthWise : ReportClass
    {
        
        public crDeducteeWithoutChallanMonthWise()
        {
        }
        
        public override string ResourceName
        {
            get
            {
                // The setter is empty, so this name cannot be changed from outside the class.
                return "crDeducteeWithoutChallanMonthWise.rpt";
            }
            set
            {
            }
        }
        
        public override bool NewGenerator
        {
            get
            {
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
                // Has to follow the assembly's naming for embedded resources: namespace, then
                // folder, then file name.
                return "TDSMAN.Reports.Transaction.crDeducteeWithoutChallanMonthWise.rpt";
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
                // Indexes 0 and 1 are the two sections before the group header.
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
                // The only group header, at index 2. The single group gives the layout one header
                // and one footer around the band at index 3.
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                // Lies between GroupHeaderSection1 (2) and GroupFooterSection1 (4), so it repeats
                // inside each group.
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get
            {
                // The group footer sits at index 4, right after the inner band, and closes each
                // group.
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                // 6 is the highest index used, so the layout must hold at least seven sections. A
                // second group would move this section to index 8.
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_txtReportTitle
        {
            get
            {
                // Index 0 is the title. This is the only parameter the report class exposes.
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
    public class CachedcrDeducteeWithoutChallanMonthWise : Component, ICachedReport
    {
        public CachedcrDeducteeWithoutChallanMonthWise()
        {
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Lets the cache hold instances of this report. Writes to the property are ignored.
            get { return true; }
            set { }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Logon information stays with each report rather than being shared.
            get { return false; }
            set { }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // Uses the library's default lifetime for cached entries.
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }
        
        public virtual ReportDocument CreateReport()
        {
            // Builds a new report on each call and passes on this component's Site so both sit in
            // the same container.
            ReportDocument rpt = new TDSMAN.Reports.Transaction.crDeducteeWithoutChallanMonthWise();
            ((System.ComponentModel.Component)(rpt)).Site = Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returning null gives the cache no key of its own that is derived from the request.
            String key = null;
            return key;
        }
    }
}
