// Stand-in for Microsoft.Office.Interop.Excel (Excel through COM, which this machine lacks): the
// members this program calls, handing the workbook on to ClosedXML so that the file is really written.
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
        public bool Visible { get; set; }
        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Open(string filename)
        {
            return new Workbook(new XLWorkbook(filename));
        }
    }

    public class Workbook
    {
        private readonly XLWorkbook book;
        internal Workbook(XLWorkbook book) { this.book = book; Sheets = new Sheets(book); }
        public Sheets Sheets { get; }
        public void Save() { book.Save(); }
        public void Close(object SaveChanges = null) { book.Dispose(); }
    }

    public class Sheets
    {
        private readonly XLWorkbook book;
        internal Sheets(XLWorkbook book) { this.book = book; }
        /// <summary>A sheet by name, or by 1-based position.</summary>
        public object this[object index]
        {
            get { return new Worksheet(index is int ? book.Worksheet((int)index) : book.Worksheet(index.ToString())); }
        }
    }

    public class Worksheet
    {
        internal Worksheet(IXLWorksheet sheet) { Range = new Ranges(sheet); }
        /// <summary>Cells by A1 reference: Range["C3"].</summary>
        public Ranges Range { get; }
    }

    public class Ranges
    {
        private readonly IXLWorksheet sheet;
        internal Ranges(IXLWorksheet sheet) { this.sheet = sheet; }
        public Range this[string reference] { get { return new Range(sheet.Cell(reference)); } }
    }

    public class Range
    {
        private readonly IXLCell cell;
        internal Range(IXLCell cell) { this.cell = cell; }
        public object Value2
        {
            get { return cell.Value.ToString(); }
            set { cell.Value = value == null ? Blank.Value : value is double ? (double)value : (XLCellValue)value.ToString(); }
        }
    }
}
