// A plain stand-in for Microsoft Excel's interop classes, compiled off Windows only, where there is
// no COM to start Excel through. It holds just the members that DP calls: a workbook keeps the
// cells that are set on its sheet and writes them to its file on save, tab-separated, one row a line.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Add(object Template)
        {
            return new Workbook();
        }

        public void Close()
        {
        }
    }

    public class Workbook
    {
        private string fileName;
        private readonly Worksheet sheet = new Worksheet();

        public object ActiveSheet
        {
            get { return sheet; }
        }

        public void SaveAs(object Filename)
        {
            fileName = (string)Filename;
            Save();
        }

        public void Save()
        {
            File.WriteAllLines(fileName, sheet.Cells.Rows().Select(row => string.Join("\t", row)));
        }
    }

    public class Worksheet
    {
        public Range Cells { get; } = new Range();
    }

    public class Range
    {
        private readonly SortedDictionary<int, SortedDictionary<int, object>> cells = new SortedDictionary<int, SortedDictionary<int, object>>();

        public object this[object RowIndex, object ColumnIndex]
        {
            set
            {
                SortedDictionary<int, object> row;
                if (!cells.TryGetValue((int)RowIndex, out row)) cells[(int)RowIndex] = row = new SortedDictionary<int, object>();
                row[(int)ColumnIndex] = value;
            }
        }

        internal IEnumerable<IEnumerable<object>> Rows()
        {
            for (int r = 1; r <= cells.Keys.DefaultIfEmpty(0).Max(); r++)
            {
                SortedDictionary<int, object> row;
                if (!cells.TryGetValue(r, out row)) { yield return new object[0]; continue; }
                yield return Enumerable.Range(1, row.Keys.Max()).Select(c => row.ContainsKey(c) ? row[c] : "");
            }
        }
    }
}
