namespace ObriTor.Models.Enums
{
    /// <summary>
    /// Same values as Lanroren_Ko.Core.Enums.AccountStatus, so a stored account's status carries over.
    /// </summary>
    public enum MembershipStatus
    {
        Inactive = 0,
        Active = 1,
        Pending = 2,
    }
}
