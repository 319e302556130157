/*
 * Fills the registration form, reaches the OTP page and completes sign-up, then checks the stored
 * account and a login with the new credentials. Other cases check the refusal alerts for blank
 * fields, mismatched passwords, taken usernames (seeded or added straight to AppDBContext) and a
 * blank pin. The pin is set through the view model resolved from the same Services the page uses.
 */
using Lanroren_Ko.Database.Data;
using Microsoft.Extensions.DependencyInjection;
using ObriTor.ViewModels;

namespace ObriTor.Tests;

public class RegistrationTests : AppTestContext
{
    private UserRegistrationViewModel Registration => Services.GetRequiredService<UserRegistrationViewModel>();

    private IRenderedComponent<Routes> FillRegistration(string email, string username, string password, string repeat)
    {
        var app = Open("/user/registration");
        app.Find("input[type=email]").Input(email);
        app.Find("input[type=text]").Input(username);
        // The first password input is the password and the second is the repeat; swapping them
        // would still pass only when both match.
        var passwords = app.FindAll("input[type=password]");
        passwords[0].Input(password);
        passwords[1].Input(repeat);
        Click(app, "Create Account");
        return app;
    }

    [Fact]
    public void RegisteredAccountIsStoredAndCanSignIn()
    {
        // The "N" format gives 32 hex digits with no hyphens. The first eight make the name unique
        // per run, so earlier runs sharing the database don't trigger "Username is already taken".
        var username = "member" + Guid.NewGuid().ToString("N")[..8];
        var app = FillRegistration("new@mail.example", username, "Secret1", "Secret1");
        app.WaitForAssertion(() => Assert.Equal("/otp", CurrentPath));

        // The pin field is masked in the browser; the page binds it to the shared view model.
        Registration.Otp = "12345678";
        Click(app, "Submit");
        app.WaitForAssertion(() => Assert.Contains("Registration Successful!", app.Markup));
        // The redirect to login comes after the success message, so a longer wait than the default
        // is given.
        app.WaitForAssertion(() => Assert.Equal("/login", CurrentPath), TimeSpan.FromSeconds(5));
        // Waiting for the password field ensures the login form has rendered before typing into
        // it.
        app.WaitForElement("input[type=password]");

        var stored = Services.GetRequiredService<AppDBContext>().Accounts.Single(account => account.Username == username);
        // The stored password must not contain the plain text.
        Assert.DoesNotContain("Secret1", stored.Password);

        app.Find("input[type=text]").Input(username);
        app.Find("input[type=password]").Input("Secret1");
        Click(app, "Login");
        app.WaitForAssertion(() => Assert.Equal("/user/dashboard", CurrentPath));
        Assert.Equal(Models.Enums.MembershipStatus.Active, Session.SessionUser.Status);
    }

    [Theory]
    [InlineData("", "someone", "Secret1", "Secret1", "Please fill in all required fields")]
    [InlineData("a@mail.example", "someone", "Secret1", "Secret2", "Passwords do not match")]
    [InlineData("a@mail.example", "user", "Secret1", "Secret1", "Username is already taken")]
    public void RequestOtpRefusesBadFields(string email, string username, string password, string repeat, string error)
    {
        var app = FillRegistration(email, username, password, repeat);

        Assert.Equal("/user/registration", CurrentPath);
        app.WaitForAssertion(() => Assert.Contains(error, app.Find(".mud-alert").TextContent));
    }

    [Fact]
    public void UsernameOfAStoredAccountIsTaken()
    {
        var username = "stored" + Guid.NewGuid().ToString("N")[..8];
        var context = Services.GetRequiredService<AppDBContext>();
        // Only the username matters here. Adding the account directly shows the taken-name check
        // reads stored accounts, not just the seeded ones.
        context.Accounts.Add(new Lanroren_Ko.Core.Entities.Account { Username = username, Password = "-" });
        context.SaveChanges();

        var app = FillRegistration("a@mail.example", username, "Secret1", "Secret1");

        Assert.Equal("/user/registration", CurrentPath);
        app.WaitForAssertion(() => Assert.Contains("Username is already taken", app.Find(".mud-alert").TextContent));
    }

    [Fact]
    public void BlankPinIsRefused()
    {
        var app = FillRegistration("a@mail.example", "someone", "Secret1", "Secret1");

        // The view model's Otp is never set, so Submit runs with a blank pin.
        Click(app, "Submit");

        Assert.Equal("/otp", CurrentPath);
        app.WaitForAssertion(() => Assert.Contains("OTP cannot be blank", app.Find(".mud-alert").TextContent));
    }
}
