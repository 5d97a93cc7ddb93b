/// <summary>
/// Drives the upload page and the search page through real requests. Procedures are recorded with
/// TenderUploadTests.RecordTender, then searched for, chosen with Choose, and given entries whose
/// stored rows are read back over SQL. Each test tags its data with a unique run value or with its
/// own procedure, so rows already in the shared database do not upset the checks.
/// </summary>
public class ProceedingLibraryTests
{
    const string Upload = "Feltoltesek/Proceeding_Library_search.aspx", Search = "Keresesek/Proceeding_Library_search.aspx";

    static async Task<WebForm> Choose(string url, string procedure) =>
        await (await WebForm.Open(url)).Post(("ddlEljarasok", procedure), ("btnSelect", ""));

    [Fact]
    public async Task BothPagesFindProceduresByPartOfTheirSubject()
    {
        var run = WebForm.Unique();
        var bridge = await TenderUploadTests.RecordTender("Híd " + run);
        var road = await TenderUploadTests.RecordTender("Út " + run);
        foreach (var url in new[] { Upload, Search })
        {
            // The text begins inside the subject ("íd" of "Híd"), so the search must match any
            // part of it and not only the start, and the "Út" tender from the same run must stay
            // out.
            var page = await (await WebForm.Open(url)).Post(("txtEljarasNev", "íd " + run), ("btnSearch", ""));
            Assert.Equal([bridge], page.Options("ddlEljarasok"));
            await page.Post(("txtEljarasNev", ""), ("btnSearch", ""));
            Assert.Contains(road, page.Options("ddlEljarasok"));
        }
    }

    [Fact]
    public async Task ChoosingAProcedureShowsItsIdentifier()
    {
        var procedure = await TenderUploadTests.RecordTender("Valasztott");
        Assert.Equal(procedure, (await Choose(Upload, procedure)).Value("txtValasztottEljaras"));
    }

    [Fact]
    public async Task AnEntryIsRecordedForTheChosenProcedure()
    {
        var procedure = await TenderUploadTests.RecordTender("Konyvtar");
        await (await Choose(Upload, procedure)).Post(("txtDatum", "5.6"), ("txtMegjegyzes", ""), ("txtEleresiUt", @"\\szerver\mappa"), ("btnFeltoltes", ""));
        // concat_ws skips NULLs, so the empty slot between the two bars shows that the blank note
        // is stored as an empty string rather than NULL.
        Assert.Equal(@"5.6||\\szerver\mappa", WebForm.Sql("SELECT concat_ws('|', datum, megjegyzes, eleresi_ut) FROM eljaras_konyvtar WHERE eljaras_id = :'p1'", procedure));
    }

    [Fact]
    public async Task ChoosingAProcedureListsOnlyItsOwnEntries()
    {
        var first = await TenderUploadTests.RecordTender("Elso");
        var second = await TenderUploadTests.RecordTender("Masodik");
        // Each entry's path is set to its own procedure identifier, so a "<td>id</td>" cell
        // appears only while that entry is listed.
        WebForm.Sql("INSERT INTO eljaras_konyvtar (eljaras_id, datum, megjegyzes, eleresi_ut) VALUES (:'p1', '1', 'a', :'p1'), (:'p2', '2', 'b', :'p2')", first, second);
        Assert.DoesNotContain($"<td>{first}</td>", (await WebForm.Open(Search)).Html);
        var page = await Choose(Search, first);
        Assert.Contains($"<td>{first}</td>", page.Html);
        Assert.DoesNotContain($"<td>{second}</td>", page.Html);
    }
}
