/*
 * Exercises the tender upload page through posted forms and checks the results in the returned
 * HTML and in the database over SQL. NewClient and Untick flip the new-client check box with an
 * auto-postback. RecordTender builds on NewClient so that other test classes can create a tender
 * and learn its identifier. Identifiers are the serial from table sorszam plus "/" and the current
 * year, so the upload test predicts them from the counter it reads first.
 */
using System.Text.RegularExpressions;

public class TenderUploadTests
{
    const string Url = "Tender_Upload.aspx";
    static readonly string Year = "/" + DateTime.Now.Year;

    static async Task<WebForm> NewClient() => await (await WebForm.Open(Url)).Post(("chbxUjPartner", "on"), ("__EVENTTARGET", "chbxUjPartner"));
    /// <summary>
    /// A null value drops the check box from the post, which is how an unticked box reaches the
    /// server.
    /// </summary>
    static Task<WebForm> Untick(WebForm page) => page.Post(("chbxUjPartner", null), ("__EVENTTARGET", "chbxUjPartner"));

    // Records a tender for a new client, as a user does, and gives back its identifier.
    internal static async Task<string> RecordTender(string subject)
    {
        var page = await (await NewClient()).Post(("txtPartnerNev", "Ceg"), ("txtKerveny_ido", "1.2"), ("txtKerveny_Targy", subject), ("Feltoltes_Gomb", ""));
        // The alert quotes the identifier, so the capture runs from just after the colon to the
        // closing quote and yields the serial, "/" and the year.
        return Regex.Match(page.Html, "azonosítója:([^']*)'").Groups[1].Value;
    }

    [Fact]
    public async Task TheAddressShownIsTheChosenClients()
    {
        var address = "2222,Győr,Kert," + WebForm.Unique();
        WebForm.Sql("INSERT INTO megrendelok (nev, cim, azonosito) VALUES ('Beta', :'p1', 'b')", address);
        var page = await WebForm.Open(Url);
        // Before any choice, the label shows the first option's value; the values of this list are
        // client addresses.
        Assert.Equal(page.Options("ddlKervenyezo_Szemely")[0], page.Text("labelCim"));
        await page.Post(("ddlKervenyezo_Szemely", address), ("__EVENTTARGET", "ddlKervenyezo_Szemely"));
        Assert.Equal(address, page.Text("labelCim"));
    }

    [Fact]
    public async Task NewClientSwapsTheClientListForTheNewClientFields()
    {
        var page = await NewClient();
        Assert.True(page.Disabled("ddlKervenyezo_Szemely"));
        Assert.False(page.Disabled("txtPartnerNev") || page.Disabled("txtHazszam"));
        await Untick(page);
        Assert.False(page.Disabled("ddlKervenyezo_Szemely"));
        Assert.True(page.Disabled("txtPartnerNev") && page.Disabled("txtHazszam"));
    }

    [Fact]
    public async Task WonEnablesPlanNumberAndProjectNameAndLostClearsThePlanNumber()
    {
        var contract = "T-" + WebForm.Unique();
        WebForm.Sql("INSERT INTO szerzodesek VALUES (:'p1')", contract);
        var page = await (await WebForm.Open(Url)).Post(("ddlNyert", "Y"), ("__EVENTTARGET", "ddlNyert"));
        Assert.False(page.Disabled("ddlTervszam") || page.Disabled("txtProjektNev"));
        // The contract is still posted as chosen, yet the response must no longer mark it as
        // selected.
        await page.Post(("ddlNyert", "N"), ("ddlTervszam", contract), ("__EVENTTARGET", "ddlNyert"));
        Assert.True(page.Disabled("ddlTervszam") && page.Disabled("txtProjektNev"));
        Assert.DoesNotContain($"selected\" value=\"{contract}", page.Html);
    }

    [Fact]
    public async Task AnEmptyCallDateSavesNothing()
    {
        // Reads the counter and the row count as one string, so a single comparison shows that
        // neither one moved.
        static string Saved() => WebForm.Sql("SELECT (SELECT sorszam FROM sorszam), count(*) FROM eljarasok");
        var before = Saved();
        var page = await (await WebForm.Open(Url)).Post(("txtKerveny_ido", ""), ("txtKerveny_Targy", "Targy"), ("Feltoltes_Gomb", ""));
        Assert.Contains("lblNincsKiiras", page.Html);
        Assert.DoesNotContain("lblNincsTargy", page.Html);
        Assert.Contains("alert('Hiba: Hiányzó adatok')", page.Html);
        Assert.Equal(before, Saved());
    }

    [Fact]
    public async Task UploadSavesTheTenderUnderTheNextIdentifier()
    {
        var run = WebForm.Unique();
        var address = $"1111,Pécs,Utca {run},5";
        WebForm.Sql("INSERT INTO szerzodesek VALUES (:'p1'); INSERT INTO ugyintezok (nev, azonosito) VALUES ('Ugy', :'p1')", run);
        // If the counter holds 41, next is 42, and the tender below is expected as "42" followed
        // by Year.
        var next = int.Parse(WebForm.Sql("SELECT sorszam FROM sorszam")) + 1;
        var page = await (await NewClient()).Post(("txtPartnerNev", "Ceg " + run), ("txtIranyitoszam", "1111"), ("txtVaros", "Pécs"),
            ("txtUtca", "Utca " + run), ("txtHazszam", "5"), ("ddlUgyintezo", run), ("txtKerveny_ido", "1.2"), ("txtKerveny_Targy", "T"), ("Feltoltes_Gomb", ""));
        Assert.Contains($"alert('Az ajánlat azonosítója:{next}{Year}')", page.Html);
        Assert.Contains(address, page.Options("ddlKervenyezo_Szemely"));
        Assert.Equal($"Ceg {run}/Utca {run}", WebForm.Sql("SELECT azonosito FROM megrendelok WHERE cim = :'p1'", address));
        // concat_ws skips NULLs, so each empty slot here is an empty string, while coalesce lets
        // an unset plan number show as empty whether it is stored as NULL or blank.
        Assert.Equal($"Ceg {run}|{address}|{run}|1.2|T|||N|N||", WebForm.Sql("SELECT concat_ws('|', nev, cim, ugyintezo, kiiras_ido, targy," +
            " megjegyzes, hatarido, beadva, nyert, coalesce(tervszam, ''), projekt_nev) FROM eljarasok WHERE azonosito = :'p1'", next + Year));

        // Switches back to the client list so that the second tender picks the client just saved,
        // by its address.
        await Untick(page);
        await page.Post(("ddlNyert", "Y"), ("__EVENTTARGET", "ddlNyert"));
        await page.Post(("ddlKervenyezo_Szemely", address), ("txt_Megjegyzes", "M"), ("txtHatarido", "3.4"), ("ddlBeadva", "Y"),
            ("ddlTervszam", run), ("txtProjektNev", "P"), ("Feltoltes_Gomb", ""));
        Assert.Contains($"alert('Az ajánlat azonosítója:{next + 1}{Year}')", page.Html);
        Assert.Equal($"Ceg {run}|{address}|M|3.4|Y|Y|{run}|P", WebForm.Sql("SELECT concat_ws('|', nev, cim, megjegyzes, hatarido, beadva," +
            " nyert, tervszam, projekt_nev) FROM eljarasok WHERE azonosito = :'p1'", next + 1 + Year));
        // Tenders sent at the same time each get an identifier of their own, or the insert fails.
        await Task.WhenAll(Enumerable.Range(0, 20).Select(_ => RecordTender("T")));
    }
}
