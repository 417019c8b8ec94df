/*
 * Wraps the crCorrForm27B report for the Crystal Reports ICachedReport interface. Each
 * CreateReport call builds a fresh crCorrForm27B that carries this component's site. Fixed
 * property values mark the report as cacheable, turn off sharing of database logon information and
 * use the library's default cache timeout. Every setter discards its value, so these settings
 * cannot be changed by assignment.
 */
namespace TDSMAN.Reports.Certificates {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using CrystalDecisions.CrystalReports.Engine;
    
    
    /// <summary>
    ///Summary description for crCorrForm27B.
    ///</summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedcrCorrForm27B : Component, ICachedReport {
        
        public CachedcrCorrForm27B() {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            // Assigned values are dropped, so callers always read true.
            set {
                // Do nothing
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
                // Do nothing
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
                // Do nothing
            }
        }

        public virtual ReportDocument CreateReport() {
            crCorrForm27B rpt = new crCorrForm27B();
            // The new report takes this component's Site, so it joins the same container context;
            // an unsited wrapper hands on null.
            rpt.Site = this.Site;

            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // No custom key is built and the request argument is never read, so every call returns
            // null.
            string key = null;

            return key;
        }
    }
}
