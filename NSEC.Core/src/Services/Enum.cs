namespace NSEC.Core.Services
{
    /// <summary>
    /// Starts at 1; 0 is unnamed.
    /// </summary>
    public enum DESLevelState
    {
        Customer = 1,
        Partner1,
        Partner2,
        Partner3,
        Official,
        Officially = Official,
        Alpha,
        Beta,
        Eval,
        Free,
        NA
    }

    public enum ClientConnectionType
    {
        LocalSystemProcess,
        UserAgentProcess
    }

    public enum ClientConnectionState
    {
        UnProbe,
        Available,
        UnAvailable
    }

    public enum ActivationState
    {
        Activated,
        Trial,
        TrialExpired,
        LicenseExpired
    }
}
