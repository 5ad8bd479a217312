// Stand-in for Janus.Windows.Ribbon.OfficeFormAdorner: draws a form's frame in a ribbon look.
using System;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public class OfficeFormAdorner : System.ComponentModel.Component
    {
    }
}
