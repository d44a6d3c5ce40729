// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine). It renders nothing: a
// report document keeps the table and the formula texts it is given, for CrystalReportViewer.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private readonly ReportDefinition reportDefinition = new ReportDefinition();
        private readonly DataDefinition dataDefinition = new DataDefinition();

        public ReportDefinition ReportDefinition
        {
            get { return reportDefinition; }
        }

        public DataDefinition DataDefinition
        {
            get { return dataDefinition; }
        }

        /// <summary>The table last given to SetDataSource; null until then.</summary>
        public DataTable DataSource { get; private set; }

        public void SetDataSource(DataTable dataTable)
        {
            DataSource = dataTable;
        }
    }

    /// <summary>A report class names its layout file; the stand-in does not read it.</summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
    }

    public class ReportDefinition
    {
        private readonly Sections sections = new Sections();

        public Sections Sections
        {
            get { return sections; }
        }
    }

    /// <summary>Without a layout there are no sections to count: each index asked for gets one.</summary>
    public class Sections
    {
        private readonly List<Section> items = new List<Section>();

        public Section this[int index]
        {
            get
            {
                while (items.Count <= index)
                    items.Add(new Section());
                return items[index];
            }
        }
    }

    public class Section
    {
    }

    public class DataDefinition
    {
        private readonly FormulaFieldDefinitions formulaFields = new FormulaFieldDefinitions();

        public FormulaFieldDefinitions FormulaFields
        {
            get { return formulaFields; }
        }
    }

    /// <summary>
    /// Without a layout the formula names are not known beforehand: a name is added the first time
    /// it is asked for, and the fields keep that order.
    /// </summary>
    public class FormulaFieldDefinitions : IEnumerable<FormulaFieldDefinition>
    {
        private readonly List<FormulaFieldDefinition> items = new List<FormulaFieldDefinition>();

        public FormulaFieldDefinition this[string name]
        {
            get
            {
                FormulaFieldDefinition field = items.Find(f => f.Name == name);
                if (field == null)
                {
                    field = new FormulaFieldDefinition(name);
                    items.Add(field);
                }
                return field;
            }
        }

        public IEnumerator<FormulaFieldDefinition> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class FormulaFieldDefinition
    {
        public FormulaFieldDefinition(string name)
        {
            Name = name;
            Text = "";
        }

        public string Name { get; private set; }

        /// <summary>The formula text, e.g. "\"admin\"" (a string) or "{Table.Column}" (a field).</summary>
        public string Text { get; set; }
    }
}
