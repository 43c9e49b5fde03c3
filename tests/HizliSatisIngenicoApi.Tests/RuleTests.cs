/*
 * The rules the jobs rest on: the re-pairing retry, SendVoucher's closing adjustment and refused
 * discount, HandleErrorCode's result for a refused call, and CustomerAdvance's own checks.
 */
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace HizliSatisIngenicoApi.Tests;

public class RuleTests : RegisterTest
{
    public RuleTests(WebApplicationFactory<Program> factory) : base(factory)
    {
    }

    [Fact]
    public async Task SendVoucher_PairsAndSellsWhenTheProgramIsJustStarted()
    {
        using var justStarted = new WebApplicationFactory<Program>();

        Assert.True(Success(await Post("SendVoucher", TwoLines, justStarted.CreateClient())));

        AssertTwoLinesPrinted();
        Assert.True(Success(await GetTicket()));
    }

    [Fact]
    public async Task SendVoucher_SettlesTheGapBetweenTheLinesAndTheRegisterTotal()
    {
        var higher = new { lines = new[] { new { vatOrder = 1, unitName = "adet", amount = 10m, quantity = 1m, lineAmount = 10.02m, stockName = "ELMA" } } };
        Assert.True(Success(await Post("SendVoucher", higher)));
        Assert.Matches(@"Artırım +0\.02", Printed);
        await Post("SendPayment", Payment(0, 10m));
        Assert.True(Success(await GetTicket()));
        await Post("SendPayment", Payment(0, 0.02m));
        Assert.False(Success(await GetTicket()));

        var lower = new { lines = new[] { new { vatOrder = 1, unitName = "adet", amount = 10m, quantity = 1m, lineAmount = 9.95m, stockName = "ELMA" } } };
        Assert.True(Success(await Post("SendVoucher", lower)));
        Assert.Matches(@"İndirim +-0\.05", Printed);
        await Post("SendPayment", Payment(0, 9.95m));
        Assert.False(Success(await GetTicket()));
    }

    [Fact]
    public async Task SendVoucher_ReturnsTheRefusedDiscount()
    {
        var tooMuch = new { lines = new[] { Line("ELMA", 10m, 1, 15m), Line("PEYNIR", 25m, 1) } };

        JsonElement result = await Post("SendVoucher", tooMuch);

        Assert.False(Success(result));
        Assert.Equal("GMP3 Uygun olmayan İndirim", Message(result));
        Assert.DoesNotContain("PEYNIR", Printed);
    }

    [Fact]
    public async Task HandleErrorCode_GivesTheTurkishDescriptionAndTheHexCodeOfARefusedCall()
    {
        JsonElement result = await Post("SendVoucher", new { lines = new[] { Line("ELMA", 10m, 1, vatOrder: 13) } });

        Assert.False(Success(result));
        Assert.Equal("093C", result.GetProperty("errorCode").GetString());
        Assert.Equal("Bilinmeye Kısım", Message(result));
    }

    [Fact]
    public async Task CustomerAdvance_RefusesAnOpenTicketAZeroAmountAndAMissingCustomer()
    {
        var customer = new { customerName = "Ali", customerSurname = "Veli", taxNo = "1234567890" };

        Assert.Equal("Tutar 0'dan büyük olmalıdır", Message(await Post("CustomerAdvance", new { currentAccount = customer, payment = Payment(0, 0m) })));
        Assert.Equal("Müşteri seçiniz.", Message(await Post("CustomerAdvance", new { payment = Payment(0, 100m) })));

        await Post("SendVoucher", TwoLines);
        JsonElement open = await Post("CustomerAdvance", new { currentAccount = customer, payment = Payment(0, 100m) });
        Assert.False(Success(open));
        Assert.StartsWith("Aktif bir işlem mevcut", Message(open));
    }
}
