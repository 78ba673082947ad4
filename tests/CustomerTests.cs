/*
 * Tests the customer side and holds helpers shared by the partial class. Post sends url-encoded
 * fields given as name, value pairs, Location reads a redirect target, and LogInCustomer signs up
 * and logs in on the shared browser, so its cookies carry the session. Sign-up, name checks,
 * log-in and log-out, buying, the wish list, search and the plain pages are checked through status
 * codes, redirect targets and page text, with cars seeded through site.Sql.
 */
using System.Net;
using Xunit;

public partial class SiteTests
{
    /// <summary>
    /// Fields alternate name and value, and Chunk(2) pairs them, so Post(url, "a", "1", "b", "2")
    /// sends a=1 and b=2.
    /// </summary>
    HttpResponseMessage Post(string url, params string[] fields) =>
        browser.PostAsync(url, new FormUrlEncodedContent(fields.Chunk(2).Select(f => KeyValuePair.Create(f[0], f[1])))).Result;

    /// <summary>
    /// Gives null when the response has no Location header, so an equality check against a path
    /// then fails.
    /// </summary>
    static string Location(HttpResponseMessage response) => response.Headers.Location?.OriginalString;

    string[] SignupFields(string name, string cell) =>
        new[] { "Usedname", name, "fname", "F", "lname", "L", "email", "e@x", "pwd", "pw", "address", "A", "cnic", "1", "cell", cell };

    void LogInCustomer(string name)
    {
        // Every user signs up with cell 1 and password pw, and the log-in then uses pw.
        Assert.Equal("/Product/bmw", Location(Post("/Account/adduser", SignupFields(name, "1"))));
        Assert.Equal("/Product/bmw", Location(Post("/Account/logincheck", "Usedname", name, "pwd", "pw")));
    }

    [DbFact]
    public void SignUpStoresTheUserAndTakesTheName()
    {
        Assert.Equal("true", Get("/Account/CheckUserName?userName=newbie"));
        Assert.Equal("/Product/bmw", Location(Post("/Account/adduser", SignupFields("newbie", "123"))));
        Assert.Equal("false", Get("/Account/CheckUserName?userName=newbie"));
        // This deletes only rows whose pwd column holds pw as typed, so the log-in after it
        // succeeds only if the password is stored in another form.
        site.Sql("DELETE FROM Users WHERE pwd = 'pw'"); // a password stored in plain text would go
        Assert.Equal("/Product/bmw", Location(Post("/Account/logincheck", "Usedname", "newbie", "pwd", "pw")));
    }

    [DbFact]
    public void SignUpWithAnEmptyFieldStoresNothing()
    {
        // An empty cell makes adduser fail with status 500, and the name stays free.
        Assert.Equal(HttpStatusCode.InternalServerError, Post("/Account/adduser", SignupFields("blank", "")).StatusCode);
        Assert.Equal("true", Get("/Account/CheckUserName?userName=blank"));
    }

    [DbFact]
    public void LogInWithTheWrongPasswordGivesSignUpAndLogOutEndsTheSession()
    {
        LogInCustomer("walker");
        Assert.Contains("/Account/adduser", Post("/Account/logincheck", "Usedname", "walker", "pwd", "bad").Content.ReadAsStringAsync().Result);
        Assert.Equal(HttpStatusCode.OK, browser.GetAsync("/Account/WishList").Result.StatusCode);
        Assert.Equal("/", Location(browser.GetAsync("/Account/logout").Result));
        Assert.Equal("/Account/login", Location(browser.GetAsync("/Account/WishList").Result));
    }

    [DbFact]
    public void BuyNowAndWishListNeedALogIn()
    {
        foreach (var url in new[] { "/Account/BuyNow?id=x", "/Account/WishListMethod?id=x", "/Account/WishList" })
            Assert.Equal("/Account/login", Location(browser.GetAsync(url).Result));
    }

    [DbFact]
    public void LoggedInCustomerBuysAndKeepsAWishList()
    {
        site.Sql("INSERT INTO Cars VALUES ('b1', 'Buyable', 'Toyota', 20, '2024', 'b.jpg')");
        LogInCustomer("buyer");
        Assert.Contains("Buyable", Get("/Account/BuyNow?id=b1"));
        Assert.Equal("/Account/successfullmessage", Location(browser.GetAsync("/Account/WishListMethod?id=b1").Result));
        Assert.Contains("Buyable", Get("/Account/WishList"));
    }

    [DbFact]
    public void FindAModelAndItsDetail()
    {
        site.Sql("INSERT INTO Cars VALUES ('f1', 'Findable', 'Nissan', 31, '2024', 'f.jpg')");
        Assert.Equal("\"Findable\"", Get("/Home/searchpro?model=Findable"));
        Assert.Equal("false", Get("/Home/searchpro?model=Unknown"));
        var detail = Get("/Home/detail?data=Findable");
        Assert.All(new[] { "Findable", "f1", "Nissan", "31", "/image/f.jpg" }, s => Assert.Contains(s, detail));
    }

    [DbFact]
    public void SearchByIdAndAutoComplete()
    {
        site.Sql("INSERT INTO Cars VALUES ('i1', 'ById', 'BMW', 1, '2024', 'i.jpg')");
        Assert.Contains("ById", Get("/Product/search_Product?value=i1"));
        // No car is seeded for this, and the search ja must give exactly the list Java,
        // JavaScript.
        Assert.Equal("[\"Java\",\"JavaScript\"]", Get("/Product/AutoComplete?search=ja"));
    }

    /// <summary>
    /// Marked Fact rather than DbFact, so it is not skipped away from x86_64.
    /// </summary>
    [Fact]
    public void PlainPagesOpen()
    {
        foreach (var url in new[] { "Companyinfo/info", "Companyinfo/about", "Companyinfo/contact", "Companyinfo/service", "Account/message",
            "Account/chart", "Account/registercar", "Product/details", "Product/readmore", "Product/showcars", "Product/show" })
            Assert.Equal(HttpStatusCode.OK, browser.GetAsync(url).Result.StatusCode);
    }
}
