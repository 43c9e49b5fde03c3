/*
 * In-process stand-in for the fiscal register's Json_GMPSmartDLL driver calls, not the real
 * device: pairing, sales, adjustments, invoice and advance data, payments, voids, the register's
 * memory and the Z report. Each call that takes a ref ST_TICKET fills it with the ticket as it
 * stands. Every call works on the one register kept in Register.
 */
using System;
using System.Linq;
using HizliSatisIngenicoApi.Enums;

public static class Json_GMPSmartDLL
{
    public static uint FP3_Echo(uint hInt, ref ST_ECHO echo, uint timeout)
    {
        // This stub only checks that the handle was read from GMP.XML. Pairing is not required,
        // nothing goes to a device, and the echo structure is left untouched, whereas the real
        // echo call does a round trip to the register.
        return Register.Known(hInt);
    }

    public static uint FP3_StartPairingInit(uint hInt, ref ST_GMP_PAIR pairing, ref ST_GMP_PAIR_RESP response, uint timeout)
    {
        uint ret = Register.Known(hInt);
        if (ret == 0) Register.Paired.Add(hInt);
        return ret;
    }

    public static uint FP3_GetTicket(uint hInt, ulong hTrx, ref ST_TICKET ticket, uint timeout)
    {
        uint ret = Register.Check(hInt, hTrx);
        return ret != 0 ? ret : Register.Fill(ref ticket);
    }

    public static uint FP3_Pretotal(uint hInt, ulong hTrx, ref ST_TICKET ticket, uint timeout)
    {
        return FP3_GetTicket(hInt, hTrx, ref ticket, timeout);
    }

    /// <summary> Sells one line: amount x count / 10^countPrecition, rounded to the cent. </summary>
    public static uint FP3_ItemSale(uint hInt, ulong hTrx, ref ST_ITEM item, ref ST_TICKET ticket, uint timeout)
    {
        uint ret = Register.Check(hInt, hTrx);
        if (ret != 0) return ret;

        if (!Register.Open.HeaderPrinted) return (uint)ErrorValues.APP_ERR_TICKET_HEADER_NOT_PRINTED;
        if (item.deptIndex >= Register.Departments.Length) return (uint)ErrorValues.APP_ERR_GMP3_OKC_KISIM_UNKNOWN;
        if (item.count == 0) return (uint)ErrorValues.APP_ERR_GMP3_MIKTAR_NOT_FOUND;

        decimal quantity = item.count / (decimal)Math.Pow(10, item.countPrecition);
        long total = (long)Math.Round(item.amount * quantity, MidpointRounding.AwayFromZero);
        Register.Open.Lines.Add(total);
        Register.Print(FormattableString.Invariant($"{item.name} {quantity} x {Register.Money(item.amount)}"), Register.Money(total));
        return Register.Fill(ref ticket);
    }

    public static uint FP3_Plus(uint hInt, ulong hTrx, int amount, string message, ref ST_TICKET ticket, ushort itemNo, uint timeout)
    {
        return Adjust(hInt, hTrx, 1, amount, 0, message, ref ticket, itemNo, out _);
    }

    public static uint FP3_Minus(uint hInt, ulong hTrx, int amount, string message, ref ST_TICKET ticket, ushort itemNo, uint timeout)
    {
        return Adjust(hInt, hTrx, -1, amount, 0, message, ref ticket, itemNo, out _);
    }

    public static uint FP3_Inc(uint hInt, ulong hTrx, byte percent, string message, ref ST_TICKET ticket, ushort itemNo, ref int amount, uint timeout)
    {
        return Adjust(hInt, hTrx, 1, 0, percent, message, ref ticket, itemNo, out amount);
    }

    public static uint FP3_Dec(uint hInt, ulong hTrx, byte percent, string message, ref ST_TICKET ticket, ushort itemNo, ref int amount, uint timeout)
    {
        return Adjust(hInt, hTrx, -1, 0, percent, message, ref ticket, itemNo, out amount);
    }

    /// <summary>
    /// Adds (sign 1) or takes (sign -1) cents, or a percentage when percent is set, from item N
    /// (0-based, in the order sold) or, with 65535, from the whole ticket.
    /// </summary>
    static uint Adjust(uint hInt, ulong hTrx, int sign, int cents, byte percent, string message, ref ST_TICKET ticket, ushort itemNo, out int applied)
    {
        applied = 0;
        uint ret = Register.Check(hInt, hTrx);
        if (ret != 0) return ret;

        RegisterTicket open = Register.Open;
        bool wholeTicket = itemNo == 65535;
        if (!wholeTicket && itemNo >= open.Lines.Count) return (uint)ErrorValues.APP_ERR_GMP3_ITEM_NOT_AVAILABLE;

        long current = wholeTicket ? open.Total : open.Lines[itemNo];
        applied = percent == 0 ? cents : (int)Math.Round(current * percent / 100m, MidpointRounding.AwayFromZero);
        if (current + sign * applied < 0) return (uint)ErrorValues.APP_ERR_GMP3_NOT_PROPER_DISCOUNT;

        if (wholeTicket) open.Adjustment += sign * applied;
        else open.Lines[itemNo] += sign * applied;
        Register.Print("  " + message, Register.Money(sign * applied));
        return Register.Fill(ref ticket);
    }

    public static uint FP3_SetInvoice(uint hInt, ulong hTrx, ref ST_INVIOCE_INFO invoice, ref ST_TICKET ticket, uint timeout)
    {
        uint ret = Register.Check(hInt, hTrx);
        if (ret != 0) return ret;

        Register.Open.Invoice = invoice;
        if (Register.Open.HeaderPrinted) Register.PrintInvoice(Register.Open);
        return Register.Fill(ref ticket);
    }

