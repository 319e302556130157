/*
 * Backs the find-agents page. It loads the agents once, sets the map's options, and opens a
 * message-box profile for an agent chosen by name.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using FisSst.BlazorMaps;
using MudBlazor;
using MvvmBlazor.ViewModel;
using ObriTor.Models;
using ObriTor.Services.Repositories;

namespace ObriTor.ViewModels
{
    public class FindAgentsViewModel : ViewModelBase
    {
        private readonly IDialogService _dialogService;
        public ObservableCollection<Agent> Employees;
        public MapOptions MapOptions;
        public Map MapRef;

        public FindAgentsViewModel(AgentsRepository agentsRepository, IDialogService dialogService)
        {
            _dialogService = dialogService;
            Employees = new ObservableCollection<Agent>(agentsRepository.GetCollection());
            // The pages style the map's container by this id; the agents work in and around Legazpi.
            MapOptions = new MapOptions
            {
                DivId = "mapId",
                Center = new LatLng(13.1391, 123.7438),
                Zoom = 13
            };
        }

        public async Task OpenAgentProfile(string name)
        {
            // Matches on the exact display name; if two agents share a name, the first one listed
            // wins.
            var agent = Employees.FirstOrDefault(employee => employee.Name == name);
            // An unknown name does nothing instead of opening an empty dialog.
            if (agent == null)
            {
                return;
            }

            // Completes when the message box closes. The title is the agent's name, and the body
            // joins position, area, years employed and rating into one sentence.
            await _dialogService.ShowMessageBox(agent.Name,
                $"{agent.Position}, {agent.Area}. {agent.YearsEmployed} years employed. Rating: {agent.Rating} of 5.");
        }
    }
}
