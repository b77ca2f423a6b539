// A stand-in for the Grid++Report 6 print engine (a Windows COM renderer that cannot be had here).
// It opens no template and drives no printer: Print writes one line naming the template and the
// printer that would have been used.
using System;

namespace gregn6Lib
{
    public interface GridppReport
    {
        GridppPrinter Printer { get; }
        string ConnectionString { get; set; }
        void LoadFromFile(string path);
        void Register(string key);
        void Print(bool showPrintDialog);
    }

    public class GridppPrinter
    {
        public string PrinterName { get; set; }
    }

    public class GridppReportClass : GridppReport
    {
        private readonly GridppPrinter printer = new GridppPrinter();
        private string templatePath;

        public GridppPrinter Printer
        {
            get { return printer; }
        }

        public string ConnectionString { get; set; }

        public void LoadFromFile(string path)
        {
            templatePath = path;
        }

        public void Register(string key)
        {
        }

        public void Print(bool showPrintDialog)
        {
            Console.WriteLine("print " + (templatePath ?? "(no template loaded)") + " on " + printer.PrinterName);
        }
    }
}
