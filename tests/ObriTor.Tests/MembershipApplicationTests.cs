/*
 * Walks an inactive account through the membership wizard step by step, from the dashboard link to
 * the pending dashboard, then reads the stored member back from MembersRepository. It also checks
 * which dashboard view each session status gets. Each step is confirmed by its h6 heading before
 * the next input, because the wizard re-renders between steps. PickSex works any MudSelect on the
 * current step.
 */
using System.Text;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.DependencyInjection;
using ObriTor.Models.Enums;
using ObriTor.Services.Repositories;

namespace ObriTor.Tests;

public class MembershipApplicationTests : AppTestContext
{
    [Fact]
    public void ApplicationWalksFromPersonalInformationToThePendingDashboard()
    {
        SignInAs("inactive");
        var app = Open("/user/dashboard");
        Assert.Equal("/user/membershipapplication", app.Find("a.mud-button-root").GetAttribute("href"));

        Navigation.NavigateTo("/user/membershipapplication");
        Click(app, "Back");
        ShowsStep(app, "Personal Information");
        // Find returns the first input on the step, which must be the first-name field, since
        // FirstName is asserted as "Juana" below.
        app.Find("input").Input("Juana");
        PickSex(app, "Female");
        Click(app, "Next");
        ShowsStep(app, "Beneficiaries");
        PickSex(app, "Male");
        Click(app, "Next");
        ShowsStep(app, "Requirements");
        Assert.Equal(["Front", "Back"], app.FindAll(".mud-file-upload h6").Take(2).Select(label => label.TextContent));
        var uploads = app.FindComponents<InputFile>();
        // Zip stops at the shorter sequence, so only the first three InputFile components get a
        // file. Each file's content is its own name, which lets the stored sources be matched to
        // the right field later.
        foreach (var (upload, name) in uploads.Zip(["front.png", "back.png", "document.png"]))
            upload.UploadFiles(InputFileContent.CreateFromText(name, name, contentType: "image/png"));
        Click(app, "Next");
        ShowsStep(app, "Find Agent");

        Click(app, "Sam Reyes");
        ShowsStep(app, "Payment");
        Click(app, "Finish");
        app.WaitForAssertion(() => Assert.Contains("Membership application is under review.", app.Markup));

        // Assert.Single requires exactly one member after Finish, so the repository must start
        // empty in this context.
        var member = Assert.Single(Services.GetRequiredService<MembersRepository>().GetCollection());
        Assert.Equal("Juana", member.FirstName);
        Assert.Equal("Sam Reyes", member.AgentName);
        Assert.Equal(["Female", "Male"], new[] { member.Sex, member.Beneficiaries[0].Sex });
        // Each source is a data URL; cutting off the "data:image/png;base64," prefix and
        // base64-decoding it must give back the file name uploaded to that field, e.g. "front.png"
        // for the front ID image.
        Assert.Equal(["front.png", "back.png", "document.png"], new[] { member.Id.FrontImageSource, member.Id.BackImageSource, member.Document.DocumentSource }
            .Select(source => Encoding.UTF8.GetString(Convert.FromBase64String(source["data:image/png;base64,".Length..]))));

        Click(app, "Go to Dashboard");
        app.WaitForAssertion(() => Assert.Equal("/user/dashboard", CurrentPath));
        Assert.Equal(MembershipStatus.Pending, Session.SessionUser.Status);
        app.WaitForAssertion(() => Assert.Contains("Pending Activation", app.Markup));
    }

    private static void PickSex(IRenderedComponent<Routes> app, string sex)
    {
        app.Find(".mud-select .mud-input-control").Click();
        // Contains is ordinal and case-sensitive, so picking "Male" does not match "Female", whose
        // text only holds lowercase "male".
        app.WaitForElements(".mud-list-item").First(item => item.TextContent.Contains(sex)).Click();
    }

    private static void ShowsStep(IRenderedComponent<Routes> app, string title) =>
        app.WaitForAssertion(() => Assert.Contains(app.FindAll("h6"), heading => heading.TextContent == title));

    [Theory]
    [InlineData("user", "Recent Activity")]
    [InlineData("inactive", "Apply for Membership")]
    public void DashboardShowsTheViewOfTheSessionStatus(string username, string shown)
    {
        SignInAs(username);

        var app = Open("/user/dashboard");

        Assert.Contains(shown, app.Markup);
    }

    [Fact]
    public void DashboardSendsAVisitorWithoutASessionHome()
    {
        Open("/user/dashboard");

        Assert.Equal("/home", CurrentPath);
    }
}
