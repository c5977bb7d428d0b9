// Stand-in for Excel automation (Microsoft.Office.Interop.Excel): this machine has no Excel.
// Only the members hwClass.printAll calls. Workbooks.Add opens a new workbook and makes it the
// active one; Cells are the active workbook's; a workbook's SaveAs writes its cells as
// tab-separated lines.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application() { Workbooks = new Workbooks(this); }

        /// <summary>
        /// These flags only store a value here; in Excel they show the window and govern alerts.
        /// </summary>
        public bool Visible { get; set; }

        public bool DisplayAlerts { get; set; }

        public bool AlertBeforeOverwriting { get; set; }

        public Workbooks Workbooks { get; private set; }

        public Workbook ActiveWorkbook { get; internal set; }

        public Range Cells { get { return ActiveWorkbook.Cells; } }

        /// <summary>
        /// Does nothing here; Excel's Quit closes Excel.
        /// </summary>
        public void Quit() { }
    }

    public class Workbooks
    {
        private Application application;

        internal Workbooks(Application application) { this.application = application; }

        public Workbook Add(object Template) { return application.ActiveWorkbook = new Workbook(); }
    }

    public class Workbook
    {
        internal Range Cells = new Range();

        public void SaveAs(object Filename)
        {
            int rows = Cells.Values.Keys.Select(k => k.Key).DefaultIfEmpty(0).Max();
            int columns = Cells.Values.Keys.Select(k => k.Value).DefaultIfEmpty(0).Max();
            List<string> lines = new List<string>();
            for (int row = 1; row <= rows; row++)
                lines.Add(string.Join("\t", Enumerable.Range(1, columns).Select(c => Cells[row, c])));
            File.WriteAllLines(Filename.ToString().Replace('\\', '/'), lines);
        }
    }

    public class Range
    {
        internal Dictionary<KeyValuePair<int, int>, object> Values = new Dictionary<KeyValuePair<int, int>, object>();

        /// <summary>
        /// Reading gives the stored value or null, where Excel gives a Range.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                object value;
                Values.TryGetValue(new KeyValuePair<int, int>((int)RowIndex, (int)ColumnIndex), out value);
                return value;
            }
            set { Values[new KeyValuePair<int, int>((int)RowIndex, (int)ColumnIndex)] = value; }
        }
    }
}
