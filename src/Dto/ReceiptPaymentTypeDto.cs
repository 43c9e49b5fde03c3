/*
 * Payment type entry with a name, index and app id; ToString returns only the name.
 */
namespace HizliSatisIngenicoApi.Dto;

public class ReceiptPaymentTypeDto
{
    public string Name { get; set; }
    public int Index { get; set; }
    public int AppId { get; set; }

    public override string ToString()
    {
        return Name;
    }
}
