// Stand-in for Crystal Reports' shared types (CrystalDecisions.Shared) and cached-report source
// (CrystalDecisions.ReportSource): only what the generated report wrappers and the export name.
using System;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Shared
{
    /// <summary>A report's parameter field, as the generated <c>Parameter_*</c> properties hand it out.</summary>
    public interface IParameterField { }

    /// <summary>Named only as the owner type of the wrappers' toolbox bitmap.</summary>
    public class ExportOptions { }

    public enum ExportFormatType
    {
        PortableDocFormat
    }

    /// <summary>The request a cached report's key may be made from.</summary>
    public class RequestContext { }
}

namespace CrystalDecisions.ReportSource
{
    using CrystalDecisions.Shared;

    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }

    public static class CachedReportConstants
    {
        /// <summary>This stand-in keeps no cache; the wrappers only hand this value back.</summary>
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
    }
}
