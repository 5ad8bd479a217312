/*
 * Exposes a list entry's logo image and the plugin it shows.
 */
using System.Windows.Controls;

namespace PluginsManager
{
    internal interface IPluginList
    {
        Image LogoImage { get; }

        Plugin Plugin { get; }
    }
}
