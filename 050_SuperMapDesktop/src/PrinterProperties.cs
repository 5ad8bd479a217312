/*
 * Opens the Windows document-properties dialog for a printer and writes the resulting settings
 * back into a PrinterSettings object. The printer is opened by name, and the settings' DEVMODE is
 * taken through GetHdevmode and locked. DocumentProperties is called once to learn the output size
 * and again to fill a newly allocated buffer. That buffer is then loaded into both the printer
 * settings and their default page settings. Exceptions are written to the application output, and
 * an opened printer handle is closed in finally.
 */
using SuperMap.Desktop.Properties;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Drawing.Printing;

namespace SuperMap.Desktop
{
    internal class PrinterProperties
    {
        [DllImport("kernel32.dll")]
        public static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        public static extern bool GlobalUnlock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        public static extern bool GlobalFree(IntPtr hMem);

        [DllImport("winspool.Drv", EntryPoint = "DocumentPropertiesW", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int DocumentProperties(IntPtr hwnd, IntPtr hPrinter, [MarshalAs(UnmanagedType.LPWStr)] string pDeviceName, IntPtr pDevModeOutput, IntPtr pDevModeInput, int fMode);

        [DllImport("winspool.Drv", EntryPoint = "OpenPrinter", SetLastError = true)]
        public static extern int OpenPrinter(string pPrinterName, ref IntPtr hPrinter, ref PRINTER_DEFAULTS pDefault);

        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true)]
        public static extern int ClosePrinter(IntPtr hPrinter);

        public static void OpenPrinterPropertiesDialog(PrinterSettings printerSettings, IntPtr pHandle)
        {
            IntPtr hPrinter = IntPtr.Zero;
            try
            {
                PRINTER_DEFAULTS pd = new PRINTER_DEFAULTS();
                pd.pDatatype = IntPtr.Zero;
                pd.pDevMode = IntPtr.Zero;
                const int STANDARD_RIGHTS_REQUIRED = (0xF0000);
                const int PRINTER_ACCESS_USE = (0x00000008);
                const int PRINTER_ACCESS_ADMINISTER = (0x00000004);
                // Asks for use and administer rights on the printer on top of the standard
                // required rights.
                pd.DesiredAccess = STANDARD_RIGHTS_REQUIRED | PRINTER_ACCESS_USE | PRINTER_ACCESS_ADMINISTER;
                int openResult = OpenPrinter(printerSettings.PrinterName, ref hPrinter, ref pd);
                // Either a zero return or a still-zero handle means the printer was not opened;
                // hPrinter then stays zero, so finally has nothing to close.
                if (openResult == 0 || hPrinter == IntPtr.Zero)
                {
                    return;
                }

                WinApis.SetLastError(0);

                IntPtr pDevModeOutput = IntPtr.Zero;
                // GetHdevmode returns a new global-memory copy of the current settings, which is
                // why it is locked before being passed to DocumentProperties and freed afterwards.
                IntPtr pDevModeInput = printerSettings.GetHdevmode();
                if (pDevModeInput == IntPtr.Zero)
                {
                    Application.ActiveApplication.Output.Output(CoreResources.String_Printer_GetHdevmodeFalse);
                    return;
                }

                IntPtr pPointer = GlobalLock(pDevModeInput);
                // With fMode 0 and no output buffer, DocumentProperties returns the number of
                // bytes the output DEVMODE needs rather than filling anything.
                int bufferSize = DocumentProperties(pHandle, hPrinter, printerSettings.PrinterName, pDevModeOutput, pPointer, 0);

                if (bufferSize > 0)
                {
                    pDevModeOutput = Marshal.AllocHGlobal(bufferSize);

                    const int DM_OUT_BUFFER = 14;
                    DocumentProperties(pHandle, hPrinter, printerSettings.PrinterName, pDevModeOutput, pPointer, DM_OUT_BUFFER);
                    GlobalUnlock(pDevModeInput);
                    GlobalFree(pDevModeInput);

                    // SetHdevmode copies from the buffer, so the page settings receive the same
                    // values and the buffer can be freed right after both calls.
                    printerSettings.SetHdevmode(pDevModeOutput);
                    printerSettings.DefaultPageSettings.SetHdevmode(pDevModeOutput);

                    Marshal.FreeHGlobal(pDevModeOutput);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (hPrinter != IntPtr.Zero)
                {
                    ClosePrinter(hPrinter);
                }
            }
        }
    }
}
