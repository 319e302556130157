/*
 * Checks that both the root and /home addresses render the landing hero and exactly two package
 * cards.
 */
namespace ObriTor.Tests;

public class LandingPageTests : AppTestContext
{
    [Theory]
    [InlineData("/")]
    [InlineData("/home")]
    public void LandingPageShowsHeroAndPackages(string address)
    {
        var app = Open(address);

        Assert.Contains("A Tribute to Love and Life", app.Markup);
        Assert.Contains("Legacy (2 Years)", app.Markup);
        Assert.Contains("Heritage (5 Years)", app.Markup);
        Assert.Equal(2, app.FindAll(".mud-card").Count);
    }
}
