/*
 * A RichTextBox whose window is created from the RICHEDIT50W class with the WS_EX_TRANSPARENT
 * extended style (0x20) when msftedit.dll can be loaded; otherwise the base creation parameters
 * are kept.
 */
namespace SuperMap.Desktop.UI
{
    using System.Windows.Forms;
    using System;
    using System.Runtime.InteropServices;

    internal class TextBoxBackgroundTransparent : RichTextBox
    {
        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibrary(string lpFileName);

        public TextBoxBackgroundTransparent()
        {
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                try
                {
                    // A zero handle means the library did not load, so the base class name stays;
                    // any exception is swallowed and the base parameters are returned.
                    if (IntPtr.Zero != LoadLibrary("msftedit.dll"))
                    {
                        cp.ExStyle |= 0x20;
                        cp.ClassName = "RICHEDIT50W";
                    }
                }
                catch
                {

                }
                return cp;
            }

        }
    }
}
