/*
 * Declares a session holder: the signed-in account plus start and end calls.
 */
namespace ObriTor.Models.Interfaces.Services
{
    public interface ISessionManager
    {
        Account SessionUser { get; set; }
        void StartSession(Account account);
        void EndSession();
    }
}
