/*
 * Supplies RptCFSheetja_JP report documents to Crystal Reports through ICachedReport, with caching
 * switched on, database logon data not shared, and the library's default timeout.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;


namespace AccountSys.Report.CFSheet
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedRptCFSheetja_JP : Component, ICachedReport
    {
        public CachedRptCFSheetja_JP()
        {
        }
 
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                // The setters of these three properties discard any value, so each getter always
                // returns its fixed answer.
                return true;
            }
            set
            {
                
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
                
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                
            }
        }

        public virtual ReportDocument CreateReport()
        {
            // Each call builds a new report document and gives it this component's Site.
            RptCFSheetja_JP rptCFSheet = new RptCFSheetja_JP();
           rptCFSheet.Site = base.Site;
           return rptCFSheet;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returning null adds no custom part to the cache key.
            return null;
        }
    }
}
