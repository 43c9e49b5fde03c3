/*
 * One test for each job of IngenicoController, through the real endpoints, the real service and
 * the register stand-in, as Program joins them.
 */
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace HizliSatisIngenicoApi.Tests;

/// <summary>
/// Each test posts to an endpoint and checks the JSON answer and the text the register printed.
/// </summary>
public class EndpointTests : RegisterTest
{
    /// <summary> A line of a department the register does not have, which it refuses. </summary>
    private static readonly object[] RefusedLines = { Line("ELMA", 10m, 1, vatOrder: 13) };

    /// <summary>
    /// It has the invoice's shape but other lines, so a failure can come only from the refused
    /// line.
    /// </summary>
    private static readonly object RefusedInvoice = new { documentNo = "A000124", identityNumber = "12345678901", lines = RefusedLines };

    /// <summary>
    /// The factory is handed to the base class, which the tests rely on for Post, Printed and the
    /// sample data.
    /// </summary>
    public EndpointTests(WebApplicationFactory<Program> factory) : base(factory)
    {
    }

    [Fact]
    public async Task Start_PairsSoThatCallsThatNeedPairingSucceed()
    {
        // Program registers IngenicoService as a singleton of each host, so a factory of its own
        // gives a service that has not run start; using disposes the host at the end of the test.
        using var justStarted = new WebApplicationFactory<Program>();
        var client = justStarted.CreateClient();

        // Before start, the call fails with errorCode F020.
        JsonElement before = await Post("GetVatRates", client: client);
        Assert.False(Success(before));
        Assert.Equal("F020", before.GetProperty("errorCode").GetString());

        Assert.True(Success(await Post("start", client: client)));
        Assert.True(Success(await Post("GetVatRates", client: client)));
    }

    [Fact]
    public async Task SendVoucher_PrintsBothLinesAndTheDiscountAndKeepsTheTicketOpen()
    {
        Assert.True(Success(await Post("SendVoucher", TwoLines)));

        AssertTwoLinesPrinted();
        Assert.Matches(@"İndirim +-2\.00", Printed);
        // No payment has been sent, so the ticket is still open and GetTicket succeeds.
        Assert.True(Success(await GetTicket()));
    }

    [Fact]
    public async Task SendInvoice_PrintsAnInvoiceTicketWithTheLinesAndFailsOnARefusedLine()
    {
        Assert.True(Success(await Post("SendInvoice", Invoice)));

        // The ticket header prints the name of the ticket type, so this text shows that an invoice
        // ticket was opened.
        Assert.Contains("TInvoice", Printed);
        Assert.Contains("FATURA NO: A000123", Printed);
        Assert.Contains("TCKN/VKN: 12345678901", Printed);
        AssertTwoLinesPrinted();

        // Closes the first ticket so that the refused send opens a ticket of its own.
        await Post("CancelVoucher");
        Assert.False(Success(await Post("SendInvoice", RefusedInvoice)));
    }

    [Fact]
    public async Task SendMealVoucher_PrintsAMealVoucherTicketWithTheLinesAndFailsOnARefusedLine()
    {
        Assert.True(Success(await Post("SendMealVoucher", TwoLines)));

        Assert.Contains("TYemekceki", Printed);
        AssertTwoLinesPrinted();

        await Post("CancelVoucher");
        Assert.False(Success(await Post("SendMealVoucher", new { lines = RefusedLines })));
    }

    [Fact]
    public async Task SendMealInvoice_PrintsAMealVoucherTicketWithTheInvoiceDataAndTheLinesAndFailsOnARefusedLine()
    {
        Assert.True(Success(await Post("SendMealInvoice", Invoice)));

        Assert.Contains("TYemekceki", Printed);
        // A meal invoice is printed as a meal-voucher ticket that carries the invoice data, not as
        // an invoice ticket.
        Assert.DoesNotContain("TInvoice", Printed);
        Assert.Contains("FATURA NO: A000123", Printed);
        AssertTwoLinesPrinted();

        await Post("CancelVoucher");
        Assert.False(Success(await Post("SendMealInvoice", RefusedInvoice)));
    }

    [Fact]
    public async Task CancelVoucher_VoidsAndClosesTheOpenTicket()
    {
        await Post("SendVoucher", TwoLines);

        Assert.True(Success(await Post("CancelVoucher")));

        Assert.Contains("*** FİŞ İPTAL ***", Printed);
        Assert.False(Success(await GetTicket()));
    }

