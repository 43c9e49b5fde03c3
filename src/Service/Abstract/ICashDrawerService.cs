/*
 * The register operations a cash drawer service offers to the API.
 */
using System.Collections.Generic;
using HizliSatisIngenicoApi.Dto;

namespace HizliSatisIngenicoApi.Service.Abstract;

/// <summary>
/// The operations the API offers on the register; each answers with a MethodResult, whose result
/// the endpoint tests read back as resultValue and errorCode.
/// </summary>
public interface ICashDrawerService
{
    /// <summary>
    /// The endpoint tests show that calls needing the register, such as GetVatRates, fail until
    /// start has run and succeed after it.
    /// </summary>
    MethodResult<bool> Start();
    MethodResult<bool> SendVoucher(ReceiptDto receipt);
    MethodResult<bool> SendInvoice(ReceiptInvoiceDto receipt);
    MethodResult<bool> SendMealVoucher(ReceiptDto receipt);
    MethodResult<bool> SendMealInvoice(ReceiptInvoiceDto receipt);
    MethodResult<bool> CancelVoucher();
    MethodResult<bool> SendPayment(ReceiptPaymentDto payment);
    /// <summary>
    /// Takes several payments for the open ticket in one call, beside the overload that takes a
    /// single payment.
    /// </summary>
    MethodResult<bool> SendPayment(List<ReceiptPaymentDto> payments);
    /// <summary>
    /// The index is 0-based, in the order the payments were sent: the tests cancel the first
    /// payment with index 0.
    /// </summary>
    MethodResult<bool> CancelPayment(ushort index);
    MethodResult<bool> CustomerAdvance(ReceiptCustomerDto currentAccount, ReceiptPaymentDto payment);
    MethodResult<List<ReceiptPaymentTypeDto>> GetPaymentTypes();
    MethodResult<List<ReceiptPaymentTypeDto>> GetFoodCards();
    MethodResult<List<ReceiptDepartmentDto>> GetTaxDepartments();
    /// <summary>
    /// The tests expect whole percentages here, such as 20 and 18.
    /// </summary>
    MethodResult<List<int>> GetVatRates();
    MethodResult<bool> GetZReport(string password);
    MethodResult<bool> SetDepartment(ReceiptDepartmentDto departmentDto);
    MethodResult<bool> SetTaxDepartments(List<ReceiptDepartmentDto> departments);
    MethodResult<bool> SetVatRates(List<TaxDto> tins);
    /// <summary>
    /// Through the endpoint this succeeds only while a ticket is open on the register.
    /// </summary>
    MethodResult<bool> GetTicket();
    MethodResult<bool> TerminateVoucher();
}
