/*
 * Customer identity on a receipt; ToString joins the name and surname with a space, and a null
 * part prints as empty.
 */
namespace HizliSatisIngenicoApi.Dto;

public class ReceiptCustomerDto
{
    public string CustomerName { get; set; }
    public string CustomerSurname { get; set; }
    public string TaxNo { get; set; }

    public override string ToString()
    {
        return $"{CustomerName} {CustomerSurname}";
    }
}
