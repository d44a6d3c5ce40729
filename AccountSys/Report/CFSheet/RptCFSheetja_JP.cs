/*
 * Wraps the embedded report layout named by ResourceName as a ReportClass and exposes its first
 * five sections as named properties. ReportClass loads the layout by that resource name, so the
 * string must match the embedded .rpt file.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;


namespace AccountSys.Report.CFSheet
{
    public class RptCFSheetja_JP : ReportClass
    {
        public RptCFSheetja_JP()
        {
        }

        public override string ResourceName
        {
            get
            {
                // The setter ignores assignments, so this class always loads this one resource.
                return "RptCFSheetja-JP.rpt";
            }
            set
            {
                
            }
        }
  
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                // Section1 to Section5 map in order to indices 0 to 4 of the report definition's
                // sections, and they are hidden from the property grid and from designer
                // serialization.
                return this.ReportDefinition.Sections[0];
            }
        }
  
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
  
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
   
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
    }
}
