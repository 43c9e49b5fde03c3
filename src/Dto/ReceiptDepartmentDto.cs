/*
 * Tax department definition that ties a number and name to a VAT number and rate, with an optional
 * price and limit.
 */
namespace HizliSatisIngenicoApi.Dto;

public class ReceiptDepartmentDto
{
    public int DepartmentNo { get; set; }
    public string DepartmentName { get; set; }
    public byte VatNo { get; set; }
    public int VatRate { get; set; }
    public decimal? Price { get; set; }
    public decimal? Limit { get; set; }
}
