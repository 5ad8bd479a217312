namespace SuperMap.Desktop
{
    /// <summary>
    /// How the desktop is licensed: not at all, for a trial, or in full.
    /// </summary>
    public enum LicenseMode
    {
        NoLicense,
        TrialVersion,
        FormalVersion,
        Professional,
        Personal,
        Lease,
        Trial,
        Commercial,
        CommercialTrial
    }
}
