// Stand-in for Crystal Reports' engine (CrystalDecisions.CrystalReports.Engine): a report keeps the
// text set on its named text objects, its parameter fields, its data tables and its sub-reports, and
// renders them plainly (no .rpt layout is read: sections, objects and parameters come into being
// when first asked for).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private readonly string subreportName;
        private ReportDefinition reportDefinition = new ReportDefinition();
        private DataDefinition dataDefinition = new DataDefinition();
        private readonly List<DataTable> tables = new List<DataTable>();
        private readonly Dictionary<string, ReportDocument> subreports =
            new Dictionary<string, ReportDocument>(StringComparer.OrdinalIgnoreCase);

        public ReportDocument() { }

        private ReportDocument(string subreportName) { this.subreportName = subreportName; }

        public ReportDefinition ReportDefinition { get { return reportDefinition; } }

        public DataDefinition DataDefinition { get { return dataDefinition; } }

        internal virtual string Title { get { return subreportName ?? GetType().Name; } }

        public ReportDocument OpenSubreport(string subreportName)
        {
            ReportDocument sub;
            if (!subreports.TryGetValue(subreportName, out sub))
                subreports.Add(subreportName, sub = new ReportDocument(subreportName));
            return sub;
        }

        public void SetDataSource(DataTable dataTable)
        {
            tables.Clear();
            tables.Add(dataTable);
        }

        public void SetDataSource(DataSet dataSet)
        {
            tables.Clear();
            tables.AddRange(dataSet.Tables.Cast<DataTable>());
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            // formatType is ignored in this stub: every export is a plain A4 PDF with half-inch
            // margins, unlike Crystal Reports, which writes the format asked for, such as Excel or
            // Word.
            File.WriteAllBytes(fileName, PlainPdf.Render(WriteTo, iTextSharp.text.PageSize.A4, 36, 36, 36, 36));
        }

        /// <summary>Unloads the report: text, parameters, data and sub-reports are dropped.</summary>
        public void Close()
        {
            reportDefinition = new ReportDefinition();
            dataDefinition = new DataDefinition();
            tables.Clear();
            subreports.Clear();
        }

        internal void WriteTo(IPlainWriter writer)
        {
            writer.Heading(Title);
            foreach (TextObject text in reportDefinition.AllObjects().OfType<TextObject>())
                if (!string.IsNullOrEmpty(text.Text)) writer.Line(text.Text);
            foreach (DataTable table in tables) writer.Table(table);
            foreach (ReportDocument sub in subreports.Values) sub.WriteTo(writer);
        }
    }

    /// <summary>Base of the generated report classes, which name their layout resource.</summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }

        public virtual bool NewGenerator { get; set; }

        public virtual string FullResourceName { get; set; }

        internal override string Title
        {
            get { return string.IsNullOrEmpty(ResourceName) ? base.Title : Path.GetFileNameWithoutExtension(ResourceName); }
        }
    }

    public class ReportDefinition
    {
        private readonly Sections sections = new Sections();
        private readonly ReportObjects reportObjects;

        internal ReportDefinition() { reportObjects = new ReportObjects(this); }

        public Sections Sections { get { return sections; } }

        /// <summary>Objects of every section by name; a name found in no section is kept here.</summary>
        public ReportObjects ReportObjects { get { return reportObjects; } }

        internal IEnumerable<ReportObject> AllObjects()
        {
            return reportObjects.Own.Concat(sections.All.SelectMany(s => s.ReportObjects.Own));
        }

        internal ReportObject FindInSections(string name)
        {
            return sections.All.Select(s => s.ReportObjects.Find(name)).FirstOrDefault(o => o != null);
        }
    }

    public class Sections
    {
        private readonly SortedDictionary<int, Section> sections = new SortedDictionary<int, Section>();

        internal Sections() { }

        public Section this[int index]
        {
            get
            {
                if (index < 0) throw new ArgumentOutOfRangeException("index");
                Section section;
                if (!sections.TryGetValue(index, out section)) sections.Add(index, section = new Section());
                return section;
            }
        }

        internal IEnumerable<Section> All { get { return sections.Values; } }
    }

    public class Section
    {
        private readonly ReportObjects reportObjects = new ReportObjects(null);

        internal Section() { }

        public ReportObjects ReportObjects { get { return reportObjects; } }
    }

    public class ReportObjects
    {
        private readonly ReportDefinition whole;
        private readonly List<ReportObject> own = new List<ReportObject>();

        internal ReportObjects(ReportDefinition whole) { this.whole = whole; }

        /// <summary>The object of that name; a text object is added under it the first time.</summary>
        public ReportObject this[string name]
        {
            get
            {
                ReportObject found = Find(name) ?? (whole == null ? null : whole.FindInSections(name));
                if (found == null) own.Add(found = new TextObject(name));
                return found;
            }
        }

        internal IEnumerable<ReportObject> Own { get { return own; } }

        internal ReportObject Find(string name)
        {
            return own.Find(o => string.Equals(o.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    public abstract class ReportObject
    {
        internal ReportObject(string name) { Name = name; }

        internal string Name { get; private set; }
    }

    public class TextObject : ReportObject
    {
        internal TextObject(string name) : base(name) { Text = ""; }

        public string Text { get; set; }
    }

    public class DataDefinition
    {
        private readonly ParameterFieldDefinitions parameterFields = new ParameterFieldDefinitions();

        internal DataDefinition() { }

        public ParameterFieldDefinitions ParameterFields { get { return parameterFields; } }
    }

    public class ParameterFieldDefinitions
    {
        private readonly List<ParameterFieldDefinition> fields = new List<ParameterFieldDefinition>();

        internal ParameterFieldDefinitions() { }

        public ParameterFieldDefinition this[int index]
        {
            get
            {
                if (index < 0) throw new ArgumentOutOfRangeException("index");
                while (fields.Count <= index) fields.Add(new ParameterFieldDefinition());
                return fields[index];
            }
        }
    }

    public class ParameterFieldDefinition : IParameterField
    {
        internal ParameterFieldDefinition() { }
    }
}
