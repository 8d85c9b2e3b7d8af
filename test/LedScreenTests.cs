/*
 * Exercises the LED screen web app end to end through an in-process host: records and infos are
 * created by posting modal forms with the antiforgery token from their GET, then read back through
 * the JSON endpoints under /api/app and through rendered pages. All tests in the class share one
 * Host instance and so one database, so each test uses its own name prefix (Cl-, Nc-, Rc, Wc) and
 * filters by it to keep counts independent of rows other tests add. The record tests also resolve
 * the host's IObjectMapper to check how records map to and from the FLG view model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Data;
using Volo.Abp.ObjectMapping;
using Xunit;
using Zalvotia.Ics.LedScreen.Records.Dtos;
using Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Records.FLG.ViewModel;

namespace Zalvotia.Ics.LedScreen.Tests;

public class LedScreenTests : IClassFixture<LedScreenTests.Host>
{
    /// <summary>
    /// Points the default connection string at a new empty file from Path.GetTempFileName, so each
    /// Host instance starts on its own data file.
    /// </summary>
    public class Host : WebApplicationFactory<Program>
    {
        protected override void ConfigureWebHost(IWebHostBuilder builder) =>
            builder.UseSetting("ConnectionStrings:Default", "Data Source=" + Path.GetTempFileName());
    }

    private readonly Host _host;
    private readonly HttpClient _client;

    public LedScreenTests(Host host)
    {
        _host = host;
        _client = host.CreateClient();
    }

    // Posts a modal's form as the modal script does, with the antiforgery token of its GET.
    private async Task PostModalAsync(string url, string id, Dictionary<string, string> fields)
    {
        // The scraped token is added to the form because the POST needs it, and the client keeps
        // the matching cookie from this GET.
        var html = await _client.GetStringAsync(url + "?id=" + id);
        fields["__RequestVerificationToken"] = Regex.Match(html, "Token\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value;
        // A successful modal save answers 204; a validation error or redirect fails the test here.
        Assert.Equal(HttpStatusCode.NoContent, (await _client.PostAsync(url, new FormUrlEncodedContent(fields))).StatusCode);
    }

    /// <summary>
    /// The api argument may carry a query string; only the items array of the list result is
    /// returned.
    /// </summary>
    private async Task<JsonElement[]> ListAsync(string api) =>
        (await _client.GetFromJsonAsync<JsonElement>("/api/app/" + api)).GetProperty("items").EnumerateArray().ToArray();

    private async Task<string> CreateClientAsync(string name, string nodeCount)
    {
        await PostModalAsync("/LedScreen/Infos/LedScreenClient/CreateModal", "", new()
        {
            ["ViewModel.Name"] = name, ["ViewModel.Code"] = name + "-code", ["ViewModel.ClientType"] = "2",
            ["ViewModel.NodeCount"] = nodeCount
        });
        // Single needs the name filter to match exactly one client, so names passed in must be
        // unique in the shared database.
        return (await ListAsync("led-screen-client?name=" + name)).Single().GetProperty("id").GetString();
    }

    /// <summary>
    /// weightId defaults to empty, which the node test shows is stored as null; TemperatureId is
    /// always posted empty.
    /// </summary>
    private async Task<string> CreateNodeAsync(string clientId, string name, string weightId = "")
    {
        await PostModalAsync("/LedScreen/Infos/LedScreenClientNode/CreateModal", "", new()
        {
            ["ViewModel.ClientId"] = clientId, ["ViewModel.Name"] = name, ["ViewModel.WeightId"] = weightId,
            ["ViewModel.TemperatureId"] = ""
        });
        return (await ListAsync("led-screen-client-node?name=" + name)).Single().GetProperty("id").GetString();
    }

    [Fact]
    public async Task Clients_are_created_filtered_and_edited()
    {
        var id = await CreateClientAsync("Cl-zero", "0");
        await CreateClientAsync("Cl-two", "2");
        // The name filter matches the shared prefix "Cl-" of both clients, while the empty code
        // and remark filters narrow nothing.
        Assert.Equal(2, (await ListAsync("led-screen-client?name=Cl-&code=&remark=")).Length);
        // nodeCount=0 keeps only Cl-zero, whose ClientType 2 comes back as "FLG".
        Assert.Equal("FLG", Assert.Single(await ListAsync("led-screen-client?name=Cl-&nodeCount=0")).GetProperty("clientType").GetString());
        // "two-co" is part of "Cl-two-code", so the code filter matches partial values.
        Assert.Single(await ListAsync("led-screen-client?code=two-co"));

        var edit = "/LedScreen/Infos/LedScreenClient/EditModal";
        Assert.Contains("value=\"Cl-zero-code\"", await _client.GetStringAsync(edit + "?id=" + id));
        // Only Name and NodeCount are posted; finding the same id under the new name and count
        // proves the edit updated the row in place.
        await PostModalAsync(edit, id, new() { ["Id"] = id, ["ViewModel.Name"] = "Cl-renamed", ["ViewModel.NodeCount"] = "3" });
        Assert.Equal(id, Assert.Single(await ListAsync("led-screen-client?name=renamed&nodeCount=3")).GetProperty("id").GetString());
    }

    [Fact]
    public async Task Nodes_are_created_filtered_and_edited_within_their_client()
    {
        var first = await CreateClientAsync("Nc-first", "1");
        var second = await CreateClientAsync("Nc-second", "1");
        await CreateNodeAsync(first, "Nd-bare");
        var scaled = await CreateNodeAsync(second, "Nd-scaled", "6f1c2a0e-1b7d-4c55-9a61-0d8e3f2b7a11");
        // Filtering by clientId leaves only Nd-bare, while the name filter alone at the next check
        // finds both nodes.
        var bare = Assert.Single(await ListAsync($"led-screen-client-node?clientId={first}&name=Nd-"));
        Assert.Equal(JsonValueKind.Null, bare.GetProperty("weightId").ValueKind);
        Assert.Equal(2, (await ListAsync("led-screen-client-node?name=Nd-")).Length);

        var edit = "/LedScreen/Infos/LedScreenClientNode/EditModal";
        // The edit modal shows the owning client's name in a readonly input rather than letting it
        // change.
        Assert.Matches("readonly[^>]*value=\"Nc-second\"", await _client.GetStringAsync(edit + "?id=" + scaled));
        await PostModalAsync(edit, scaled, new() { ["Id"] = scaled, ["ViewModel.WeightId"] = "", ["ViewModel.TemperatureId"] = "" });
        var edited = Assert.Single(await ListAsync($"led-screen-client-node?clientId={second}"));
        // After clearing WeightId the node still lists its client name, so the edit keeps the
        // node's client.
        Assert.Equal((JsonValueKind.Null, "Nc-second"), (edited.GetProperty("weightId").ValueKind, edited.GetProperty("clientName").GetString()));
    }

    [Fact]
    public async Task Records_are_posted_and_listed_by_node()
    {
        var clientId = await CreateClientAsync("Rc", "2");
        var nodes = new[] { await CreateNodeAsync(clientId, "Rn-1"), await CreateNodeAsync(clientId, "Rn-2") };
        foreach (var node in nodes)
        {
            (await _client.PostAsJsonAsync("/api/app/led-screen-record", new
            {
                nodeId = node, extraProperties = new { mingcheng = "Flour", date = "2026-12-13", zhuangtai = 1 }
            })).EnsureSuccessStatusCode();
        }

        // The FLG page renders a column bound to the pihao extra property.
        Assert.Contains("data-field=\"extraProperties.pihao\"", await _client.GetStringAsync("/LedScreen/Records/FLG"));
        Assert.True((await ListAsync("led-screen-record")).Length >= 2);
        var record = Assert.Single(await ListAsync("led-screen-record?nodeId=" + nodes[1])).Deserialize<LedScreenRecordDto>(JsonSerializerOptions.Web);
        var row = _host.Services.GetRequiredService<IObjectMapper>().Map<LedScreenRecordDto, FLGRecordViewModel>(record);
        // The mapper fills NodeName from the node, parses the "2026-12-13" date string to a
        // DateTime and reads zhuangtai 1 back as 1.
        Assert.Equal(("Rn-2", "Flour", new DateTime(2026, 12, 13), 1), (row.NodeName, row.mingcheng, row.date, (int)row.zhuangtai));
    }

    [Fact]
    public void Flg_profile_trims_pihao_and_reads_missing_ints_as_zero()
    {
        var mapper = _host.Services.GetRequiredService<IObjectMapper>();
        // Only pihao is set, so the other extra properties are absent when mapped.
        var row = mapper.Map<LedScreenRecordDto, FLGRecordViewModel>(new LedScreenRecordDto().SetProperty("pihao", " A1 "));
        // " A1 " comes out trimmed to "A1", the missing jieguo reads as 0 and the missing date as
        // null.
        Assert.Equal(("A1", 0, null), (row.pihao, (int)row.jieguo, row.date));
        var update = mapper.Map<FLGRecordViewModel, UpdateLedScreenRecordDto>(row);
        // Mapping back writes pihao as "A1 " and jieguo as 0 into the update DTO's extra
        // properties.
        Assert.Equal(("A1 ", 0), (update.GetProperty<string>("pihao"), update.GetProperty<int>("jieguo")));
    }

    /// <summary>
    /// Each denied name turns off the LedScreen.&lt;name&gt; permission setting; shown holds
    /// space-separated links ending in a quote so they match whole hrefs, and hidden is text the
    /// page must lack.
    /// </summary>
    [Theory]
    [InlineData("", "/LedScreen/Records/LianCang\" /LedScreen/Infos/LedScreenClientNode\"", "<none>")]
    [InlineData("LedScreenRecord", "/LedScreen/Infos/LedScreenClient\"", "/LedScreen/Records/FLG\"")]
    [InlineData("LedScreenRecord LedScreenClient LedScreenClientNode", "", "LED screens")]
    public async Task Menu_shows_only_granted_links(string denied, string shown, string hidden)
    {
        // WithWebHostBuilder makes a separate factory with these settings, leaving the shared
        // host's permissions unchanged for other tests.
        var html = await _host.WithWebHostBuilder(builder => Array.ForEach(denied.Split(' '),
            name => builder.UseSetting("Permissions:LedScreen." + name, "false"))).CreateClient().GetStringAsync("/");
        Assert.All(shown.Split(' ', StringSplitOptions.RemoveEmptyEntries), link => Assert.Contains("href=\"" + link, html));
        // Denying all three permissions removes the "LED screens" menu text as well as its links.
        Assert.DoesNotContain(hidden, html);
    }

    [Fact]
    public async Task Dashboard_widget_gets_its_settings_or_their_defaults()
    {
        // A client with one node gives the widget's table a row to render.
        await CreateNodeAsync(await CreateClientAsync("Wc", "1"), "Wn");
        // The empty height falls back to 20rem while pageSize 2 and interval 700 are taken from
        // the query.
        var html = await _client.GetStringAsync("/?height=&pageSize=2&interval=700");
        Assert.Contains("style=\"height: 20rem\" data-page-size=\"2\" data-interval=\"700\"", html);
        Assert.Contains("<td>Wn</td>", html);
        Assert.Contains("LedScreenClientListHomeWidget/Default.cshtml.js\"", html);
        // With no query at all the widget uses page size 5 and interval 5000.
        Assert.Contains("data-page-size=\"5\" data-interval=\"5000\"", await _client.GetStringAsync("/"));
    }
}