    [Fact]
    public async Task SendPayment_CashForPartLeavesTheTicketOpenAndACardForTheRestClosesIt()
    {
        await Post("SendVoucher", TwoLines);
        // The index of the first bank application, which
        // GetPaymentTypes_ListsTheBankApplicationsByNameAndIndex shows is its BKM id, 46.
        int bank = (await Post("GetPaymentTypes")).GetProperty("resultValue")[0].GetProperty("index").GetInt32();

        // The first argument of Payment is read here in the order of PaymentTypes, so 0 is cash;
        // 10.00 covers only part of the 43.00 due.
        Assert.True(Success(await Post("SendPayment", Payment(0, 10m))));
        Assert.True(Success(await GetTicket()));
        // Totals are not printed while the ticket is only partly paid.
        Assert.DoesNotContain("TOPLAM", Printed);

        // 10.00 + 33.00 = 43.00 covers the total, so this payment closes the ticket and prints the
        // totals, each payment under its register type name and the closing message.
        Assert.True(Success(await Post("SendPayment", Payment(1, 33m, bank))));
        Assert.Matches(@"TOPLAM +43\.00", Printed);
        Assert.Matches(@"CASH +10\.00", Printed);
        Assert.Matches(@"CARD +33\.00", Printed);
        Assert.Contains("Yine Bekleriz", Printed);
        Assert.False(Success(await GetTicket()));
    }

    [Fact]
    public async Task SendPayment_CreditFoodCardAndGiftCardReachTheRegisterAsTheirOwnTypes()
    {
        await Post("SendVoucher", TwoLines);
        int mealCard = (await Post("GetFoodCards")).GetProperty("resultValue")[0].GetProperty("index").GetInt32();

        Assert.True(Success(await Post("SendPayment", Payment(2, 10m))));
        Assert.True(Success(await Post("SendPayment", Payment(3, 20m, mealCard))));
        // 10.00 + 20.00 + 13.00 = 43.00 covers the ticket, so this last payment closes it.
        Assert.True(Success(await Post("SendPayment", Payment(4, 13m))));

        Assert.Matches(@"CUSTOMER_ADVANCE +10\.00", Printed);
        Assert.Matches(@"EMEAL +20\.00", Printed);
        Assert.Matches(@"GIFT_CARD +13\.00", Printed);
        Assert.False(Success(await GetTicket()));
    }

    [Fact]
    public async Task CancelPayment_RemovesThePaymentFromTheOpenTicket()
    {
        await Post("SendVoucher", TwoLines);
        await Post("SendPayment", Payment(0, 10m));

        // Removes the 10.00 cash payment, the only one on the ticket.
        Assert.True(Success(await Post("CancelPayment?index=0")));

        // Without the cancelled 10.00, the 33.00 still leaves the ticket open.
        await Post("SendPayment", Payment(0, 33m));
        Assert.True(Success(await GetTicket()));
    }

    [Fact]
    public async Task CustomerAdvance_PrintsAndClosesAnAdvanceTicketForTheCustomer()
    {
        var request = new
        {
            currentAccount = new { customerName = "Ali", customerSurname = "Veli", taxNo = "1234567890" },
            payment = Payment(0, 100m)
        };

        Assert.True(Success(await Post("CustomerAdvance", request)));

        Assert.Contains("TAvans", Printed);
        Assert.Matches(@"KASA AVANS +100\.00", Printed);
        Assert.Contains("MÜŞTERİ: Ali Veli VKN: 1234567890", Printed);
        Assert.Matches(@"CASH +100\.00", Printed);
        // An advance ticket has no sales, so the 100.00 advance alone is due, and the 100.00 cash
        // payment closes it.
        Assert.False(Success(await GetTicket()));
    }

    [Fact]
    public async Task GetPaymentTypes_ListsTheBankApplicationsByNameAndIndex()
    {
        JsonElement types = (await Post("GetPaymentTypes")).GetProperty("resultValue");

        // Each index is the application's BKM id, not its place in the list.
        Assert.Equal(new[] { "AKBANK:46", "GARANTI:62", "IS BANKASI:64" },
            types.EnumerateArray().Select(t => t.GetProperty("name").GetString() + ":" + t.GetProperty("index").GetInt32()));
    }

