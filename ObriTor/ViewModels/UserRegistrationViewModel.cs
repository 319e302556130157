/*
 * Runs sign-up across two screens. RequestOtp validates the entered fields and checks the username
 * against both the in-memory AccountsRepository and the database, then moves to the OTP page;
 * Register writes an active member account with a hashed password to the database, shows a success
 * alert for two seconds and goes to login. Register reuses Username and Password from the first
 * screen, so those fields must still hold the values RequestOtp checked.
 */
using MvvmBlazor.ViewModel;
using System;
using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Identity;
using Lanroren_Ko.Database.Data;
using ObriTor.Models;
using ObriTor.Services.Repositories;
using System.Threading.Tasks;
using ObriTor.Models.Enums;

namespace ObriTor.ViewModels
{
    public class UserRegistrationViewModel : ViewModelBase
    {
        private readonly AppDBContext _context;
        private readonly AccountsRepository _accountsRepository;
        private readonly NavigationManager _navigationManager;
        [Notify] private string _username;
        [Notify] private string _password;
        [Notify] private string _repeatPassword;
        [Notify] private string _email;
        [Notify] private string _otp;
        [Notify] private Account _account;
        [Notify] private bool _hasError;
        [Notify] private bool _hasAlert;
        [Notify] private string _errorMessage;
        [Notify] private string _alertMessage;
        [Notify] private bool _processing;
        /// <summary>
        /// Starts with HasAlert true but no alert message, and with no error or processing state.
        /// </summary>
        public UserRegistrationViewModel(NavigationManager navigationManager, AccountsRepository accountsRepository, AppDBContext context)
        {
            _navigationManager = navigationManager;
            _accountsRepository = accountsRepository;
            _context = context;
            Account = new Account();
            HasError = false;
            HasAlert = true;
            Processing = false;
        }

        /// <summary>
        /// Checks in a fixed order and reports only the first failure: missing email, username or
        /// password, then a mismatch with RepeatPassword, then a taken username.
        /// </summary>
        public void RequestOtp()
        {
            if (string.IsNullOrEmpty(Email) || string.IsNullOrEmpty(Username) || string.IsNullOrEmpty(Password))
            {
                HasError = true;
                ErrorMessage = "Please fill in all required fields";
            } else if (Password != RepeatPassword)
            {
                // On a mismatch both password boxes are emptied so the user retypes both; email
                // and username are kept.
                HasError = true;
                Password = string.Empty;
                RepeatPassword = string.Empty;
                ErrorMessage = "Passwords do not match";
            }
            else if (_accountsRepository.GetCollection().FirstOrDefault(account => account.Username == Username) != null
                     || _context.Accounts.Any(account => account.Username == Username))
            {
                // Name comparison is exact: with "admin" seeded in the repository, "admin" is
                // reported taken while "Admin" passes the repository check.
                HasError = true;
                ErrorMessage = "Username is already taken";
            }
            else
            {
                CloseAlerts();
                _navigationManager.NavigateTo("/otp", false, false);
            }
        }

        /// <summary>
        /// An empty OTP sets an error and stops; otherwise the account is built from the fields
        /// kept since RequestOtp.
        /// </summary>
        public async Task Register()
        {
            if (string.IsNullOrEmpty(Otp))
            {
                HasError = true;
                ErrorMessage = "OTP cannot be blank";
            }
            else
            {
                // Creates the database entity rather than the Models Account: the password goes
                // through ASP.NET Core Identity's PasswordHasher with no user object, and the
                // account starts Active as a Member.
                var account = new Lanroren_Ko.Core.Entities.Account()
                {
                    Username = Username,
                    Password = new PasswordHasher<Lanroren_Ko.Core.Entities.Account>().HashPassword(null, Password),
                    Status = Lanroren_Ko.Core.Enums.AccountStatus.Active,
                    Type = Lanroren_Ko.Core.Enums.AccountType.Member
                };

                _context.Accounts.Add(account);
                // Saves synchronously before any alert is shown, so a save failure throws out of
                // Register with the fields still filled.
                _context.SaveChanges();

                // Clears errors and fields, then raises the success alert with Processing set,
                // forcing a render so it appears before the two-second wait.
                CloseAlerts();
                ClearFields();
                HasAlert = true;
                Processing = true;
                AlertMessage = "Registration Successful!";
                StateHasChanged();
                await Task.Delay(2000);
                // After the wait the alert is hidden, another render is forced, fields are cleared
                // again and the user is sent to /login.
                HasAlert = false;
                AlertMessage = string.Empty;
                Processing = false;
                StateHasChanged();
                ClearFields();
                _navigationManager.NavigateTo("/login", false, false);
                return;
            }
        }

        public void CloseAlerts()
        {
            HasError = false;
            HasAlert = false;
        }

        public void ClearFields()
        {
            Otp = string.Empty;
            Email = string.Empty;
            Username = string.Empty;
            Password = string.Empty;
            RepeatPassword = string.Empty;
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

        public string RepeatPassword
        {
            get => _repeatPassword;
            set => Set(ref _repeatPassword, value);
        }

        public string Email
        {
            get => _email;
            set => Set(ref _email, value);
        }

        public string Otp
        {
            get => _otp;
            set => Set(ref _otp, value);
        }

        public Account Account
        {
            get => _account;
            set => Set(ref _account, value);
        }

        public bool HasError
        {
            get => _hasError;
            set => Set(ref _hasError, value);
        }

        public bool HasAlert
        {
            get => _hasAlert;
            set => Set(ref _hasAlert, value);
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set => Set(ref _errorMessage, value);
        }

        public string AlertMessage
        {
            get => _alertMessage;
            set => Set(ref _alertMessage, value);
        }

        public bool Processing
        {
            get => _processing;
            set => Set(ref _processing, value);
        }
    }
}
