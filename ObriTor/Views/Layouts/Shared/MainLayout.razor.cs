/*
 * Main layout component that applies a custom MudBlazor light palette, tracks whether the sidebar
 * drawer is open, and logs the user out through the injected session and navigation services.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using ObriTor.Services.App;

namespace ObriTor.Views.Layouts.Shared;

public partial class MainLayout : LayoutComponentBase
{
    #region Variables

    /// <summary>
    /// Only the light palette is set here, so any palette value not listed keeps its MudBlazor
    /// default.
    /// </summary>
    private MudTheme DefaultTheme = new MudTheme()
    {
        PaletteLight = new PaletteLight
        {
            Primary = "#3fada2",
            Secondary = "#ffffff",
            Tertiary = "#ffb754",
            Info = "#001f3f",
            Success = "#2ECC40",
            Warning = "#FF851B",
            Error = "#EB4034",
            AppbarBackground = "#ffffff",
            
        }
    };

    [Inject] private NavigationManager navigationManager { get; set; }

    [Inject] private SessionManager sessionManager { get; set; }

    /// <summary>
    /// Starts true, so the drawer is shown on first render until DrawerToggle flips it.
    /// </summary>
    private bool _drawerOpen = true;

    // Changes the drawer showing on the sidebar
    private void DrawerToggle()
    {
        _drawerOpen = !_drawerOpen;
    }

    // Ends the session before going home, so the member pages no longer open.
    private void Logout()
    {
        sessionManager.EndSession();
        navigationManager.NavigateTo("/home");
    }

    #endregion
}
