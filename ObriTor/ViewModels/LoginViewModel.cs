/*
 * Drives the sign-in form. Login checks that both fields are filled, then looks up the username
 * and password first in the accounts repository and then among the stored database accounts. It
 * starts a session with the account it finds and sends admins to the admin dashboard and everyone
 * else to the user dashboard. HasError and ErrorMessage carry the outcome back to the view. Stored
 * rows are turned into the app's own Account model, with their type and status cast across the
 * enums that share their values.
 */
using MvvmBlazor.ViewModel;
using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Identity;
using Lanroren_Ko.Database.Data;
using ObriTor.Models;
using ObriTor.Models.Enums;
using ObriTor.Services.App;
using ObriTor.Services.Repositories;

namespace ObriTor.ViewModels
{
    public class LoginViewModel : ViewModelBase
    {
        private readonly AppDBContext _context;
        private readonly AccountsRepository _accountsRepository;
        private readonly SessionManager _sessionManager;
        private readonly NavigationManager _navigationManager;
        /// <summary>
        /// Backing fields for the bound form state; each property below raises PropertyChanged
        /// through Set when its value changes.
        /// </summary>
        [Notify] private string _username;
        [Notify] private string _password;
        [Notify] private bool _hasError;
        [Notify] private string _errorMessage;

        public LoginViewModel(NavigationManager navigationManager, AccountsRepository accountsRepository, SessionManager sessionManager, AppDBContext context)
        {
            _navigationManager = navigationManager;
            _accountsRepository = accountsRepository;
            _sessionManager = sessionManager;
            _context = context;
            HasError = false;
        }

        public void Login()
        {
            // Null and empty both count as missing, but whitespace-only input goes on to the
            // lookup.
            if (string.IsNullOrEmpty(Username) || string.IsNullOrEmpty(Password))
            {
                HasError = true;
                ErrorMessage = "Please fill in all required fields";
                return;
            }

            // Accounts registered through /otp are stored rows with a hashed password, checked here
            // against the typed one.
            var account = _accountsRepository.Get(candidate => candidate.Username == Username && candidate.Password == Password)
                ?? _context.Accounts.Where(stored => stored.Username == Username).AsEnumerable()
                    .Where(stored => PasswordMatches(stored, Password))
                    .Select(stored => new Account
                    {
                        Username = stored.Username,
                        Password = stored.Password,
                        Type = (AccountType)stored.Type,
                        Status = (MembershipStatus)stored.Status
                    })
                    .FirstOrDefault();
            if (account == null)
            {
                HasError = true;
                ErrorMessage = "Invalid username or password";
                return;
            }

            // Clears any earlier error before leaving the page.
            CloseAlerts();
            _sessionManager.StartSession(account);
            // Any type other than Admin, including Agent, lands on the user dashboard.
            _navigationManager.NavigateTo(account.Type == AccountType.Admin ? "/admin/dashboard" : "/user/dashboard");
        }

        /// <summary>
        /// Rows saved before registration hashed the password hold it as it was typed, which is no
        /// hash; those are compared as they are, so their accounts still sign in.
        /// </summary>
        private static bool PasswordMatches(Lanroren_Ko.Core.Entities.Account stored, string password)
        {
            // VerifyHashedPassword reports Success or SuccessRehashNeeded for a match; both count
            // here, so only Failed rejects.
            try
            {
                return new PasswordHasher<Lanroren_Ko.Core.Entities.Account>()
                    .VerifyHashedPassword(stored, stored.Password, password) != PasswordVerificationResult.Failed;
            }
            catch (FormatException)
            {
                // Reached when the stored value can't be decoded as a hash; the stored text is
                // then compared exactly and case-sensitively.
                return stored.Password == password;
            }
        }

        /// <summary>
        /// Only hides the alert; ErrorMessage keeps its last text.
        /// </summary>
        public void CloseAlerts()
        {
            HasError = false;
        }

        public string Username
        {
            get => _username;
            set => Set(ref _username, value);
        }

        public string Password
        {
            get => _password;
            set => Set(ref _password, value);
        }

        public bool HasError
        {
            get => _hasError;
            set => Set(ref _hasError, value);
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set => Set(ref _errorMessage, value);
        }
    }
}
