/*
 * Drives a six-step membership application for the signed-in user. It builds an empty Member with
 * two Id objects and three beneficiaries, moves Step forward and back between 1 and 6, stores the
 * Member in MembersRepository on leaving step 5, and after step 6 marks the session account
 * Pending and navigates to the dashboard.
 */
using MvvmBlazor.ViewModel;
using ObriTor.Models;
using ObriTor.Models.Enums;
using System;
using System.Collections.ObjectModel;
using Microsoft.AspNetCore.Components;
using ObriTor.Services.App;
using ObriTor.Services.Repositories;

namespace ObriTor.ViewModels
{
    public class MembershipApplicationViewModel : ViewModelBase
    {
        [Notify] private Member _member;
        [Notify] private int _step;
        private readonly NavigationManager _navigationManager;
        private readonly SessionManager _sessionManager;
        private readonly MembersRepository _membersRepository;

        public MembershipApplicationViewModel(NavigationManager navigationManager, SessionManager sessionManager, MembersRepository membersRepository)
        {
            _navigationManager = navigationManager;
            _sessionManager = sessionManager;
            _membersRepository = membersRepository;
            Member = new Member
            {
                BirthDate = DateTime.Today,
                Id = new Id(),
                Document = new Id()
            };
            Member.Beneficiaries = new ObservableCollection<Beneficiary>();
            // Three blank beneficiaries are created up front so the form has three entries to
            // fill, each dated today.
            for (var i = 0; i < 3; i++)
            {
                Member.Beneficiaries.Add(new Beneficiary(){BirthDate = DateTime.Today});
            }
            Step = 1;
        }

        public void GoToNext()
        {
            if (Step < 6)
            {
                // Saving happens on the move from 5 to 6; going back to 5 and forward again adds
                // the same Member once more.
                if (Step == 5)
                {
                    _membersRepository.Add(Member);
                }
                Step++;
            }
            else
            {
                // Needs an active session: with SessionUser null this line throws before
                // navigation.
                _sessionManager.SessionUser.Status = MembershipStatus.Pending;
                _navigationManager.NavigateTo("/user/dashboard");
            }
        }

        public void GoToPrevious()
        {
            if (Step > 1)
                Step--;
        }
        public void OpenPayments(string agent)
        {
            Member.AgentName = agent;
            Step = 5;
        }

        public Member Member
        {
            get => _member;
            set => Set(ref _member, value);
        }

        public int Step
        {
            get => _step;
            set => Set(ref _step, value);
        }
    }
}
