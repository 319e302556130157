using Lanroren_Ko.Database.Data;
using ObriTor;
using ObriTor.Services.Extensions;

var builder = WebApplication.CreateBuilder(args);
// Serves MudBlazor's css and js from the build output in every environment, not only Development.
builder.WebHost.UseStaticWebAssets();

builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddObriTorServices();

var app = builder.Build();

using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<AppDBContext>().Database.EnsureCreated();
}

// An address with no page gets the router's not-found view.
app.UseStatusCodePagesWithReExecute("/not-found", createScopeForStatusCodePages: true);
app.MapStaticAssets();
app.UseAntiforgery();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();

app.Run();
