/*
 * Supplies a fixed list of two agents for display as an observable collection; it reads no
 * repository, so it differs from AgentsRepository's data and holds no Area values.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using MvvmBlazor.ViewModel;
using ObriTor.Models;

namespace ObriTor.ViewModels
{
    public class ReferralsViewModel : ViewModelBase
    {
        public ObservableCollection<Agent> Employees;
        public ReferralsViewModel()
        {
            Employees = new ObservableCollection<Agent>();
            InitEmployees();
        }

        private void InitEmployees()
        {
            // Both entries share 11 years employed, salary 143000 and rating 5 and leave Area
            // unset, so it stays null.
            var testData = new List<Agent>
            {
                new()
                {
                    Name = "Alicia",
                    Position = "Product Manager",
                    YearsEmployed = 11,
                    Salary = 143000,
                    Rating = 5
                },
                new()
                {
                    Name = "Sam",
                    Position = "Cpa",
                    YearsEmployed = 11,
                    Salary = 143000,
                    Rating = 5
                }
            };
            testData.ForEach(Employees.Add);
        }
    }
}
