using CrystalDecisions.CrystalReports.Engine;

namespace AccountSys.Report.Balance
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Shared;

	public class RptBalance : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public RptBalance()
		{
		}

		public override string ResourceName
		{
			get
			{
				// Name of the embedded layout the report engine loads. The setter ignores
				// assignments, so this name always holds.
				return "RptBalance.rpt";
			}
			set
			{
				// do nothing
			}
		}
		
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.BrowsableAttribute(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				// Section1 to Section5 map to indexes 0 to 4 in layout order. These properties
				// assume the layout defines at least five sections.
				return this.ReportDefinition.Sections[0];
			}
		}
		
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.BrowsableAttribute(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}
		
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.BrowsableAttribute(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}
		
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.BrowsableAttribute(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}
		
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.BrowsableAttribute(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}
	}
	
	[global::System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedRptBalance : System.ComponentModel.Component, ICachedReport
	{
		
		public CachedRptBalance()
		{
		}

		/// <summary>
		/// Indicates if the report should be cached.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.BrowsableAttribute(false)]
		public virtual bool IsCacheable
		{
			get
			{
				// Caching is always on. The setter ignores assignments.
				return true;
			}
			set
			{
				// do nothing
			}
		}
		
		/// <summary>
		/// Indicates if	 the CachedReport object can be shared among different users.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.BrowsableAttribute(false)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				// False keeps a cached copy from being shared between users with different
				// database logons. Assignments are ignored.
				return false;
			}
			set
			{
				// do nothing
			}
		}

		/// <summary>
		/// The time limit that the cache is kept. 
		/// When the cache is expired, the report gets automatically refreshed.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.BrowsableAttribute(false)]
		public virtual System.TimeSpan CacheTimeOut
		{
			get
			{
				// The timeout is fixed to the library default. Assignments are ignored.
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
				// do nothing
			}
		}

		/// <summary>
		/// Creates an instance of the Report Document.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			// Each call builds a new document, so callers never share one instance through this
			// method.
			RptBalance rpt = new RptBalance();

			// Passes this component's site so the report joins the same container as the component
			// that created it.
			rpt.Site = this.Site;

			return rpt;
		}

		/// <summary>
		/// Returns a customized cache key that is used to uniquely identify 
		/// a cached report.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Returning null leaves key generation to the caching system. A custom key must
			// distinguish every variant of the report's contents.
			string key = null;
			//
			// The default is to let system generate the cache key.
			// NOTE: If you do return a cache key, you must ensure that
			//		 it uniquely identifies the cached version of the report!
			//		 Otherwise, you may not get back the correct contents
			//		 for the report.
			//
			return key;
		}
	}
}
