/*
 * Abstract base that adds only a protected constructor to _XMLTag.
 */
using System.Drawing.Design;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal abstract class XMLBase:_XMLTag
    {
        protected XMLBase()
        {

        }
    }

}
