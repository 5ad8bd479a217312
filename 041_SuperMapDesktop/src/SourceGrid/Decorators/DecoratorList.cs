/*
 * A named list type for the grid's DecoratorBase items; it adds no members.
 */
using System.Collections.Generic;

namespace SourceGrid.Decorators
{
    internal class DecoratorList : System.Collections.Generic.List<DecoratorBase>
    {
    }
}