    public static uint Json_FP3_CustomerAvans(uint hInt, ulong hTrx, int amount, ref ST_TICKET ticket,
        string customerName, string customerVkn, string documentNo, int timeout)
    {
        uint ret = Register.Check(hInt, hTrx);
        if (ret != 0) return ret;

        Register.Open.KasaAvansAmount = (uint)amount;
        Register.Open.Customer = $"{customerName} VKN: {customerVkn}";
        Register.Print("KASA AVANS", Register.Money(amount));
        return Register.Fill(ref ticket);
    }

    public static uint FP3_Payment(uint hInt, ulong hTrx, ref ST_PAYMENT_REQUEST request, ref ST_TICKET ticket, uint timeout)
    {
        uint ret = Register.Check(hInt, hTrx);
        if (ret != 0) return ret;

        if (request.payAmount == 0) return (uint)ErrorValues.APP_ERR_NO_AMOUNT;
        ushort bankBkmId = request.bankBkmId;
        if (request.typeOfPayment == (ulong)PaymentType.EMEAL && !Register.MealCards.Any(m => m.u16BKMId == bankBkmId))
            return (uint)ErrorValues.APP_ERR_GMP3_APPLICATION_NOT_FOUND;

        Register.Open.Payments.Add(new ST_PAYMENT
        {
            typeOfPayment = request.typeOfPayment,
            subtypeOfPayment = request.subtypeOfPayment,
            payAmount = request.payAmount,
            bankBkmId = bankBkmId
        });
        return Register.Fill(ref ticket);
    }

    public static uint FP3_VoidPayment(uint hInt, ulong hTrx, ushort index, ref ST_TICKET ticket, uint timeout)
    {
        uint ret = Register.Check(hInt, hTrx);
        if (ret != 0) return ret;

        if (index >= Register.Open.Payments.Count) return (uint)ErrorValues.APP_ERR_GMP3_PAYMENT_CAN_NOT_VOID;
        Register.Open.Payments.RemoveAt(index);
        return Register.Fill(ref ticket);
    }

    public static uint FP3_VoidAll(uint hInt, ulong hTrx, ref ST_TICKET ticket, uint timeout)
    {
        uint ret = Register.Check(hInt, hTrx);
        if (ret != 0) return ret;

        Register.Open.Voided = true;
        Register.Print("*** FİŞ İPTAL ***");
        return Register.Fill(ref ticket);
    }

    public static uint FP3_PrintUserMessage(uint hInt, ulong hTrx, ref ST_USER_MESSAGE[] messages, ushort count, ref ST_TICKET ticket, uint timeout)
    {
        uint ret = Register.Check(hInt, hTrx);
        if (ret != 0) return ret;

        foreach (var message in messages.Take(count))
            Register.Print(message.message);
        return Register.Fill(ref ticket);
    }

    /// <summary> Sends at most 8 departments a call, so a reader asks again from where it stopped. </summary>
    public static uint FP3_GetDepartments_Ex(uint hInt, byte index, ref int total, ref int received, ref ST_DEPARTMENT[] departments, ushort max)
    {
        return Register.Read(hInt, Register.Departments, index, ref total, ref received, departments, Math.Min(max, (ushort)8));
    }

    public static uint FP3_GetTaxRates_Ex(uint hInt, byte index, ref int total, ref int received, ref ST_TAX_RATE[] taxRates, ushort max)
    {
        return Register.Read(hInt, Register.TaxRates, index, ref total, ref received, taxRates, max);
    }

    public static uint FP3_SetDepartments(uint hInt, ref ST_DEPARTMENT[] departments, ushort count, string password)
    {
        uint ret = Register.Check(hInt);
        if (ret != 0) return ret;

        for (int i = 0; i < count; i++)
            Register.Departments[i] = Register.Copy(departments[i]);
        return 0;
    }

    public static uint FP3_GetPaymentApplicationInfo(uint hInt, ref byte count, ref byte index, ref ST_PAYMENT_APPLICATION_INFO[] applications, int max)
    {
        return Register.Applications(hInt, Register.Banks, ref count, applications, max);
    }

    public static uint FP3_GetVasApplicationInfo(uint hInt, ref byte count, ref byte index, ref ST_PAYMENT_APPLICATION_INFO[] applications, int max)
    {
        return Register.Applications(hInt, Register.MealCards, ref count, applications, max);
    }

    /// <summary> The Z report prints the day's receipt count and total and resets them. </summary>
    public static uint FP3_FunctionReports(uint hInt, ushort reportType, ref ST_FUNCTION_PARAMETERS parameters, uint timeout)
    {
        uint ret = Register.Check(hInt);
        if (ret != 0) return ret;

        if (Register.Open != null) return (uint)ErrorValues.APP_ERR_GMP3_TRANSACTION_IS_ACTIVE;
        Register.Print(new string('=', 40));
        Register.Print("Z RAPORU", "Z NO: " + Register.ZNo++);
        Register.Print("FİŞ SAYISI", Register.DayReceipts.ToString());
        Register.Print("GÜNLÜK TOPLAM", Register.Money((long)Register.DayTotal));
        Register.Print(new string('=', 40));
        Register.DayReceipts = 0;
        Register.DayTotal = 0;
        return 0;
    }

    public static int prepare_Payment(byte[] buffer, int bufferLen, ref ST_PAYMENT_REQUEST request) => Register.Prepare(buffer, nameof(prepare_Payment), request);
    public static int prepare_SetInvoice(byte[] buffer, int bufferLen, ref ST_INVIOCE_INFO invoice) => Register.Prepare(buffer, nameof(prepare_SetInvoice), invoice);
    public static int prepare_ItemSale(byte[] buffer, int bufferLen, ref ST_ITEM item) => Register.Prepare(buffer, nameof(prepare_ItemSale), item);
}
