/*
 * In-process stand-in for the fiscal register's GMPSmartDLL driver and the register itself, not
 * the real device: the driver's structures and enums, with the members IngenicoService uses.
 * Amounts are in cents.
 */
using System;
using System.Text;

public enum TTicketType { TProcessSale, TInvoice, TYemekceki, TAvans }

public enum PaymentType
{
    SELECT_TRANSACTION_TYPE_ON_DEVICE, SALE, INSTALMENT_SALE, BONUS_SALE,
    CASH, CARD, CUSTOMER_ADVANCE, EMEAL, GIFT_CARD, AWARD
}

public enum PaymentCash { SELECT_TRANSACTION_TYPE_ON_DEVICE }
public enum PaymentCredit { SELECT_TRANSACTION_TYPE_ON_DEVICE }
public enum PaymentCard { SELECT_ON_DEVICE, SALE, INSTALLMENT_SALE, BONUS_SALE }
public enum PaymentEMeal { SELECT_TRANSACTION_TYPE_ON_DEVICE }
public enum PaymentGift { SELECT_TRANSACTION_TYPE_ON_DEVICE }
public enum ECurrency { CURRENCY_NONE, CURRENCY_TL, CURRENCY_DOLAR, CURRENCY_EU }
public enum ESubProdSale { SUB_PROD_DOMESTIC }
public enum EZReportType { ZReport }

public enum EItemUnitTypes
{
    ITEM_NUMBER, ITEM_KILOGRAM, ITEM_GRAM, ITEM_MILIGRAM, ITEM_TON, ITEM_LITRE, ITEM_METRE,
    ITEM_KILOMETRE, ITEM_SANTIMETRE, ITEM_MILIMETRE, ITEM_DESIMETRE, ITEM_METREKARE,
    ITEM_SANTIMETREKARE, ITEM_MILIMETREKARE, ITEM_DESIMETREKARE, ITEM_METREKUP,
    ITEM_SANTIMETREKUP, ITEM_MILIMETREKUP, ITEM_DESIMETREKUP, ITEM_DONUM
}

public class ST_TICKET
{
    public byte ticketType;
    public uint TotalReceiptAmount;
    public uint TotalReceiptPayment;
    public uint KatkiPayiAmount;
    public uint KasaAvansAmount;
    public uint KasaPaymentAmount;
    public uint invoiceAmount;
    public uint CashBackAmount;
    public ushort totalNumberOfPayments;
    public ST_PAYMENT[] stPayment = new ST_PAYMENT[24];
    public ST_SALEINFO[] SaleInfo = new ST_SALEINFO[1];
}

public class ST_SALEINFO { }

public class ST_PAYMENT
{
    public ulong typeOfPayment;
    public uint subtypeOfPayment;
    public uint payAmount;
    public ushort bankBkmId;
    public ST_BANK_PAYMENT stBankPayment = new ST_BANK_PAYMENT();
}

public class ST_BANK_PAYMENT
{
    public ST_PAYMENT_ERR_MESSAGE stPaymentErrMessage = new ST_PAYMENT_ERR_MESSAGE();
}

public class ST_PAYMENT_ERR_MESSAGE
{
    public string ErrorMsg = "";
    public string ErrorCode = "";
    public string AppErrorMsg = "";
    public string AppErrorCode = "";
}

public class ST_PAYMENT_REQUEST
{
    public ulong typeOfPayment;
    public uint subtypeOfPayment;
    public uint payAmount;
    public uint payAmountBonus;
    public ushort payAmountCurrencyCode;
    public ushort bankBkmId;
    public ushort numberOfinstallments;
    public uint transactionFlag;
    public string BankPaymentUniqueId;
    public byte[] rawData;
    public ushort rawDataLen;
}

public class ST_ITEM
{
    public byte type;
    public byte subType;
    public byte deptIndex;
    public uint amount;
    public ushort currency;
    public uint count;
    public byte countPrecition;
    public byte unitType;
    public byte pluPriceIndex;
    public string name;
    public string barcode;
}

public class ST_PAYMENT_APPLICATION_INFO
{
    public byte[] name = new byte[24];
    public ushort u16BKMId;
    public ushort u16AppId;
}

public class ST_DEPARTMENT
{
    public string szDeptName;
    public byte u8TaxIndex;
    public ulong u64Price;
    public ulong u64Limit;
    public EItemUnitTypes iUnitType;
    public ECurrency iCurrencyType;
    public byte bLuchVoucher;
}

public class ST_TAX_RATE
{
    public ushort taxRate;
}

public class ST_INVIOCE_INFO
{
    public byte[] no;
    public byte[] tck_no;
    public byte[] vk_no;
    public byte[] date;
}

public class ST_USER_MESSAGE
{
    public uint flag;
    public string message;
    public ushort len;
}

public class ST_FUNCTION_PARAMETERS
{
    public ST_PASSWORD Password = new ST_PASSWORD();
}

public class ST_PASSWORD
{
    public string supervisor;
}

public class ST_ECHO { }

public class ST_GMP_PAIR
{
    public string szExternalDeviceBrand;
    public string szExternalDeviceModel;
    public string szExternalDeviceSerialNumber;
    public string szEcrSerialNumber;
    public string szProcOrderNumber;
    public string szProcDate;
    public string szProcTime;
}

public class ST_GMP_PAIR_RESP { }

public static class GMP_Tools
{
    /// <summary> Decodes the bytes up to the first zero. </summary>
    public static string GetStringFromBytes(byte[] bytes)
    {
        int end = Array.IndexOf(bytes, (byte)0);
        return Encoding.UTF8.GetString(bytes, 0, end < 0 ? bytes.Length : end);
    }

    public static string SetEncoding(byte[] bytes) => GetStringFromBytes(bytes);
}
