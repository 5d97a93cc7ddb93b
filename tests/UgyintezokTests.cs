/// <summary>
/// Checks the officers admin page. A name search matches text anywhere in a name: "iss run" finds
/// "Kiss run" and leaves out "Nagy run", and an empty search shows Nagy again. An officer added
/// through the form then appears as a row of name and identifier.
/// </summary>
public class UgyintezokTests
{
    [Fact]
    public async Task SearchListsTheOfficersWhoseNameHoldsTheText()
    {
        var run = WebForm.Unique();
        WebForm.Sql("INSERT INTO ugyintezok (nev, azonosito) VALUES (:'p1', 'K'), (:'p2', 'N')", "Kiss " + run, "Nagy " + run);
        var page = await WebForm.Open("Adminisztracio/Ugyintezok.aspx");
        Assert.Contains("Nagy " + run, page.Html);
        await page.Post(("txtNevKereses", "iss " + run), ("btnKereses", ""));
        Assert.Contains("Kiss " + run, page.Html);
        Assert.DoesNotContain("Nagy " + run, page.Html);
        await page.Post(("txtNevKereses", ""), ("btnKereses", ""));
        Assert.Contains("Nagy " + run, page.Html);
    }

    [Fact]
    public async Task AnAddedOfficerShowsInTheList()
    {
        var run = WebForm.Unique();
        var page = await WebForm.Open("Adminisztracio/Ugyintezok.aspx");
        await page.Post(("txtNevFeltoltes", "Szabo " + run), ("txtAzonositoFeltoltes", "U-" + run), ("btnFeltoltes", ""));
        Assert.Contains($"<td>Szabo {run}</td><td>U-{run}</td>", page.Html);
    }
}
