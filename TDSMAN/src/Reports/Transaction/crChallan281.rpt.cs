/*
 * Binds an embedded Crystal Reports layout to a typed report class and to a factory that produces
 * it for the report cache. crChallan281 names its .rpt resource and reaches the layout's sections
 * and parameter fields by fixed position, not by name. CachedcrChallan281 builds a fresh
 * crChallan281 on each request and fixes the cache policy: cacheable, no shared database logon,
 * the library's default timeout and no custom key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using Section = CrystalDecisions.CrystalReports.Engine.Section;
namespace TDSMAN.Reports.Transaction
{
    public class crChallan281 : ReportClass
    {
        public crChallan281()
        {
        }

        public override string ResourceName
        {
            // The setter discards any assigned value, so the resource name cannot be changed at
            // run time.
            get { return "crChallan281.rpt"; }
            set { }
        }
        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get
            {
                // The manifest resource name of an embedded file is built from the namespace, the
                // folder and the file name, so this string has to change if the .rpt file is moved
                // or renamed.
                return "TDSMAN.Reports.Transaction.crChallan281.rpt";
            }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            // Sections are reached by index, so these five accessors rely on the layout keeping at
            // least five sections (indexes 0 to 4) in their current order.
            get { return ReportDefinition.Sections[0]; }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get { return ReportDefinition.Sections[2]; }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get { return ReportDefinition.Sections[3]; }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get { return ReportDefinition.Sections[4]; }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_txtCompanyName
        {
            // Parameters are positional too: index 0 is read as company name, 1 as report title
            // and 2 as branch. Reordering the parameters in the layout would make these properties
            // return the wrong fields without any error.
            get { return DataDefinition.ParameterFields[0]; }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_txtReportTitle
        {
            get { return DataDefinition.ParameterFields[1]; }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_txtBranch
        {
            get { return DataDefinition.ParameterFields[2]; }
        }
    }

    [System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedcrChallan281 : System.ComponentModel.Component
        , CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedcrChallan281()
        {
        }
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Returning true lets the cache keep instances built by CreateReport. All three policy
            // setters ignore writes, so the values are fixed.
            get { return true; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // false means each cached report keeps its own database logon information instead of
            // sharing it.
            get { return false; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            // Uses the library's default cache lifetime rather than a TimeSpan specific to this
            // report.
            get { return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            // A new report is built on every call. Copying this component's Site onto it places
            // the report in the same container as the factory.
            crChallan281 rpt = new crChallan281();
            ((System.ComponentModel.Component)rpt).Site = Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            // null supplies no key of its own that is derived from the request.
            string key = null;
            return key;
        }
    }
}
