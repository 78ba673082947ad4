/*
 * Tests the admin side over HTTP with the shared browser and the site's SQLite database. Admin
 * pages and uploads must redirect to the admin log-in until an admin logs in, and a logged-in
 * admin can then add, update and delete a car. CarForm builds the multipart car upload that
 * saveimage takes. Each test seeds rows through site.Sql and checks the outcome through the
 * listing pages, so the checks rest on what those pages show.
 */
using System.Net;
using Xunit;

public partial class SiteTests
{
    /// <summary>
    /// Only the cid, model and file part vary; make Suzuki, price 40 and year 2024 are fixed, so an
    /// added car shows on the Suzuki make page.
    /// </summary>
    static MultipartFormDataContent CarForm(string cid, string model, string file, byte[] content)
    {
        var form = new MultipartFormDataContent { { new ByteArrayContent(content), "file", file } };
        foreach (var (name, value) in new[] { ("cid", cid), ("model", model), ("name", "Suzuki"), ("price", "40"), ("adding", "2024") })
            form.Add(new StringContent(value), name);
        return form;
    }

    [DbFact]
    public void AdminLogInGuardsTheAdminPages()
    {
        site.Sql("INSERT INTO Cars VALUES ('g1', 'Kept', 'Ford', 5, '2024', 'g.jpg')");
        // These requests are sent before any log-in, so each must redirect, and the listing below
        // proves the update and delete attempts changed nothing.
        foreach (var url in new[] { "/Admin/Adminside", "/Admin/requestdelete?id=g1", "/Admin/doupdate?cid=g1&model=Altered&name=Ford&p=6&date=2025" })
            Assert.Equal("/Account/Adminlogin", Location(browser.GetAsync(url).Result));
        Assert.Equal("/Account/Adminlogin", Location(browser.PostAsync("/Admin/saveimage", CarForm("g2", "Sneaked", "g2.png", new byte[] { 1 })).Result));
        var cars = Get("/Admin/showcars");
        Assert.Contains("Kept", cars);
        Assert.DoesNotContain("Altered", cars);
        Assert.DoesNotContain("Sneaked", cars);

        site.Sql("INSERT INTO Admins (AId, Apwd) VALUES ('boss', 'pw')");
        // A wrong password gives a page that posts back to logincheck1 rather than a redirect.
        Assert.Contains("/Account/logincheck1", Post("/Account/logincheck1", "AId", "boss", "Apwd", "bad").Content.ReadAsStringAsync().Result);
        Assert.Equal("/Admin/Adminside", Location(Post("/Account/logincheck1", "AId", "boss", "Apwd", "pw")));
        Assert.Equal(HttpStatusCode.OK, browser.GetAsync("/Admin/Adminside").Result.StatusCode);
    }

    [DbFact]
    public void AdminAddsUpdatesAndDeletesACar()
    {
        site.Sql("INSERT INTO Admins (AId, Apwd) VALUES ('chief', 'pw')");
        Assert.Equal("/Admin/Adminside", Location(Post("/Account/logincheck1", "AId", "chief", "Apwd", "pw")));
        // A .txt upload is sent back to Addcar, and neither the file nor the car row is stored.
        Assert.Equal("/Admin/Addcar", Location(browser.PostAsync("/Admin/saveimage", CarForm("t1", "Text", "notes.txt", new byte[] { 1 })).Result));
        Assert.False(File.Exists(Path.Combine(site.Folder, "image/notes.txt")));
        Assert.DoesNotContain("Text", Get("/Admin/showcars"));

        var image = Enumerable.Range(0, 20000).Select(i => (byte)i).ToArray(); // larger than nginx keeps in memory
        Assert.Equal("/Admin/Adminside", Location(browser.PostAsync("/Admin/saveimage", CarForm("a1", "Added", "added.png", image)).Result));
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
