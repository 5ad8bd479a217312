namespace SuperMap.Desktop
{
}
