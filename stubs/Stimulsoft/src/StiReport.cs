// Stand-in for Stimulsoft Reports (Stimulsoft.Report: StiReport, its dictionary of variables and
// StiExpression; a vendor library no registry serves). It reads no .mrt template: Load only records
// the file, Variables holds the values the program sets, RegData keeps the data the program
// registers, and StiViewerControl shows them. Only the members the tree calls.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Dictionary;

namespace Stimulsoft.Report.Components
{
    public class StiExpression
    {
        public string Value { get; set; }
    }
}

namespace Stimulsoft.Report.Dictionary
{
    public class StiVariable : StiExpression
    {
        public StiVariable(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>Report variables by name; a name not yet in the list is added when first read.</summary>
    public class StiVariablesCollection : IEnumerable<StiVariable>
    {
        private readonly List<StiVariable> items = new List<StiVariable>();

        public StiVariable this[string name]
        {
            get
            {
                StiVariable variable = items.Find(v => v.Name == name);
                if (variable == null)
                {
                    variable = new StiVariable(name);
                    items.Add(variable);
                }
                return variable;
            }
        }

        public int Count { get { return items.Count; } }

        public bool Contains(string name)
        {
            return items.Exists(v => v.Name == name);
        }

        public IEnumerator<StiVariable> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class StiDictionary
    {
        public StiVariablesCollection Variables { get; } = new StiVariablesCollection();
    }
}

namespace Stimulsoft.Report
{
    public class StiReport
    {
        private readonly List<DataSet> data = new List<DataSet>();

        public StiDictionary Dictionary { get; } = new StiDictionary();

        /// <summary>The template file last loaded.</summary>
        public string ReportFile { get; private set; }

        public bool IsRendered { get; private set; }

        /// <summary>The data sets registered, in order.</summary>
        public IList<DataSet> RegisteredData { get { return data.AsReadOnly(); } }

        public void Load(string path)
        {
            ReportFile = path;
            IsRendered = false;
        }

        public void RegData(DataSet dataSet)
        {
            if (dataSet != null)
                data.Add(dataSet);
        }

        public void Render()
        {
            IsRendered = true;
        }
    }
}
