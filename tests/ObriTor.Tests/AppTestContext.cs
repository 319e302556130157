using Bunit;
using Bunit.TestDoubles;
using Lanroren_Ko.Database.Data;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using ObriTor.Services.App;
using ObriTor.Services.Extensions;
using ObriTor.Services.Repositories;

namespace ObriTor.Tests;

/// <summary>
/// One browser circuit: the app's own services as Program joins them, the settings from
/// appsettings.json (overridable from the environment), and the app's router and layout.
/// </summary>
public abstract class AppTestContext : BunitContext, IAsyncLifetime
{
    // xunit runs the test classes in parallel; the first to get here creates the tables, once a run.
    private static readonly Lock DatabaseCreation = new();

    protected AppTestContext()
    {
        JSInterop.Mode = JSRuntimeMode.Loose;
        Services.AddSingleton<IConfiguration>(new ConfigurationBuilder()
            .AddJsonFile(Path.Combine(AppContext.BaseDirectory, "appsettings.json"))
            .AddEnvironmentVariables()
            .Build());
        Services.AddObriTorServices();
        lock (DatabaseCreation) Services.GetRequiredService<AppDBContext>().Database.EnsureCreated();
    }

    public Task InitializeAsync() => Task.CompletedTask;

    // MudBlazor's services are disposed asynchronously only.
    Task IAsyncLifetime.DisposeAsync() => DisposeAsync().AsTask();

    protected BunitNavigationManager Navigation => Services.GetRequiredService<BunitNavigationManager>();

    protected SessionManager Session => Services.GetRequiredService<SessionManager>();

    protected string CurrentPath => new Uri(Navigation.Uri).AbsolutePath;

    /// <summary>Renders the app's router at the address, the way a browser opens it.</summary>
    protected IRenderedComponent<Routes> Open(string address)
    {
        Navigation.NavigateTo(address);
        return Render<Routes>();
    }

    protected void SignInAs(string username) =>
        Session.StartSession(Services.GetRequiredService<AccountsRepository>().Get(account => account.Username == username));

    /// <summary>Clicks the button once a render has shown it, as a user waits for the page.</summary>
    protected static void Click(IRenderedComponent<Routes> app, string buttonText)
    {
        app.WaitForState(() => app.FindAll("button").Any(button => button.TextContent.Contains(buttonText)));
        app.FindAll("button").First(button => button.TextContent.Contains(buttonText)).Click();
    }
}