    [Fact]
    public async Task GetFoodCards_ListsTheMealCardApplicationsByNameIndexAndAppId()
    {
        JsonElement cards = (await Post("GetFoodCards")).GetProperty("resultValue");

        // Unlike bank applications, meal cards also report their application id beside the BKM id.
        Assert.Equal(new[] { "MULTINET:901:11", "SODEXO:902:12", "SETCARD:903:13" },
            cards.EnumerateArray().Select(c => $"{c.GetProperty("name").GetString()}:{c.GetProperty("index").GetInt32()}:{c.GetProperty("appId").GetInt32()}"));
    }

    [Fact]
    public async Task GetTaxDepartments_ListsTheTwelveDepartments()
    {
        JsonElement departments = (await Post("GetTaxDepartments")).GetProperty("resultValue");

        // Department numbers run from 1 to 12, while the register holds them in slots 0 to 11.
        Assert.Equal(Enumerable.Range(1, 12), departments.EnumerateArray().Select(d => d.GetProperty("departmentNo").GetInt32()));
        Assert.Equal(2, departments[6].GetProperty("vatNo").GetInt32());
        Assert.False(string.IsNullOrEmpty(departments[6].GetProperty("departmentName").GetString()));
    }

    [Fact]
    public async Task SetTaxDepartments_ChangesEachGivenDepartmentAndKeepsTheOthers()
    {
        // The prices carry cents so that the test checks that the fractional part survives the
        // round trip.
        var department = new { departmentNo = 3, departmentName = "MEYVE", vatNo = 1, price = 12.50m, limit = 1000.75m };
        var another = new { departmentNo = 5, departmentName = "SEBZE", vatNo = 2, price = 1m, limit = 2m };

        Assert.True(Success(await Post("SetTaxDepartments", new[] { department, another })));

        JsonElement departments = (await Post("GetTaxDepartments")).GetProperty("resultValue");
        // Department number 3 is read back from slot 2, and number 5 from slot 4.
        JsonElement third = departments[2];
        Assert.Equal("MEYVE", third.GetProperty("departmentName").GetString());
        Assert.Equal(1, third.GetProperty("vatNo").GetInt32());
        Assert.Equal(12.50m, third.GetProperty("price").GetDecimal());
        Assert.Equal(1000.75m, third.GetProperty("limit").GetDecimal());
        Assert.Equal("SEBZE", departments[4].GetProperty("departmentName").GetString());
        // A department that was not sent keeps its name.
        Assert.False(string.IsNullOrEmpty(departments[11].GetProperty("departmentName").GetString()));
    }

    [Fact]
    public async Task GetVatRates_ListsTheEightRatesAsPercentages()
    {
        JsonElement rates = (await Post("GetVatRates")).GetProperty("resultValue");

        Assert.Equal(new[] { 20, 10, 1, 0, 18, 8, 0, 0 }, rates.EnumerateArray().Select(r => r.GetInt32()));
    }

    [Fact]
    public async Task GetZReport_IsRefusedWhileATicketIsOpenAndOtherwisePrintsTheDaysTotals()
    {
        // Clears the day's totals left by earlier tests, so the report below counts only this
        // test's ticket; its result is not checked.
        await Post("GetZReport");
        await Post("SendVoucher", TwoLines);

        JsonElement refused = await Post("GetZReport");
        Assert.False(Success(refused));
        Assert.Equal("İşlem Aktif", Message(refused));

        // 43.00 in cash pays the ticket in full and closes it, so the next Z report is allowed.
        await Post("SendPayment", Payment(0, 43m));
        Assert.True(Success(await Post("GetZReport")));

        // Only the last report is checked, since the printed text may hold earlier ones.
        string report = Printed.Substring(Printed.LastIndexOf("Z RAPORU"));
        // Line endings are made uniform so that the pattern matches on any platform.
        Assert.Matches(@"FİŞ SAYISI +1\n", report.ReplaceLineEndings("\n"));
        Assert.Matches(@"GÜNLÜK TOPLAM +43\.00", report);
    }

    [Fact]
    public async Task GetTicket_SucceedsWhileATicketIsOpenAndFailsWithTheDescriptionWhenNoneIs()
    {
        await Post("SendVoucher", TwoLines);
        Assert.True(Success(await GetTicket()));

        await Post("CancelVoucher");

        JsonElement none = await GetTicket();
        Assert.False(Success(none));
        // The text explains the error of the handle check, which fails because no ticket is open.
        Assert.Equal("Geçersiz Handle Değeri", Message(none));
    }
}
