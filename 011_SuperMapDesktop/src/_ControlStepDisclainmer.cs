namespace SuperMap.Desktop
{
    /// <summary>
    /// A step of the map release wizard (the first: the disclaimer shown before the data is chosen).
    /// </summary>
    internal class _ControlStepDisclainmer : _ControlStep
    {
        public _ControlStepDisclainmer(_FormMapReleaseWizard container)
            : base(container)
        {
        }
    }
}
