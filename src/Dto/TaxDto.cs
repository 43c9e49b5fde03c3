/*
 * VAT rate record; RateName prefixes Rate with a percent sign, so a Rate of 18 gives "%18".
 */
namespace HizliSatisIngenicoApi.Dto;

public class TaxDto
{
    public int Id { get; set; }
    public int? No { get; set; }
    public decimal Rate { get; set; }
    public string Name { get; set; }
    public int? DepartmentNo { get; set; }

    public string RateName => $"%{Rate}";
}
