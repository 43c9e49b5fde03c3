/*
 * Base of the tests that call the real endpoints. The register and the active transaction handle
 * are static, so every test runs in one collection, one at a time: each pairs first, reads what the
 * register prints from standard output, and voids whatever ticket it leaves open.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HizliSatisIngenicoApi.Tests;

[CollectionDefinition("Register")]
public class RegisterCollection : ICollectionFixture<WebApplicationFactory<Program>>
{
}

[Collection("Register")]
public abstract class RegisterTest : IAsyncLifetime
{
    protected readonly HttpClient Client;
    private readonly StringWriter printed = new StringWriter();
    private readonly TextWriter console = Console.Out;

    protected RegisterTest(WebApplicationFactory<Program> factory)
    {
        Client = factory.CreateClient();
    }

    /// <summary> What the register printed since the test began. </summary>
    protected string Printed => printed.ToString();

    public async Task InitializeAsync()
    {
        Console.SetOut(printed);
        Assert.True(Success(await Post("start")));
    }

    public async Task DisposeAsync()
    {
        await Post("CancelVoucher");
        Console.SetOut(console);
    }

    protected async Task<JsonElement> Post(string action, object body = null, HttpClient client = null)
    {
        client ??= Client;
        string url = "methods/Ingenico/" + action;
        return await Read(body == null ? await client.PostAsync(url, null) : await client.PostAsJsonAsync(url, body));
    }

    protected async Task<JsonElement> GetTicket()
    {
        return await Read(await Client.GetAsync("methods/Ingenico/GetTicket"));
    }

    private static async Task<JsonElement> Read(HttpResponseMessage response)
    {
        response.EnsureSuccessStatusCode();
        return JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;
    }

    /// <summary> The register printed both lines of TwoLines. </summary>
    protected void AssertTwoLinesPrinted()
    {
        Assert.Contains("ELMA 2 x 10.00", Printed);
        Assert.Contains("PEYNIR 1 x 25.00", Printed);
    }

    protected static bool Success(JsonElement result) => result.GetProperty("success").GetBoolean();

    protected static string Message(JsonElement result) => result.GetProperty("errorMessage").GetString();

    protected static object Line(string name, decimal amount, decimal quantity, decimal discount = 0, byte vatOrder = 1)
    {
        return new
        {
            vatOrder, unitName = "adet", amount, quantity, lineAmount = amount * quantity - discount,
            stockName = name, barcode = "8690000000011", discountAmount = discount
        };
    }

    /// <summary> ELMA 2 x 10.00 less 2.00, and PEYNIR 1 x 25.00: 43.00 in all. </summary>
    protected static object TwoLines => new { lines = new[] { Line("ELMA", 10m, 2, 2m), Line("PEYNIR", 25m, 1) } };

    /// <summary> An invoice of ELMA 2 x 10.00 and PEYNIR 1 x 25.00. </summary>
    protected static readonly object Invoice = new
    {
        documentNo = "A000123", identityNumber = "12345678901", lines = new[] { Line("ELMA", 10m, 2), Line("PEYNIR", 25m, 1) }
    };

    protected static object Payment(int paymentType, decimal paymentAmount, int paymentTypeIndex = 0)
    {
        return new { paymentType, paymentAmount, paymentTypeIndex };
    }
}
