/*
 * Pairs a string handle with an unsigned numeric tag and carries no behaviour.
 */
namespace HizliSatisIngenicoApi.Service;

public class InterfaceHandle
{
    public string Handle { get; set; }
    public uint Tag { get; set; }
}
