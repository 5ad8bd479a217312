namespace SuperMap.Desktop
{
    /// <summary>
    /// A step of the map release wizard (the files to be uploaded, shown when the release does not use the server's own data).
    /// </summary>
    internal class _ControlStepFiles : _ControlStep
    {
        public _ControlStepFiles(_FormMapReleaseWizard container)
            : base(container)
        {
        }
    }
}
