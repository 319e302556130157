/*
 * Holds one user's login name, email, password, account type and membership status as bindable
 * state: each setter goes through ViewModelBase.Set, which stores the value and raises change
 * notification for views.
 */
using MvvmBlazor.ViewModel;
using ObriTor.Models.Enums;

namespace ObriTor.Models
{
    public class Account : ViewModelBase
    {
        [Notify] private string _username;
        [Notify] private string _email;
        [Notify] private string _password;
        [Notify] private AccountType _type;
        [Notify] private MembershipStatus _status;
        public string Username
        {
            get => _username;
            set => Set(ref _username, value);
        }

        public string Email
        {
            get => _email;
            set => Set(ref _email, value);
        }

        public string Password
        {
            get => _password;
            set => Set(ref _password, value);
        }

        public AccountType Type
        {
            get => _type;
            set => Set(ref _type, value);
        }
        /// <summary>
        /// MembershipApplicationViewModel sets this to Pending on the session user once the last
        /// application step is confirmed.
        /// </summary>
        public MembershipStatus Status { get => _status; set => Set(ref _status, value); }
    }
}
