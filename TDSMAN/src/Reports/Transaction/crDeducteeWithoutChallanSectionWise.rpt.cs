/*
 * Maps the crDeducteeWithoutChallanSectionWise layout to a typed ReportClass and pairs it with an
 * ICachedReport factory. The layout has two nested groups, so its nine sections run: two leading
 * bands, header 1, header 2, the inner band, footer 2, footer 1, and two trailing bands. The title
 * is the one parameter field. The factory creates a new instance per call, passes on its Site, and
 * declares fixed cache settings.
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
    
    public class crDeducteeWithoutChallanSectionWise : ReportClass
    {
        
        public crDeducteeWithoutChallanSectionWise()
        {
        }
        
        public override string ResourceName
        {
            get
            {
                // Short name of the embedded layout. Assignments through the empty setter have no
                // effect.
                return "crDeducteeWithoutChallanSectionWise.rpt";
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
                // Has to follow the embedded-resource naming of namespace, folder and file name,
                // or the class would point at a resource that is not there.
                return "TDSMAN.Reports.Transaction.crDeducteeWithoutChallanSectionWise.rpt";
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
                // Indexes 0 and 1 are the bands that come before any group header.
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
                // The outer group header at index 2. It opens before the inner header at 3.
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2
        {
            get
            {
                // The inner group header at index 3. It sits directly before the band that repeats
                // inside both groups.
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                // Index 4 lies between the inner header (3) and the inner footer (5).
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection2
        {
            get
            {
                // The footers close in reverse order: the inner footer at index 5 comes first,
                // then the outer footer at 6.
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get
            {
                // The outer group footer at index 6 closes the grouping that GroupHeaderSection1
                // opened at index 2.
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                // 8 is the highest index used, so the layout needs at least nine sections. A third
                // group would shift Section4 and Section5 from 7 and 8 to 9 and 10.
                return this.ReportDefinition.Sections[8];
            }
        }
        
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_txtReportTitle
        {
            get
            {
                // The report title is the only parameter, at position 0.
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
    public class CachedcrDeducteeWithoutChallanSectionWise : Component, ICachedReport
    {
        public CachedcrDeducteeWithoutChallanSectionWise()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Instances from CreateReport may be cached. The setter ignores writes, so this value
            // is fixed.
            get { return true; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Each cached report keeps its own database logon information.
            get { return false; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // Uses the library's default cache lifetime.
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        public virtual ReportDocument CreateReport()
        {
            // Builds a new instance on each call and assigns this component's Site to it before
            // returning it.
            ReportDocument rpt = new TDSMAN.Reports.Transaction.crDeducteeWithoutChallanSectionWise();
            ((System.ComponentModel.Component)(rpt)).Site = Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Provides no key based on the request.
            String key = null;
            return key;
        }
    }
}
