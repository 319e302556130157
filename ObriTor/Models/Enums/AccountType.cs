namespace ObriTor.Models.Enums
{
    /// <summary>
    /// Same values as Lanroren_Ko.Core.Enums.AccountType, so a stored account's type carries over.
    /// </summary>
    public enum AccountType
    {
        Member = 1000,
        Agent = 1100,
        Admin = 1200,
    }
}
