/*
 * Exposes the register and terminal operations as HTTP endpoints under methods/Ingenico. Each
 * action is a thin wrapper that passes the bound input to the injected IngenicoService and returns
 * its result with 200 OK. Complex bodies such as receipts and payments bind from JSON, while the
 * simple ushort and string parameters bind from the query string. Only Start catches exceptions;
 * in every other action a service exception propagates to the ASP.NET Core pipeline. GetTicket is
 * the only GET endpoint.
 */
using System;
using HizliSatisIngenicoApi.Dto;
using HizliSatisIngenicoApi.Enums;
using HizliSatisIngenicoApi.Request;
using System.Collections.Generic;
using HizliSatisIngenicoApi.Service;
using Microsoft.AspNetCore.Mvc;

namespace HizliSatisIngenicoApi.Controllers;

/// <summary>
/// Ingenico Integrator
/// </summary>
[Route("methods/[controller]")]
[ApiController]
public class IngenicoController : ControllerBase
{
    private readonly IngenicoService _service;

    public IngenicoController(IngenicoService service)
    {
        _service = service;
    }

    [HttpPost]
    [Route("start")]
    public IActionResult Start()
    {
        try
        {
            return Ok(_service.Start());
        }
        catch (Exception ex)
        {
            // A failure to start is reported as 400 with Success false, and concatenating ex
            // embeds its full ToString text, including type, message and stack trace.
            return BadRequest(new MethodResult<bool>()
            {
                ErrorMessage = "Okc başlatılamadı > " + ex,
                Success = false
            });
        }
    }

    [HttpPost]
    [Route("SendVoucher")]
    public IActionResult SendVoucher(ReceiptDto receipt)
    {
        return Ok(_service.SendVoucher(receipt));
    }

    [HttpPost]
    [Route("SendInvoice")]
    public IActionResult SendInvoice(ReceiptInvoiceDto receipt)
    {
        return Ok(_service.SendInvoice(receipt));
    }

    [HttpPost]
    [Route("SendMealVoucher")]
    public IActionResult SendMealVoucher(ReceiptDto receipt)
    { 
        return Ok(_service.SendMealVoucher(receipt));
    }

    [HttpPost]
    [Route("SendMealInvoice")]
    public IActionResult SendMealInvoice(ReceiptInvoiceDto receipt)
    {
        return Ok(_service.SendMealInvoice(receipt));
    }

    [HttpPost]
    [Route("CancelVoucher")]
    public IActionResult CancelVoucher()
    {
        return Ok(_service.CancelVoucher());
    }

    [HttpPost]
    [Route("SendPayment")]
    public IActionResult SendPayment(ReceiptPaymentDto payment)
    {
        return Ok(_service.SendPayment(payment));
    }

    [HttpPost]
    [Route("CancelPayment")]
    public IActionResult CancelPayment(ushort index)
    {
        return Ok(_service.CancelPayment(index));
    }

    [HttpPost]
    [Route("CustomerAdvance")]
    public IActionResult CustomerAdvance(CustomerAdvanceRequest request)
    {
        // CurrentAccount and Payment are passed on exactly as bound, and neither is checked for
        // null here.
        return Ok(_service.CustomerAdvance(request.CurrentAccount, request.Payment));
    }

    [HttpPost]
    [Route("GetPaymentTypes")]
    public IActionResult GetPaymentTypes()
    {
        return Ok(_service.GetPaymentTypes());
    }

    [HttpPost]
    [Route("GetFoodCards")]
    public IActionResult GetFoodCards()
    {
        return Ok(_service.GetFoodCards());
    }

    [HttpPost]
    [Route("GetTaxDepartments")]
    public IActionResult GetTaxDepartments()
    {
        return Ok(_service.GetTaxDepartments());
    }

    [HttpPost]
    [Route("GetVatRates")]
    public IActionResult GetVatRates()
    {
        return Ok(_service.GetVatRates());
    }

    [HttpPost]
    [Route("GetZReport")]
    public IActionResult GetZReport(string password)
    {
        return Ok(_service.GetZReport(password));
    }

    [HttpPost]
    [Route("SetTaxDepartments")]
    public IActionResult SetTaxDepartments(List<ReceiptDepartmentDto> departments)
    {
        return Ok(_service.SetTaxDepartments(departments));
    }
    
    [HttpGet]
    [Route("GetTicket")]
    public IActionResult GetTicket()
    {
        // The service result, including its Success flag, is returned with 200 OK even when the
        // call itself failed.
        return Ok(_service.GetTicket());
    }
}
