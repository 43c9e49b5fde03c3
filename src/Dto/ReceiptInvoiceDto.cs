/*
 * Invoice body with identity and document numbers, a discount description, and item lines that
 * start as an empty list.
 */
using System.Collections.Generic;

namespace HizliSatisIngenicoApi.Dto;

public class ReceiptInvoiceDto
{
    public string IdentityNumber { get; set; }
    public string DocumentNo { get; set; }
    public string DiscountDescription{ get; set; }
    public List<ReceiptItemDto> Lines { get; set; } = [];
}
