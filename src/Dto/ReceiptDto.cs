/*
 * Sale receipt body whose Lines list starts empty rather than null.
 */
using System.Collections.Generic;

namespace HizliSatisIngenicoApi.Dto;

public class ReceiptDto
{
    public List<ReceiptItemDto> Lines { get; set; } = [];
}
