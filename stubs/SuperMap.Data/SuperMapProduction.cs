// Stand-in for the engine's SuperMap.Data.SuperMapProduction: the product a plugin announces (Toolkit.CurrentProduction).
namespace SuperMap.Data
{
    public enum SuperMapProduction
    {
        DESKTOP,
    }
}
