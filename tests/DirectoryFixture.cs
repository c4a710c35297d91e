/*
 * Starts the Directory server stand-in and the Gateway in the test process, each on a free
 * loopback port, so that every test runs the whole chain: sign-in, controller, discovery, gRPC,
 * the stand-in and the Format* helpers.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using CYVITIX.Directory.Gateway;
using CYVITIX.Directory.Server;
using Xunit;

namespace CYVITIX.Directory.Tests;

public class DirectoryFixture : IAsyncLifetime
{
    /// <summary>
    /// The Directory server, whose address the Gateway is given.
    /// </summary>
    private WebApplication _server;

    public WebApplication Gateway { get; private set; }

    public async Task InitializeAsync()
    {
        // Port 0 lets the OS pick a free port, and the real address is known only after
        // StartAsync, so the server must start before its Urls are read for the Gateway.
        _server = DirectoryServerProgram.Build(["--urls", "http://127.0.0.1:0", "--Storage:PhotoUrl=http://photos.test"]);
        await _server.StartAsync();
        Gateway = await StartGatewayAsync(_server.Urls.First());
    }

    public async Task DisposeAsync()
    {
        // The Gateway is disposed first, since it is the one that calls the server.
        await Gateway.DisposeAsync();
        await _server.DisposeAsync();
    }

    /// <summary>
    /// Builds and starts a Gateway on a free loopback port, with its Services:CYVITIX.Directory
    /// setting pointed at the given address.
    /// </summary>
    public static async Task<WebApplication> StartGatewayAsync(string directoryAddress)
    {
        var gateway = GatewayProgram.Build(["--urls", "http://127.0.0.1:0", $"--Services:CYVITIX.Directory={directoryAddress}"]);
        await gateway.StartAsync();
        return gateway;
    }

    /// <summary>
    /// A null userId leaves out X-User-Id, while the tenant header is always sent; the caller owns
    /// and disposes the client.
    /// </summary>
    public static HttpClient Client(WebApplication gateway, string userId = "u1", string tenantCode = "t1")
    {
        var client = new HttpClient { BaseAddress = new Uri(gateway.Urls.First()) };
        if (userId != null)
            client.DefaultRequestHeaders.Add("X-User-Id", userId);
        client.DefaultRequestHeaders.Add("X-Tenant-Code", tenantCode);
        return client;
    }

    /// <summary>
    /// Sends a request to the Gateway, checks the status and answers the JSON body.
    /// </summary>
    public async Task<JsonElement> SendAsync(HttpMethod method, string url, object body = null,
        HttpStatusCode expected = HttpStatusCode.OK, string userId = "u1", string tenantCode = "t1")
    {
        using var client = Client(Gateway, userId, tenantCode);
        using var request = new HttpRequestMessage(method, url) { Content = body == null ? null : JsonContent.Create(body) };
        using var response = await client.SendAsync(request);
        var text = await response.Content.ReadAsStringAsync();
        // The failure message carries the method, URL, status and body, so a wrong status shows
        // the server's answer.
        Assert.True(expected == response.StatusCode, $"{method} {url}: {(int)response.StatusCode} {text}");
        // An empty body returns a default JsonElement, whose ValueKind is Undefined, and reading
        // properties from it throws.
        return text.Length == 0 ? default : JsonDocument.Parse(text).RootElement;
    }

    public Task<JsonElement> GetAsync(string url, HttpStatusCode expected = HttpStatusCode.OK, string userId = "u1", string tenantCode = "t1") =>
        SendAsync(HttpMethod.Get, url, null, expected, userId, tenantCode);

    /// <summary>
    /// PostAsync passes no tenant, and PutAsync and DeleteAsync pass neither tenant nor user, so
    /// those calls use t1 and u1.
    /// </summary>
    public Task<JsonElement> PostAsync(string url, object body, HttpStatusCode expected = HttpStatusCode.OK, string userId = "u1") =>
        SendAsync(HttpMethod.Post, url, body, expected, userId);

    public Task<JsonElement> PutAsync(string url, object body, HttpStatusCode expected = HttpStatusCode.OK) =>
        SendAsync(HttpMethod.Put, url, body, expected);

    public Task<JsonElement> DeleteAsync(string url, object body = null, HttpStatusCode expected = HttpStatusCode.OK) =>
        SendAsync(HttpMethod.Delete, url, body, expected);
}

/// <summary>
/// Every class marked Directory receives the same DirectoryFixture instance, so all their tests
/// share one server and its data.
/// </summary>
[CollectionDefinition("Directory")]
public class DirectoryCollection : ICollectionFixture<DirectoryFixture>
{
}

public static class JsonExtensions
{
    /// <summary>
    /// GetProperty throws when the name is missing, and GetString throws for a non-string value but
    /// returns null for JSON null.
    /// </summary>
    public static string Text(this JsonElement element, string name) => element.GetProperty(name).GetString();

    /// <summary>
    /// Keeps the array's order, so callers can compare ids in the order the server sent them.
    /// </summary>
    public static string[] Texts(this JsonElement array, string name) =>
        array.EnumerateArray().Select(item => item.GetProperty(name).GetString()).ToArray();
}
