/*
 * Binds the embedded rptChangePOShipja-JP.rpt layout to a ReportClass and gives named access to
 * its first five sections. The resource name must match the embedded file, because ReportClass
 * loads the layout through it.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;


namespace AccountSys.Report.Change_POShip
{
    public class rptChangePOShipja_JP : ReportClass
    {
        public rptChangePOShipja_JP()
        {
        }
 
        public override string ResourceName
        {
            get
            {
                // Assignments to ResourceName are dropped, so the layout loaded never changes.
                return "rptChangePOShipja-JP.rpt";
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
                // Section1 through Section5 return sections 0 through 4 of the report definition,
                // and they are kept out of the property grid and out of designer serialization.
                return this.ReportDefinition.Sections[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
    }
}
