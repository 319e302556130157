/*
 * Checks that agent data reaches the pages. Each listing page shows two known agents, the admin
 * dashboard's two charts both carry an agent name, and clicking an agent on the find-agents page
 * opens that agent's own profile dialog.
 */
namespace ObriTor.Tests;

public class AgentsTests : AppTestContext
{
    [Theory]
    [InlineData("/user/remittances/find-agents", "Dana Reyes", "Sam Reyes")]
    [InlineData("/admin/members-management", "Dana Reyes", "Sam Reyes")]
    [InlineData("/user/dashboard", "Dana Reyes", "Sam Reyes")]
    [InlineData("/admin/dashboard", "Dana Reyes", "Sam Reyes")]
    [InlineData("/user/remittances", "Alicia", "Sam")]
    [InlineData("/user/referrals", "Alicia", "Sam")]
    [InlineData("/admin/remittances", "Alicia", "Sam")]
    [InlineData("/admin/reports", "Alicia", "Sam")]
    public void PageListsItsAgents(string address, string first, string second)
    {
        // Signed in as the ordinary user, even for the admin addresses among the cases.
        SignInAs("user");

        var app = Open(address);

        Assert.Contains(first, app.Markup);
        Assert.Contains(second, app.Markup);
    }

    [Fact]
    public void AdminChartsDrawTheAgents()
    {
        // Runs without signing in first.
        var app = Open("/admin/dashboard");

        var charts = app.FindAll(".mud-chart");
        Assert.Equal(2, charts.Count);
        Assert.All(charts, chart => Assert.Contains("Sam Reyes", chart.TextContent));
    }

    [Fact]
    public void ClickingAnAgentShowsThatAgentsProfile()
    {
        var app = Open("/user/remittances/find-agents");

        Click(app, "Sam Reyes");

        var profile = app.WaitForElement(".mud-dialog");
        Assert.Contains("Sam Reyes", profile.TextContent);
        Assert.Contains("Sto. Domingo", profile.TextContent);
        // The dialog must name only the clicked agent's area.
        Assert.DoesNotContain("Legazpi", profile.TextContent);
    }
}
