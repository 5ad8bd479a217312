using System.Reflection;

[assembly: AssemblyVersion("6.0.0.0")]

namespace SuperMap.IS.JavaScript
{
}
