// A plain stand-in for Microsoft Excel's interop classes, compiled off Windows only, where there is
// no COM to start Excel through. It holds just the members that DP calls.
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
        public void Close()
        {
        }
    }

    public class Workbook
    {
    }

    public class Worksheet
    {
    }
}
