/*
 * One receipt or invoice line: VAT order and rate, unit name, price, quantity, amounts, barcode,
 * stock name and discount; it only holds values and computes nothing.
 */
namespace HizliSatisIngenicoApi.Dto;

public class ReceiptItemDto
{
    public byte VatOrder { get; set; }
    public decimal VatRate { get; set; }
    public string UnitName { get; set; }
    public decimal UnitPrice { get; set; }
    public decimal Quantity { get; set; }
    public decimal Amount { get; set; }
    public decimal LineAmount { get; set; }
    public string Barcode { get; set; }
    public string StockName { get; set; }
    public decimal DiscountAmount { get; set; }
    public string DiscountDescription { get; set; }
}
