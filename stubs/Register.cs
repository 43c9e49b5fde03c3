/*
 * In-process stand-in for the fiscal register behind the GMPSmartDLL driver, not the real device.
 * It keeps one register's memory for the process: the interfaces read from GMP.XML and their
 * pairing, the open ticket, 12 departments, 8 VAT rates (rate x 100), the bank and meal-card
 * applications and the day's totals. What the register prints goes to standard output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.Json;
using HizliSatisIngenicoApi.Enums;

/// <summary> The ticket open on the register; amounts are in cents. </summary>
internal class RegisterTicket
{
    public ulong Handle;
    public uint No;
    public TTicketType Type;
    public bool HeaderPrinted;
    public bool Voided;
    public ulong Flags;
    public List<long> Lines = new List<long>();
    public long Adjustment;
    public List<ST_PAYMENT> Payments = new List<ST_PAYMENT>();
    public uint KasaAvansAmount;
    public string Customer;
    public ST_INVIOCE_INFO Invoice;

    public uint Total => (uint)(Lines.Sum() + Adjustment);
    public uint Paid => (uint)Payments.Sum(p => p.payAmount);
    public uint Due => Total + KasaAvansAmount;
}

internal static class Register
{
    public static List<(uint Handle, string Id)> Interfaces = new List<(uint Handle, string Id)>();
    public static HashSet<uint> Paired = new HashSet<uint>();
    public static RegisterTicket Open;
    public static ulong LastHandle;
    public static uint LastReceiptNo;
    public static uint ZNo = 1;
    public static uint DayReceipts;
    public static ulong DayTotal;

    public static ST_DEPARTMENT[] Departments = Enumerable.Range(0, 12).Select(i => new ST_DEPARTMENT
    {
        szDeptName = "KISIM " + (i + 1),
        u8TaxIndex = (byte)(i % 4),
        iCurrencyType = ECurrency.CURRENCY_TL
    }).ToArray();

    public static ST_TAX_RATE[] TaxRates = new ushort[] { 2000, 1000, 100, 0, 1800, 800, 0, 0 }
        .Select(rate => new ST_TAX_RATE { taxRate = rate }).ToArray();

    public static ST_PAYMENT_APPLICATION_INFO[] Banks =
        { Application("AKBANK", 46, 1), Application("GARANTI", 62, 2), Application("IS BANKASI", 64, 3) };

    public static ST_PAYMENT_APPLICATION_INFO[] MealCards =
        { Application("MULTINET", 901, 11), Application("SODEXO", 902, 12), Application("SETCARD", 903, 13) };

    static readonly JsonSerializerOptions Fields = new JsonSerializerOptions { IncludeFields = true };

    static ST_PAYMENT_APPLICATION_INFO Application(string name, ushort bkmId, ushort appId)
    {
        var application = new ST_PAYMENT_APPLICATION_INFO { u16BKMId = bkmId, u16AppId = appId };
        Encoding.UTF8.GetBytes(name).CopyTo(application.name, 0);
        return application;
    }

    public static uint Known(uint hInt)
    {
        return Interfaces.Any(i => i.Handle == hInt) ? 0 : (uint)ErrorValues.DLL_RETCODE_INVALID_INTERFACE_HANDLE;
    }

    /// <summary>
    /// 0 when the interface is known and paired and, when a transaction handle is given, it is the
    /// handle of the ticket open on the register.
    /// </summary>
    public static uint Check(uint hInt, ulong? hTrx = null)
    {
        uint ret = Known(hInt);
        if (ret != 0) return ret;
        if (!Paired.Contains(hInt)) return (uint)ErrorValues.DLL_RETCODE_PAIRING_REQUIRED;
        if (hTrx != null && (Open == null || Open.Handle != hTrx)) return (uint)ErrorValues.APP_ERR_GMP3_INVALID_HANDLE;
        return 0;
    }

    /// <summary>
    /// Writes the open ticket as it stands (type, totals, payments) into the caller's structure;
    /// the caller has checked its handle.
    /// </summary>
    public static uint Fill(ref ST_TICKET ticket)
    {
        ticket.ticketType = (byte)Open.Type;
        ticket.TotalReceiptAmount = Open.Total;
        ticket.KasaAvansAmount = Open.KasaAvansAmount;
        ticket.TotalReceiptPayment = Open.Paid;
        ticket.totalNumberOfPayments = (ushort)Open.Payments.Count;
        ticket.stPayment = Open.Payments.ToArray();
        return 0;
    }

    /// <summary> Copies up to max records from index into the same slots of the caller's array. </summary>
    public static uint Read<T>(uint hInt, T[] source, byte index, ref int total, ref int received, T[] target, ushort max)
    {
        uint ret = Check(hInt);
        if (ret != 0) return ret;

        total = source.Length;
        received = Math.Max(0, Math.Min(max, source.Length - index));
        for (int i = index; i < index + received; i++)
            target[i] = Copy(source[i]);
        return 0;
    }

    /// <summary> Fills every slot of the caller's array, the slots past the applications with empty ones. </summary>
    public static uint Applications(uint hInt, ST_PAYMENT_APPLICATION_INFO[] source, ref byte count, ST_PAYMENT_APPLICATION_INFO[] target, int max)
    {
        uint ret = Check(hInt);
        if (ret != 0) return ret;

        count = (byte)Math.Min(max, source.Length);
        for (int i = 0; i < target.Length; i++)
            target[i] = i < count ? Copy(source[i]) : new ST_PAYMENT_APPLICATION_INFO();
        return 0;
    }

    public static T Copy<T>(T value)
    {
        return JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(value, Fields), Fields);
    }

    /// <summary> Writes a batch command, its name and arguments, into the buffer and returns its length. </summary>
    public static int Prepare(byte[] buffer, params object[] command)
    {
        return Encoding.UTF8.GetBytes(JsonSerializer.Serialize(command, Fields), buffer);
    }

    public static string Money(long cents)
    {
        return (cents / 100m).ToString("0.00", CultureInfo.InvariantCulture);
    }

    /// <summary> One printed line of 40 columns, the right part aligned to the right edge. </summary>
    public static void Print(string left, string right = "")
    {
        Console.WriteLine((left.PadRight(40 - right.Length) + right).TrimEnd());
    }

    public static void PrintInvoice(RegisterTicket ticket)
    {
        byte[] date = ticket.Invoice.date;
        Print("FATURA NO: " + GMP_Tools.GetStringFromBytes(ticket.Invoice.no));
        Print("TCKN/VKN: " + GMP_Tools.GetStringFromBytes(ticket.Invoice.tck_no));
        Print($"FATURA TARİHİ: {date[2]:X2}.{date[1]:X2}.{date[0]:X2}");
    }
}
