// Stand-in for the engine's SuperMap.Layout.Printer: the print settings of a layout, kept as set.
// Printing is the native engine's work on a printer device; no device stands here, so Print sends nothing.
using System;
using SuperMap.Data;

namespace SuperMap.Layout
{
    public class Printer
    {
        public string PrinterName { get; set; }
        public int Copies { get; set; } = 1;
        public int FromPage { get; set; } = 1;
        public int ToPage { get; set; } = 1;
        public int DeviceDPI { get; set; } = 600;
        public int LogicDPI { get; set; } = 96;
        public bool IsVectorPrint { get; set; }
        public PaperSize PaperSize { get; set; } = PaperSize.A4;
        public PaperOrientation Orientation { get; set; }
        public PaperMargin Margin { get; set; }
        public double PaperWidth { get; set; }
        public double PaperHeight { get; set; }
        // No printer device: nothing is printed.
        public bool Print() { return false; }
    }
}
