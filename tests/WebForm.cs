using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;

// The tests share the serial counter, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A page of the running site, posted back as a browser does: the form's enabled fields, hidden ones
// too, with what the test types; ("button", "") clicks, ("__EVENTTARGET", id) is an auto-postback,
// a null value leaves a field out (an unticked check box).
class WebForm(string url, string html)
{
    // Without cookies requests run side by side, as different users' do.
    static readonly HttpClient Http = new(new HttpClientHandler { UseCookies = false }) { BaseAddress = new Uri("http://127.0.0.1:8080/") };
    public string Html = html;

    public static async Task<WebForm> Open(string url) => new(url, await Http.GetStringAsync(url));

    public async Task<WebForm> Post(params (string Name, string Value)[] typed)
    {
        var fields = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Html, "<input [^>]*>"))
        {
            var a = Attributes(m.Value);
            if (!a.ContainsKey("disabled") && a["type"] != "submit" && (a["type"] != "checkbox" || a.ContainsKey("checked")))
                fields[a["name"]] = a.GetValueOrDefault("value", a["type"] == "checkbox" ? "on" : "");
        }
        foreach (Match m in Regex.Matches(Html, "<select ([^>]*)>(.*?)</select>", RegexOptions.Singleline))
        {
            var options = Regex.Matches(m.Groups[2].Value, "<option [^>]*>").Select(o => Attributes(o.Value)).ToList();
            if (!m.Groups[1].Value.Contains("disabled") && options.Count > 0)
                fields[Attributes(m.Groups[1].Value)["name"]] = (options.FirstOrDefault(o => o.ContainsKey("selected")) ?? options[0])["value"];
        }
        foreach (var (name, value) in typed)
            if (value == null) fields.Remove(name); else fields[name] = value;
        var response = await Http.PostAsync(url, new FormUrlEncodedContent(fields));
        Html = await response.Content.ReadAsStringAsync();
        Assert.True(response.IsSuccessStatusCode, Html);
        return this;
    }

    public string[] Options(string id) => Regex.Matches(Regex.Match(Html, $"id=\"{id}\">(.*?)</select>", RegexOptions.Singleline).Groups[1].Value,
        "value=\"([^\"]*)\"").Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToArray();
    public string Text(string id) => WebUtility.HtmlDecode(Regex.Match(Html, $"id=\"{id}\">([^<]*)<").Groups[1].Value);
    public string Value(string id) => Attributes(Tag(id)).GetValueOrDefault("value");
    public bool Disabled(string id) => Tag(id).Contains("disabled=");
    string Tag(string id) => Regex.Match(Html, $"<[^>]* id=\"{id}\"[^>]*>").Value;

    static Dictionary<string, string> Attributes(string tag) =>
        Regex.Matches(tag, "([\\w-]+)(?:=\"([^\"]*)\")?").ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));

    public static string Unique() => Guid.NewGuid().ToString("N")[..8];

    // Runs SQL on the site's database; psql quotes the values, given as :'p1', :'p2', ...
    public static string Sql(string sql, params string[] values)
    {
        var psql = new ProcessStartInfo("psql", ["-h127.0.0.1", "-Uiktato", "-diktato", "-tAvON_ERROR_STOP=1",
            .. values.Select((v, i) => $"-vp{i + 1}={v}")]) { RedirectStandardInput = true, RedirectStandardOutput = true };
        psql.Environment["PGPASSWORD"] = "iktato";
        using var process = Process.Start(psql);
        process.StandardInput.Write(sql);
        process.StandardInput.Close();
        var output = process.StandardOutput.ReadToEnd().Trim();
        process.WaitForExit();
        Assert.Equal(0, process.ExitCode);
        return output;
    }
}
