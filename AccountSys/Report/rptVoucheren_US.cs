/*
 * Wraps a Crystal Reports layout loaded by embedded resource name and exposes its seven sections
 * by position. A companion component acts as a cache-aware factory: a report host asks it for a
 * report, and it builds a fresh rptVoucheren_US that takes on the component's own Site. Caching is
 * switched on with the library's default timeout, database logon info is not shared, and no custom
 * cache key is supplied.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace AccountSys.Report
{
	public class rptVoucheren_US : ReportClass
	{
		public rptVoucheren_US() : base()
		{
		}
		
		/// <summary>
		/// The setter ignores assignments, so the report always loads the same .rpt resource.
		/// </summary>
		public override string ResourceName
		{
            get
            {
                return "rptVoucheren-US.rpt";
            }
            set
            {
                // Do Nothing
            }
		}
	
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			get
			{
                // Each section property indexes ReportDefinition.Sections by position 0 to 6, so
                // adding, removing or reordering sections in the .rpt layout changes which section
                // each property returns.
                return ReportDefinition.Sections[0];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2
		{
			get
			{
                return ReportDefinition.Sections[1];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection1
		{
			get
			{
                return ReportDefinition.Sections[2];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section DetailSection8
		{
			get
			{
                return ReportDefinition.Sections[3];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection1
		{
			get
			{
                return ReportDefinition.Sections[4];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get
			{
                return ReportDefinition.Sections[5];
			}
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get
			{
                return ReportDefinition.Sections[6];
			}
		}
	}


    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedrptVoucheren_US : System.ComponentModel.Component, ICachedReport
	{
		public CachedrptVoucheren_US()
		{
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable 
		{ 
			get 
			{ 
				return true; 
			}
			// Assignments are discarded, so IsCacheable always reads true; the two properties
			// below behave the same way.
			set { }
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo 
		{ 
			get 
			{ 
				return false; 
			}
			set { }
		}
		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut 
		{ 
			get 
			{ 
				return CachedReportConstants.DEFAULT_TIMEOUT; 
			}
			set { }
		}
		
		public virtual ReportDocument CreateReport()
		{
            rptVoucheren_US rpt = new rptVoucheren_US();
            // The new report is placed in the same component site as this factory.
            rpt.Site = this.Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// No key is built from the request, so null is returned for every request.
			string key = null;

			return key;
		}
	}
}
