/*
 * Mirrors the Win32 printer defaults structure; the fields keep its native order for marshalling.
 */
using System;
using System.Drawing.Printing;
using System.Security.Permissions;

namespace SuperMap.Desktop
{
    internal struct PRINTER_DEFAULTS 
    {
        public IntPtr pDatatype;
        public IntPtr pDevMode;
        public int DesiredAccess;
    }
}
