using System.Net;
using Xunit;

public partial class SiteTests
{
    [DbFact]
    public void AdminLogInGuardsTheAdminPage()
    {
        site.Sql("INSERT INTO Admins (AId, Apwd) VALUES ('boss', 'pw')");
        Assert.Equal("/Account/Adminlogin", Location(browser.GetAsync("/Admin/Adminside").Result));
        Assert.Contains("/Account/logincheck1", Post("/Account/logincheck1", "AId", "boss", "Apwd", "bad").Content.ReadAsStringAsync().Result);
        Assert.Equal("/Admin/Adminside", Location(Post("/Account/logincheck1", "AId", "boss", "Apwd", "pw")));
        Assert.Equal(HttpStatusCode.OK, browser.GetAsync("/Admin/Adminside").Result.StatusCode);
    }

    [DbFact]
    public void AdminAddsUpdatesAndDeletesACar()
    {
        var image = Enumerable.Range(0, 20000).Select(i => (byte)i).ToArray(); // larger than nginx keeps in memory
        var form = new MultipartFormDataContent { { new ByteArrayContent(image), "file", "added.png" } };
        foreach (var (name, value) in new[] { ("cid", "a1"), ("model", "Added"), ("name", "Suzuki"), ("price", "40"), ("adding", "2024") })
            form.Add(new StringContent(value), name);
        Assert.Equal("/Admin/Adminside", Location(browser.PostAsync("/Admin/saveimage", form).Result));
        Assert.Equal(image, browser.GetByteArrayAsync("/image/added.png").Result);
        Assert.Contains("Added", Get("/Product/suzuki"));
        Assert.Contains("Added", Get("/Admin/showcars"));
        Assert.Contains("/Admin/update?id=a1", Get("/Admin/showcarsupdate"));
        Assert.Contains("value=\"Added\"", Get("/Admin/update?id=a1"));

        Post("/Admin/doupdate", "cid", "a1", "model", "Changed", "name", "Suzuki", "p", "41", "date", "2025");
        Assert.Contains("Changed", Get("/Product/suzuki"));

        Assert.Contains("/Admin/requestdelete?id=a1", Get("/Admin/Deletecar"));
        browser.GetAsync("/Admin/requestdelete?id=a1").Wait();
        Assert.DoesNotContain("a1", Get("/Admin/showcars"));
    }
}
