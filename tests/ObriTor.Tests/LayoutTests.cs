/*
 * Covers the shared layout: the menu's links for each signed-in account type, logout ending the
 * session and guarding user pages, the not-found view for an unknown address, and both dialogs
 * closing through either button with the matching result.
 */
using Microsoft.Extensions.DependencyInjection;
using MudBlazor;
using ObriTor.Views.Layouts.Dialogs;

namespace ObriTor.Tests;

public class LayoutTests : AppTestContext
{
    [Theory]
    [InlineData("admin", "/admin/dashboard", "/admin/dashboard", "/admin/members-management", "/admin/remittances", "/admin/reports")]
    [InlineData("user", "/user/dashboard", "/user/dashboard", "/user/remittances", "/user/remittances/find-agents", "/user/referrals")]
    public void MenuLinksThePagesOfTheSessionUser(string username, string address, params string[] links)
    {
        SignInAs(username);

        var app = Open(address);

        // Compares the hrefs in order, so a reordered or extra link fails the test.
        Assert.Equal(links, app.FindAll(".mud-navmenu a").Select(link => link.GetAttribute("href")));
    }

    [Fact]
    public void LogoutEndsTheSession()
    {
        SignInAs("user");
        var app = Open("/user/dashboard");

        Click(app, "Logout");

        app.WaitForAssertion(() => Assert.Equal("/home", CurrentPath));
        Assert.Null(Session.SessionUser);
        // With no session, reopening a user page must send the browser back to /home.
        Navigation.NavigateTo("/user/dashboard");
        app.WaitForAssertion(() => Assert.Equal("/home", CurrentPath));
    }

    [Fact]
    public void AddressWithoutAPageShowsTheNotFoundView()
    {
        var app = Open("/home/faq");

        Assert.Contains("Sorry, there is nothing at this address.", app.Markup);
    }

    [Theory]
    [InlineData(typeof(InputDialog), "Cancel")]
    [InlineData(typeof(InputDialog), "Delete")]
    [InlineData(typeof(OneTimePinDialog), "Cancel")]
    [InlineData(typeof(OneTimePinDialog), "Delete")]
    public async Task DialogOpensThroughTheDialogServiceAndCancelOrDeleteCloses(Type dialog, string button)
    {
        var app = Open("/home");
        var dialogs = Services.GetRequiredService<IDialogService>();

        // Shown through InvokeAsync so the dialog service runs on the renderer's dispatcher.
        var reference = await app.InvokeAsync(() => dialogs.ShowAsync(dialog, "Server", new DialogOptions()));
        app.WaitForAssertion(() => Assert.Contains("Delete server?", app.Markup));
        Click(app, button);

        var result = await reference.Result;
        Assert.Equal(button == "Cancel", result.Canceled);
        // Cancel gives no data; Delete returns 0.
        Assert.Equal(button == "Cancel" ? null : 0, result.Data);
        // Closing must also remove the dialog's markup.
        app.WaitForAssertion(() => Assert.Empty(app.FindAll(".mud-dialog")));
    }
}
