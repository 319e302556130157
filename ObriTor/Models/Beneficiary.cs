/*
 * Holds one beneficiary's name parts, address, birth details, sex and contact data for binding in
 * a form; every setter goes through ViewModelBase.Set so edits raise change notification.
 * MembershipApplicationViewModel creates three of these for each new member.
 */
using MvvmBlazor.ViewModel;
using System;

namespace ObriTor.Models
{
    public class Beneficiary : ViewModelBase
    {
        [Notify] private string _firstName;
        [Notify] private string _middleName;
        [Notify] private string _lastName;
        [Notify] private string _address;
        /// <summary>
        /// Nullable so a form can leave the date empty, though MembershipApplicationViewModel
        /// starts each beneficiary at today's date.
        /// </summary>
        [Notify] private DateTime? _birthDate;
        [Notify] private string _sex;
        [Notify] private string _birthPlace;
        [Notify] private string _contactNumber;
        [Notify] private string _email;
        public string FirstName { get => _firstName; set => Set(ref _firstName, value); }
        public string MiddleName { get => _middleName; set => Set(ref _middleName, value); }
        public string LastName { get => _lastName; set => Set(ref _lastName, value); }
        public string Address { get => _address; set => Set(ref _address, value); }
        public DateTime? BirthDate { get => _birthDate; set => Set(ref _birthDate, value); }
        public string Sex { get => _sex; set => Set(ref _sex, value); }
        public string BirthPlace { get => _birthPlace; set => Set(ref _birthPlace, value); }
        public string ContactNumber { get => _contactNumber; set => Set(ref _contactNumber, value); }
        public string Email { get => _email; set => Set(ref _email, value); }
    }
}
