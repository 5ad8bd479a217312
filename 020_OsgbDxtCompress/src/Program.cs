using System;
using System.Windows.Forms;

namespace OsgbDxtCompress
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new OsgbCompress());
        }
    }
}
