/*
 * How IngenicoService sends its work: DirectMode sends each step to the device at once, BatchMode
 * queues prepare_* commands instead.
 */
namespace HizliSatisIngenicoApi.Enums;

public enum Modes
{
    DirectMode,
    BatchMode
}
