// Stand-in for Janus.Windows.GridEX.GridEXBuiltInText: the names of the texts that a grid shows.
namespace Janus.Windows.GridEX
{
    public enum GridEXBuiltInText
    {
        GroupByBoxInfo
    }
}
