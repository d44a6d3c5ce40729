// Stand-in for Crystal Reports (CrystalDecisions.Windows.Forms.CrystalReportViewer). It lays out
// no report: it shows the report's formula texts (user, currency, dates...) in a label and the
// report's table in a read-only grid below.
using System.Collections.Generic;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly Label header = new Label();
        private readonly DataGridView grid = new DataGridView();
        private object reportSource;

        public CrystalReportViewer()
        {
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            header.Dock = DockStyle.Top;
            header.AutoSize = true;
            header.Padding = new Padding(4);
            Controls.Add(grid);
            Controls.Add(header);
        }

        public int ActiveViewIndex { get; set; }
        public bool DisplayGroupTree { get; set; }
        public string SelectionFormula { get; set; }
        public string ViewTimeSelectionFormula { get; set; }

        /// <summary>A ReportDocument; its table and formula texts are shown when it is set.</summary>
        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                ReportDocument report = value as ReportDocument;
                grid.DataSource = report == null ? null : report.DataSource;
                header.Text = report == null ? "" : HeaderText(report);
            }
        }

        /// <summary>
        /// "Name: value" for each formula holding a text; formulas that only name a field
        /// ({Table.Column}) or are empty show nothing, the grid shows the fields.
        /// </summary>
        private static string HeaderText(ReportDocument report)
        {
            List<string> parts = new List<string>();
            foreach (FormulaFieldDefinition field in report.DataDefinition.FormulaFields)
            {
                string text = field.Text.Trim();
                if (text.Length == 0 || text.StartsWith("{"))
                    continue;
                parts.Add(field.Name + ": " + text.Trim('"'));
            }
            return string.Join("    ", parts.ToArray());
        }
    }
}
