/*
 * Declares an internal type with only an empty constructor.
 */
using SuperMap.Data;


namespace SuperMap.Desktop.UI
{
    internal class ColorBuilder
    {
        internal ColorBuilder()
        {

        }
        
    }
}
