using System;
using System.Windows.Forms;

namespace ReportDesigner
{
    static class Program
    {
        /// <summary>
        /// Starts the Report Designer, or the Barcode Designer when started with --barcode.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(Array.IndexOf(args, "--barcode") >= 0 ? new frmReportDesigner(true) : new frmReportDesigner());
        }
    }
}
