namespace NSEC.Core.Models.Organization
{
    public enum AuditInfo
    {
        Leak,
        Web,
        Mail,
        Default
    }

    /// <summary>
    /// Order differs from UserType, so the same number means different things in the two enums.
    /// </summary>
    public enum ComputerLicenses
    {
        Nis, Des, Both, None
    }
}
