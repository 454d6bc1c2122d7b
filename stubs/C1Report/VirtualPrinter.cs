// Stand-in for the ComponentOne report engine, which can't be had: mono's System.Drawing
// refuses page settings and previews (InvalidPrinterException) when no CUPS printer is installed,
// even for values set in code. With no printer, the report's Document is pointed at a virtual
// printer registered in mono's printer table, so its page settings and preview rendering work;
// it prints nowhere. Does nothing on .NET or when a real printer exists. Mono empties its table
// whenever the installed printers are listed (a PrintDialog does), so it is put back when missing.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing.Printing;
using System.Reflection;

namespace C1.C1Preview
{
    internal static class VirtualPrinter
    {
        internal const string Name = "Report Preview (no printer)";
        static bool tried, ready;
        static Hashtable table;
        static object entry;

        /// <summary>The paper sizes the virtual printer offers (1/100 inch), also the sizes of the
        /// report's Layout.PaperSize; Letter first.</summary>
        internal static readonly PaperSize[] Papers = {
            Paper("Letter", PaperKind.Letter, 850, 1100), Paper("Legal", PaperKind.Legal, 850, 1400),
            Paper("A4", PaperKind.A4, 827, 1169), Paper("A3", PaperKind.A3, 1169, 1654),
            Paper("A5", PaperKind.A5, 583, 827), Paper("B5", PaperKind.B5, 717, 1012),
            Paper("Executive", PaperKind.Executive, 725, 1050) };

        /// <summary>Points settings at the virtual printer when they name no valid printer.</summary>
        internal static void Use(PrinterSettings settings)
        {
            if (Type.GetType("Mono.Runtime") == null) return;
            try
            {
                if (settings.IsValid) return;
                if (!Register()) return;
                settings.PrinterName = Name;
            }
            catch (Exception) { }
        }

        static bool Register()
        {
            if (tried) { if (ready && !table.ContainsKey(Name)) table[Name] = entry; return ready; }
            tried = true;
            const BindingFlags any = BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            Assembly sd = typeof(PrinterSettings).Assembly;
            Type unix = sd.GetType("System.Drawing.Printing.PrintingServicesUnix");
            Type printer = sd.GetType("System.Drawing.Printing.SysPrn+Printer");
            if (unix == null || printer == null) return false;
            new PrinterSettings();   // runs the printing services' static set-up
            FieldInfo cups = unix.GetField("cups_installed", any);
            table = unix.GetField("installed_printers", any).GetValue(null) as Hashtable;
            if (table == null || cups == null || !(bool)cups.GetValue(null)) return false;
            if (table.Count == 0) unix.GetMethod("LoadPrinters", any).Invoke(null, null);

            // the printer's capabilities, copied into every PrinterSettings that selects it
            PrinterSettings caps = new PrinterSettings();
            Set(caps, "paper_sizes", new PrinterSettings.PaperSizeCollection(Papers));
            Set(caps, "paper_sources", new PrinterSettings.PaperSourceCollection(new PaperSource[0]));
            Set(caps, "printer_resolutions", new PrinterSettings.PrinterResolutionCollection(new PrinterResolution[0]));
            Set(caps, "printer_capabilities", new NameValueCollection());
            Set(caps, "landscape_angle", 90);
            Set(caps, "maximum_copies", 1);
            Set(caps, "supports_color", true);
            object p = printer.GetConstructor(any, null, new[] { typeof(string), typeof(string), typeof(string), typeof(string) }, null)
                .Invoke(new object[] { "", "", "Ready", "" });
            printer.GetField("Settings", any).SetValue(p, caps);
            table[Name] = entry = p;
            ready = true;
            return true;
        }

        static PaperSize Paper(string name, PaperKind kind, int w, int h)
        {
            return new PaperSize(name, w, h) { RawKind = (int)kind };
        }

        static void Set(object o, string field, object value)
        {
            o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);
        }
    }
}
