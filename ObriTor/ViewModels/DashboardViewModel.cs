/*
 * Prepares the dashboard chart data. It loads all agents once from the repository, then derives
 * one salary series and matching axis labels from that same list, so the nth value and the nth
 * label describe the same agent.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MudBlazor;
using MvvmBlazor.ViewModel;
using ObriTor.Models;
using ObriTor.Services.Repositories;

namespace ObriTor.ViewModels
{
    public class DashboardViewModel : ViewModelBase
    {
        public ObservableCollection<Agent> Employees;
        public List<ChartSeries> Series;
        public string[] XAxisLabels;
        public ChartOptions Options;

        public DashboardViewModel(AgentsRepository agentsRepository)
        {
            // The agents are copied into a new collection at construction, so later repository
            // changes don't reach this view model.
            Employees = new ObservableCollection<Agent>(agentsRepository.GetCollection());
            // One salary series over the agents, labelled by their names.
            Series = new List<ChartSeries>
            {
                new() { Name = "Salary", Data = Employees.Select(agent => (double)agent.Salary).ToArray() }
            };
            XAxisLabels = Employees.Select(agent => agent.Name).ToArray();
            Options = new ChartOptions();
        }
    }
}
