using MvvmBlazor.ViewModel;
using System.Linq;
using Microsoft.AspNetCore.Components;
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
            if (string.IsNullOrEmpty(Username) || string.IsNullOrEmpty(Password))
            {
                HasError = true;
                ErrorMessage = "Please fill in all required fields";
                return;
            }

            // Accounts registered through /otp are stored rows; the password is compared here, in
            // memory, so that its case counts.
            var account = _accountsRepository.Get(candidate => candidate.Username == Username && candidate.Password == Password)
                ?? _context.Accounts.Where(stored => stored.Username == Username).AsEnumerable()
                    .Where(stored => stored.Password == Password)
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

            CloseAlerts();
            _sessionManager.StartSession(account);
            _navigationManager.NavigateTo(account.Type == AccountType.Admin ? "/admin/dashboard" : "/user/dashboard");
        }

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
