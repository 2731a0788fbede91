namespace NSEC.Core.Models.Others
{
    /// <summary>
    /// Starts at 1, so 0 is not a valid sort order.
    /// </summary>
    public enum UserSorting
    {
        Name = 1,
        Ip = 2
    }

    public enum IPServerType
    {
        IP,
        PrivateDomain,
        PublicDomain
    }
}
