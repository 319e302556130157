/*
 * Lists account roles with explicit values: Member 1000, Agent 1100, Admin 1200.
 */
namespace Lanroren_Ko.Core.Enums
{
    public enum AccountType
    {
        Member = 1000,
        Agent = 1100,
        Admin = 1200,
    }
}
