/*
 * Empty class with only a parameterless constructor and no state.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class BaseParameter
    {
        public BaseParameter()
        {
        }
    }
}
