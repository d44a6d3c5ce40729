/*
 * Hands out rptChangePOShipja_JP report documents through ICachedReport so that Crystal Reports
 * may cache them, with logon data kept per report and the library's default timeout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;


namespace AccountSys.Report.Change_POShip
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedrptChangePOShipja_JP : Component, ICachedReport
    {
        public CachedrptChangePOShipja_JP()
        {
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                // These getters return fixed values and the empty setters throw away anything
                // assigned.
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
            // Each call returns a fresh report document given this component's Site.
            rptChangePOShipja_JP rptChangePOShip = new rptChangePOShipja_JP();
            rptChangePOShip.Site = Site;
            return rptChangePOShip;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // A null result means no custom key is added when the report is cached.
            return null;
        }
    }
}
