// Stand-in for Janus.Windows.Ribbon.BackstageTab: a tab of the ribbon's start menu, showing its panel (a tab has its own panel from the start).
namespace Janus.Windows.Ribbon
{
    public class BackstageTab : CommandBase
    {
        public BackstageTabControl TabPage { get; set; } = new BackstageTabControl();
    }
}
