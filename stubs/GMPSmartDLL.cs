/*
 * In-process stand-in for the fiscal register's GMPSmartDLL driver, not the real device: settings
 * and interfaces, the ticket's start, header, printing and close, helpers, and the prepare_*
 * commands of batch mode. Every call works on the one register kept in Register.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using HizliSatisIngenicoApi.Enums;

public static class GMPSmartDLL
{
    /// <summary> Reads the interfaces of GMP.XML, each unpaired; a missing file leaves none. </summary>
    public static uint SetXmlFilePath(string path)
    {
        Register.Interfaces.Clear();
        Register.Paired.Clear();
        if (!File.Exists(path)) return (uint)ErrorValues.DLL_RETCODE_XML_FILE_ERROR;

        foreach (var id in XDocument.Load(path).Descendants("Interface").Select(e => (string)e.Attribute("ID")))
            Register.Interfaces.Add(((uint)Register.Interfaces.Count + 1, id));
        return 0;
    }

    public static uint FP3_GetInterfaceHandleList(uint[] handles, uint max)
    {
        uint count = Math.Min(max, (uint)Register.Interfaces.Count);
        for (int i = 0; i < count; i++)
            handles[i] = Register.Interfaces[i].Handle;
        return count;
    }

    public static uint FP3_GetInterfaceID(uint hInt, byte[] id, uint max)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(Register.Interfaces.First(i => i.Handle == hInt).Id);
        Array.Copy(bytes, id, Math.Min(bytes.Length, (int)max));
        return (uint)bytes.Length;
    }

    /// <summary>
    /// Opens a ticket and returns its handle; while a ticket is open it returns that ticket's handle
    /// with APP_ERR_ALREADY_DONE.
    /// </summary>
    public static uint FP3_Start(uint hInt, ref ulong hTrx, byte isBackground, byte[] uniqueId, int uniqueIdLen,
        byte[] tsmSign, int tsmSignLen, byte[] userData, int userDataLen, uint timeout)
    {
        // This stub ignores the timeout, the background flag, the unique ID, the TSM signature and
        // the user data, and it opens the ticket at once. The real driver instead sends the
        // request to the register and waits up to the timeout for the device to answer.
        uint ret = Register.Check(hInt);
        if (ret != 0) return ret;

        if (Register.Open != null)
        {
            hTrx = Register.Open.Handle;
            return (uint)ErrorValues.APP_ERR_ALREADY_DONE;
        }

        Register.Open = new RegisterTicket { Handle = ++Register.LastHandle, No = ++Register.LastReceiptNo };
        hTrx = Register.Open.Handle;
        return 0;
    }

    public static uint FP3_OptionFlags(uint hInt, ulong hTrx, ref ulong hTrxOut, ulong setFlags, ulong clearFlags, uint timeout)
    {
        uint ret = Register.Check(hInt, hTrx);
        if (ret != 0) return ret;

        Register.Open.Flags = (Register.Open.Flags | setFlags) & ~clearFlags;
        hTrxOut = hTrx;
        return 0;
    }

    public static uint FP3_TicketHeader(uint hInt, ulong hTrx, TTicketType ticketType, uint timeout)
    {
        uint ret = Register.Check(hInt, hTrx);
        if (ret != 0) return ret;

        RegisterTicket ticket = Register.Open;
        if (ticket.HeaderPrinted) return (uint)ErrorValues.APP_ERR_TICKET_HEADER_ALREADY_PRINTED;

        ticket.Type = ticketType;
        ticket.HeaderPrinted = true;
        Register.Print(new string('=', 40));
        Register.Print(ticketType.ToString(), DateTime.Now.ToString("dd.MM.yyyy HH:mm"));
        if (ticket.Invoice != null) Register.PrintInvoice(ticket);
        Register.Print(new string('-', 40));
        return 0;
    }

    public static uint FP3_PrintTotalsAndPayments(uint hInt, ulong hTrx, uint timeout)
    {
        uint ret = Register.Check(hInt, hTrx);
        if (ret != 0) return ret;

        Register.Print(new string('-', 40));
        Register.Print("TOPLAM", Register.Money(Register.Open.Due));
        foreach (var payment in Register.Open.Payments)
            Register.Print(((PaymentType)payment.typeOfPayment).ToString(), Register.Money(payment.payAmount));
        return 0;
    }

    public static uint FP3_PrintBeforeMF(uint hInt, ulong hTrx, uint timeout)
    {
        uint ret = Register.Check(hInt, hTrx);
        if (ret != 0) return ret;

        if (Register.Open.Customer != null) Register.Print("MÜŞTERİ: " + Register.Open.Customer);
        return 0;
    }

    public static uint FP3_PrintMF(uint hInt, ulong hTrx, uint timeout)
    {
        uint ret = Register.Check(hInt, hTrx);
        if (ret != 0) return ret;

        Register.Print("FİŞ NO: " + Register.Open.No, "Z NO: " + Register.ZNo);
        Register.Print(new string('=', 18) + " MF " + new string('=', 18));
        return 0;
    }

    /// <summary>
    /// Ends the open ticket when it is voided, empty or fully paid, and counts a paid one into the
    /// day's totals.
    /// </summary>
    public static uint FP3_Close(uint hInt, ulong hTrx, uint timeout)
    {
        uint ret = Register.Check(hInt, hTrx);
        if (ret != 0) return ret;

        RegisterTicket ticket = Register.Open;
        if (!ticket.Voided && ticket.Paid < ticket.Due) return (uint)ErrorValues.APP_ERR_APL_PAYMENT_MUST_COMPLETE;

        if (!ticket.Voided && ticket.Due > 0)
        {
            Register.DayReceipts++;
            Register.DayTotal += ticket.Due;
        }
        Register.Open = null;
        return 0;
    }

    public static uint GenerateUniqueID(byte[] uniqueId)
    {
        Encoding.ASCII.GetBytes(Guid.NewGuid().ToString("N").Substring(0, uniqueId.Length - 1)).CopyTo(uniqueId, 0);
        return 0;
    }

    /// <summary> Writes the name of the code's ErrorValues member, or the number for an unknown code. </summary>
    public static void GetErrorMessage(uint errorCode, byte[] description)
    {
        string text = Enum.IsDefined(typeof(ErrorValues), errorCode) ? ((ErrorValues)errorCode).ToString() : errorCode.ToString();
        Encoding.UTF8.GetBytes(text).CopyTo(description, 0);
    }

    public static int prepare_VoidPayment(byte[] buffer, int bufferLen, ushort index) => Register.Prepare(buffer, nameof(prepare_VoidPayment), index);
    public static int prepare_VoidAll(byte[] buffer, int bufferLen) => Register.Prepare(buffer, nameof(prepare_VoidAll));
    public static int prepare_Close(byte[] buffer, int bufferLen) => Register.Prepare(buffer, nameof(prepare_Close));
    public static int prepare_TicketHeader(byte[] buffer, int bufferLen, TTicketType ticketType) => Register.Prepare(buffer, nameof(prepare_TicketHeader), ticketType);
    public static int prepare_Plus(byte[] buffer, int bufferLen, int amount, ushort itemNo) => Register.Prepare(buffer, nameof(prepare_Plus), amount, itemNo);
    public static int prepare_Minus(byte[] buffer, int bufferLen, int amount, ushort itemNo) => Register.Prepare(buffer, nameof(prepare_Minus), amount, itemNo);
    public static int prepare_Inc(byte[] buffer, int bufferLen, byte percent, ushort itemNo) => Register.Prepare(buffer, nameof(prepare_Inc), percent, itemNo);
    public static int prepare_Dec(byte[] buffer, int bufferLen, byte percent, ushort itemNo) => Register.Prepare(buffer, nameof(prepare_Dec), percent, itemNo);

    public static int prepare_KasaAvans(byte[] buffer, int bufferLen, int amount, string customerName, string customerVkn, string documentNo)
        => Register.Prepare(buffer, nameof(prepare_KasaAvans), amount, customerName, customerVkn, documentNo);
}
