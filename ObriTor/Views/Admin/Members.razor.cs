/*
 * Supplies a Razor component with its view model through dependency injection.
 */
using Microsoft.AspNetCore.Components;
using ObriTor.Models;
using ObriTor.ViewModels;

namespace ObriTor.Views.Admin;

public partial class Members
{
    /// <summary>
    /// Set by the framework before the component initializes.
    /// </summary>
    [Inject] private FindAgentsViewModel vm { get; set; }
}
