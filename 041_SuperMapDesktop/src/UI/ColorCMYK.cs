/*
 * Declares an empty class with only a parameterless constructor.
 */
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
	class ColorCMYK
	{
		public ColorCMYK()
		{
		}
	}
}
