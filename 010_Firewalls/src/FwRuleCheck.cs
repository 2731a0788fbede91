namespace Firewalls
{
    /// <summary>
    /// Values must match rgFunction item order; TacticsForm casts SelectedIndex to this type.
    /// </summary>
    public enum CheckType
    {
        Process = 0,
        Port = 1,
        IP = 2,
        ExPresssion = 3,
    }

    /// <summary>
    /// TacticsForm accepts input only on Pass.
    /// </summary>
    public enum CheckResult
    {
        Pass,
        UnknownError,
        ProcessNameError,
        AddressError,
        PortError,
        ExPresssionError,
    }
}
