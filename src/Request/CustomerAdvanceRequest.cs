/*
 * Request body for the customer advance endpoint, pairing the customer record with its payment.
 */
using HizliSatisIngenicoApi.Dto;

namespace HizliSatisIngenicoApi.Request;

public class CustomerAdvanceRequest
{
    public ReceiptCustomerDto CurrentAccount { get; set; }
    public ReceiptPaymentDto Payment { get; set; }
}
