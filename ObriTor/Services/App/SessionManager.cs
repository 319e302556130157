/*
 * Keeps the signed-in Account as one notifying property: StartSession stores the given account and
 * EndSession sets it to null, so readers such as MembershipApplicationViewModel see null whenever
 * no session is active.
 */
using System.Runtime.CompilerServices;
using MvvmBlazor.ViewModel;
using ObriTor.Models;
using ObriTor.Models.Interfaces.Services;

namespace ObriTor.Services.App
{
    public class SessionManager : ViewModelBase, ISessionManager
    {
        [Notify] private Account _sessionUser;
        public void StartSession(Account account)
        {
            SessionUser = account;
        }

        public void EndSession()
        {
            SessionUser = null;
        }

        public Account SessionUser { get => _sessionUser;
            set => Set(ref _sessionUser, value);
        }
    }
}
