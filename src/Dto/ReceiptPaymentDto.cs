/*
 * Payment for SendPayment or a customer advance. The JsonIgnore attributes come from
 * System.Text.Json, so only that serializer skips Successful, SentVault and PaymentLine, and
 * Newtonsoft.Json still includes them.
 */
using System;
using System.Text.Json.Serialization;
using HizliSatisIngenicoApi.Enums;

namespace HizliSatisIngenicoApi.Dto;

public class ReceiptPaymentDto
{
    public PaymentTypes PaymentType { get; set; }
    public int PaymentTypeIndex { get; set; }

    public decimal PaymentAmount { get; set; }

    [JsonIgnore]
    public bool Successful { get; set; }
    [JsonIgnore]
    public bool SentVault { get; set; }
    [JsonIgnore]
    public int PaymentLine { get; set; }

    public Guid TransactionId { get; set; }
}
