/*
 * Holds one membership applicant's details as a bindable view model. Every property setter goes
 * through Set, which stores the value and raises PropertyChanged only when it differs from the old
 * one, so bound views redraw on real edits only.
 */
using MvvmBlazor.ViewModel;
using System;
using System.Collections.ObjectModel;

namespace ObriTor.Models
{
    public class Member : ViewModelBase
    {
        /// <summary>
        /// The [Notify] marks only tag the fields; the change notifications come from the Set calls
        /// in the properties below.
        /// </summary>
        [Notify] private string _firstName;
        [Notify] private string _middleName;
        [Notify] private string _lastName;
        [Notify] private string _address;
        /// <summary>
        /// Nullable, so a birth date that was never entered stays null instead of becoming a
        /// default date.
        /// </summary>
        [Notify] private DateTime? _birthDate;
        [Notify] private string _sex;
        [Notify] private string _contactNumber;
        [Notify] private Id _id;
        [Notify] private Id _document;
        /// <summary>
        /// Replacing the whole collection raises PropertyChanged through Set; adding or removing
        /// items raises only the collection's own change events.
        /// </summary>
        [Notify] private ObservableCollection<Beneficiary> _beneficiaries;
        [Notify] private string _agentName;
        public string FirstName { get => _firstName; set => Set(ref _firstName, value); }
        public string MiddleName { get => _middleName; set => Set(ref _middleName, value); }
        public string LastName { get => _lastName; set => Set(ref _lastName, value); }
        public string Address { get => _address; set => Set(ref _address, value); }
        public DateTime? BirthDate { get => _birthDate; set => Set(ref _birthDate, value); }
        public string Sex { get => _sex; set => Set(ref _sex, value); }
        public string ContactNumber { get => _contactNumber; set => Set(ref _contactNumber, value); }
        public Id Id { get => _id; set => Set(ref _id, value); }
        public Id Document { get => _document; set => Set(ref _document, value); }
        public ObservableCollection<Beneficiary> Beneficiaries { get => _beneficiaries; set => Set(ref _beneficiaries, value); }
        public string AgentName { get => _agentName; set => Set(ref _agentName, value); }
    }
}
