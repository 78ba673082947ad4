using Xunit;

public partial class SiteTests : IClassFixture<Site>
{
    readonly Site site;
    readonly HttpClient browser = Site.Browser();

    public SiteTests(Site site) { this.site = site; }

    string Get(string url) => browser.GetStringAsync(url).Result;

    [Fact]
    public void HomePageOpensAtTheRoot()
    {
        Assert.Contains("Product/bmw", new HttpClient().GetStringAsync(Site.Url).Result);
    }

    [DbFact]
    public void MakePageListsTheCarsOfThatMakeOnly()
    {
        site.Sql("INSERT INTO Cars VALUES ('s1','Series1','BMW',10,'2024','a.jpg'), ('s2','Corolla1','Toyota',10,'2024','b.jpg')");
        var page = Get("/Product/bmw");
        Assert.Contains("Series1", page);
        Assert.DoesNotContain("Corolla1", page);
    }
}
