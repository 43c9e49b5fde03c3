/*
 * Generic call outcome holding a result value, a success flag, and an error code and message.
 */
namespace HizliSatisIngenicoApi.Service;

public class MethodResult<T>
{
    public T ResultValue { get; set; }
    public bool Success { get; set; }
    public string ErrorCode { get; set; }
    public string ErrorMessage { get; set; }
}
