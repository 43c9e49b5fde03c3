/*
 * The rules the jobs rest on: the re-pairing retry, SendVoucher's closing adjustment and refused
 * discount, HandleErrorCode's result for a refused call, CustomerAdvance's own checks, and the
 * commands that batch mode queues.
 */
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using HizliSatisIngenicoApi.Enums;
using HizliSatisIngenicoApi.Service;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace HizliSatisIngenicoApi.Tests;

/// <summary>
/// Each test inherits RegisterTest's pairing through "start" before it and the CancelVoucher after
/// it; Printed holds only what the register wrote since that pairing.
/// </summary>
public class RuleTests : RegisterTest
{
    /// <summary>
    /// The batch test reads CommandBatch from this instance after posting, so it relies on it being
    /// the one the endpoints reach.
    /// </summary>
    private readonly IngenicoService service;

    public RuleTests(WebApplicationFactory<Program> factory) : base(factory)
    {
        service = factory.Services.GetRequiredService<IngenicoService>();
    }

    [Fact]
    public async Task SendVoucher_PairsAndSellsWhenTheProgramIsJustStarted()
    {
        // A second host whose register was never sent "start"; SendVoucher through its client must
        // still sell, so the job has to pair by itself first.
        using var justStarted = new WebApplicationFactory<Program>();

        Assert.True(Success(await Post("SendVoucher", TwoLines, justStarted.CreateClient())));

        AssertTwoLinesPrinted();
        // GetTicket succeeds while a ticket is open and fails once it is paid in full, as the next
        // test shows.
        Assert.True(Success(await GetTicket()));
    }

    [Fact]
    public async Task SendVoucher_SettlesTheGapBetweenTheLinesAndTheRegisterTotal()
    {
        // The register sells 1 x 10.00, but lineAmount asks for 10.02, so SendVoucher must add a
        // 0.02 surcharge to match the lines.
        var higher = new { lines = new[] { new { vatOrder = 1, unitName = "adet", amount = 10m, quantity = 1m, lineAmount = 10.02m, stockName = "ELMA" } } };
        Assert.True(Success(await Post("SendVoucher", higher)));
        Assert.Matches(@"Artırım +0\.02", Printed);
        // Paying 10.00 leaves the ticket open and the further 0.02 closes it, which proves the
        // register total became 10.02.
        await Post("SendPayment", Payment(0, 10m));
        Assert.True(Success(await GetTicket()));
        await Post("SendPayment", Payment(0, 0.02m));
        Assert.False(Success(await GetTicket()));

        // Here 9.95 is under 10.00, so SendVoucher closes the gap with a 0.05 discount, printed as
        // -0.05, and paying 9.95 closes the ticket.
        var lower = new { lines = new[] { new { vatOrder = 1, unitName = "adet", amount = 10m, quantity = 1m, lineAmount = 9.95m, stockName = "ELMA" } } };
        Assert.True(Success(await Post("SendVoucher", lower)));
        Assert.Matches(@"İndirim +-0\.05", Printed);
        await Post("SendPayment", Payment(0, 9.95m));
        Assert.False(Success(await GetTicket()));
    }

    [Fact]
    public async Task SendVoucher_ReturnsTheRefusedDiscount()
    {
        // A 15.00 discount on a 10.00 line gives lineAmount -5.00.
        var tooMuch = new { lines = new[] { Line("ELMA", 10m, 1, 15m), Line("PEYNIR", 25m, 1) } };

        JsonElement result = await Post("SendVoucher", tooMuch);

        Assert.False(Success(result));
        Assert.Equal("GMP3 Uygun olmayan İndirim", Message(result));
        // PEYNIR never prints, so SendVoucher stops at the refused discount instead of selling the
        // remaining lines.
        Assert.DoesNotContain("PEYNIR", Printed);
    }

    [Fact]
    public async Task HandleErrorCode_GivesTheTurkishDescriptionAndTheHexCodeOfARefusedCall()
    {
        // Department 13 is refused by the register; the result carries the code as hex text along
        // with its Turkish description.
        JsonElement result = await Post("SendVoucher", new { lines = new[] { Line("ELMA", 10m, 1, vatOrder: 13) } });

        Assert.False(Success(result));
        Assert.Equal("093C", result.GetProperty("errorCode").GetString());
        Assert.Equal("Bilinmeye Kısım", Message(result));
    }

    [Fact]
    public async Task CustomerAdvance_RefusesAnOpenTicketAZeroAmountAndAMissingCustomer()
    {
        var customer = new { customerName = "Ali", customerSurname = "Veli", taxNo = "1234567890" };

        // Both checks fail before any ticket is opened: the first for the zero amount, the second
        // because currentAccount is left out.
        Assert.Equal("Tutar 0'dan büyük olmalıdır", Message(await Post("CustomerAdvance", new { currentAccount = customer, payment = Payment(0, 0m) })));
        Assert.Equal("Müşteri seçiniz.", Message(await Post("CustomerAdvance", new { payment = Payment(0, 100m) })));

        // TwoLines leaves a ticket open, so the advance must be refused.
        await Post("SendVoucher", TwoLines);
        JsonElement open = await Post("CustomerAdvance", new { currentAccount = customer, payment = Payment(0, 100m) });
        Assert.False(Success(open));
        Assert.StartsWith("Aktif bir işlem mevcut", Message(open));
    }

    [Fact]
    public async Task BatchMode_QueuesEveryCommandOfTheJobWithItsArguments()
    {
        // Clearing first counts only this test's commands, and the finally block restores
        // DirectMode so later tests reach the register directly.
        service.CommandBatch.Clear();
        service.Mode = Modes.BatchMode;
        try
        {
            Assert.True(Success(await Post("SendMealVoucher", TwoLines)));
            Assert.True(Success(await Post("SendInvoice", Invoice)));
            Assert.True(Success(await Post("CancelPayment?index=1")));
        }
        finally
        {
            service.Mode = Modes.DirectMode;
        }

        // Each command is framed behind 6 bytes of type and length.
        JsonElement[] queued = service.CommandBatch.Select(c => JsonDocument.Parse(Encoding.UTF8.GetString(c, 6, c.Length - 6)).RootElement).ToArray();
        // Each queued frame is a JSON array with the command name first: ELMA's 2.00 discount adds
        // prepare_Minus, the invoice lines carry no discount, and CancelPayment queues
        // prepare_VoidPayment.
        Assert.Equal(new[]
        {
            "prepare_TicketHeader", "prepare_ItemSale", "prepare_Minus", "prepare_ItemSale",
            "prepare_SetInvoice", "prepare_TicketHeader", "prepare_ItemSale", "prepare_ItemSale", "prepare_VoidPayment"
        }, queued.Select(c => c[0].GetString()));
        // The index=1 query argument arrives as VoidPayment's second element.
        Assert.Equal(1, queued.Last()[1].GetInt32());
    }
}
