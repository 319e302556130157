/*
 * Drives the login page through its rendered form and checks where each sign-in ends up: the
 * route, the session user and the text shown, or the error alert and an empty session.
 */
namespace ObriTor.Tests;

public class LoginTests : AppTestContext
{
    private IRenderedComponent<Routes> SignIn(string username, string password)
    {
        var app = Open("/login");
        // Fields are found by input type, so the first text input must be the username and the
        // first password input the password.
        app.Find("input[type=text]").Input(username);
        app.Find("input[type=password]").Input(password);
        Click(app, "Login");
        return app;
    }

    [Theory]
    [InlineData("user", "/user/dashboard", "Recent Activity")]
    [InlineData("agent", "/user/dashboard", "Recent Activity")]
    [InlineData("admin", "/admin/dashboard", "Reports Overview")]
    public void SignInOpensThePageOfTheAccountType(string username, string page, string shown)
    {
        // The username is also used as the password, so each case needs a stored account whose
        // password equals its name; an agent lands on the same dashboard as a plain user.
        var app = SignIn(username, username);

        app.WaitForAssertion(() => Assert.Equal(page, CurrentPath));
        Assert.Equal(username, Session.SessionUser.Username);
        app.WaitForAssertion(() => Assert.Contains(shown, app.Markup));
    }

    [Theory]
    [InlineData("user", "wrong", "Invalid username or password")]
    [InlineData("user", "", "Please fill in all required fields")]
    [InlineData("", "user", "Please fill in all required fields")]
    public void BadCredentialsShowTheErrorAndStayOnLogin(string username, string password, string error)
    {
        var app = SignIn(username, password);

        Assert.Equal("/login", CurrentPath);
        Assert.Null(Session.SessionUser);
        app.WaitForAssertion(() => Assert.Contains(error, app.Find(".mud-alert").TextContent));

        // Closing through the alert's button must remove every .mud-alert element, not merely hide
        // its text.
        app.Find(".mud-alert-close button").Click();
        app.WaitForAssertion(() => Assert.Empty(app.FindAll(".mud-alert")));
    }
}
