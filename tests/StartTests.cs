/*
 * Holds the shared part of SiteTests. xunit builds one Site for the class and passes it in, and
 * each test instance gets a new browser with its own cookies.
 */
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
    public void EachMakePageListsOnlyItsOwnCars()
    {
        var makes = new[] { "BMW", "Ford", "Mercedes", "Suzuki", "Toyota", "Nissan" };
        foreach (var make in makes)
            site.Sql($"INSERT INTO Cars VALUES ('make{make}', 'model{make}', '{make}', 10, '2024', 'a.jpg')");
        foreach (var make in makes)
        {
            var page = Get("/Product/" + make.ToLower());
            // Each page must show its own make's model and no other: /Product/ford shows modelFord
            // but not modelBMW.
            Assert.All(makes, other => Assert.Equal(other == make, page.Contains("model" + other)));
        }
    }

    [DbFact]
    public void Search2AnswersCarsThatAreInAWishList()
    {
        site.Sql("INSERT INTO Cars VALUES ('w1', 'Wished', 'Ford', 5, '2024', 'w.jpg'); INSERT INTO Users (Usedname) VALUES ('wisher'); INSERT INTO wlists (Uid, Cid) VALUES ('wisher', 'w1')");
        Assert.Contains("\"cid\":\"w1\"", Get("/Product/search2?value=Wish"));
    }
}
